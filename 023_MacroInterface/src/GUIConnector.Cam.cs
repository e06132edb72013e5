/*
 * Runs a socket server on port 8895 that connects CAM clients to the macro interface. Open creates
 * the server and hooks its receive, send, start and stop events, plus a command-line command
 * event, to handlers that log to the console; Close notifies clients and stops listening. Plain
 * text messages go to whatever CamUpdate delegate is set, marshalled through MacroServer when
 * needed. XML object messages are deserialized by type name and logged, and Scan objects are sent
 * back. Because the server field is static, the static UpdateClients can broadcast from anywhere
 * once Open has run.
 */
using System;

using FSCAMSharedObjects;
using SolveVia;
using SoftwarePatterns;
using SolveVia.CommandParser;

namespace MacroInterface
{
    public class CAM : MacroOperations
    {
        /// <summary>
        /// Set from outside this class; OnDataReceived does nothing at all while this is null, not
        /// even XML handling.
        /// </summary>
        public static UpdateDelegate CamUpdate;
        public delegate void UpdateDelegate(string val);


        public void Open()
        {
            try
            {
                // Open can run more than once; each call replaces the static server and drops the
                // earlier instance.
                sock = new Server(8895);
                sock.ReceiveEvent += new EventHandler<SocketEventArgs>(OnDataReceived);
                sock.SendEvent += new EventHandler<SocketEventArgs>(OnDataSend);
                sock.StartEvent += new EventHandler<SocketEventArgs>(OnStart);
                sock.StopEvent += new EventHandler<SocketEventArgs>(OnStop);
                ((IReceiveCommandEvent)cmdLine).ReceiveCommand += new ReceiveCommandEventHandler(OnReceiveCommand);
                sock.StartListening();
            }
            catch (System.Exception ex)
            {
                DebugTracer tracer = new DebugTracer();
                tracer.Write(ex);
                tracer.Trace();
            }
        }

        public void Close()
        {
            try
            {
                // Under a debugger the shutdown notice and StopListening are skipped entirely. If
                // Open never created the server, the exception from the null field lands in the
                // catch below and is traced.
                if (System.Diagnostics.Debugger.IsAttached == false)
                {
                    ServerStatus status = new ServerStatus();
                    // Tells every client that the server is about to stop, before the listener is
                    // closed.
                    status.WillStopListening = true;
                    // Ok, that's ugly, but to be safe we want to clean up here
                    // to be sure the socket connection is closed
                    sock.SendXMLObjectToAllClients(status);
                    sock.StopListening();
                }
            }
            catch (System.Exception ex)
            {
                DebugTracer tracer = new DebugTracer();
                tracer.Write(ex);
                tracer.Trace();
            }
        }

        /// <summary>
        /// Static so that UpdateClients can reach it without an instance; it stays null until Open
        /// succeeds.
        /// </summary>
        static Server sock = null;
        ICommandLine cmdLine = new CommandObject();

        public void OnReceiveCommand(object sender, ReceiveCommandEventArgs e)
        {
            for (int i = 0; i < e.CommandParameter.Length; i++)
            {
                Console.ForegroundColor = ConsoleColor.Cyan;
                Console.WriteLine(">> Received command[{0}].name  --> {1}", i, e.CommandParameter[i].Name);
                Console.WriteLine(">> Received command[{0}].value --> {1}", i, e.CommandParameter[i].Value);
            }
        }

        // Event handler to process each incoming request received in the message.
        public void OnDataReceived(object sender, SocketEventArgs e)
        {
            if (CamUpdate != null)
            {
                Console.ForegroundColor = ConsoleColor.Yellow;

                // A message is either plain text or an XML object, and the two checks pick exactly
                // one branch.
                if (false == XMLHelper.IsXMLObject(e.Message))
                {
                    Console.WriteLine(">> received from client {0} : {1}", e.ClientNumber, e.Message);

                    // CamUpdate may touch UI state, so it is routed through MacroServer when the
                    // socket thread is not the thread MacroServer expects.
                    if (MacroServer.InvokeRequired())
                    {
                        MacroServer.Invoke(CamUpdate, new object[] { e.Message });
                    }
                    else
                    {
                        CamUpdate.Invoke(e.Message);
                    }
                }

                if (true == XMLHelper.IsXMLObject(e.Message))
                {
                    Beep.WindowsBeep(Beep.BeepType.BEEP_MESSAGE_BEEP_ASTERISK);
                    String objTypeName = XMLHelper.GetObjectTypeName(e.Message);
                    String objXMLData = XMLHelper.GetObjectXMLData(e.Message);

                    // Each type check is an independent substring test, so a type name that
                    // contains more than one key runs every matching branch.
                    if (objTypeName.Contains("IPSLoad"))
                    {
                        IPSLoad obj = (IPSLoad)XMLHelper.SetXMLStringToObject(objXMLData, typeof(IPSLoad));
                        Console.ForegroundColor = ConsoleColor.Green;
                        Console.WriteLine(">> load IPSFile: {0}", obj.IPSFileName);
                    }

                    if (objTypeName.Contains("IPSSave"))
                    {
                        IPSSave obj = (IPSSave)XMLHelper.SetXMLStringToObject(objXMLData, typeof(IPSSave));
                        Console.ForegroundColor = ConsoleColor.Green;
                        Console.WriteLine(">> save IPSFile: {0}", obj.IPSFileName);
                    }
                    if (objTypeName.Contains("Scan"))
                    {
                        Scan obj = (Scan)XMLHelper.SetXMLStringToObject(objXMLData, typeof(Scan));
                        Console.ForegroundColor = ConsoleColor.Green;
                        Console.WriteLine("{0} >> actual scan status: {1}", DateTime.Now.TimeOfDay.ToString(), obj.Status);
                        // The received Scan is sent back with Status cleared, always to client
                        // number 1, whoever sent it.
                        obj.Status = false;  // WriteOut Obj
                        sock.SendXMLObjectToClient(obj, 1);
                    }
                }
            }


        }


        static public void UpdateClients(string msg)
        {
            // Calls made before Open, or after Open failed, are dropped silently.
            if (null != sock)
            {
                sock.SendMsgToAllClients(msg);
            }
        }


        // Event handler to manage data sent event.
        public void OnDataSend(object sender, SocketEventArgs e)
        {
            Console.ForegroundColor = ConsoleColor.Green;
            // XML object messages are not logged, only plain text.
            if (false == XMLHelper.IsXMLObject(e.Message))
            {
                Console.WriteLine("<< send to client {0} : {1}", e.ClientNumber, e.Message);
            }
        }

        // Event handler to manage start event.
        public void OnStart(object sender, SocketEventArgs e)
        {
            Console.ForegroundColor = ConsoleColor.Gray;
            Console.WriteLine("{0}", e.Message);
        }

        // Event handler to manage stop event.
        public void OnStop(object sender, SocketEventArgs e)
        {
            Console.ForegroundColor = ConsoleColor.Gray;
            Console.WriteLine("{0}", e.Message);
        }
    } 

}
