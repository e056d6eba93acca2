namespace PriviRo {
    
    
    public partial class EditOperation {
        
        private System.ComponentModel.IContainer components = null;
        
        private System.Windows.Forms.CheckBox chbJSON;
        
        private System.Windows.Forms.TextBox txtOperationCat;
        
        private System.Windows.Forms.Label label28;
        
        private System.Windows.Forms.TextBox txtSourceIP;
        
        private System.Windows.Forms.Label label27;
        
        private System.Windows.Forms.TextBox txtDeviceName;
        
        private System.Windows.Forms.Label label26;
        
        private System.Windows.Forms.Label label1;
        
        private System.Windows.Forms.TextBox txtEvent;
        
        private System.Windows.Forms.CheckBox chbEventActive;
        
        private System.Windows.Forms.TextBox txtSearch2;
        
        private System.Windows.Forms.Label label24;
        
        private System.Windows.Forms.TextBox txtEventID;
        
        private System.Windows.Forms.Label label25;
        
        private System.Windows.Forms.TextBox txtSearch1;
        
        private System.Windows.Forms.Label label3;
        
        private System.Windows.Forms.TextBox txtEventName;
        
        private System.Windows.Forms.Label label2;
        
        private System.Windows.Forms.Button btnParseMessage;
        
        private System.Windows.Forms.TextBox txtDelimiterMessage;
        
        private System.Windows.Forms.Label label15;
        
        private ucLogField ucUser;
        
        private ucLogField ucUDF4;
        
        private ucLogField ucUDF3;
        
        private ucLogField ucUDF2;
        
        private ucLogField ucUDF1;
        
        private ucLogField ucValue2;
        
        private ucLogField ucValue1;
        
        private ucLogField ucClass2;
        
        private ucLogField ucClass1;
        
        private ucLogField ucObject2;
        
        private ucLogField ucObject1;
        
        private ucLogField ucNode;
        
        private ucLogField ucDomain;
        
        private System.Windows.Forms.Label label10;
        
        private System.Windows.Forms.ListView listViewOperations;
        
        private System.Windows.Forms.Button btnOK;
        
        private System.Windows.Forms.Button btnClose;
        
        private System.Windows.Forms.Button btnGetData;
        
        private System.Windows.Forms.GroupBox operationsGroupBox;
        
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        private void InitializeComponent() {
            this.chbJSON = new System.Windows.Forms.CheckBox();
            this.txtOperationCat = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.txtSourceIP = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.txtDeviceName = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtEvent = new System.Windows.Forms.TextBox();
            this.chbEventActive = new System.Windows.Forms.CheckBox();
            this.txtSearch2 = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txtEventID = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.txtSearch1 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtEventName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnParseMessage = new System.Windows.Forms.Button();
            this.txtDelimiterMessage = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.listViewOperations = new System.Windows.Forms.ListView();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnGetData = new System.Windows.Forms.Button();
            this.operationsGroupBox = new System.Windows.Forms.GroupBox();
            this.ucUDF4 = new ucLogField();
            this.ucUser = new ucLogField();
            this.ucUDF3 = new ucLogField();
            this.ucUDF2 = new ucLogField();
            this.ucValue1 = new ucLogField();
            this.ucUDF1 = new ucLogField();
            this.ucClass2 = new ucLogField();
            this.ucValue2 = new ucLogField();
            this.ucClass1 = new ucLogField();
            this.ucObject2 = new ucLogField();
            this.ucObject1 = new ucLogField();
            this.ucDomain = new ucLogField();
            this.ucNode = new ucLogField();
            this.operationsGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // chbJSON
            // 
            this.chbJSON.AutoSize = true;
            this.chbJSON.Enabled = false;
            this.chbJSON.Location = new System.Drawing.Point(381, 23);
            this.chbJSON.Name = "chbJSON";
            this.chbJSON.Size = new System.Drawing.Size(106, 17);
            this.chbJSON.TabIndex = 37;
            this.chbJSON.Text = "Convert to JSON";
            this.chbJSON.UseVisualStyleBackColor = true;
            // 
            // txtOperationCat
            // 
            this.txtOperationCat.Enabled = false;
            this.txtOperationCat.Location = new System.Drawing.Point(250, 20);
            this.txtOperationCat.Name = "txtOperationCat";
            this.txtOperationCat.Size = new System.Drawing.Size(116, 20);
            this.txtOperationCat.TabIndex = 34;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(246, 5);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(97, 13);
            this.label28.TabIndex = 33;
            this.label28.Text = "Operation category";
            // 
            // txtSourceIP
            // 
            this.txtSourceIP.Enabled = false;
            this.txtSourceIP.Location = new System.Drawing.Point(128, 20);
            this.txtSourceIP.Name = "txtSourceIP";
            this.txtSourceIP.Size = new System.Drawing.Size(116, 20);
            this.txtSourceIP.TabIndex = 32;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(124, 5);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(95, 13);
            this.label27.TabIndex = 31;
            this.label27.Text = "Device IP Address";
            // 
            // txtDeviceName
            // 
            this.txtDeviceName.Enabled = false;
            this.txtDeviceName.Location = new System.Drawing.Point(6, 20);
            this.txtDeviceName.Name = "txtDeviceName";
            this.txtDeviceName.Size = new System.Drawing.Size(116, 20);
            this.txtDeviceName.TabIndex = 30;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(2, 5);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(82, 13);
            this.label26.TabIndex = 29;
            this.label26.Text = "Name of device";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 52);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(91, 13);
            this.label1.TabIndex = 40;
            this.label1.Text = "Message to parse";
            // 
            // txtEvent
            // 
            this.txtEvent.Location = new System.Drawing.Point(4, 68);
            this.txtEvent.Multiline = true;
            this.txtEvent.Name = "txtEvent";
            this.txtEvent.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtEvent.Size = new System.Drawing.Size(821, 51);
            this.txtEvent.TabIndex = 47;
            // 
            // chbEventActive
            // 
            this.chbEventActive.AutoSize = true;
            this.chbEventActive.Location = new System.Drawing.Point(821, 23);
            this.chbEventActive.Name = "chbEventActive";
            this.chbEventActive.Size = new System.Drawing.Size(59, 17);
            this.chbEventActive.TabIndex = 46;
            this.chbEventActive.Text = "Enable";
            this.chbEventActive.UseVisualStyleBackColor = true;
            this.chbEventActive.CheckedChanged += new System.EventHandler(this.chbEventActive_CheckedChanged);
            // 
            // txtSearch2
            // 
            this.txtSearch2.Location = new System.Drawing.Point(569, 27);
            this.txtSearch2.Name = "txtSearch2";
            this.txtSearch2.Size = new System.Drawing.Size(302, 20);
            this.txtSearch2.TabIndex = 45;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(572, 11);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(186, 13);
            this.label24.TabIndex = 47;
            this.label24.Text = "Additional search to identify operation ";
            // 
            // txtEventID
            // 
            this.txtEventID.Location = new System.Drawing.Point(145, 27);
            this.txtEventID.Name = "txtEventID";
            this.txtEventID.Size = new System.Drawing.Size(95, 20);
            this.txtEventID.TabIndex = 43;
            this.txtEventID.TextChanged += new System.EventHandler(this.txtEventID_TextChanged);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(142, 11);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(47, 13);
            this.label25.TabIndex = 45;
            this.label25.Text = "Event Id";
            // 
            // txtSearch1
            // 
            this.txtSearch1.Location = new System.Drawing.Point(246, 27);
            this.txtSearch1.Name = "txtSearch1";
            this.txtSearch1.Size = new System.Drawing.Size(317, 20);
            this.txtSearch1.TabIndex = 44;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(251, 11);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(136, 13);
            this.label3.TabIndex = 43;
            this.label3.Text = "Search to identify operation";
            // 
            // txtEventName
            // 
            this.txtEventName.Location = new System.Drawing.Point(11, 27);
            this.txtEventName.Name = "txtEventName";
            this.txtEventName.Size = new System.Drawing.Size(128, 20);
            this.txtEventName.TabIndex = 42;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 13);
            this.label2.TabIndex = 41;
            this.label2.Text = "Operation name";
            // 
            // btnParseMessage
            // 
            this.btnParseMessage.Location = new System.Drawing.Point(178, 123);
            this.btnParseMessage.Name = "btnParseMessage";
            this.btnParseMessage.Size = new System.Drawing.Size(95, 25);
            this.btnParseMessage.TabIndex = 52;
            this.btnParseMessage.Text = "Parse Message";
            this.btnParseMessage.UseVisualStyleBackColor = true;
            this.btnParseMessage.Click += new System.EventHandler(this.btnParseMessage_Click);
            // 
            // txtDelimiterMessage
            // 
            this.txtDelimiterMessage.Location = new System.Drawing.Point(66, 126);
            this.txtDelimiterMessage.Name = "txtDelimiterMessage";
            this.txtDelimiterMessage.Size = new System.Drawing.Size(100, 20);
            this.txtDelimiterMessage.TabIndex = 51;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(8, 129);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(50, 13);
            this.label15.TabIndex = 50;
            this.label15.Text = "Delimiter:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 152);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(85, 13);
            this.label10.TabIndex = 64;
            this.label10.Text = "Parsed message";
            // 
            // listViewOperations
            // 
            this.listViewOperations.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listViewOperations.GridLines = true;
            this.listViewOperations.HideSelection = false;
            this.listViewOperations.LabelWrap = false;
            this.listViewOperations.Location = new System.Drawing.Point(4, 168);
            this.listViewOperations.MultiSelect = false;
            this.listViewOperations.Name = "listViewOperations";
            this.listViewOperations.Size = new System.Drawing.Size(871, 62);
            this.listViewOperations.TabIndex = 63;
            this.listViewOperations.UseCompatibleStateImageBehavior = false;
            this.listViewOperations.View = System.Windows.Forms.View.Tile;
            this.listViewOperations.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listViewOperations_DrawItem);
            this.listViewOperations.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.listViewOperations_ItemDrag);
            this.listViewOperations.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listViewOperations_KeyDown);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(724, 498);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 79;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(805, 498);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.TabIndex = 78;
            this.btnClose.Text = "Cancel";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnGetData
            // 
            this.btnGetData.Location = new System.Drawing.Point(831, 68);
            this.btnGetData.Name = "btnGetData";
            this.btnGetData.Size = new System.Drawing.Size(45, 51);
            this.btnGetData.TabIndex = 80;
            this.btnGetData.Text = "Get Data";
            this.btnGetData.UseVisualStyleBackColor = true;
            this.btnGetData.Click += new System.EventHandler(this.btnGetData_Click);
            // 
            // operationsGroupBox
            // 
            this.operationsGroupBox.Controls.Add(this.txtEvent);
            this.operationsGroupBox.Controls.Add(this.txtSearch2);
            this.operationsGroupBox.Controls.Add(this.btnGetData);
            this.operationsGroupBox.Controls.Add(this.label2);
            this.operationsGroupBox.Controls.Add(this.ucUDF4);
            this.operationsGroupBox.Controls.Add(this.ucUser);
            this.operationsGroupBox.Controls.Add(this.ucUDF3);
            this.operationsGroupBox.Controls.Add(this.txtEventName);
            this.operationsGroupBox.Controls.Add(this.ucUDF2);
            this.operationsGroupBox.Controls.Add(this.label3);
            this.operationsGroupBox.Controls.Add(this.ucValue1);
            this.operationsGroupBox.Controls.Add(this.ucUDF1);
            this.operationsGroupBox.Controls.Add(this.ucClass2);
            this.operationsGroupBox.Controls.Add(this.txtSearch1);
            this.operationsGroupBox.Controls.Add(this.ucValue2);
            this.operationsGroupBox.Controls.Add(this.label25);
            this.operationsGroupBox.Controls.Add(this.ucClass1);
            this.operationsGroupBox.Controls.Add(this.txtEventID);
            this.operationsGroupBox.Controls.Add(this.ucObject2);
            this.operationsGroupBox.Controls.Add(this.label24);
            this.operationsGroupBox.Controls.Add(this.label1);
            this.operationsGroupBox.Controls.Add(this.ucObject1);
            this.operationsGroupBox.Controls.Add(this.label15);
            this.operationsGroupBox.Controls.Add(this.ucDomain);
            this.operationsGroupBox.Controls.Add(this.ucNode);
            this.operationsGroupBox.Controls.Add(this.txtDelimiterMessage);
            this.operationsGroupBox.Controls.Add(this.btnParseMessage);
            this.operationsGroupBox.Controls.Add(this.label10);
            this.operationsGroupBox.Controls.Add(this.listViewOperations);
            this.operationsGroupBox.Location = new System.Drawing.Point(5, 47);
            this.operationsGroupBox.Name = "operationsGroupBox";
            this.operationsGroupBox.Size = new System.Drawing.Size(880, 440);
            this.operationsGroupBox.TabIndex = 81;
            this.operationsGroupBox.TabStop = false;
            // 
            // ucUDF4
            // 
            this.ucUDF4.AllowDrop = true;
            this.ucUDF4.IsActive = ((int)(0));
            this.ucUDF4.LabelText = "UDF4";
            this.ucUDF4.Location = new System.Drawing.Point(9, 387);
            this.ucUDF4.Name = "ucUDF4";
            this.ucUDF4.RegEx = null;
            this.ucUDF4.Size = new System.Drawing.Size(212, 48);
            this.ucUDF4.TabIndex = 76;
            this.ucUDF4.Value = "";
            // 
            // ucUser
            // 
            this.ucUser.AllowDrop = true;
            this.ucUser.IsActive = ((int)(0));
            this.ucUser.LabelText = "User";
            this.ucUser.Location = new System.Drawing.Point(7, 234);
            this.ucUser.Name = "ucUser";
            this.ucUser.RegEx = null;
            this.ucUser.Size = new System.Drawing.Size(212, 48);
            this.ucUser.TabIndex = 77;
            this.ucUser.Value = "";
            this.ucUser.Load += new System.EventHandler(this.ucUser_Load);
            // 
            // ucUDF3
            // 
            this.ucUDF3.AllowDrop = true;
            this.ucUDF3.IsActive = ((int)(0));
            this.ucUDF3.LabelText = "UDF3";
            this.ucUDF3.Location = new System.Drawing.Point(665, 339);
            this.ucUDF3.Name = "ucUDF3";
            this.ucUDF3.RegEx = null;
            this.ucUDF3.Size = new System.Drawing.Size(212, 48);
            this.ucUDF3.TabIndex = 75;
            this.ucUDF3.Value = "";
            // 
            // ucUDF2
            // 
            this.ucUDF2.AllowDrop = true;
            this.ucUDF2.IsActive = ((int)(0));
            this.ucUDF2.LabelText = "UDF2";
            this.ucUDF2.Location = new System.Drawing.Point(444, 338);
            this.ucUDF2.Name = "ucUDF2";
            this.ucUDF2.RegEx = null;
            this.ucUDF2.Size = new System.Drawing.Size(212, 48);
            this.ucUDF2.TabIndex = 74;
            this.ucUDF2.Value = "";
            // 
            // ucValue1
            // 
            this.ucValue1.AllowDrop = true;
            this.ucValue1.IsActive = ((int)(0));
            this.ucValue1.LabelText = "Value1";
            this.ucValue1.Location = new System.Drawing.Point(665, 284);
            this.ucValue1.Name = "ucValue1";
            this.ucValue1.RegEx = null;
            this.ucValue1.Size = new System.Drawing.Size(212, 48);
            this.ucValue1.TabIndex = 71;
            this.ucValue1.Value = "";
            // 
            // ucUDF1
            // 
            this.ucUDF1.AllowDrop = true;
            this.ucUDF1.IsActive = ((int)(0));
            this.ucUDF1.LabelText = "UDF1";
            this.ucUDF1.Location = new System.Drawing.Point(226, 335);
            this.ucUDF1.Name = "ucUDF1";
            this.ucUDF1.RegEx = null;
            this.ucUDF1.Size = new System.Drawing.Size(212, 48);
            this.ucUDF1.TabIndex = 73;
            this.ucUDF1.Value = "";
            // 
            // ucClass2
            // 
            this.ucClass2.AllowDrop = true;
            this.ucClass2.IsActive = ((int)(0));
            this.ucClass2.LabelText = "Class2";
            this.ucClass2.Location = new System.Drawing.Point(444, 284);
            this.ucClass2.Name = "ucClass2";
            this.ucClass2.RegEx = null;
            this.ucClass2.Size = new System.Drawing.Size(212, 48);
            this.ucClass2.TabIndex = 70;
            this.ucClass2.Value = "";
            // 
            // ucValue2
            // 
            this.ucValue2.AllowDrop = true;
            this.ucValue2.IsActive = ((int)(0));
            this.ucValue2.LabelText = "Value2";
            this.ucValue2.Location = new System.Drawing.Point(9, 335);
            this.ucValue2.Name = "ucValue2";
            this.ucValue2.RegEx = null;
            this.ucValue2.Size = new System.Drawing.Size(212, 48);
            this.ucValue2.TabIndex = 72;
            this.ucValue2.Value = "";
            // 
            // ucClass1
            // 
            this.ucClass1.AllowDrop = true;
            this.ucClass1.IsActive = ((int)(0));
            this.ucClass1.LabelText = "Class1";
            this.ucClass1.Location = new System.Drawing.Point(226, 284);
            this.ucClass1.Name = "ucClass1";
            this.ucClass1.RegEx = null;
            this.ucClass1.Size = new System.Drawing.Size(212, 48);
            this.ucClass1.TabIndex = 69;
            this.ucClass1.Value = "";
            // 
            // ucObject2
            // 
            this.ucObject2.AllowDrop = true;
            this.ucObject2.IsActive = ((int)(0));
            this.ucObject2.LabelText = "Object2";
            this.ucObject2.Location = new System.Drawing.Point(7, 283);
            this.ucObject2.Name = "ucObject2";
            this.ucObject2.RegEx = null;
            this.ucObject2.Size = new System.Drawing.Size(212, 48);
            this.ucObject2.TabIndex = 68;
            this.ucObject2.Value = "";
            // 
            // ucObject1
            // 
            this.ucObject1.AllowDrop = true;
            this.ucObject1.IsActive = ((int)(0));
            this.ucObject1.LabelText = "Object1";
            this.ucObject1.Location = new System.Drawing.Point(664, 236);
            this.ucObject1.Name = "ucObject1";
            this.ucObject1.RegEx = null;
            this.ucObject1.Size = new System.Drawing.Size(212, 48);
            this.ucObject1.TabIndex = 67;
            this.ucObject1.Value = "";
            // 
            // ucDomain
            // 
            this.ucDomain.AllowDrop = true;
            this.ucDomain.IsActive = ((int)(0));
            this.ucDomain.LabelText = "Domain";
            this.ucDomain.Location = new System.Drawing.Point(445, 236);
            this.ucDomain.Name = "ucDomain";
            this.ucDomain.RegEx = null;
            this.ucDomain.Size = new System.Drawing.Size(212, 48);
            this.ucDomain.TabIndex = 65;
            this.ucDomain.Value = "";
            // 
            // ucNode
            // 
            this.ucNode.AllowDrop = true;
            this.ucNode.IsActive = ((int)(0));
            this.ucNode.LabelText = "Node";
            this.ucNode.Location = new System.Drawing.Point(225, 235);
            this.ucNode.Name = "ucNode";
            this.ucNode.RegEx = null;
            this.ucNode.Size = new System.Drawing.Size(212, 48);
            this.ucNode.TabIndex = 66;
            this.ucNode.Value = "";
            // 
            // EditOperation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(888, 536);
            this.Controls.Add(this.operationsGroupBox);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.chbEventActive);
            this.Controls.Add(this.chbJSON);
            this.Controls.Add(this.txtOperationCat);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.txtSourceIP);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.txtDeviceName);
            this.Controls.Add(this.label26);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "EditOperation";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Operation Settings";
            this.operationsGroupBox.ResumeLayout(false);
            this.operationsGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
