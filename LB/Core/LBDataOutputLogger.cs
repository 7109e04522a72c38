using System;
using System.Collections;
using System.Threading;
using System.IO;
using System.Windows.Forms;


namespace FlowSim.LB.Core
{
	/// <summary>
	/// Buffered Logger for date output.
	/// </summary>
	public class LBDataOutputLogger : IDisposable
	{
		Thread		_workerThread;
		StreamWriter _sw;
		Queue		_dataQueue = new Queue();
		AutoResetEvent	_resetEvent = new AutoResetEvent(false);
		private bool disposed = false;
		// set by Close: the worker writes what is queued and ends
		private volatile bool _closing = false;

		/// <summary>
		/// Standard constructor.
		/// </summary>
		/// 
		public LBDataOutputLogger()
		{
			// Get timestamp
			DateTime 	now = DateTime.Now;
			// The name carries no leading zeros, so 5 March at 9:07:02 becomes
			// "date_5_3_2004_time_9_7_2.log"; two loggers made in the same second write to the
			// same file.
			string  	timeStamp = "Log\\date_" + now.Day +"_"+ now.Month +"_"+ now.Year +"_time_"+ now.Hour +"_"+ now.Minute +"_"+ now.Second + ".log";

			// make absolute path
			string p = Path.Combine(Application.StartupPath, timeStamp);

			// Open logfile
			try
			{
				// Passing false for append truncates any existing file of the same name.
				_sw = new StreamWriter(p,false);
				// log opening message
				_sw.WriteLine("FlowSim 2004 .NET - Data output file");
				_sw.WriteLine("------------------------------------\r\n\r\n");
				_sw.WriteLine("Format: timestep | roh\r\n");
			}
			catch
			{
				// If opening fails, _sw stays null, yet the worker thread is still started below.
				MessageBox.Show("Fehler beim Erstellen der Log-Datei!");
			}

			// The worker is started before IsBackground is set, so for a short time it runs as a
			// foreground thread.
			_workerThread = new Thread(new ThreadStart(threadFunc));
			_workerThread.Start();
			// If you set a thread to be a Background thread, 
			// the thread is terminated when all foreground threads stop.
			_workerThread.IsBackground = true;
		}

		/// <summary>
		/// Adds data to log queue.
		/// </summary>
		/// <param name="data">
		/// Data to log.
		/// </param>
		public void AddData(string data)
		{
			// The queue is shared with the worker thread, so every Enqueue and Dequeue happens
			// under this lock.
			lock(_dataQueue)
			{
				_dataQueue.Enqueue(data);
			}
			// wake worker thread
			_resetEvent.Set();
		}

		/// <summary>
		/// Closes data output logger.
		/// </summary>
		public void Close()
		{
			// let the worker write what is queued and end, so no line is lost (without a file
			// there is nothing to wait for)
			_closing = true;
			_resetEvent.Set();
			if(_sw != null)
				_workerThread.Join();

			// Close file
			try
			{
				_sw.Flush();
				_sw.Close();
			}
			catch
			{
				MessageBox.Show("Fehler beim Schließen der Log-Datei!");
			}

			// wait for waiting workerthread
			while(_workerThread.ThreadState == ThreadState.Unstarted)
			{
				// Spins until the worker has left the Unstarted state, so the ThreadState test
				// below sees its real state.
				Thread.Sleep (0);
			}

			// abort workerthread
			if((_workerThread.ThreadState & ThreadState.WaitSleepJoin) != 0)
			{
				// With a file the Join above has ended the worker; without one, a worker blocked
				// in WaitOne or another wait is aborted here.
				_workerThread.Abort();
			}
		}
	
		/// <summary>
		/// The background working thread.
		/// </summary>
		private void threadFunc() 
		{ 
			string data = "";

			while (!_closing)
			{
				// wait until we are signalled
				_resetEvent.WaitOne();
		
				// One signal can stand for several AddData calls, because an AutoResetEvent does
				// not count, so the queue is drained until it is empty.
				while (true)
				{
					// get data of queue
					lock(_dataQueue)
					{
						if (_dataQueue.Count == 0)
							break;
						data = (string)_dataQueue.Dequeue();
					}

					// Write Data
					try
					{
						// Writing happens outside the lock, so AddData never waits on file I/O.
						_sw.WriteLine(data);
						_sw.Flush();
					}
					catch
					{	
						MessageBox.Show("Fehler beim Schreiben in die Log-Datei!");
					}
				}
			}
		} 

		void IDisposable.Dispose()
		{
			Dispose(true);
			// Take yourself off the Finalization queue 
			// to prevent finalization code for this object
			// from executing a second time.
			GC.SuppressFinalize(this);
		}

		// Dispose(bool disposing) executes in two distinct scenarios.
		// If disposing equals true, the method has been called directly
		// or indirectly by a user's code. Managed and unmanaged resources
		// can be disposed.
		// If disposing equals false, the method has been called by the 
		// runtime from inside the finalizer and you should not reference 
		// other objects. Only unmanaged resources can be disposed.
		// http://msdn.microsoft.com/library/en-us/cpgenref/html/cpconImplementingDisposeMethod.asp
		private void Dispose(bool disposing)
		{
			// Check to see if Dispose has already been called.
			if(!this.disposed)
			{
				// If disposing equals true, dispose all managed 
				// and unmanaged resources.
				if(disposing)
				{
					Close();
					// Dispose managed resources.
					if(_sw != null)
						((IDisposable)_sw).Dispose();
					((IDisposable)_resetEvent).Dispose();
				}
			}
			// The flag is set even when disposing is false, so a later call with true does
			// nothing.
			disposed = true; 
		}

	} // class
} // namespace
