/*
 * Drives Mainform through its own controls against a MainframeStandIn server, with a fresh form
 * and server for every test. Controls are found by private field name through reflection, filled
 * by setting Text, Checked or SelectedItem, and clicked with PerformClick, with
 * Application.DoEvents pumping messages after each step. Results are read back from the controls
 * and from the connection that Mainform.GenDaqConnection exposes. A 20 ms timer answers each
 * dialog through CloseDialogs and logs it in m_Dialogs, which most tests check last. The xUnit
 * collection keeps these tests from running in parallel with each other.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GenDaq.Api;
using GenDaq.Api.Enums;
using GenDaqApiDotNet.UserControls;
using StandIn;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace GenDaqApiDotNet.Tests
{
    /// <summary>
    /// Each program job run through the main window as Program creates it, under Xvfb, against the
    /// stand-in mainframe started anew for every test. The buttons are clicked as a user would; a
    /// timer closes each dialog that opens (message box, help, file dialog) and records it.
    /// </summary>
    [Collection("Mainframe")]
    public sealed class ProgramTests : IDisposable
    {
        /// <summary>
        /// Public and non-public instance members, so designer-created private controls and the
        /// private fields of the WinForms dialogs are both reachable.
        /// </summary>
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        private readonly MainframeStandIn m_StandIn = new MainframeStandIn();
        private readonly Mainform m_Form = new Mainform();
        /// <summary>
        /// A WinForms timer ticks on the UI thread, also while a dialog's modal loop runs, which is
        /// what lets CloseDialogs end a dialog that a click has opened.
        /// </summary>
        private readonly Timer m_DialogCloser = new Timer { Interval = 20 };
        /// <summary>
        /// Each dialog closed, as "caption: text".
        /// </summary>
        private readonly List<string> m_Dialogs = new List<string>();
        /// <summary>
        /// Unique per test and handed to every file dialog, so saved settings and fieldbus logs
        /// land here; File.Delete in Dispose ignores a file that was never written.
        /// </summary>
        private readonly string m_File = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".csv");

        public ProgramTests()
        {
            // Showing the form and pumping once creates its handles and runs its Load handling
            // before any control is touched.
            m_Form.Show();
            Application.DoEvents();
            m_DialogCloser.Tick += (sender, e) => CloseDialogs();
            m_DialogCloser.Start();
            m_StandIn.Start();
        }

        public void Dispose()
        {
            // The server is stopped in finally, so a failure while closing the form or deleting
            // the file still lets the next test start its own server.
            try
            {
                m_Form.Close();
                m_Form.Dispose();
                m_DialogCloser.Dispose();
                File.Delete(m_File);
            }
            finally
            {
                m_StandIn.Stop();
            }
        }

        /// <summary>
        /// Null while disconnected, as the disconnect and failed-connect tests assert.
        /// </summary>
        private IGenDaqApiConnection Connection => m_Form.GenDaqConnection;

        /// <summary>
        /// The loop has no stop condition: an unknown name runs past object, where the null
        /// BaseType makes the next GetField call throw and fails the test.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            // A private field of a base class is found only on that class.
            for (Type type = owner.GetType(); ; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, Members);
                if (field != null)
                {
                    // The cast throws when the field holds another type; Field<object> takes
                    // anything.
                    return (T)field.GetValue(owner);
                }
            }
        }

        private T Tab<T>(string name, int index) where T : BaseTabUserControl
        {
            // Selecting the page and pumping lets the page react to being shown; the testing-mode
            // test sees the CAN page read its values at this point.
            Field<TabControl>(m_Form, "tabControl1").SelectedIndex = index;
            Application.DoEvents();
            return Field<T>(m_Form, name);
        }

        private static string Text(object owner, string name)
        {
            return Field<Control>(owner, name).Text;
        }

        private static void Enter(object owner, string name, string text)
        {
            Field<Control>(owner, name).Text = text;
        }

        private static void Click(object owner, string button)
        {
            Button control = Field<Button>(owner, button);
            // CanSelect is false for a hidden or disabled button, where PerformClick would
            // silently do nothing, so the assert turns that into a named failure.
            Assert.True(control.CanSelect, button + " is not visible and enabled");
            control.PerformClick();
            // PerformClick runs the handler synchronously, any modal dialog it opens included; the
            // pump then handles what the handler queued.
            Application.DoEvents();
        }

        /// <summary>
        /// Pumps the window's messages until the condition holds, failing after five seconds.
        /// </summary>
        private static void Until(Func<bool> condition)
        {
            // The condition is checked before each pump and the deadline is fixed once, so a
            // condition already true returns without pumping.
            for (DateTime deadline = DateTime.Now.AddSeconds(5); !condition(); Thread.Sleep(10))
            {
                Assert.True(DateTime.Now < deadline, "timed out");
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Closes every open window but the main windows: a file dialog gets m_File as its file name
        /// and is accepted, the others (message boxes, help) are closed. Each is recorded.
        /// </summary>
        private void CloseDialogs()
        {
            // ToArray snapshots OpenForms because closing a dialog removes it from that
            // collection; every Mainform, including one Program.Main creates, is left alone.
            foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(form => !(form is Mainform)).ToArray())
            {
                // These field names are private to the WinForms implementation in use; a form
                // whose owner field is missing or holds no FileDialog is handled as a message box
                // or help window.
                FieldInfo owner = dialog.GetType().GetField("owner", Members);
                if (owner?.GetValue(dialog) is FileDialog fileDialog)
                {
                    m_Dialogs.Add(dialog.Text + ": " + m_File);
                    Field<ComboBox>(fileDialog, "fileNameComboBox").Text = m_File;
                    // Accepting with the typed name gives the caller m_File as its file; continue
                    // keeps the dialog from being closed a second time.
                    Field<Button>(fileDialog, "openSaveButton").PerformClick();
                    continue;
                }
                // Message boxes keep their text in msgbox_text; help windows lack it and are read
                // from their RichTextBox controls. A form with an empty caption logs as ": text",
                // as in the testing-mode test.
                string text = dialog.GetType().GetField("msgbox_text", Members)?.GetValue(dialog) as string
                    ?? string.Concat(dialog.Controls.OfType<RichTextBox>().Select(box => box.Text));
                m_Dialogs.Add(dialog.Text + ": " + text);
                // Closing ends the dialog's modal loop so the click handler that opened it carries
                // on.
                dialog.Close();
            }
        }

        /// <summary>
        /// The default is the loopback address the server listens on.
        /// </summary>
        private void Connect(string address = "127.0.0.1")
        {
            Enter(m_Form, "cbxMainframeAddress", address);
            Click(m_Form, "btnConnect");
        }

        private GreenLED.LedStatus Led(string name)
        {
            return Field<GreenLED>(m_Form, name).Status;
        }

        [Fact]
        public void StartOpensTheWindowWithItsTabs()
        {
            // Program.Main is static and non-public, so it is found and invoked through
            // reflection, here with the /TESTING switch.
            MethodInfo main = typeof(Mainform).Assembly.GetType("GenDaqApiDotNet.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            Mainform shown = null;
            string[] tabs = null;
            // Starts at On so the Off asserted below can only come from the tick reading the new
            // window.
            GreenLED.LedStatus connected = GreenLED.LedStatus.On;
            using (var closer = new Timer { Interval = 20 })
            {
                closer.Tick += (sender, e) =>
                {
                    // The tick waits for a visible Mainform other than m_Form, stops itself so it
                    // reads only once, records the tab captions and LED, then closes that window
                    // so Main can return.
                    shown = Application.OpenForms.OfType<Mainform>().LastOrDefault(form => form != m_Form && form.Visible);
                    if (shown != null)
                    {
                        closer.Stop();
                        tabs = Field<TabControl>(shown, "tabControl1").TabPages.Cast<TabPage>().Select(page => page.Text).ToArray();
                        connected = Field<GreenLED>(shown, "ledConnected").Status;
                        shown.Close();
                    }
                };
                closer.Start();
                main.Invoke(null, new object[] { new[] { "/TESTING" } });
            }

            Assert.Equal(new[] { "Mainframe", "Timebase", "Fieldbus", "CAN acquisition", "Scalar values", "Triggers" }, tabs);
            // /TESTING set the Testing flag, and no connection was made at start.
            Assert.True(shown.Testing);
            Assert.Null(shown.GenDaqConnection);
            Assert.Equal(GreenLED.LedStatus.Off, connected);
        }

        [Fact]
        public void ScanListsTheStandInAndConnectAndDisconnectSwitchTheLed()
        {
            // Mono builds AppSettings anew on each read from the loaded configuration (here the
            // runner's), so the scan address goes into that.
            object system = typeof(ConfigurationManager).GetProperty("ConfigurationSystem", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            // ConfigurationSystem and its Configuration are internal, hence the reflection; the
            // key is removed before adding so it holds only this address.
            KeyValueConfigurationCollection settings = ((Configuration)system.GetType().GetProperty("Configuration", Members).GetValue(system)).AppSettings.Settings;
            settings.Remove("ScanAddress");
            settings.Add("ScanAddress", "127.0.0.1");
            Click(m_Form, "btnScan");
            ComboBox address = Field<ComboBox>(m_Form, "cbxMainframeAddress");
            // The scan lists each found mainframe as its address then its name in parentheses and
            // puts it in the box; the connect below works from that combined text.
            Assert.Equal(new object[] { "127.0.0.1 (StandIn)" }, address.Items.Cast<object>());
            Assert.Equal("127.0.0.1 (StandIn)", address.Text);

            Click(m_Form, "btnConnect");
            Assert.True(Connection.IsConnected);
            // Connected means LED on and Connect greyed out; the tuples compare both in one
            // assert.
            Assert.Equal((GreenLED.LedStatus.On, false), (Led("ledConnected"), Field<Button>(m_Form, "btnConnect").Enabled));

            Click(m_Form, "btnDisconnect");
            Assert.Null(Connection);
            Assert.Equal((GreenLED.LedStatus.Off, true), (Led("ledConnected"), Field<Button>(m_Form, "btnConnect").Enabled));
            Assert.Empty(m_Dialogs);
        }

        [Fact]
        public void AcquisitionButtonsFollowTheState()
        {
            AcqControl buttons = Field<AcqControl>(m_Form, "acqControl1");
            // Names every enabled Button field of AcqControl, help buttons left out, sorted and
            // space-joined, e.g. "btnPreview btnRecord btnStartPause" once connected, so each
            // state compares as one string.
            Func<string> enabled = () => string.Join(" ", typeof(AcqControl).GetFields(Members).Select(field => field.GetValue(buttons))
                .OfType<Button>().Where(button => button.Enabled && !button.Name.Contains("Help")).Select(button => button.Name).OrderBy(name => name));
            Assert.Equal("", enabled());
            Connect();
            Assert.Equal("btnPreview btnRecord btnStartPause", enabled());

            Click(buttons, "btnPreview");
            Assert.Equal("btnArmTrigger btnStopPreview btnTrigger", enabled());
            Assert.True(m_Form.AcquisitionActive);
            Click(buttons, "btnArmTrigger");
            Click(buttons, "btnTrigger");
            // Arming then triggering in preview leaves the state Armed with one trigger counted,
            // read back from the connection.
            Connection.GetTriggerArmState(out GhsTriggerArmState armState);
            Connection.GetExtendedAcquisitionState(out _, out int triggerCount);
            Assert.Equal((GhsTriggerArmState.Armed, 1), (armState, triggerCount));
            Click(buttons, "btnStopPreview");
            Assert.Equal("btnPreview btnRecord btnStartPause", enabled());

            Click(buttons, "btnRecord");
            Assert.Equal("btnArmTrigger btnPauseRecording btnStop btnTrigger", enabled());
            Click(buttons, "btnPauseRecording");
            Assert.Equal("btnResumeRecording btnStop", enabled());
            // A paused recording does not count as active acquisition.
            Assert.False(m_Form.AcquisitionActive);
            Click(buttons, "btnResumeRecording");
            Assert.Equal(GhsAcquisitionState.Recording, Connection.GetAcquisitionState());
            Click(buttons, "btnStop");
            // From idle, Start/Pause puts the mainframe in Pause rather than recording.
            Click(buttons, "btnStartPause");
            Assert.Equal((AcqControl.AcqStatus.Paused, GhsAcquisitionState.Pause), (buttons.Status, Connection.GetAcquisitionState()));
            Assert.Empty(m_Dialogs);
        }

        [Fact]
        public void MainframeTabShowsTheStandInAndGetsWhatWasSet()
        {
            Connect();
            var tab = Field<MainframeUserControl>(m_Form, "mainframeUserControl1");
            // These are the values MainframeStandIn reports, disk sizes shown in GB with one
            // decimal.
            Assert.Equal(new[] { "DAQ mainframe", "StandIn", "SI-0001", "1.0.0", "4", "500.0 GB", "320.0 GB" },
                new[] { "txtMainframeType", "txtMainframeName", "txtSerialNumber", "txtFirmwareVersion", "txtSlotCount",
                    "txtDiskSpaceTotal", "txtDiskSpaceAvailable" }.Select(name => Text(tab, name)));

            Enter(tab, "txtTimeoutTriggerTime", "3");
            Field<CheckBox>(tab, "chkUseTriggerArm").Checked = true;
            Field<ComboBox>(tab, "cbxUserMode").SelectedItem = GhsUserMode.Dual;
            Click(tab, "btnSetMainframeSettings");
            // Clearing the controls before Get proves the values come back from the mainframe
            // rather than being left over from the Set.
            Enter(tab, "txtTimeoutTriggerTime", "");
            Field<CheckBox>(tab, "chkUseTriggerArm").Checked = false;
            Click(tab, "btnGetMainframeSttings");
            Assert.Equal(("3", true, (object)GhsUserMode.Dual), (Text(tab, "txtTimeoutTriggerTime"),
                Field<CheckBox>(tab, "chkUseTriggerArm").Checked, Field<ComboBox>(tab, "cbxUserMode").SelectedItem));

            // Identify on and off pass if they raise no dialog.
            Click(tab, "btnIdentifyOn");
            Click(tab, "btnIdentifyOff");
            Assert.Empty(m_Dialogs);
        }

        [Fact]
        public void TimebaseTabSetsAndGetsTheTimebaseOfTheChosenSlot()
        {
            Connect();
            var tab = Tab<TimebaseUserControl>("timebaseUserControl1", 1);
            string[] fields = { "sweepLength", "numberOfSweeps", "timeSpan", "leadOutTime" };
            // Slot items are chars, so the letter must be selected as a char, not a string.
            Field<ComboBox>(tab, "cbxRecorderSlot").SelectedItem = 'D';
            foreach (var (field, text) in fields.Zip(new[] { "5000", "3", "30", "2" }, (field, text) => (field, text)))
            {
                Enter(tab, field, text);
            }
            Click(tab, "btnSetTimebaseSettings");
            // Cleared again before Get, as on the mainframe tab.
            Array.ForEach(fields, field => Enter(tab, field, ""));
            Click(tab, "btnGetTimebaseSettings");
            Assert.Equal(new[] { "5000", "3", "30", "2" }, fields.Select(field => Text(tab, field)));

            Field<ComboBox>(tab, "cbxRecorderSlot").SelectedItem = 'A';
            Click(tab, "btnGetTimebaseSettings");
            // Slot A still shows its own untouched values, so the settings made on D stayed with
            // D.
            Assert.Equal(new[] { "10000", "1", "60", "0" }, fields.Select(field => Text(tab, field)));
            Assert.Empty(m_Dialogs);
        }

        private static string[] Rows(FieldbusUserControl tab)
        {
            // Column 0 is skipped; each row reads name=value unit, e.g. "Speed=1500.000000 rpm",
            // or "Speed= rpm" before any value arrives.
            return Field<ListView>(tab, "listView1").Items.Cast<ListViewItem>()
                .Select(item => item.SubItems[1].Text + "=" + item.SubItems[2].Text + " " + item.SubItems[3].Text).ToArray();
        }

        /// <summary>
        /// Connects, starts the preview and opens the fieldbus tab with logging to m_File ticked.
        /// </summary>
        private FieldbusUserControl FieldbusTabLoggingInPreview(out FieldbusControl panel)
        {
            Connect();
            Click(Field<AcqControl>(m_Form, "acqControl1"), "btnPreview");
            // The tab is opened after the preview starts; ticking logging and then picking a file
            // goes through the Save As dialog that CloseDialogs answers with m_File.
            var tab = Tab<FieldbusUserControl>("fieldbusUserControl1", 2);
            panel = Field<FieldbusControl>(tab, "fieldbusControl1");
            Field<CheckBox>(panel, "logDataCheck").Checked = true;
            Click(panel, "btnLogDataFile");
            return tab;
        }

        [Fact]
        public void SingleSnapshotFillsTheFieldbusList()
        {
            Connect();
            Connection.SetScalarValue("Speed", 1500);
            var tab = Tab<FieldbusUserControl>("fieldbusUserControl1", 2);
            // Before a snapshot the list holds names and units with empty values.
            Assert.Equal(new[] { "AcquisitionTime= seconds", "Power= kW", "Speed= rpm", "Torque= Nm" }, Rows(tab));
            Click(Field<FieldbusControl>(tab, "fieldbusControl1"), "btnSingleSnapshot");
            // After one snapshot the acquisition time shows three decimals and scalars six; only
            // Speed was set, so the rest read 0.
            Assert.Equal(new[] { "AcquisitionTime=0.000 seconds", "Power=0.000000 kW", "Speed=1500.000000 rpm", "Torque=0.000000 Nm" }, Rows(tab));
            Assert.Empty(m_Dialogs);
        }

        [Fact]
        public void StreamingInPreviewShowsValuesAndLogsThemToACsvFile()
        {
            Connect();
            Click(Field<AcqControl>(m_Form, "acqControl1"), "btnPreview");
            Connection.SetScalarValue("Torque", 12.5);
            var tab = Tab<FieldbusUserControl>("fieldbusUserControl1", 2);
            var panel = Field<FieldbusControl>(tab, "fieldbusControl1");
            Field<CheckBox>(panel, "logDataCheck").Checked = true;
            // With logging ticked and no file picked yet, streaming cannot start.
            Assert.False(Field<Button>(panel, "btnStartStreaming").Enabled);
            Click(panel, "btnLogDataFile");
            Assert.Equal(m_File, panel.LogDataFile);
            Field<ComboBox>(panel, "cbxUpdateRate").SelectedItem = "100";

            Click(panel, "btnStartStreaming");
            Assert.Equal(FieldbusControl.FieldbusStatus.Streaming, panel.Status);
            // Rows are filled by background readers, so the test pumps until Torque's value
            // appears rather than checking once.
            Until(() => Rows(tab)[3] == "Torque=12.500000 Nm");
            Click(panel, "btnStopStreaming");
            Assert.Equal(FieldbusControl.FieldbusStatus.Idle, panel.Status);

            string[] lines = File.ReadAllLines(m_File);
            Assert.Equal("AcquisitionTime;Power;Speed;Torque;Overrun", lines[0]);
            Assert.NotEmpty(lines.Skip(1));
            // Each data row holds the time with six decimals, then Power, Speed and Torque, then
            // the overrun flag, separated by semicolons.
            Assert.All(lines.Skip(1), line => Assert.Matches(@"^\d+\.\d{6};0\.000000;0\.000000;12\.500000;(False|True)$", line));
            Assert.Equal(new[] { "Save As: " + m_File }, m_Dialogs);
        }

        [Fact]
        public void StartWhileTheDeviceStreamsStopsThatSessionAndLogsOnTheNextStart()
        {
            var tab = FieldbusTabLoggingInPreview(out FieldbusControl panel);
            int updateRate = 10;
            // Starting the transfer directly on the connection leaves the device streaming before
            // the tab knows of it.
            Connection.InitiateFieldBusDataTransfer(ref updateRate, out _);

            Click(panel, "btnStartStreaming");
            // The first click meets that session, shows the "already active" error and stays Idle;
            // the second click then starts streaming.
            Assert.Equal(FieldbusControl.FieldbusStatus.Idle, panel.Status);
            Click(panel, "btnStartStreaming");
            Until(() => Rows(tab)[0] != "AcquisitionTime= seconds");
            Click(panel, "btnStopStreaming");

            Assert.Equal("AcquisitionTime;Power;Speed;Torque;Overrun", File.ReadAllLines(m_File)[0]);
            Assert.Equal("Save As: " + m_File, m_Dialogs[0]);
            Assert.StartsWith("Problem Starting Streaming: Streaming already active", Assert.Single(m_Dialogs.Skip(1)));
        }

        [Fact]
        public void CanTabSetsAndGetsTheAcquisitionControl()
        {
            Connect();
            var tab = Tab<CANAcqUserControl>("canAcqUserControl1", 3);
            // A fresh connection shows the CAN bus and message IDs as 0.
            Assert.Equal(("0", "0"), (Text(tab, "busID_textbox"), Text(tab, "MsgID_box")));
            Field<CheckBox>(tab, "enable_cb").Checked = true;
            Enter(tab, "busID_textbox", "2");
            Enter(tab, "MsgID_box", "291");
            Click(tab, "set_btn");
            // Unticking before Get shows the enable flag is read back as it was set.
            Field<CheckBox>(tab, "enable_cb").Checked = false;
            Click(tab, "get_btn");
            Assert.Equal((true, "2", "291"), (Field<CheckBox>(tab, "enable_cb").Checked, Text(tab, "busID_textbox"), Text(tab, "MsgID_box")));
            Assert.Empty(m_Dialogs);
        }

        [Fact]
        public void ScalarValuesTabListsTheScalarsAndSetsAndGetsAValue()
        {
            Connect();
            var tab = Tab<ScalarValuesUserControl>("scalarValuesUserControl1", 4);
            Click(tab, "GetNumOfScalars_button");
            // MainframeStandIn offers three scalars, and the formula list holds their names.
            Assert.Equal("3", Text(tab, "NumOfScalars_textBox"));
            Assert.Equal(new object[] { "Power", "Speed", "Torque" }, Field<ComboBox>(tab, "cbxFormulaName").Items.Cast<object>());
            Click(tab, "GetScalarInfo_button");
            // Scalar info shows index 1 as Power in kW with value 0.
            Assert.Equal(new[] { "1", "0", "Power", "kW" },
                new[] { "ScalarIndex_textBox", "ScalarValue_textBox", "ScalarName_textBox", "ScalarUnit_textBox" }.Select(name => Text(tab, name)));

            Field<ComboBox>(tab, "cbxFormulaName").SelectedItem = "Speed";
            Enter(tab, "Value_textBox", "42");
            Click(tab, "SetButton");
            Enter(tab, "Value_textBox", "");
            Click(tab, "GetButton");
            Assert.Equal("42", Text(tab, "Value_textBox"));
            // Only Set reports success in a message box; a successful Get shows none.
            Assert.Equal(new[] { "Setting Scalar Value: Scalar Value successfully set." }, m_Dialogs);
        }

        [Fact]
        public void TriggersTabGetsTheTriggerConfiguration()
        {
            Connect();
            Connection.SetTriggerArmEnabled(true);
            Connection.SetNumberOfSweeps('D', 4);
            var tab = Tab<TriggersUserControl>("triggersUserControl1", 5);
            // The triggers tab fills itself on selection, with no button clicked: trigger arm
            // enabled shows ticked, and with slot D at 4 sweeps the mainframe count reads 6.
            Assert.Equal(((object)GhsStartDataRecording.OnStartOfAcquisition, (object)GhsStopDataRecording.StopAcquisition, 6m, true, false),
                (Field<ComboBox>(tab, "cbxStartDataRecordingMethod").SelectedItem, Field<ComboBox>(tab, "cbxStopDataRecordingMethod").SelectedItem,
                Field<NumericUpDown>(tab, "nupNumOfMainframeSweeps").Value, Field<CheckBox>(tab, "chkUseTriggerArm").Checked,
                Field<CheckBox>(tab, "chkExternalTriggerInputEnable").Checked));
            Assert.Empty(m_Dialogs);
        }

        [Fact]
        public void TriggersTabShowsAMainframeSweepCountAboveOneHundred()
        {
            Connect();
            Connection.SetNumberOfSweeps('B', 150);
            var tab = Tab<TriggersUserControl>("triggersUserControl1", 5);
            Click(tab, "btnGetTriggerConfiguration");
            // A NumericUpDown throws when Value exceeds its Maximum, so reading 152 with the
            // window still up and no dialog shows the range admits counts over 100.
            Assert.Equal(152m, Field<NumericUpDown>(tab, "nupNumOfMainframeSweeps").Value);
            Assert.True(m_Form.Visible);
            Assert.Empty(m_Dialogs);
        }

        [Fact]
        public void SettingsCopyBetweenBootAndActiveAndGoThroughAFile()
        {
            Connect();
            CopyGifContainer picture = Field<CopyGifContainer>(m_Form, "copyGifContainer1");
            // Reads slot A's sweep length from the connection, so each copy is checked on the
            // mainframe side.
            Func<long> sweepLength = () => { Connection.GetSweepLength('A', out long length); return length; };
            Connection.SetSweepLength('A', 2000);
            Click(m_Form, "btnCopyActiveToBoot");
            Assert.Equal(CopyGifContainer.CopyGifMode.CopyActiveToBoot, picture.Mode);
            Connection.SetSweepLength('A', 3000);
            Click(m_Form, "btnCopyBootToActive");
            // Active 2000 went to boot, active was then set to 3000, and copying boot back
            // restores 2000; the animation shows the mode of the last operation.
            Assert.Equal((CopyGifContainer.CopyGifMode.CopyBootToActive, 2000L), (picture.Mode, sweepLength()));

            Click(m_Form, "btnSaveSettingsToDisk");
            Assert.Equal(CopyGifContainer.CopyGifMode.SaveSettingsToDisk, picture.Mode);
            Assert.True(File.Exists(m_File));
            Connection.SetSweepLength('A', 4000);
            Click(m_Form, "btnLoadSettingsFromDisk");
            // Saved to m_File through Save As while at 2000, changed to 4000, then loaded through
            // Open, which brings back 2000.
            Assert.Equal((CopyGifContainer.CopyGifMode.LoadSettingsFromDisk, 2000L), (picture.Mode, sweepLength()));
            Assert.Equal(GreenLED.LedStatus.On, Led("ledCommandStatus"));
            Assert.Equal(new[] { "Save As: " + m_File, "Open: " + m_File }, m_Dialogs);
        }

        private static string HelpText(string resource)
        {
            using (var box = new RichTextBox())
            {
                // The help resources are RTF strings on a non-public static property; a
                // RichTextBox turns one into the plain text the help window shows, prefixed as
                // CloseDialogs logs a window captioned Help.
                box.Rtf = (string)typeof(Mainform).Assembly.GetType("GenDaqApiDotNet.Properties.Resources")
                    .GetProperty(resource, BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
                return "Help: " + box.Text;
            }
        }

        [Fact]
        public void EachHelpButtonOpensItsHelpText()
        {
            var expected = new List<string>();
            Action<int, object, string, string> help = (index, owner, button, resource) =>
            {
                // The owning page is selected first, since Click requires the button to be
                // visible.
                Field<TabControl>(m_Form, "tabControl1").SelectedIndex = index;
                Click(owner, button);
                expected.Add(HelpText(resource));
            };
            help(0, Field<AcqControl>(m_Form, "acqControl1"), "btnHelpAcquisitionControl", "GenDAQAcquisitionControl");
            help(0, Field<object>(m_Form, "mainframeUserControl1"), "btnHelpIdentify", "GenDAQIdentify");
            help(0, Field<object>(m_Form, "mainframeUserControl1"), "btnMainframeHelper", "GenDAQMainframe");
            help(1, Field<object>(m_Form, "timebaseUserControl1"), "btnTimebaseHelper", "GenDAQTimebase");
            help(2, Field<object>(Field<object>(m_Form, "fieldbusUserControl1"), "fieldbusControl1"), "btnHelpFieldbusControl", "GenDAQFieldBus");
            help(3, Field<object>(m_Form, "canAcqUserControl1"), "btnHelpCANAcqCtrl", "GenDAQCANAcqCtrl");
            help(4, Field<object>(m_Form, "scalarValuesUserControl1"), "btnHelpScalarFormulas", "GenDAQScalarFunctions");
            help(5, Field<object>(m_Form, "triggersUserControl1"), "btnHelpTriggers", "GenDAQTriggers");
            Assert.Equal(expected, m_Dialogs);
            // Eight distinct texts show that no two buttons open the same help.
            Assert.Equal(8, expected.Distinct().Count());
        }

        [Fact]
        public void CommandStatusLedShowsTheLastCommand()
        {
            // The command LED is Disabled without a connection, On after successful commands,
            // Error after a failing one, and Disabled again once disconnected.
            Assert.Equal(GreenLED.LedStatus.Disabled, Led("ledCommandStatus"));
            Connect();
            Assert.Equal(GreenLED.LedStatus.On, Led("ledCommandStatus"));
            var tab = Tab<ScalarValuesUserControl>("scalarValuesUserControl1", 4);
            // Typing a name not among the three scalars makes Get fail.
            Enter(tab, "cbxFormulaName", "Pressure");
            Click(tab, "GetButton");
            Assert.Equal(GreenLED.LedStatus.Error, Led("ledCommandStatus"));
            Assert.StartsWith("Getting Scalar Value: Getting Scalar Value failed: ", Assert.Single(m_Dialogs));
            Click(m_Form, "btnDisconnect");
            Assert.Equal(GreenLED.LedStatus.Disabled, Led("ledCommandStatus"));
        }

        [Fact]
        public void TestingModeEchoesTheReadValuesInAMessageBox()
        {
            // Testing is set before connecting; the connect then echoes the mainframe values, and
            // selecting the CAN page echoes its three fields in a box with an empty caption.
            m_Form.Testing = true;
            Connect();
            Tab<CANAcqUserControl>("canAcqUserControl1", 3);
            Assert.Equal(2, m_Dialogs.Count);
            Assert.Contains("\nSlot Count: 4\n", m_Dialogs[0]);
            Assert.Contains("\nMainframe Name: StandIn\n", m_Dialogs[0]);
            Assert.Equal(": Enable: Off\nBus ID: 0\nMsg ID: 0", m_Dialogs[1]);
        }

        [Fact]
        public void RecorderSlotListLeavesOutTheEmptySlot()
        {
            Connect();
            var tab = Tab<TimebaseUserControl>("timebaseUserControl1", 1);
            // MainframeStandIn has no recorder in slot C, so the list skips from B to D.
            Assert.Equal(new object[] { 'A', 'B', 'D' }, Field<ComboBox>(tab, "cbxRecorderSlot").Items.Cast<object>());
        }

        [Fact]
        public void ConnectWhereNothingListensLeavesTheWindowDisconnected()
        {
            Connect("127.0.0.2");
            Assert.Null(Connection);
            // The failed connect leaves the LED off and the acquisition buttons disabled.
            Assert.Equal((GreenLED.LedStatus.Off, AcqControl.AcqStatus.Disabled), (Led("ledConnected"), Field<AcqControl>(m_Form, "acqControl1").Status));
            Assert.StartsWith("Connect: Problem connecting to 127.0.0.2: ", Assert.Single(m_Dialogs));
        }

        [Fact]
        public void DisconnectWhileStreamingStopsTheFieldbusTab()
        {
            var tab = FieldbusTabLoggingInPreview(out FieldbusControl panel);
            Click(panel, "btnStartStreaming");
            Until(() => Rows(tab)[0] != "AcquisitionTime= seconds");

            Click(m_Form, "btnDisconnect");
            // Disconnecting must end the tab's socket and ring-buffer reader threads; one more
            // pump lets the form catch up before its state is read.
            Until(() => !Field<Thread>(tab, "m_ReadingSocketThread").IsAlive && !Field<Thread>(tab, "m_ReadingRingBufferThread").IsAlive);
            Application.DoEvents();
            Assert.Equal(FieldbusControl.FieldbusStatus.Idle, panel.Status);
            // After the stop the list shows a single row.
            Assert.Single(Rows(tab));
            // The log is closed with every row written whole.
            string[] lines = File.ReadAllLines(m_File);
            Assert.Equal("AcquisitionTime;Power;Speed;Torque;Overrun", lines[0]);
            // Values here are whatever the server sent, so the pattern allows any signed
            // six-decimal number.
            Assert.All(lines.Skip(1), line => Assert.Matches(@"^\d+\.\d{6}(;-?\d+\.\d{6}){3};(False|True)$", line));
            Assert.Equal(new[] { "Save As: " + m_File }, m_Dialogs);
        }
    }
}
