/*
 * Edits one device rule in a shared SysLogRules collection: it either fills the controls from an
 * existing rule and overwrites that rule on OK, or appends a new rule on OK. The constructor loads
 * the rule, btnOK_Click validates the input and writes it back, and btnParseDef_Click shows how a
 * sample message splits, either as flattened JSON or by delimiter after an offset. Get Data fills
 * the sample from a SearchEventBox that receives sysLogConfig, which the caller sets.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EvveVio;
using Newtonsoft.Json.Linq;

namespace PriviRo
{
	public partial class EditDevice : Form
	{
		/// <summary>
		/// Backing field for sysLogConfig; this form only passes it on to SearchEventBox.
		/// </summary>
		SysLogConfig msysLogConfig;
		public SysLogConfig sysLogConfig
		{ get { return msysLogConfig; } set {msysLogConfig = value; } }

		SysLogRules _sysLogRules { get; set; }
		int _indexDev { get; set; }

		/// <summary>
		/// An indexDev of -1 (the default) means OK appends a new rule; an index of 0 or more names
		/// an existing rule in sysLogRules.Rules that is loaded now and overwritten on OK.
		/// </summary>
		public EditDevice(SysLogRules sysLogRules, int indexDev = -1)
		{
			InitializeComponent();

			_sysLogRules = sysLogRules;

			//New device
			_indexDev = indexDev;

			if (_indexDev >= 0)
			{
				//Exist device
				SysLogRule rule = _sysLogRules.Rules[_indexDev];
				ucDateTime.SetSysLogField(rule.DateField);
				// Active is stored as an int, and Convert.ToBoolean maps 0 to false and anything
				// else to true. Setting Checked raises chbDefActive_CheckedChanged, which enables
				// txtDefaultID.
				chbDefActive.Checked = Convert.ToBoolean(rule.Default.Active);
				// Assigning Text raises txtDefaultID_TextChanged, so a stored value above 65535 is
				// cleared here.
				txtDefaultID.Text = rule.Default.EventID.ToString();
				txtDelimiterDef.Text = rule.DefaultDelimiter;
				ucHostName.SetSysLogField(rule.HostNameField);
				ucMessage.SetSysLogField(rule.MessageField);
				txtDeviceName.Text = rule.Name;
				txtOperationCat.Text = rule.OperationCategory;
				// Setting rbtJson raises rbtJson_CheckedChanged, which disables the delimiter and
				// offset boxes.
				rbtJson.Checked = Convert.ToBoolean(rule.Preprocess.ConvertToJason);
				ucProcessName.SetSysLogField(rule.ProcessNameField);
				txtSourceIP.Text = rule.SourceIP;
				txtOffset.Text = rule.MessageStartPosition.ToString();
			}


		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			
			if (string.IsNullOrEmpty(txtDeviceName.Text))
			{
				MessageBox.Show("Device Name is empty!", "Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			// Rejects names containing characters not allowed in file names, and names matching an
			// existing file in the executable's folder.
			if (txtDeviceName.Text.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || File.Exists(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), txtDeviceName.Text)))
			{
				MessageBox.Show("Can't create file with this Device Name!", "Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			int offset = 0;
			// An empty offset stays 0; NumberStyles.None rejects signs and spaces, so "-3" or " 5"
			// fail.
			if (txtOffset.Text.Length > 0 && !int.TryParse(txtOffset.Text, NumberStyles.None, null, out offset))
			{
				MessageBox.Show("Offset must be a numeric value", "Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			//Check if device name is unique
			if(_sysLogRules.Rules.Where((x, i) => i != _indexDev).Any(x => x.Name.ToLower() == txtDeviceName.Text.ToLower()))
			{
				// Reached when another rule has the same name ignoring case; the rule at _indexDev
				// is skipped, and for a new device (-1) every rule is compared.
				MessageBox.Show("Device Name already exists. Change device name to a unique name!", "Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			
			//Add or Edit rule
			if (_indexDev >= 0)
			{
				SysLogRule rule = _sysLogRules.Rules[_indexDev];

				rule.DateField = ucDateTime.GetSysLogField();
				// An empty ID becomes 0; any other text has already passed
				// txtDefaultID_TextChanged, which clears non-integers.
				rule.Default = new SysLogDefault() { Active = Convert.ToInt32(chbDefActive.Checked),
					EventID = txtDefaultID.Text.Length > 0 ? Convert.ToInt32(txtDefaultID.Text) : 0, EventName = "Default" };
				rule.DefaultDelimiter = txtDelimiterDef.Text;
				rule.HostNameField = ucHostName.GetSysLogField();
				rule.MessageField = ucMessage.GetSysLogField();
				rule.Name = txtDeviceName.Text;
				rule.OperationCategory = txtOperationCat.Text;
				rule.Preprocess.ConvertToJason = Convert.ToInt32(rbtJson.Checked);
				rule.ProcessNameField = ucProcessName.GetSysLogField();
				rule.SourceIP = txtSourceIP.Text;
				rule.MessageStartPosition = offset;

			}
			else
			{
				//Add
				_sysLogRules.Rules.Add(new SysLogRule() { DateField = ucDateTime.GetSysLogField(),
					Default = new SysLogDefault() { Active = Convert.ToInt32(chbDefActive.Checked),
					EventID = txtDefaultID.Text.Length > 0 ? Convert.ToInt32(txtDefaultID.Text) : 0, EventName = "Default" }, 
					DefaultDelimiter = txtDelimiterDef.Text, HostNameField = ucHostName.GetSysLogField(), 
					MessageField = ucMessage.GetSysLogField(), Name = txtDeviceName.Text, OperationCategory = txtOperationCat.Text,
					Preprocess = new SysLogPreprocess() { ConvertToJason = Convert.ToInt32(rbtJson.Checked) },
					ProcessNameField = ucProcessName.GetSysLogField(), SourceIP = txtSourceIP.Text, MessageStartPosition = offset });
			}

			// Lets the caller of ShowDialog tell a saved change from Cancel, whose button returns
			// DialogResult.Cancel.
			DialogResult = System.Windows.Forms.DialogResult.OK;
			Close();
		}

		private void listViewDefSettings_ItemDrag(object sender, ItemDragEventArgs e) {
			if (listViewDefSettings.SelectedItems.Count > 0)
			{
				// The drag payload is a KeyValuePair of the item's index as a string and its text,
				// so drop targets must accept that type.
				listViewDefSettings.DoDragDrop(new KeyValuePair<string, string>(listViewDefSettings.SelectedItems[0].Index.ToString(), listViewDefSettings.SelectedItems[0].Text), System.Windows.Forms.DragDropEffects.Move | System.Windows.Forms.DragDropEffects.Copy);
			}
		}

		private void listViewDefSettings_KeyDown(object sender, KeyEventArgs e)
		{
			// Ctrl+C copies the text of the first selected item.
			if (e.Control && e.KeyCode == Keys.C && ((ListView)sender).SelectedItems.Count > 0)
			{
					Clipboard.SetDataObject(((ListView)sender).SelectedItems[0].Text);
			}

		}

		private void btnParseDef_Click(object sender, EventArgs e)
		{

			if (string.IsNullOrEmpty(txtEvent.Text))
			{
				MessageBox.Show("Event message is empty!", "Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			listViewDefSettings.Items.Clear();

			//Parsing as JSON
			if (rbtJson.Checked)
			{

				// JSON is taken from the first '{' onward, so a prefix such as "<13>host app: " is
				// dropped before detection and parsing.
				int jsonStart = txtEvent.Text.IndexOf('{');
				string eventMsg = jsonStart >= 0 ? txtEvent.Text.Substring(jsonStart) : string.Empty;
				if (jsonStart >= 0 && SysLogWorker.DetectJSON(eventMsg))
				{
					Dictionary<string, string> AllFields = new Dictionary<string, string>();

					//Parse json 
					SysLogWorker.ParseJson(JObject.Parse(eventMsg), AllFields, "");


					//Fill the list
					foreach (var obj in AllFields) {
						// Each flattened field is shown as "key=value".
						listViewDefSettings.Items.Add(obj.Key + "=" + obj.Value);
					}
				}
				else
				{
					MessageBox.Show("Unable to convert message to JSON", "Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
			}
			else
			{

				if (string.IsNullOrEmpty(txtDelimiterDef.Text))
				{
					MessageBox.Show("Set the value for delimiter", "Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}

				string strMessage = txtEvent.Text;
				int offset;
				// The offset is ignored when it is empty, not numeric, or not less than the
				// message length. For example, offset 4 on "<13>a,b" leaves "a,b", which the
				// delimiter "," splits into "a" and "b".
				if(int.TryParse(txtOffset.Text, NumberStyles.None, null, out offset) && offset < strMessage.Length)
				{
					strMessage = strMessage.Substring(offset);
				}

				// Each character of the delimiter text is a separate separator, so ",;" splits on
				// either one, and adjacent separators yield empty items.
				foreach (string s in strMessage.Split(txtDelimiterDef.Text.ToCharArray()))
				{
					listViewDefSettings.Items.Add(s);
				}

			}
		}

		private void chbDefActive_CheckedChanged(object sender, EventArgs e)
		{
			// The default event ID can be edited only while the default is active.
			txtDefaultID.Enabled = chbDefActive.Checked;
		}

		private void btnGetData_Click(object sender, EventArgs e)
		{
			SearchEventBox frmBox = new SearchEventBox();
			frmBox.sysLogConfig = sysLogConfig;
			frmBox.ShowDialog();
			// EventMessage is copied however the dialog closed and replaces the current sample
			// text.
			txtEvent.Text = frmBox.EventMessage; 
			frmBox.Dispose();
		}

		private void txtOffset_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Only digits and control characters such as backspace or Ctrl+V get through, so
			// pasted text is not filtered here and btnOK_Click parses the offset again.
			if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) )
			{
				// Stop the character from being entered into the control since it is not digit or backspace.
				e.Handled = true;
			}
		}

		private void rbtJson_CheckedChanged(object sender, EventArgs e)
		{
			// In JSON mode the preview ignores the delimiter and offset.
			txtDelimiterDef.Enabled = txtOffset.Enabled = !rbtJson.Checked;
		}

		private void txtDefaultID_TextChanged(object sender, EventArgs e)
		{
			//EventId validation
			int num;

			// Clearing the text raises this handler again with empty text, which passes the check.
			if (txtDefaultID.Text.Length > 0 && (!int.TryParse(txtDefaultID.Text, out num) || num > 65535)) 
			{
				MessageBox.Show("EventID must be a numeric value < 65535", "Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				txtDefaultID.Text = "";
			}

		}
	}
}
