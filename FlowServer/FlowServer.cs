using System;
using System.Collections;
using System.Runtime.Serialization.Formatters;



using System.Runtime.Remoting;
using System.Runtime.Remoting.Activation;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Serialization.Formatters.Binary;


using FlowSim.LB.Remoting;

namespace FlowSim.LB.Remoting
{
  class FlowServer
  {

		///  <summary>
		///  The main entry point for the application.
		///  </summary>
		[STAThread]
		static void Main(string[] args)
		{
      Console.WriteLine("**** FlowSim 2004 .NET Remoting Server ****\n");

      Console.Write("Listen on port [65100] : ");
      string strPort = Console.ReadLine();
      Console.WriteLine("\n\n");

      long nPort;
      try
      {
        // An empty line selects the default port from the prompt. Null at end of input, whitespace
        // or overflow makes Int64.Parse throw, which the catch below handles.
        if (strPort == "")
          nPort = 65100;
        else
          nPort = Int64.Parse(strPort);
      }
      catch
      {
        Console.WriteLine("Port must be hole number!\n");
        Console.WriteLine("Press enter to end...");
        Console.ReadLine();
        return;
      }
      
      // Register channel a TCP port using binary format
      // for communication with .NET Framework clients;
      // Low deserializes only the types the FlowSim client sends (no callbacks, no ObjRefs)
      BinaryServerFormatterSinkProvider provider = new BinaryServerFormatterSinkProvider();
      provider.TypeFilterLevel = TypeFilterLevel.Low;

      BinaryClientFormatterSinkProvider clientProvider = new BinaryClientFormatterSinkProvider();
      IDictionary prop = new Hashtable();
      prop["port"] = nPort;
      // The binary formatter is used on both the incoming and the outgoing side.
      ChannelServices.RegisterChannel (new TcpChannel (prop, clientProvider, provider));

      // Register FlowServer ApplicationName
      RemotingConfiguration.ApplicationName = "FlowServer";

      // Add activated service type.
      RemotingConfiguration.RegisterActivatedServiceType( typeof(LBComputationRemote) ); 
      

      Console.WriteLine("Start listening on Port " + nPort + ". Press enter to end...\n");
      // Blocks until Enter is pressed. The channel and the activated type are served only while
      // the process runs, so returning from Main stops the server.
      Console.ReadLine();
    }
	}
}
