/*
 * Edits one operation of a syslog rule, or appends a new one. The constructor copies the operation
 * into text boxes and ucLogField controls. OK writes the form back into the same rule object the
 * caller passed in, so the caller sees the changes in place and learns of them through
 * DialogResult.OK. A sample message can be typed in or fetched with SearchEventBox, which gets the
 * config from sysLogConfig, so that property should be set before Get Data is used. Parse Message
 * splits the sample into fields in the list view, and those items can be dragged out or copied
 * with Ctrl+C.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EvveVio;
using Newtonsoft.Json.Linq;

namespace PriviRo
{
    public partial class EditOperation : Form
    {

        /// <summary>
        /// The rule whose Operations list is read and changed directly. OK may create that list if
        /// it is null.
        /// </summary>
        private SysLogRule _sysLogRule { get; set; }

        /// <summary>
        /// Backing field for sysLogConfig. It is only read when the search box is opened.
        /// </summary>
        private SysLogConfig msysLogConfig;

        public SysLogConfig sysLogConfig
        {
            get
            {
                return msysLogConfig;
            }
            set
            {
                msysLogConfig = value;
            }
        }

        /// <summary>
        /// Position in _sysLogRule.Operations of the operation being edited. The default -1 means
        /// OK appends a new operation instead.
        /// </summary>
        private int _indexOper { get; set; }

        /// <summary>
        /// The device name, IP, category and JSON flag come from the rule and are shown in disabled
        /// controls. A non-negative indexOper must be a valid position in Operations.
        /// </summary>
        public EditOperation(SysLogRule sysLogRule, int indexOper = -1)
        {
            InitializeComponent();
            _sysLogRule = sysLogRule;
            _indexOper = indexOper;
            txtDeviceName.Text = sysLogRule.Name;
            txtOperationCat.Text = sysLogRule.OperationCategory;
            chbJSON.Checked = Convert.ToBoolean(sysLogRule.Preprocess.ConvertToJason);
            txtSourceIP.Text = sysLogRule.SourceIP;

            if(_indexOper >= 0) // edit operation
            {
                var sysLogOperation = _sysLogRule.Operations[_indexOper];
                txtDelimiterMessage.Text = sysLogOperation.BodyDelimiter;
                chbEventActive.Checked = Convert.ToBoolean(sysLogOperation.Active);
                // This is set explicitly because setting Checked raises CheckedChanged only when
                // the value changes. If an inactive operation leaves the box at its default false,
                // no event fires and the group would stay enabled.
                operationsGroupBox.Enabled = chbEventActive.Checked;
                ucClass1.SetSysLogField(sysLogOperation.Class1);
                ucClass2.SetSysLogField(sysLogOperation.Class2);
                ucDomain.SetSysLogField(sysLogOperation.Domain);
                txtEventID.Text = sysLogOperation.EventID.ToString();
                txtEventName.Text = sysLogOperation.EventName;
                ucNode.SetSysLogField(sysLogOperation.Node);
                ucObject1.SetSysLogField(sysLogOperation.Object1);
                ucObject2.SetSysLogField(sysLogOperation.Object2);
                txtSearch1.Text = sysLogOperation.Search1;
                txtSearch2.Text = sysLogOperation.Search2;
                ucUDF1.SetSysLogField(sysLogOperation.UDF1);
                ucUDF2.SetSysLogField(sysLogOperation.UDF2);
                ucUDF3.SetSysLogField(sysLogOperation.UDF3);
                ucUDF4.SetSysLogField(sysLogOperation.UDF4);
                ucUser.SetSysLogField(sysLogOperation.User);
                ucValue1.SetSysLogField(sysLogOperation.Value1);
                ucValue2.SetSysLogField(sysLogOperation.Value2);
            }
            else // new operation
            {
                operationsGroupBox.Enabled = true;
                chbEventActive.Checked = true;
                // The proposed ID is one more than the largest of the default ID and every
                // existing operation ID. For example, a default of 100 with operations 105 and 103
                // gives 106.
                int newEventId = sysLogRule.Default.EventID;

                if (sysLogRule.Operations != null)
                {
                    foreach (var oper in sysLogRule.Operations)
                    {
                        if (newEventId < oper.EventID)
                            newEventId = oper.EventID;
                    }
                }
                newEventId += 1;
                // Setting Text raises txtEventID_TextChanged, which would clear a value above
                // 65535.
                txtEventID.Text = newEventId.ToString();
            }
            // The body delimiter is used only when messages are split on delimiters, so it is
            // disabled in JSON mode.
            txtDelimiterMessage.Enabled = !Convert.ToBoolean(sysLogRule.Preprocess.ConvertToJason);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A non-empty name is the only required input. Nothing is saved and the dialog stays
            // open until one is given.
            if (string.IsNullOrEmpty(txtEventName.Text))
            {
                MessageBox.Show("Name is empty!", "Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (_indexOper >= 0) // edit operation
            {
                var sysLogOperation = _sysLogRule.Operations[_indexOper];
                sysLogOperation.BodyDelimiter = txtDelimiterMessage.Text;
                sysLogOperation.Active = Convert.ToInt32(chbEventActive.Checked);
                sysLogOperation.Class1 = ucClass1.GetSysLogField();
                sysLogOperation.Class2 = ucClass2.GetSysLogField();
                sysLogOperation.Domain = ucDomain.GetSysLogField();
                // An empty ID is saved as 0. The TextChanged check clears text that int.TryParse
                // rejects, so Convert.ToInt32 sees parseable text here.
                sysLogOperation.EventID = txtEventID.Text.Length > 0 ? Convert.ToInt32(txtEventID.Text) : 0 ;
                sysLogOperation.EventName = txtEventName.Text;
                sysLogOperation.Node = ucNode.GetSysLogField();
                sysLogOperation.Object1 = ucObject1.GetSysLogField();
                sysLogOperation.Object2 = ucObject2.GetSysLogField();
                sysLogOperation.Search1 = txtSearch1.Text;
                sysLogOperation.Search2 = txtSearch2.Text;
                sysLogOperation.UDF1 = ucUDF1.GetSysLogField();
                sysLogOperation.UDF2 = ucUDF2.GetSysLogField();
                sysLogOperation.UDF3 = ucUDF3.GetSysLogField();
                sysLogOperation.UDF4 = ucUDF4.GetSysLogField();
                sysLogOperation.User = ucUser.GetSysLogField();
                sysLogOperation.Value1 = ucValue1.GetSysLogField();
                sysLogOperation.Value2 = ucValue2.GetSysLogField();
            }
            else // new operation
            {
                // A rule with no operations yet may hold a null list.
                if (_sysLogRule.Operations == null)
                    _sysLogRule.Operations = new List<SysLogOperation>();
                // New operations start with Status 0 and go at the end of the list.
                _sysLogRule.Operations.Add(new SysLogOperation()
                {
                    Active = Convert.ToInt32(chbEventActive.Checked),
                    BodyDelimiter = txtDelimiterMessage.Text,
                    Class1 = ucClass1.GetSysLogField(),
                    Class2 = ucClass2.GetSysLogField(),
                    Domain = ucDomain.GetSysLogField(),
                    EventID = txtEventID.Text.Length > 0 ? Convert.ToInt32(txtEventID.Text) : 0,
                    EventName = txtEventName.Text,
                    Node = ucNode.GetSysLogField(),
                    Object1 = ucObject1.GetSysLogField(),
                    Object2 = ucObject2.GetSysLogField(),
                    Search1 = txtSearch1.Text,
                    Search2 = txtSearch2.Text,
                    Status = 0,
                    UDF1 = ucUDF1.GetSysLogField(),
                    UDF2 = ucUDF2.GetSysLogField(),
                    UDF3 = ucUDF3.GetSysLogField(),
                    UDF4 = ucUDF4.GetSysLogField(),
                    User = ucUser.GetSysLogField(),
                    Value1 = ucValue1.GetSysLogField(),
                    Value2 = ucValue2.GetSysLogField(),

                });
            }
            // DialogResult is set before Close so the caller's ShowDialog returns OK. Cancel
            // relies on the button's own DialogResult.Cancel.
            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnParseMessage_Click(object sender, EventArgs e)
        {
            // validate first
            if (string.IsNullOrEmpty(txtEvent.Text))
            {
                MessageBox.Show("Set the event message", "Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The list is cleared before any path runs. When the rule's message field is key-value
            // or custom, neither branch runs and the list stays empty.
            listViewOperations.Items.Clear();
            if (chbJSON.Checked)
            {
                // Only the text from the first '{' onward is parsed, which drops any syslog header
                // in front of the JSON.
                int jsonStart = txtEvent.Text.IndexOf('{');
                string sJSon = jsonStart >= 0 ? txtEvent.Text.Substring(jsonStart) : string.Empty;
                if (jsonStart >= 0 && SysLogWorker.DetectJSON(sJSon))
                {
                    Dictionary<string, string> dict = new Dictionary<string, string>();
                    // Each entry in the dictionary filled by ParseJson is listed as key=value, in
                    // the order the dictionary enumerates.
                    SysLogWorker.ParseJson(JObject.Parse(sJSon), dict, "");
                    foreach (KeyValuePair<string, string> pair in dict)
                    {
                        listViewOperations.Items.Add(String.Format("{0}={1}", pair.Key, pair.Value));
                    }
                }
                else
                {
                    MessageBox.Show("Unable to convert message to JSON", "Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            else if (_sysLogRule.MessageField.KeyValueFlag != 1 && string.IsNullOrEmpty(_sysLogRule.MessageField.Custom))
            {
                if (!Convert.ToBoolean(_sysLogRule.MessageField.Active))
                {
                    MessageBox.Show("You must define position of Message field in Default settings for this device", "Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                if (string.IsNullOrEmpty(txtDelimiterMessage.Text))
                {
                    MessageBox.Show("Set a value for the delimiter to parse this message", "Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Split on a char array treats every character of DefaultDelimiter as its own
                // separator.
                string[] messageTokens = txtEvent.Text.Split(_sysLogRule.DefaultDelimiter.ToCharArray());

                // A Position equal to the token count passes this check and gives an empty body,
                // so the list then gets a single empty item.
                if (messageTokens.Length < _sysLogRule.MessageField.Position)
                {
                    MessageBox.Show("Position of message body does not match for this event", "Info", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                string messageBody = "";
                // The body is the tokens from the zero-based Position onward, each followed by the
                // default delimiter. For example, with delimiter " ", text "h1 h2 k=1;k2=2",
                // Position 2 and message delimiter ";", the body is "k=1;k2=2 ", and the items are
                // "k=1" and "k2=2 " with a trailing space.
                for (int iPosition = _sysLogRule.MessageField.Position; iPosition < messageTokens.Length; iPosition++)
                {
                    messageBody += messageTokens[iPosition] + _sysLogRule.DefaultDelimiter;
                }
                foreach (string msgField in messageBody.Split(txtDelimiterMessage.Text.ToCharArray()))
                {
                    listViewOperations.Items.Add(msgField);
                }
            }
        }


        /// <summary>
        /// The drag payload is a KeyValuePair of the item's index, as a string, and its text. Only
        /// the first selected item is used; the list allows a single selection.
        /// </summary>
        private void listViewOperations_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (((ListView)sender).SelectedItems.Count > 0)
            {
                //        key                                              value
                listViewOperations.DoDragDrop(new KeyValuePair<String, String>(((ListView)sender).SelectedItems[0].Index.ToString(), ((ListView)sender).SelectedItems[0].Text),
                    DragDropEffects.Move | DragDropEffects.Copy);
            }
        }

        private void listViewOperations_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+C puts the selected field text on the clipboard.
            if (e.Control && e.KeyCode == Keys.C)
            {
                if (((ListView)sender).SelectedItems.Count > 0)
                {
                    Clipboard.SetDataObject(((ListView)sender).SelectedItems[0].Text);
                }
            }
        }

        private void btnGetData_Click(object sender, EventArgs e)
        {
            // The search dialog is modal. Whatever EventMessage holds when it closes replaces the
            // sample message.
            SearchEventBox searchEventBox = new SearchEventBox();
            searchEventBox.sysLogConfig = msysLogConfig;
            searchEventBox.ShowDialog();
            txtEvent.Text = searchEventBox.EventMessage;
            // The form is disposed here because a form shown with ShowDialog is not disposed when
            // it closes.
            searchEventBox.Dispose();
        }

        private void listViewOperations_DrawItem(object sender, DrawListViewItemEventArgs e)
        {

        }

        private void chbEventActive_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking Enable greys out every operation field, list and button in the group, but
            // OK stays usable.
            operationsGroupBox.Enabled = chbEventActive.Checked;
        }

        private void txtEventID_TextChanged(object sender, EventArgs e)
        {
            // Empty text is allowed while typing, and OK saves it as 0.
            if (txtEventID.Text.Length == 0)
                return;
            int i;
            if (!int.TryParse(txtEventID.Text, out i) || i > 65535) {
                MessageBox.Show("EventID must be a numeric value < 65535", "Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Clearing the text raises TextChanged again, and the empty-text check above ends
                // that call at once.
                txtEventID.Text = "";
            }
        }

        private void ucUser_Load(object sender, EventArgs e)
        {

        }
    }
}
