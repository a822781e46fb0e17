using System;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using GenDaq.Api;
using GenDaq.Api.Enums;
using static GenDaqApiDotNet.UserControls.GetSetCommand;

namespace GenDaqApiDotNet
{
    public partial class MainframeUserControl : BaseTabUserControl
    {
        /// <summary>
        /// True while the time picker holds the time last read from the mainframe. The set sends
        /// the time only then, never the placeholder put in after a failed read.
        /// </summary>
        private bool m_bMainframeTimeRead;

        /// <summary>
        /// Initializs and instance of this class.
        /// </summary>
        public MainframeUserControl()
        {
            InitializeComponent();
				
            // Initialize the control and any events here.
				if( !DesignMode )
				{
               InitUserModeComboBox();
				}
        }

        internal override void PageSelected()
        {
            base.PageSelected();
        }

        void InitUserModeComboBox()
        {
            cbxUserMode.DataSource = Enum.GetValues(typeof(GenDaq.Api.Enums.GhsUserMode));
            cbxUserMode.SelectedItem = GhsUserMode.Sweeps;
        }

        private void btnGetMainframeSttings_Click( object sender, EventArgs e )
        {
            this.Getting();
        }

        internal override void Getting()
        {
            GetMainframeSettings();
        }


        /// <summary>
        /// Gets settings for the Mainframe or GHS, Such as:
        /// Trigger Timeout Enabled, Sync Status, Slot Count, User Mode,
        /// Trigger Arm Enabled, and Trigger Timeout Time
        /// </summary>
        /// <param name="skipDiskSpaceCheck">When true, the disk space is not read.</param>
        private void GetMainframeSettings( bool skipDiskSpaceCheck = false )
        {
            bool successful = true;
            ParentMainForm.commandStatus = CommandStatus.Processing;
            // Processing is set before the connection check; the early return below reports
            // Error, otherwise the final block moves it to Successful or Error.
            if ( (ParentMainForm.GenDaqConnection == null) )
            {
                MessageBox.Show( this, "Can not continue because no GEN Mainframe is connected", "Saving Settings",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning );
                ParentMainForm.commandStatus = CommandStatus.Error;
                return;
            }

            // The set handler passes true here after a failed connection check, so the other reads
            // still run while the disk space fields keep their last values.
            if ( !skipDiskSpaceCheck )
            {
                ////////
                /// Get the "Disk Space" Information from the Mainframe or GHS
                ////////
                try
                {
                    // Both values are shown with one decimal and a GB suffix: 465.76 becomes
                    // "465.8 GB". The numbers are shown as received, with no unit conversion.
                    ParentMainForm.GenDaqConnection.GetDiskSpace( out double diskSpaceTotal, out double diskSpaceAvailable );
                    txtDiskSpaceTotal.Text = string.Format( "{0:F1} GB", diskSpaceTotal );
                    txtDiskSpaceAvailable.Text = string.Format( "{0:F1} GB", diskSpaceAvailable );
                }
                catch ( Exception e1 )
                {
                    txtDiskSpaceTotal.Text = "";
                    txtDiskSpaceAvailable.Text = "";
                    string ErrorMessage = "Problem getting the disk space: '" + e1.Message + "', probably because disk location is set to a remote disk";
                    MessageBox.Show( this, ErrorMessage, "Getting Disk Space" );
                    successful = false;
                }
            }

            ////////
            /// Get the Timeout "On/off" status Information from the Mainframe or GHS
            ////////
            try
            {
                // Each read has its own try block, so one failing call shows its own message box
                // and clears only its own fields. The reads after it still run, and the only trace
                // left afterwards is successful set to false.
                ParentMainForm.GenDaqConnection.GetTimeoutTriggerEnabled( out bool timeoutTriggerEnabled );
                this.chkTimeOutTriggerStatus.Checked = timeoutTriggerEnabled;
            }
            catch ( Exception e1 )
            {
                string ErrorMessage = "Problem getting the trigger timeout enabled: '" + e1.Message + "'";
                MessageBox.Show( this, ErrorMessage, "Getting trigger timeout enabled" );
                successful = false;
            }

            ////////
            /// Get the "Sync Status" Information from the Mainframe or GHS
            ////////
            try
            {
                ParentMainForm.GenDaqConnection.GetSyncStatus( out GhsSyncStatus status );
                this.txtSyncStatus.Text = status.ToString();
            }
            catch ( Exception e1 )
            {
                this.txtSyncStatus.Text = "";
                string ErrorMessage = "Problem getting the sync status: " + e1.Message;
                MessageBox.Show( this, ErrorMessage, "Getting sync status" );
                successful = false;
            }

            ////////
            /// Get the "Slot Count" Information from the Mainframe or GHS
            ////////
            try
            {
                ParentMainForm.GenDaqConnection.GetSlotCount( out int count );
                this.txtSlotCount.Text = count.ToString();
            }
            catch ( Exception e1 )
            {
                this.txtSlotCount.Text = "";
                string ErrorMessage = "Problem getting the slot count: " + e1.Message;
                MessageBox.Show( this, ErrorMessage, "Getting mainframe slot count" );
                successful = false;
            }

            ////////
            /// Get the "User Mode" Information from the Mainframe or GHS
            ////////
            try
            {
                ParentMainForm.GenDaqConnection.GetUserMode( out GhsUserMode mode );
                // SelectedItem takes the boxed enum value. This works because the DataSource holds
                // values of the same enum type, filled in InitUserModeComboBox.
                this.cbxUserMode.SelectedItem = mode;
            }
            catch ( Exception e1 )
            {
                this.cbxUserMode.Text = "";
                string ErrorMessage = "Problem getting the user mode: " + e1.Message;
                MessageBox.Show( this, ErrorMessage, "Getting mainframe user mode" );
                successful = false;
            }

            ////////
            /// Get the "Trigger Arm" Information from the Mainframe or GHS
            ////////
            try
            {
                ParentMainForm.GenDaqConnection.GetTriggerArmEnabled( out bool status );
                this.chkUseTriggerArm.Checked = status;
            }
            catch ( Exception e1 )
            {
                // This handler clears the disk space fields and leaves the trigger arm check box
                // as it was.
                txtDiskSpaceTotal.Text = "";
                txtDiskSpaceAvailable.Text = "";
                string ErrorMessage = "Problem getting trigger armed enabled: '" + e1.Message + "'";
                MessageBox.Show( this, ErrorMessage, "Getting trigger armed enabled" );
                successful = false;
            }

            ////////
            /// Get the "timeout" Information from Mainframe or GHS
            ////////
            try
            {
                ParentMainForm.GenDaqConnection.GetTimeoutTriggerTime( out double value );
                this.txtTimeoutTriggerTime.Text = value.ToString();
            }
            catch ( Exception e1 )
            {
                this.txtTimeoutTriggerTime.Text = "";
                string ErrorMessage = "Problem getting trigger time out time: '" + e1.Message + "'";
                MessageBox.Show( this, ErrorMessage, "Getting trigger time out time" );
                successful = false;
            }

            ////////
            /// Get the "Mainframe Information" from the Mainframe or GHS
            ////////
            try
            {
                ParentMainForm.GenDaqConnection.GetMainframeInformation( out string mainframeType, out string name,
                                                                out string serialNumber, out string firmwareVersion );
                this.txtMainframeType.Text = mainframeType;
                this.txtMainframeName.Text = name;
                this.txtSerialNumber.Text = serialNumber;
                this.txtFirmwareVersion.Text = firmwareVersion;
            }
            catch ( Exception e1 )
            {
                this.txtMainframeType.Text = "";
                this.txtMainframeName.Text = "";
                this.txtSerialNumber.Text = "";
                this.txtFirmwareVersion.Text = "";
                string ErrorMessage = "Problem getting mainframe information: '" + e1.Message + "'";
                MessageBox.Show( this, ErrorMessage, "Getting mainframe information" );
                successful = false;
            }

            ////////
            /// Get the "Time" from GHS
            ////////
            try
            {
                ParentMainForm.GenDaqConnection.GetMainframeTime( out DateTime time );
                // Assigning Value throws ArgumentOutOfRangeException when the time falls outside
                // the picker's MinDate and MaxDate. Such a throw is caught below the same way as a
                // failed read.
                dtpMainframeTime.Value = time;
                m_bMainframeTimeRead = true;
            }
            catch ( Exception e1 )
            {
                // Something must be put into the picker on error, because Value cannot be empty.
                DateTime time = new DateTime( 2024, 1, 1, 1, 1, 1 ); // set to Jan 1, 2024 for example purposes to have something when error
                dtpMainframeTime.Value = time;
                m_bMainframeTimeRead = false;
                string ErrorMessage = "Problem getting mainframe time: '" + e1.Message + "'";
                MessageBox.Show( this, ErrorMessage, "Getting mainframe time" );
                successful = false;
            }

            /////
            /// Determine the command Status: Successful or an error
            /////
            if ( successful )
                ParentMainForm.commandStatus = CommandStatus.Successful;
            else
                ParentMainForm.commandStatus = CommandStatus.Error;

            // The check boxes keep their previous state when a read fails, so these strings
            // reflect the last known or user-set values, not necessarily what the device holds.
            string sTimeoutTriggerOnOff = chkTimeOutTriggerStatus.Checked ? "On" : "Off";
            string sTriggerArmOnOff = chkUseTriggerArm.Checked ? "On" : "Off";

            // The summary is built from the controls, not from the raw reads. Fields cleared by a
            // failed read show as empty here.
            if( ParentMainForm.Testing )
            {
                MessageBox.Show(
                "Total Disk Space: " + txtDiskSpaceTotal.Text +
                "\nAvailable Disk Space: " + txtDiskSpaceAvailable.Text +
                "\nTimeOut Trigger Status: " + sTimeoutTriggerOnOff +
                "\nSync Status: " + txtSyncStatus.Text +
                "\nSlot Count: " + txtSlotCount.Text +
                "\nUser Mode: " + cbxUserMode.SelectedItem.ToString() +
                "\nTrigger Arm: " + sTriggerArmOnOff +
                "\nTimeOut Trigger Time: " + txtTimeoutTriggerTime.Text +
                "\nMainframe Type: " + txtMainframeType.Text +
                "\nMainframe Name: " + txtMainframeName.Text +
                "\nSerial Number: " + txtSerialNumber.Text +
                "\nFirmware Version: " + txtFirmwareVersion.Text
                );
            }

        }


