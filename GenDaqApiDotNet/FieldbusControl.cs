/*
 * Provides the button panel for fieldbus work: start and stop streaming, a single snapshot, help,
 * an update-rate list and an optional CSV log file choice. The buttons do no acquisition work
 * themselves; each click is raised again as a public event for the owning tab to handle. The owner
 * sets Status, which calls UpdateUI to enable or disable the controls. Before starting, the owner
 * reads GetUpdateRate, LogDataActive and LogDataFile. Ticking the log box or choosing a file also
 * calls UpdateUI, so Start stays disabled while logging is wanted but no file is set.
 */
namespace GenDaqApiDotNet
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class FieldbusControl : UserControl
    {
        private IContainer components;
        private Button btnStartStreaming;
        private Button btnStopStreaming;
        private Button btnSingleSnapshot;
        private FieldbusStatus m_Status;
        public event EventHandler OnStartStreamingClick;

public event EventHandler OnStopStreamingClick;

public event EventHandler OnSingleSnapshotClick;

public event EventHandler OnHelpClick;
private GroupBox groupBox1;
private Button btnHelpFieldbusControl;
private Label label1;
private ComboBox cbxUpdateRate;
private CheckBox logDataCheck;
/// <summary>
/// Holds the same value as logDataCheck.Checked. The check box handler keeps it up to date, and the
/// owner reads it through LogDataActive.
/// </summary>
private bool m_bLogDataActive;
private Button btnLogDataFile;
/// <summary>
/// An empty string means no log file has been chosen. UpdateUI compares against it to block Start
/// while logging is ticked.
/// </summary>
private string m_sLogDataFile = "";

        public enum FieldbusStatus
        {
            Idle,
            Streaming,
            SingleSnapshot
        }

        public FieldbusStatus Status
        {
            get
            {
                return m_Status;
            }
            set
            {
                m_Status = value;
                UpdateUI();
            }
        }

public bool LogDataActive
{
    get
    {
        return m_bLogDataActive;
    }
    set
    {
        m_bLogDataActive = value;
    }
}

public string LogDataFile
{
    get
    {
        return m_sLogDataFile;
    }
    set
    {
        m_sLogDataFile = value;
    }
}

public FieldbusControl()
        {
            this.InitializeComponent();
            // Selects the first rate, "1", so GetUpdateRate has a selected item from the start.
            // The drop-down list style stops users from typing other values.
            cbxUpdateRate.SelectedIndex = 0;
            UpdateUI();
        }

        /// <summary>
        /// Returns the selected list item, which is a string such as "500". The caller parses it as
        /// an integer rate in Hz.
        /// </summary>
        public object GetUpdateRate()
        {
            return cbxUpdateRate.SelectedItem;
        }

        private void OnStartStreamingButtonClick(object sender, EventArgs e)
        {
            // The null-conditional invoke means a click with no subscriber does nothing.
            OnStartStreamingClick?.Invoke(sender, e);
        }

        private void OnStopStreamingButtonClick(object sender, EventArgs e)
        {
            OnStopStreamingClick?.Invoke(sender, e);
        }

        private void OnSingleSnapshotButtonClick(object sender, EventArgs e)
        {
            OnSingleSnapshotClick?.Invoke(sender, e);
        }

        private void btnHelpFieldbusControl_Click(object sender, EventArgs e)
        {
            OnHelpClick?.Invoke(sender, e);
        }

        private void UpdateUI()
        {
            switch (m_Status)
            {
                case FieldbusStatus.Streaming:
                    btnStartStreaming.Enabled = false;
                    btnStopStreaming.Enabled = true;
                    btnSingleSnapshot.Enabled = false;
                    cbxUpdateRate.Enabled = false;
                    logDataCheck.Enabled = false;
                    btnLogDataFile.Enabled = false;
                    break;
                // A single snapshot leaves cbxUpdateRate's Enabled state as it was, unlike the
                // Streaming case.
                case FieldbusStatus.SingleSnapshot:
                    btnStartStreaming.Enabled = false;
                    btnStopStreaming.Enabled = false;
                    btnSingleSnapshot.Enabled = false;
                    logDataCheck.Enabled = false;
                    btnLogDataFile.Enabled = false;
                    break;
                default:
                    // Start is enabled when logging is off or a file path is set. For example,
                    // ticking the box with LogDataFile empty disables Start, and choosing a file
                    // enables it again.
                    btnStartStreaming.Enabled = !logDataCheck.Checked || m_sLogDataFile != "";
                    btnStopStreaming.Enabled = false;
                    btnSingleSnapshot.Enabled = true;
                    cbxUpdateRate.Enabled = true;
                    logDataCheck.Enabled = true;
                    btnLogDataFile.Enabled = true;
                    break;
            }
        }

protected override void Dispose(bool disposing)
{
    if (disposing && (components != null))
    {
        components.Dispose();
    }
    base.Dispose(disposing);
}

private void logDataCheck_CheckedChanged(object sender, EventArgs e)
{
    // The file button is shown only while logging is ticked. Unticking hides it but keeps any path
    // already chosen.
    btnLogDataFile.Visible = logDataCheck.Checked;
    LogDataActive = logDataCheck.Checked;
    UpdateUI();
}

private void btnLogDataFile_Click(object sender, EventArgs e)
{
    using (SaveFileDialog fileDialog = new SaveFileDialog())
    {
        fileDialog.Filter = "CSV file(*.csv)|*.csv";
        // Cancelling the dialog leaves LogDataFile unchanged.
        if (fileDialog.ShowDialog() == DialogResult.OK)
        {
            LogDataFile = fileDialog.FileName;
        }
    }

    // Start depends on whether a path is now set, so the enabled states are worked out again after
    // the dialog closes.
    UpdateUI();
}

private void InitializeComponent()
{
            this.btnStartStreaming = new System.Windows.Forms.Button();
            this.btnStopStreaming = new System.Windows.Forms.Button();
            this.btnSingleSnapshot = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.logDataCheck = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnHelpFieldbusControl = new System.Windows.Forms.Button();
            this.cbxUpdateRate = new System.Windows.Forms.ComboBox();
            this.btnLogDataFile = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnStartStreaming
            // 
            this.btnStartStreaming.Location = new System.Drawing.Point(5, 142);
            this.btnStartStreaming.Name = "btnStartStreaming";
            this.btnStartStreaming.Size = new System.Drawing.Size(109, 44);
            this.btnStartStreaming.TabIndex = 3;
            this.btnStartStreaming.Text = "&Start streaming";
            this.btnStartStreaming.UseVisualStyleBackColor = true;
            this.btnStartStreaming.Click += new System.EventHandler(this.OnStartStreamingButtonClick);
            // 
            // btnStopStreaming
            // 
            this.btnStopStreaming.Location = new System.Drawing.Point(5, 187);
            this.btnStopStreaming.Name = "btnStopStreaming";
            this.btnStopStreaming.Size = new System.Drawing.Size(109, 44);
            this.btnStopStreaming.TabIndex = 4;
            this.btnStopStreaming.Text = "Sto&p streaming";
            this.btnStopStreaming.UseVisualStyleBackColor = true;
            this.btnStopStreaming.Click += new System.EventHandler(this.OnStopStreamingButtonClick);
            // 
            // btnSingleSnapshot
            // 
            this.btnSingleSnapshot.Location = new System.Drawing.Point(6, 251);
            this.btnSingleSnapshot.Name = "btnSingleSnapshot";
            this.btnSingleSnapshot.Size = new System.Drawing.Size(109, 44);
            this.btnSingleSnapshot.TabIndex = 5;
            this.btnSingleSnapshot.Text = "S&ingle snapshot";
            this.btnSingleSnapshot.UseVisualStyleBackColor = true;
            this.btnSingleSnapshot.Click += new System.EventHandler(this.OnSingleSnapshotButtonClick);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnLogDataFile);
            this.groupBox1.Controls.Add(this.logDataCheck);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.btnHelpFieldbusControl);
            this.groupBox1.Controls.Add(this.btnStartStreaming);
            this.groupBox1.Controls.Add(this.btnStopStreaming);
            this.groupBox1.Controls.Add(this.btnSingleSnapshot);
            this.groupBox1.Controls.Add(this.cbxUpdateRate);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(122, 305);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Fieldbus Control";
            // 
            // logDataCheck
            // 
            this.logDataCheck.AutoSize = true;
            this.logDataCheck.Location = new System.Drawing.Point(27, 84);
            this.logDataCheck.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.logDataCheck.Name = "logDataCheck";
            this.logDataCheck.Size = new System.Drawing.Size(70, 17);
            this.logDataCheck.TabIndex = 8;
            this.logDataCheck.Text = "Log Data";
            this.logDataCheck.UseVisualStyleBackColor = true;
            this.logDataCheck.CheckedChanged += new System.EventHandler(this.logDataCheck_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 45);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "&Update Rate [Hz]";
            // 
            // btnHelpFieldbusControl
            // 
            this.btnHelpFieldbusControl.Image = global::GenDaqApiDotNet.Properties.Resources.Question16x16;
            this.btnHelpFieldbusControl.Location = new System.Drawing.Point(98, 8);
            this.btnHelpFieldbusControl.Name = "btnHelpFieldbusControl";
            this.btnHelpFieldbusControl.Size = new System.Drawing.Size(22, 23);
            this.btnHelpFieldbusControl.TabIndex = 6;
            this.btnHelpFieldbusControl.UseVisualStyleBackColor = true;
            this.btnHelpFieldbusControl.Click += new System.EventHandler(this.btnHelpFieldbusControl_Click);
            // 
            // cbxUpdateRate
            // 
            this.cbxUpdateRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxUpdateRate.FormattingEnabled = true;
            this.cbxUpdateRate.Items.AddRange(new object[] {
            "1",
            "10",
            "100",
            "500",
            "1000",
            "2000"});
            this.cbxUpdateRate.Location = new System.Drawing.Point(6, 61);
            this.cbxUpdateRate.Name = "cbxUpdateRate";
            this.cbxUpdateRate.Size = new System.Drawing.Size(112, 21);
            this.cbxUpdateRate.TabIndex = 7;
            // 
            // btnLogDataFile
            // 
            this.btnLogDataFile.Location = new System.Drawing.Point(6, 106);
            this.btnLogDataFile.Name = "btnLogDataFile";
            this.btnLogDataFile.Size = new System.Drawing.Size(108, 30);
            this.btnLogDataFile.TabIndex = 10;
            this.btnLogDataFile.Text = "Create/Select File";
            this.btnLogDataFile.UseVisualStyleBackColor = true;
            this.btnLogDataFile.Visible = false;
            this.btnLogDataFile.Click += new System.EventHandler(this.btnLogDataFile_Click);
            // 
            // FieldbusControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "FieldbusControl";
            this.Size = new System.Drawing.Size(122, 305);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
