namespace GenDaqApiDotNet {
    partial class MainframeUserControl {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.chkTimeOutTriggerStatus = new System.Windows.Forms.CheckBox();
            this.txtTimeoutTriggerTime = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.chkUseTriggerArm = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtDiskSpaceAvailable = new System.Windows.Forms.TextBox();
            this.cbxUserMode = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtSyncStatus = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtSlotCount = new System.Windows.Forms.TextBox();
            this.btnMainframeHelper = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.txtDiskSpaceTotal = new System.Windows.Forms.TextBox();
            this.btnSetMainframeSettings = new System.Windows.Forms.Button();
            this.btnGetMainframeSttings = new System.Windows.Forms.Button();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.btnIdentifyOff = new System.Windows.Forms.Button();
            this.btnIdentifyOn = new System.Windows.Forms.Button();
            this.btnHelpIdentify = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.dtpMainframeTime = new System.Windows.Forms.DateTimePicker();
            this.dtpMainframeTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.label12 = new System.Windows.Forms.Label();
            this.txtFirmwareVersion = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtSerialNumber = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtMainframeName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtMainframeType = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox9.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.groupBox1);
            this.groupBox9.Controls.Add(this.chkUseTriggerArm);
            this.groupBox9.Controls.Add(this.label11);
            this.groupBox9.Controls.Add(this.txtDiskSpaceAvailable);
            this.groupBox9.Controls.Add(this.cbxUserMode);
            this.groupBox9.Controls.Add(this.label10);
            this.groupBox9.Controls.Add(this.label9);
            this.groupBox9.Controls.Add(this.txtSyncStatus);
            this.groupBox9.Controls.Add(this.label5);
            this.groupBox9.Controls.Add(this.txtSlotCount);
            this.groupBox9.Controls.Add(this.btnMainframeHelper);
            this.groupBox9.Controls.Add(this.label7);
            this.groupBox9.Controls.Add(this.txtDiskSpaceTotal);
            this.groupBox9.Location = new System.Drawing.Point(12, 14);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(301, 287);
            this.groupBox9.TabIndex = 4;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Mainframe";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.chkTimeOutTriggerStatus);
            this.groupBox1.Controls.Add(this.txtTimeoutTriggerTime);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(9, 173);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(264, 80);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Auto trigger";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(237, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(12, 13);
            this.label2.TabIndex = 16;
            this.label2.Text = "s";
            // 
            // chkTimeOutTriggerStatus
            // 
            this.chkTimeOutTriggerStatus.AutoSize = true;
            this.chkTimeOutTriggerStatus.Location = new System.Drawing.Point(110, 19);
            this.chkTimeOutTriggerStatus.Name = "chkTimeOutTriggerStatus";
            this.chkTimeOutTriggerStatus.Size = new System.Drawing.Size(93, 21);
            this.chkTimeOutTriggerStatus.TabIndex = 13;
            this.chkTimeOutTriggerStatus.Text = "&Time interval";
            this.chkTimeOutTriggerStatus.UseVisualStyleBackColor = true;
            // 
            // txtTimeoutTriggerTime
            // 
            this.txtTimeoutTriggerTime.Location = new System.Drawing.Point(110, 42);
            this.txtTimeoutTriggerTime.Name = "txtTimeoutTriggerTime";
            this.txtTimeoutTriggerTime.Size = new System.Drawing.Size(121, 20);
            this.txtTimeoutTriggerTime.TabIndex = 15;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(62, 45);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 13);
            this.label1.TabIndex = 14;
            this.label1.Text = "Interval";
            // 
            // chkUseTriggerArm
            // 
            this.chkUseTriggerArm.AutoSize = true;
            this.chkUseTriggerArm.Location = new System.Drawing.Point(119, 150);
            this.chkUseTriggerArm.Name = "chkUseTriggerArm";
            this.chkUseTriggerArm.Size = new System.Drawing.Size(104, 21);
            this.chkUseTriggerArm.TabIndex = 12;
            this.chkUseTriggerArm.Text = "&Use trigger arm";
            this.chkUseTriggerArm.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 48);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(107, 13);
            this.label11.TabIndex = 2;
            this.label11.Text = "Available disk space:";
            // 
            // txtDiskSpaceAvailable
            // 
            this.txtDiskSpaceAvailable.Location = new System.Drawing.Point(119, 45);
            this.txtDiskSpaceAvailable.Name = "txtDiskSpaceAvailable";
            this.txtDiskSpaceAvailable.ReadOnly = true;
            this.txtDiskSpaceAvailable.Size = new System.Drawing.Size(121, 20);
            this.txtDiskSpaceAvailable.TabIndex = 3;
            // 
            // cbxUserMode
            // 
            this.cbxUserMode.FormattingEnabled = true;
            this.cbxUserMode.Location = new System.Drawing.Point(119, 123);
            this.cbxUserMode.Name = "cbxUserMode";
            this.cbxUserMode.Size = new System.Drawing.Size(121, 21);
            this.cbxUserMode.TabIndex = 9;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 123);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(61, 13);
            this.label10.TabIndex = 8;
            this.label10.Text = "&User mode:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 98);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 13);
            this.label9.TabIndex = 6;
            this.label9.Text = "Sync status:";
            // 
            // txtSyncStatus
            // 
            this.txtSyncStatus.Location = new System.Drawing.Point(119, 97);
            this.txtSyncStatus.Name = "txtSyncStatus";
            this.txtSyncStatus.ReadOnly = true;
            this.txtSyncStatus.Size = new System.Drawing.Size(121, 20);
            this.txtSyncStatus.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 73);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(58, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "Slot count:";
            // 
            // txtSlotCount
            // 
            this.txtSlotCount.Location = new System.Drawing.Point(119, 71);
            this.txtSlotCount.Name = "txtSlotCount";
            this.txtSlotCount.ReadOnly = true;
            this.txtSlotCount.Size = new System.Drawing.Size(121, 20);
            this.txtSlotCount.TabIndex = 5;
            // 
            // btnMainframeHelper
            // 
            this.btnMainframeHelper.Image = global::GenDaqApiDotNet.Properties.Resources.Question16x16;
            this.btnMainframeHelper.Location = new System.Drawing.Point(266, 13);
            this.btnMainframeHelper.Name = "btnMainframeHelper";
            this.btnMainframeHelper.Size = new System.Drawing.Size(22, 23);
            this.btnMainframeHelper.TabIndex = 3;
            this.btnMainframeHelper.UseVisualStyleBackColor = true;
            this.btnMainframeHelper.Click += new System.EventHandler(this.btnMainframeHelper_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 23);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(88, 13);
            this.label7.TabIndex = 0;
            this.label7.Text = "Total disk space:";
            // 
            // txtDiskSpaceTotal
            // 
            this.txtDiskSpaceTotal.Location = new System.Drawing.Point(119, 20);
            this.txtDiskSpaceTotal.Name = "txtDiskSpaceTotal";
            this.txtDiskSpaceTotal.ReadOnly = true;
            this.txtDiskSpaceTotal.Size = new System.Drawing.Size(121, 20);
            this.txtDiskSpaceTotal.TabIndex = 1;
            // 
            // btnSetMainframeSettings
            // 
            this.btnSetMainframeSettings.Location = new System.Drawing.Point(319, 319);
            this.btnSetMainframeSettings.Name = "btnSetMainframeSettings";
            this.btnSetMainframeSettings.Size = new System.Drawing.Size(75, 23);
            this.btnSetMainframeSettings.TabIndex = 11;
            this.btnSetMainframeSettings.Text = "&Set";
            this.btnSetMainframeSettings.UseVisualStyleBackColor = true;
            this.btnSetMainframeSettings.Click += new System.EventHandler(this.btnSetMainframeSettings_Click);
            // 
            // btnGetMainframeSttings
            // 
            this.btnGetMainframeSttings.Location = new System.Drawing.Point(238, 319);
            this.btnGetMainframeSttings.Name = "btnGetMainframeSttings";
            this.btnGetMainframeSttings.Size = new System.Drawing.Size(75, 24);
            this.btnGetMainframeSttings.TabIndex = 10;
            this.btnGetMainframeSttings.Text = "&Get";
            this.btnGetMainframeSttings.UseVisualStyleBackColor = true;
            this.btnGetMainframeSttings.Click += new System.EventHandler(this.btnGetMainframeSttings_Click);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.btnIdentifyOff);
            this.groupBox8.Controls.Add(this.btnIdentifyOn);
            this.groupBox8.Controls.Add(this.btnHelpIdentify);
            this.groupBox8.Location = new System.Drawing.Point(331, 14);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(315, 117);
            this.groupBox8.TabIndex = 5;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Identify mainframe";
            // 
            // btnIdentifyOff
            // 
            this.btnIdentifyOff.Location = new System.Drawing.Point(34, 57);
            this.btnIdentifyOff.Name = "btnIdentifyOff";
            this.btnIdentifyOff.Size = new System.Drawing.Size(103, 29);
            this.btnIdentifyOff.TabIndex = 1;
            this.btnIdentifyOff.Text = "&Off";
            this.btnIdentifyOff.UseVisualStyleBackColor = true;
            this.btnIdentifyOff.Click += new System.EventHandler(this.btnIdentifyOff_Click);
            // 
            // btnIdentifyOn
            // 
            this.btnIdentifyOn.Location = new System.Drawing.Point(34, 22);
            this.btnIdentifyOn.Name = "btnIdentifyOn";
            this.btnIdentifyOn.Size = new System.Drawing.Size(103, 29);
            this.btnIdentifyOn.TabIndex = 0;
            this.btnIdentifyOn.Text = "&On";
            this.btnIdentifyOn.UseVisualStyleBackColor = true;
            this.btnIdentifyOn.Click += new System.EventHandler(this.btnIdentifyOn_Click);
            // 
            // btnHelpIdentify
            // 
            this.btnHelpIdentify.Image = global::GenDaqApiDotNet.Properties.Resources.Question16x16;
            this.btnHelpIdentify.Location = new System.Drawing.Point(208, 13);
            this.btnHelpIdentify.Name = "btnHelpIdentify";
            this.btnHelpIdentify.Size = new System.Drawing.Size(22, 23);
            this.btnHelpIdentify.TabIndex = 0;
            this.btnHelpIdentify.UseVisualStyleBackColor = true;
            this.btnHelpIdentify.Click += new System.EventHandler(this.btnHelpIdentify_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.dtpMainframeTime);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.txtFirmwareVersion);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.txtSerialNumber);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.txtMainframeName);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.txtMainframeType);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Location = new System.Drawing.Point(331, 137);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(315, 164);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Mianframe information";
            // 
            // dtpMainframeTime
            // 
            this.dtpMainframeTime.Location = new System.Drawing.Point(109, 128);
            this.dtpMainframeTime.Name = "dtpMainframeTime";
            this.dtpMainframeTime.Size = new System.Drawing.Size(181, 20);
            this.dtpMainframeTime.TabIndex = 10;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(17, 134);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(58, 13);
            this.label12.TabIndex = 9;
            this.label12.Text = "UTC Time:";
            // 
            // txtFirmwareVersion
            // 
            this.txtFirmwareVersion.Location = new System.Drawing.Point(109, 105);
            this.txtFirmwareVersion.Name = "txtFirmwareVersion";
            this.txtFirmwareVersion.ReadOnly = true;
            this.txtFirmwareVersion.Size = new System.Drawing.Size(181, 20);
            this.txtFirmwareVersion.TabIndex = 8;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(17, 108);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(90, 13);
            this.label8.TabIndex = 7;
            this.label8.Text = "Firmware Version:";
            // 
            // txtSerialNumber
            // 
            this.txtSerialNumber.Location = new System.Drawing.Point(109, 79);
            this.txtSerialNumber.Name = "txtSerialNumber";
            this.txtSerialNumber.ReadOnly = true;
            this.txtSerialNumber.Size = new System.Drawing.Size(181, 20);
            this.txtSerialNumber.TabIndex = 6;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(17, 82);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(46, 13);
            this.label6.TabIndex = 5;
            this.label6.Text = "Serial #:";
            // 
            // txtMainframeName
            // 
            this.txtMainframeName.Location = new System.Drawing.Point(109, 53);
            this.txtMainframeName.Name = "txtMainframeName";
            this.txtMainframeName.ReadOnly = true;
            this.txtMainframeName.Size = new System.Drawing.Size(181, 20);
            this.txtMainframeName.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(17, 56);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(38, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Name:";
            // 
            // txtMainframeType
            // 
            this.txtMainframeType.Location = new System.Drawing.Point(109, 27);
            this.txtMainframeType.Name = "txtMainframeType";
            this.txtMainframeType.ReadOnly = true;
            this.txtMainframeType.Size = new System.Drawing.Size(181, 20);
            this.txtMainframeType.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(17, 30);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(34, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Type:";
            // 
            // MainframeUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.groupBox9);
            this.Controls.Add(this.btnSetMainframeSettings);
            this.Controls.Add(this.btnGetMainframeSttings);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "MainframeUserControl";
            this.Size = new System.Drawing.Size(679, 389);
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtDiskSpaceAvailable;
        private System.Windows.Forms.ComboBox cbxUserMode;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btnSetMainframeSettings;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtSyncStatus;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtSlotCount;
        private System.Windows.Forms.Button btnMainframeHelper;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btnGetMainframeSttings;
        private System.Windows.Forms.TextBox txtDiskSpaceTotal;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Button btnIdentifyOff;
        private System.Windows.Forms.Button btnIdentifyOn;
        private System.Windows.Forms.Button btnHelpIdentify;
        private System.Windows.Forms.CheckBox chkUseTriggerArm;
        private System.Windows.Forms.CheckBox chkTimeOutTriggerStatus;
        private System.Windows.Forms.TextBox txtTimeoutTriggerTime;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txtSerialNumber;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtMainframeName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtMainframeType;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtFirmwareVersion;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.DateTimePicker dtpMainframeTime;
    }
}
