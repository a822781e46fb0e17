/*
 * Shows the trigger settings of a GEN mainframe and fills them from the open connection. The
 * constructor binds the recording combo boxes to enum values and starts with the external trigger
 * controls and the Set button disabled. Getting, run from the Get button, reads each setting in
 * turn through ParentMainForm.GenDaqConnection and records the overall outcome in
 * ParentMainForm.commandStatus. Two handlers keep related controls consistent: the start method
 * decides whether the sweep controls can be edited, and the external trigger checkbox enables or
 * disables its two combo boxes.
 */
using System;
using System.Windows.Forms;

using GenDaq.Api;
using GenDaq.Api.Enums;
using static GenDaqApiDotNet.UserControls.GetSetCommand;

namespace GenDaqApiDotNet.UserControls
{
    public partial class TriggersUserControl : BaseTabUserControl
    {
        /// <summary>
        /// When true and the enable box is checked, reading the device updates only the edge
        /// selection and leaves the checkbox as the user set it.
        /// </summary>
        private bool ExternalTriggerInputSet;

        public TriggersUserControl()
        {
            InitializeComponent();

            // Binding to the enum makes SelectedItem hold enum values, which the start-method
            // handler and the read code cast back and compare.
            InitStartDataRecordingMethodComboBox();
            InitStopDataRecordingMethodComboBox();
            InitNumberOfMainframeSweepsComboBox();

            cbxRecorderSlot.SelectedIndex = 0;

            chkUseTriggerArm.Checked = false;
            // The box is already unchecked, so this raises no CheckedChanged. The two Init calls
            // below therefore disable the external trigger controls directly, and they must run
            // after this line so they see the unchecked state.
            chkExternalTriggerInputEnable.Checked = false;
            // The Set button stays off until a read finishes, because the finally block in Getting
            // is the only place here that turns it on.
            btnSetTriggerConfiguration.Enabled = false;

            InitExternalTriggerInputComboBox();
            InitExternalMinimumPulseWidthComboBox();    
        }

        private void InitStartDataRecordingMethodComboBox()
        {
            cbxStartDataRecordingMethod.DataSource = Enum.GetValues(typeof(GhsStartDataRecording));
            cbxStartDataRecordingMethod.SelectedItem = GhsStartDataRecording.WaitForTrigger;
        }

        private void InitStopDataRecordingMethodComboBox()
        {
            cbxStopDataRecordingMethod.DataSource = Enum.GetValues(typeof(GhsStopDataRecording));
            cbxStopDataRecordingMethod.SelectedItem = GhsStopDataRecording.FirstTrigger;
        }

        private void InitNumberOfMainframeSweepsComboBox()
        {
            cbxNumberOfMainframeSweeps.DataSource = Enum.GetValues(typeof(GhsEnableDisable));
            cbxNumberOfMainframeSweeps.SelectedItem = GhsEnableDisable.Disable;
        }

        private void InitExternalTriggerInputComboBox()
        {
            cbxExternalTriggerInput.SelectedIndex = 0;    //Default is set to Rising Edge
            if (chkExternalTriggerInputEnable.Checked == false)
            {
                cbxExternalTriggerInput.Enabled = false;
            }
        }

        private void InitExternalMinimumPulseWidthComboBox()
        {
            // Index 0 is the first pulse width item, 0.5µs.
            cbxMinimumPulseWidth.SelectedIndex = 0;    //Default is set to 500ns
            if (chkExternalTriggerInputEnable.Checked == false)
            {
                cbxMinimumPulseWidth.Enabled = false;
            }
        }
        #region User Methods

        internal override void PageSelected()
        {
            // Both guards leave the recorder selection untouched until a parent form with a live
            // connection exists.
            if (ParentMainForm == null)
            {
                return;
            }
            if (ParentMainForm.GenDaqConnection == null)
            {
                return;
            }
            UpdateRecorderSelection(cbxRecorderSlot);
            base.PageSelected();
        }

        private void btnGetTriggerConfiguration_Click(object sender, EventArgs e)
        {
            Getting();
        }