        private void btnSetMainframeSettings_Click( object sender, EventArgs e )
        {
            bool successful = true;
            ParentMainForm.commandStatus = CommandStatus.Processing;
            // IsConnected reports its own error when bReportError is true. If a connection object
            // still exists, the settings are read back without the disk space check, so the page
            // shows the device's current state.
            if ( !ParentMainForm.IsConnected( bReportError: true ) )
            {
                if ( ParentMainForm.GenDaqConnection != null )
                {
                    /// Show what the disk space is
                    GetMainframeSettings( skipDiskSpaceCheck: true );
                }
                return;
            }

            ///////
            /////// Set the "User Mode"
            ///////
            try
            {
                // The cast throws when nothing is selected. That exception is caught below like a
                // failed set.
                GhsUserMode mode = (GhsUserMode)cbxUserMode.SelectedItem;
                ParentMainForm.GenDaqConnection.SetUserMode( mode );
            }
            catch ( Exception e1 )
            {
                // Setting Error here is overwritten by the final status block, which reads
                // successful.
                ParentMainForm.commandStatus = CommandStatus.Error;
                string ErrorMessage = "Problem setting the user mode: " + e1.Message;
                MessageBox.Show( this, ErrorMessage, "Setting Mainframe User Mode" );
                successful = false;
            }

            ///////
            /////// Set the "Trigger Arm" ( On/Off )
            ///////
            try
            {

                ParentMainForm.GenDaqConnection.SetTriggerArmEnabled( this.chkUseTriggerArm.Checked );
            }
            catch ( Exception e1 )
            {
                // This handler clears the disk space fields, not the trigger arm state.
                txtDiskSpaceTotal.Text = "";
                txtDiskSpaceAvailable.Text = "";
                string ErrorMessage = "Problem setting trigger armed enabled: '" + e1.Message + "'";
                MessageBox.Show( this, ErrorMessage, "Setting trigger armed enabled" );
                successful = false;
            }

            ///////
            /////// Set the "Time Out Trigger Status" ( On/Off )
            ///////
            try
            {
                ParentMainForm.GenDaqConnection.SetTimeoutTriggerEnabled( this.chkTimeOutTriggerStatus.Checked );
            }
            catch ( Exception e1 )
            {
                string ErrorMessage = "Problem Setting the trigger timeout enabled: '" + e1.Message + "'";
                MessageBox.Show( this, ErrorMessage, "Setting trigger timeout enabled" );
                successful = false;
            }

            // Set the Mainframe Time
            try
            {
                // The picker is built with the Time format, so only the time of day can be edited.
                // The date part is sent as it is from the last read; after a failed read the time
                // is not sent.
                DateTime time = dtpMainframeTime.Value;
                if ( m_bMainframeTimeRead )
                    ParentMainForm.GenDaqConnection.SetMainframeTime( time );
            }
            catch ( Exception e1 )
            {
                string ErrorMessage = "Problem Setting the mainframe time: '" + e1.Message + "'";
                MessageBox.Show( this, ErrorMessage, "Setting mainframe time" );
                successful = false;
            }

            ///////
            /////// Set the "Trigger Timeout Time"
            ///////
            try
            {
                ///
                /// Make sure that the user enteres a valid number for the trigger timeout time
                ///
                double val = 0;
                // TryParse uses the current culture, so the decimal separator depends on the
                // user's locale: "1,5" parses as 1.5 only where the comma is the decimal mark. A
                // rejected value shows a message and counts as a failure.
                if ( double.TryParse( this.txtTimeoutTriggerTime.Text, out val ) )
                {
                    ParentMainForm.GenDaqConnection.SetTimeoutTriggerTime( val );
                }
                else
                {
                    string ErrorMessage = "Incorrect entered timeout value: '" + txtTimeoutTriggerTime.Text + "'";
                    MessageBox.Show( this, ErrorMessage, "Setting trigger timeout time" );
                    successful = false;
                }
            }
            catch ( Exception e1 )
            {
                string ErrorMessage = "Problem Setting the trigger timeout time: '" + e1.Message + "'";
                MessageBox.Show( this, ErrorMessage, "Setting trigger timeout time" );
                successful = false;
            }

            // The steps run in order with no rollback, so a failure partway leaves the device with
            // the earlier settings already applied.
            if ( successful )
                ParentMainForm.commandStatus = CommandStatus.Successful;
            else
                ParentMainForm.commandStatus = CommandStatus.Error;
        }

