namespace PriviRo
{
    partial class MainForm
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabSettings = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.chbUseAsnyProcess = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtMaxEventsPerThread = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtProcessorThreads = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.rbtUDP = new System.Windows.Forms.RadioButton();
            this.rbtTCP = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.dataGridMessages = new System.Windows.Forms.DataGridView();
            this.Contains = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EventID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnDel = new System.Windows.Forms.Button();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.rdoAll = new System.Windows.Forms.RadioButton();
            this.txtDefaultId = new System.Windows.Forms.TextBox();
            this.rdoCustom = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.textExclude = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtTargetEventLogSource = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtTargetEventLog = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtMessageOffset = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.chbUseCustomLogForRawMessages = new System.Windows.Forms.CheckBox();
            this.chbUseRuleFile = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtCustomeEventLogSource = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtCustomEventLog = new System.Windows.Forms.TextBox();
            this.debugGroupBox = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtIntervalForMeasurement = new System.Windows.Forms.TextBox();
            this.chbDebug = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.tabRules = new System.Windows.Forms.TabPage();
            this.tableLayoutMain = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxOperation = new System.Windows.Forms.GroupBox();
            this.listViewOperation = new System.Windows.Forms.ListView();
            this.groupBoxDefSettings = new System.Windows.Forms.GroupBox();
            this.listViewDefSettings = new System.Windows.Forms.ListView();
            this.groupBoxOperations = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnEditOper = new System.Windows.Forms.Button();
            this.btnAddOper = new System.Windows.Forms.Button();
            this.listViewOperations = new System.Windows.Forms.ListView();
            this.btnDelOper = new System.Windows.Forms.Button();
            this.groupBoxDev = new System.Windows.Forms.GroupBox();
            this.tableLayoutDevs = new System.Windows.Forms.TableLayoutPanel();
            this.btnAddDev = new System.Windows.Forms.Button();
            this.btnDelDev = new System.Windows.Forms.Button();
            this.btnEditDev = new System.Windows.Forms.Button();
            this.listViewDevs = new System.Windows.Forms.ListView();
            this.DeviceName = new System.Windows.Forms.ColumnHeader();
            this.SourceIP = new System.Windows.Forms.ColumnHeader();
            this.tabMain.SuspendLayout();
            this.tabSettings.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridMessages)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.debugGroupBox.SuspendLayout();
            this.tabRules.SuspendLayout();
            this.tableLayoutMain.SuspendLayout();
            this.groupBoxOperation.SuspendLayout();
            this.groupBoxDefSettings.SuspendLayout();
            this.groupBoxOperations.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBoxDev.SuspendLayout();
            this.tableLayoutDevs.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tabSettings);
            this.tabMain.Controls.Add(this.tabRules);
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.Location = new System.Drawing.Point(0, 0);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(942, 506);
            this.tabMain.TabIndex = 7;
            this.tabMain.SelectedIndexChanged += new System.EventHandler(this.tabMain_SelectedIndexChanged);
            // 
            // tabSettings
            // 
            this.tabSettings.Controls.Add(this.tableLayoutPanel2);
            this.tabSettings.Location = new System.Drawing.Point(4, 22);
            this.tabSettings.Name = "tabSettings";
            this.tabSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tabSettings.Size = new System.Drawing.Size(934, 480);
            this.tabSettings.TabIndex = 1;
            this.tabSettings.Text = "Settings";
            this.tabSettings.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.groupBox2, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.groupBox3, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.groupBox5, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.debugGroupBox, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.btnSave, 1, 3);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 4;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(928, 474);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.chbUseAsnyProcess);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.txtMaxEventsPerThread);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.txtProcessorThreads);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(467, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(458, 64);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Processor settings";
            // 
            // chbUseAsnyProcess
            // 
            this.chbUseAsnyProcess.AutoSize = true;
            this.chbUseAsnyProcess.Location = new System.Drawing.Point(271, 35);
            this.chbUseAsnyProcess.Name = "chbUseAsnyProcess";
            this.chbUseAsnyProcess.Size = new System.Drawing.Size(154, 17);
            this.chbUseAsnyProcess.TabIndex = 4;
            this.chbUseAsnyProcess.Text = "Use asynchronous process";
            this.chbUseAsnyProcess.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(121, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(113, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Max events per thread";
            // 
            // txtMaxEventsPerThread
            // 
            this.txtMaxEventsPerThread.Location = new System.Drawing.Point(124, 33);
            this.txtMaxEventsPerThread.Name = "txtMaxEventsPerThread";
            this.txtMaxEventsPerThread.Size = new System.Drawing.Size(126, 20);
            this.txtMaxEventsPerThread.TabIndex = 2;
            this.txtMaxEventsPerThread.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPort_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(46, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Threads";
            // 
            // txtProcessorThreads
            // 
            this.txtProcessorThreads.Location = new System.Drawing.Point(9, 33);
            this.txtProcessorThreads.Name = "txtProcessorThreads";
            this.txtProcessorThreads.Size = new System.Drawing.Size(100, 20);
            this.txtProcessorThreads.TabIndex = 0;
            this.txtProcessorThreads.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPort_KeyPress);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtPort);
            this.groupBox1.Controls.Add(this.rbtUDP);
            this.groupBox1.Controls.Add(this.rbtTCP);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(458, 64);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Connection";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(76, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(26, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Port";
            // 
            // txtPort
            // 
            this.txtPort.Location = new System.Drawing.Point(79, 33);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(83, 20);
            this.txtPort.TabIndex = 2;
            this.txtPort.TextChanged += new System.EventHandler(this.txtPort_TextChanged);
            this.txtPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPort_KeyPress);
            // 
            // rbtUDP
            // 
            this.rbtUDP.AutoSize = true;
            this.rbtUDP.Checked = true;
            this.rbtUDP.Location = new System.Drawing.Point(10, 17);
            this.rbtUDP.Name = "rbtUDP";
            this.rbtUDP.Size = new System.Drawing.Size(48, 17);
            this.rbtUDP.TabIndex = 1;
            this.rbtUDP.TabStop = true;
            this.rbtUDP.Text = "UDP";
            this.rbtUDP.UseVisualStyleBackColor = true;
            this.rbtUDP.CheckedChanged += new System.EventHandler(this.rbtUDP_CheckedChanged);
            // 
            // rbtTCP
            // 
            this.rbtTCP.AutoSize = true;
            this.rbtTCP.Location = new System.Drawing.Point(10, 37);
            this.rbtTCP.Name = "rbtTCP";
            this.rbtTCP.Size = new System.Drawing.Size(46, 17);
            this.rbtTCP.TabIndex = 0;
            this.rbtTCP.Text = "TCP";
            this.rbtTCP.UseVisualStyleBackColor = true;
            this.rbtTCP.CheckedChanged += new System.EventHandler(this.rbtTCP_CheckedChanged);
            // 
            // groupBox3
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.groupBox3, 2);
            this.groupBox3.Controls.Add(this.tableLayoutPanel3);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Location = new System.Drawing.Point(3, 73);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(922, 293);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Messages";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 320F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.groupBox4, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(916, 274);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.tableLayoutPanel4);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox4.Location = new System.Drawing.Point(323, 3);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(590, 268);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 3;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel4.Controls.Add(this.dataGridMessages, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.btnDel, 2, 2);
            this.tableLayoutPanel4.Controls.Add(this.flowLayoutPanel1, 0, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 3;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(584, 249);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // dataGridMessages
            // 
            this.dataGridMessages.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridMessages.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Contains,
            this.EventID});
            this.tableLayoutPanel4.SetColumnSpan(this.dataGridMessages, 3);
            this.dataGridMessages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridMessages.Location = new System.Drawing.Point(3, 33);
            this.dataGridMessages.Name = "dataGridMessages";
            this.dataGridMessages.Size = new System.Drawing.Size(578, 183);
            this.dataGridMessages.TabIndex = 11;
            this.dataGridMessages.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridMessages_EditingControlShowing);
            // 
            // Contains
            // 
            this.Contains.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Contains.HeaderText = "Contains";
            this.Contains.Name = "Contains";
            this.Contains.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // EventID
            // 
            this.EventID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle1.NullValue = null;
            this.EventID.DefaultCellStyle = dataGridViewCellStyle1;
            this.EventID.HeaderText = "EventID";
            this.EventID.Name = "EventID";
            this.EventID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btnDel
            // 
            this.btnDel.Location = new System.Drawing.Point(507, 222);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(74, 23);
            this.btnDel.TabIndex = 12;
            this.btnDel.Text = "Delete";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // flowLayoutPanel1
            // 
            this.tableLayoutPanel4.SetColumnSpan(this.flowLayoutPanel1, 3);
            this.flowLayoutPanel1.Controls.Add(this.rdoAll);
            this.flowLayoutPanel1.Controls.Add(this.txtDefaultId);
            this.flowLayoutPanel1.Controls.Add(this.rdoCustom);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(578, 24);
            this.flowLayoutPanel1.TabIndex = 13;
            // 
            // rdoAll
            // 
            this.rdoAll.AutoSize = true;
            this.rdoAll.Location = new System.Drawing.Point(3, 3);
            this.rdoAll.Name = "rdoAll";
            this.rdoAll.Size = new System.Drawing.Size(181, 17);
            this.rdoAll.TabIndex = 14;
            this.rdoAll.TabStop = true;
            this.rdoAll.Text = "Log all messages with Event Id #";
            this.rdoAll.UseVisualStyleBackColor = true;
            this.rdoAll.CheckedChanged += new System.EventHandler(this.rdoAll_CheckedChanged);
            // 
            // txtDefaultId
            // 
            this.txtDefaultId.Location = new System.Drawing.Point(190, 3);
            this.txtDefaultId.Name = "txtDefaultId";
            this.txtDefaultId.Size = new System.Drawing.Size(87, 20);
            this.txtDefaultId.TabIndex = 7;
            this.txtDefaultId.TextChanged += new System.EventHandler(this.txtDefaultId_TextChanged);
            this.txtDefaultId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPort_KeyPress);
            // 
            // rdoCustom
            // 
            this.rdoCustom.AutoSize = true;
            this.rdoCustom.Location = new System.Drawing.Point(283, 3);
            this.rdoCustom.Name = "rdoCustom";
            this.rdoCustom.Size = new System.Drawing.Size(286, 17);
            this.rdoCustom.TabIndex = 15;
            this.rdoCustom.TabStop = true;
            this.rdoCustom.Text = "Log messages with custom Event Ids based on content";
            this.rdoCustom.UseVisualStyleBackColor = true;
            this.rdoCustom.CheckedChanged += new System.EventHandler(this.rdoCustom_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.textExclude);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.txtTargetEventLogSource);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.txtTargetEventLog);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.txtMessageOffset);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(314, 268);
            this.panel1.TabIndex = 1;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(3, 135);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(201, 13);
            this.label11.TabIndex = 8;
            this.label11.Text = "Use | as delimiter to exclude multiple texts";
            // 
            // textExclude
            // 
            this.textExclude.Location = new System.Drawing.Point(4, 107);
            this.textExclude.Name = "textExclude";
            this.textExclude.Size = new System.Drawing.Size(287, 20);
            this.textExclude.TabIndex = 7;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(1, 90);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(261, 13);
            this.label10.TabIndex = 6;
            this.label10.Text = "Exclude logging for messages containing specific text ";
            // 
            // txtTargetEventLogSource
            // 
            this.txtTargetEventLogSource.Location = new System.Drawing.Point(134, 61);
            this.txtTargetEventLogSource.Name = "txtTargetEventLogSource";
            this.txtTargetEventLogSource.Size = new System.Drawing.Size(157, 20);
            this.txtTargetEventLogSource.TabIndex = 5;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(0, 64);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(120, 13);
            this.label6.TabIndex = 4;
            this.label6.Text = "Target event log source";
            // 
            // txtTargetEventLog
            // 
            this.txtTargetEventLog.Location = new System.Drawing.Point(134, 35);
            this.txtTargetEventLog.Name = "txtTargetEventLog";
            this.txtTargetEventLog.Size = new System.Drawing.Size(157, 20);
            this.txtTargetEventLog.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(0, 38);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(85, 13);
            this.label5.TabIndex = 2;
            this.label5.Text = "Target event log";
            // 
            // txtMessageOffset
            // 
            this.txtMessageOffset.Location = new System.Drawing.Point(134, 9);
            this.txtMessageOffset.Name = "txtMessageOffset";
            this.txtMessageOffset.Size = new System.Drawing.Size(157, 20);
            this.txtMessageOffset.TabIndex = 1;
            this.txtMessageOffset.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPort_KeyPress);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(0, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(79, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Message offset";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.chbUseCustomLogForRawMessages);
            this.groupBox5.Controls.Add(this.chbUseRuleFile);
            this.groupBox5.Controls.Add(this.label9);
            this.groupBox5.Controls.Add(this.txtCustomeEventLogSource);
            this.groupBox5.Controls.Add(this.label8);
            this.groupBox5.Controls.Add(this.txtCustomEventLog);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox5.Location = new System.Drawing.Point(3, 372);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(458, 64);
            this.groupBox5.TabIndex = 4;
            this.groupBox5.TabStop = false;
            // 
            // chbUseCustomLogForRawMessages
            // 
            this.chbUseCustomLogForRawMessages.AutoSize = true;
            this.chbUseCustomLogForRawMessages.Location = new System.Drawing.Point(265, 37);
            this.chbUseCustomLogForRawMessages.Name = "chbUseCustomLogForRawMessages";
            this.chbUseCustomLogForRawMessages.Size = new System.Drawing.Size(183, 17);
            this.chbUseCustomLogForRawMessages.TabIndex = 7;
            this.chbUseCustomLogForRawMessages.Text = "Log messages to target event log";
            this.chbUseCustomLogForRawMessages.UseVisualStyleBackColor = true;
            // 
            // chbUseRuleFile
            // 
            this.chbUseRuleFile.AutoSize = true;
            this.chbUseRuleFile.Location = new System.Drawing.Point(9, 0);
            this.chbUseRuleFile.Name = "chbUseRuleFile";
            this.chbUseRuleFile.Size = new System.Drawing.Size(231, 17);
            this.chbUseRuleFile.TabIndex = 6;
            this.chbUseRuleFile.Text = "Use rules to log messages to new event log";
            this.chbUseRuleFile.UseVisualStyleBackColor = true;
            this.chbUseRuleFile.CheckedChanged += new System.EventHandler(this.chbUseRuleFile_CheckedChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(113, 22);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(116, 13);
            this.label9.TabIndex = 5;
            this.label9.Text = "Rules event log source";
            // 
            // txtCustomeEventLogSource
            // 
            this.txtCustomeEventLogSource.Location = new System.Drawing.Point(116, 37);
            this.txtCustomeEventLogSource.Name = "txtCustomeEventLogSource";
            this.txtCustomeEventLogSource.Size = new System.Drawing.Size(134, 20);
            this.txtCustomeEventLogSource.TabIndex = 4;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(7, 22);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(81, 13);
            this.label8.TabIndex = 3;
            this.label8.Text = "Rules event log";
            // 
            // txtCustomEventLog
            // 
            this.txtCustomEventLog.Location = new System.Drawing.Point(10, 37);
            this.txtCustomEventLog.Name = "txtCustomEventLog";
            this.txtCustomEventLog.Size = new System.Drawing.Size(100, 20);
            this.txtCustomEventLog.TabIndex = 2;
            // 
            // debugGroupBox
            // 
            this.debugGroupBox.Controls.Add(this.label7);
            this.debugGroupBox.Controls.Add(this.txtIntervalForMeasurement);
            this.debugGroupBox.Controls.Add(this.chbDebug);
            this.debugGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.debugGroupBox.Location = new System.Drawing.Point(467, 372);
            this.debugGroupBox.Name = "debugGroupBox";
            this.debugGroupBox.Size = new System.Drawing.Size(458, 64);
            this.debugGroupBox.TabIndex = 5;
            this.debugGroupBox.TabStop = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 22);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(259, 13);
            this.label7.TabIndex = 6;
            this.label7.Text = "Interval to log data received/recorded stats  (minutes)";
            // 
            // txtIntervalForMeasurement
            // 
            this.txtIntervalForMeasurement.Location = new System.Drawing.Point(9, 37);
            this.txtIntervalForMeasurement.Name = "txtIntervalForMeasurement";
            this.txtIntervalForMeasurement.Size = new System.Drawing.Size(70, 20);
            this.txtIntervalForMeasurement.TabIndex = 5;
            // 
            // chbDebug
            // 
            this.chbDebug.AutoSize = true;
            this.chbDebug.Location = new System.Drawing.Point(6, -1);
            this.chbDebug.Name = "chbDebug";
            this.chbDebug.Size = new System.Drawing.Size(127, 17);
            this.chbDebug.TabIndex = 0;
            this.chbDebug.Text = "Log debug messages";
            this.chbDebug.UseVisualStyleBackColor = true;
            this.chbDebug.CheckedChanged += new System.EventHandler(this.chbDebug_CheckedChanged);
            // 
            // btnSave
            // 
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSave.Location = new System.Drawing.Point(850, 442);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 29);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // tabRules
            // 
            this.tabRules.Controls.Add(this.tableLayoutMain);
            this.tabRules.Location = new System.Drawing.Point(4, 22);
            this.tabRules.Name = "tabRules";
            this.tabRules.Padding = new System.Windows.Forms.Padding(3);
            this.tabRules.Size = new System.Drawing.Size(934, 480);
            this.tabRules.TabIndex = 0;
            this.tabRules.Text = "Rules";
            this.tabRules.UseVisualStyleBackColor = true;
            // 
            // tableLayoutMain
            // 
            this.tableLayoutMain.ColumnCount = 2;
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutMain.Controls.Add(this.groupBoxOperation, 1, 1);
            this.tableLayoutMain.Controls.Add(this.groupBoxDefSettings, 1, 0);
            this.tableLayoutMain.Controls.Add(this.groupBoxOperations, 0, 1);
            this.tableLayoutMain.Controls.Add(this.groupBoxDev, 0, 0);
            this.tableLayoutMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutMain.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutMain.Name = "tableLayoutMain";
            this.tableLayoutMain.RowCount = 2;
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutMain.Size = new System.Drawing.Size(928, 474);
            this.tableLayoutMain.TabIndex = 7;
            // 
            // groupBoxOperation
            // 
            this.groupBoxOperation.Controls.Add(this.listViewOperation);
            this.groupBoxOperation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxOperation.Location = new System.Drawing.Point(467, 240);
            this.groupBoxOperation.Name = "groupBoxOperation";
            this.groupBoxOperation.Size = new System.Drawing.Size(458, 231);
            this.groupBoxOperation.TabIndex = 5;
            this.groupBoxOperation.TabStop = false;
            this.groupBoxOperation.Text = "Operation";
            // 
            // listViewOperation
            // 
            this.listViewOperation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewOperation.GridLines = true;
            this.listViewOperation.HideSelection = false;
            this.listViewOperation.Location = new System.Drawing.Point(3, 16);
            this.listViewOperation.MultiSelect = false;
            this.listViewOperation.Name = "listViewOperation";
            this.listViewOperation.Size = new System.Drawing.Size(452, 212);
            this.listViewOperation.TabIndex = 0;
            this.listViewOperation.UseCompatibleStateImageBehavior = false;
            this.listViewOperation.View = System.Windows.Forms.View.Details;
            // 
            // groupBoxDefSettings
            // 
            this.groupBoxDefSettings.Controls.Add(this.listViewDefSettings);
            this.groupBoxDefSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxDefSettings.Location = new System.Drawing.Point(467, 3);
            this.groupBoxDefSettings.Name = "groupBoxDefSettings";
            this.groupBoxDefSettings.Size = new System.Drawing.Size(458, 231);
            this.groupBoxDefSettings.TabIndex = 3;
            this.groupBoxDefSettings.TabStop = false;
            this.groupBoxDefSettings.Text = "Default Settings";
            // 
            // listViewDefSettings
            // 
            this.listViewDefSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewDefSettings.GridLines = true;
            this.listViewDefSettings.HideSelection = false;
            this.listViewDefSettings.Location = new System.Drawing.Point(3, 16);
            this.listViewDefSettings.MultiSelect = false;
            this.listViewDefSettings.Name = "listViewDefSettings";
            this.listViewDefSettings.Size = new System.Drawing.Size(452, 212);
            this.listViewDefSettings.TabIndex = 0;
            this.listViewDefSettings.UseCompatibleStateImageBehavior = false;
            this.listViewDefSettings.View = System.Windows.Forms.View.Details;
            // 
            // groupBoxOperations
            // 
            this.groupBoxOperations.Controls.Add(this.tableLayoutPanel1);
            this.groupBoxOperations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxOperations.Location = new System.Drawing.Point(3, 240);
            this.groupBoxOperations.Name = "groupBoxOperations";
            this.groupBoxOperations.Size = new System.Drawing.Size(458, 231);
            this.groupBoxOperations.TabIndex = 2;
            this.groupBoxOperations.TabStop = false;
            this.groupBoxOperations.Text = "Operations";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel1.Controls.Add(this.btnEditOper, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnAddOper, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.listViewOperations, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnDelOper, 2, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(452, 212);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // btnEditOper
            // 
            this.btnEditOper.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnEditOper.Location = new System.Drawing.Point(295, 184);
            this.btnEditOper.Name = "btnEditOper";
            this.btnEditOper.Size = new System.Drawing.Size(74, 25);
            this.btnEditOper.TabIndex = 3;
            this.btnEditOper.Text = "Edit";
            this.btnEditOper.UseVisualStyleBackColor = true;
            this.btnEditOper.Click += new System.EventHandler(this.btnEditOper_Click);
            // 
            // btnAddOper
            // 
            this.btnAddOper.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnAddOper.Location = new System.Drawing.Point(215, 184);
            this.btnAddOper.Name = "btnAddOper";
            this.btnAddOper.Size = new System.Drawing.Size(74, 25);
            this.btnAddOper.TabIndex = 2;
            this.btnAddOper.Text = "Add";
            this.btnAddOper.UseVisualStyleBackColor = true;
            this.btnAddOper.Click += new System.EventHandler(this.btnAddOper_Click);
            // 
            // listViewOperations
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.listViewOperations, 3);
            this.listViewOperations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewOperations.FullRowSelect = true;
            this.listViewOperations.HideSelection = false;
            this.listViewOperations.Location = new System.Drawing.Point(3, 3);
            this.listViewOperations.MultiSelect = false;
            this.listViewOperations.Name = "listViewOperations";
            this.listViewOperations.Size = new System.Drawing.Size(446, 175);
            this.listViewOperations.TabIndex = 0;
            this.listViewOperations.UseCompatibleStateImageBehavior = false;
            this.listViewOperations.SelectedIndexChanged += new System.EventHandler(this.listViewOperations_SelectedIndexChanged);
            // 
            // btnDelOper
            // 
            this.btnDelOper.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnDelOper.Location = new System.Drawing.Point(375, 184);
            this.btnDelOper.Name = "btnDelOper";
            this.btnDelOper.Size = new System.Drawing.Size(74, 25);
            this.btnDelOper.TabIndex = 1;
            this.btnDelOper.Text = "Delete";
            this.btnDelOper.UseVisualStyleBackColor = true;
            this.btnDelOper.Click += new System.EventHandler(this.btnDelOper_Click);
            // 
            // groupBoxDev
            // 
            this.groupBoxDev.Controls.Add(this.tableLayoutDevs);
            this.groupBoxDev.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxDev.Location = new System.Drawing.Point(3, 3);
            this.groupBoxDev.Name = "groupBoxDev";
            this.groupBoxDev.Size = new System.Drawing.Size(458, 231);
            this.groupBoxDev.TabIndex = 1;
            this.groupBoxDev.TabStop = false;
            this.groupBoxDev.Text = "Devices";
            // 
            // tableLayoutDevs
            // 
            this.tableLayoutDevs.ColumnCount = 3;
            this.tableLayoutDevs.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutDevs.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutDevs.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutDevs.Controls.Add(this.btnAddDev, 0, 1);
            this.tableLayoutDevs.Controls.Add(this.btnDelDev, 2, 1);
            this.tableLayoutDevs.Controls.Add(this.btnEditDev, 1, 1);
            this.tableLayoutDevs.Controls.Add(this.listViewDevs, 0, 0);
            this.tableLayoutDevs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutDevs.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutDevs.Name = "tableLayoutDevs";
            this.tableLayoutDevs.RowCount = 2;
            this.tableLayoutDevs.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutDevs.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tableLayoutDevs.Size = new System.Drawing.Size(452, 212);
            this.tableLayoutDevs.TabIndex = 7;
            // 
            // btnAddDev
            // 
            this.btnAddDev.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnAddDev.Location = new System.Drawing.Point(214, 184);
            this.btnAddDev.Name = "btnAddDev";
            this.btnAddDev.Size = new System.Drawing.Size(75, 25);
            this.btnAddDev.TabIndex = 5;
            this.btnAddDev.Text = "&Add";
            this.btnAddDev.UseVisualStyleBackColor = true;
            this.btnAddDev.Click += new System.EventHandler(this.btnAddDev_Click);
            // 
            // btnDelDev
            // 
            this.btnDelDev.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnDelDev.Location = new System.Drawing.Point(375, 184);
            this.btnDelDev.Name = "btnDelDev";
            this.btnDelDev.Size = new System.Drawing.Size(74, 25);
            this.btnDelDev.TabIndex = 1;
            this.btnDelDev.Text = "&Delete";
            this.btnDelDev.UseVisualStyleBackColor = true;
            this.btnDelDev.Click += new System.EventHandler(this.btnDelDev_Click);
            // 
            // btnEditDev
            // 
            this.btnEditDev.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnEditDev.Location = new System.Drawing.Point(295, 184);
            this.btnEditDev.Name = "btnEditDev";
            this.btnEditDev.Size = new System.Drawing.Size(74, 25);
            this.btnEditDev.TabIndex = 6;
            this.btnEditDev.Text = "&Edit";
            this.btnEditDev.UseVisualStyleBackColor = true;
            this.btnEditDev.Click += new System.EventHandler(this.btnEditDev_Click);
            // 
            // listViewDevs
            // 
            this.listViewDevs.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.DeviceName,
            this.SourceIP});
            this.tableLayoutDevs.SetColumnSpan(this.listViewDevs, 3);
            this.listViewDevs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewDevs.FullRowSelect = true;
            this.listViewDevs.HideSelection = false;
            this.listViewDevs.Location = new System.Drawing.Point(3, 3);
            this.listViewDevs.MultiSelect = false;
            this.listViewDevs.Name = "listViewDevs";
            this.listViewDevs.Size = new System.Drawing.Size(446, 175);
            this.listViewDevs.TabIndex = 0;
            this.listViewDevs.UseCompatibleStateImageBehavior = false;
            this.listViewDevs.SelectedIndexChanged += new System.EventHandler(this.listViewDevs_SelectedIndexChanged);
            // 
            // DeviceName
            // 
            this.DeviceName.Text = "DeviceName";
            // 
            // SourceIP
            // 
            this.SourceIP.Text = "SourceIP";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(942, 506);
            this.Controls.Add(this.tabMain);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "LT Auditor+ Syslog Server Config Application";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.tabMain.ResumeLayout(false);
            this.tabSettings.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridMessages)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.debugGroupBox.ResumeLayout(false);
            this.debugGroupBox.PerformLayout();
            this.tabRules.ResumeLayout(false);
            this.tableLayoutMain.ResumeLayout(false);
            this.groupBoxOperation.ResumeLayout(false);
            this.groupBoxDefSettings.ResumeLayout(false);
            this.groupBoxOperations.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.groupBoxDev.ResumeLayout(false);
            this.tableLayoutDevs.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tabRules;
        private System.Windows.Forms.TableLayoutPanel tableLayoutMain;
        private System.Windows.Forms.GroupBox groupBoxOperation;
        private System.Windows.Forms.ListView listViewOperation;
        private System.Windows.Forms.GroupBox groupBoxDefSettings;
        private System.Windows.Forms.ListView listViewDefSettings;
        private System.Windows.Forms.GroupBox groupBoxOperations;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button btnEditOper;
        private System.Windows.Forms.Button btnAddOper;
        private System.Windows.Forms.ListView listViewOperations;
        private System.Windows.Forms.Button btnDelOper;
        private System.Windows.Forms.GroupBox groupBoxDev;
        private System.Windows.Forms.TableLayoutPanel tableLayoutDevs;
        private System.Windows.Forms.Button btnAddDev;
        private System.Windows.Forms.Button btnDelDev;
        private System.Windows.Forms.Button btnEditDev;
        private System.Windows.Forms.ListView listViewDevs;
        private System.Windows.Forms.ColumnHeader DeviceName;
        private System.Windows.Forms.ColumnHeader SourceIP;
        private System.Windows.Forms.TabPage tabSettings;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbtUDP;
        private System.Windows.Forms.RadioButton rbtTCP;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txtProcessorThreads;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtPort;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox chbUseAsnyProcess;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtMaxEventsPerThread;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox txtTargetEventLogSource;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtTargetEventLog;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtMessageOffset;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.CheckBox chbUseCustomLogForRawMessages;
        private System.Windows.Forms.CheckBox chbUseRuleFile;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtCustomeEventLogSource;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtCustomEventLog;
        private System.Windows.Forms.GroupBox debugGroupBox;
        private System.Windows.Forms.CheckBox chbDebug;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.DataGridView dataGridMessages;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.DataGridViewTextBoxColumn Contains;
        private System.Windows.Forms.DataGridViewTextBoxColumn EventID;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtIntervalForMeasurement;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox textExclude;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.RadioButton rdoAll;
        private System.Windows.Forms.TextBox txtDefaultId;
        private System.Windows.Forms.RadioButton rdoCustom;
    }
}
