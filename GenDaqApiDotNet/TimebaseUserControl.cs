/*
 * Shows and edits the time base of one recorder slot on a connected GEN mainframe: sweep mode,
 * length, count and trigger position, plus continuous mode, time span and lead-out time. Set
 * parses the text boxes and sends each value through ParentMainForm.GenDaqConnection, pauses about
 * a second, then reads every value back into the controls. Get only reads. Both paths take the
 * slot letter from the text of cbxRecorderSlot's selected item and report through
 * ParentMainForm.commandStatus, which goes from Processing to Successful or Error. The constructor
 * must bind the mode combos to their enums before either path casts or assigns their selections.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using GenDaq.Api;
using GenDaq.Api.Enums;
using GenDaqApiDotNet.Properties;
using static GenDaqApiDotNet.UserControls.GetSetCommand;

namespace GenDaqApiDotNet
{
	public class TimebaseUserControl : BaseTabUserControl
	{
		/// <summary>
		/// Designer container; Dispose releases it only when it is non-null.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private GroupBox			groupSweepBox;
		private GroupBox			groupContinuousBox;

		private Label				label5;
		private Label				label4;
		private Label				label3;
		private Label				label2;
		private Label				label7;
		private Label				label8;
		private Label				label9;
		/// <summary>
		/// SetTimebaseSettings parses these boxes: double for trigger position, time span and
		/// lead-out time, long for sweep length, and int for sweep count. GetTimebaseSettings
		/// overwrites them with ToString of the device values, or empties a box when its read
		/// fails.
		/// </summary>
		private TextBox				leadOutTime;
		private TextBox				timeSpan;
		private TextBox				triggerPosition;
		private TextBox				sweepLength;
		private TextBox				numberOfSweeps;
		private Label				label10;
		/// <summary>
		/// Both set and get turn the selected item's text into the char slot, so each item text
		/// must be exactly one character.
		/// </summary>
		private ComboBox			cbxRecorderSlot;

		/// <summary>
		/// Both mode combos are bound to enum values by the constructor. SelectedItem therefore
		/// holds a boxed enum value, which the set path unboxes and the get path assigns directly.
		/// </summary>
		private ComboBox cbxContinuousMode;
		private ComboBox cbxSweepMode;
		/// <summary>
		/// Both buttons are disabled while a set or get runs, and they are re-enabled in a finally
		/// block.
		/// </summary>
		private Button btnSetTimebaseSettings;
		private Button btnGetTimebaseSettings;
		private Button btnTimebaseHelper;
		private GroupBox groupBox1;

		public TimebaseUserControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Selects the first designer item, 'A', so a slot is chosen even before PageSelected
			// calls UpdateRecorderSelection.
			cbxRecorderSlot.SelectedIndex = 0;

			// after InitializeComponent
			if (!this.DesignMode)
			{
				InitContinuousModeComboBox();
				InitSweepModeComboBox();
			}
		}

		/// <summary>
		/// Returns without calling the base when there is no parent form or no connection object.
		/// In that case neither the slot list update nor base.PageSelected runs.
		/// </summary>
		internal override void PageSelected()
		{
			if (this.ParentMainForm == null)
				return;

			if (this.ParentMainForm.GenDaqConnection == null)
				return;

			UpdateRecorderSelection(cbxRecorderSlot);

			base.PageSelected();
		}

		private void InitSweepModeComboBox()
		{
			// Enum.GetValues lists every member of the enum. Selecting Normal afterwards sets what
			// is shown before the first read.
			cbxSweepMode.DataSource = Enum.GetValues(typeof(GhsSweepRecordingMode));
			cbxSweepMode.SelectedItem = GhsSweepRecordingMode.Normal;
		}

		private void InitContinuousModeComboBox()
		{
			cbxContinuousMode.DataSource = Enum.GetValues(typeof(GhsContinuousRecordingMode));
			cbxContinuousMode.SelectedItem = GhsContinuousRecordingMode.Standard;
		}

		/// <summary>
		/// When IsConnected(true) is false, the handler only reads the current settings, if a
		/// connection object exists, and then returns. Otherwise it writes, pauses and reads back.
		/// </summary>
		private void btnSetTimebaseSettings_Click(object sender, EventArgs e)
		{
			if (!ParentMainForm.IsConnected(true))
			{	//show some settings from FirstMainframe
				if (this.ParentMainForm.GenDaqConnection != null)
					GetTimebaseSettings();

				return;
			}

			Cursor backupCursor = this.Cursor;
			this.Cursor = Cursors.WaitCursor;
			try
			{
				// Application.DoEvents below processes queued input. An enabled button could
				// therefore start a second set or get inside this one.
				this.btnGetTimebaseSettings.Enabled = false;
				this.btnSetTimebaseSettings.Enabled = false;

				SetTimebaseSettings();

				// allow the GEN to transfer the settings to the mainframe
				for (int i = 0; i < 10; i++)
				{
					// Blocks the UI thread for 100 ms per pass, so ten passes make about one
					// second in all.
					Thread.Sleep(100);
					//make UI visual update
					Application.DoEvents();
				}

				// update all items according to the GEN value,
				// may be changed (adjusted).
				GetTimebaseSettings();
			}
			finally
			{
				this.btnGetTimebaseSettings.Enabled = true;
				this.btnSetTimebaseSettings.Enabled = true;
				this.Cursor = backupCursor;
			}
		}

		/// <summary>
		/// Sends the sweep settings first, then the continuous ones, each in its own try. A failed
		/// device call shows a message and clears allOk, but the remaining settings are still sent.
		/// A text box that fails to parse shows a message and returns at once. Later settings are
		/// then not sent, and commandStatus stays Processing.
		/// </summary>
		private void SetTimebaseSettings()
		{
			bool allOk = true;

			ParentMainForm.commandStatus = CommandStatus.Processing;

			// The slot is taken from the item text, as when getting: UpdateRecorderSelection leaves
			// empty slots out, so with B empty index 1 holds 'C'. Without a selection it is 'A'.
			char recorderSlot = 'A';
			try { recorderSlot = char.Parse(cbxRecorderSlot.GetItemText(cbxRecorderSlot.SelectedItem)); }
			catch { }

			GhsSweepRecordingMode mode = GhsSweepRecordingMode.Normal;
			{
				try
				{
					// The unbox throws when SelectedItem is null, for example when typed text
					// matches no item. Mode then stays Normal. If only the device call throws,
					// mode already holds the selected value.
					mode = (GhsSweepRecordingMode)cbxSweepMode.SelectedItem;
					ParentMainForm.GenDaqConnection.SetSweepRecordingMode(recorderSlot, mode);
				}
				catch (Exception ex)
				{
					string msg = "Problem setting the Sweep recording mode: " + ex.Message;
					MessageBox.Show(this, msg, "Setting Mainframe Sweep recording mode");
					allOk = false;
				}

				// The trigger position is only sent when the mode is PreTrigger. If reading the
				// combo or setting the mode threw, mode stays Normal and the trigger position is
				// skipped.
				if (mode == GhsSweepRecordingMode.PreTrigger)
				{
					try
					{
						double triggerPositionValue;
						// Parsing follows the current culture's number format; for example, '25'
						// is sent as 25.0.
						if (!double.TryParse(triggerPosition.Text, out triggerPositionValue))
						{
							string msg = "Cannot apply setting because '" + triggerPosition.Text +
								"' is no valid Trigger Position";
							MessageBox.Show(this, msg, "Setting Trigger Position");
							return;
						}
						ParentMainForm.GenDaqConnection.SetTriggerPosition(recorderSlot, triggerPositionValue);
					}
					catch (Exception ex)
					{
						string msg = "Problem setting the Trigger Position: " + ex.Message;
						MessageBox.Show(this, msg, "Setting Trigger-Position");
						allOk = false;
					}
				}
				try
				{
					long sweepLengthValue;
					// long.TryParse accepts only integer text. For example, '10000' gives 10000,
					// while '1e4' or '1000.5' fail and end the method here.
					if (!long.TryParse(sweepLength.Text, out sweepLengthValue))
					{
						string msg = "Cannot apply setting because '" + sweepLength.Text +
							"' is no valid Sweep Length";
						MessageBox.Show(this, msg, "Setting Sweep Length");
						return;
					}
					ParentMainForm.GenDaqConnection.SetSweepLength(recorderSlot, sweepLengthValue);
				}
				catch (Exception ex)
				{
					string msg = "Problem setting the Sweep Length: " + ex.Message;
					MessageBox.Show(this, msg, "Setting Sweep-Length");
					allOk = false;
				}
				try
				{
					int numberOfSweepsValue;
					// Int range applies: a count above 2147483647 fails to parse and ends the
					// method like any other bad text.
					if (!int.TryParse(numberOfSweeps.Text, out numberOfSweepsValue))
					{
						string msg = "Cannot apply setting because '" + numberOfSweeps.Text +
							"' is no valid Number Of Sweeps";
						MessageBox.Show(this, msg, "Setting Number Of Sweeps");
						return;
					}
					ParentMainForm.GenDaqConnection.SetNumberOfSweeps(recorderSlot, numberOfSweepsValue);
				}
				catch (Exception ex)
				{
					string msg = "Problem setting the Number Of Sweeps: " + ex.Message;
					MessageBox.Show(this, msg, "Setting Number Of Sweeps");
					allOk = false;
				}
			}

			{
				try
				{
					// This uses the same unboxing as the sweep mode. With no matching selection
					// the cast throws into the catch, and no continuous mode is sent.
					GhsContinuousRecordingMode continuousMode = (GhsContinuousRecordingMode)cbxContinuousMode.SelectedItem;
					ParentMainForm.GenDaqConnection.SetContinuousRecordingMode(recorderSlot, continuousMode);
				}
				catch (Exception ex)
				{
					string msg = "Problem setting the Continuous recording mode: " + ex.Message;
					MessageBox.Show(this, msg, "Setting Mainframe Continuous recording mode");
					allOk = false;
				}

				try
				{
					double timeSpanValue;
					if (!double.TryParse(timeSpan.Text, out timeSpanValue))
					{
						string msg = "Cannot apply setting because '" + timeSpan.Text +
							"' is no valid Continuous Time Span";
						MessageBox.Show(this, msg, "Setting Continuous Time Span");
						return;
					}
					ParentMainForm.GenDaqConnection.SetContinuousTimeSpan(recorderSlot, timeSpanValue);
				}
				catch (Exception ex)
				{
					string msg = "Problem setting the Continuous Time Span: " + ex.Message;
					MessageBox.Show(this, msg, "Setting Continuous-Time-Span");
					allOk = false;
				}
				try
				{
					double leadOutTimeValue;
					if (!double.TryParse(leadOutTime.Text, out leadOutTimeValue))
					{
						string msg = "Cannot apply setting because '" + leadOutTime.Text +
							"' is no valid Continuous Lead Out Time";
						MessageBox.Show(this, msg, "Setting Continuous Lead Out Time");
						return;
					}
					ParentMainForm.GenDaqConnection.SetContinuousLeadOutTime(recorderSlot, leadOutTimeValue);
				}
				catch (Exception ex)
				{
					string msg = "Problem setting the Continuous Lead Out Time: " + ex.Message;
					MessageBox.Show(this, msg, "Setting Continuous-Lead-Out-Time");
					allOk = false;
				}
			}

			// allOk reflects only the failures caught per setting, because a parse failure has
			// already returned.
			if (allOk)
			{
				ParentMainForm.commandStatus = CommandStatus.Successful;
			}
			else
			{
				ParentMainForm.commandStatus = CommandStatus.Error;
			}
		}

		private void btnGetTimebaseSettings_Click(object sender, EventArgs e)
		{
			this.Getting();
		}

		/// <summary>
		/// Warns and stops when there is no connection object. Otherwise it reads with both buttons
		/// disabled and the wait cursor shown, and it restores both even if the read throws.
		/// </summary>
		internal override void Getting()
		{
			if (this.ParentMainForm.GenDaqConnection == null)
			{
				MessageBox.Show(this,
					"Can not continue because no GEN Mainframe is connected",
					"Saving Settings",
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			Cursor backupCursor = this.Cursor;
			this.Cursor = Cursors.WaitCursor;
			try
			{
				this.btnGetTimebaseSettings.Enabled = false;
				this.btnSetTimebaseSettings.Enabled = false;
				GetTimebaseSettings();
			}
			finally
			{
				this.btnGetTimebaseSettings.Enabled = true;
				this.btnSetTimebaseSettings.Enabled = true;
				this.Cursor = backupCursor;
			}
		}

		/// <summary>
		/// Reads each value in its own try, so one failed call empties only that control, shows a
		/// message and clears allOk while the others still load. The trigger position is read
		/// whatever the sweep mode, although the set path sends it only for PreTrigger.
		/// </summary>
		private void GetTimebaseSettings()
		{
			bool allOk = true;

			ParentMainForm.commandStatus = CommandStatus.Processing;

			string recorderSlotItem = cbxRecorderSlot.GetItemText(cbxRecorderSlot.SelectedItem);
			char recorderSlot = 'A';
			// The slot is taken from the item text here, as when setting. If the text does not
			// parse as a single character, the read falls back to slot 'A'.
			try { recorderSlot = char.Parse(recorderSlotItem); }
			catch { }

			{
				try
				{
					long sweepLengthValue;
					ParentMainForm.GenDaqConnection.GetSweepLength(recorderSlot, out sweepLengthValue);
					this.sweepLength.Text = sweepLengthValue.ToString();
				}
				catch (Exception ex)
				{
					this.sweepLength.Text = "";
					string msg = "Problem getting the Sweep Length: " + ex.Message;
					MessageBox.Show(this, msg, "Getting Sweep Length");
					allOk = false;
				}

				try
				{
					GhsSweepRecordingMode mode;
					ParentMainForm.GenDaqConnection.GetSweepRecordingMode(recorderSlot, out mode);
					// Assigning the boxed enum value selects the equal item in the enum-bound
					// list.
					cbxSweepMode.SelectedItem = mode;
				}
				catch (Exception ex)
				{
					this.cbxSweepMode.Text = "";
					string msg = "Problem getting the Sweep Mode: " + ex.Message;
					MessageBox.Show(this, msg, "Getting Sweep Mode");
					allOk = false;
				}

				try
				{
					int numberOfSweepsValue;
					ParentMainForm.GenDaqConnection.GetNumberOfSweeps(recorderSlot, out numberOfSweepsValue);
					this.numberOfSweeps.Text = numberOfSweepsValue.ToString();
				}
				catch (Exception ex)
				{
					this.numberOfSweeps.Text = "";
					string msg = "Problem getting the Number of Sweeps: " + ex.Message;
					MessageBox.Show(this, msg, "Getting Number of Sweeps");
					allOk = false;
				}

				try
				{
					double triggerPositionValue;
					ParentMainForm.GenDaqConnection.GetTriggerPosition(recorderSlot, out triggerPositionValue);
					this.triggerPosition.Text = triggerPositionValue.ToString();
				}
				catch (Exception ex)
				{
					this.triggerPosition.Text = "";
					string msg = "Problem getting the Sweep Trigger Position: " + ex.Message;
					MessageBox.Show(this, msg, "Getting Sweep Trigger Position");
					allOk = false;
				}
			}

			{
				try
				{
					double timeSpanValue;
					ParentMainForm.GenDaqConnection.GetContinuousTimeSpan(recorderSlot, out timeSpanValue);
					this.timeSpan.Text = timeSpanValue.ToString();
				}
				catch (Exception ex)
				{
					this.timeSpan.Text = "";
					string msg = "Problem getting the Continuous Time Span: " + ex.Message;
					MessageBox.Show(this, msg, "Getting Continuous Time Span");
					allOk = false;
				}
				try
				{
					double leadOutTimeValue;
					ParentMainForm.GenDaqConnection.GetContinuousLeadOutTime(recorderSlot, out leadOutTimeValue);
					this.leadOutTime.Text = leadOutTimeValue.ToString();
				}
				catch (Exception ex)
				{
					this.leadOutTime.Text = "";
					string msg = "Problem getting the Continuous Lead Out Time: " + ex.Message;
					MessageBox.Show(this, msg, "Getting Continuous Lead Out Time");
					allOk = false;
				}

				try
				{
					GhsContinuousRecordingMode continuousMode;
					ParentMainForm.GenDaqConnection.GetContinuousRecordingMode(recorderSlot, out continuousMode);
					cbxContinuousMode.SelectedItem= continuousMode;
				}
				catch (Exception ex)
				{
					this.cbxContinuousMode.Text = "";
					string msg = "Problem getting the Continuous Recording Mode: " + ex.Message;
					MessageBox.Show(this, msg, "Getting Continuous Recording Mode");
					allOk = false;
				}
			}
			if (allOk)
			{
				ParentMainForm.commandStatus = CommandStatus.Successful;
			}
			else
			{
				ParentMainForm.commandStatus = CommandStatus.Error;
			}

			// In testing mode a dialog lists every value just loaded, read back from the controls.
			if (this.ParentMainForm.Testing)
			{
				MessageBox.Show(
					"Sweep Length: "		+ sweepLength.Text +
					"\nSweep Mode: " + cbxSweepMode.SelectedItem.ToString() +
					"\nNumber of Sweeps: "	+ numberOfSweeps.Text +
					"\nTrigger Position: "	+ triggerPosition.Text +
					"\nTime Span: "			+ timeSpan.Text	+
					"\nLeadOut Time: "		+ leadOutTime.Text+
					"\nContinuous Mode: "		+ cbxContinuousMode.SelectedItem.ToString()
					);
			}
		}

		private void btnTimebaseHelper_Click(object sender, EventArgs e)
		{
			ParentMainForm.ShowRtfHelpDialog(Resources.GenDAQTimebase);
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only when disposing is true; the base Dispose runs in
			// both cases.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TimebaseUserControl));
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.numberOfSweeps = new System.Windows.Forms.TextBox();
            this.sweepLength = new System.Windows.Forms.TextBox();
            this.triggerPosition = new System.Windows.Forms.TextBox();
            this.timeSpan = new System.Windows.Forms.TextBox();
            this.leadOutTime = new System.Windows.Forms.TextBox();
            this.cbxRecorderSlot = new System.Windows.Forms.ComboBox();
            this.groupContinuousBox = new System.Windows.Forms.GroupBox();
            this.cbxContinuousMode = new System.Windows.Forms.ComboBox();
            this.groupSweepBox = new System.Windows.Forms.GroupBox();
            this.cbxSweepMode = new System.Windows.Forms.ComboBox();
            this.btnTimebaseHelper = new System.Windows.Forms.Button();
            this.btnSetTimebaseSettings = new System.Windows.Forms.Button();
            this.btnGetTimebaseSettings = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupContinuousBox.SuspendLayout();
            this.groupSweepBox.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(37, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "&Mode:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 77);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(98, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "&Number of sweeps:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 51);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(101, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "&Length (in samples):";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(7, 103);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(99, 13);
            this.label5.TabIndex = 6;
            this.label5.Text = "&Trigger position (%):";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 29);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(37, 13);
            this.label7.TabIndex = 0;
            this.label7.Text = "M&ode:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(7, 80);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(134, 13);
            this.label8.TabIndex = 4;
            this.label8.Text = "&Lead out time (in seconds):";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(9, 55);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(119, 13);
            this.label9.TabIndex = 2;
            this.label9.Text = "Time span (in se&conds):";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(23, 32);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(73, 13);
            this.label10.TabIndex = 0;
            this.label10.Text = "&Recorder slot:";
            // 
            // numberOfSweeps
            // 
            this.numberOfSweeps.Location = new System.Drawing.Point(146, 74);
            this.numberOfSweeps.Name = "numberOfSweeps";
            this.numberOfSweeps.Size = new System.Drawing.Size(111, 20);
            this.numberOfSweeps.TabIndex = 5;
            // 
            // sweepLength
            // 
            this.sweepLength.Location = new System.Drawing.Point(146, 48);
            this.sweepLength.Name = "sweepLength";
            this.sweepLength.Size = new System.Drawing.Size(111, 20);
            this.sweepLength.TabIndex = 3;
            // 
            // triggerPosition
            // 
            this.triggerPosition.Location = new System.Drawing.Point(146, 100);
            this.triggerPosition.Name = "triggerPosition";
            this.triggerPosition.Size = new System.Drawing.Size(111, 20);
            this.triggerPosition.TabIndex = 7;
            // 
            // timeSpan
            // 
            this.timeSpan.Location = new System.Drawing.Point(149, 52);
            this.timeSpan.Name = "timeSpan";
            this.timeSpan.Size = new System.Drawing.Size(111, 20);
            this.timeSpan.TabIndex = 3;
            // 
            // leadOutTime
            // 
            this.leadOutTime.Location = new System.Drawing.Point(149, 77);
            this.leadOutTime.Name = "leadOutTime";
            this.leadOutTime.Size = new System.Drawing.Size(111, 20);
            this.leadOutTime.TabIndex = 5;
            // 
            // cbxRecorderSlot
            // 
            this.cbxRecorderSlot.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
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
            this.cbxRecorderSlot.Location = new System.Drawing.Point(162, 29);
            this.cbxRecorderSlot.Name = "cbxRecorderSlot";
            this.cbxRecorderSlot.Size = new System.Drawing.Size(111, 21);
            this.cbxRecorderSlot.TabIndex = 1;
            // 
            // groupContinuousBox
            // 
            this.groupContinuousBox.Controls.Add(this.cbxContinuousMode);
            this.groupContinuousBox.Controls.Add(this.leadOutTime);
            this.groupContinuousBox.Controls.Add(this.timeSpan);
            this.groupContinuousBox.Controls.Add(this.label9);
            this.groupContinuousBox.Controls.Add(this.label8);
            this.groupContinuousBox.Controls.Add(this.label7);
            this.groupContinuousBox.Location = new System.Drawing.Point(16, 205);
            this.groupContinuousBox.Name = "groupContinuousBox";
            this.groupContinuousBox.Size = new System.Drawing.Size(334, 112);
            this.groupContinuousBox.TabIndex = 4;
            this.groupContinuousBox.TabStop = false;
            this.groupContinuousBox.Text = "Continuous Settings";
            // 
            // cbxContinuousMode
            // 
            this.cbxContinuousMode.FormattingEnabled = true;
            this.cbxContinuousMode.Location = new System.Drawing.Point(149, 26);
            this.cbxContinuousMode.Margin = new System.Windows.Forms.Padding(2);
            this.cbxContinuousMode.Name = "cbxContinuousMode";
            this.cbxContinuousMode.Size = new System.Drawing.Size(111, 21);
            this.cbxContinuousMode.TabIndex = 1;
            // 
            // groupSweepBox
            // 
            this.groupSweepBox.Controls.Add(this.cbxSweepMode);
            this.groupSweepBox.Controls.Add(this.triggerPosition);
            this.groupSweepBox.Controls.Add(this.sweepLength);
            this.groupSweepBox.Controls.Add(this.numberOfSweeps);
            this.groupSweepBox.Controls.Add(this.label5);
            this.groupSweepBox.Controls.Add(this.label4);
            this.groupSweepBox.Controls.Add(this.label3);
            this.groupSweepBox.Controls.Add(this.label2);
            this.groupSweepBox.Location = new System.Drawing.Point(16, 66);
            this.groupSweepBox.Name = "groupSweepBox";
            this.groupSweepBox.Size = new System.Drawing.Size(334, 133);
            this.groupSweepBox.TabIndex = 3;
            this.groupSweepBox.TabStop = false;
            this.groupSweepBox.Text = "Sweep Settings";
            // 
            // cbxSweepMode
            // 
            this.cbxSweepMode.FormattingEnabled = true;
            this.cbxSweepMode.Location = new System.Drawing.Point(146, 22);
            this.cbxSweepMode.Margin = new System.Windows.Forms.Padding(2);
            this.cbxSweepMode.Name = "cbxSweepMode";
            this.cbxSweepMode.Size = new System.Drawing.Size(111, 21);
            this.cbxSweepMode.TabIndex = 1;
            // 
            // btnTimebaseHelper
            // 
            this.btnTimebaseHelper.Image = ((System.Drawing.Image)(resources.GetObject("btnTimebaseHelper.Image")));
            this.btnTimebaseHelper.Location = new System.Drawing.Point(352, 15);
            this.btnTimebaseHelper.Name = "btnTimebaseHelper";
            this.btnTimebaseHelper.Size = new System.Drawing.Size(22, 23);
            this.btnTimebaseHelper.TabIndex = 2;
            this.btnTimebaseHelper.UseVisualStyleBackColor = true;
            this.btnTimebaseHelper.Click += new System.EventHandler(this.btnTimebaseHelper_Click);
            // 
            // btnSetTimebaseSettings
            // 
            this.btnSetTimebaseSettings.Location = new System.Drawing.Point(193, 374);
            this.btnSetTimebaseSettings.Margin = new System.Windows.Forms.Padding(2);
            this.btnSetTimebaseSettings.Name = "btnSetTimebaseSettings";
            this.btnSetTimebaseSettings.Size = new System.Drawing.Size(75, 23);
            this.btnSetTimebaseSettings.TabIndex = 6;
            this.btnSetTimebaseSettings.Text = "Set";
            this.btnSetTimebaseSettings.UseVisualStyleBackColor = true;
            this.btnSetTimebaseSettings.Click += new System.EventHandler(this.btnSetTimebaseSettings_Click);
            // 
            // btnGetTimebaseSettings
            // 
            this.btnGetTimebaseSettings.Location = new System.Drawing.Point(114, 374);
            this.btnGetTimebaseSettings.Margin = new System.Windows.Forms.Padding(2);
            this.btnGetTimebaseSettings.Name = "btnGetTimebaseSettings";
            this.btnGetTimebaseSettings.Size = new System.Drawing.Size(75, 23);
            this.btnGetTimebaseSettings.TabIndex = 5;
            this.btnGetTimebaseSettings.Text = "Get";
            this.btnGetTimebaseSettings.UseVisualStyleBackColor = true;
            this.btnGetTimebaseSettings.Click += new System.EventHandler(this.btnGetTimebaseSettings_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnTimebaseHelper);
            this.groupBox1.Controls.Add(this.groupContinuousBox);
            this.groupBox1.Controls.Add(this.groupSweepBox);
            this.groupBox1.Controls.Add(this.btnSetTimebaseSettings);
            this.groupBox1.Controls.Add(this.btnGetTimebaseSettings);
            this.groupBox1.Controls.Add(this.cbxRecorderSlot);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Location = new System.Drawing.Point(12, 14);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(382, 418);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Time base settings";
            // 
            // TimebaseUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "TimebaseUserControl";
            this.Size = new System.Drawing.Size(466, 488);
            this.groupContinuousBox.ResumeLayout(false);
            this.groupContinuousBox.PerformLayout();
            this.groupSweepBox.ResumeLayout(false);
            this.groupSweepBox.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
