/*
 * Loads the service settings from a JSON file in a Config folder beside the entry assembly's Bin
 * folder, using Json.NET to build a SysLogConfig. It then replaces out-of-range or missing values
 * with defaults. Read stores the event log first because LoadJson writes its errors and debug
 * dumps there. The result is false when the file is missing or any step throws.
 */
using System;
using System.IO;
using Newtonsoft.Json;
using EvveVio;
using System.Diagnostics;

namespace LTAuditorSyslogReceiver
{
    public class ReadConfig 
    {
        private EventLog udoEventLog;   
        /// <summary>
        /// Replaced by the newly deserialized object on each load; until the first load it holds a
        /// default-constructed configuration.
        /// </summary>
        public SysLogConfig LTConfig = new SysLogConfig();
        
        public ReadConfig() 
        {
            
        }
        public Boolean Read(EventLog ptrStatusLog) 
        {
            udoEventLog = ptrStatusLog;
            return LoadJson();
           
        }
        private string GetConfigFile()
        {
            string strPath = Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location);
            // Cuts the path at the last "BIN" in any case and adds the Config folder, e.g.
            // "C:\App\Bin" becomes "C:\App\Config\LTAuditorSyslogReceiver.json". A path without
            // "BIN" makes Substring throw, and LoadJson catches that and returns false.
            strPath = Path.Combine(strPath.Substring(0, strPath.LastIndexOf("BIN", StringComparison.OrdinalIgnoreCase)), @"Config", @"LTAuditorSyslogReceiver.json");
            return strPath;
        }
        private Boolean LoadJson()
        {
            bool bSuccess = false;
            try
            {
                string filename = GetConfigFile();
                if (File.Exists(filename))
                {
                    string jsonData = File.ReadAllText(filename);
                    LTConfig = JsonConvert.DeserializeObject<SysLogConfig>(jsonData);
                                        
                    // Offsets above 25 become 0; negative values are left as they are.
                    if (LTConfig.Messages.MessageOffset > 25)
                        LTConfig.Messages.MessageOffset = 0;

                    // Valid range is 0 to 15 workers; anything else becomes 3.
                    if (LTConfig.Processor.ProcessorThreads < 0 || LTConfig.Processor.ProcessorThreads > 15)
                        LTConfig.Processor.ProcessorThreads = 3;

                    // Valid range is 1 to 1440 minutes; anything else becomes 30.
                    if (LTConfig.DebugSettings.MeasureIntervalMinutes < 1 || LTConfig.DebugSettings.MeasureIntervalMinutes > 1440)
                        LTConfig.DebugSettings.MeasureIntervalMinutes = 30;

                    // Valid range is 1 to 10000; anything else becomes 1000.
                    if (LTConfig.Processor.MaxEventsPerThread < 1 || LTConfig.Processor.MaxEventsPerThread > 10000)
                        LTConfig.Processor.MaxEventsPerThread = 1000;

                    // 0 is treated as unset and replaced by 514, the standard syslog UDP port.
                    if (LTConfig.Connection.UdpPort == 0)
                        LTConfig.Connection.UdpPort = 514;

                    // 0 is treated as unset and replaced by 1468.
                    if (LTConfig.Connection.TcpPort == 0)
                        LTConfig.Connection.TcpPort = 1468;
                    // A missing target log name resets both the log and its source to the default
                    // name, even when a source was configured.
                    if (LTConfig.Messages.TargetEventLog == null)
                    {
                        LTConfig.Messages.TargetEventLog = "LTAuditor";
                        LTConfig.Messages.TargetEventLogSource = "LTAuditor";
                    }
                    // An empty name gets the same default as a missing one.
                    if (LTConfig.Messages.TargetEventLog.Length == 0)
                    {
                        LTConfig.Messages.TargetEventLog = "LTAuditor";
                        LTConfig.Messages.TargetEventLogSource = "LTAuditor";
                    }
                    // Null becomes an empty string so the Length checks below do not throw.
                    if (LTConfig.Rules.CustomEventLog == null)
                    {
                        LTConfig.Rules.CustomEventLog = "";
                        LTConfig.Rules.CustomeEventLogSource = "";

                    }
                    if (LTConfig.Rules.UseCustomLogForRawMessages == 1)
                    {
                        // Raw messages go to the custom log only when both its log name and its
                        // source are non-empty; otherwise the option is turned off.
                        if (LTConfig.Rules.CustomEventLog.Length == 0 || LTConfig.Rules.CustomeEventLogSource.Length == 0)
                            LTConfig.Rules.UseCustomLogForRawMessages = 0;
                    }
                 
                    // Debug mode writes the corrected settings to the event log, then a second
                    // entry listing each message type's id and match text.
                    if (LTConfig.DebugSettings.Debug == 1)
                    {

                        string sTemp = "Udp: " + LTConfig.Connection.UdpPort.ToString() + " Tcp: " + LTConfig.Connection.TcpPort.ToString() +
                            " ConnectionType: " + LTConfig.Connection.ConnectionType.ToString() +                              
                            " UseAsnyProcess: " + LTConfig.Processor.UseAsnyProcess.ToString() + " ProcessorThreads: " + LTConfig.Processor.ProcessorThreads.ToString() + 
                            " MaxEventsPerThread: " + LTConfig.Processor.MaxEventsPerThread.ToString() +
                            " UseRuleFile: " + LTConfig.Rules.UseRuleFile.ToString() + " UseCustomLogForRawMessages: " + LTConfig.Rules.UseCustomLogForRawMessages.ToString() + " CustomEventLog: " + LTConfig.Rules.CustomEventLog + " CustomeEventLogSource: " + LTConfig.Rules.CustomeEventLogSource +
                            " Debug: " + LTConfig.DebugSettings.Debug.ToString() + " MeasureIntervalMinutes: " + LTConfig.DebugSettings.MeasureIntervalMinutes.ToString() +                            
                            " MessageOffet: " + LTConfig.Messages.MessageOffset.ToString() +  " TargetEventLog = " + LTConfig.Messages.TargetEventLog + " TargetEventLogSource = " + LTConfig.Messages.TargetEventLogSource +                                                                    
                            " ExcludeMessagesFlag = " + LTConfig.Messages.ExcludeMessagesFlag.ToString() + " ExcludeMessages " + LTConfig.Messages.ExcludeMessages +                            
                            " DefaultId: " + LTConfig.Messages.DefaultId.ToString(); 
                       
                        udoEventLog.WriteEntry(sTemp, EventLogEntryType.Information, 6729);

                        sTemp = "";
                        foreach (MessageType Mt in LTConfig.Messages.MessageTypes)
                        {
                            sTemp = sTemp + Mt.Id.ToString() + " " + Mt.Contains + " ";
                        }
                        udoEventLog.WriteEntry(sTemp, EventLogEntryType.Information, 6729);
                    }
                    bSuccess = true;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a bad path or bad JSON, is logged here and leaves the
                // result false.
                udoEventLog.WriteEntry(ex.ToString(), EventLogEntryType.Error, 6729);
            }
            return bSuccess;
        }
    }

}
