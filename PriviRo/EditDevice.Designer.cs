namespace PriviRo
{
	partial class EditDevice
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnClose = new System.Windows.Forms.Button();
			this.txtDefaultID = new System.Windows.Forms.TextBox();
			this.label29 = new System.Windows.Forms.Label();
			this.chbDefActive = new System.Windows.Forms.CheckBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.txtDelimiterDef = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.listViewDefSettings = new System.Windows.Forms.ListView();
			this.ucMessage = new PriviRo.ucLogField();
			this.ucProcessName = new PriviRo.ucLogField();
			this.ucHostName = new PriviRo.ucLogField();
			this.ucDateTime = new PriviRo.ucLogField();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.txtOperationCat = new System.Windows.Forms.TextBox();
			this.label28 = new System.Windows.Forms.Label();
			this.txtSourceIP = new System.Windows.Forms.TextBox();
			this.label27 = new System.Windows.Forms.Label();
			this.txtDeviceName = new System.Windows.Forms.TextBox();
			this.label26 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.btnGetData = new System.Windows.Forms.Button();
			this.txtEvent = new System.Windows.Forms.TextBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.rbtJson = new System.Windows.Forms.RadioButton();
			this.rbtDelimiter = new System.Windows.Forms.RadioButton();
			this.txtOffset = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.btnParseDef = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(805, 377);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 25);
			this.btnClose.TabIndex = 0;
			this.btnClose.Text = "Cancel";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// txtDefaultID
			// 
			this.txtDefaultID.Enabled = false;
			this.txtDefaultID.Location = new System.Drawing.Point(7, 23);
			this.txtDefaultID.Name = "txtDefaultID";
			this.txtDefaultID.Size = new System.Drawing.Size(155, 20);
			this.txtDefaultID.TabIndex = 26;
			this.txtDefaultID.TextChanged += new System.EventHandler(this.txtDefaultID_TextChanged);
			// 
			// label29
			// 
			this.label29.AutoSize = true;
			this.label29.Location = new System.Drawing.Point(25, 8);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(81, 13);
			this.label29.TabIndex = 25;
			this.label29.Text = "Default EventId";
			// 
			// chbDefActive
			// 
			this.chbDefActive.AutoSize = true;
			this.chbDefActive.Location = new System.Drawing.Point(7, 1);
			this.chbDefActive.Name = "chbDefActive";
			this.chbDefActive.Size = new System.Drawing.Size(15, 14);
			this.chbDefActive.TabIndex = 28;
			this.chbDefActive.UseVisualStyleBackColor = true;
			this.chbDefActive.CheckedChanged += new System.EventHandler(this.chbDefActive_CheckedChanged);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(724, 377);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 25);
			this.btnOK.TabIndex = 29;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// txtDelimiterDef
			// 
			this.txtDelimiterDef.Location = new System.Drawing.Point(219, 21);
			this.txtDelimiterDef.Name = "txtDelimiterDef";
			this.txtDelimiterDef.Size = new System.Drawing.Size(100, 20);
			this.txtDelimiterDef.TabIndex = 31;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(7, 182);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(86, 13);
			this.label9.TabIndex = 34;
			this.label9.Text = "Parsed Message";
			// 
			// listViewDefSettings
			// 
			this.listViewDefSettings.AllowDrop = true;
			this.listViewDefSettings.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.listViewDefSettings.HideSelection = false;
			this.listViewDefSettings.LabelWrap = false;
			this.listViewDefSettings.Location = new System.Drawing.Point(10, 198);
			this.listViewDefSettings.MultiSelect = false;
			this.listViewDefSettings.Name = "listViewDefSettings";
			this.listViewDefSettings.Size = new System.Drawing.Size(865, 99);
			this.listViewDefSettings.TabIndex = 33;
			this.listViewDefSettings.UseCompatibleStateImageBehavior = false;
			this.listViewDefSettings.View = System.Windows.Forms.View.Tile;
			this.listViewDefSettings.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.listViewDefSettings_ItemDrag);
			this.listViewDefSettings.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listViewDefSettings_KeyDown);
			// 
			// ucMessage
			// 
			this.ucMessage.AllowDrop = true;
			this.ucMessage.IsActive = 0;
			this.ucMessage.LabelText = "Message";
			this.ucMessage.Location = new System.Drawing.Point(664, 305);
			this.ucMessage.Name = "ucMessage";
			this.ucMessage.RegEx = null;
			this.ucMessage.Size = new System.Drawing.Size(211, 50);
			this.ucMessage.TabIndex = 38;
			this.ucMessage.Value = "";
			// 
			// ucProcessName
			// 
			this.ucProcessName.AllowDrop = true;
			this.ucProcessName.IsActive = 0;
			this.ucProcessName.LabelText = "Process Name";
			this.ucProcessName.Location = new System.Drawing.Point(446, 305);
			this.ucProcessName.Name = "ucProcessName";
			this.ucProcessName.RegEx = null;
			this.ucProcessName.Size = new System.Drawing.Size(212, 50);
			this.ucProcessName.TabIndex = 37;
			this.ucProcessName.Value = "";
			// 
			// ucHostName
			// 
			this.ucHostName.AllowDrop = true;
			this.ucHostName.IsActive = 0;
			this.ucHostName.LabelText = "Host Name";
			this.ucHostName.Location = new System.Drawing.Point(228, 305);
			this.ucHostName.Name = "ucHostName";
			this.ucHostName.RegEx = null;
			this.ucHostName.Size = new System.Drawing.Size(212, 50);
			this.ucHostName.TabIndex = 36;
			this.ucHostName.Value = "";
			// 
			// ucDateTime
			// 
			this.ucDateTime.AllowDrop = true;
			this.ucDateTime.IsActive = 0;
			this.ucDateTime.LabelText = "Date and Time";
			this.ucDateTime.Location = new System.Drawing.Point(10, 305);
			this.ucDateTime.Name = "ucDateTime";
			this.ucDateTime.RegEx = null;
			this.ucDateTime.Size = new System.Drawing.Size(212, 50);
			this.ucDateTime.TabIndex = 35;
			this.ucDateTime.Value = "";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.txtOperationCat);
			this.groupBox1.Controls.Add(this.label28);
			this.groupBox1.Controls.Add(this.txtSourceIP);
			this.groupBox1.Controls.Add(this.label27);
			this.groupBox1.Controls.Add(this.txtDeviceName);
			this.groupBox1.Controls.Add(this.label26);
			this.groupBox1.Location = new System.Drawing.Point(4, 2);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(703, 51);
			this.groupBox1.TabIndex = 40;
			this.groupBox1.TabStop = false;
			// 
			// txtOperationCat
			// 
			this.txtOperationCat.Location = new System.Drawing.Point(509, 23);
			this.txtOperationCat.Name = "txtOperationCat";
			this.txtOperationCat.Size = new System.Drawing.Size(188, 20);
			this.txtOperationCat.TabIndex = 30;
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.Location = new System.Drawing.Point(505, 8);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(97, 13);
			this.label28.TabIndex = 29;
			this.label28.Text = "Operation category";
			// 
			// txtSourceIP
			// 
			this.txtSourceIP.Location = new System.Drawing.Point(258, 23);
			this.txtSourceIP.Name = "txtSourceIP";
			this.txtSourceIP.Size = new System.Drawing.Size(245, 20);
			this.txtSourceIP.TabIndex = 28;
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.Location = new System.Drawing.Point(254, 8);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(94, 13);
			this.label27.TabIndex = 27;
			this.label27.Text = "Device IP address";
			// 
			// txtDeviceName
			// 
			this.txtDeviceName.Location = new System.Drawing.Point(7, 23);
			this.txtDeviceName.Name = "txtDeviceName";
			this.txtDeviceName.Size = new System.Drawing.Size(245, 20);
			this.txtDeviceName.TabIndex = 26;
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.Location = new System.Drawing.Point(3, 8);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(85, 13);
			this.label26.TabIndex = 25;
			this.label26.Text = "Name of device ";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.chbDefActive);
			this.groupBox2.Controls.Add(this.txtDefaultID);
			this.groupBox2.Controls.Add(this.label29);
			this.groupBox2.Location = new System.Drawing.Point(713, 2);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(168, 51);
			this.groupBox2.TabIndex = 41;
			this.groupBox2.TabStop = false;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.btnGetData);
			this.groupBox3.Controls.Add(this.txtEvent);
			this.groupBox3.Location = new System.Drawing.Point(4, 55);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(877, 75);
			this.groupBox3.TabIndex = 42;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Message to parse";
			// 
			// btnGetData
			// 
			this.btnGetData.Location = new System.Drawing.Point(781, 17);
			this.btnGetData.Name = "btnGetData";
			this.btnGetData.Size = new System.Drawing.Size(90, 51);
			this.btnGetData.TabIndex = 41;
			this.btnGetData.Text = "Get Data";
			this.btnGetData.UseVisualStyleBackColor = true;
			this.btnGetData.Click += new System.EventHandler(this.btnGetData_Click);
			// 
			// txtEvent
			// 
			this.txtEvent.Location = new System.Drawing.Point(7, 17);
			this.txtEvent.Multiline = true;
			this.txtEvent.Name = "txtEvent";
			this.txtEvent.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtEvent.Size = new System.Drawing.Size(768, 51);
			this.txtEvent.TabIndex = 40;
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.rbtJson);
			this.groupBox4.Controls.Add(this.rbtDelimiter);
			this.groupBox4.Controls.Add(this.txtOffset);
			this.groupBox4.Controls.Add(this.label1);
			this.groupBox4.Controls.Add(this.btnParseDef);
			this.groupBox4.Controls.Add(this.txtDelimiterDef);
			this.groupBox4.Location = new System.Drawing.Point(4, 136);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(877, 235);
			this.groupBox4.TabIndex = 43;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Message action";
			// 
			// rbtJson
			// 
			this.rbtJson.AutoSize = true;
			this.rbtJson.Location = new System.Drawing.Point(362, 22);
			this.rbtJson.Name = "rbtJson";
			this.rbtJson.Size = new System.Drawing.Size(105, 17);
			this.rbtJson.TabIndex = 37;
			this.rbtJson.Text = "Convert to JSON";
			this.rbtJson.UseVisualStyleBackColor = true;
			this.rbtJson.CheckedChanged += new System.EventHandler(this.rbtJson_CheckedChanged);
			// 
			// rbtDelimiter
			// 
			this.rbtDelimiter.AutoSize = true;
			this.rbtDelimiter.Checked = true;
			this.rbtDelimiter.Location = new System.Drawing.Point(152, 22);
			this.rbtDelimiter.Name = "rbtDelimiter";
			this.rbtDelimiter.Size = new System.Drawing.Size(65, 17);
			this.rbtDelimiter.TabIndex = 36;
			this.rbtDelimiter.TabStop = true;
			this.rbtDelimiter.Text = "Delimiter";
			this.rbtDelimiter.UseVisualStyleBackColor = true;
			// 
			// txtOffset
			// 
			this.txtOffset.Location = new System.Drawing.Point(52, 21);
			this.txtOffset.MaxLength = 5;
			this.txtOffset.Name = "txtOffset";
			this.txtOffset.Size = new System.Drawing.Size(54, 20);
			this.txtOffset.TabIndex = 35;
			this.txtOffset.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOffset_KeyPress);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(11, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(35, 13);
			this.label1.TabIndex = 34;
			this.label1.Text = "Offset";
			// 
			// btnParseDef
			// 
			this.btnParseDef.Location = new System.Drawing.Point(781, 17);
			this.btnParseDef.Name = "btnParseDef";
			this.btnParseDef.Size = new System.Drawing.Size(90, 33);
			this.btnParseDef.TabIndex = 33;
			this.btnParseDef.Text = "Parse Message";
			this.btnParseDef.UseVisualStyleBackColor = true;
			this.btnParseDef.Click += new System.EventHandler(this.btnParseDef_Click);
			// 
			// EditDevice
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(888, 411);
			this.Controls.Add(this.listViewDefSettings);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.ucMessage);
			this.Controls.Add(this.ucProcessName);
			this.Controls.Add(this.ucHostName);
			this.Controls.Add(this.ucDateTime);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.groupBox4);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "EditDevice";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Device Settings";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.TextBox txtDefaultID;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.CheckBox chbDefActive;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.TextBox txtDelimiterDef;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.ListView listViewDefSettings;
		private ucLogField ucMessage;
		private ucLogField ucProcessName;
		private ucLogField ucHostName;
		private ucLogField ucDateTime;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox txtOperationCat;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.TextBox txtSourceIP;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.TextBox txtDeviceName;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Button btnGetData;
		private System.Windows.Forms.TextBox txtEvent;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Button btnParseDef;
		private System.Windows.Forms.RadioButton rbtJson;
		private System.Windows.Forms.RadioButton rbtDelimiter;
		private System.Windows.Forms.TextBox txtOffset;
		private System.Windows.Forms.Label label1;
	}
}
