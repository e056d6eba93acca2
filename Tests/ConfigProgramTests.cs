/*
 * Drives the config program two ways. One test starts the built program as its own process on a
 * copied tree and works it with xdotool clicks and keys, then reads the settings file it saved.
 * The rest call SysLogWorker, ucLogField, EditDevice and SearchEventBox in the test process and
 * inspect their controls, found by Name. ConfigProgramHost gives each run its own folder through
 * Harness.NewTree and ends the program on Dispose.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EvveVio;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PriviRo;
using Xunit;

namespace Tests
{
	// The built config program on a copied tree, on the display that xvfb-run gives, worked with xdotool as a user works it.
	sealed class ConfigProgramHost : IDisposable
	{
		/// <summary>
		/// Root of the copied tree; the program runs from here and saves under its Config folder.
		/// </summary>
		public readonly string Folder;
		readonly Process mProcess;
		/// <summary>
		/// The window id that xdotool printed; later clicks are made relative to this window.
		/// </summary>
		readonly string mWindow;

		public ConfigProgramHost(SysLogConfig config)
		{
			Folder = Harness.NewTree(config);
			ProcessStartInfo info = new ProcessStartInfo("mono", "Bin/PriviRo.exe");
			info.WorkingDirectory = Folder;
			info.UseShellExecute = false;
			mProcess = Process.Start(info);
			// --sync blocks until a visible window with that name exists, so the constructor
			// returns only once the main form is up; if several match, the first id is used.
			mWindow = XDoTool("search --sync --onlyvisible --name \"LT Auditor\"").Split('\n')[0];
		}

		// A click at a point of the main window, as the Designer lays it out.
		public void Click(int x, int y) { XDoTool("mousemove --window " + mWindow + " " + x + " " + y + " click 1"); }
		/// <summary>
		/// xdotool type sends keys to whatever has focus, so a click must first put focus on the
		/// right control.
		/// </summary>
		public void Type(string keys) { XDoTool("type " + keys); }
		public void Key(string key) { XDoTool("key " + key); }

		static string XDoTool(string args)
		{
			ProcessStartInfo info = new ProcessStartInfo("xdotool", args);
			info.UseShellExecute = false;
			info.RedirectStandardOutput = true;
			using (Process process = Process.Start(info))
			{
				// Output is read to the end before waiting, so a full pipe cannot hold the
				// process; a run longer than 60 seconds fails the test.
				string output = process.StandardOutput.ReadToEnd();
				Assert.True(process.WaitForExit(60000), "xdotool " + args + " did not end");
				return output.Trim();
			}
		}

		public void Dispose()
		{
			// A program that has already ended is left alone.
			if (!mProcess.HasExited)
				mProcess.Kill();
		}
	}

	// The config program's own classes; the forms run on the display that xvfb-run gives.
	public class ConfigProgramTests
	{
		[Fact]
		public void SavesTheSettingsItShows()
		{
			SysLogConfig config = Harness.ShippedConfig();
			// ConnectionType 1 differs from what the test then expects the save to keep.
			config.Connection.ConnectionType = 1;
			using (ConfigProgramHost host = new ConfigProgramHost(config))
			{
				string file = Path.Combine(host.Folder, "Config", "LTAuditorSyslogReceiver.json");
				host.Click(674, 146);	// "Log messages with custom Event Ids based on content"
				host.Click(900, 200);	// the EventID cell of the new row, its Contains cell left empty
				host.Type("2001");
				// Tab leaves the cell, so the grid commits 2001 to its row before Save is clicked.
				host.Key("Tab");
				host.Click(597, 520);	// Save
				// The file is written some time after the click; WaitUntil polls it for up to 20
				// seconds.
				Assert.True(Harness.WaitUntil(() => File.ReadAllText(file).Contains("2001")), "the settings were not saved");
				SysLogConfig saved = JsonConvert.DeserializeObject<SysLogConfig>(File.ReadAllText(file));
				Assert.Equal(new[] { 1, 514, 1468 }, new[] { saved.Connection.ConnectionType, saved.Connection.UdpPort, saved.Connection.TcpPort });
				// The new row's empty Contains is saved as "", not null.
				Assert.Equal(new object[] { "", 2001, 0 }, new object[] { saved.Messages.MessageTypes.Single().Contains, saved.Messages.MessageTypes.Single().Id, saved.Messages.DefaultId });
			}
		}

		[Fact]
		public void SettingsAreWrittenInTheShapeTheyAreReadIn()
		{
			string fileName = Path.Combine(Harness.NewFolder(), "LTAuditorSyslogReceiver.json");
			SysLogConfig config = Harness.ShippedConfig();
			config.Connection.ConnectionType = 1;
			config.Messages.MessageTypes.Add(new MessageType() { Contains = "sshd", Id = 2001 });

			SysLogWorker.UpdateFileConfig(fileName, config);

			// Comparing both serialized forms checks that every property survives the round trip,
			// not only the ones set here.
			Assert.Equal(JsonConvert.SerializeObject(config), JsonConvert.SerializeObject(SysLogWorker.LoadConfig(fileName)));
			Assert.Equal(2001, (int)JObject.Parse(File.ReadAllText(fileName)).SelectToken("Messages.MessageTypes[0].Id"));
		}

		[Fact]
		public void RuleFilesFollowTheDevicesAddedRenamedAndDeleted()
		{
			string folder = Path.Combine(Harness.NewFolder(), "SyslogRules");
			// A folder that does not exist gives an empty rule set rather than an error.
			SysLogRules rules = SysLogWorker.LoadRules(folder);
			Assert.Empty(rules.Rules);

			rules.Rules.Add(SampleRules.Delimiter("127.0.0.5"));
			rules.Rules.Add(SampleRules.Json("*"));
			SysLogWorker.UpdateFileRule(folder, rules);
			// File names come from rule.Name: "NAS" for the Delimiter rule and "JSONDEV" for the
			// Json one; sorted because GetFiles has no set order.
			Assert.Equal(new[] { "JSONDEV.json", "NAS.json" }, Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n));

			rules.Rules[0].Name = "NAS2";
			rules.Rules.RemoveAt(1);
			// The rename makes this write NAS2.json and delete both NAS.json and JSONDEV.json,
			// since neither name is in the new list.
			SysLogWorker.UpdateFileRule(folder, rules);
			Assert.Equal(new[] { "NAS2.json" }, Directory.GetFiles(folder).Select(Path.GetFileName));
			SysLogRule read = SysLogWorker.LoadRules(folder).Rules.Single();
			Assert.Equal("NAS2", read.Name);
			Assert.Equal("size=", read.Operations[0].Value1.Key);
		}

		[Fact]
		public void DeviceTableHasTheColumnsOfTheGrid()
		{
			SysLogRules rules = new SysLogRules();
			rules.Rules.Add(SampleRules.Delimiter("127.0.0.5"));
			rules.Rules.Add(SampleRules.Json("*"));

			ListViewItem[] rows = SysLogWorker.GetDataForTableDevice(rules);

			// Columns are name, source IP, category, ConvertToJason shown as "Yes" for 1 and "No"
			// otherwise, and the default event id.
			Assert.Equal(new[] { "NAS", "127.0.0.5", "File", "No", "3000" }, rows[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
			Assert.Equal(new[] { "JSONDEV", "*", "Auth", "Yes", "4000" }, rows[1].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
		}

		[Fact]
		public void ParsedJsonTokensResolveWithSelectToken()
		{
			// Cuts off the syslog header before the first '{'; Replace changes every '}', so both
			// the nested user object and the outer object gain a "list" array, and the result is
			// still valid JSON with paths such as list[1] and user.list[1].
			string json = SampleRules.JsonMessage.Substring(SampleRules.JsonMessage.IndexOf('{')).Replace("}", ",\"list\":[\"a\",\"b\"]}");
			Assert.True(SysLogWorker.DetectJSON(json));
			Assert.False(SysLogWorker.DetectJSON("{\"user\": "));
			// An array is valid JSON but not an object, so JObject.Parse fails and DetectJSON
			// returns false.
			Assert.False(SysLogWorker.DetectJSON("[1, 2]"));

			Dictionary<string, string> fields = new Dictionary<string, string>();
			JObject jObject = JObject.Parse(json);
			SysLogWorker.ParseJson(jObject, fields, "");

			Assert.Equal("jdoe", fields["user.name"]);
			Assert.Equal("b", fields["list[1]"]);
			// Each key is a path that SelectToken reads back to the same text.
			Assert.All(fields, pair => Assert.Equal(pair.Value, (string)jObject.SelectToken(pair.Key)));
		}

		[Fact]
		public void DeviceSampleParsesWithAnOffsetThatIsNoNumber()
		{
			using (EditDevice device = new EditDevice(new SysLogRules()))
			{
				device.Show();
				device.Controls.Find("txtEvent", true).Single().Text = "<30>a b c";
				device.Controls.Find("txtDelimiterDef", true).Single().Text = " ";
				ListView items = (ListView)device.Controls.Find("listViewDefSettings", true).Single();
				foreach (string offset in new[] { "4", "99999999999", "4x" })	// the key filter lets a pasted text through
				{
					device.Controls.Find("txtOffset", true).Single().Text = offset;
					((Button)device.Controls.Find("btnParseDef", true).Single()).PerformClick();
					// With "4" the first four characters, "<30>", are cut from the sample; a value
					// too large for an int or "4x" leaves it uncut, and parsing goes on.
					Assert.Equal(offset == "4" ? new[] { "a", "b", "c" } : new[] { "<30>a", "b", "c" }, items.Items.Cast<ListViewItem>().Select(i => i.Text));
				}
			}
		}

		/// <summary>
		/// The subclass exists to reach the protected OnDragDrop, which raises DragDrop and so runs
		/// ucLogField_DragDrop without a real drag.
		/// </summary>
		class DropTarget : ucLogField
		{
			public void Drop(int index, string text)
			{
				DataObject data = new DataObject();
				data.SetData(typeof(KeyValuePair<string, string>), new KeyValuePair<string, string>(index.ToString(), text));
				OnDragDrop(new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
			}
		}

		[Fact]
		public void LogFieldKeepsEveryMemberAndTakesDroppedItems()
		{
			SysLogField field = new SysLogField() { Active = 1, Position = 3, KeyValueFlag = 1, Key = "size=", JSONToken = "user.name",
				Custom = "CORP", ApplyRegex = 1, RegExExpression = "^/ifs" };
			DropTarget control = new DropTarget();

			control.SetSysLogField(field);
			Assert.Equal("size=", control.Value);
			// Because every member was loaded into mField and Keep writes back only the shown Key,
			// the field comes back equal in every member.
			Assert.Equal(JsonConvert.SerializeObject(field), JsonConvert.SerializeObject(control.GetSysLogField()));

			// Value now holds the shown Key member, so GetSysLogField stores "user" into Key.
			control.Value = "user";
			control.RegEx = "";
			Assert.Equal("user", control.GetSysLogField().Key);
			Assert.Equal("", control.GetSysLogField().RegExExpression);

			control = new DropTarget();
			control.Drop(4, "127.0.0.9:445");
			SysLogField dropped = control.GetSysLogField();
			Assert.Equal(new object[] { 1, 4, "" }, new object[] { dropped.Active, dropped.Position, dropped.JSONToken });
			// This drop first Keeps the shown Position text "4", then sets Position to 2 and shows
			// the token "user.name".
			control.Drop(2, "user.name=jdoe");
			Assert.Equal("user.name", control.Value);
			Assert.Equal(2, control.GetSysLogField().Position);
			Assert.Equal("user.name", control.GetSysLogField().JSONToken);
		}

		[Fact]
		public void SearchEventBoxListsTheRecordedMessagesThatMatch()
		{
			// A fresh log folder, so only the three entries written below exist.
			Harness.UseNewEventLog();
			// The log name has to equal the shipped settings' TargetEventLog, which the box reads.
			EventLog.CreateEventSource("LTAuditor", "LTAuditor");
			using (EventLog eventLog = new EventLog("LTAuditor", ".", "LTAuditor"))
			{
				eventLog.WriteEntry("<30>host sshd[1]: Accepted publickey", EventLogEntryType.Information, 1000);
				eventLog.WriteEntry("<30>host cron[2]: job", EventLogEntryType.Information, 1000);
				eventLog.WriteEntry("<30>host sshd[3]: Failed password", EventLogEntryType.Information, 1000);
			}
			using (SearchEventBox box = new SearchEventBox())
			{
				box.sysLogConfig = Harness.ShippedConfig();
				// Show raises Load, which fills the list.
				box.Show();
				TextBox search = (TextBox)box.Controls.Find("txtSearch", true).Single();
				ListBox messages = (ListBox)box.Controls.Find("listMessages", true).Single();
				Assert.Equal(3, messages.Items.Count);

				search.Text = "SSHD";
				Assert.Equal(new[] { "<30>host sshd[3]: Failed password", "<30>host sshd[1]: Accepted publickey" }, messages.Items.Cast<string>());
				messages.SelectedIndex = 1;
				((Button)box.AcceptButton).PerformClick();
				Assert.Equal("<30>host sshd[1]: Accepted publickey", box.EventMessage);
			}
		}
	}
}
