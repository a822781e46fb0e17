/*
 * A tab page for writing and reading the CAN acquisition control: an enable flag, a bus ID and a
 * message ID, sent through the parent form's connection. Set checks both text boxes and parses
 * them as integers before calling SetCANAcqControl. Get clears the controls, reads the three
 * values back and shows them. Both handlers first put ParentMainForm.commandStatus at Processing,
 * then at Successful or Error once the API call returns or throws. Getting lets the host start a
 * read by clicking Get in code.
 */
using GenDaqApiDotNet.Properties;
using System;
using System.Windows.Forms;
using static GenDaqApiDotNet.UserControls.GetSetCommand;

namespace GenDaqApiDotNet.UserControls
{
    public partial class CANAcqUserControl : BaseTabUserControl
    {

        public CANAcqUserControl()
        {
            InitializeComponent();
        }

        private void set_btn_Click(object sender, EventArgs e)
        {
            bool success = true;
            ParentMainForm.commandStatus = CommandStatus.Processing;

            if (!ParentMainForm.IsConnected(true)) { return; }

            // Empty fields are caught here so the user sees a plainer message than the parse
            // failure below would give.
            if (String.IsNullOrEmpty(MsgID_box.Text) || String.IsNullOrEmpty(busID_textbox.Text))
            {
                string emsg = "Can not continue because information is missing";
                MessageBox.Show(this, emsg, "Setting CAN acquisition control");
                return;
            }

            // Input to API call
            bool enable = enable_cb.Checked;
            int busId;
            int msgId;
            // Parsing uses int.TryParse's default integer style, so input such as "0x10" or "12.5"
            // fails and nothing is sent.
            if (!int.TryParse(busID_textbox.Text, out busId) || !int.TryParse(MsgID_box.Text, out msgId))
            {
                string emsg = "Can not continue because the bus ID or message ID is not a valid number";
                MessageBox.Show(this, emsg, "Setting CAN acquisition control");
                return;
            }

            try
            {
                ParentMainForm.GenDaqConnection.SetCANAcqControl(enable, busId, msgId);
            }
            catch (Exception e1)
            {
                string emsg = "Problem setting CAN acquisition control: " + e1.Message;
                MessageBox.Show(this, emsg, "Setting CAN acquisition control");
                success = false;
            }

            if (success)
            {
                ParentMainForm.commandStatus = CommandStatus.Successful;
            }
            else
            {
                ParentMainForm.commandStatus = CommandStatus.Error;
            }
        }

        private void get_btn_Click(object sender, EventArgs e)
        {
            bool success = true;
            ParentMainForm.commandStatus = CommandStatus.Processing;

            if (!ParentMainForm.IsConnected(false)) { return; }

            bool enable = false;
            int busId = 0;
            int msgId = 0;

            // Clearing the controls first means stale values from an earlier read are not left
            // showing while the call runs.
            enable_cb.Checked = false;
            busID_textbox.Text = null;
            MsgID_box.Text = null;

            try
            {
                ParentMainForm.GenDaqConnection.GetCANAcqControl(out enable, out busId, out msgId);
            }
            catch (Exception e1)
            {
                string emsg = "Problem getting CAN acquisition control: " + e1.Message;
                MessageBox.Show(this, emsg, "Getting CAN acquisition control");
                success = false;
            }

            // If the call throws before it assigns the out values, the defaults above are shown:
            // unchecked, "0" and "0".
            enable_cb.Checked = enable;
            busID_textbox.Text = busId.ToString();
            MsgID_box.Text = msgId.ToString();


            if (success)
            {
                ParentMainForm.commandStatus = CommandStatus.Successful;
            }
            else
            {
                ParentMainForm.commandStatus = CommandStatus.Error;
            }

            // The summary reads the checkbox, not the local value, so it shows what is on screen.
            string enableState = "Off";
            if (enable_cb.Checked)
            {
                enableState = "On";
            }

            // In testing mode each read ends with a message box summarising the values.
            if (ParentMainForm.Testing)
            {
                MessageBox.Show("Enable: " + enableState + "\nBus ID: " + busID_textbox.Text + "\nMsg ID: " + MsgID_box.Text);
            }
        }

        /// <summary>
        /// The ID boxes can be edited only while the flag is checked. Setting Checked from Get also
        /// fires this handler, so the boxes follow the value read back.
        /// </summary>
        private void enable_cb_CheckedChanged(object sender, EventArgs e)
        {
            busID_textbox.Enabled = enable_cb.Checked;
            MsgID_box.Enabled = enable_cb.Checked;
        }

        internal override void Getting()
        {
            // PerformClick runs the same get_btn_Click path.
            get_btn.PerformClick();
        }

        private void btnHelpCANAcqCtrl_Click(object sender, EventArgs e)
        {
            ParentMainForm.ShowRtfHelpDialog(Resources.GenDAQCANAcqCtrl);
        }
    }
}
