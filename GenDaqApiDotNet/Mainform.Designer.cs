namespace GenDaqApiDotNet
{
    partial class Mainform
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
            this.groupConnection = new System.Windows.Forms.GroupBox();
            this.lblMainframeAddress = new System.Windows.Forms.Label();
            this.cbxMainframeAddress = new System.Windows.Forms.ComboBox();
            this.btnScan = new System.Windows.Forms.Button();
            this.btnConnect = new System.Windows.Forms.Button();
            this.btnDisconnect = new System.Windows.Forms.Button();
            this.ledConnected = new GenDaqApiDotNet.GreenLED();
            this.lblConnected = new System.Windows.Forms.Label();
            this.ledCommandStatus = new GenDaqApiDotNet.GreenLED();
            this.lblCommandStatus = new System.Windows.Forms.Label();
            this.groupSettings = new System.Windows.Forms.GroupBox();
            this.copyGifContainer1 = new GenDaqApiDotNet.CopyGifContainer();
            this.btnCopyBootToActive = new System.Windows.Forms.Button();
            this.btnCopyActiveToBoot = new System.Windows.Forms.Button();
            this.btnSaveSettingsToDisk = new System.Windows.Forms.Button();
            this.btnLoadSettingsFromDisk = new System.Windows.Forms.Button();
            this.acqControl1 = new GenDaqApiDotNet.AcqControl();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageMainframe = new System.Windows.Forms.TabPage();
            this.mainframeUserControl1 = new GenDaqApiDotNet.MainframeUserControl();
            this.tabPageTimebase = new System.Windows.Forms.TabPage();
            this.timebaseUserControl1 = new GenDaqApiDotNet.TimebaseUserControl();
            this.tabPageFieldbus = new System.Windows.Forms.TabPage();
            this.fieldbusUserControl1 = new GenDaqApiDotNet.FieldbusUserControl();
            this.tabPageCANAcq = new System.Windows.Forms.TabPage();
            this.canAcqUserControl1 = new GenDaqApiDotNet.UserControls.CANAcqUserControl();
            this.tabPageScalarValues = new System.Windows.Forms.TabPage();
            this.scalarValuesUserControl1 = new GenDaqApiDotNet.UserControls.ScalarValuesUserControl();
            this.tabPageTriggers = new System.Windows.Forms.TabPage();
            this.triggersUserControl1 = new GenDaqApiDotNet.UserControls.TriggersUserControl();
            this.groupConnection.SuspendLayout();
            this.groupSettings.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageMainframe.SuspendLayout();
            this.tabPageTimebase.SuspendLayout();
            this.tabPageFieldbus.SuspendLayout();
            this.tabPageCANAcq.SuspendLayout();
            this.tabPageScalarValues.SuspendLayout();
            this.tabPageTriggers.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupConnection
            // 
            this.groupConnection.Controls.Add(this.lblMainframeAddress);
            this.groupConnection.Controls.Add(this.cbxMainframeAddress);
            this.groupConnection.Controls.Add(this.btnScan);
            this.groupConnection.Controls.Add(this.btnConnect);
            this.groupConnection.Controls.Add(this.btnDisconnect);
            this.groupConnection.Controls.Add(this.ledConnected);
            this.groupConnection.Controls.Add(this.lblConnected);
            this.groupConnection.Controls.Add(this.ledCommandStatus);
            this.groupConnection.Controls.Add(this.lblCommandStatus);
            this.groupConnection.Location = new System.Drawing.Point(12, 12);
            this.groupConnection.Name = "groupConnection";
            this.groupConnection.Size = new System.Drawing.Size(470, 130);
            this.groupConnection.TabIndex = 0;
            this.groupConnection.TabStop = false;
            this.groupConnection.Text = "Connection";
            // 
            // lblMainframeAddress
            // 
            this.lblMainframeAddress.AutoSize = true;
            this.lblMainframeAddress.Location = new System.Drawing.Point(8, 27);
            this.lblMainframeAddress.Name = "lblMainframeAddress";
            this.lblMainframeAddress.Size = new System.Drawing.Size(98, 13);
            this.lblMainframeAddress.TabIndex = 0;
            this.lblMainframeAddress.Text = "Mainframe &address:";
            // 
            // cbxMainframeAddress
            // 
            this.cbxMainframeAddress.FormattingEnabled = true;
            this.cbxMainframeAddress.Location = new System.Drawing.Point(112, 24);
            this.cbxMainframeAddress.Name = "cbxMainframeAddress";
            this.cbxMainframeAddress.Size = new System.Drawing.Size(230, 21);
            this.cbxMainframeAddress.TabIndex = 1;
            // 
            // btnScan
            // 
            this.btnScan.Location = new System.Drawing.Point(350, 22);
            this.btnScan.Name = "btnScan";
            this.btnScan.Size = new System.Drawing.Size(110, 25);
            this.btnScan.TabIndex = 2;
            this.btnScan.Text = "S&can";
            this.btnScan.UseVisualStyleBackColor = true;
            this.btnScan.Click += new System.EventHandler(this.btnScan_Click);
            // 
            // btnConnect
            // 
            this.btnConnect.Location = new System.Drawing.Point(112, 55);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(110, 25);
            this.btnConnect.TabIndex = 3;
            this.btnConnect.Text = "C&onnect";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // btnDisconnect
            // 
            this.btnDisconnect.Location = new System.Drawing.Point(232, 55);
            this.btnDisconnect.Name = "btnDisconnect";
            this.btnDisconnect.Size = new System.Drawing.Size(110, 25);
            this.btnDisconnect.TabIndex = 4;
            this.btnDisconnect.Text = "&Disconnect";
            this.btnDisconnect.UseVisualStyleBackColor = true;
            this.btnDisconnect.Click += new System.EventHandler(this.btnDisconnect_Click);
            // 
            // ledConnected
            // 
            this.ledConnected.Location = new System.Drawing.Point(112, 95);
            this.ledConnected.Name = "ledConnected";
            this.ledConnected.Size = new System.Drawing.Size(18, 18);
            this.ledConnected.Status = GenDaqApiDotNet.GreenLED.LedStatus.Off;
            this.ledConnected.TabIndex = 5;
            // 
            // lblConnected
            // 
            this.lblConnected.AutoSize = true;
            this.lblConnected.Location = new System.Drawing.Point(136, 98);
            this.lblConnected.Name = "lblConnected";
            this.lblConnected.Size = new System.Drawing.Size(59, 13);
            this.lblConnected.TabIndex = 6;
            this.lblConnected.Text = "Connected";
            // 
            // ledCommandStatus
            // 
            this.ledCommandStatus.Location = new System.Drawing.Point(232, 95);
            this.ledCommandStatus.Name = "ledCommandStatus";
            this.ledCommandStatus.Size = new System.Drawing.Size(18, 18);
            this.ledCommandStatus.Status = GenDaqApiDotNet.GreenLED.LedStatus.Disabled;
            this.ledCommandStatus.TabIndex = 7;
            // 
            // lblCommandStatus
            // 
            this.lblCommandStatus.AutoSize = true;
            this.lblCommandStatus.Location = new System.Drawing.Point(256, 98);
            this.lblCommandStatus.Name = "lblCommandStatus";
            this.lblCommandStatus.Size = new System.Drawing.Size(85, 13);
            this.lblCommandStatus.TabIndex = 8;
            this.lblCommandStatus.Text = "Command status";
            // 
            // groupSettings
            // 
            this.groupSettings.Controls.Add(this.copyGifContainer1);
            this.groupSettings.Controls.Add(this.btnCopyBootToActive);
            this.groupSettings.Controls.Add(this.btnCopyActiveToBoot);
            this.groupSettings.Controls.Add(this.btnSaveSettingsToDisk);
            this.groupSettings.Controls.Add(this.btnLoadSettingsFromDisk);
            this.groupSettings.Location = new System.Drawing.Point(490, 12);
            this.groupSettings.Name = "groupSettings";
            this.groupSettings.Size = new System.Drawing.Size(630, 130);
            this.groupSettings.TabIndex = 1;
            this.groupSettings.TabStop = false;
            this.groupSettings.Text = "Settings";
            // 
            // copyGifContainer1
            // 
            this.copyGifContainer1.Location = new System.Drawing.Point(6, 17);
            this.copyGifContainer1.Mode = GenDaqApiDotNet.CopyGifContainer.CopyGifMode.Overview;
            this.copyGifContainer1.Name = "copyGifContainer1";
            this.copyGifContainer1.Size = new System.Drawing.Size(487, 108);
            this.copyGifContainer1.TabIndex = 0;
            // 
            // btnCopyBootToActive
            // 
            this.btnCopyBootToActive.Location = new System.Drawing.Point(500, 17);
            this.btnCopyBootToActive.Name = "btnCopyBootToActive";
            this.btnCopyBootToActive.Size = new System.Drawing.Size(122, 24);
            this.btnCopyBootToActive.TabIndex = 1;
            this.btnCopyBootToActive.Text = "&Boot to active";
            this.btnCopyBootToActive.UseVisualStyleBackColor = true;
            this.btnCopyBootToActive.Click += new System.EventHandler(this.btnCopyBootToActive_Click);
            // 
            // btnCopyActiveToBoot
            // 
            this.btnCopyActiveToBoot.Location = new System.Drawing.Point(500, 44);
            this.btnCopyActiveToBoot.Name = "btnCopyActiveToBoot";
            this.btnCopyActiveToBoot.Size = new System.Drawing.Size(122, 24);
            this.btnCopyActiveToBoot.TabIndex = 2;
            this.btnCopyActiveToBoot.Text = "Active to b&oot";
            this.btnCopyActiveToBoot.UseVisualStyleBackColor = true;
            this.btnCopyActiveToBoot.Click += new System.EventHandler(this.btnCopyActiveToBoot_Click);
            // 
            // btnSaveSettingsToDisk
            // 
            this.btnSaveSettingsToDisk.Location = new System.Drawing.Point(500, 71);
            this.btnSaveSettingsToDisk.Name = "btnSaveSettingsToDisk";
            this.btnSaveSettingsToDisk.Size = new System.Drawing.Size(122, 24);
            this.btnSaveSettingsToDisk.TabIndex = 3;
            this.btnSaveSettingsToDisk.Text = "Sa&ve to disk...";
            this.btnSaveSettingsToDisk.UseVisualStyleBackColor = true;
            this.btnSaveSettingsToDisk.Click += new System.EventHandler(this.btnSaveSettingsToDisk_Click);
            // 
            // btnLoadSettingsFromDisk
            // 
            this.btnLoadSettingsFromDisk.Location = new System.Drawing.Point(500, 98);
            this.btnLoadSettingsFromDisk.Name = "btnLoadSettingsFromDisk";
            this.btnLoadSettingsFromDisk.Size = new System.Drawing.Size(122, 24);
            this.btnLoadSettingsFromDisk.TabIndex = 4;
            this.btnLoadSettingsFromDisk.Text = "&Load from disk...";
            this.btnLoadSettingsFromDisk.UseVisualStyleBackColor = true;
            this.btnLoadSettingsFromDisk.Click += new System.EventHandler(this.btnLoadSettingsFromDisk_Click);
            // 
            // acqControl1
            // 
            this.acqControl1.Location = new System.Drawing.Point(12, 150);
            this.acqControl1.Name = "acqControl1";
            this.acqControl1.Size = new System.Drawing.Size(140, 615);
            this.acqControl1.Status = GenDaqApiDotNet.AcqControl.AcqStatus.Disabled;
            this.acqControl1.TabIndex = 2;
            this.acqControl1.OnPreviewClick += new System.EventHandler(this.acqControl1_OnPreviewClick);
            this.acqControl1.OnStopPreviewClick += new System.EventHandler(this.acqControl1_OnStopPreviewClick);
            this.acqControl1.OnRecordClick += new System.EventHandler(this.acqControl1_OnRecordClick);
            this.acqControl1.OnStartPauseClick += new System.EventHandler(this.acqControl1_OnStartPauseClick);
            this.acqControl1.OnStopClick += new System.EventHandler(this.acqControl1_OnStopClick);
            this.acqControl1.OnPauseClick += new System.EventHandler(this.acqControl1_OnPauseClick);
            this.acqControl1.OnResumeRecordingClick += new System.EventHandler(this.acqControl1_OnResumeRecordingClick);
            this.acqControl1.OnTriggerClick += new System.EventHandler(this.acqControl1_OnTriggerClick);
            this.acqControl1.OnHelpClick += new System.EventHandler(this.acqControl1_OnHelpClick);
            this.acqControl1.OnArmTriggerClick += new System.EventHandler(this.acqControl1_OnArmTriggerClick);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPageMainframe);
            this.tabControl1.Controls.Add(this.tabPageTimebase);
            this.tabControl1.Controls.Add(this.tabPageFieldbus);
            this.tabControl1.Controls.Add(this.tabPageCANAcq);
            this.tabControl1.Controls.Add(this.tabPageScalarValues);
            this.tabControl1.Controls.Add(this.tabPageTriggers);
            this.tabControl1.Location = new System.Drawing.Point(160, 150);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(960, 615);
            this.tabControl1.TabIndex = 3;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPageMainframe
            // 
            this.tabPageMainframe.Controls.Add(this.mainframeUserControl1);
            this.tabPageMainframe.Location = new System.Drawing.Point(4, 22);
            this.tabPageMainframe.Name = "tabPageMainframe";
            this.tabPageMainframe.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMainframe.Size = new System.Drawing.Size(952, 589);
            this.tabPageMainframe.TabIndex = 0;
            this.tabPageMainframe.Text = "Mainframe";
            this.tabPageMainframe.UseVisualStyleBackColor = true;
            // 
            // mainframeUserControl1
            // 
            this.mainframeUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainframeUserControl1.Location = new System.Drawing.Point(3, 3);
            this.mainframeUserControl1.Name = "mainframeUserControl1";
            this.mainframeUserControl1.Size = new System.Drawing.Size(946, 583);
            this.mainframeUserControl1.TabIndex = 0;
            // 
            // tabPageTimebase
            // 
            this.tabPageTimebase.Controls.Add(this.timebaseUserControl1);
            this.tabPageTimebase.Location = new System.Drawing.Point(4, 22);
            this.tabPageTimebase.Name = "tabPageTimebase";
            this.tabPageTimebase.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTimebase.Size = new System.Drawing.Size(952, 589);
            this.tabPageTimebase.TabIndex = 1;
            this.tabPageTimebase.Text = "Timebase";
            this.tabPageTimebase.UseVisualStyleBackColor = true;
            // 
            // timebaseUserControl1
            // 
            this.timebaseUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.timebaseUserControl1.Location = new System.Drawing.Point(3, 3);
            this.timebaseUserControl1.Name = "timebaseUserControl1";
            this.timebaseUserControl1.Size = new System.Drawing.Size(946, 583);
            this.timebaseUserControl1.TabIndex = 0;
            // 
            // tabPageFieldbus
            // 
            this.tabPageFieldbus.Controls.Add(this.fieldbusUserControl1);
            this.tabPageFieldbus.Location = new System.Drawing.Point(4, 22);
            this.tabPageFieldbus.Name = "tabPageFieldbus";
            this.tabPageFieldbus.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFieldbus.Size = new System.Drawing.Size(952, 589);
            this.tabPageFieldbus.TabIndex = 2;
            this.tabPageFieldbus.Text = "Fieldbus";
            this.tabPageFieldbus.UseVisualStyleBackColor = true;
            // 
            // fieldbusUserControl1
            // 
            this.fieldbusUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fieldbusUserControl1.Location = new System.Drawing.Point(3, 3);
            this.fieldbusUserControl1.Name = "fieldbusUserControl1";
            this.fieldbusUserControl1.Size = new System.Drawing.Size(946, 583);
            this.fieldbusUserControl1.TabIndex = 0;
            // 
            // tabPageCANAcq
            // 
            this.tabPageCANAcq.Controls.Add(this.canAcqUserControl1);
            this.tabPageCANAcq.Location = new System.Drawing.Point(4, 22);
            this.tabPageCANAcq.Name = "tabPageCANAcq";
            this.tabPageCANAcq.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCANAcq.Size = new System.Drawing.Size(952, 589);
            this.tabPageCANAcq.TabIndex = 3;
            this.tabPageCANAcq.Text = "CAN acquisition";
            this.tabPageCANAcq.UseVisualStyleBackColor = true;
            // 
            // canAcqUserControl1
            // 
            this.canAcqUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.canAcqUserControl1.Location = new System.Drawing.Point(3, 3);
            this.canAcqUserControl1.Name = "canAcqUserControl1";
            this.canAcqUserControl1.Size = new System.Drawing.Size(946, 583);
            this.canAcqUserControl1.TabIndex = 0;
            // 
            // tabPageScalarValues
            // 
            this.tabPageScalarValues.Controls.Add(this.scalarValuesUserControl1);
            this.tabPageScalarValues.Location = new System.Drawing.Point(4, 22);
            this.tabPageScalarValues.Name = "tabPageScalarValues";
            this.tabPageScalarValues.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageScalarValues.Size = new System.Drawing.Size(952, 589);
            this.tabPageScalarValues.TabIndex = 4;
            this.tabPageScalarValues.Text = "Scalar values";
            this.tabPageScalarValues.UseVisualStyleBackColor = true;
            // 
            // scalarValuesUserControl1
            // 
            this.scalarValuesUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scalarValuesUserControl1.Location = new System.Drawing.Point(3, 3);
            this.scalarValuesUserControl1.Name = "scalarValuesUserControl1";
            this.scalarValuesUserControl1.Size = new System.Drawing.Size(946, 583);
            this.scalarValuesUserControl1.TabIndex = 0;
            // 
            // tabPageTriggers
            // 
            this.tabPageTriggers.Controls.Add(this.triggersUserControl1);
            this.tabPageTriggers.Location = new System.Drawing.Point(4, 22);
            this.tabPageTriggers.Name = "tabPageTriggers";
            this.tabPageTriggers.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTriggers.Size = new System.Drawing.Size(952, 589);
            this.tabPageTriggers.TabIndex = 5;
            this.tabPageTriggers.Text = "Triggers";
            this.tabPageTriggers.UseVisualStyleBackColor = true;
            // 
            // triggersUserControl1
            // 
            this.triggersUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.triggersUserControl1.Location = new System.Drawing.Point(3, 3);
            this.triggersUserControl1.Name = "triggersUserControl1";
            this.triggersUserControl1.Size = new System.Drawing.Size(946, 583);
            this.triggersUserControl1.TabIndex = 0;
            // 
            // Mainform
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1132, 777);
            this.Controls.Add(this.groupConnection);
            this.Controls.Add(this.groupSettings);
            this.Controls.Add(this.acqControl1);
            this.Controls.Add(this.tabControl1);
            this.Name = "Mainform";
            this.Text = "GenDaqApiDotNet";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Mainform_FormClosing);
            this.groupConnection.ResumeLayout(false);
            this.groupConnection.PerformLayout();
            this.groupSettings.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPageMainframe.ResumeLayout(false);
            this.tabPageTimebase.ResumeLayout(false);
            this.tabPageFieldbus.ResumeLayout(false);
            this.tabPageCANAcq.ResumeLayout(false);
            this.tabPageScalarValues.ResumeLayout(false);
            this.tabPageTriggers.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupConnection;
        private System.Windows.Forms.Label lblMainframeAddress;
        private System.Windows.Forms.ComboBox cbxMainframeAddress;
        private System.Windows.Forms.Button btnScan;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.Button btnDisconnect;
        private GenDaqApiDotNet.GreenLED ledConnected;
        private System.Windows.Forms.Label lblConnected;
        private GenDaqApiDotNet.GreenLED ledCommandStatus;
        private System.Windows.Forms.Label lblCommandStatus;
        private System.Windows.Forms.GroupBox groupSettings;
        private GenDaqApiDotNet.CopyGifContainer copyGifContainer1;
        private System.Windows.Forms.Button btnCopyBootToActive;
        private System.Windows.Forms.Button btnCopyActiveToBoot;
        private System.Windows.Forms.Button btnSaveSettingsToDisk;
        private System.Windows.Forms.Button btnLoadSettingsFromDisk;
        private GenDaqApiDotNet.AcqControl acqControl1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageMainframe;
        private GenDaqApiDotNet.MainframeUserControl mainframeUserControl1;
        private System.Windows.Forms.TabPage tabPageTimebase;
        private GenDaqApiDotNet.TimebaseUserControl timebaseUserControl1;
        private System.Windows.Forms.TabPage tabPageFieldbus;
        private GenDaqApiDotNet.FieldbusUserControl fieldbusUserControl1;
        private System.Windows.Forms.TabPage tabPageCANAcq;
        private GenDaqApiDotNet.UserControls.CANAcqUserControl canAcqUserControl1;
        private System.Windows.Forms.TabPage tabPageScalarValues;
        private GenDaqApiDotNet.UserControls.ScalarValuesUserControl scalarValuesUserControl1;
        private System.Windows.Forms.TabPage tabPageTriggers;
        private GenDaqApiDotNet.UserControls.TriggersUserControl triggersUserControl1;
    }
}
