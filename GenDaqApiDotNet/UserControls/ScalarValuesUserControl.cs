/*
 * Lets a user read and write scalar formula values through the connection held by the parent main
 * form, and look scalars up by index. Each button handler sets commandStatus to Processing,
 * returns early if IsConnected(true) is false, checks its text input, makes one GenDaqConnection
 * call inside try/catch, and sets Successful or Error. The number-of-scalars handler also fills
 * the formula-name combo box by calling GetScalarInfo for indices 1 through the count, so running
 * it first gives the Get/Set group names to pick from. When ParentMainForm.Testing is true, the
 * read handlers repeat their results in an extra message box.
 */
using System;
using System.Windows.Forms;
using GenDaq.Api.Enums;
using static GenDaqApiDotNet.UserControls.GetSetCommand;

namespace GenDaqApiDotNet.UserControls
{
    public partial class ScalarValuesUserControl : BaseTabUserControl
    {
        /// <summary>
        /// InitializeComponent creates the controls and attaches every click handler below.
        /// </summary>
        public ScalarValuesUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Writes the number typed in Value_textBox to the formula named in the combo box. The
        /// combo text is used as typed, so a name that is not in the list is still passed to
        /// SetScalarValue. If IsConnected fails, the handler returns with commandStatus still at
        /// Processing.
        /// </summary>
        private void SetButton_Click(object sender, EventArgs e)
        {
            ParentMainForm.commandStatus = CommandStatus.Processing;
            if (!ParentMainForm.IsConnected(true))
            {
                return;
            }

            // Both fields must be non-empty before parsing is tried; an empty field gets its own
            // message instead of the not-a-number one.
            if (String.IsNullOrEmpty(cbxFormulaName.Text) || String.IsNullOrEmpty(Value_textBox.Text))
            {
                MessageBox.Show(this,
                    "Could not set value: information missing.",
                    "Setting Scalar value");
                ParentMainForm.commandStatus = CommandStatus.Error;
                return;
            }

            String formulaName = cbxFormulaName.Text;
            double val = -1;
            
            // double.TryParse uses the current culture, so whether "1.5" or "1,5" is accepted
            // depends on the machine's settings; text such as "abc" fails and nothing is sent.
            if (!double.TryParse(Value_textBox.Text, out val))
            {
                MessageBox.Show(this,
                   "Could not set value because the value is not a numerical value: '" + Value_textBox.Text + "'",
                   "Setting Scalar value");
                ParentMainForm.commandStatus = CommandStatus.Error;
                return;
            }

            try
            {
                // Any exception from the connection is reported and sets Error; the success
                // message and status are reached only when no exception was thrown.
                ParentMainForm.GenDaqConnection.SetScalarValue(formulaName, val);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, 
                    "Setting Scalar Value failed: " + ex.Message, 
                    "Setting Scalar Value");
                ParentMainForm.commandStatus = CommandStatus.Error;
                return;
            }
            MessageBox.Show(this, 
                "Scalar Value successfully set.", 
                "Setting Scalar Value");
            ParentMainForm.commandStatus = CommandStatus.Successful;
        }

        /// <summary>
        /// Reads the current value of the formula named in the combo box and shows it in
        /// Value_textBox.
        /// </summary>
        private void GetButton_Click(object sender, EventArgs e)
        {
            ParentMainForm.commandStatus = CommandStatus.Processing;
            if (!ParentMainForm.IsConnected(true))
            {
                return;
            }

            if (String.IsNullOrEmpty(cbxFormulaName.Text))
            {
                ParentMainForm.commandStatus = CommandStatus.Error;
                MessageBox.Show(this,
                   "Could not get value: no formula name specified.",
                   "Getting Scalar Value");
                return;
            }

            String formulaName = cbxFormulaName.Text;
            double val = -1;
            // Cleared first so the previous formula's value is never left beside a newly chosen
            // name.
            Value_textBox.Text = null;

            try
            {
                ParentMainForm.GenDaqConnection.GetScalarValue(formulaName, out val);
                ParentMainForm.commandStatus = CommandStatus.Successful;
                // Only a successful read fills the box; after a failed one it stays empty.
                Value_textBox.Text = val.ToString();
            }
            catch (Exception ex)
            {
                ParentMainForm.commandStatus = CommandStatus.Error;
                MessageBox.Show(this, 
                    "Getting Scalar Value failed: " + ex.Message, 
                    "Getting Scalar Value");
            }

            // Runs after both success and failure; after a failure the echoed value is empty.
            if (ParentMainForm.Testing)
            {
                MessageBox.Show("Formula Name: " + cbxFormulaName.Text + "\nValue: " + Value_textBox.Text);
            }
        }

