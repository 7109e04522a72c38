using System;

namespace FlowSim.Core
{
	/// <summary>
	/// Repräsentiert die Informationen über das Ereignis
	/// </summary>
	public class MessageEventArgs:EventArgs
	{
		public string Message;
		public MessageEventArgs(string message)
		{
			Message=message;
		}
	}

	/// <summary>
	/// Sender für Meldungen vom Simulator.
	/// </summary>
	public class FlowMessenger
	{
		/// <summary>
		/// Deklarierung des Delegates.
		/// </summary>
		public delegate void MessageEventHandler(object sender,MessageEventArgs me);

		/// <summary>
		/// Ereignis für eine ganz normale Meldung.
		/// </summary>
		public event MessageEventHandler NewInfo;
		/// <summary>
		/// Ereignis für eine Koordinatenmeldung, z.B. Anzeige der Position im 2D-Panel.
		/// </summary>
		public event MessageEventHandler NewPanelInfo;
		
		public FlowMessenger()
		{}

		
		
		/// <summary>
		/// Löst das NewInfo-Ereignis aus.
		/// </summary>
		protected void OnNewInfo(MessageEventArgs me)
		{
			// Raising with no subscribers would throw, so the message is dropped when the event is
			// null.
			if(NewInfo!=null)
				NewInfo(this,me);
		}
		
		/// <summary>
		/// Löst das NewPanelInfo-Ereignis aus.
		/// </summary>
		protected void OnNewPanelInfo(MessageEventArgs me)
		{
			// Same null check as OnNewInfo: a coordinate with no listener is discarded.
			if(NewPanelInfo!=null)
				NewPanelInfo(this,me);
		}

		
		
		/// <summary>
		/// Ruft das NewInfo-Ereignis auf.
		/// </summary>
		public string Info
		{
			// Write-only: each assignment raises NewInfo at once, and the value is not stored.
			set
			{
				OnNewInfo(new MessageEventArgs(value));
			}
		}
		
		/// <summary>
		/// Aufruf des NewPanelInfo-Ereignisses.
		/// </summary>
		public string PanelCoord
		{
			// Each assignment raises NewPanelInfo; assigning the same coordinate twice notifies
			// twice.
			set
			{ 
				OnNewPanelInfo(new MessageEventArgs(value));
			}
		}	
	}
}
