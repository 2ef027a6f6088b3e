namespace ScanndyDownload {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Threading;
    using System.Resources;
    using System.IO.Ports;
    using Microsoft.Win32;
    using System.Data;

	public partial class MainForm : System.Windows.Forms.Form {
		private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.Status = new System.Windows.Forms.TextBox();
            this.dlgFileDl = new System.Windows.Forms.OpenFileDialog();
            this.Monitor = new System.Windows.Forms.TextBox();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.timerConnected = new System.Windows.Forms.Timer(this.components);
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btnHelp = new System.Windows.Forms.Button();
            this.linkLabel = new System.Windows.Forms.LinkLabel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnComRefresh = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbxComBps = new System.Windows.Forms.ComboBox();
            this.btnDisconnect = new System.Windows.Forms.Button();
            this.btnRestart = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbxComPort = new System.Windows.Forms.ComboBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.cbxDebugLog = new System.Windows.Forms.CheckBox();
            this.btnFwUpdate = new System.Windows.Forms.Button();
            this.btnConfig = new System.Windows.Forms.Button();
            this.tbxPathUl = new System.Windows.Forms.TextBox();
            this.btnUpload = new System.Windows.Forms.Button();
            this.btnPathUl = new System.Windows.Forms.Button();
            this.cbxEraseScdyDataUl = new System.Windows.Forms.CheckBox();
            this.tbxMemBankUl = new System.Windows.Forms.TextBox();
            this.cbxNotifyUlDone = new System.Windows.Forms.CheckBox();
            this.rbtnAppend = new System.Windows.Forms.RadioButton();
            this.rbtnOverwrite = new System.Windows.Forms.RadioButton();
            this.tbxPathDl = new System.Windows.Forms.TextBox();
            this.btnDownload = new System.Windows.Forms.Button();
            this.btnPathDl = new System.Windows.Forms.Button();
            this.cbxDate = new System.Windows.Forms.CheckBox();
            this.cbxOpenDefaultApp = new System.Windows.Forms.CheckBox();
            this.cbxEraseScdyDataDl = new System.Windows.Forms.CheckBox();
            this.cbxExcel = new System.Windows.Forms.CheckBox();
            this.tbxDelim = new System.Windows.Forms.TextBox();
            this.tbxMemBankDl = new System.Windows.Forms.TextBox();
            this.cbxAutoDl = new System.Windows.Forms.CheckBox();
            this.cbxId = new System.Windows.Forms.CheckBox();
            this.cbxNotifyDlDone = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tabPageDataUpload = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.btnUploadStop = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.tabPageDataDownload = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.dataTransferDelay = new System.Windows.Forms.TextBox();
            this.dataTransferDelayCheck = new System.Windows.Forms.CheckBox();
            this.btnDownloadCancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.grpWriteMode = new System.Windows.Forms.GroupBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.dlgFileUl = new System.Windows.Forms.OpenFileDialog();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPageDataUpload.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.tabPageDataDownload.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.grpWriteMode.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Status
            // 
            this.Status.AccessibleDescription = null;
            this.Status.AccessibleName = null;
            resources.ApplyResources(this.Status, "Status");
            ((System.Windows.Forms.TextBoxBase)(this.Status)).BackgroundImage = null;
            this.Status.Font = null;
            this.Status.Name = "Status";
            this.Status.ReadOnly = true;
            this.toolTip.SetToolTip(this.Status, resources.GetString("Status.ToolTip"));
            // 
            // dlgFileDl
            // 
            this.dlgFileDl.CheckFileExists = false;
            this.dlgFileDl.DefaultExt = "txt";
            resources.ApplyResources(this.dlgFileDl, "dlgFileDl");
            this.dlgFileDl.RestoreDirectory = true;
            // 
            // Monitor
            // 
            this.Monitor.AccessibleDescription = null;
            this.Monitor.AccessibleName = null;
            resources.ApplyResources(this.Monitor, "Monitor");
            this.Monitor.BackColor = System.Drawing.Color.Black;
            ((System.Windows.Forms.TextBoxBase)(this.Monitor)).BackgroundImage = null;
            this.Monitor.Font = null;
            this.Monitor.ForeColor = System.Drawing.Color.LimeGreen;
            this.Monitor.Name = "Monitor";
            this.Monitor.TabStop = false;
            this.toolTip.SetToolTip(this.Monitor, resources.GetString("Monitor.ToolTip"));
            // 
            // progressBar
            // 
            this.progressBar.AccessibleDescription = null;
            this.progressBar.AccessibleName = null;
            resources.ApplyResources(this.progressBar, "progressBar");
            this.progressBar.BackgroundImage = null;
            this.progressBar.Font = null;
            this.progressBar.Name = "progressBar";
            this.progressBar.Step = 1;
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.toolTip.SetToolTip(this.progressBar, resources.GetString("progressBar.ToolTip"));
            // 
            // timerConnected
            // 
            this.timerConnected.Enabled = true;
            this.timerConnected.Interval = 1000;
            this.timerConnected.Tick += new System.EventHandler(this.timerConnected_Tick);
            // 
            // groupBox4
            // 
            this.groupBox4.AccessibleDescription = null;
            this.groupBox4.AccessibleName = null;
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.BackgroundImage = null;
            this.groupBox4.Controls.Add(this.btnHelp);
            this.groupBox4.Controls.Add(this.linkLabel);
            this.groupBox4.Font = null;
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            this.toolTip.SetToolTip(this.groupBox4, resources.GetString("groupBox4.ToolTip"));
            // 
            // btnHelp
            // 
            this.btnHelp.AccessibleDescription = null;
            this.btnHelp.AccessibleName = null;
            resources.ApplyResources(this.btnHelp, "btnHelp");
            this.btnHelp.BackgroundImage = null;
            this.btnHelp.Font = null;
            this.btnHelp.Name = "btnHelp";
            this.toolTip.SetToolTip(this.btnHelp, resources.GetString("btnHelp.ToolTip"));
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // linkLabel
            // 
            this.linkLabel.AccessibleDescription = null;
            this.linkLabel.AccessibleName = null;
            resources.ApplyResources(this.linkLabel, "linkLabel");
            this.linkLabel.Font = null;
            this.linkLabel.Name = "linkLabel";
            this.linkLabel.TabStop = true;
            this.linkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_LinkClicked);
            this.toolTip.SetToolTip(this.linkLabel, resources.GetString("linkLabel.ToolTip"));
            // 
            // groupBox3
            // 
            this.groupBox3.AccessibleDescription = null;
            this.groupBox3.AccessibleName = null;
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.BackgroundImage = null;
            this.groupBox3.Controls.Add(this.btnComRefresh);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.cmbxComBps);
            this.groupBox3.Controls.Add(this.btnDisconnect);
            this.groupBox3.Controls.Add(this.btnRestart);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.cmbxComPort);
            this.groupBox3.Font = null;
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            this.toolTip.SetToolTip(this.groupBox3, resources.GetString("groupBox3.ToolTip"));
            // 
            // btnComRefresh
            // 
            this.btnComRefresh.AccessibleDescription = null;
            this.btnComRefresh.AccessibleName = null;
            resources.ApplyResources(this.btnComRefresh, "btnComRefresh");
            this.btnComRefresh.Font = null;
            this.btnComRefresh.Name = "btnComRefresh";
            this.toolTip.SetToolTip(this.btnComRefresh, resources.GetString("btnComRefresh.ToolTip"));
            this.btnComRefresh.UseVisualStyleBackColor = true;
            this.btnComRefresh.Click += new System.EventHandler(this.btnComRefresh_Click);
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Font = null;
            this.label4.Name = "label4";
            this.toolTip.SetToolTip(this.label4, resources.GetString("label4.ToolTip"));
            // 
            // cmbxComBps
            // 
            this.cmbxComBps.AccessibleDescription = null;
            this.cmbxComBps.AccessibleName = null;
            resources.ApplyResources(this.cmbxComBps, "cmbxComBps");
            this.cmbxComBps.BackgroundImage = null;
            this.cmbxComBps.Font = null;
            this.cmbxComBps.Items.AddRange(new object[] {
            resources.GetString("cmbxComBps.Items"),
            resources.GetString("cmbxComBps.Items1"),
            resources.GetString("cmbxComBps.Items2")});
            this.cmbxComBps.Name = "cmbxComBps";
            this.toolTip.SetToolTip(this.cmbxComBps, resources.GetString("cmbxComBps.ToolTip"));
            this.cmbxComBps.SelectedIndexChanged += new System.EventHandler(this.cmbxComBps_SelectedIndexChanged);
            // 
            // btnDisconnect
            // 
            this.btnDisconnect.AccessibleDescription = null;
            this.btnDisconnect.AccessibleName = null;
            resources.ApplyResources(this.btnDisconnect, "btnDisconnect");
            this.btnDisconnect.BackgroundImage = null;
            this.btnDisconnect.Font = null;
            this.btnDisconnect.Name = "btnDisconnect";
            this.toolTip.SetToolTip(this.btnDisconnect, resources.GetString("btnDisconnect.ToolTip"));
            this.btnDisconnect.UseVisualStyleBackColor = true;
            this.btnDisconnect.Click += new System.EventHandler(this.btnDisconnect_Click);
            // 
            // btnRestart
            // 
            this.btnRestart.AccessibleDescription = null;
            this.btnRestart.AccessibleName = null;
            resources.ApplyResources(this.btnRestart, "btnRestart");
            this.btnRestart.BackgroundImage = null;
            this.btnRestart.Font = null;
            this.btnRestart.Name = "btnRestart";
            this.toolTip.SetToolTip(this.btnRestart, resources.GetString("btnRestart.ToolTip"));
            this.btnRestart.UseVisualStyleBackColor = true;
            this.btnRestart.Click += new System.EventHandler(this.btnRestart_Click);
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            this.toolTip.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
            // 
            // cmbxComPort
            // 
            this.cmbxComPort.AccessibleDescription = null;
            this.cmbxComPort.AccessibleName = null;
            resources.ApplyResources(this.cmbxComPort, "cmbxComPort");
            this.cmbxComPort.BackgroundImage = null;
            this.cmbxComPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbxComPort.Font = null;
            this.cmbxComPort.Name = "cmbxComPort";
            this.toolTip.SetToolTip(this.cmbxComPort, resources.GetString("cmbxComPort.ToolTip"));
            this.cmbxComPort.SelectedIndexChanged += new System.EventHandler(this.cmbxComPort_SelectedIndexChanged);
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 8000;
            this.toolTip.InitialDelay = 500;
            this.toolTip.ReshowDelay = 100;
            // 
            // cbxDebugLog
            // 
            this.cbxDebugLog.AccessibleDescription = null;
            this.cbxDebugLog.AccessibleName = null;
            resources.ApplyResources(this.cbxDebugLog, "cbxDebugLog");
            this.cbxDebugLog.BackgroundImage = null;
            this.cbxDebugLog.Font = null;
            this.cbxDebugLog.Name = "cbxDebugLog";
            this.toolTip.SetToolTip(this.cbxDebugLog, resources.GetString("cbxDebugLog.ToolTip"));
            this.cbxDebugLog.UseVisualStyleBackColor = true;
            this.cbxDebugLog.CheckedChanged += new System.EventHandler(this.cbxDebugLog_CheckedChanged_1);
            // 
            // btnFwUpdate
            // 
            this.btnFwUpdate.AccessibleDescription = null;
            this.btnFwUpdate.AccessibleName = null;
            resources.ApplyResources(this.btnFwUpdate, "btnFwUpdate");
            this.btnFwUpdate.BackgroundImage = null;
            this.btnFwUpdate.Font = null;
            this.btnFwUpdate.Name = "btnFwUpdate";
            this.toolTip.SetToolTip(this.btnFwUpdate, resources.GetString("btnFwUpdate.ToolTip"));
            this.btnFwUpdate.UseVisualStyleBackColor = true;
            this.btnFwUpdate.Click += new System.EventHandler(this.btnFwUpdate_Click);
            // 
            // btnConfig
            // 
            this.btnConfig.AccessibleDescription = null;
            this.btnConfig.AccessibleName = null;
            resources.ApplyResources(this.btnConfig, "btnConfig");
            this.btnConfig.BackgroundImage = null;
            this.btnConfig.Font = null;
            this.btnConfig.Name = "btnConfig";
            this.toolTip.SetToolTip(this.btnConfig, resources.GetString("btnConfig.ToolTip"));
            this.btnConfig.UseVisualStyleBackColor = true;
            this.btnConfig.Click += new System.EventHandler(this.btnConfig_Click);
            // 
            // tbxPathUl
            // 
            this.tbxPathUl.AccessibleDescription = null;
            this.tbxPathUl.AccessibleName = null;
            resources.ApplyResources(this.tbxPathUl, "tbxPathUl");
            ((System.Windows.Forms.TextBoxBase)(this.tbxPathUl)).BackgroundImage = null;
            this.tbxPathUl.Font = null;
            this.tbxPathUl.Name = "tbxPathUl";
            this.toolTip.SetToolTip(this.tbxPathUl, resources.GetString("tbxPathUl.ToolTip"));
            // 
            // btnUpload
            // 
            this.btnUpload.AccessibleDescription = null;
            this.btnUpload.AccessibleName = null;
            resources.ApplyResources(this.btnUpload, "btnUpload");
            this.btnUpload.BackgroundImage = null;
            this.btnUpload.Font = null;
            this.btnUpload.Name = "btnUpload";
            this.toolTip.SetToolTip(this.btnUpload, resources.GetString("btnUpload.ToolTip"));
            this.btnUpload.UseVisualStyleBackColor = true;
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // btnPathUl
            // 
            this.btnPathUl.AccessibleDescription = null;
            this.btnPathUl.AccessibleName = null;
            resources.ApplyResources(this.btnPathUl, "btnPathUl");
            this.btnPathUl.BackgroundImage = null;
            this.btnPathUl.Font = null;
            this.btnPathUl.Name = "btnPathUl";
            this.toolTip.SetToolTip(this.btnPathUl, resources.GetString("btnPathUl.ToolTip"));
            this.btnPathUl.UseVisualStyleBackColor = true;
            this.btnPathUl.Click += new System.EventHandler(this.btnPathUl_Click);
            // 
            // cbxEraseScdyDataUl
            // 
            this.cbxEraseScdyDataUl.AccessibleDescription = null;
            this.cbxEraseScdyDataUl.AccessibleName = null;
            resources.ApplyResources(this.cbxEraseScdyDataUl, "cbxEraseScdyDataUl");
            this.cbxEraseScdyDataUl.BackgroundImage = null;
            this.cbxEraseScdyDataUl.Checked = true;
            this.cbxEraseScdyDataUl.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxEraseScdyDataUl.Font = null;
            this.cbxEraseScdyDataUl.Name = "cbxEraseScdyDataUl";
            this.toolTip.SetToolTip(this.cbxEraseScdyDataUl, resources.GetString("cbxEraseScdyDataUl.ToolTip"));
            this.cbxEraseScdyDataUl.UseVisualStyleBackColor = true;
            // 
            // tbxMemBankUl
            // 
            this.tbxMemBankUl.AccessibleDescription = null;
            this.tbxMemBankUl.AccessibleName = null;
            resources.ApplyResources(this.tbxMemBankUl, "tbxMemBankUl");
            ((System.Windows.Forms.TextBoxBase)(this.tbxMemBankUl)).BackgroundImage = null;
            this.tbxMemBankUl.Font = null;
            this.tbxMemBankUl.Name = "tbxMemBankUl";
            this.toolTip.SetToolTip(this.tbxMemBankUl, resources.GetString("tbxMemBankUl.ToolTip"));
            // 
            // cbxNotifyUlDone
            // 
            this.cbxNotifyUlDone.AccessibleDescription = null;
            this.cbxNotifyUlDone.AccessibleName = null;
            resources.ApplyResources(this.cbxNotifyUlDone, "cbxNotifyUlDone");
            this.cbxNotifyUlDone.BackgroundImage = null;
            this.cbxNotifyUlDone.Font = null;
            this.cbxNotifyUlDone.Name = "cbxNotifyUlDone";
            this.toolTip.SetToolTip(this.cbxNotifyUlDone, resources.GetString("cbxNotifyUlDone.ToolTip"));
            this.cbxNotifyUlDone.UseVisualStyleBackColor = true;
            // 
            // rbtnAppend
            // 
            this.rbtnAppend.AccessibleDescription = null;
            this.rbtnAppend.AccessibleName = null;
            resources.ApplyResources(this.rbtnAppend, "rbtnAppend");
            this.rbtnAppend.BackgroundImage = null;
            this.rbtnAppend.Checked = true;
            this.rbtnAppend.Font = null;
            this.rbtnAppend.Name = "rbtnAppend";
            this.rbtnAppend.TabStop = true;
            this.toolTip.SetToolTip(this.rbtnAppend, resources.GetString("rbtnAppend.ToolTip"));
            this.rbtnAppend.UseVisualStyleBackColor = true;
            // 
            // rbtnOverwrite
            // 
            this.rbtnOverwrite.AccessibleDescription = null;
            this.rbtnOverwrite.AccessibleName = null;
            resources.ApplyResources(this.rbtnOverwrite, "rbtnOverwrite");
            this.rbtnOverwrite.BackgroundImage = null;
            this.rbtnOverwrite.Font = null;
            this.rbtnOverwrite.Name = "rbtnOverwrite";
            this.toolTip.SetToolTip(this.rbtnOverwrite, resources.GetString("rbtnOverwrite.ToolTip"));
            this.rbtnOverwrite.UseVisualStyleBackColor = true;
            // 
            // tbxPathDl
            // 
            this.tbxPathDl.AccessibleDescription = null;
            this.tbxPathDl.AccessibleName = null;
            resources.ApplyResources(this.tbxPathDl, "tbxPathDl");
            ((System.Windows.Forms.TextBoxBase)(this.tbxPathDl)).BackgroundImage = null;
            this.tbxPathDl.Font = null;
            this.tbxPathDl.Name = "tbxPathDl";
            this.toolTip.SetToolTip(this.tbxPathDl, resources.GetString("tbxPathDl.ToolTip"));
            // 
            // btnDownload
            // 
            this.btnDownload.AccessibleDescription = null;
            this.btnDownload.AccessibleName = null;
            resources.ApplyResources(this.btnDownload, "btnDownload");
            this.btnDownload.BackgroundImage = null;
            this.btnDownload.Font = null;
            this.btnDownload.Name = "btnDownload";
            this.toolTip.SetToolTip(this.btnDownload, resources.GetString("btnDownload.ToolTip"));
            this.btnDownload.UseVisualStyleBackColor = true;
            this.btnDownload.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnPathDl
            // 
            this.btnPathDl.AccessibleDescription = null;
            this.btnPathDl.AccessibleName = null;
            resources.ApplyResources(this.btnPathDl, "btnPathDl");
            this.btnPathDl.BackgroundImage = null;
            this.btnPathDl.Font = null;
            this.btnPathDl.Name = "btnPathDl";
            this.toolTip.SetToolTip(this.btnPathDl, resources.GetString("btnPathDl.ToolTip"));
            this.btnPathDl.UseVisualStyleBackColor = true;
            this.btnPathDl.Click += new System.EventHandler(this.btnPathDl_Click);
            // 
            // cbxDate
            // 
            this.cbxDate.AccessibleDescription = null;
            this.cbxDate.AccessibleName = null;
            resources.ApplyResources(this.cbxDate, "cbxDate");
            this.cbxDate.BackgroundImage = null;
            this.cbxDate.Checked = true;
            this.cbxDate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxDate.Font = null;
            this.cbxDate.Name = "cbxDate";
            this.toolTip.SetToolTip(this.cbxDate, resources.GetString("cbxDate.ToolTip"));
            this.cbxDate.UseVisualStyleBackColor = true;
            this.cbxDate.CheckedChanged += new System.EventHandler(this.cbxDate_CheckedChanged);
            // 
            // cbxOpenDefaultApp
            // 
            this.cbxOpenDefaultApp.AccessibleDescription = null;
            this.cbxOpenDefaultApp.AccessibleName = null;
            resources.ApplyResources(this.cbxOpenDefaultApp, "cbxOpenDefaultApp");
            this.cbxOpenDefaultApp.BackgroundImage = null;
            this.cbxOpenDefaultApp.Font = null;
            this.cbxOpenDefaultApp.Name = "cbxOpenDefaultApp";
            this.toolTip.SetToolTip(this.cbxOpenDefaultApp, resources.GetString("cbxOpenDefaultApp.ToolTip"));
            this.cbxOpenDefaultApp.UseVisualStyleBackColor = true;
            // 
            // cbxEraseScdyDataDl
            // 
            this.cbxEraseScdyDataDl.AccessibleDescription = null;
            this.cbxEraseScdyDataDl.AccessibleName = null;
            resources.ApplyResources(this.cbxEraseScdyDataDl, "cbxEraseScdyDataDl");
            this.cbxEraseScdyDataDl.BackgroundImage = null;
            this.cbxEraseScdyDataDl.Checked = true;
            this.cbxEraseScdyDataDl.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxEraseScdyDataDl.Font = null;
            this.cbxEraseScdyDataDl.Name = "cbxEraseScdyDataDl";
            this.toolTip.SetToolTip(this.cbxEraseScdyDataDl, resources.GetString("cbxEraseScdyDataDl.ToolTip"));
            this.cbxEraseScdyDataDl.UseVisualStyleBackColor = true;
            // 
            // cbxExcel
            // 
            this.cbxExcel.AccessibleDescription = null;
            this.cbxExcel.AccessibleName = null;
            resources.ApplyResources(this.cbxExcel, "cbxExcel");
            this.cbxExcel.BackgroundImage = null;
            this.cbxExcel.Font = null;
            this.cbxExcel.Name = "cbxExcel";
            this.toolTip.SetToolTip(this.cbxExcel, resources.GetString("cbxExcel.ToolTip"));
            this.cbxExcel.UseVisualStyleBackColor = true;
            this.cbxExcel.CheckStateChanged += new System.EventHandler(this.cbxExcel_CheckStateChanged);
            this.cbxExcel.CheckedChanged += new System.EventHandler(this.cbxExcel_CheckStateChanged);
            // 
            // tbxDelim
            // 
            this.tbxDelim.AccessibleDescription = null;
            this.tbxDelim.AccessibleName = null;
            resources.ApplyResources(this.tbxDelim, "tbxDelim");
            ((System.Windows.Forms.TextBoxBase)(this.tbxDelim)).BackgroundImage = null;
            this.tbxDelim.Font = null;
            this.tbxDelim.Name = "tbxDelim";
            this.toolTip.SetToolTip(this.tbxDelim, resources.GetString("tbxDelim.ToolTip"));
            // 
            // tbxMemBankDl
            // 
            this.tbxMemBankDl.AccessibleDescription = null;
            this.tbxMemBankDl.AccessibleName = null;
            resources.ApplyResources(this.tbxMemBankDl, "tbxMemBankDl");
            ((System.Windows.Forms.TextBoxBase)(this.tbxMemBankDl)).BackgroundImage = null;
            this.tbxMemBankDl.Font = null;
            this.tbxMemBankDl.Name = "tbxMemBankDl";
            this.toolTip.SetToolTip(this.tbxMemBankDl, resources.GetString("tbxMemBankDl.ToolTip"));
            // 
            // cbxAutoDl
            // 
            this.cbxAutoDl.AccessibleDescription = null;
            this.cbxAutoDl.AccessibleName = null;
            resources.ApplyResources(this.cbxAutoDl, "cbxAutoDl");
            this.cbxAutoDl.BackgroundImage = null;
            this.cbxAutoDl.Font = null;
            this.cbxAutoDl.Name = "cbxAutoDl";
            this.toolTip.SetToolTip(this.cbxAutoDl, resources.GetString("cbxAutoDl.ToolTip"));
            this.cbxAutoDl.UseVisualStyleBackColor = true;
            this.cbxAutoDl.CheckedChanged += new System.EventHandler(this.cbxAutoDl_CheckedChanged);
            // 
            // cbxId
            // 
            this.cbxId.AccessibleDescription = null;
            this.cbxId.AccessibleName = null;
            resources.ApplyResources(this.cbxId, "cbxId");
            this.cbxId.BackgroundImage = null;
            this.cbxId.Font = null;
            this.cbxId.Name = "cbxId";
            this.toolTip.SetToolTip(this.cbxId, resources.GetString("cbxId.ToolTip"));
            this.cbxId.UseVisualStyleBackColor = true;
            // 
            // cbxNotifyDlDone
            // 
            this.cbxNotifyDlDone.AccessibleDescription = null;
            this.cbxNotifyDlDone.AccessibleName = null;
            resources.ApplyResources(this.cbxNotifyDlDone, "cbxNotifyDlDone");
            this.cbxNotifyDlDone.BackgroundImage = null;
            this.cbxNotifyDlDone.Font = null;
            this.cbxNotifyDlDone.Name = "cbxNotifyDlDone";
            this.toolTip.SetToolTip(this.cbxNotifyDlDone, resources.GetString("cbxNotifyDlDone.ToolTip"));
            this.cbxNotifyDlDone.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.cbxDebugLog);
            this.groupBox1.Controls.Add(this.btnConfig);
            this.groupBox1.Controls.Add(this.btnFwUpdate);
            this.groupBox1.Font = null;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            this.toolTip.SetToolTip(this.groupBox1, resources.GetString("groupBox1.ToolTip"));
            // 
            // tabPageDataUpload
            // 
            this.tabPageDataUpload.AccessibleDescription = null;
            this.tabPageDataUpload.AccessibleName = null;
            resources.ApplyResources(this.tabPageDataUpload, "tabPageDataUpload");
            this.tabPageDataUpload.BackgroundImage = null;
            this.tabPageDataUpload.Controls.Add(this.groupBox5);
            this.tabPageDataUpload.Font = null;
            this.tabPageDataUpload.Name = "tabPageDataUpload";
            this.toolTip.SetToolTip(this.tabPageDataUpload, resources.GetString("tabPageDataUpload.ToolTip"));
            this.tabPageDataUpload.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.AccessibleDescription = null;
            this.groupBox5.AccessibleName = null;
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.BackgroundImage = null;
            this.groupBox5.Controls.Add(this.btnUploadStop);
            this.groupBox5.Controls.Add(this.cbxNotifyUlDone);
            this.groupBox5.Controls.Add(this.label6);
            this.groupBox5.Controls.Add(this.tbxMemBankUl);
            this.groupBox5.Controls.Add(this.cbxEraseScdyDataUl);
            this.groupBox5.Controls.Add(this.btnPathUl);
            this.groupBox5.Controls.Add(this.btnUpload);
            this.groupBox5.Controls.Add(this.tbxPathUl);
            this.groupBox5.Controls.Add(this.label8);
            this.groupBox5.Font = null;
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            this.toolTip.SetToolTip(this.groupBox5, resources.GetString("groupBox5.ToolTip"));
            // 
            // btnUploadStop
            // 
            this.btnUploadStop.AccessibleDescription = null;
            this.btnUploadStop.AccessibleName = null;
            resources.ApplyResources(this.btnUploadStop, "btnUploadStop");
            this.btnUploadStop.BackgroundImage = null;
            this.btnUploadStop.Font = null;
            this.btnUploadStop.Name = "btnUploadStop";
            this.toolTip.SetToolTip(this.btnUploadStop, resources.GetString("btnUploadStop.ToolTip"));
            this.btnUploadStop.UseVisualStyleBackColor = true;
            this.btnUploadStop.Click += new System.EventHandler(this.btnUploadStop_Click);
            // 
            // label6
            // 
            this.label6.AccessibleDescription = null;
            this.label6.AccessibleName = null;
            resources.ApplyResources(this.label6, "label6");
            this.label6.Font = null;
            this.label6.Name = "label6";
            this.toolTip.SetToolTip(this.label6, resources.GetString("label6.ToolTip"));
            // 
            // label8
            // 
            this.label8.AccessibleDescription = null;
            this.label8.AccessibleName = null;
            resources.ApplyResources(this.label8, "label8");
            this.label8.Font = null;
            this.label8.Name = "label8";
            this.toolTip.SetToolTip(this.label8, resources.GetString("label8.ToolTip"));
            // 
            // tabPageDataDownload
            // 
            this.tabPageDataDownload.AccessibleDescription = null;
            this.tabPageDataDownload.AccessibleName = null;
            resources.ApplyResources(this.tabPageDataDownload, "tabPageDataDownload");
            this.tabPageDataDownload.BackgroundImage = null;
            this.tabPageDataDownload.Controls.Add(this.groupBox2);
            this.tabPageDataDownload.Font = null;
            this.tabPageDataDownload.Name = "tabPageDataDownload";
            this.toolTip.SetToolTip(this.tabPageDataDownload, resources.GetString("tabPageDataDownload.ToolTip"));
            this.tabPageDataDownload.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.AccessibleDescription = null;
            this.groupBox2.AccessibleName = null;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BackgroundImage = null;
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.dataTransferDelay);
            this.groupBox2.Controls.Add(this.dataTransferDelayCheck);
            this.groupBox2.Controls.Add(this.btnDownloadCancel);
            this.groupBox2.Controls.Add(this.cbxNotifyDlDone);
            this.groupBox2.Controls.Add(this.cbxId);
            this.groupBox2.Controls.Add(this.cbxAutoDl);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.tbxMemBankDl);
            this.groupBox2.Controls.Add(this.tbxDelim);
            this.groupBox2.Controls.Add(this.cbxExcel);
            this.groupBox2.Controls.Add(this.cbxEraseScdyDataDl);
            this.groupBox2.Controls.Add(this.cbxOpenDefaultApp);
            this.groupBox2.Controls.Add(this.cbxDate);
            this.groupBox2.Controls.Add(this.btnPathDl);
            this.groupBox2.Controls.Add(this.btnDownload);
            this.groupBox2.Controls.Add(this.tbxPathDl);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.grpWriteMode);
            this.groupBox2.Font = null;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            this.toolTip.SetToolTip(this.groupBox2, resources.GetString("groupBox2.ToolTip"));
            this.groupBox2.Enter += new System.EventHandler(this.groupBox2_Enter);
            // 
            // label7
            // 
            this.label7.AccessibleDescription = null;
            this.label7.AccessibleName = null;
            resources.ApplyResources(this.label7, "label7");
            this.label7.Font = null;
            this.label7.Name = "label7";
            this.toolTip.SetToolTip(this.label7, resources.GetString("label7.ToolTip"));
            this.label7.Click += new System.EventHandler(this.label7_Click);
            // 
            // dataTransferDelay
            // 
            this.dataTransferDelay.AccessibleDescription = null;
            this.dataTransferDelay.AccessibleName = null;
            resources.ApplyResources(this.dataTransferDelay, "dataTransferDelay");
            ((System.Windows.Forms.TextBoxBase)(this.dataTransferDelay)).BackgroundImage = null;
            this.dataTransferDelay.Font = null;
            this.dataTransferDelay.Name = "dataTransferDelay";
            this.toolTip.SetToolTip(this.dataTransferDelay, resources.GetString("dataTransferDelay.ToolTip"));
            // 
            // dataTransferDelayCheck
            // 
            this.dataTransferDelayCheck.AccessibleDescription = null;
            this.dataTransferDelayCheck.AccessibleName = null;
            resources.ApplyResources(this.dataTransferDelayCheck, "dataTransferDelayCheck");
            this.dataTransferDelayCheck.BackgroundImage = null;
            this.dataTransferDelayCheck.Font = null;
            this.dataTransferDelayCheck.Name = "dataTransferDelayCheck";
            this.toolTip.SetToolTip(this.dataTransferDelayCheck, resources.GetString("dataTransferDelayCheck.ToolTip"));
            this.dataTransferDelayCheck.UseVisualStyleBackColor = true;
            this.dataTransferDelayCheck.CheckedChanged += new System.EventHandler(this.dataTransferCheckChanged);
            // 
            // btnDownloadCancel
            // 
            this.btnDownloadCancel.AccessibleDescription = null;
            this.btnDownloadCancel.AccessibleName = null;
            resources.ApplyResources(this.btnDownloadCancel, "btnDownloadCancel");
            this.btnDownloadCancel.BackgroundImage = null;
            this.btnDownloadCancel.Font = null;
            this.btnDownloadCancel.Name = "btnDownloadCancel";
            this.toolTip.SetToolTip(this.btnDownloadCancel, resources.GetString("btnDownloadCancel.ToolTip"));
            this.btnDownloadCancel.UseVisualStyleBackColor = true;
            this.btnDownloadCancel.Click += new System.EventHandler(this.btnDownloadCancel_Click);
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            this.toolTip.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            // 
            // label5
            // 
            this.label5.AccessibleDescription = null;
            this.label5.AccessibleName = null;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Font = null;
            this.label5.Name = "label5";
            this.toolTip.SetToolTip(this.label5, resources.GetString("label5.ToolTip"));
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Font = null;
            this.label3.Name = "label3";
            this.toolTip.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
            // 
            // grpWriteMode
            // 
            this.grpWriteMode.AccessibleDescription = null;
            this.grpWriteMode.AccessibleName = null;
            resources.ApplyResources(this.grpWriteMode, "grpWriteMode");
            this.grpWriteMode.BackgroundImage = null;
            this.grpWriteMode.Controls.Add(this.rbtnOverwrite);
            this.grpWriteMode.Controls.Add(this.rbtnAppend);
            this.grpWriteMode.Font = null;
            this.grpWriteMode.Name = "grpWriteMode";
            this.grpWriteMode.TabStop = false;
            this.toolTip.SetToolTip(this.grpWriteMode, resources.GetString("grpWriteMode.ToolTip"));
            // 
            // tabControl1
            // 
            this.tabControl1.AccessibleDescription = null;
            this.tabControl1.AccessibleName = null;
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.BackgroundImage = null;
            this.tabControl1.Controls.Add(this.tabPageDataDownload);
            this.tabControl1.Controls.Add(this.tabPageDataUpload);
            this.tabControl1.Font = null;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.toolTip.SetToolTip(this.tabControl1, resources.GetString("tabControl1.ToolTip"));
            // 
            // dlgFileUl
            // 
            this.dlgFileUl.CheckFileExists = false;
            this.dlgFileUl.DefaultExt = "txt";
            resources.ApplyResources(this.dlgFileUl, "dlgFileUl");
            this.dlgFileUl.RestoreDirectory = true;
            // 
            // MainForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.Status);
            this.Controls.Add(this.Monitor);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainFormClosing);
            this.groupBox4.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPageDataUpload.ResumeLayout(false);
            this.tabPageDataUpload.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.tabPageDataDownload.ResumeLayout(false);
            this.tabPageDataDownload.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.grpWriteMode.ResumeLayout(false);
            this.grpWriteMode.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
        private System.Windows.Forms.Button btnComRefresh;
        private System.Windows.Forms.TabPage tabPageDataUpload;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.CheckBox cbxNotifyUlDone;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbxMemBankUl;
        private System.Windows.Forms.CheckBox cbxEraseScdyDataUl;
        private System.Windows.Forms.Button btnPathUl;
        private System.Windows.Forms.Button btnUpload;
        private System.Windows.Forms.TextBox tbxPathUl;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TabPage tabPageDataDownload;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox cbxNotifyDlDone;
        private System.Windows.Forms.CheckBox cbxId;
        private System.Windows.Forms.CheckBox cbxAutoDl;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbxMemBankDl;
        private System.Windows.Forms.TextBox tbxDelim;
        private System.Windows.Forms.CheckBox cbxExcel;
        private System.Windows.Forms.CheckBox cbxEraseScdyDataDl;
        private System.Windows.Forms.CheckBox cbxOpenDefaultApp;
        private System.Windows.Forms.CheckBox cbxDate;
        private System.Windows.Forms.Button btnPathDl;
        private System.Windows.Forms.Button btnDownload;
        private System.Windows.Forms.TextBox tbxPathDl;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox grpWriteMode;
        private System.Windows.Forms.RadioButton rbtnOverwrite;
        private System.Windows.Forms.RadioButton rbtnAppend;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.Button btnDownloadCancel;
        private System.Windows.Forms.Button btnUploadStop;
        private System.Windows.Forms.TextBox dataTransferDelay;
        private System.Windows.Forms.CheckBox dataTransferDelayCheck;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox Status;
        private System.Windows.Forms.OpenFileDialog dlgFileDl;
        private System.Windows.Forms.TextBox Monitor;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Timer timerConnected;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.LinkLabel linkLabel;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btnDisconnect;
        private System.Windows.Forms.Button btnRestart;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbxComPort;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbxComBps;
        private OpenFileDialog dlgFileUl;
        private GroupBox groupBox1;
        private static string regkey = "HKEY_CURRENT_USER\\Software\\Fennelia\\ScanndyDownload\\";
        private CheckBox cbxDebugLog;
        private Button btnConfig;
        private System.Windows.Forms.Button btnFwUpdate;
        private System.ComponentModel.IContainer components;
    }
}
