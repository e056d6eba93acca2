/*
 * Loads syslog parsing rules from JSON files in a Config\SyslogRules folder found relative to the
 * running executable, and indexes them by source IP. Read stores the event log and configuration,
 * then LoadJson does the work: it finds the folder, deserializes every file into a SysLogRule,
 * fills in defaults and stores each rule in the public dictionary that callers read afterwards.
 * When the debug setting is 1, each stored rule and its operations are written to the event log.
 * An exception is logged as an error and makes Read return false, and a missing folder also
 * returns false but logs nothing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Diagnostics;
using System.IO;
using Newtonsoft.Json;
using System.Threading;
using EvveVio;

namespace LTAuditorSyslogReceiver
{
    class ReadRules
    {
        EventLog udoEventLog;
        /// <summary>
        /// Keyed by SourceIP and never cleared, so a later Read adds to or overwrites entries from
        /// an earlier call.
        /// </summary>
        public Dictionary<string, SysLogRule> udoSyslogRules = new Dictionary<string, SysLogRule>();
        ReadConfig udoDRAVEVANConfig;

        /// <summary>
        /// Call this before reading udoSyslogRules, because LoadJson needs the stored event log for
        /// all of its output and the stored config for the debug flag.
        /// </summary>
        public bool Read(System.Diagnostics.EventLog ptrStatusLog, ReadConfig ptrConfig)
        {
            udoEventLog = ptrStatusLog;
            udoDRAVEVANConfig = ptrConfig;

            return LoadJson();
        }

        private string GetConfigFileDir()
        {
            string sFileDir = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location);
            // Example: an entry assembly in C:\App\Bin\Service gives a match at index 7, so the
            // result is C:\App\Config\SyslogRules. The match is on any substring, not just a
            // folder name. With no match, LastIndexOf returns -1 and Substring throws, which
            // LoadJson catches.
            sFileDir = Path.Combine(sFileDir.Substring(0, sFileDir.LastIndexOf("BIN", StringComparison.OrdinalIgnoreCase)), "Config", "SyslogRules");
            return sFileDir;
        }

        bool LoadJson()
        {
            bool bRetVal = false;
            try
            {
                string sConfigFileDir = GetConfigFileDir();
                if (Directory.Exists(sConfigFileDir))
                {
                    // Every file in the folder is parsed, whatever its extension. All files are
                    // read before any rule goes into the dictionary, so a file that fails to parse
                    // leaves the dictionary unchanged by this call. When two files share a
                    // SourceIP, the one enumerated later wins.
                    SysLogRules oSysLogRules = new SysLogRules();
                    // Read Each File in the Config\SyslogRules Directory and Add to the oSysLogRules.Rules
                    foreach (string sFileName in Directory.GetFiles(sConfigFileDir))
                        oSysLogRules.Rules.Add(JsonConvert.DeserializeObject<SysLogRule>(System.IO.File.ReadAllText(sFileName)));
                    // Process Each SysLogRule Defined in the Rules List
                    foreach (SysLogRule oSysLogRule in oSysLogRules.Rules)
                    {
                        // Set the Default Values for Null Fields
                        oSysLogRule.ConvertNullField();

                        // Add the SysLogRule to the Dictionary Object
                        udoSyslogRules[oSysLogRule.SourceIP] = oSysLogRule;
                    }

                    // Log the Rules if DRAVEVANConfig.DebugSettings.Debug = 1
                    if (udoDRAVEVANConfig.LTConfig.DebugSettings.Debug == 1)
                    {
                        // Runs over the whole dictionary, so it also lists rules that are left
                        // over from earlier calls.
                        foreach (KeyValuePair<string, SysLogRule> oKeyValuePairRules in udoSyslogRules)
                        {
                            SysLogRule oSysRule = oKeyValuePairRules.Value;

                            string sLogMessage = "SourceIP: " + oSysRule.SourceIP + " Name: " + oSysRule.Name +
                                " MessageStartPosition: " + oSysRule.MessageStartPosition + " DefaultDelimiter: " + oSysRule.DefaultDelimiter +
                                " DateField: " + oSysRule.DateField.GetString() + " HostNameField: " + oSysRule.HostNameField.GetString() +
                                " ProcessNameField: " + oSysRule.ProcessNameField.GetString() + " MessageField = " + oSysRule.MessageField.GetString() +
                                " Default.EventID: " + oSysRule.Default.EventID + " Default.EventName: " + oSysRule.Default.EventName;

                            udoEventLog.WriteEntry(sLogMessage, EventLogEntryType.Information, 6732);
                            
                            foreach (SysLogOperation oSysRuleOperation in oSysRule.Operations)
                            {
                                sLogMessage = "Active: " + oSysRuleOperation.Active + " BodyDelimiter: " + oSysRuleOperation.BodyDelimiter +
                                    " Search1: " + oSysRuleOperation.Search1 + " Search2: " + oSysRuleOperation.Search2 + " EventId: " + oSysRuleOperation.EventID +
                                    " Event Name : " + oSysRuleOperation.EventName +
                                    " User : " + oSysRuleOperation.User.GetString() + " Node : " + oSysRuleOperation.Node.GetString() +
                                    " Domain : " + oSysRuleOperation.Domain.GetString() + " Class1 : " + oSysRuleOperation.Class1.GetString() +
                                    " Class2 : " + oSysRuleOperation.Class2.GetString() + " Value1 : " + oSysRuleOperation.Value1.GetString() +
                                    " Value2 : " + oSysRuleOperation.Value2.GetString() + " Object1 : " + oSysRuleOperation.Object1.GetString() +
                                    " Object2 : " + oSysRuleOperation.Object2.GetString() + " UDF1 : " + oSysRuleOperation.UDF1.GetString() +
                                    " UDF2 : " + oSysRuleOperation.UDF2.GetString() + " UDF3 : " + oSysRuleOperation.UDF3.GetString() +
                                    " UDF3 : " + oSysRuleOperation.UDF3.GetString() + " Status : " + oSysRuleOperation.Status;

                                udoEventLog.WriteEntry(sLogMessage, EventLogEntryType.Information, 6732);
                            }
                        }
                    }
                    // Reached only when the folder exists and every file was parsed and stored
                    // without an exception.
                    bRetVal = true;
                }
            }
            catch( Exception e )
            {
                // Rules stored before the exception stay in the dictionary.
                udoEventLog.WriteEntry(e.ToString(), EventLogEntryType.Error, 6729);
            }
            Thread.Sleep(10);
            return bRetVal;
        }
    }
}
