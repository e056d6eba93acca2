/*
 * Receives syslog text lines and writes them to the Windows event log, either raw or as structured
 * audit events built from per-sender rules. LogEvent is the entry point: it drops excluded
 * messages, then, when a rule file is in use, ParseEvent finds the rule for the sender address,
 * picks the first matching operation and hands the message to ParseJsonMessage or
 * ParseRegularMessage. Those two fill a 23-slot string array through the Get*Value helpers and
 * write it as one event. Messages that go down the raw path are written to the configured target
 * log, with an ID chosen by message-type text or a fixed default. Init must run before LogEvent
 * has any effect, and Close turns logging off again. Most failures while building an event are
 * caught and written as error entries to the Application log under the receiver's own source.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Diagnostics;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace LTAuditorSyslogReceiver
{
    /// <summary>
    /// Holds a per-sender rule cache and one shared EventInstance, so an instance carries state
    /// from one LogEvent call to the next.
    /// </summary>
    class RecordEvent
    {
        /// <summary>
        /// Set by Init; LogEvent reads its flags on every call, so Init must come before any
        /// message is logged.
        /// </summary>
        ReadConfig udoDRAVEVANConfig = null;
        /// <summary>
        /// Rule set keyed by sender address; ParseEvent searches its udoSyslogRules only the first
        /// time a sender is seen.
        /// </summary>
        ReadRules udoReadRules = null;

        /// <summary>
        /// Result of one rule lookup for a sender address, cached so later messages from the same
        /// address skip the search.
        /// </summary>
        class rcvData
        {
            /// <summary>
            /// False means no rule matched the address; ParseEvent then drops every later message
            /// from that sender at once.
            /// </summary>
            public bool rulesExist {get; set;}
            public EvveVio.SysLogRule mudoRules {get; set;}
        }

        /// <summary>
        /// The receiver's own error channel in the Application log, bound to its source by the
        /// constructor; every helper reports failures here.
        /// </summary>
        EventLog messageLog = new EventLog();
        /// <summary>
        /// Alias of targetLog set by Init; all raw messages are written through it.
        /// </summary>
        EventLog NoRulesLog;
        /// <summary>
        /// Alias of customLog, set by Init only when a rule file is used; every rule-based event is
        /// written through it.
        /// </summary>
        EventLog WithRulesLog;
        /// <summary>
        /// Both are created unbound and only get a log and source in Init; customLog stays unbound
        /// when rule files are off, yet Close still closes it.
        /// </summary>
        EventLog targetLog = new EventLog();
        EventLog customLog = new EventLog();

        /// <summary>
        /// Filled by Init from the pipe-separated exclude setting; ExcludeMessage tests each
        /// incoming message against it.
        /// </summary>
        List<string> mExcludeList = new List<string>();
        /// <summary>
        /// Reused for every rule-based event: InstanceId and EntryType are overwritten before each
        /// WriteEvent, while the category given here stays as constructed.
        /// </summary>
        EventInstance pEventInstance = new EventInstance(257, 1, EventLogEntryType.Information);

        /// <summary>
        /// True only between Init and Close; LogEvent returns at once while it is false.
        /// </summary>
        bool loggingActive;
        /// <summary>
        /// Cache of lookup results by sender address; an entry is added once per address, including
        /// misses, and Close does not clear it.
        /// </summary>
        Dictionary<string, rcvData> udoReceivedIPAddress = new Dictionary<string, rcvData>();

        /// <summary>
        /// Registers the receiver's own source in the Application log when it is missing and binds
        /// messageLog to it, so the parse helpers have a place to report errors.
        /// </summary>
        public RecordEvent()
        {
            if (!EventLog.SourceExists("DRAVEVANSyslogServer"))
            {
                EventLog.CreateEventSource("DRAVEVANSyslogServer", "Application");
            }
            messageLog.Source = "DRAVEVANSyslogServer";
            messageLog.Log = "Application";
        }

        /// <summary>
        /// Binds the configured target and custom logs, creating their sources when missing, builds
        /// the exclude list and enables logging last.
        /// </summary>
        public void Init(ReadConfig ptrConfig, ReadRules ptrReadRules)
        {
            udoDRAVEVANConfig = ptrConfig;
            udoReadRules = ptrReadRules;
            if (!EventLog.SourceExists(udoDRAVEVANConfig.LTConfig.Messages.TargetEventLogSource))
            {
                EventLog.CreateEventSource(udoDRAVEVANConfig.LTConfig.Messages.TargetEventLogSource, udoDRAVEVANConfig.LTConfig.Messages.TargetEventLog);
            }
            targetLog.Log = udoDRAVEVANConfig.LTConfig.Messages.TargetEventLog;
            targetLog.Source = udoDRAVEVANConfig.LTConfig.Messages.TargetEventLogSource;
            // Raw messages use the target log whatever the rule settings are.
            NoRulesLog = targetLog;

            if (udoDRAVEVANConfig.LTConfig.Messages.ExcludeMessagesFlag == 1)
            {
                // Segments are kept untrimmed, so 'a | b' yields 'a ' and ' b'; an empty segment,
                // as from a trailing '|', matches every message in ExcludeMessage because any
                // string contains the empty string.
                string[] strExcludeList = udoDRAVEVANConfig.LTConfig.Messages.ExcludeMessages.Split('|');
                foreach (string strExclude in strExcludeList)
                {
                    mExcludeList.Add(strExclude);
                }
            }

            // WithRulesLog stays null when rule files are off; this holds together because
            // LogEvent calls ParseEvent, the only path that writes to it, under the same flag.
            if (udoDRAVEVANConfig.LTConfig.Rules.UseRuleFile == 1)
            {
                if (!EventLog.SourceExists(udoDRAVEVANConfig.LTConfig.Rules.CustomeEventLogSource))
                {
                    EventLog.CreateEventSource(udoDRAVEVANConfig.LTConfig.Rules.CustomeEventLogSource, udoDRAVEVANConfig.LTConfig.Rules.CustomEventLog);
                }
                customLog.Log = udoDRAVEVANConfig.LTConfig.Rules.CustomEventLog;
                customLog.Source = udoDRAVEVANConfig.LTConfig.Rules.CustomeEventLogSource;
                WithRulesLog = customLog;
            }
            // Set last so LogEvent stays inert until every log above is bound.
            loggingActive = true;

        }

        /// <summary>
        /// Stops LogEvent from writing and releases the three logs; the sender cache and the config
        /// and rule references are kept.
        /// </summary>
        public void Close()
        {
            targetLog.Close();
            customLog.Close();
            messageLog.Close();
            mExcludeList.Clear();
            loggingActive = false;

        }

        /// <summary>
        /// Returns the trimmed text between the first occurrence of token and the next delimiter
        /// after it, or an empty string when the token is absent: 'user=bob,src=x' with token
        /// 'user=' and ',' gives p1 = 5, p2 = 8, so 'bob'.
        /// </summary>
        private string GetTokenValue(string message, string token, char delimiter)
        {
            string temp = "";
            try
            {
                // Only the first occurrence of the token counts, even if it appears again later in
                // the message.
                int p1 = message.IndexOf(token);
                if (p1 != -1)
                {
                    p1 = p1 + token.Length;
                    int p2 = message.IndexOf(delimiter, p1);

                    // With no delimiter after the token, the value runs to the end of the message.
                    if (p2 != -1)
                    {
                        temp = message.Substring(p1, p2 - p1);
                    }
                    else
                    {
                        temp = message.Substring(p1);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as a null token, is logged and the method returns an empty
                // string.
                string tempMessage = ("Get Token Value " + message + " - " + ex.Message);
                messageLog.WriteEntry(tempMessage, EventLogEntryType.Error, 6734);
            }
            return (temp.Trim());
        }

        /// <summary>
        /// Reads one configured field from the parsed JSON: inactive fields give an empty string,
        /// otherwise the value comes from the JSON path or, when the path is empty, from the Custom
        /// constant, then passes through the optional regex.
        /// </summary>
        private string GetJsonFieldValue(EvveVio.SysLogField udoItem, JObject jsonObject, string fname)
        {

            string temp = "";
            try
            {
                if (udoItem.Active == 1)
                {
                    // Here a non-empty JSON path takes precedence over Custom, the reverse of the
                    // host and process helpers.
                    if (udoItem.JSONToken.Length > 0)
                    {
                        // A missing path gives null and leaves the value empty; a token that is an
                        // object or array cannot convert to string and throws into the catch.
                        string jobjValue = (string)jsonObject.SelectToken(udoItem.JSONToken);

                        if (!(jobjValue == null))
                        {
                            temp = jobjValue;
                        }
                    }
                    else if (udoItem.Custom.Length > 0)
                    {
                        temp = udoItem.Custom;
                    }
                    // The regex removes every match rather than extracting one: with expression
                    // \D, 'id-42' becomes '42'.
                    if (udoItem.ApplyRegex == 1)
                    {
                        Regex rgx = new Regex(udoItem.RegExExpression, RegexOptions.IgnoreCase | RegexOptions.Singleline);
                        temp = rgx.Replace(temp, "");
                    }
                }
            }
            catch (Exception ex)
            {
                // The error entry includes the whole JSON document; the field then comes back
                // empty so the event is still written.
                string tempMessage = "GetJasonFieldValue " + fname + " - " + udoItem.JSONToken + " - " + (jsonObject.ToString() + ex.Message);
                messageLog.WriteEntry(tempMessage, EventLogEntryType.Error, 6734);

                temp = "";
            }
            return (temp.Trim());
        }

        /// <summary>
        /// Reads one configured field from a delimited body: key/value lookup in the whole body, a
        /// Custom constant, or the part at Position, in that order of precedence, then the optional
        /// regex.
        /// </summary>
        private string GetFieldValue(EvveVio.SysLogField udoItem, string Message, string[] MessageParts, char delimiter, string fname)
        {
            string temp = "";
            try
            {
                if (udoItem.Active == 1)
                {
                    // Key/value mode searches the whole body text, not one part, and uses only the
                    // first body delimiter character as the value's end.
                    if (udoItem.KeyValueFlag == 1)
                    {
                        temp = GetTokenValue(Message, udoItem.Key, delimiter);
                    }
                    else
                    {
                        if (udoItem.Custom.Length > 0)
                        {
                            temp = udoItem.Custom;
                        }
                        else
                        {
                            // Position indexes the body parts from zero; an index past the end
                            // throws and the field comes back empty.
                            temp = MessageParts[udoItem.Position];
                        }
                    }
                    // Applied after any of the three sources, so a Custom constant is also
                    // stripped by the expression.
                    if (udoItem.ApplyRegex == 1)
                    {
                        Regex rgx = new Regex(udoItem.RegExExpression, RegexOptions.IgnoreCase | RegexOptions.Singleline);
                        temp = rgx.Replace(temp, "");
                    }
                }
            }
            catch (Exception ex)
            {
                string tempMessage = "GetFieldValue " + fname + " - " + ex.Message;
                messageLog.WriteEntry(tempMessage, EventLogEntryType.Error, 6734);

                temp = "";
            }
            return (temp.Trim());
        }

        /// <summary>
        /// Builds and writes one audit event from a JSON message for the matched operation; the
        /// base rule supplies time, host and process, the operation supplies the event ID and field
        /// mappings.
        /// </summary>
        private void ParseJsonMessage(string Message, string SenderIPAddress, EvveVio.SysLogRule pudoBaseRule, EvveVio.SysLogOperation pudoOperationRule)
        {
            try
            {
                // Anything before the first brace, such as a syslog header, is skipped; without a
                // brace Substring(-1) throws and the message reaches only the error entry.
                JObject jsonObject = JObject.Parse(Message.Substring(Message.IndexOf('{')));

                StringBuilder sb = new StringBuilder();

                // Slot 0 receives the formatted text at the end and slots 1 to 22 the separate
                // values; the whole array becomes the event's replacement strings.
                string[] strArray = new string[23];

                DateTime actualEventTime = GetJsonDateValue(pudoBaseRule.DateField, jsonObject);

                string eventSourceName = GetJsonHostValue(SenderIPAddress, pudoBaseRule.HostNameField, jsonObject);
                string processName = GetJsonProcessValue(pudoBaseRule.ProcessNameField, jsonObject);

                // The shared instance is changed here, so the ID reflects the matched operation
                // for this write.
                pEventInstance.InstanceId = pudoOperationRule.EventID;
                pEventInstance.EntryType = EventLogEntryType.SuccessAudit;

                // Section 1: Operation Description

                strArray[1] = pudoBaseRule.Name + "-" + pudoOperationRule.EventName;

                // Section 2: Date and Time Details

                strArray[2] = actualEventTime.ToUniversalTime().ToString();

                // Section 3: Source Computer Details

                strArray[3] = eventSourceName;

                // Section 4: Process Name

                strArray[4] = processName;

                // Section 5: Message Details

                strArray[5] = Message;

                ///******************** Get Field Values *************************************/

                // User SID 

                strArray[6] = "";

                // User Domain

                strArray[7] = GetJsonFieldValue(pudoOperationRule.Domain, jsonObject, "Domain");

                // Class1

                strArray[8] = GetJsonFieldValue(pudoOperationRule.Class1, jsonObject, "Class1");

                // Class2

                strArray[9] = GetJsonFieldValue(pudoOperationRule.Class2, jsonObject, "Class2");

                // Object1 

                strArray[10] = GetJsonFieldValue(pudoOperationRule.Object1, jsonObject, "Object1");

                // Object2 

                strArray[11] = GetJsonFieldValue(pudoOperationRule.Object2, jsonObject, "Object2");

                // Value1

                strArray[12] = GetJsonFieldValue(pudoOperationRule.Value1, jsonObject, "Value1");

                // Value2

                strArray[13] = GetJsonFieldValue(pudoOperationRule.Value2, jsonObject, "Value2");

                // UDF1

                strArray[14] = GetJsonFieldValue(pudoOperationRule.UDF1, jsonObject, "UDF1");

                // UDF2

                strArray[15] = GetJsonFieldValue(pudoOperationRule.UDF2, jsonObject, "UDF2");

                // UDF3

                strArray[16] = GetJsonFieldValue(pudoOperationRule.UDF3, jsonObject, "UDF3");

                // UDF4

                strArray[17] = GetJsonFieldValue(pudoOperationRule.UDF4, jsonObject, "UDF4");

                // User

                strArray[18] = GetJsonFieldValue(pudoOperationRule.User, jsonObject, "User");

                // Strip port number from IP Address if available.

                strArray[19] = GetJsonFieldValue(pudoOperationRule.Node, jsonObject, "Node");
                if (strArray[19].Contains(":"))
                {
                    strArray[19] = strArray[19].Substring(0, strArray[19].IndexOf(':'));
                }

                strArray[20] = pudoBaseRule.OperationCategory;
                strArray[21] = pudoOperationRule.EventName;

                // The RuleID value differs by path: 998 for JSON events, 999 for delimited and
                // default ones.
                strArray[22] = "998";
                /******************** Format Output *************************************/


                sb.AppendLine();
                sb.AppendLine(@"SysLog Data: " + pEventInstance.InstanceId.ToString());
                sb.AppendLine();
                sb.AppendLine(@"    Operation Description:  " + strArray[1]);
                // Slot 2 holds UTC as culture-formatted text; re-parsing and printing it unchanged
                // means the JSON body shows UTC, and fractional seconds are already gone.
                sb.AppendLine(@"    Generated Time:         " + Convert.ToDateTime(strArray[2]).ToString());
                sb.AppendLine(@"    Host Name:              " + strArray[3]);
                sb.AppendLine(@"    Process Name:           " + strArray[4]);
                sb.AppendLine(@"    Message Details:        " + strArray[5]);
                sb.AppendLine(@"    Category:               " + strArray[20]);
                sb.AppendLine(@"    Source:                 " + strArray[21]);
                sb.AppendLine(@"    RuleID:                 " + strArray[22]);

                // Optional lines appear only for non-empty values, in this fixed order, which
                // differs from the slot order.
                if (!(strArray[18] == @""))
                {
                    sb.AppendLine(@"    User:                   " + strArray[18]);
                }
                if (!(strArray[6] == @""))
                {
                    sb.AppendLine(@"    User SID :              " + strArray[6]);
                }
                if (!(strArray[7] == @""))
                {
                    sb.AppendLine(@"    User Domain:            " + strArray[7]);
                }
                if (!(strArray[19] == @""))
                {
                    sb.AppendLine(@"    Node Address:           " + strArray[19]);
                }
                if (!(strArray[8] == @""))
                {
                    sb.AppendLine(@"    Class1:                 " + strArray[8]);
                }
                if (!(strArray[9] == @""))
                {
                    sb.AppendLine(@"    Class2:                 " + strArray[9]);
                }
                if (!(strArray[10] == @""))
                {
                    sb.AppendLine(@"    Object1:                " + strArray[10]);
                }
                if (!(strArray[11] == @""))
                {
                    sb.AppendLine(@"    Object2:                " + strArray[11]);
                }
                if (!(strArray[12] == @""))
                {
                    sb.AppendLine(@"    Value1:                 " + strArray[12]);
                }
                if (!(strArray[13] == @""))
                {
                    sb.AppendLine(@"    Value2:                 " + strArray[13]);
                }
                if (!(strArray[14] == @""))
                {
                    sb.AppendLine(@"    UDF1:                   " + strArray[14]);
                }
                if (!(strArray[15] == @""))
                {
                    sb.AppendLine(@"    UDF2:                   " + strArray[15]);
                }
                if (!(strArray[16] == @""))
                {
                    sb.AppendLine(@"    UDF3:                   " + strArray[16]);
                }
                if (!(strArray[17] == @""))
                {
                    sb.AppendLine(@"    UDF4:                   " + strArray[17]);
                }

                // Slot 0 is filled last because it is the text built from the other slots.
                strArray[0] = sb.ToString();
                sb.Remove(0, sb.Length);

                // WithRulesLog is always set when this runs, since ParseEvent is only called with
                // rule files on.
                WithRulesLog.WriteEvent(pEventInstance, strArray);
            }
            catch (Exception ex)
            {
                // Any failure drops the whole event; the raw message is logged together with the
                // error text.
                string tempMessage = "Error processing JSON " + Message + " - " + ex.Message;
                messageLog.WriteEntry(tempMessage, EventLogEntryType.Error, 6734);
            }
            return;
        }

        /// <summary>
        /// Returns the event time from the JSON path, or the current local time when the field is
        /// inactive, the token is missing or reading fails.
        /// </summary>
        private DateTime GetJsonDateValue(EvveVio.SysLogField udoItem, JObject jsonObject)
        {
            DateTime tempValue = DateTime.Now.ToLocalTime();
            try
            {
                if (udoItem.Active == 1)
                {
                    string temp = (string)jsonObject.SelectToken(udoItem.JSONToken);
                    long l;

                    // A whole number is taken as seconds since 1970.
                    if(long.TryParse(temp, out l) == true)
                    {
                        // Parse gives midnight with unspecified kind, which ToLocalTime treats as
                        // UTC, so 86400 becomes 1970-01-02 00:00 UTC expressed in local time.
                        DateTime timeRef = DateTime.Parse("1970-01-01");
                        timeRef = timeRef.AddSeconds(l);
                        tempValue = timeRef.ToLocalTime();
                    }
                    else if (!(temp == null))
                    {
                        // Text that is not a whole number goes to DateTime.Parse under the current
                        // culture.
                        tempValue = DateTime.Parse(temp);
                    }
                }
            }
            catch (Exception ex)
            {
                string tempMessage = "GetJasonDateValue " + udoItem.JSONToken + " - " + ex.Message;
                messageLog.WriteEntry(tempMessage, EventLogEntryType.Error, 6734);

                // A value too large for AddSeconds, such as a count in milliseconds, also ends
                // here with the current time.
                tempValue = DateTime.Now;
                tempValue = tempValue.ToLocalTime();
            }
            return (tempValue);
        }

        /// <summary>
        /// Starts from the sender address, so an inactive field, a missing token or a failure all
        /// yield the address; a non-empty Custom wins over the JSON path.
        /// </summary>
        private string GetJsonHostValue(string SourceIPAddress, EvveVio.SysLogField udoItem, JObject jsonObject)
        {
            string temp = SourceIPAddress;
            try
            {
                if (udoItem.Active == 1)
                {
                    if (udoItem.Custom.Length == 0)
                    {
                        string jobjValue = (string)jsonObject.SelectToken(udoItem.JSONToken);
                        if(!(jobjValue == null))
                        {
                            temp = jobjValue;
                        }
                    }
                    else
                    {
                        temp = udoItem.Custom;
                    }
                }
            }
            catch (Exception ex)
            {
                // temp is only replaced on success, so the address survives an exception.
                string tempMessage = "GetJasonHostValue " + udoItem.JSONToken + " - " + ex.Message;
                messageLog.WriteEntry(tempMessage, EventLogEntryType.Error, 6734);
            }
            return (temp.Trim());
        }

        /// <summary>
        /// Same precedence as the host helper, but falls back to an empty string instead of an
        /// address.
        /// </summary>
        private string GetJsonProcessValue(EvveVio.SysLogField udoItem, JObject jsonObject)
        {
            string temp = "";
            try
            {
                if (udoItem.Active == 1)
                {
                    if (udoItem.Custom.Length == 0)
                    {
                        string jobjValue = (string)jsonObject.SelectToken(udoItem.JSONToken);

                        if (!(jobjValue == null))
                        {
                            temp = jobjValue;
                        }
                    }
                    else
                    {
                        temp = udoItem.Custom;
                    }
                }

            }
            catch (Exception ex)
            {
                string tempMessage = "GetJasonProcessValue " + udoItem.JSONToken + " - " + ex.Message;
                messageLog.WriteEntry(tempMessage, EventLogEntryType.Error, 6734);
                temp = "";
            }
            return (temp.Trim());
        }

        /// <summary>
        /// Takes the date from one delimited part; an inactive field, an unparsable part or a
        /// Position past the end gives the current local time.
        /// </summary>
        private DateTime GetDateValue(EvveVio.SysLogField udoItem, string[] strParts)
        {
            DateTime tempValue = DateTime.Now.ToLocalTime();
            try
            {
                if (udoItem.Active == 1)
                {
                    tempValue = DateTime.Parse(strParts[udoItem.Position]);
                }
            }
            catch (Exception ex)
            {
                string tempMessage = "GetDateValue " + strParts.ToString() + " - " + ex.Message;
                messageLog.WriteEntry(tempMessage, EventLogEntryType.Error, 6734);
                tempValue = DateTime.Now.ToLocalTime();
            }
            return (tempValue);
        }

        /// <summary>
        /// Unlike GetJsonHostValue, an active field that fails comes back empty, not as the sender
        /// address; only an inactive field yields the address.
        /// </summary>
        private string GetHostValue(string SourceIPAddress, EvveVio.SysLogField udoItem, string[] strParts)
        {
            string temp = "";
            try
            {
                if (udoItem.Active == 1)
                {
                    if (udoItem.Custom.Length == 0)
                    {
                        temp = strParts[udoItem.Position];
                    }
                    else
                    {
                        temp = udoItem.Custom;
                    }
                }
                else
                {
                    temp = SourceIPAddress;
                }
            }
            catch (Exception ex)
            {
                string tempMessage = "GetHostValue " + strParts.ToString() + " - " + ex.Message;
                messageLog.WriteEntry(tempMessage, EventLogEntryType.Error, 6734);
                temp = "";
            }
            return (temp.Trim());
        }

        /// <summary>
        /// Active fields take Custom when set, otherwise the part at Position; inactive or failing
        /// ones give an empty string.
        /// </summary>
        private string GetProcessValue(EvveVio.SysLogField udoItem, string[] strParts)
        {
            string temp = "";
            try
            {
                if (udoItem.Active == 1)
                {
                    if (udoItem.Custom.Length == 0)
                    {
                        temp = strParts[udoItem.Position];
                    }
                    else
                    {
                        temp = udoItem.Custom;
                    }
                }
            }
            catch (Exception ex)
            {
                string tempMessage = "GetProcessValue " + strParts.ToString() + " - " + udoItem.GetString() + " - " + ex.Message;
                messageLog.WriteEntry(tempMessage, EventLogEntryType.Error, 6734);
                temp = "";

            }
            return (temp.Trim());
        }


        /// <summary>
        /// Builds and writes one audit event from a delimited message: header parts give time, host
        /// and process, the body after the message field is split again for the operation's fields.
        /// </summary>
        private void ParseRegularMessage(string inputMessage, string SenderIPAddress, EvveVio.SysLogRule pudoBaseRule, EvveVio.SysLogOperation pudoOperationRule)
        {
            try
            {
                StringBuilder sb = new StringBuilder();

                string[] strArray = new string[23];

                // Each character of DefaultDelimiter splits on its own, and consecutive delimiters
                // leave empty parts that still count for Position.
                string[] strParts = inputMessage.Split(pudoBaseRule.DefaultDelimiter.ToCharArray());

                DateTime actualEventTime = GetDateValue(pudoBaseRule.DateField, strParts);

                string eventSourceName = GetHostValue(SenderIPAddress, pudoBaseRule.HostNameField, strParts);
                string processName = GetProcessValue(pudoBaseRule.ProcessNameField, strParts);

                // The body follows the parts before the message field and the delimiters between them
                string InputLine = inputMessage.Substring(String.Join(" ", strParts, 0, pudoBaseRule.MessageField.Position).Length);
                // The prefix length matches because split delimiters are single characters: for
                // 'Jan 5 fw1 deny tcp' and Position 3 the join 'Jan 5 fw1' has 9 characters, so
                // InputLine is ' deny tcp' with its leading delimiter; if BodyDelimiter holds that
                // character, strBodyParts[0] is empty and body positions start at 1.
                string[] strBodyParts = InputLine.Split(pudoOperationRule.BodyDelimiter.ToCharArray());

                // A single part means the body delimiter never occurred; this is only reported,
                // and the event is still written, with positional fields past 0 coming back empty.
                if (strBodyParts.Length == 1)
                {
                    string tempMessage = "Error processing " + inputMessage + " - Unable to parse";
                    messageLog.WriteEntry(tempMessage, EventLogEntryType.Error, 6735);
                }

                // Only the first character is passed to key/value lookups; BodyDelimiter must hold
                // at least one character, or indexing it throws and the event is dropped.
                char[] bodyDelimiter = pudoOperationRule.BodyDelimiter.ToCharArray();

                // As in the JSON path, the shared instance is retargeted to this operation's ID
                // before writing.
                pEventInstance.InstanceId = pudoOperationRule.EventID; 
                pEventInstance.EntryType = EventLogEntryType.SuccessAudit;


                // Section 1: Operation Description

                strArray[1] = pudoBaseRule.Name + "-" + pudoOperationRule.EventName;

                // Section 2: Date and Time Details

                strArray[2] = actualEventTime.ToUniversalTime().ToString();

                // Section 3: Source Computer Details

                strArray[3] = eventSourceName;

                // Section 4: Process Name

                strArray[4] = processName;

                // Section 5: Message Details

                strArray[5] = InputLine;

                ///******************** Get Field Values *************************************/

                // User SID 

                strArray[6] = "";

                // User Domain

                strArray[7] = GetFieldValue(pudoOperationRule.Domain, InputLine, strBodyParts, bodyDelimiter[0], "Domain");

                // Class1

                strArray[8] = GetFieldValue(pudoOperationRule.Class1, InputLine, strBodyParts, bodyDelimiter[0], "Class1");

                // Class2

                strArray[9] = GetFieldValue(pudoOperationRule.Class2, InputLine, strBodyParts, bodyDelimiter[0], "Class2");

                // Object1 

                strArray[10] = GetFieldValue(pudoOperationRule.Object1, InputLine, strBodyParts, bodyDelimiter[0], "Object1");

                // Object2 

                strArray[11] = GetFieldValue(pudoOperationRule.Object2, InputLine, strBodyParts, bodyDelimiter[0], "Object2");

                // Value1

                strArray[12] = GetFieldValue(pudoOperationRule.Value1, InputLine, strBodyParts, bodyDelimiter[0], "Value1");

                // Value2

                strArray[13] = GetFieldValue(pudoOperationRule.Value2, InputLine, strBodyParts, bodyDelimiter[0], "Value2");

                // UDF1

                strArray[14] = GetFieldValue(pudoOperationRule.UDF1, InputLine, strBodyParts, bodyDelimiter[0], "UDF1");

                // UDF2

                strArray[15] = GetFieldValue(pudoOperationRule.UDF2, InputLine, strBodyParts, bodyDelimiter[0], "UDF2");

                // UDF3

                strArray[16] = GetFieldValue(pudoOperationRule.UDF3, InputLine, strBodyParts, bodyDelimiter[0], "UDF3");

                // UDF4

                strArray[17] = GetFieldValue(pudoOperationRule.UDF4, InputLine, strBodyParts, bodyDelimiter[0], "UDF4");

                // User

                strArray[18] = GetFieldValue(pudoOperationRule.User, InputLine, strBodyParts, bodyDelimiter[0], "User");

                // Strip port number from IP Address if available.

                strArray[19] = GetFieldValue(pudoOperationRule.Node, InputLine, strBodyParts, bodyDelimiter[0], "Node");
                if (strArray[19].Contains(":"))
                {
                    strArray[19] = strArray[19].Substring(0, strArray[19].IndexOf(':'));
                }

                strArray[20] = pudoBaseRule.OperationCategory;
                strArray[21] = pudoOperationRule.EventName;
                strArray[22] = "999";
                /******************** Format Output *************************************/

                sb.AppendLine();
                sb.AppendLine(@"SysLog Data: " + pEventInstance.InstanceId.ToString());
                sb.AppendLine();
                sb.AppendLine(@"    Operation Description:  " + strArray[1]);
                // ToLocalTime treats the re-parsed value, whose kind is unspecified, as UTC, so
                // this body shows local time while slot 2 keeps UTC.
                sb.AppendLine(@"    Generated Time:         " + Convert.ToDateTime(strArray[2]).ToLocalTime().ToString());
                sb.AppendLine(@"    Host Name:              " + strArray[3]);
                sb.AppendLine(@"    Process Name:           " + strArray[4]);
                sb.AppendLine(@"    Message Details:        " + strArray[5]);
                sb.AppendLine(@"    Category:               " + strArray[20]);
                sb.AppendLine(@"    Source:                 " + strArray[21]);
                sb.AppendLine(@"    RuleID:                 " + strArray[22]);

                if (!(strArray[18] == @""))
                {
                    sb.AppendLine(@"    User:                   " + strArray[18]);
                }
                if (!(strArray[6] == @""))
                {
                    sb.AppendLine(@"    User SID :              " + strArray[6]);
                }
                if (!(strArray[7] == @""))
                {
                    sb.AppendLine(@"    User Domain:            " + strArray[7]);
                }
                if (!(strArray[19] == @""))
                {
                    sb.AppendLine(@"    Node Address:           " + strArray[19]);
                }
                if (!(strArray[8] == @""))
                {
                    sb.AppendLine(@"    Class1:                 " + strArray[8]);
                }
                if (!(strArray[9] == @""))
                {
                    sb.AppendLine(@"    Class2:                 " + strArray[9]);
                }
                if (!(strArray[10] == @""))
                {
                    sb.AppendLine(@"    Object1:                " + strArray[10]);
                }
                if (!(strArray[11] == @""))
                {
                    sb.AppendLine(@"    Object2:                " + strArray[11]);
                }
                if (!(strArray[12] == @""))
                {
                    sb.AppendLine(@"    Value1:                 " + strArray[12]);
                }
                if (!(strArray[13] == @""))
                {
                    sb.AppendLine(@"    Value2:                 " + strArray[13]);
                }
                if (!(strArray[14] == @""))
                {
                    sb.AppendLine(@"    UDF1:                   " + strArray[14]);
                }
                if (!(strArray[15] == @""))
                {
                    sb.AppendLine(@"    UDF2:                   " + strArray[15]);
                }
                if (!(strArray[16] == @""))
                {
                    sb.AppendLine(@"    UDF3:                   " + strArray[16]);
                }
                if (!(strArray[17] == @""))
                {
                    sb.AppendLine(@"    UDF4:                   " + strArray[17]);
                }

                
                strArray[0] = sb.ToString();
                sb.Remove(0, sb.Length);

                WithRulesLog.WriteEvent(pEventInstance, strArray);

            }
            catch (Exception ex)
            {
                // A failure anywhere above, such as a message field Position past the number of
                // header parts, drops the event and logs the input.
                string tempMessage = "Error processing " + inputMessage + " - " + ex.Message;
                messageLog.WriteEntry(tempMessage, EventLogEntryType.Error, 6735);
            }
            return;
        }
        
        /// <summary>
        /// Finds the rule for the sender, caching the lookup, then writes one event for the first
        /// matching operation or, failing that, for the rule's Default entry.
        /// </summary>
        private void ParseEvent(string inputMessage, string InputSource)
        {
            string SenderIPAddress;
            EvveVio.SysLogRule mudoRules = null;

            SenderIPAddress = InputSource.Substring(0, InputSource.IndexOf(':'));

            try
            {
                bool rulesExist = false;

                if( udoReceivedIPAddress.ContainsKey(SenderIPAddress))
                {
                    rcvData tmp = udoReceivedIPAddress[SenderIPAddress];
                    if (!tmp.rulesExist)
                    {
                        // Senders cached as having no rule are dropped here without another
                        // search.
                        return;
                    }
                    rulesExist = true;
                    mudoRules = tmp.mudoRules;
                }
                else
                {
                    rcvData tmp = new rcvData();

                    // An exact address key wins over pattern matches.
                    if (udoReadRules.udoSyslogRules.ContainsKey(SenderIPAddress))
                    {
                        rulesExist = true;
                        mudoRules = udoReadRules.udoSyslogRules[SenderIPAddress];
                    }
                    else
                    {
                        // Otherwise the first rule in dictionary order whose SourceIP contains '*'
                        // or the address is used; SourceIP is tested as text with Contains, so the
                        // address need only appear somewhere within it.
                        foreach (KeyValuePair<string, EvveVio.SysLogRule> kvp in udoReadRules.udoSyslogRules)
                        { 
                            mudoRules = kvp.Value;
                            if (mudoRules.SourceIP.Contains("*") || mudoRules.SourceIP.Contains(SenderIPAddress))
                            {
                                rulesExist = true;
                                break;
                            }
                        }
                    }
                    // When nothing matched, mudoRules still holds the last rule enumerated, but
                    // rulesExist false keeps it from being used.
                    tmp.rulesExist = rulesExist;
                    tmp.mudoRules = mudoRules;
                    udoReceivedIPAddress.Add(SenderIPAddress, tmp);
                }

                if (rulesExist)
                {
                    bool found = false;

                    // Operations are tried in order and the first active one whose non-empty
                    // search strings both occur in the message handles it; an empty search string
                    // matches anything.
                    foreach (EvveVio.SysLogOperation mudoOperations in mudoRules.Operations)
                    {
                        if (mudoOperations.Active != 0)
                        {
                            if (mudoOperations.Search1.Length <= 0 || inputMessage.Contains(mudoOperations.Search1))
                            {
                                if (mudoOperations.Search2.Length <= 0 || inputMessage.Contains(mudoOperations.Search2))
                                {
                                    found = true;

                                    // JSON rules get the whole message, delimited rules the text
                                    // from MessageStartPosition on; a start past the end throws
                                    // into this method's catch.
                                    if (mudoRules.Preprocess.ConvertToJason == 1)
                                    {
                                        ParseJsonMessage(inputMessage, SenderIPAddress, mudoRules, mudoOperations);
                                    }
                                    else
                                    {
                                        ParseRegularMessage(inputMessage.Substring(mudoRules.MessageStartPosition), SenderIPAddress, mudoRules, mudoOperations);
                                    }
                                    break;
                                }
                            }
                        }
                    }
                    // With no matching operation, an active Default writes a bare event: receive
                    // time, sender address as host and the raw message, with every field slot
                    // empty and no optional lines.
                    if (!found)
                    {
                        if (mudoRules.Default.Active == 1)
                        {
                            StringBuilder sb = new StringBuilder();

                            string[] strArray = new string[23];

                            // The shared instance takes the Default entry's ID for this write.
                            pEventInstance.InstanceId = mudoRules.Default.EventID; 
                            pEventInstance.EntryType = EventLogEntryType.SuccessAudit;

                            // Section 1: Operation Description

                            strArray[1] = mudoRules.Name + "-" + mudoRules.Default.EventName;

                            // Section 2: Date and Time Details

                            strArray[2] = DateTime.Now.ToUniversalTime().ToString();

                            // Section 3: Source Computer Details

                            strArray[3] = SenderIPAddress;

                            // Section 4: Process Name

                            strArray[4] = "";

                            // Section 5: Message Details

                            strArray[5] = inputMessage;

                            ///******************** Get Field Values *************************************/

                            // User SID 

                            strArray[6] = "";

                            // User Domain

                            strArray[7] = "";

                            // Class1

                            strArray[8] = "";

                            // Class2

                            strArray[9] = "";

                            // Object1 

                            strArray[10] = "";

                            // Object2 

                            strArray[11] = "";

                            // Value1

                            strArray[12] = "";

                            // Value2

                            strArray[13] = "";

                            // UDF1

                            strArray[14] = "";

                            // UDF2

                            strArray[15] = "";

                            // UDF3

                            strArray[16] = "";

                            // UDF4

                            strArray[17] = "";

                            // User

                            strArray[18] = "";

                            // Node

                            strArray[19] = "";

                            // Category comes from the rule and the source name from its Default
                            // entry.
                            strArray[20] = mudoRules.OperationCategory;
                            strArray[21] = mudoRules.Default.EventName;
                            strArray[22] = "999";
                            /******************** Format Output *************************************/

                            sb.AppendLine();
                            sb.AppendLine(@"SysLog Data: " + pEventInstance.InstanceId.ToString());
                            sb.AppendLine();
                            sb.AppendLine(@"    Operation Description:  " + strArray[1]);
                            sb.AppendLine(@"    Generated Time:         " + Convert.ToDateTime(strArray[2]).ToString());
                            sb.AppendLine(@"    Host Name:              " + strArray[3]);
                            sb.AppendLine(@"    Process Name:           " + strArray[4]);
                            sb.AppendLine(@"    Message Details:        " + strArray[5]);
                            sb.AppendLine(@"    Category:               " + strArray[20]);
                            sb.AppendLine(@"    Source:                 " + strArray[21]);
                            sb.AppendLine(@"    RuleID:                 " + strArray[22]);

                            strArray[0] = sb.ToString();
                            sb.Remove(0, sb.Length);

                            WithRulesLog.WriteEvent(pEventInstance, strArray);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the exception text is logged here, not the message that caused it.
                messageLog.WriteEntry(ex.Message, EventLogEntryType.Error, 6735);
            }

            return;
        }

        /// <summary>
        /// Case-sensitive substring test against each exclude entry, stopping at the first hit; an
        /// empty list excludes nothing.
        /// </summary>
        public bool ExcludeMessage(string logMessage)
        {
            foreach (string mPattern in mExcludeList)
            {
                if (logMessage.Contains(mPattern))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Entry point for each received line; InputSource is the sender endpoint text that
        /// ParseEvent reduces to an address.
        /// </summary>
        public void LogEvent(string logData, string InputSource)
        {
            if (!(loggingActive)) { return; }

            // Exclusion is checked before any parsing, so an excluded message reaches neither log.
            if (udoDRAVEVANConfig.LTConfig.Messages.ExcludeMessagesFlag == 1 && ExcludeMessage(logData))
            {
                return;
            }

            if (udoDRAVEVANConfig.LTConfig.Rules.UseRuleFile == 1)
            {
                ParseEvent(logData,InputSource);  

                // With UseCustomLogForRawMessages set to anything but 0, the message is also
                // written raw below after rule processing.
                if (udoDRAVEVANConfig.LTConfig.Rules.UseCustomLogForRawMessages == 0)
                {
                    return;
                }
            }
            
            // DefaultId 0 selects type matching: the first MessageType whose Contains text occurs
            // in the message sets the event ID, and a message matching none is not written.
            if (udoDRAVEVANConfig.LTConfig.Messages.DefaultId == 0)
            {
                foreach (EvveVio.MessageType mudoType in udoDRAVEVANConfig.LTConfig.Messages.MessageTypes)
                {
                    if (logData.Contains(mudoType.Contains))
                    {
                        // MessageOffset cuts leading characters only on this path; the call is
                        // outside any try, so an offset beyond the message length throws to the
                        // caller.
                        NoRulesLog.WriteEntry(logData.Substring(udoDRAVEVANConfig.LTConfig.Messages.MessageOffset), EventLogEntryType.Information, mudoType.Id);
                        return;
                    }
                }
            }
            else
            {
                // A nonzero DefaultId logs every message whole under that one ID, with no offset
                // applied.
                NoRulesLog.WriteEntry(logData, EventLogEntryType.Information, udoDRAVEVANConfig.LTConfig.Messages.DefaultId);
            }
        }
    }
}
