/*
 * A worker that owns a bounded queue of messages and one thread that drains it, recording each
 * message through its own RecordEvent instance. Producers call Push, which enqueues a message and
 * signals an AutoResetEvent. The thread waits on that event, empties the queue, then waits again.
 * Stop sets the flag and keeps signalling until the thread reports that it has ended, then closes
 * the handles and discards any queued messages. Count returns the number processed since its last
 * call and resets it.
 */
using System;
using System.Linq;
using System.Diagnostics;
using System.Threading;
using System.Collections.Concurrent;


namespace LTAuditorSyslogReceiver
{
    class Logger
    {  
        /// <summary>
        /// One queued message with the address it came from.
        /// </summary>
        public class qObject
        {
            public string logMessage { get; set; }
            public string sourceAddress { get; set; }
      
        }
        

        /// <summary>
        /// Push refuses new entries once the queue holds this many.
        /// </summary>
        private long MaxQSize = 1000;
        private EventLog eventLog = new EventLog();
        private bool bStopProcess = false;
        private static Thread _LoggerThreadHandle;
        /// <summary>
        /// Set by the worker thread itself, so Push refuses messages until that thread is actually
        /// running.
        /// </summary>
        private bool bLoggerThreadActive = false;
        /// <summary>
        /// Messages recorded since the last Count call, incremented on the worker thread.
        /// </summary>
        private long IntervalCount = 0;
        private string threadName;
        private ReadConfig udoDRAVEVANConfig;
        public DateTime _LastWritten = DateTime.Now;

        private ConcurrentQueue<qObject> evtQueue = new ConcurrentQueue<qObject>();
        private AutoResetEvent logEvent = new AutoResetEvent(false);
        private RecordEvent udoRecordEvent = new RecordEvent();

        public Logger()
        {
            if (!EventLog.SourceExists("DRAVEVANSyslogServer"))
            {
                EventLog.CreateEventSource("DRAVEVANSyslogServer", "Application");
            }
            eventLog.Source = "DRAVEVANSyslogServer";
            eventLog.Log = "Application";
        }
        
        public void Start(string tName, ReadConfig pudoDRAVEVANConfig, ReadRules pudoReadRules)
        {
            threadName = tName;
            udoDRAVEVANConfig = pudoDRAVEVANConfig;
            try
            {
                // RecordEvent is initialized before the thread starts so the first dequeued
                // message can be recorded.
                udoRecordEvent.Init(udoDRAVEVANConfig, pudoReadRules);
                _LoggerThreadHandle = new Thread(LoggerThread);
                _LoggerThreadHandle.Priority = ThreadPriority.Highest;
                _LoggerThreadHandle.Start();
                if (udoDRAVEVANConfig.LTConfig.DebugSettings.Debug == 1)
                    eventLog.WriteEntry("Started Thread " + threadName, EventLogEntryType.Information, 6729);
            }
            catch (Exception ex)
            {
                eventLog.WriteEntry(ex.Message, EventLogEntryType.Error, 6729);
            }
        }
        public void Stop()
        {
            bStopProcess = true;
            // Signals again every 1 ms, because a single Set can be taken while the thread is
            // still draining and leave it waiting.
            while (bLoggerThreadActive)
            {
                this.logEvent.Set();
                Thread.Sleep(1);
            }
            if (udoDRAVEVANConfig.LTConfig.DebugSettings.Debug == 1)
                eventLog.WriteEntry("Stopped Thread " + threadName, EventLogEntryType.Information, 6729);
            Thread.Sleep(1);            
            this.logEvent.Close();
            this.eventLog.Close();
            udoRecordEvent.Close();
           
            // Messages still queued are dropped here.
            evtQueue = new ConcurrentQueue<qObject>();
            
        }
        public Boolean Push(string evtData, string SourceAddress)
        {            
            // Refusal, when the thread is inactive or the queue is full, makes the caller record
            // the message itself.
            if (bLoggerThreadActive == true && evtQueue.Count < MaxQSize)
            {
                qObject qo = new qObject();
                qo.logMessage = evtData;
                qo.sourceAddress = SourceAddress;
                evtQueue.Enqueue(qo);
                // Wakes the worker; several Sets before it waits act as one, which is enough
                // because it drains the whole queue.
                this.logEvent.Set();                
                return true;
            }
            
            return false;
            
        }
        public long Count()
        {
            // Returns the count and resets it to zero in one atomic step.
            return Interlocked.Exchange(ref IntervalCount, 0);
        }
        protected void LoggerThread()
        {
            bLoggerThreadActive = true;
            try
            {
                while (bStopProcess == false)
                {
                    this.logEvent.WaitOne();
                    // Drains everything queued before waiting on the event again.
                    while (evtQueue.Count > 0)
                    {
                        // A stop request ends draining even if messages remain.
                        if (bStopProcess == true)
                            break;
                        qObject qo;
                        if (evtQueue.TryDequeue(out qo))
                        {
                            udoRecordEvent.LogEvent(qo.logMessage, qo.sourceAddress);
                            Interlocked.Increment(ref IntervalCount);
                        }                                                      
                    }  
                }
            }
            catch (Exception ex)
            {
                string sMsg = "Logger Thread: " + threadName + " Terminated: Error: " + ex.Message;
                eventLog.WriteEntry(sMsg, EventLogEntryType.Error, 6729);
            }
            bLoggerThreadActive = false;
        }

    }
}
