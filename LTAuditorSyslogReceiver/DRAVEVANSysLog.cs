/*
 * Receives syslog messages over UDP or TCP on a dedicated high-priority listener thread and hands
 * each one to a set of Logger workers in round-robin order. A message is recorded directly through
 * RecordEvent on the listener thread when there are no workers or the chosen worker refuses it.
 * StartProcess loads the JSON configuration and optional rules, then starts the workers, an
 * optional statistics timer and the listener. StopProcess sets the shared stop flag and wakes the
 * blocked listener by sending to its own port. It then stops the workers and waits for the
 * listener to clear its active flag. A file watcher restarts the whole pipeline when a .json file
 * in the configuration folder changes.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Timers;
using System.IO;

namespace LTAuditorSyslogReceiver
{
    public class DRAVEVANSysLog
    {
        /// <summary>
        /// Set by StopProcess and tested by the receive loops after each blocking call; OnChanged
        /// sets it back to false before restarting.
        /// </summary>
        private Boolean bStopProcess = false;
        /// <summary>
        /// True while a receiver thread runs; StopProcess waits on it and IsAlive returns it.
        /// </summary>
        private Boolean bReceiverThreadActive = false;
        private static Thread _ListenerThread;
        private static UdpClient _ListenerUdp;
        private static TcpListener _ListenerTCP;
        /// <summary>
        /// Client of the TCP connection being read, kept so TcpSendTerminateMessage can close a
        /// sender that keeps the reader waiting.
        /// </summary>
        private static TcpClient connectedTcpClient;
        /// <summary>
        /// Messages received since the last timer tick, shared with the timer thread and reset
        /// there by Interlocked.Exchange.
        /// </summary>
        private long msgReceivedCounter = 0;
        /// <summary>
        /// Messages recorded on the listener thread because no worker accepted them; also reset on
        /// each timer tick.
        /// </summary>
        private long msgLoggedDirectly = 0;


        private EventLog eventLog = new EventLog();
        private static System.Timers.Timer aTimer;
        private ReadConfig udoDRAVEVANConfig = new ReadConfig();
        private ReadRules udoRules = new ReadRules();
        private RecordEvent udoRecordEvent = new RecordEvent();
        /// <summary>
        /// Workers keyed 0 to ProcessorThreads-1; the receive loops index it by a counter that
        /// wraps at that count, so the keys must stay contiguous.
        /// </summary>
        private Dictionary<int, Logger> mLoggerThreads = new Dictionary<int, Logger>();
        public static DateTime _LastWritten = DateTime.Now;
        private string mstrConfigPath;
        /// <summary>
        /// True while OnChanged is restarting, so the nested StartProcess skips creating another
        /// watcher and further change events are ignored.
        /// </summary>
        private Boolean mConfigFileUpdate = false;
        private FileSystemWatcher configFileWatcher;
        
       

        public DRAVEVANSysLog()
        {
            if (!EventLog.SourceExists("DRAVEVANSyslogServer"))
            {
                EventLog.CreateEventSource("DRAVEVANSyslogServer", "Application");
            }
            eventLog.Source = "DRAVEVANSyslogServer";
            eventLog.Log = "Application";
            mstrConfigPath = System.Reflection.Assembly.GetEntryAssembly().Location;
            // Cuts the path back to its folder and keeps the trailing separator, e.g.
            // "C:\App\Bin\svc.exe" becomes "C:\App\Bin\".
            mstrConfigPath = mstrConfigPath.Substring(0, mstrConfigPath.LastIndexOf(Path.DirectorySeparatorChar) + 1);
            // The replace is case-sensitive and affects every "Bin" in the path, so "C:\App\Bin\"
            // becomes "C:\App\Config\".
            mstrConfigPath = mstrConfigPath.Replace("Bin", "Config");
            eventLog.WriteEntry(mstrConfigPath, EventLogEntryType.Information, 6729);
        }
        
        public void StartProcess()
        {
            // The watcher is created only on a start that is not a restart from OnChanged; during
            // such a restart the existing watcher stays in place.
            if (mConfigFileUpdate == false)
            {
                this.configFileWatcher = new FileSystemWatcher();
                this.configFileWatcher.Path = this.mstrConfigPath;
                this.configFileWatcher.NotifyFilter = NotifyFilters.LastWrite | NotifyFilters.FileName; 
                this.configFileWatcher.Filter = "*.json";
                this.configFileWatcher.Changed += new FileSystemEventHandler(this.OnChanged);
                // Subfolders are watched too, so a .json change anywhere below the configuration
                // folder triggers a restart.
                this.configFileWatcher.IncludeSubdirectories = true;
                this.configFileWatcher.EnableRaisingEvents = true;
            }
            // Read returns false when the file is missing or loading throws, and then nothing is
            // started.
            if (udoDRAVEVANConfig.Read(eventLog))
            {
                if (udoDRAVEVANConfig.LTConfig.Rules.UseRuleFile == 1)
                {
                    if (udoRules.Read(eventLog, udoDRAVEVANConfig) == false)
                    {
                        // Turns rule use off in the shared configuration object, which is then
                        // handed to RecordEvent and to each Logger below.
                        udoDRAVEVANConfig.LTConfig.Rules.UseRuleFile = 0;
                        eventLog.WriteEntry("Unable to read rules file", EventLogEntryType.Information, 6729);
                    }                                            
                }                
                udoRecordEvent.Init(udoDRAVEVANConfig, udoRules);                
                try
                {
                    // ReadConfig limits ProcessorThreads to 0 through 15; with 0 no worker exists
                    // and every message is recorded directly.
                    for (int i = 0; i < udoDRAVEVANConfig.LTConfig.Processor.ProcessorThreads; i++)
                    {                    
                        // Add throws on an existing key, so StopProcess must clear the dictionary
                        // before the next start.
                        mLoggerThreads.Add(i,new Logger());
                        mLoggerThreads[i].Start("Processor: " + i.ToString(), udoDRAVEVANConfig, udoRules);
                    }
               
                    if (udoDRAVEVANConfig.LTConfig.DebugSettings.Debug == 1)
                    {
                        SetTimer();
                    }
                    // ConnectionType 0 selects UDP; any other value selects TCP.
                    if (udoDRAVEVANConfig.LTConfig.Connection.ConnectionType == 0)
                    {
                        _ListenerThread = new Thread(Udp_ReceiverThread);
                        _ListenerThread.Priority = ThreadPriority.Highest;
                        _ListenerThread.Start();
                        eventLog.WriteEntry("UDP process listening on port " + Convert.ToString(udoDRAVEVANConfig.LTConfig.Connection.UdpPort), EventLogEntryType.Information, 6729);
                    }
                    else
                    {
                        _ListenerThread = new Thread(Tcp_ReceiverThread);
                        _ListenerThread.Priority = ThreadPriority.Highest;
                        _ListenerThread.Start();                        
                        eventLog.WriteEntry("TCP process listening on port " + Convert.ToString(udoDRAVEVANConfig.LTConfig.Connection.TcpPort), EventLogEntryType.Information, 6729);
                    }
                }
                catch (Exception ex)
                {
                    // Workers started before the exception keep running.
                    string sMsg = "ReceiverThread exiting due to exception: " + ex.Message;
                    eventLog.WriteEntry(sMsg, EventLogEntryType.Error, 6729);
                }
            }
            else
                eventLog.WriteEntry("Unable to access configuration json file", EventLogEntryType.Error, 6729);
        }

        public void StopProcess() 
        {            
            try
            {
                // The flag is set first so that the wake-up message sent below makes the listener
                // leave its loop instead of recording it.
                bStopProcess = true;

                if (udoDRAVEVANConfig.LTConfig.DebugSettings.Debug == 1)
                {
                    // The timer exists only when Debug was 1 at start; the check reads the current
                    // configuration.
                    aTimer.Stop();
                    aTimer.Close();
                }
          
                // The listener is blocked in Receive or AcceptTcpClient, and a message to its own
                // port is what releases it.
                if (udoDRAVEVANConfig.LTConfig.Connection.ConnectionType == 0)
                    UdpSendTerminateMessage();
                else
                    TcpSendTerminateMessage();
                                       
                // Stops the workers one by one before waiting for the listener.
                for (int i = 0; i < udoDRAVEVANConfig.LTConfig.Processor.ProcessorThreads; i++)
                    mLoggerThreads[i].Stop();
               
                // Waits without a time limit, checking every 1 ms, until the receiver thread
                // clears its active flag.
                while (bReceiverThreadActive == true)
                    Thread.Sleep(1);

                // Empties the worker table so a later StartProcess can add keys from 0 again.
                mLoggerThreads.Clear();

                udoRecordEvent.Close();
                udoRules.udoSyslogRules.Clear();
                udoDRAVEVANConfig.LTConfig.Messages.MessageTypes.Clear();
                
            }                    
            catch (Exception ex)
            {
                // A throw skips all steps after the one that failed.
                eventLog.WriteEntry(ex.ToString(), EventLogEntryType.Error, 6729);
            }
           
       }        
        public Boolean IsAlive()
        {
            return bReceiverThreadActive;
        }
        private void UdpSendTerminateMessage()
        {
            // Targets the same first local IPv4 address that GetLocalIPAddress gives; the UDP
            // listener is bound to all addresses on the port, so it receives this datagram.
            UdpClient udpClient = new UdpClient(GetLocalIPAddress(),udoDRAVEVANConfig.LTConfig.Connection.UdpPort);
            try
            {
                // Sends a message to the host to which you have connected.
                Byte[] sendBytes = Encoding.ASCII.GetBytes("Exit Thread");

                udpClient.Send(sendBytes, sendBytes.Length);
            }
            catch (Exception ex)
            {
                eventLog.WriteEntry(ex.ToString(),EventLogEntryType.Error,6729);
            }
            udpClient.Close();

        }
        private void TcpSendTerminateMessage()
        {
            TcpClient client =null;
            NetworkStream stream = null;
            try
            {
                // Connecting alone makes AcceptTcpClient return; the listener then sees
                // bStopProcess and drops this connection unread.
                client = new TcpClient(GetLocalIPAddress(), udoDRAVEVANConfig.LTConfig.Connection.TcpPort);
                // Translate the passed message into ASCII and store it as a Byte array.
                Byte[] data = System.Text.Encoding.ASCII.GetBytes("Terminate Thread");

                // Get a client stream for reading and writing.
                stream = client.GetStream();

                // Send the message to the connected TcpServer.
                stream.Write(data, 0, data.Length);
                stream.Close();

                client.Close();
            }
            catch (Exception ex)
            {
                // Closes whatever was opened before the failure.
                if (stream != null)
                    stream.Close();                
                if (client != null)
                    client.Close();
                eventLog.WriteEntry(ex.ToString(), EventLogEntryType.Error, 6729);
            }
            // A sender that keeps its connection open holds the receiver thread in ReadLine: close it
            if (connectedTcpClient != null)
                connectedTcpClient.Close();

        }
        public string GetLocalIPAddress()
        {
            var host = Dns.GetHostEntry(Dns.GetHostName());
            foreach (var ip in host.AddressList)
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                    return ip.ToString();
            }
            return "127.0.0.1";
        }
       
        protected void Udp_ReceiverThread()
        {
            bReceiverThreadActive = true;
                       
            // A client left over from an earlier run is reused; the exit paths below set it to
            // null so the next run builds a new one.
            if (_ListenerUdp == null)
            {
                _ListenerUdp = new UdpClient(udoDRAVEVANConfig.LTConfig.Connection.UdpPort);
            }
            
            try
            {
                if (udoDRAVEVANConfig.LTConfig.DebugSettings.Debug == 1)
                    eventLog.WriteEntry("Started UDP Receiver Thread", EventLogEntryType.Information, 6729);
                // Receive overwrites this endpoint with each sender's address, which is passed on
                // as the message source.
                IPEndPoint endpoint = new IPEndPoint(IPAddress.Any,udoDRAVEVANConfig.LTConfig.Connection.UdpPort);
                int ThreadCounter = 0;
                while (bStopProcess == false)
                {
                    byte[] bytes = _ListenerUdp.Receive(ref endpoint);
                    
                    // Discards the wake-up datagram sent by StopProcess.
                    if (bStopProcess == true)
                        break;
                    Interlocked.Increment(ref msgReceivedCounter);
                    // Each datagram is decoded as UTF-8 and treated as one message.
                    string data = Encoding.UTF8.GetString(bytes, 0, bytes.Length);
                  
                    // With 0 workers the short-circuit skips the index entirely. Otherwise the
                    // counter picks a worker and then advances, e.g. with 3 workers the messages
                    // go to 0, 1, 2, 0 and so on. Push returns false when that worker's queue is
                    // full or its thread is not running.
                    if ((udoDRAVEVANConfig.LTConfig.Processor.ProcessorThreads == 0) || 
                        (mLoggerThreads[ThreadCounter++].Push(data, endpoint.ToString()) == false))
                        {
                            udoRecordEvent.LogEvent(data, endpoint.ToString());
                            Interlocked.Increment(ref msgLoggedDirectly);
                        }
                    // Wraps the counter so the next index stays inside the worker table.
                    if (ThreadCounter >= udoDRAVEVANConfig.LTConfig.Processor.ProcessorThreads)
                        ThreadCounter = 0;
                }
                _ListenerUdp.Close();
                _ListenerUdp = null;

            }
            catch (Exception ex)
            {
                // Closed and nulled so that a restart creates a new client on the configured port.
                _ListenerUdp.Close();
                _ListenerUdp = null;
                string sMsg = "ReceiverThread exiting due to exception: " + ex.Message;
                eventLog.WriteEntry(sMsg, EventLogEntryType.Error, 6729);
            }
            if (udoDRAVEVANConfig.LTConfig.DebugSettings.Debug == 1)
                eventLog.WriteEntry("Exited Receiver Thread", EventLogEntryType.Information, 6729);
            bReceiverThreadActive = false;
        }
        /// <summary>
        /// Serves one TCP connection at a time: it accepts a client, reads newline-ended messages
        /// until that sender closes, then accepts the next client.
        /// </summary>
        protected void Tcp_ReceiverThread()
        {
            bReceiverThreadActive = true;            
            try
            {
               
                // Binds to the first local IPv4 address only, the same address the terminate
                // sender connects to.
                _ListenerTCP = new TcpListener(IPAddress.Parse(GetLocalIPAddress()), udoDRAVEVANConfig.LTConfig.Connection.TcpPort);             
                _ListenerTCP.Start();
                if (udoDRAVEVANConfig.LTConfig.DebugSettings.Debug == 1)
                    eventLog.WriteEntry("Started TCP Receiver Thread", EventLogEntryType.Information, 6729);
                int ThreadCounter = 0;
                while (bStopProcess == false)
                {
                    // The using blocks dispose of the client and reader at the end of each
                    // connection.
                    using (connectedTcpClient = _ListenerTCP.AcceptTcpClient())
                    using (StreamReader reader = new StreamReader(connectedTcpClient.GetStream(), Encoding.UTF8))
                    {
                        // The connection opened by TcpSendTerminateMessage ends here without being
                        // read.
                        if (bStopProcess == true)
                            break;

                        // One message a line: the sender ends each message with a newline
                        string sData;
                        // ReadLine returns null once the sender closes its side, which ends this
                        // connection.
                        while ((sData = reader.ReadLine()) != null)
                        {
                            Interlocked.Increment(ref msgReceivedCounter);
                            // Same dispatch as the UDP loop, with the remote endpoint of the
                            // connection as the source.
                            if ((udoDRAVEVANConfig.LTConfig.Processor.ProcessorThreads == 0) || 
                                (mLoggerThreads[ThreadCounter++].Push(sData, connectedTcpClient.Client.RemoteEndPoint.ToString()) == false))
                            {
                                udoRecordEvent.LogEvent(sData, connectedTcpClient.Client.RemoteEndPoint.ToString());
                                Interlocked.Increment(ref msgLoggedDirectly);
                            }

                            if (ThreadCounter >= udoDRAVEVANConfig.LTConfig.Processor.ProcessorThreads)
                                ThreadCounter = 0;
                        }
                    }
                }
                connectedTcpClient.Close();
                _ListenerTCP.Stop();
            }
            catch (Exception ex)
            {
                if (_ListenerUdp != null)
                    _ListenerUdp.Close();
                // Stops the listener so the port is released before the thread exits.
                if (_ListenerTCP != null)
                    _ListenerTCP.Stop();
                string sMsg = "TCPReceiverThread exiting due to exception: " + ex.Message;
                eventLog.WriteEntry(sMsg, EventLogEntryType.Error, 6729);
            }
            if (udoDRAVEVANConfig.LTConfig.DebugSettings.Debug == 1)
                eventLog.WriteEntry("Exited tcpReceiver Thread", EventLogEntryType.Information, 6729);
            bReceiverThreadActive = false;
        }
        /// <summary>
        /// The interval in milliseconds is minutes × 60 × 1000, e.g. 30 gives 1,800,000. ReadConfig
        /// caps the minutes at 1440, which gives 86,400,000.
        /// </summary>
        private void SetTimer()
        {
            // Create a timer with the configured measure interval.
            aTimer = new System.Timers.Timer(udoDRAVEVANConfig.LTConfig.DebugSettings.MeasureIntervalMinutes * 60 * 1000);
            // Hook up the Elapsed event for the timer. 
            aTimer.Elapsed += OnTimedEvent;
            // AutoReset makes the timer fire at every interval, not just once.
            aTimer.AutoReset = true;
            aTimer.Enabled = true;
        }
        /// <summary>
        /// Runs on a timer thread and writes two entries with their own event id: the receive rate
        /// and the record rate. Both use the nominal interval as elapsed time.
        /// </summary>
        private void OnTimedEvent(Object source, ElapsedEventArgs e)
        {
            if (msgReceivedCounter == 0)
                return;
            // Reads and resets the counter in one step so no increment from the listener is lost
            // between the read and the reset.
            double tempCount = Interlocked.Exchange(ref msgReceivedCounter, 0);
            double sCount = (udoDRAVEVANConfig.LTConfig.DebugSettings.MeasureIntervalMinutes * 60);
            // E.g. 900 messages over a 30-minute interval give 900 / 1800 = 0.5 messages per
            // second.
            double pspCount = tempCount / sCount;

            string sMsg = "Total Received: " + tempCount.ToString() + " Elasped Seconds: " + sCount.ToString() +
                " Messages Received /Second " + pspCount.ToString();
            eventLog.WriteEntry(sMsg, EventLogEntryType.Information, 6730);
            tempCount = 0;

            
            for (int i = 0; i < udoDRAVEVANConfig.LTConfig.Processor.ProcessorThreads; i++)
            {
                // Count also resets each worker's counter, so every tick reports only its own
                // interval.
                tempCount = tempCount + mLoggerThreads[i].Count();                
            }
            long loggedDirectly = Interlocked.Exchange(ref msgLoggedDirectly, 0);
            // The recorded total is what the workers processed plus what the listener recorded
            // itself.
            tempCount = tempCount + loggedDirectly;
            pspCount = tempCount / sCount;
            sMsg = "Total Recorded: " + tempCount.ToString() + " Total Messages Recorded / Second " +
                pspCount.ToString() + " MessagesLoggedDirectlty: " + loggedDirectly.ToString();
            eventLog.WriteEntry(sMsg, EventLogEntryType.Information, 6730);
        }
        /// <summary>
        /// Restarts the pipeline on a configuration change, on the watcher's event thread.
        /// </summary>
        private void OnChanged(object source, FileSystemEventArgs e)
        {
            if (bStopProcess == false)
            {
                if (mConfigFileUpdate == false)
                {
                    string sTemp = e.FullPath + " " + e.Name + " " + e.ChangeType.ToString();
                    eventLog.WriteEntry(sTemp, EventLogEntryType.Information, 6729);
                    if (e.Name.Contains(".json"))
                    {
                        // Set before StopProcess so the nested StartProcess skips creating a new
                        // watcher.
                        mConfigFileUpdate = true;
                        StopProcess();
                        Thread.Sleep(10);
                        // StopProcess leaves the flag true, and the new listener and workers would
                        // exit at once unless it is cleared.
                        bStopProcess = false;

                        StartProcess();
                        mConfigFileUpdate = false;
                    }
                }
            }
        }
    }
}