        /// <summary>
        /// Gets the scalar count, shows it, and rebuilds the combo box list of formula names from
        /// it.
        /// </summary>
        private void GetNumOfScalars_button_Click(object sender, EventArgs e)
        {
            ParentMainForm.commandStatus = CommandStatus.Processing;
            if (!ParentMainForm.IsConnected(true))
            {
                return;
            }

            int num = -1;
            NumOfScalars_textBox.Text = null;

            try
            {
                ParentMainForm.GenDaqConnection.GetNumberOfScalars(out num);
                ParentMainForm.commandStatus = CommandStatus.Successful;
            }
            catch (Exception ex)
            {
                ParentMainForm.commandStatus = CommandStatus.Error;
                MessageBox.Show(this, 
                    "Getting Number Of Scalars failed: " + ex.Message, 
                    "Getting Number Of Scalars");
                // Reset in case the call wrote to num before throwing, so a failed call always
                // takes the num < 0 branch below.
                num = -1;
            }
            
            // The name list is cleared on every path, including failure, so names from an earlier
            // read do not remain.
            cbxFormulaName.Items.Clear();
            cbxFormulaName.Text = "";
            if (num < 0)
            {
                NumOfScalars_textBox.Text = "";
            }
            else
            {
                NumOfScalars_textBox.Text = num.ToString();
                if (num == 0)
                {
                    MessageBox.Show(this, 
                        "There are no scalar formulas in the connected mainframe", 
                        "Getting Number Of Scalars");
                }
                else
                {
                    double val = -1;
                    String name = null;
                    String unit = null;

                    //retrieve all scalar formula names:
                    for (int i = 1; i <= num; i++)
                    {
                        // Indices start at 1: with num = 3 the calls are GetScalarInfo(1), (2) and
                        // (3). A failing index is skipped silently, so the list can hold fewer
                        // than num names; val and unit are not used here.
                        try
                        {
                            ParentMainForm.GenDaqConnection.GetScalarInfo(i, out val, out name, out unit);
                            cbxFormulaName.Items.Add(name);
                        }
                        catch { }
                    }

                    // Only when at least one name was added is the index box set to "1" and the
                    // first name selected if none is.
                    if (cbxFormulaName.Items.Count > 0)
                    {
                        ScalarIndex_textBox.Text = "1";
                        if (cbxFormulaName.SelectedIndex < 0)
                        {
                            cbxFormulaName.SelectedIndex = 0;                           
                        }
                    }
                }
            }
            if (ParentMainForm.Testing)
            {
                MessageBox.Show("Number of Scalars: " + NumOfScalars_textBox.Text);
            }
        }

        /// <summary>
        /// Reads value, name and unit for the index typed in ScalarIndex_textBox.
        /// </summary>
        private void GetScalarInfo_button_Click(object sender, EventArgs e)
        {
            ParentMainForm.commandStatus = CommandStatus.Processing;
            if (!ParentMainForm.IsConnected(true))
            {
                return;
            }

            if (String.IsNullOrEmpty(ScalarIndex_textBox.Text))
            {
                ParentMainForm.commandStatus = CommandStatus.Error;
                MessageBox.Show(this,
                   "Could not get scalar info: no scalar index specified.",
                   "Getting Scalar Info");
                return;
            }

            int ind;
            // The index is not range-checked here; "0" or a number above the count is passed to
            // GetScalarInfo, and any exception it throws is reported like other failures.
            if (!int.TryParse(ScalarIndex_textBox.Text, out ind))
            {
                ParentMainForm.commandStatus = CommandStatus.Error;
                MessageBox.Show(this,
                   "Could not get scalar info because the index is not a number: '" + ScalarIndex_textBox.Text + "'",
                   "Getting Scalar Info");
                return;
            }
            double val = -1;
            String name = null;
            String unit = null;
            // All three output boxes are cleared before the call so stale results from a previous
            // index are not shown.
            ScalarValue_textBox.Text = null;
            ScalarName_textBox.Text = null;
            ScalarUnit_textBox.Text = null;

            try
            {
                ParentMainForm.GenDaqConnection.GetScalarInfo(ind, out val, out name, out unit);
                ParentMainForm.commandStatus = CommandStatus.Successful;
                ScalarValue_textBox.Text = val.ToString();
            }
            catch (Exception ex)
            {
                ParentMainForm.commandStatus = CommandStatus.Error;
                MessageBox.Show(this, 
                    "Getting Scalar Info failed: " + ex.Message, 
                    "Getting Scalar Info");
            }

            // The value is shown only after a good read. Name and unit are always shown; after an
            // error they are null, which leaves those boxes empty.
            ScalarName_textBox.Text = name;
            ScalarUnit_textBox.Text = unit;
            
            if (ParentMainForm.Testing)
            {
                MessageBox.Show("Scalar Index: " + 
                    ScalarIndex_textBox.Text + 
                    "\nScalar Value: " + ScalarValue_textBox.Text + 
                    "\nScalar Name: " + ScalarName_textBox.Text + 
                    "\nScalar Unit: " + ScalarUnit_textBox.Text + "\n");
            }
        }

        private void btnHelpScalarFormulas_Click(object sender, EventArgs e)
        {
            // Shows the scalar-function help text held as a resource in the parent form's RTF help
            // dialog.
            ParentMainForm.ShowRtfHelpDialog(Properties.Resources.GenDAQScalarFunctions);
        }
    }
}
