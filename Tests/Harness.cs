using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using EvveVio;
using Newtonsoft.Json;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	// What the tests share: the checkout's folders, an event log kept in files, and the shipped settings.
	static class Harness
	{
		public static readonly string Root = FindRoot();
		public static readonly string Sender = Path.Combine(Root, "Bin", "SyslogTest3.exe");

		static string FindRoot()
		{
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			// Walks up from the output folder to the folder holding the solution file.
			while (!File.Exists(Path.Combine(dir, "LTAuditorSyslogReceiver.slnx")))
				dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
			return dir;
		}

		public static string NewFolder()
		{
			// "N" gives 32 hex digits without dashes, so every call gets a folder of its own.
			string dir = Path.Combine(Path.GetTempPath(), "ltaudit-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			return dir;
		}

		// Points Mono's EventLog at a new folder of its own, as the README's MONO_EVENTLOG_TYPE does.
		public static string UseNewEventLog()
		{
			string dir = NewFolder();
			// The variable is process-wide, and processes started afterwards inherit it. This is
			// why the receiver is started after this call and why tests run one at a time.
			Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + dir);
			return dir;
		}

		public static List<EventLogEntry> Entries(string log)
		{
			if (!EventLog.Exists(log))
				return new List<EventLogEntry>();
			for (int tries = 0; ; tries++)
			{
				// an entry that the receiver is still writing reads back incomplete: read again
				using (EventLog eventLog = new EventLog(log))
				{
					try
					{
						List<EventLogEntry> entries = eventLog.Entries.Cast<EventLogEntry>().ToList();
						// After 20 tries the entries are returned as they are, and the exception
						// filter lets a failure on the last try throw.
						if (entries.All(e => e.Message != null) || tries == 20)
							return entries;
					}
					catch (Exception) when (tries < 20)
					{
					}
				}
				// 100 ms between tries, so about two seconds at most.
				Thread.Sleep(100);
			}
		}

		public static bool WaitUntil(Func<bool> done, int seconds = 20)
		{
			Stopwatch watch = Stopwatch.StartNew();
			while (!done())
			{
				// Checked only after done() fails, so done runs at least once even with zero
				// seconds.
				if (watch.Elapsed.TotalSeconds >= seconds)
					return false;
				Thread.Sleep(200);
			}
			return true;
		}

		public static List<EventLogEntry> WaitForEntries(string log, Func<List<EventLogEntry>, bool> done, int seconds = 20)
		{
			List<EventLogEntry> entries = null;
			// entries holds the last read even on timeout, so the caller checks it with its own
			// condition.
			WaitUntil(() => done(entries = Entries(log)), seconds);
			return entries;
		}

		// A folder laid out as the programs run: a copy of the built Bin beside a Config with these settings.
		public static string NewTree(SysLogConfig config)
		{
			string folder = NewFolder();
			string bin = Path.Combine(folder, "Bin");
			Directory.CreateDirectory(bin);
			foreach (string file in Directory.GetFiles(Path.Combine(Root, "Bin")))
				File.Copy(file, Path.Combine(bin, Path.GetFileName(file)));
			Directory.CreateDirectory(Path.Combine(folder, "Config", "SyslogRules"));
			File.WriteAllText(Path.Combine(folder, "Config", "LTAuditorSyslogReceiver.json"), JsonConvert.SerializeObject(config, Formatting.Indented));
			return folder;
		}

		public static SysLogConfig ShippedConfig()
		{
			return JsonConvert.DeserializeObject<SysLogConfig>(File.ReadAllText(Path.Combine(Root, "Config", "LTAuditorSyslogReceiver.json")));
		}

		public static string RunMono(string exe, params string[] args)
		{
			ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + exe + "\" " + string.Join(" ", args.Select(a => "\"" + a + "\"")));
			// The checkout root, so relative paths in the arguments resolve there.
			info.WorkingDirectory = Root;
			info.UseShellExecute = false;
			info.RedirectStandardOutput = true;
			info.RedirectStandardError = true;
			using (Process process = Process.Start(info))
			{
				string output = process.StandardOutput.ReadToEnd() + process.StandardError.ReadToEnd();
				Assert.True(process.WaitForExit(60000), "mono " + exe + " did not end");
				return output;
			}
		}
	}

	// The built receiver run as its users run it: mono-service in a Bin folder beside a Config folder.
	sealed class ReceiverHost : IDisposable
	{
		public readonly string Folder;
		readonly string mLockFile;
		SysLogConfig mConfig;
		int mPid;

		public ReceiverHost(SysLogConfig config, params SysLogRule[] rules)
		{
			Folder = Harness.NewTree(config);
			mConfig = config;
			foreach (SysLogRule rule in rules)
				File.WriteAllText(Path.Combine(Folder, "Config", "SyslogRules", rule.Name + ".json"), JsonConvert.SerializeObject(rule));
			Harness.UseNewEventLog();
			mLockFile = Path.Combine(Folder, "receiver.lock");
			ProcessStartInfo info = new ProcessStartInfo("mono-service", "-l:" + mLockFile + " LTAuditorSyslogReceiver.exe");
			info.WorkingDirectory = Path.Combine(Folder, "Bin");
			info.UseShellExecute = false;
			// mono-service returns once the service is started, so the pid is read from the lock
			// file.
			Process.Start(info).WaitForExit();
			Assert.True(WaitForListening(1), "the receiver did not start listening");
			mPid = int.Parse(File.ReadAllText(mLockFile).Trim());
		}

		public void WriteConfig(SysLogConfig config)
		{
			mConfig = config;
			File.WriteAllText(Path.Combine(Folder, "Config", "LTAuditorSyslogReceiver.json"), JsonConvert.SerializeObject(config, Formatting.Indented));
		}

		// The listening entry is written before the listener thread binds its socket: wait for the bind too.
		public bool WaitForListening(int times)
		{
			return Harness.WaitUntil(() => Harness.Entries("Application").Count(x => x.Message.Contains("listening on port")) >= times)
				&& Harness.WaitUntil(PortBound);
		}

		bool PortBound()
		{
			bool udp = mConfig.Connection.ConnectionType == 0;
			// /proc gives the port as four upper-case hex digits: 514 becomes ":0202" and 1468
			// becomes ":05BC".
			string port = ":" + (udp ? mConfig.Connection.UdpPort : mConfig.Connection.TcpPort).ToString("X4");
			// the columns of /proc/net/udp and /proc/net/tcp: sl local_address rem_address st ...; 0A is a TCP listener
			return File.ReadAllLines(udp ? "/proc/net/udp" : "/proc/net/tcp").Skip(1)
				.Select(line => line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
				.Any(columns => columns[1].EndsWith(port) && (udp || columns[3] == "0A"));
		}

		/// <summary>
		/// /proc holds a folder for a pid only while that process lives.
		/// </summary>
		public bool Running { get { return Directory.Exists("/proc/" + mPid); } }

		// Stops it as the README says: SIGTERM to the pid in the lock file.
		public bool Stop()
		{
			Process.Start("kill", "-TERM " + mPid).WaitForExit();
			return Harness.WaitUntil(() => !Running);
		}

		public void Dispose()
		{
			// mPid stays 0 when the constructor failed before reading the lock file.
			if (mPid != 0 && Running)
				Process.Start("kill", "-KILL " + mPid).WaitForExit();
		}
	}
}
