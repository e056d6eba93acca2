/*
 * Holds settings as a tree of plain data classes: SysLogConfig groups five section objects, and
 * each section has only auto-properties with no logic or validation. No property is initialized,
 * so any section, string or the MessageTypes list that is never assigned stays null, and every int
 * stays 0.
 */
using System.Collections.Generic;

namespace EvveVio
{
    public class SysLogConfig
    {
        public ConnectionSection Connection { get; set; }
        public ProcessorSection Processor { get; set; }
        public MessagesSection Messages { get; set; }
        public RulesSection Rules { get; set; }
        public DebugSettingsSection DebugSettings { get; set; }
    }

    public class ConnectionSection
    {
        public int UdpPort { get; set; }
        public int TcpPort { get; set; }
        public int ConnectionType { get; set; }
    }

    public class ProcessorSection
    {
        public int ProcessorThreads { get; set; }
        public int MaxEventsPerThread { get; set; }
        public int UseAsnyProcess { get; set; }
    }
    public class MessagesSection
    {
        public int MessageOffset { get; set; }
        public string TargetEventLog { get; set; }
        public string TargetEventLogSource { get; set; }
        public int ExcludeMessagesFlag { get; set; }
        public string ExcludeMessages { get; set; }
        public int DefaultId { get; set; }
        /// <summary>
        /// This list has no initializer, unlike the rule lists, so code that reads it must handle
        /// null when it was never set.
        /// </summary>
        public List<MessageType> MessageTypes { get; set; }
    }
    /// <summary>
    /// Pairs a Contains string with an Id; nothing in this class applies the match.
    /// </summary>
    public class MessageType
    {
        public string Contains { get; set; }
        public int Id { get; set; }
    }
    public class RulesSection
    {
        public int UseRuleFile { get; set; }
        public int UseCustomLogForRawMessages { get; set; }
        public string CustomEventLog { get; set; }
        public string CustomeEventLogSource { get; set; }
    }
    public class DebugSettingsSection
    {
        public int Debug { get; set; }
        public int MeasureIntervalMinutes { get; set; }
    }
}
