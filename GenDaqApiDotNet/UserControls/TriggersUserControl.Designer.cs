namespace GenDaqApiDotNet.UserControls
{
    partial class TriggersUserControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnSetTriggerConfiguration = new System.Windows.Forms.Button();
            this.btnGetTriggerConfiguration = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnHelpTriggers = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.nupNumOfMainframeSweeps = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.chkExternalTriggerInputEnable = new System.Windows.Forms.CheckBox();
            this.chkUseTriggerArm = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbxNumberOfMainframeSweeps = new System.Windows.Forms.ComboBox();
            this.cbxExternalTriggerInput = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.cbxMinimumPulseWidth = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cbxStartDataRecordingMethod = new System.Windows.Forms.ComboBox();
            this.cbxStopDataRecordingMethod = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cbxRecorderSlot = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupNumOfMainframeSweeps)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(61, 4);
            // 
            // btnSetTriggerConfiguration
            // 
            this.btnSetTriggerConfiguration.Location = new System.Drawing.Point(405, 423);
            this.btnSetTriggerConfiguration.Margin = new System.Windows.Forms.Padding(2);
            this.btnSetTriggerConfiguration.Name = "btnSetTriggerConfiguration";
            this.btnSetTriggerConfiguration.Size = new System.Drawing.Size(50, 23);
            this.btnSetTriggerConfiguration.TabIndex = 2;
            this.btnSetTriggerConfiguration.Text = "Set";
            this.btnSetTriggerConfiguration.UseVisualStyleBackColor = true;
            // 
            // btnGetTriggerConfiguration
            // 
            this.btnGetTriggerConfiguration.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnGetTriggerConfiguration.Location = new System.Drawing.Point(330, 423);
            this.btnGetTriggerConfiguration.Margin = new System.Windows.Forms.Padding(2);
            this.btnGetTriggerConfiguration.Name = "btnGetTriggerConfiguration";
            this.btnGetTriggerConfiguration.Size = new System.Drawing.Size(55, 23);
            this.btnGetTriggerConfiguration.TabIndex = 1;
            this.btnGetTriggerConfiguration.Text = "Get";
            this.btnGetTriggerConfiguration.UseVisualStyleBackColor = true;
            this.btnGetTriggerConfiguration.Click += new System.EventHandler(this.btnGetTriggerConfiguration_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnHelpTriggers);
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.cbxRecorderSlot);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(37, 35);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox1.Size = new System.Drawing.Size(678, 384);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Trigger Settings";
            // 
            // btnHelpTriggers
            // 
            this.btnHelpTriggers.Image = global::GenDaqApiDotNet.Properties.Resources.Question16x16;
            this.btnHelpTriggers.Location = new System.Drawing.Point(641, 10);
            this.btnHelpTriggers.Name = "btnHelpTriggers";
            this.btnHelpTriggers.Size = new System.Drawing.Size(22, 23);
            this.btnHelpTriggers.TabIndex = 22;
            this.btnHelpTriggers.UseVisualStyleBackColor = true;
            this.btnHelpTriggers.Click += new System.EventHandler(this.btnHelpTriggers_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.nupNumOfMainframeSweeps);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.chkExternalTriggerInputEnable);
            this.groupBox3.Controls.Add(this.chkUseTriggerArm);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.cbxNumberOfMainframeSweeps);
            this.groupBox3.Controls.Add(this.cbxExternalTriggerInput);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.cbxMinimumPulseWidth);
            this.groupBox3.Location = new System.Drawing.Point(7, 129);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox3.Size = new System.Drawing.Size(656, 178);
            this.groupBox3.TabIndex = 22;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Triggers";
            // 
            // nupNumOfMainframeSweeps
            // 
            this.nupNumOfMainframeSweeps.Location = new System.Drawing.Point(205, 23);
            this.nupNumOfMainframeSweeps.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.nupNumOfMainframeSweeps.Name = "nupNumOfMainframeSweeps";
            this.nupNumOfMainframeSweeps.Size = new System.Drawing.Size(120, 20);
            this.nupNumOfMainframeSweeps.TabIndex = 26;
            this.nupNumOfMainframeSweeps.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 25);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(97, 13);
            this.label6.TabIndex = 25;
            this.label6.Text = "Number of Triggers";
            // 
            // chkExternalTriggerInputEnable
            // 
            this.chkExternalTriggerInputEnable.AutoSize = true;
            this.chkExternalTriggerInputEnable.Location = new System.Drawing.Point(5, 103);
            this.chkExternalTriggerInputEnable.Name = "chkExternalTriggerInputEnable";
            this.chkExternalTriggerInputEnable.Size = new System.Drawing.Size(170, 21);
            this.chkExternalTriggerInputEnable.TabIndex = 23;
            this.chkExternalTriggerInputEnable.Text = "External Trigger Input Enable";
            this.chkExternalTriggerInputEnable.UseVisualStyleBackColor = true;
            this.chkExternalTriggerInputEnable.CheckedChanged += new System.EventHandler(this.chkExternalTriggerInputEnable_CheckedChanged);
            // 
            // chkUseTriggerArm
            // 
            this.chkUseTriggerArm.AutoSize = true;
            this.chkUseTriggerArm.Location = new System.Drawing.Point(4, 77);
            this.chkUseTriggerArm.Margin = new System.Windows.Forms.Padding(2);
            this.chkUseTriggerArm.Name = "chkUseTriggerArm";
            this.chkUseTriggerArm.Size = new System.Drawing.Size(104, 21);
            this.chkUseTriggerArm.TabIndex = 21;
            this.chkUseTriggerArm.Text = "&Use trigger arm";
            this.chkUseTriggerArm.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 49);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(82, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "Stop acquisition";
            // 
            // cbxNumberOfMainframeSweeps
            // 
            this.cbxNumberOfMainframeSweeps.FormattingEnabled = true;
            this.cbxNumberOfMainframeSweeps.Items.AddRange(new object[] {
            "Disable",
            "Enable"});
            this.cbxNumberOfMainframeSweeps.Location = new System.Drawing.Point(205, 49);
            this.cbxNumberOfMainframeSweeps.Name = "cbxNumberOfMainframeSweeps";
            this.cbxNumberOfMainframeSweeps.Size = new System.Drawing.Size(121, 21);
            this.cbxNumberOfMainframeSweeps.TabIndex = 6;
            // 
            // cbxExternalTriggerInput
            // 
            this.cbxExternalTriggerInput.AutoCompleteCustomSource.AddRange(new string[] {
            "Disabled",
            "RisingEdge",
            "FallingEdge  "});
            this.cbxExternalTriggerInput.FormattingEnabled = true;
            this.cbxExternalTriggerInput.Items.AddRange(new object[] {
            "Rising Edge",
            "Falling Edge"});
            this.cbxExternalTriggerInput.Location = new System.Drawing.Point(205, 138);
            this.cbxExternalTriggerInput.Name = "cbxExternalTriggerInput";
            this.cbxExternalTriggerInput.Size = new System.Drawing.Size(121, 21);
            this.cbxExternalTriggerInput.TabIndex = 11;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(37, 141);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(108, 13);
            this.label7.TabIndex = 10;
            this.label7.Text = "External Trigger Input";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(346, 141);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(144, 13);
            this.label8.TabIndex = 12;
            this.label8.Text = "Minimum pulse width(in µsec)";
            // 
            // cbxMinimumPulseWidth
            // 
            this.cbxMinimumPulseWidth.FormattingEnabled = true;
            this.cbxMinimumPulseWidth.Items.AddRange(new object[] {
            "0.5µs",
            "1µs",
            "2µs",
            "5µs",
            "10µs"});
            this.cbxMinimumPulseWidth.Location = new System.Drawing.Point(523, 141);
            this.cbxMinimumPulseWidth.Name = "cbxMinimumPulseWidth";
            this.cbxMinimumPulseWidth.Size = new System.Drawing.Size(121, 21);
            this.cbxMinimumPulseWidth.TabIndex = 13;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.cbxStartDataRecordingMethod);
            this.groupBox2.Controls.Add(this.cbxStopDataRecordingMethod);
            this.groupBox2.Location = new System.Drawing.Point(7, 48);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox2.Size = new System.Drawing.Size(656, 77);
            this.groupBox2.TabIndex = 21;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Recording";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 18);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Start of data recording to drive";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, 43);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(112, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Stop of data recording";
            // 
            // cbxStartDataRecordingMethod
            // 
            this.cbxStartDataRecordingMethod.FormattingEnabled = true;
            this.cbxStartDataRecordingMethod.Items.AddRange(new object[] {
            "On start of acquisition",
            "Wait for trigger",
            "Wait for trigger to trigger memory first",
            "On start of acquisition reduced rate and wait for trigger to trigger memory first"});
            this.cbxStartDataRecordingMethod.Location = new System.Drawing.Point(209, 18);
            this.cbxStartDataRecordingMethod.Margin = new System.Windows.Forms.Padding(2);
            this.cbxStartDataRecordingMethod.Name = "cbxStartDataRecordingMethod";
            this.cbxStartDataRecordingMethod.Size = new System.Drawing.Size(330, 21);
            this.cbxStartDataRecordingMethod.TabIndex = 1;
            this.cbxStartDataRecordingMethod.SelectedIndexChanged += new System.EventHandler(this.cbxStartDataRecordingMethod_SelectedIndexChanged);
            // 
            // cbxStopDataRecordingMethod
            // 
            this.cbxStopDataRecordingMethod.AutoCompleteCustomSource.AddRange(new string[] {
            "    StopAcquisition",
            "    FirstTrigger",
            "    ReTrigger",
            "    StopTrigger"});
            this.cbxStopDataRecordingMethod.FormattingEnabled = true;
            this.cbxStopDataRecordingMethod.Location = new System.Drawing.Point(209, 43);
            this.cbxStopDataRecordingMethod.Name = "cbxStopDataRecordingMethod";
            this.cbxStopDataRecordingMethod.Size = new System.Drawing.Size(330, 21);
            this.cbxStopDataRecordingMethod.TabIndex = 5;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(4, 321);
            this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(785, 17);
            this.label9.TabIndex = 14;
            this.label9.Text = "Pre-trigger duration(sec), Post-Trigger duration(%) and Lead out Time(sec) are present in Time baseTab!!!";
            // 
            // cbxRecorderSlot
            // 
            this.cbxRecorderSlot.FormattingEnabled = true;
            this.cbxRecorderSlot.Items.AddRange(new object[] {
            "A",
            "B",
            "C",
            "D",
            "E",
            "F",
            "G",
            "H"});
            this.cbxRecorderSlot.Location = new System.Drawing.Point(217, 17);
            this.cbxRecorderSlot.Margin = new System.Windows.Forms.Padding(2);
            this.cbxRecorderSlot.Name = "cbxRecorderSlot";
            this.cbxRecorderSlot.Size = new System.Drawing.Size(121, 21);
            this.cbxRecorderSlot.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 20);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(73, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Recorder slot:";
            // 
            // TriggersUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnSetTriggerConfiguration);
            this.Controls.Add(this.btnGetTriggerConfiguration);
            this.Controls.Add(this.groupBox1);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "TriggersUserControl";
            this.Size = new System.Drawing.Size(855, 510);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupNumOfMainframeSweeps)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Button btnGetTriggerConfiguration;
        private System.Windows.Forms.ComboBox cbxStartDataRecordingMethod;
        private System.Windows.Forms.ComboBox cbxRecorderSlot;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbxStopDataRecordingMethod;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbxNumberOfMainframeSweeps;
        private System.Windows.Forms.ComboBox cbxExternalTriggerInput;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cbxMinimumPulseWidth;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.Button btnSetTriggerConfiguration;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox chkUseTriggerArm;
        private System.Windows.Forms.Button btnHelpTriggers;
        private System.Windows.Forms.CheckBox chkExternalTriggerInputEnable;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown nupNumOfMainframeSweeps;
    }
}
