/*
 * Reads the whole target event log once on Load into mMessages, each message trimmed and the
 * newest first, then rebuilds the list from it on every change of the search text, keeping the
 * messages that contain the text in any case. The OK button, the Enter key (AcceptButton) and a
 * double-click on the list all run btnOK_Click, which fills EventMessage and sets DialogResult OK
 * only when an item is selected. Cancel closes the form through its DialogResult alone.
 * sysLogConfig must be set before the form is shown, because Load reads the log name from it.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using EvveVio;

namespace PriviRo
{
	// Lists the messages the receiver recorded in its target event log, narrowed by the text typed;
	// EventMessage is the one chosen, empty when cancelled.
	public class SearchEventBox : Form
	{
		/// <summary>
		/// Must be assigned before Show or ShowDialog, since SearchEventBox_Load dereferences it at
		/// once.
		/// </summary>
		public SysLogConfig sysLogConfig;
		public string EventMessage = "";

		private TextBox txtSearch = new TextBox();
		private ListBox listMessages = new ListBox();
		private Button btnOK = new Button();
		private Button btnClose = new Button();
		/// <summary>
		/// Empty until Load runs, and it stays empty when the log does not exist, so the list then
		/// shows nothing.
		/// </summary>
		private string[] mMessages = new string[0];

		public SearchEventBox()
		{
			Text = "Get Data";
			ClientSize = new System.Drawing.Size(700, 400);
			txtSearch.Name = "txtSearch";
			txtSearch.SetBounds(10, 10, 680, 20);
			txtSearch.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			txtSearch.TextChanged += new EventHandler(this.txtSearch_TextChanged);
			listMessages.Name = "listMessages";
			listMessages.SetBounds(10, 40, 680, 310);
			listMessages.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			listMessages.HorizontalScrollbar = true;
			listMessages.DoubleClick += new EventHandler(this.btnOK_Click);
			btnOK.SetBounds(530, 362, 75, 28);
			btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnOK.Text = "OK";
			btnOK.Click += new EventHandler(this.btnOK_Click);
			btnClose.SetBounds(615, 362, 75, 28);
			btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnClose.Text = "Cancel";
			// Cancel needs no handler: its DialogResult closes a modal form and leaves
			// EventMessage as "".
			btnClose.DialogResult = DialogResult.Cancel;
			Controls.AddRange(new Control[] { txtSearch, listMessages, btnOK, btnClose });
			AcceptButton = btnOK;
			CancelButton = btnClose;
			Load += new EventHandler(this.SearchEventBox_Load);
		}

		private void SearchEventBox_Load(object sender, EventArgs e)
		{
			string logName = sysLogConfig.Messages.TargetEventLog;
			if (EventLog.Exists(logName))
			{
				// Entries come oldest first and Reverse puts the newest on top, which is why the
				// test sees "sshd[3]" listed before "sshd[1]".
				using (EventLog eventLog = new EventLog(logName))
					mMessages = eventLog.Entries.Cast<EventLogEntry>().Select(entry => entry.Message.Trim()).Reverse().ToArray();
			}
			// Fills the list by hand, because no TextChanged event fires on load; with an empty
			// search text IndexOf("") is 0, so every message shows.
			txtSearch_TextChanged(sender, e);
		}

		private void txtSearch_TextChanged(object sender, EventArgs e)
		{
			listMessages.Items.Clear();
			listMessages.Items.AddRange(mMessages.Where(message => message.IndexOf(txtSearch.Text, StringComparison.OrdinalIgnoreCase) >= 0).ToArray());
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// With nothing selected, OK or Enter does nothing and the dialog stays open.
			if (listMessages.SelectedItem == null)
				return;
			EventMessage = (string)listMessages.SelectedItem;
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