        internal override void Getting()
        {
            if (ParentMainForm.GenDaqConnection == null)
            {
                // ParentMainForm itself is not checked here, only its connection.
                MessageBox.Show(this, "Can not continue because no GEN Mainframe is connected", "Saving Settings", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            var tempCursor = this.Cursor;
            this.Cursor = Cursors.WaitCursor;

            try
            {
                // Both buttons are off while the device is read. The finally block turns both back
                // on and restores the saved cursor even if a read throws.
                btnGetTriggerConfiguration.Enabled = false;
                btnSetTriggerConfiguration.Enabled = false;

                GetTriggerConfigurationSettings();
            }

            finally
            {
                btnGetTriggerConfiguration.Enabled = true;
                btnSetTriggerConfiguration.Enabled = true;

                this.Cursor = tempCursor;
            }
        }

        private void GetTriggerConfigurationSettings()
        {
            // Each setting is read in its own try block, so one failure shows a message and clears
            // allSuccessful while the remaining settings are still read.
            ParentMainForm.commandStatus = CommandStatus.Processing;
            var allSuccessful = true;

            //Recorder Slot
            string slotString = cbxRecorderSlot.GetItemText(cbxRecorderSlot.SelectedItem);
            // GetItemText gives an empty string when nothing is selected, and Char.Parse throws on
            // any text that is not exactly one character. The empty catch then leaves the slot at
            // 'A'. Items "A" to "H" parse to themselves.
            char recorderSlot = 'A'; //Default is A
            try
            {
                recorderSlot = Char.Parse(slotString);
            }
            catch { }

            //Start Data Recording Method
            var startDataRecordingMethod = GhsStartDataRecording.WaitForTrigger;
            try
            {
                GhsStartDataRecording startDataRecording;
                ParentMainForm.GenDaqConnection.GetStartDataRecording(out startDataRecording);
                // Setting SelectedItem raises SelectedIndexChanged, and that handler changes the
                // sweep controls. The branch further down then sets their enabled states again
                // from the value read here.
                cbxStartDataRecordingMethod.SelectedItem = startDataRecording;
                // If the read throws, the local keeps WaitForTrigger, so the sweep controls are
                // handled as for that method.
                startDataRecordingMethod = startDataRecording;
            }
            catch (Exception ex)
            {
                cbxStartDataRecordingMethod.Text = "";
                string err = "Problem in  getting the Start Data Recording Method: " + ex.Message;
                MessageBox.Show(this, err, "Getting Start Data Recording Method");
                allSuccessful = false;
            }

            //Stop Data Recording Method
            try
            {
                GhsStopDataRecording stopDataRecording;
                ParentMainForm.GenDaqConnection.GetStopDataRecording(out stopDataRecording);
                cbxStopDataRecordingMethod.SelectedItem = stopDataRecording;
            }
            catch (Exception ex)
            {
                cbxStopDataRecordingMethod.Text = "";
                string err = "Problem in  getting the Stop Data Recording Method: " + ex.Message;
                MessageBox.Show(this, err, "Getting Stop Data Recording Method");
                allSuccessful = false;
            }

            //Number of main frame sweeps
            int NumOfSweeps = 0;
            // If a read fails, these keep 0 and false. Then the spin box shows 0 and the combo
            // selects index 0.
            bool SweepCountStatus = false;

            try
            {
                ParentMainForm.GenDaqConnection.GetNumberOfMainframeSweeps(recorderSlot, out NumOfSweeps);
            }
            catch (Exception ex)
            {
                nupNumOfMainframeSweeps.Text = "";
                string err = "Problem in  getting the number of sweeps: " + ex.Message;
                MessageBox.Show(this, err, "Getting number of sweeps");
                allSuccessful = false;
            }

            try
            {
                ParentMainForm.GenDaqConnection.GetSweepCountStatus(recorderSlot, out SweepCountStatus);
            }
            catch (Exception ex)
            {
                cbxNumberOfMainframeSweeps.Text = "";
                string err = "Problem in  getting the sweep count status: " + ex.Message;
                MessageBox.Show(this, err, "Getting the sweep count status");
                allSuccessful = false;
            }

            cbxNumberOfMainframeSweeps.SelectedIndex = (SweepCountStatus) ? 1 : 0;
            cbxNumberOfMainframeSweeps.Enabled = true;
            nupNumOfMainframeSweeps.Enabled = true;

            // For OnStartOfAcquisition the sweep combo is forced to index 1 whatever status was
            // read. For WaitForTrigger both controls are locked. Any other method leaves both
            // enabled, as set just above.
            if (startDataRecordingMethod == GhsStartDataRecording.OnStartOfAcquisition)
            {
                nupNumOfMainframeSweeps.Enabled = false;
                cbxNumberOfMainframeSweeps.SelectedIndex = 1;
                cbxNumberOfMainframeSweeps.Enabled = false;
            }
            else if (startDataRecordingMethod == GhsStartDataRecording.WaitForTrigger)
            {
                nupNumOfMainframeSweeps.Enabled = false;
                nupNumOfMainframeSweeps.Value = NumOfSweeps;
                cbxNumberOfMainframeSweeps.Enabled = false;
            }

            // This assignment runs after every branch, so the count read from the device is what
            // is shown. The control's Maximum holds any count the device can answer.
            nupNumOfMainframeSweeps.Value = NumOfSweeps;

            //Trigger Arm
            try
            {
                bool Triggerarm = false;
                ParentMainForm.GenDaqConnection.GetTriggerArmEnabled(out Triggerarm);
                chkUseTriggerArm.Checked = Triggerarm;
            }
            catch (Exception ex)
            {
                string err = "Problem in  getting the trigger arm feature: " + ex.Message;
                MessageBox.Show(this, err, "Getting trigger arm feature");                
                allSuccessful = false;
            }

            //External Trigger Input Enable
            try
            {
                GhsExternalTriggerInMode extTrigMode = GhsExternalTriggerInMode.Disabled;
                ParentMainForm.GenDaqConnection.GetExternalTriggerEnableEdge(out extTrigMode);

                // The checkbox is rewritten only when the user has not set the input themselves.
                // Changing Checked raises CheckedChanged, which enables or disables the edge and
                // pulse width combos.
                if (chkExternalTriggerInputEnable.Checked && ExternalTriggerInputSet)
                {
                    // The mode value minus one is the combo index. For example, a mode with value
                    // 2 selects index 1, the second item, "Falling Edge".
                    cbxExternalTriggerInput.SelectedIndex = (int)extTrigMode - 1;
                }
                else if (extTrigMode == GhsExternalTriggerInMode.Disabled)
                {
                    chkExternalTriggerInputEnable.Checked = false;
                }
                else if (extTrigMode != GhsExternalTriggerInMode.Disabled)
                {
                    chkExternalTriggerInputEnable.Checked = true;
                    cbxExternalTriggerInput.SelectedIndex = (int)extTrigMode - 1;
                }
            }
            catch (Exception ex)
            {
                cbxExternalTriggerInput.Text = "";
                string err = "Problem in  getting the external trigger Input feature: " + ex.Message;
                MessageBox.Show(this, err, "Getting external trigger Input feature");
                allSuccessful = false;
            }

            //External Minimum Pulse Width
            try
            {
                // The checkbox may have just been changed by the step above, so the pulse width is
                // read only when the input ends up enabled.
                if (chkExternalTriggerInputEnable.Checked)
                {
                    GhsDeBounceFilterTime minPulseWidth = GhsDeBounceFilterTime.DeBounceFilterTime_1;
                    ParentMainForm.GenDaqConnection.GetExternalTriggerPulseWidth(out minPulseWidth);
                    // The enum value is used directly as the index. A value of 0 selects "0.5µs"
                    // and 4 selects "10µs".
                    cbxMinimumPulseWidth.SelectedIndex = (int)minPulseWidth;
                }
            }
            catch (Exception ex)
            {
                cbxMinimumPulseWidth.Text = "";
                string err = "Problem in getting the minimum pulse width feature: " + ex.Message;
                MessageBox.Show(this, err, "Getting minimum pulse width feature");
                allSuccessful = false;
            }

            if (allSuccessful)
            {
                ParentMainForm.commandStatus = CommandStatus.Successful;
            }
            else
            {
                ParentMainForm.commandStatus = CommandStatus.Error;
            }
        }

        private void btnHelpTriggers_Click(object sender, EventArgs e)
        {
            ParentMainForm.ShowRtfHelpDialog(Properties.Resources.GenDAQTriggers);
        }

        private void chkExternalTriggerInputEnable_CheckedChanged(object sender, EventArgs e)
        {
            ExternalTriggerInputChanged();
        }

        private void ExternalTriggerInputChanged()
        {
            // The edge and pulse width combos are always enabled or disabled together, following
            // the checkbox.
            if (chkExternalTriggerInputEnable.Checked)
            {
                cbxExternalTriggerInput.Enabled = true;
                cbxMinimumPulseWidth.Enabled = true;
            }
            else
            {
                cbxExternalTriggerInput.Enabled = false;
                cbxMinimumPulseWidth.Enabled = false;
            }
        }

        private void cbxStartDataRecordingMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no parent form or connection, the combo changes do not touch the sweep
            // controls.
            if (ParentMainForm == null)
            {
                return;
            }
            if (ParentMainForm.GenDaqConnection == null)
            {
                return;
            }
            GhsStartDataRecording startRecordingMethod = (GhsStartDataRecording)cbxStartDataRecordingMethod.SelectedItem;
            GhsStopDataRecording stopRecordingMethod = (GhsStopDataRecording)cbxStopDataRecordingMethod.SelectedItem;

            // Starting on acquisition forces one sweep and index 1, then locks both controls so
            // they cannot be edited.
            if (startRecordingMethod == GhsStartDataRecording.OnStartOfAcquisition)
            {
                nupNumOfMainframeSweeps.Value = 1;
                nupNumOfMainframeSweeps.Enabled = false;
                cbxNumberOfMainframeSweeps.SelectedIndex = 1;
                cbxNumberOfMainframeSweeps.Enabled = false;
            }
            else if (startRecordingMethod == GhsStartDataRecording.WaitForTrigger)
            {
                nupNumOfMainframeSweeps.Enabled = false;
                cbxNumberOfMainframeSweeps.Enabled = false;
            }
            else
            {
                cbxNumberOfMainframeSweeps.Enabled = true;
                nupNumOfMainframeSweeps.Enabled = true;
            }
        }
        #endregion
    }
}
