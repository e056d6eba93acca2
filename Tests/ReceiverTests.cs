/*
 * Each test starts the built receiver through ReceiverHost with the shipped settings changed by
 * Config, sends messages with the built sender through Harness.RunMono, and polls the event log
 * files until the entries arrive. Each test uses a port of its own, and a test that stops the
 * receiver checks that SIGTERM ends the process.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using EvveVio;
using Xunit;

namespace Tests
{
	// The built receiver under mono-service, fed by the built sender on loopback.
	public class ReceiverTests
	{
		/// <summary>
		/// Sets both ports to the same value, so one argument serves UDP and TCP alike.
		/// </summary>
		static SysLogConfig Config(int connectionType, int port)
		{
			SysLogConfig config = Harness.ShippedConfig();
			config.Connection.ConnectionType = connectionType;
			config.Connection.UdpPort = port;
			config.Connection.TcpPort = port;
			return config;
		}

		[Fact]
		public void RecordsUdpMessagesAndStopsOnSigterm()
		{
			using (ReceiverHost host = new ReceiverHost(Config(0, 15514)))
			{
				Harness.RunMono(Harness.Sender, "Port=15514", "Message=<30>udp hello", "Counter=3");
				// Waits for at least three entries; the Equal that follows then rules out a
				// fourth.
				List<EventLogEntry> entries = Harness.WaitForEntries("LTAuditor", e => e.Count >= 3);
				Assert.Equal(3, entries.Count);
				Assert.All(entries, e => Assert.Equal(1000, e.InstanceId));
				Assert.All(entries, e => Assert.Equal("<30>udp hello", e.Message.Trim()));
				Assert.True(host.Stop(), "the receiver did not stop on SIGTERM");
			}
		}

		[Fact]
		public void RecordsTcpMessages()
		{
			using (ReceiverHost host = new ReceiverHost(Config(1, 15468)))
			{
				Harness.RunMono(Harness.Sender, "ConnectionType=1", "Port=15468", "Message=<30>tcp hello", "Counter=3");
				List<EventLogEntry> entries = Harness.WaitForEntries("LTAuditor", e => e.Count >= 3);
				Assert.Equal(3, entries.Count);
				Assert.All(entries, e => Assert.Equal("<30>tcp hello", e.Message.Trim()));
				Assert.True(host.Stop(), "the receiver did not stop on SIGTERM");
			}
		}

		[Fact]
		public void RecordsTcpLinesInOrderAndStopsWhileASenderStaysConnected()
		{
			SysLogConfig config = Config(1, 15469);
			// A single processor thread; the test then expects the entries in the order the lines
			// were sent.
			config.Processor.ProcessorThreads = 1;
			using (ReceiverHost host = new ReceiverHost(config))
			using (TcpClient client = new TcpClient("127.0.0.1", 15469))
			{
				List<string> lines = Enumerable.Range(1, 20).Select(i => "<30>line " + i).ToList();
				// A 1500-character line has to come through as one entry, just as the short lines
				// do.
				lines.Add("<30>long " + new string('x', 1500));
				byte[] data = Encoding.ASCII.GetBytes(string.Join("\n", lines) + "\n");
				// The client stays connected through Stop, so the receiver must end while a TCP
				// connection is still open.
				client.GetStream().Write(data, 0, data.Length);
				Assert.Equal(lines, Harness.WaitForEntries("LTAuditor", e => e.Count >= lines.Count).Select(e => e.Message.Trim()));
				Assert.True(host.Stop(), "the receiver did not stop on SIGTERM");
			}
		}

		[Fact]
		public void AppliesTheRuleFilesOfConfigSyslogRules()
		{
			SysLogConfig config = Config(0, 15515);
			config.Rules.UseRuleFile = 1;
			config.Rules.CustomEventLog = "LTRules";
			config.Rules.CustomeEventLogSource = "LTRules";
			using (ReceiverHost host = new ReceiverHost(config, SampleRules.Delimiter("127.0.0.1"), SampleRules.Json("127.0.0.2")))
			{
				Harness.RunMono(Harness.Sender, "Port=15515", "Message=" + SampleRules.DelimiterMessage, "Counter=1");
				EventLogEntry entry = Harness.WaitForEntries("LTRules", e => e.Count >= 1).Single();
				Assert.Equal(3001, entry.InstanceId);
				Assert.Equal("jdoe", SampleRules.Line(entry.ReplacementStrings[0], "User"));
			}
		}

		[Fact]
		public void ReloadsWhenASettingsFileChanges()
		{
			SysLogConfig config = Config(0, 15516);
			using (ReceiverHost host = new ReceiverHost(config))
			{
				config.Messages.DefaultId = 1200;
				// Rewriting the settings file makes the receiver restart, so a second "listening"
				// entry appears before the message is sent.
				host.WriteConfig(config);
				Assert.True(host.WaitForListening(2), "the receiver did not restart");
				Harness.RunMono(Harness.Sender, "Port=15516", "Message=after", "Counter=1");
				Assert.Equal(1200, Harness.WaitForEntries("LTAuditor", e => e.Count >= 1).Single().InstanceId);
			}
		}

		[Fact]
		public void DebugReportsReceivedAndRecordedCountsEachInterval()
		{
			SysLogConfig config = Config(0, 15517);
			config.DebugSettings.Debug = 1;
			// One-minute intervals; the wait below allows 90 seconds for two reports.
			config.DebugSettings.MeasureIntervalMinutes = 1;
			using (ReceiverHost host = new ReceiverHost(config))
			{
				Harness.RunMono(Harness.Sender, "Port=15517", "Message=counted", "Counter=4");
				List<string> figures = Harness.WaitForEntries("Application", e => e.Count(x => x.InstanceId == 6730) >= 2, 90)
					.Where(x => x.InstanceId == 6730).Select(x => x.Message).ToList();
				Assert.Contains(figures, m => m.StartsWith("Total Received: 4 "));
				Assert.Contains(figures, m => m.StartsWith("Total Recorded: 4 "));
			}
		}

		[Fact]
		public void InstallUtilRunsTheProjectInstaller()
		{
			// as the README runs it: from the checkout, with a relative path (installutil takes "/..." for an option)
			string installUtil = "/usr/lib/mono/4.5/installutil.exe";
			string exe = "Bin/LTAuditorSyslogReceiver.exe";
			// installutil runs the installer hooks, and their names show in its output.
			Assert.Contains("OnAfterInstall", Harness.RunMono(installUtil, exe));
			Assert.Contains("OnAfterUninstall", Harness.RunMono(installUtil, "/u", exe));
		}
	}
}