        private void btnIdentifyOn_Click( object sender, EventArgs e )
        {
            SetIdentify( true );
        }

        private void btnIdentifyOff_Click( object sender, EventArgs e )
        {
            SetIdentify( false );
        }

        /// <summary>
        /// Identify is a single call with no status update. A failure only shows a message box and
        /// leaves commandStatus as it was.
        /// </summary>
        private void SetIdentify( bool bOn )
        {
            if ( !ParentMainForm.IsConnected( bReportError: true ) )
                return;

            try
            {
                // The argument turns the identify indicator on when true and off when false.
                ParentMainForm.GenDaqConnection.Identify( bOn );
            }
            catch ( Exception e )
            {
                string ErrorMessage = string.Format( "Problem setting identify to: {0} Problem: {1}", bOn, e.Message );
                MessageBox.Show( this, ErrorMessage, "Identify GEN Mainframe" );
            }
        }

        private void btnHelpIdentify_Click( object sender, EventArgs e )
        {
            this.ParentMainForm.ShowRtfHelpDialog( Properties.Resources.GenDAQIdentify );
        }

        private void btnMainframeHelper_Click( object sender, EventArgs e )
        {
            this.ParentMainForm.ShowRtfHelpDialog( Properties.Resources.GenDAQMainframe );
        }
    }
}
