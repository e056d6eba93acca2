/*
 * Edits the syslog receiver's settings file and its rules through two tabs. The constructor finds
 * the Config folder from the part of the executable's path before BIN, loads the settings into
 * sysLogConfig, loads the rules when they are enabled, and then copies the settings into the
 * Settings tab controls. Several of those controls have change handlers that write values straight
 * back into sysLogConfig, and Save copies every control into it and rewrites the whole file. On
 * the Rules tab, each list item's position is used as its index into sysLogRules. Every add, edit
 * or delete done through the dialogs rewrites the rules at once through UpdateJSONFile.
 */
using EvveVio;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace PriviRo
{
    public partial class MainForm : Form
    {
        #region Private Members
        /// <summary>
        /// Loaded in the constructor. Settings-tab handlers update some of its fields as the user
        /// types, btnSave_Click fills in the rest, and the edit dialogs are handed it as well.
        /// </summary>
        private SysLogConfig sysLogConfig;
        /// <summary>
        /// Starts empty and is replaced each time LoadRules runs. The list views index its Rules
        /// list by item position, so it must stay in the order the device list was filled from.
        /// </summary>
        private SysLogRules sysLogRules = new SysLogRules();
        #endregion


        #region Constructor
        public MainForm()
        {
            InitializeComponent();
            string curLocation = Path.GetDirectoryName(Application.ExecutablePath);
            // Everything before the last BIN, in any case, is taken as the install root, so the
            // executable must run from beneath a BIN folder. For D:\Tool\Bin\Release the root is
            // D:\Tool\ and the file is D:\Tool\Config\LTAuditorSyslogReceiver.json.
            curLocation = Path.Combine(curLocation.Substring(0, curLocation.LastIndexOf("BIN", StringComparison.OrdinalIgnoreCase)), "Config", "LTAuditorSyslogReceiver.json");

            if (!File.Exists(curLocation))
            {
                MessageBox.Show("LTAuditorSyslogReceiver.json files does not exist", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Environment.Exit ends the process here, so nothing below runs without a config
                // file.
                Environment.Exit(1);
            }
            // The config has to be loaded before any control is set, because setting the radio
            // buttons, port box and checkboxes in InitializeLogConfigComponents fires handlers
            // that read and write sysLogConfig.
            sysLogConfig = SysLogWorker.LoadConfig(curLocation);
            // Only the value 1 loads rules at start. InitializeLogConfigComponents turns any other
            // nonzero value into 1, and opening the Rules tab reloads the rules anyway.
            if (sysLogConfig.Rules.UseRuleFile == 1)
            {
                LoadRules();
            }
            InitializeLogConfigComponents();

        }

        /// <summary>
        /// Rebuilds the columns of the four list views and clears their items. It then rereads the
        /// rules from Config\SyslogRules under the same root as the settings file and lists the
        /// devices. The Rules tab calls it on every visit, so the rules in memory are replaced by
        /// what is on disk.
        /// </summary>
        private void LoadRules()
        {
            this.InitializeDeviceGrid();
            this.InitializeOperationsGrid();
            this.InitializeDefaultGrid();
            this.InitializeSingleOperationGrid();
            string configLocation = Path.GetDirectoryName(Application.ExecutablePath);
            configLocation = Path.Combine(configLocation.Substring(0, configLocation.LastIndexOf("BIN", StringComparison.OrdinalIgnoreCase)), "Config", "SyslogRules");
            sysLogRules = SysLogWorker.LoadRules(configLocation);
            listViewDevs.Items.AddRange(SysLogWorker.GetDataForTableDevice(sysLogRules));
        }

        /// <summary>
        /// Copies sysLogConfig into the Settings controls. ConnectionType 0 means UDP and any other
        /// value means TCP, and the port box shows the port stored for that protocol.
        /// </summary>
        private void InitializeLogConfigComponents()
        {
            if (sysLogConfig.Connection.ConnectionType == 0)
            {
                rbtUDP.Checked = true;
                txtPort.Text = sysLogConfig.Connection.UdpPort.ToString();
            }
            else
            {
                rbtTCP.Checked = true;
                txtPort.Text = sysLogConfig.Connection.TcpPort.ToString();
            }
            txtProcessorThreads.Text = sysLogConfig.Processor.ProcessorThreads.ToString();
            txtMaxEventsPerThread.Text = sysLogConfig.Processor.MaxEventsPerThread.ToString();
            // Convert.ToBoolean maps a stored 0 to false and any other integer to true; the
            // checkboxes below follow the same rule.
            chbUseAsnyProcess.Checked = Convert.ToBoolean(sysLogConfig.Processor.UseAsnyProcess);
            txtMessageOffset.Text = sysLogConfig.Messages.MessageOffset.ToString();
            
            txtTargetEventLog.Text = sysLogConfig.Messages.TargetEventLog;
            txtTargetEventLogSource.Text = sysLogConfig.Messages.TargetEventLogSource;
            textExclude.Text = sysLogConfig.Messages.ExcludeMessages;
            // Setting this text fires txtDefaultId_TextChanged. That handler stores the parsed
            // value back into DefaultId, or warns and empties the box if the value is above 65535.
            txtDefaultId.Text = sysLogConfig.Messages.DefaultId.ToString();
            // A DefaultId of 0 selects per-content Event Ids from the grid. Any other value logs
            // every message under that one Id.
            if (sysLogConfig.Messages.DefaultId == 0) {
                rdoAll.Checked = false;
                rdoCustom.Checked = true;
                // Enabled states are set directly because the radio handlers do not read Checked,
                // and they also fire for the button being unchecked.
                dataGridMessages.Enabled = true;
                txtDefaultId.Enabled = false;        
            }
            else
            {
                rdoAll.Checked = true;
                rdoCustom.Checked = false;
                dataGridMessages.Enabled = false;
                txtDefaultId.Enabled = true;
            }
            // Each stored message type becomes one grid row of Contains text and EventID.
            foreach (MessageType messageType in sysLogConfig.Messages.MessageTypes)
                dataGridMessages.Rows.Add(new object[] { messageType.Contains, messageType.Id  });
            
            txtCustomEventLog.Text = sysLogConfig.Rules.CustomEventLog;
            txtCustomeEventLogSource.Text = sysLogConfig.Rules.CustomeEventLogSource;

            chbUseRuleFile.Checked = Convert.ToBoolean(sysLogConfig.Rules.UseRuleFile);
            // This block repeats chbUseRuleFile_CheckedChanged, so the dependent controls match
            // even when Checked did not change and the handler never fired. It also normalises
            // UseRuleFile, so a stored 2 becomes 1.
            if (chbUseRuleFile.Checked)
            {
                this.txtCustomEventLog.Enabled = true;
                this.txtCustomeEventLogSource.Enabled = true;
                this.chbUseCustomLogForRawMessages.Enabled = true;
                sysLogConfig.Rules.UseRuleFile = 1;
            }
            else
            {
                txtCustomEventLog.Enabled = false;
                txtCustomeEventLogSource.Enabled = false;
                chbUseCustomLogForRawMessages.Enabled = false;
                sysLogConfig.Rules.UseRuleFile = 0;
            }
            chbUseCustomLogForRawMessages.Checked = Convert.ToBoolean(sysLogConfig.Rules.UseCustomLogForRawMessages);
            chbDebug.Checked = Convert.ToBoolean(sysLogConfig.DebugSettings.Debug);
            // The interval box is editable only while debug is on, but its text is still loaded
            // and saved either way.
            txtIntervalForMeasurement.Enabled = chbDebug.Checked;
            txtIntervalForMeasurement.Text = sysLogConfig.DebugSettings.MeasureIntervalMinutes.ToString();
        }

        #endregion


        /// <summary>
        /// Writes sysLogRules to Config\SyslogRules and refills only the device list. All four
        /// lists are emptied first, so the selection is lost and the operation and field lists stay
        /// blank until a device is chosen again. This keeps them from showing entries of a rule
        /// that was just changed or removed.
        /// </summary>
        private void UpdateJSONFile()
        {
            listViewOperations.Items.Clear();
            listViewDefSettings.Items.Clear();
            listViewOperation.Items.Clear();
            listViewDevs.Items.Clear();

            string configLocation = Path.GetDirectoryName(Application.ExecutablePath);
            configLocation = Path.Combine(configLocation.Substring(0, configLocation.LastIndexOf("BIN", StringComparison.OrdinalIgnoreCase)), "Config", "SyslogRules");
            SysLogWorker.UpdateFileRule(configLocation, sysLogRules);

            listViewDevs.Items.AddRange(SysLogWorker.GetDataForTableDevice(sysLogRules));
        }




        private void listViewDevs_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The event also fires when the selection is cleared, hence the early return.
            if (listViewDevs.SelectedItems.Count == 0)
                return;

            listViewOperations.Items.Clear();
            listViewDefSettings.Items.Clear();
            listViewOperation.Items.Clear();

            string[] yesNo = { "No", "Yes" };
            // The selected item's position is the index into sysLogRules.Rules.
            SysLogRule rule = sysLogRules.Rules[listViewDevs.SelectedItems[0].Index];

            if (rule.Operations != null && rule.Operations.Count > 0)
                foreach (SysLogOperation item in rule.Operations)
                {
                    // Active is used as an index into yesNo, so it must be 0 or 1.
                    string[] operItem = { item.EventName.ToString(), item.EventID.ToString(), item.Search1, item.Search2, item == null ? "No" : yesNo[item.Active] };
                    ListViewItem row = new ListViewItem(operItem);
                    // The operation is kept in Tag so listViewOperations_SelectedIndexChanged can
                    // show its fields without another lookup. Rows are added in Operations order,
                    // so a row's index is also that operation's index, which the edit and delete
                    // buttons rely on.
                    row.Tag = item;
                    listViewOperations.Items.Add(row);
                }
            // Four fixed rows show how the rule reads the date, host name, process name and
            // message.
            AddListFieldItem(rule.DateField, "DateTime", listViewDefSettings);
            AddListFieldItem(rule.HostNameField, "HostName", listViewDefSettings);
            AddListFieldItem(rule.ProcessNameField, "ProcessName", listViewDefSettings);
            AddListFieldItem(rule.MessageField, "Message", listViewDefSettings);
            HideNoUseColumns(listViewDefSettings);
        }

        

        /// <summary>
        /// Sets each column to width 0 when every row's text in it is empty or "0", and sizes the
        /// other columns to their content. For example, a Position column reading "0" in every row
        /// disappears, while an Enabled column reading "No" everywhere stays, because "No" is
        /// neither empty nor "0". With no rows, every column collapses. Each item needs at least as
        /// many subitems as there are columns.
        /// </summary>
        private void HideNoUseColumns(ListView listView)
        {
            // hide not used columns
            for (int i = 0; i < listView.Columns.Count; i++)
            {
                bool toHide = true;
                foreach (ListViewItem item in listView.Items)
                    if (!((string.IsNullOrEmpty(item.SubItems[i].Text) || item.SubItems[i].Text == "0")))
                    {
                        toHide = false;
                        break;
                    }
                if (toHide)
                    listView.Columns[i].Width = 0;
                else
                    listView.Columns[i].AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
            }
        }

        /// <summary>
        /// Replaces the two columns set in InitializeComponent with five, in the order Device Name,
        /// Source IP, Category, JSON, EventId. The device rows fill these columns by position.
        /// </summary>
        private void InitializeDeviceGrid()
        {
            listViewDevs.GridLines = true;
            listViewDevs.HideSelection = false;
            listViewDevs.MultiSelect = false;
            listViewDevs.View = View.Details;
            listViewDevs.Columns.Clear();
            listViewDevs.Items.Clear();
            ColumnHeader header = new ColumnHeader();
            header.Text = "Device Name";
            header.Width = 100;

            ColumnHeader header1 = new ColumnHeader();
            header1.Text = "Source IP";
            header1.Width = 100;

            ColumnHeader header4 = new ColumnHeader();
            header4.Text = "JSON";
            header4.Width = 40;
            ColumnHeader header5 = new ColumnHeader();
            header5.Text = "Category";
            header5.Width = 80;
            ColumnHeader header6 = new ColumnHeader();
            header6.Text = "EventId";
            header6.Width = 60;
            listViewDevs.Columns.AddRange(new ColumnHeader[] { header, header1, header5, header4,  header6 });
        }

        /// <summary>
        /// These five columns match the five values that listViewDevs_SelectedIndexChanged puts in
        /// each operation row.
        /// </summary>
        private void InitializeOperationsGrid()
        {
            listViewOperations.GridLines = true;
            listViewOperations.HideSelection = false;
            listViewOperations.MultiSelect = false;
            listViewOperations.View = View.Details;
            listViewOperations.Columns.Clear();
            listViewOperations.Items.Clear();
            ColumnHeader header = new ColumnHeader();
            header.Text = "Name";
            header.Width = 100;

            ColumnHeader header1 = new ColumnHeader();
            header1.Text = "EventId";
            header1.Width = 80;

            ColumnHeader header2 = new ColumnHeader(); 
            header2.Text = "Search1";
            header2.Width = 100;

            ColumnHeader header3 = new ColumnHeader();
            header3.Text = "Search2";
            header3.Width = 100;


            ColumnHeader header4 = new ColumnHeader();
            header4.Text = "Enabled";
            header4.Width = 80;

            listViewOperations.Columns.AddRange(new ColumnHeader[] { header, header1, header2, header3, header4 });
        }

        /// <summary>
        /// Seven columns for field rows. AddListFieldItem supplies eight values, and the eighth,
        /// the regular expression, has no column here and is not shown.
        /// </summary>
        private void InitializeDefaultGrid()
        {
            listViewDefSettings.GridLines = true;
            listViewDefSettings.HideSelection = false;
            listViewDefSettings.MultiSelect = false;
            listViewDefSettings.View = View.Details;
            listViewDefSettings.Columns.Clear();
            listViewDefSettings.Items.Clear();
            ColumnHeader header = new ColumnHeader();
            header.Text = "Field Name";
            header.Width = 100;

            ColumnHeader header1 = new ColumnHeader();
            header1.Text = "Enabled";
            header1.Width = 30;

            ColumnHeader header2 = new ColumnHeader(); 
            header2.Text = "Position";
            header2.Width = 30;

            ColumnHeader header3 = new ColumnHeader();
            header3.Text = "KeyValueFlag";
            header3.Width = 30;
            ColumnHeader header4 = new ColumnHeader();
            header4.Text = "Key";
            header4.Width = 100;
            ColumnHeader header5 = new ColumnHeader();
            header5.Text = "JSON Token";
            header5.Width = 100;
            ColumnHeader header6 = new ColumnHeader();
            header6.Text = "Custom";
            header6.Width = 100;

            listViewDefSettings.Columns.AddRange(new ColumnHeader[] { header, header1, header2, header3, header4, header5, header6 });
        }

        /// <summary>
        /// Same layout as the default field grid plus a RegEx column, so all eight values from
        /// AddListFieldItem are shown.
        /// </summary>
        private void InitializeSingleOperationGrid()
        {
            listViewOperation.GridLines = true;
            listViewOperation.HideSelection = false;
            listViewOperation.MultiSelect = false;
            listViewOperation.View = View.Details;
            listViewOperation.Columns.Clear();
            listViewOperation.Items.Clear();
            ColumnHeader header = new ColumnHeader();
            header.Text = "Field Name";
            header.Width = 100;

            ColumnHeader header1 = new ColumnHeader();
            header1.Text = "Enabled";
            header1.Width = 30;

            ColumnHeader header2 = new ColumnHeader();
            header2.Text = "Position";
            header2.Width = 30;

            ColumnHeader header3 = new ColumnHeader();
            header3.Text = "KeyValueFlag";
            header3.Width = 30;
            ColumnHeader header4 = new ColumnHeader();
            header4.Text = "Key";
            header4.Width = 100;
            ColumnHeader header5 = new ColumnHeader();
            header5.Text = "JSON Token";
            header5.Width = 100;
            ColumnHeader header6 = new ColumnHeader();
            header6.Text = "Custom";
            header6.Width = 100;
            ColumnHeader header7 = new ColumnHeader();
            header7.Text = "RegEx";
            header7.Width = 100;
            listViewOperation.Columns.AddRange(new ColumnHeader[] { header, header1, header2, header3, header4, header5, header6, header7 });
        }




        private void AddListFieldItem(SysLogField item, string FieldName, ListView view)
        {
            string[] yesNo = { "No", "Yes" };
            // One row per field, in the fixed order: name, enabled, position, key/value flag, key,
            // JSON token, custom, regular expression. A null field still gives a row (No, empty
            // position, No, then null texts), which HideNoUseColumns counts as unused. Only a
            // value of exactly 1 shows Yes; 0, 2 or anything else shows No.
            string[] operItem = {  FieldName, item == null ? "No" : item.Active == 1 ? yesNo[1] : "No", 
                                     item == null ? "" : item == null ? null : item.Position.ToString(), 
                                     item == null ? "No" : item.KeyValueFlag == 1 ? yesNo[1] : "No", 
                                     item?.Key, item?.JSONToken, item?.Custom, item?.RegExExpression };
            ListViewItem row = new ListViewItem(operItem);
            view.Items.Add(row);
        }

        /// <summary>
        /// Shows the thirteen fields of the operation stored in the selected row's Tag, in a fixed
        /// order, then collapses the unused columns.
        /// </summary>
        private void listViewOperations_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listViewOperations.SelectedItems.Count == 0)
                return;
            listViewOperation.Items.Clear();

            SysLogOperation oper = (SysLogOperation)listViewOperations.SelectedItems[0].Tag;


            AddListFieldItem(oper.User, "User", listViewOperation);
            AddListFieldItem(oper.Node, "Node", listViewOperation);
            AddListFieldItem(oper.Domain, "Domain", listViewOperation);
            AddListFieldItem(oper.Object1, "Object1", listViewOperation);
            AddListFieldItem(oper.Object2, "Object2", listViewOperation);
            AddListFieldItem(oper.Class1, "Class1", listViewOperation);
            AddListFieldItem(oper.Class2, "Class2", listViewOperation);
            AddListFieldItem(oper.Value1, "Value1", listViewOperation);
            AddListFieldItem(oper.Value2, "Value2", listViewOperation);
            AddListFieldItem(oper.UDF1, "UDF1", listViewOperation);
            AddListFieldItem(oper.UDF2, "UDF2", listViewOperation);
            AddListFieldItem(oper.UDF3, "UDF3", listViewOperation);
            AddListFieldItem(oper.UDF4, "UDF4", listViewOperation);

            HideNoUseColumns(listViewOperation);
        }

        private void btnAddDev_Click(object sender, EventArgs e)
        {
            // New devices are opened with index -1, while editing passes the selected item's
            // index. Only an OK result rewrites the rules and refreshes the list.
            EditDevice editDevice = new EditDevice(sysLogRules, -1);
            editDevice.Text = "Add new Device";
            editDevice.sysLogConfig = sysLogConfig;
            if (editDevice.ShowDialog() == DialogResult.OK)
            {
                UpdateJSONFile();
            }
            
        }

        private void btnEditDev_Click(object sender, EventArgs e)
        {
            if (listViewDevs.SelectedItems.Count == 0)
            {
                MessageBox.Show("You should select a device", "Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            EditDevice editDevice = new EditDevice(sysLogRules, listViewDevs.SelectedItems[0].Index);
            editDevice.sysLogConfig = sysLogConfig;
            editDevice.Text = "Edit - " + listViewDevs.SelectedItems[0].Text;
            if (editDevice.ShowDialog() == DialogResult.OK)
            {
                UpdateJSONFile();
            }
        }


        private void btnDelDev_Click(object sender, EventArgs e)
        {
            if (listViewDevs.SelectedItems.Count == 0)
            {
                MessageBox.Show("You should select a rule", "Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (MessageBox.Show("Do you want delete device - " + listViewDevs.SelectedItems[0].Text, "Info", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The list position is used as the rule index, and the file is rewritten straight
                // after the removal.
                sysLogRules.Rules.RemoveAt(listViewDevs.SelectedItems[0].Index);
                UpdateJSONFile();
            }
        }


        private void btnAddOper_Click(object sender, EventArgs e)
        {
            if (listViewDevs.SelectedItems.Count == 0)
            {
                MessageBox.Show("You should select a device", "Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The dialog gets the selected device's rule object, and -1 in place of an operation
            // index.
            EditOperation editOperation = new EditOperation(sysLogRules.Rules[listViewDevs.SelectedItems[0].Index], -1);
            editOperation.Text = "Add new Operation";
            editOperation.sysLogConfig = sysLogConfig;
            if (editOperation.ShowDialog() == DialogResult.OK)
            {
                UpdateJSONFile();
            }
        }

        private void btnEditOper_Click(object sender, EventArgs e)
        {
            // Both a device and one of its operations must be selected. The operation row index
            // equals its index in that rule's Operations, because the rows were added in that
            // order.
            if (listViewOperations.SelectedItems.Count == 0 || listViewDevs.SelectedItems.Count == 0)
            {
                MessageBox.Show("You should select an operation", "Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            EditOperation editOperation = new EditOperation(sysLogRules.Rules[listViewDevs.SelectedItems[0].Index], listViewOperations.SelectedItems[0].Index);
            editOperation.sysLogConfig = sysLogConfig;
            editOperation.Text = "Edit - " + listViewOperations.SelectedItems[0].Text;
            if (editOperation.ShowDialog() == DialogResult.OK)
            {
                UpdateJSONFile();
            }
        }

        private void btnDelOper_Click(object sender, EventArgs e)
        {
            if (listViewOperations.SelectedItems.Count == 0 || listViewDevs.SelectedItems.Count == 0)
            {
                MessageBox.Show("You should select an operation", "Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (MessageBox.Show("Do you want delete operation - " + listViewOperations.SelectedItems[0].Text, "Info", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Uses the same positional indexes: device row to rule, operation row to
                // Operations entry.
                sysLogRules.Rules[listViewDevs.SelectedItems[0].Index].Operations.RemoveAt(listViewOperations.SelectedItems[0].Index);
                UpdateJSONFile();
            }
        }

        private void tabMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The rules reload only while the rule checkbox is ticked, even if that tick has not
            // been saved. Otherwise the form jumps back to the Settings tab at index 0. That jump
            // raises this event again, but the Settings tab name does not match, so nothing more
            // happens.
            if (tabMain.SelectedTab.Name == "tabRules")
            { 
                if (chbUseRuleFile.Checked)
                    LoadRules();
                else
                {
                    tabMain.SelectTab(0);
                    MessageBox.Show("You have not slected the option to use Rules.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Shared by the port, thread, max-events, message offset and default Id boxes. It drops
        /// any typed character that is neither a digit nor a control key such as Backspace.
        /// </summary>
        private void txtPort_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar)) 
                e.Handled = true;
        }

        /// <summary>
        /// Removes the selected rows from the grid only. The config's message types change when
        /// Save reads the grid.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            foreach ( DataGridViewRow row in dataGridMessages.SelectedRows)
            {
                dataGridMessages.Rows.RemoveAt(row.Index);
            }
        }

        /// <summary>
        /// Copies every Settings control into sysLogConfig and rewrites the settings file at the
        /// same path the constructor read. Numeric boxes are converted with Convert.ToInt32.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (rbtUDP.Checked)
            {
                sysLogConfig.Connection.ConnectionType = 0;
                sysLogConfig.Connection.UdpPort = Convert.ToInt32(txtPort.Text);
            }
            else
            {
                sysLogConfig.Connection.TcpPort = Convert.ToInt32(txtPort.Text);
                sysLogConfig.Connection.ConnectionType = 1;
            }
            sysLogConfig.Processor.ProcessorThreads = Convert.ToInt32(txtProcessorThreads.Text);
            sysLogConfig.Processor.MaxEventsPerThread = Convert.ToInt32(txtMaxEventsPerThread.Text);
            sysLogConfig.Processor.UseAsnyProcess = Convert.ToInt32(chbUseAsnyProcess.Checked);
            sysLogConfig.Messages.MessageOffset = Convert.ToInt32(txtMessageOffset.Text);
            sysLogConfig.Messages.TargetEventLog = txtTargetEventLog.Text;
            sysLogConfig.Messages.TargetEventLogSource = txtTargetEventLogSource.Text;

            // Empty exclude text turns exclusion off. Otherwise the text is stored as typed, with
            // | separating several texts, as the label states.
            if (textExclude.Text.Length == 0)
            {
                sysLogConfig.Messages.ExcludeMessagesFlag = 0;
                sysLogConfig.Messages.ExcludeMessages = "";
            }
            else
            { 
                sysLogConfig.Messages.ExcludeMessagesFlag = 1;
                sysLogConfig.Messages.ExcludeMessages = textExclude.Text;
            }

            if (rdoAll.Checked)
            {
                // DefaultId here is the value txtDefaultId_TextChanged last stored, so a typed 0
                // is rejected. The early return writes no file, but the values assigned above stay
                // changed in memory.
                if (txtDefaultId.Text.Length == 0 || sysLogConfig.Messages.DefaultId == 0)
                {
                    MessageBox.Show("To log all messages enter a valid Event Id number > 0", "Info", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else
                    sysLogConfig.Messages.DefaultId = Convert.ToInt32(txtDefaultId.Text);
            }
            else
                sysLogConfig.Messages.DefaultId = 0;
            

            // The message list is rebuilt from the grid on each save. Rows without an EventID,
            // including the grid's empty new-row line, are skipped, and a missing Contains is
            // stored as an empty string. A row with Contains "error" and EventID "100" becomes
            // Contains "error", Id 100.
            sysLogConfig.Messages.MessageTypes = new List<MessageType>();
            foreach (DataGridViewRow dtRow in dataGridMessages.Rows)
            {
                if (dtRow.Cells[1].Value != null)
                    sysLogConfig.Messages.MessageTypes.Add(new MessageType()
                    { Contains = Convert.ToString(dtRow.Cells[0].Value), Id = Convert.ToInt32(dtRow.Cells[1].Value.ToString()) });
            }
            sysLogConfig.Rules.CustomEventLog = txtCustomEventLog.Text;
            sysLogConfig.Rules.CustomeEventLogSource = txtCustomeEventLogSource.Text;
            sysLogConfig.Rules.UseRuleFile = Convert.ToInt32(chbUseRuleFile.Checked);
            sysLogConfig.Rules.UseCustomLogForRawMessages = Convert.ToInt32(chbUseCustomLogForRawMessages.Checked);
            sysLogConfig.DebugSettings.Debug = Convert.ToInt32(chbDebug.Checked);
            sysLogConfig.DebugSettings.MeasureIntervalMinutes =    Convert.ToInt32(txtIntervalForMeasurement.Text);
            string configLocation = Path.GetDirectoryName(Application.ExecutablePath);
            configLocation = Path.Combine(configLocation.Substring(0, configLocation.LastIndexOf("BIN", StringComparison.OrdinalIgnoreCase)), "Config", "LTAuditorSyslogReceiver.json");
            SysLogWorker.UpdateFileConfig(configLocation, sysLogConfig);
            MessageBox.Show("Setting data has been saved", "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void dataGridMessages_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid reuses one editing TextBox for every cell. The digit filter is therefore
            // detached first and attached again only for column 1, EventID, so handlers do not
            // pile up and the Contains column keeps accepting letters.
            e.Control.KeyPress -= new KeyPressEventHandler(ColumnEventID_KeyPress);
            if (dataGridMessages.CurrentCell.ColumnIndex == 1) //Desired Column
            {
                TextBox tb = e.Control as TextBox;
                if (tb != null)    
                    tb.KeyPress += new KeyPressEventHandler(ColumnEventID_KeyPress);
            }
        }

        /// <summary>
        /// Same rule as txtPort_KeyPress, applied to EventID cells.
        /// </summary>
        private void ColumnEventID_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar)) 
                e.Handled = true;
        }

        private void rbtUDP_CheckedChanged(object sender, EventArgs e)
        {
            // The button being unchecked leaves the port box to the one being checked
            if (!rbtUDP.Checked)
                return;
            // Each protocol keeps its own port, so switching shows the stored port of the newly
            // checked protocol.
            txtPort.Text = sysLogConfig.Connection.UdpPort.ToString();
            this.sysLogConfig.Connection.ConnectionType = 0;
        }

        private void rbtTCP_CheckedChanged(object sender, EventArgs e)
        {
            if (!rbtTCP.Checked)
                return;
            txtPort.Text = sysLogConfig.Connection.TcpPort.ToString();
            this.sysLogConfig.Connection.ConnectionType = 1;
        }

        /// <summary>
        /// Stores the typed port under whichever protocol is checked at that moment. Text that is
        /// empty or not an integer leaves both ports unchanged.
        /// </summary>
        private void txtPort_TextChanged(object sender, EventArgs e)
        {
            int port;
            if (!int.TryParse(txtPort.Text, out port))
                return;
            if (rbtUDP.Checked)
                this.sysLogConfig.Connection.UdpPort = port;
            else
                this.sysLogConfig.Connection.TcpPort = port;
        }

        /// <summary>
        /// Turns the rule log fields on or off with the checkbox and records the choice in memory.
        /// The file changes only on Save, but tabMain_SelectedIndexChanged already follows the
        /// checkbox.
        /// </summary>
        private void chbUseRuleFile_CheckedChanged(object sender, EventArgs e)
        {
            if (chbUseRuleFile.Checked)
            {
                this.txtCustomEventLog.Enabled = true;
                this.txtCustomeEventLogSource.Enabled = true;
                this.chbUseCustomLogForRawMessages.Enabled = true;
                this.sysLogConfig.Rules.UseRuleFile = 1;
            } else
            {
                txtCustomEventLog.Enabled = false;
                txtCustomeEventLogSource.Enabled = false;
                chbUseCustomLogForRawMessages.Enabled = false;
                this.sysLogConfig.Rules.UseRuleFile = 0;
            }
        }

        private void MainForm_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs both when rdoAll becomes checked and when it is cleared, since it does not read
        /// Checked.
        /// </summary>
        private void rdoAll_CheckedChanged(object sender, EventArgs e)
        {
            
            dataGridMessages.Enabled = false;
            txtDefaultId.Enabled = true;
            
        }

        /// <summary>
        /// Like rdoAll_CheckedChanged, this runs on both checking and unchecking.
        /// </summary>
        private void rdoCustom_CheckedChanged(object sender, EventArgs e)
        {
            
            dataGridMessages.Enabled = true;
            txtDefaultId.Enabled = false;
        }

        private void chbDebug_CheckedChanged(object sender, EventArgs e)
        {
            txtIntervalForMeasurement.Enabled = chbDebug.Checked;
        }

        /// <summary>
        /// Keeps DefaultId in step with the box. Empty text returns at once and leaves DefaultId
        /// unchanged, which also ends the re-entry caused by emptying the box below. For example,
        /// 70000, or a number too large for int, shows the warning and clears the box, while 500
        /// becomes DefaultId 500.
        /// </summary>
        private void txtDefaultId_TextChanged(object sender, EventArgs e)
        {
            
            int val=0;
            if (txtDefaultId.Text.Length == 0)
                return;
            if (!int.TryParse(txtDefaultId.Text, out val) || val > 65535)
            {
                MessageBox.Show("EventID must be a numeric value < 65535", "Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtDefaultId.Text = "";
            }
            else
                sysLogConfig.Messages.DefaultId = int.Parse(txtDefaultId.Text);
        }
    }
}
