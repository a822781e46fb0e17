/*
 * Shows the acquisition buttons and enables only those that are valid for the current state. Each
 * click is passed on unchanged through a public event. The host then decides what to do and
 * reports the new state by setting Status, which runs UpdateUI again. The control never changes
 * its own state when a button is clicked.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace GenDaqApiDotNet
{
    public partial class AcqControl : UserControl
    {
        /// <summary>
        /// States the host assigns to choose which buttons are enabled. Idle has no case of its own
        /// in UpdateUI, so it takes the default branch.
        /// </summary>
        public enum AcqStatus
        {
            Disabled,
            Idle,
            Preview,
            Recording,
            Paused,
            SavingData
        }

        /// <summary>
        /// Starts as Idle, so a new control shows Preview, Record and Start in Pause enabled.
        /// </summary>
        private AcqStatus m_Status = AcqStatus.Idle;

        /// <summary>
        /// Setting Status always refreshes the buttons, even when the value does not change. Assign
        /// it on the UI thread, because UpdateUI changes controls.
        /// </summary>
        public AcqStatus Status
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

        /// <summary>
        /// Raised with the clicked button as sender, not this control; nothing is raised if no
        /// handler is attached. The other events below follow the same pattern.
        /// </summary>
        public event EventHandler OnPreviewClick;

        public event EventHandler OnStopPreviewClick;

        public event EventHandler OnRecordClick;

        public event EventHandler OnStartPauseClick;

        public event EventHandler OnStopClick;

        public event EventHandler OnPauseClick;

        public event EventHandler OnResumeRecordingClick;

        public event EventHandler OnTriggerClick;

        public event EventHandler OnHelpClick;

        public event EventHandler OnArmTriggerClick;

        /// <summary>
        /// UpdateUI must run after InitializeComponent, because it sets Enabled on buttons created
        /// there.
        /// </summary>
        public AcqControl()
        {
            InitializeComponent();
            UpdateUI();
        }

        private void OnPreviewButtonClick(object sender, EventArgs e)
        {
            OnPreviewClick?.Invoke(sender, e);
        }

        private void OnStopPreviewButtonClick(object sender, EventArgs e)
        {
            OnStopPreviewClick?.Invoke(sender, e);
        }

        private void OnAcqButtonClick(object sender, EventArgs e)
        {
            OnRecordClick?.Invoke(sender, e);
        }

        private void OnStopAcqButtonClick(object sender, EventArgs e)
        {
            OnStopClick?.Invoke(sender, e);
        }

        private void OnPauseAcqButtonClick(object sender, EventArgs e)
        {
            OnPauseClick?.Invoke(sender, e);
        }

        private void OnResumeRecordingButtonClick(object sender, EventArgs e)
        {
            OnResumeRecordingClick?.Invoke(sender, e);
        }

        private void OnTriggerButtonClick(object sender, EventArgs e)
        {
            OnTriggerClick?.Invoke(sender, e);
        }

        private void btnArmTrigger_Click(object sender, EventArgs e)
        {
            OnArmTriggerClick?.Invoke(sender, e);
        }

        private void btnHelpAcquisitionControl_Click(object sender, EventArgs e)
        {
            OnHelpClick?.Invoke(sender, e);
        }

        /// <summary>
        /// Every branch sets Enabled on all the state-dependent buttons, so nothing carries over
        /// from the previous state. The help button is never changed here and stays enabled.
        /// Example: in Paused, only Stop recording and Resume recording are enabled.
        /// </summary>
        private void UpdateUI()
        {

            switch (m_Status)
            {
            // Disabled and SavingData both turn every acquisition button off.
            case AcqControl.AcqStatus.Disabled:
                this.btnPreview.Enabled = false;
                this.btnStopPreview.Enabled = false;
                this.btnRecord.Enabled = false;
                this.btnStop.Enabled = false;
                this.btnPauseRecording.Enabled = false;
                this.btnResumeRecording.Enabled = false;
                this.btnTrigger.Enabled = false;
                this.btnArmTrigger.Enabled = false;
                this.btnStartPause.Enabled = false;
                break;
            // In Preview the user can stop the preview and trigger, but cannot start a recording.
            case AcqControl.AcqStatus.Preview:
                this.btnPreview.Enabled = false;
                this.btnStopPreview.Enabled = true;
                this.btnRecord.Enabled = false;
                this.btnStop.Enabled = false;
                this.btnPauseRecording.Enabled = false;
                this.btnResumeRecording.Enabled = false;
                this.btnTrigger.Enabled = true;
                this.btnArmTrigger.Enabled = true;
                this.btnStartPause.Enabled = false;
                break;
            // In Recording the user can stop, pause and trigger; Resume stays off until the
            // recording is paused.
            case AcqControl.AcqStatus.Recording:
                this.btnPreview.Enabled = false;
                this.btnStopPreview.Enabled = false;
                this.btnRecord.Enabled = false;
                this.btnStop.Enabled = true;
                this.btnPauseRecording.Enabled = true;
                this.btnResumeRecording.Enabled = false;
                this.btnTrigger.Enabled = true;
                this.btnArmTrigger.Enabled = true;
                this.btnStartPause.Enabled = false;
                break;
            // In Paused triggering is off, leaving only stop and resume.
            case AcqControl.AcqStatus.Paused:
                this.btnPreview.Enabled = false;
                this.btnStopPreview.Enabled = false;
                this.btnRecord.Enabled = false;
                this.btnStop.Enabled = true;
                this.btnPauseRecording.Enabled = false;
                this.btnResumeRecording.Enabled = true;
                this.btnTrigger.Enabled = false;
                this.btnArmTrigger.Enabled = false;
                this.btnStartPause.Enabled = false;
                break;
            case AcqControl.AcqStatus.SavingData:
                this.btnPreview.Enabled = false;
                this.btnStopPreview.Enabled = false;
                this.btnRecord.Enabled = false;
                this.btnStop.Enabled = false;
                this.btnPauseRecording.Enabled = false;
                this.btnResumeRecording.Enabled = false;
                this.btnTrigger.Enabled = false;
                this.btnArmTrigger.Enabled = false;
                this.btnStartPause.Enabled = false;
                break;
            // Reached by Idle and by any value outside the declared states. Here the user can
            // start preview, start recording or start in pause.
            default:
                this.btnPreview.Enabled = true;
                this.btnStopPreview.Enabled = false;
                this.btnRecord.Enabled = true;
                this.btnStop.Enabled = false;
                this.btnPauseRecording.Enabled = false;
                this.btnResumeRecording.Enabled = false;
                this.btnTrigger.Enabled = false;
                this.btnArmTrigger.Enabled = false;
                this.btnStartPause.Enabled = true;
                break;

            }
        }

        /// <summary>
        /// Raised for Start in Pause, which is enabled only in the default (Idle) branch.
        /// </summary>
        private void btnStartPause_Click(object sender, EventArgs e)
        {
            OnStartPauseClick?.Invoke(sender, e);
        }
    }
}
