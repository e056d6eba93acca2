/*
 * Runs RecordEvent in the test process against rules built by SampleRules: one splits a message by
 * a delimiter, the other reads JSON tokens. Start builds ReadConfig and ReadRules by hand and
 * points the event log at a fresh folder; LogEvent then gets the message and the sender as
 * "ip:port", and the entries are read back from the log files. A rule entry's first replacement
 * string holds "Name: value" lines, which SampleRules.Line picks out.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using EvveVio;
using LTAuditorSyslogReceiver;
using Xunit;

namespace Tests
{
	// Rules in the shape of the rule files, for the messages these tests send.
	static class SampleRules
	{
		public const string DelimiterMessage = "<30>2020-01-02T12:51:50-05:00 NAS-2 audit_protocol[74714]: jdoe|11112|Data|2|127.0.0.9:445|NFS|WRITE|SUCCESS|size=42|FILE|/ifs/data/a.txt|result=ok";
		/// <summary>
		/// Its ts value becomes the date that JsonRuleReadsTokens checks, 2020-01-01.
		/// </summary>
		public const string JsonMessage = "<14>NAS-2 app: {\"user\":{\"name\":\"jdoe\",\"domain\":\"CORP\"},\"src\":\"127.0.0.9:5000\",\"ts\":\"1577836800\",\"act\":\"login\",\"host\":\"nas-json\",\"proc\":\"authd\",\"path\":\"/ifs/data/b.txt\"}";

		public static SysLogField Off() { return new SysLogField(); }
		public static SysLogField At(int position) { return new SysLogField() { Active = 1, Position = position }; }
		public static SysLogField Token(string token) { return new SysLogField() { Active = 1, JSONToken = token }; }

		public static SysLogOperation Operation(string search1, string search2, int eventId)
		{
			// Every field is set, so none is left null; Value2 stays Off, and the entry then has
			// no Value2 line.
			return new SysLogOperation() { Active = 1, BodyDelimiter = "|", Search1 = search1, Search2 = search2, EventID = eventId, EventName = "Op" + eventId,
				User = Off(), Node = Off(), Domain = Off(), Class1 = Off(), Class2 = Off(), Value1 = Off(), Value2 = Off(),
				Object1 = Off(), Object2 = Off(), UDF1 = Off(), UDF2 = Off(), UDF3 = Off(), UDF4 = Off() };
		}

		public static SysLogRule Delimiter(string sourceIp)
		{
			SysLogOperation write = Operation("audit_protocol", "WRITE", 3001);
			write.User = At(0);
			write.Node = At(4);
			write.Class1 = At(5);
			// Custom gives a fixed "CORP" whatever the message holds.
			write.Domain = new SysLogField() { Active = 1, Custom = "CORP" };
			write.Value1 = new SysLogField() { Active = 1, KeyValueFlag = 1, Key = "size=" };
			// Position 10 is "/ifs/data/a.txt"; the part matched by "^/ifs" is removed, leaving
			// "/data/a.txt".
			write.Object1 = new SysLogField() { Active = 1, Position = 10, ApplyRegex = 1, RegExExpression = "^/ifs" };
			write.UDF1 = new SysLogField() { Active = 1, KeyValueFlag = 1, Key = "result=" };
			return new SysLogRule() { SourceIP = sourceIp, Name = "NAS", DefaultDelimiter = " ", MessageStartPosition = 4,
				DateField = At(0), HostNameField = At(1), ProcessNameField = At(2), MessageField = At(3), OperationCategory = "File",
				Preprocess = new SysLogPreprocess(), Default = new SysLogDefault() { Active = 1, EventID = 3000, EventName = "Default" },
				Operations = new List<SysLogOperation>() { write, Operation("audit_protocol", "READ", 3002) } };
		}

		public static SysLogRule Json(string sourceIp)
		{
			// Search1 matches the raw JSON text "act":"login", and the empty Search2 matches
			// anything.
			SysLogOperation login = Operation("\"act\":\"login\"", "", 4001);
			login.User = Token("user.name");
			login.Domain = Token("user.domain");
			login.Node = Token("src");
			login.Class1 = new SysLogField() { Active = 1, Custom = "Logon" };
			login.Object1 = new SysLogField() { Active = 1, JSONToken = "path", ApplyRegex = 1, RegExExpression = "^/ifs" };
			// A token missing from the message gives no Value1 line at all.
			login.Value1 = Token("missing.token");
			return new SysLogRule() { SourceIP = sourceIp, Name = "JSONDEV", DateField = Token("ts"), HostNameField = Token("host"),
				ProcessNameField = Token("proc"), MessageField = Off(), OperationCategory = "Auth",
				Preprocess = new SysLogPreprocess() { ConvertToJason = 1 }, Default = new SysLogDefault() { Active = 0, EventID = 4000 },
				Operations = new List<SysLogOperation>() { login } };
		}

		// The value of a "    Name:   value" line of an entry's text.
		public static string Line(string text, string name)
		{
			// Lines are trimmed before matching, so indentation does not matter; the colon in the
			// prefix keeps "Value1" from matching a "Value10" line, and the first match wins.
			string line = text.Split('\n').Select(l => l.Trim()).FirstOrDefault(l => l.StartsWith(name + ":"));
			// null when the entry has no such line.
			return line == null ? null : line.Substring(name.Length + 1).Trim();
		}
	}

	public class RecordEventTests
	{
		static RecordEvent Start(SysLogConfig config, params SysLogRule[] rules)
		{
			// A new log folder on every call, so a second Start in one test reads back only its
			// own entries.
			Harness.UseNewEventLog();
			ReadConfig readConfig = new ReadConfig();
			readConfig.LTConfig = config;
			ReadRules readRules = new ReadRules();
			foreach (SysLogRule rule in rules)
			{
				rule.ConvertNullField();
				// Rules are keyed by SourceIP, with "*" used as a key like any address.
				readRules.udoSyslogRules.Add(rule.SourceIP, rule);
			}
			RecordEvent record = new RecordEvent();
			record.Init(readConfig, readRules);
			return record;
		}

		static SysLogConfig RulesConfig()
		{
			SysLogConfig config = Harness.ShippedConfig();
			config.Rules.UseRuleFile = 1;
			config.Rules.CustomEventLog = "LTRules";
			config.Rules.CustomeEventLogSource = "LTRules";
			return config;
		}

		[Fact]
		public void RawMessagesTakeTheFirstMatchingTypeCutByOffsetOrTheDefaultId()
		{
			SysLogConfig config = Harness.ShippedConfig();
			config.Messages.DefaultId = 0;
			config.Messages.MessageOffset = 4;
			config.Messages.MessageTypes = new List<MessageType>() { new MessageType() { Contains = "sshd", Id = 2001 }, new MessageType() { Contains = "<30>", Id = 2002 } };
			RecordEvent record = Start(config);

			// Matches "sshd", the first listed type, so it gets 2001 and loses its first four
			// characters.
			record.LogEvent("<30>host sshd[1]: Accepted", "127.0.0.5:5140");
			// Matches no type and DefaultId is 0, so nothing is recorded.
			record.LogEvent("<14>host cron[2]: nothing known", "127.0.0.5:5140");
			// The same config object is changed after Init, and the next message already uses
			// 1500; it is stored uncut, because the offset was applied only to the message that
			// matched a type.
			config.Messages.DefaultId = 1500;
			record.LogEvent("<14>host cron[2]: all", "127.0.0.5:5140");

			List<EventLogEntry> entries = Harness.Entries("LTAuditor");
			Assert.Equal(new long[] { 2001, 1500 }, entries.Select(e => e.InstanceId));
			Assert.Equal("host sshd[1]: Accepted", entries[0].Message.Trim());
			Assert.Equal("<14>host cron[2]: all", entries[1].Message.Trim());
		}

		[Fact]
		public void ExcludedMessagesAreDropped()
		{
			SysLogConfig config = Harness.ShippedConfig();
			config.Messages.ExcludeMessagesFlag = 1;
			// Excluded texts are separated by '|'; a message containing any of them is dropped.
			config.Messages.ExcludeMessages = "noise|Failed password";
			RecordEvent record = Start(config);

			record.LogEvent("<30>sshd: Failed password for x", "127.0.0.5:5140");
			record.LogEvent("<30>sshd: Accepted", "127.0.0.5:5140");

			Assert.Equal("<30>sshd: Accepted", Harness.Entries("LTAuditor").Single().Message.Trim());
		}

		[Fact]
		public void DelimiterRuleFillsFieldsByPositionKeyCustomAndRegex()
		{
			RecordEvent record = Start(RulesConfig(), SampleRules.Delimiter("127.0.0.5"));

			record.LogEvent(SampleRules.DelimiterMessage, "127.0.0.5:5140");
			// READ matches the second operation, 3002.
			record.LogEvent(SampleRules.DelimiterMessage.Replace("WRITE", "READ"), "127.0.0.5:5140");

			List<EventLogEntry> entries = Harness.Entries("LTRules");
			Assert.Equal(new long[] { 3001, 3002 }, entries.Select(e => e.InstanceId));
			// Messages that a rule handles go only to the custom log.
			Assert.Empty(Harness.Entries("LTAuditor"));
			string text = entries[0].ReplacementStrings[0];
			Assert.Equal("3001", SampleRules.Line(text, "SysLog Data"));
			Assert.Equal("3002", SampleRules.Line(entries[1].ReplacementStrings[0], "SysLog Data"));
			// The description is the rule Name, "-", then the operation's EventName.
			Assert.Equal("NAS-Op3001", SampleRules.Line(text, "Operation Description"));
			Assert.Equal("NAS-2", SampleRules.Line(text, "Host Name"));
			Assert.Equal("audit_protocol[74714]:", SampleRules.Line(text, "Process Name"));
			Assert.Equal("jdoe", SampleRules.Line(text, "User"));
			Assert.Equal("127.0.0.9", SampleRules.Line(text, "Node Address"));
			Assert.Equal("NFS", SampleRules.Line(text, "Class1"));
			Assert.Equal("CORP", SampleRules.Line(text, "User Domain"));
			Assert.Equal("42", SampleRules.Line(text, "Value1"));
			Assert.Equal("ok", SampleRules.Line(text, "UDF1"));
			Assert.Equal("/data/a.txt", SampleRules.Line(text, "Object1"));
			Assert.Equal("File", SampleRules.Line(text, "Category"));
			Assert.Null(SampleRules.Line(text, "Value2"));
		}

		[Fact]
		public void RulesApplyToTheirSourceIpOrToEveryoneWithStar()
		{
			SysLogConfig config = RulesConfig();
			config.Rules.UseCustomLogForRawMessages = 1;
			RecordEvent record = Start(config, SampleRules.Delimiter("127.0.0.5"));
			// Even with UseCustomLogForRawMessages set, a message from an address without a rule
			// lands in LTAuditor, not LTRules.
			record.LogEvent(SampleRules.DelimiterMessage, "127.0.0.6:5140");
			Assert.Empty(Harness.Entries("LTRules"));
			Assert.Single(Harness.Entries("LTAuditor"));

			// A "*" rule applies to a sender at any address.
			record = Start(RulesConfig(), SampleRules.Delimiter("*"));
			record.LogEvent(SampleRules.DelimiterMessage, "127.0.0.6:5140");
			Assert.Equal(3001, Harness.Entries("LTRules").Single().InstanceId);
		}

		[Fact]
		public void DefaultEventWhenNoActiveOperationMatchesBothSearches()
		{
			SysLogRule rule = SampleRules.Delimiter("127.0.0.5");
			// With READ inactive, the READ message falls to the default 3000; the sshd message
			// fails Search1 and also gets 3000.
			rule.Operations[1].Active = 0;
			RecordEvent record = Start(RulesConfig(), rule);

			record.LogEvent(SampleRules.DelimiterMessage.Replace("WRITE", "READ"), "127.0.0.5:5140");
			record.LogEvent("<30>2020-01-02T12:51:50-05:00 NAS-2 sshd[1]: WRITE", "127.0.0.5:5140");

			List<EventLogEntry> entries = Harness.Entries("LTRules");
			Assert.Equal(new long[] { 3000, 3000 }, entries.Select(e => e.InstanceId));
			Assert.Equal("NAS-Default", SampleRules.Line(entries[0].ReplacementStrings[0], "Operation Description"));
			// A default entry's Host Name is the sender IP without its port, not the parsed
			// "NAS-2".
			Assert.Equal("127.0.0.5", SampleRules.Line(entries[0].ReplacementStrings[0], "Host Name"));

			// The same rule object, changed, is loaded again; with the default inactive, a message
			// that matches no operation is not recorded.
			rule.Default.Active = 0;
			record = Start(RulesConfig(), rule);
			record.LogEvent("<30>2020-01-02T12:51:50-05:00 NAS-2 sshd[1]: WRITE", "127.0.0.5:5140");
			Assert.Empty(Harness.Entries("LTRules"));
		}

		[Fact]
		public void JsonRuleReadsTokens()
		{
			RecordEvent record = Start(RulesConfig(), SampleRules.Json("127.0.0.7"));

			record.LogEvent(SampleRules.JsonMessage, "127.0.0.7:5140");

			EventLogEntry entry = Harness.Entries("LTRules").Single();
			string text = entry.ReplacementStrings[0];
			Assert.Equal(4001, entry.InstanceId);
			Assert.Equal("jdoe", SampleRules.Line(text, "User"));
			Assert.Equal("CORP", SampleRules.Line(text, "User Domain"));
			Assert.Equal("127.0.0.9", SampleRules.Line(text, "Node Address"));
			Assert.Equal("Logon", SampleRules.Line(text, "Class1"));
			Assert.Equal("/data/b.txt", SampleRules.Line(text, "Object1"));
			Assert.Equal("nas-json", SampleRules.Line(text, "Host Name"));
			Assert.Equal("authd", SampleRules.Line(text, "Process Name"));
			Assert.Null(SampleRules.Line(text, "Value1"));
			// The third replacement string carries the date read from ts.
			Assert.Equal(new System.DateTime(2020, 1, 1), System.DateTime.Parse(entry.ReplacementStrings[2]));
		}
	}
}
