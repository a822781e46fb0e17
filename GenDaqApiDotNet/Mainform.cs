/*
 * The main window. It owns the one GenDaqApi and the connection it hands out, which every tab
 * reads through GenDaqConnection. The top row holds the connection box (address, Scan, Connect,
 * Disconnect and two LEDs: connected and command status) and the settings box; below are the
 * acquisition buttons and the six tabs. Tabs report their commands by setting commandStatus and
 * check the connection with IsConnected.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using GenDaq.Api;
using GenDaq.Api.Enums;
using static GenDaqApiDotNet.UserControls.GetSetCommand;

namespace GenDaqApiDotNet
{
    public partial class Mainform : Form
    {
        /// <summary>
        /// Opens the connections. Kept for the life of the window and disposed when it closes.
        /// </summary>
        private IGenDaqApi m_GenDaqApi = new GenDaqApi();
        /// <summary>
        /// The open connection, or null while disconnected.
        /// </summary>
        private IGenDaqApiConnection m_GenDaqConnection;
        private CommandStatus m_CommandStatus = CommandStatus.Disabled;
        private bool m_bAcquisitionActive;
        private bool m_bTesting;
        /// <summary>
        /// The tabs in the order of their pages, so the selected page index names its tab.
        /// </summary>
        private BaseTabUserControl[] m_Tabs;

        public Mainform()
        {
            InitializeComponent();

            m_Tabs = new BaseTabUserControl[] { mainframeUserControl1, timebaseUserControl1, fieldbusUserControl1,
                canAcqUserControl1, scalarValuesUserControl1, triggersUserControl1 };
            foreach (BaseTabUserControl tab in m_Tabs)
            {
                tab.ParentMainForm = this;
            }
            UpdateConnectionState();
        }

        /// <summary>
        /// The connection every tab uses; null while disconnected.
        /// </summary>
        public IGenDaqApiConnection GenDaqConnection
        {
            get { return m_GenDaqConnection; }
        }

        /// <summary>
        /// Set by the /testing argument: the tabs then echo the values they read in a message box.
        /// </summary>
        public bool Testing
        {
            get { return m_bTesting; }
            set { m_bTesting = value; }
        }

        /// <summary>
        /// True while a preview or a recording runs, as last read from the mainframe. The fieldbus
        /// tab shows and logs streamed values only then.
        /// </summary>
        public bool AcquisitionActive
        {
            get { return m_bAcquisitionActive; }
        }

        /// <summary>
        /// Shows the state of the last command on the command status LED, painted at once so that
        /// Processing is seen while the command runs.
        /// </summary>
        internal CommandStatus commandStatus
        {
            get { return m_CommandStatus; }
            set
            {
                m_CommandStatus = value;
                switch (value)
                {
                    case CommandStatus.Processing:
                        ledCommandStatus.Status = GreenLED.LedStatus.Processing;
                        break;
                    case CommandStatus.Successful:
                        ledCommandStatus.Status = GreenLED.LedStatus.On;
                        break;
                    case CommandStatus.Error:
                        ledCommandStatus.Status = GreenLED.LedStatus.Error;
                        break;
                    default:
                        ledCommandStatus.Status = GreenLED.LedStatus.Disabled;
                        break;
                }
                ledCommandStatus.Update();
            }
        }

        /// <summary>
        /// True while a connection is set and connected. Otherwise false, and with bReportError a
        /// message box says so.
        /// </summary>
        public bool IsConnected(bool bReportError)
        {
            if (m_GenDaqConnection != null && m_GenDaqConnection.IsConnected)
            {
                return true;
            }
            if (bReportError)
            {
                MessageBox.Show(this, "No mainframe is connected. Connect to a mainframe first.", "Not connected",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return false;
        }

        /// <summary>
        /// Shows an RTF help text in a modal dialog with a read-only RichTextBox.
        /// </summary>
        public void ShowRtfHelpDialog(string rtf)
        {
            using (Form helpDialog = new Form())
            using (RichTextBox richTextBox = new RichTextBox())
            {
                richTextBox.Dock = DockStyle.Fill;
                richTextBox.ReadOnly = true;
                richTextBox.BackColor = SystemColors.Window;
                richTextBox.Rtf = rtf;
                helpDialog.Text = "Help";
                helpDialog.ClientSize = new Size(480, 300);
                helpDialog.StartPosition = FormStartPosition.CenterParent;
                helpDialog.ShowInTaskbar = false;
                helpDialog.Controls.Add(richTextBox);
                helpDialog.ShowDialog(this);
            }
        }

        /// <summary>
        /// Where the scan sends its query: the ScanAddress setting of App.config, or the broadcast
        /// address when the setting is missing.
        /// </summary>
        private static string ScanAddress
        {
            get { return ConfigurationManager.AppSettings["ScanAddress"] ?? "255.255.255.255"; }
        }

        private void btnScan_Click(object sender, EventArgs e)
        {
            List<Mainframe> mainframes;
            string errorMsg;
            bool bScanned;
            Cursor backupCursor = this.Cursor;
            this.Cursor = Cursors.WaitCursor;
            try
            {
                bScanned = MainframeScanner.Scan(out mainframes, out errorMsg, 500, ScanAddress);
            }
            catch (Exception ex)
            {
                // Scan throws when it cannot bind its reply port, for example while another
                // program holds it.
                bScanned = false;
                mainframes = null;
                errorMsg = ex.Message;
            }
            finally
            {
                this.Cursor = backupCursor;
            }

            if (!bScanned)
            {
                MessageBox.Show(this, "Problem scanning for mainframes: " + errorMsg, "Scan",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            cbxMainframeAddress.Items.Clear();
            foreach (Mainframe mainframe in mainframes)
            {
                // The address comes first, because Connect reads it from the start of the text.
                cbxMainframeAddress.Items.Add(mainframe.IP_Address + " (" + mainframe.Name + ")");
            }
            if (cbxMainframeAddress.Items.Count > 0)
            {
                cbxMainframeAddress.SelectedIndex = 0;
            }
            else
            {
                MessageBox.Show(this, "No mainframe answered the scan.", "Scan");
            }
        }

        /// <summary>
        /// Connects to the address at the start of the address box, either typed or an entry found
        /// by Scan, such as "127.0.0.1 (Name)". Afterwards every tab loads its settings again on
        /// its next selection, the shown tab at once, and the fieldbus tab loads its formulas.
        /// </summary>
        private void btnConnect_Click(object sender, EventArgs e)
        {
            IPAddress address;
            string addressText = cbxMainframeAddress.Text.Trim().Split(' ')[0];
            if (!IPAddress.TryParse(addressText, out address))
            {
                MessageBox.Show(this, "'" + cbxMainframeAddress.Text + "' is no valid IP address.", "Connect",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            Cursor backupCursor = this.Cursor;
            this.Cursor = Cursors.WaitCursor;
            try
            {
                m_GenDaqConnection = m_GenDaqApi.Connect(address);
            }
            catch (Exception ex)
            {
                m_GenDaqConnection = null;
                MessageBox.Show(this, "Problem connecting to " + address + ": " + ex.Message, "Connect",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = backupCursor;
            }

            UpdateConnectionState();
            if (m_GenDaqConnection == null)
            {
                return;
            }

            foreach (BaseTabUserControl tab in m_Tabs)
            {
                tab.DidGetSettings = false;
            }
            m_Tabs[tabControl1.SelectedIndex].PageSelected();
            fieldbusUserControl1.LoadFieldBus();
        }

        private void btnDisconnect_Click(object sender, EventArgs e)
        {
            Disconnect();
        }

        /// <summary>
        /// Stops the fieldbus tab first, because its threads use the connection.
        /// </summary>
        private void Disconnect()
        {
            if (m_GenDaqConnection == null)
            {
                return;
            }
            fieldbusUserControl1.Disconnect();
            fieldbusUserControl1.ClearFieldBusTab();
            try
            {
                m_GenDaqApi.Disconnect(m_GenDaqConnection);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Problem disconnecting: " + ex.Message, "Disconnect");
            }
            m_GenDaqConnection = null;
            commandStatus = CommandStatus.Disabled;
            UpdateConnectionState();
        }

        private void UpdateConnectionState()
        {
            bool bConnected = IsConnected(false);
            ledConnected.Status = bConnected ? GreenLED.LedStatus.On : GreenLED.LedStatus.Off;
            btnConnect.Enabled = !bConnected;
            btnDisconnect.Enabled = bConnected;
            UpdateAcqStatus();
        }

        /// <summary>
        /// Sets the acquisition buttons from the state the mainframe reports, or disables them
        /// while disconnected.
        /// </summary>
        private void UpdateAcqStatus()
        {
            m_bAcquisitionActive = false;
            if (!IsConnected(false))
            {
                acqControl1.Status = AcqControl.AcqStatus.Disabled;
                return;
            }

            GhsAcquisitionState state;
            try
            {
                state = m_GenDaqConnection.GetAcquisitionState();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Problem getting the acquisition state: " + ex.Message, "Getting acquisition state");
                acqControl1.Status = AcqControl.AcqStatus.Idle;
                return;
            }

            switch (state)
            {
                case GhsAcquisitionState.Preview:
                    acqControl1.Status = AcqControl.AcqStatus.Preview;
                    break;
                case GhsAcquisitionState.Recording:
                    acqControl1.Status = AcqControl.AcqStatus.Recording;
                    break;
                case GhsAcquisitionState.Pause:
                    acqControl1.Status = AcqControl.AcqStatus.Paused;
                    break;
                case GhsAcquisitionState.SavingData:
                    acqControl1.Status = AcqControl.AcqStatus.SavingData;
                    break;
                default:
                    acqControl1.Status = AcqControl.AcqStatus.Idle;
                    break;
            }
            m_bAcquisitionActive = (state == GhsAcquisitionState.Preview || state == GhsAcquisitionState.Recording);
        }

        /// <summary>
        /// Runs one command on the connection and shows its result on the command status LED; an
        /// error also shows a message box.
        /// </summary>
        private void RunCommand(string title, Action<IGenDaqApiConnection> command)
        {
            if (!IsConnected(true))
            {
                return;
            }
            commandStatus = CommandStatus.Processing;
            try
            {
                command(m_GenDaqConnection);
            }
            catch (Exception ex)
            {
                commandStatus = CommandStatus.Error;
                MessageBox.Show(this, title + " failed: " + ex.Message, title);
                return;
            }
            commandStatus = CommandStatus.Successful;
        }

        /// <summary>
        /// Each acquisition button runs its command, after which the buttons follow the state read
        /// back from the mainframe.
        /// </summary>
        private void RunAcqCommand(string title, Action<IGenDaqApiConnection> command)
        {
            RunCommand(title, command);
            UpdateAcqStatus();
        }

        private void acqControl1_OnPreviewClick(object sender, EventArgs e)
        {
            RunAcqCommand("Start preview", connection => connection.StartPreview());
        }

        private void acqControl1_OnStopPreviewClick(object sender, EventArgs e)
        {
            RunAcqCommand("Stop preview", connection => connection.StopPreview());
        }

        private void acqControl1_OnRecordClick(object sender, EventArgs e)
        {
            RunAcqCommand("Start recording", connection => connection.StartRecording());
        }

        private void acqControl1_OnStartPauseClick(object sender, EventArgs e)
        {
            // The sync check runs, as for a normal start.
            RunAcqCommand("Start recording in pause", connection => connection.StartRecordingInPause(false));
        }

        private void acqControl1_OnPauseClick(object sender, EventArgs e)
        {
            RunAcqCommand("Pause recording", connection => connection.PauseRecording());
        }

        private void acqControl1_OnResumeRecordingClick(object sender, EventArgs e)
        {
            RunAcqCommand("Resume recording", connection => connection.ResumeRecording());
        }

        private void acqControl1_OnStopClick(object sender, EventArgs e)
        {
            RunAcqCommand("Stop recording", connection => connection.StopRecording());
        }

        private void acqControl1_OnTriggerClick(object sender, EventArgs e)
        {
            RunAcqCommand("Trigger", connection => connection.Trigger());
        }

        private void acqControl1_OnArmTriggerClick(object sender, EventArgs e)
        {
            RunAcqCommand("Arm triggers", connection => connection.CmdTriggerArm());
        }

        private void acqControl1_OnHelpClick(object sender, EventArgs e)
        {
            ShowRtfHelpDialog(Properties.Resources.GenDAQAcquisitionControl);
        }

        private void btnCopyBootToActive_Click(object sender, EventArgs e)
        {
            copyGifContainer1.Mode = CopyGifContainer.CopyGifMode.CopyBootToActive;
            RunCommand("Copy boot settings to active", connection => connection.ApplyPersistedSettings());
        }

        private void btnCopyActiveToBoot_Click(object sender, EventArgs e)
        {
            copyGifContainer1.Mode = CopyGifContainer.CopyGifMode.CopyActiveToBoot;
            RunCommand("Copy active settings to boot", connection => connection.PersistCurrentSettings());
        }

        private void btnSaveSettingsToDisk_Click(object sender, EventArgs e)
        {
            copyGifContainer1.Mode = CopyGifContainer.CopyGifMode.SaveSettingsToDisk;
            RunSettingsFileCommand("Save settings to disk", new SaveFileDialog(), GenDaqApiHelper.SaveCurrentSettingsToFile,
                "the settings could not be read or written to '{0}'");
        }

        private void btnLoadSettingsFromDisk_Click(object sender, EventArgs e)
        {
            copyGifContainer1.Mode = CopyGifContainer.CopyGifMode.LoadSettingsFromDisk;
            RunSettingsFileCommand("Load settings from disk", new OpenFileDialog(), GenDaqApiHelper.LoadSettingsFromFile,
                "the settings could not be read from '{0}' or set");
        }

        /// <summary>
        /// Asks for the settings file while connected, then runs the GenDaqApiHelper call on it.
        /// The helper returns false instead of throwing, so its result becomes the error.
        /// </summary>
        private void RunSettingsFileCommand(string title, FileDialog fileDialog,
            Func<IGenDaqApiConnection, string, bool> fileCommand, string errorFormat)
        {
            using (fileDialog)
            {
                if (!IsConnected(true) || fileDialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                RunCommand(title, connection =>
                {
                    if (!fileCommand(connection, fileDialog.FileName))
                        throw new Exception(string.Format(errorFormat, fileDialog.FileName));
                });
            }
        }

        /// <summary>
        /// Tabs load their settings only while connected; a connect loads the shown tab and marks
        /// the others to load on their next selection.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_GenDaqConnection != null)
            {
                m_Tabs[tabControl1.SelectedIndex].PageSelected();
            }
        }

        private void Mainform_FormClosing(object sender, FormClosingEventArgs e)
        {
            Disconnect();
            m_GenDaqApi.Dispose();
        }
    }
}
