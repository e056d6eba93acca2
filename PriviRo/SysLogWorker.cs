using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EvveVio;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PriviRo
{
	// Reads and writes the receiver's settings and rule files, and parses sample messages.
	public static class SysLogWorker
	{
		public static SysLogConfig LoadConfig(string fileName)
		{
			return JsonConvert.DeserializeObject<SysLogConfig>(File.ReadAllText(fileName));
		}

		public static void UpdateFileConfig(string fileName, SysLogConfig sysLogConfig)
		{
			File.WriteAllText(fileName, JsonConvert.SerializeObject(sysLogConfig, Formatting.Indented));
		}

		// Every file of the folder holds the rule of one device, as the receiver's ReadRules reads them.
		public static SysLogRules LoadRules(string folder)
		{
			SysLogRules sysLogRules = new SysLogRules();
			// A missing folder loads as an empty rule set.
			if (Directory.Exists(folder))
			{
				foreach (string fileName in Directory.GetFiles(folder))
					sysLogRules.Rules.Add(JsonConvert.DeserializeObject<SysLogRule>(File.ReadAllText(fileName)));
			}
			return sysLogRules;
		}

		// Writes one file a device, named after it, and removes the files of devices that are gone.
		public static void UpdateFileRule(string folder, SysLogRules sysLogRules)
		{
			Directory.CreateDirectory(folder);
			List<string> fileNames = new List<string>();
			foreach (SysLogRule rule in sysLogRules.Rules)
			{
				// The file is named after the device. Renaming a device writes a new file and the
				// loop below deletes the old one. Two devices with one name share a file, and the
				// last one written wins.
				string fileName = rule.Name + ".json";
				fileNames.Add(fileName);
				File.WriteAllText(Path.Combine(folder, fileName), JsonConvert.SerializeObject(rule, Formatting.Indented));
			}
			// This runs only after every write, so it removes exactly the files no current device
			// names, including any other file put in the folder.
			foreach (string fileName in Directory.GetFiles(folder))
			{
				if (!fileNames.Contains(Path.GetFileName(fileName)))
					File.Delete(fileName);
			}
		}

		// One row a device, in the columns of MainForm.InitializeDeviceGrid.
		public static ListViewItem[] GetDataForTableDevice(SysLogRules sysLogRules)
		{
			// A ConvertToJason of 1 shows "Yes", and any other value shows "No".
			return sysLogRules.Rules.Select(rule => new ListViewItem(new string[] { rule.Name, rule.SourceIP, rule.OperationCategory,
				rule.Preprocess.ConvertToJason == 1 ? "Yes" : "No", rule.Default.EventID.ToString() })).ToArray();
		}

		public static bool DetectJSON(string text)
		{
			try
			{
				// Only an object parses here. Array text such as "[1, 2]" throws
				// JsonReaderException and returns false.
				JObject.Parse(text);
				return true;
			}
			catch (JsonReaderException)
			{
				return false;
			}
		}

		// Token to value for every value of the object; a token is the path that JObject.SelectToken reads.
		public static void ParseJson(JObject jObject, Dictionary<string, string> fields, string prefix)
		{
			// {"user":{"name":"x"},"list":["a","b"]} gives "user.name" = "x", "list[0]" = "a" and
			// "list[1]" = "b". A key already present is overwritten.
			foreach (JValue value in jObject.Descendants().OfType<JValue>())
				fields[prefix + value.Path] = value.ToString();
		}
	}
}
