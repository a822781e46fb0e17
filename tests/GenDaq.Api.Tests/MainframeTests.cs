using System;
using System.IO;
using System.Net;
using System.Threading;
using GenDaq.Api.Enums;
using StandIn;
using Xunit;

namespace GenDaq.Api.Tests
{
    /// <summary>
    /// Each library job run as a caller runs it, through GenDaqApi and IGenDaqApiConnection,
    /// against the stand-in mainframe, started anew on the loopback address for every test.
    /// </summary>
    [Collection("Mainframe")]
    public class MainframeTests : IDisposable
    {
        /// <summary>
        /// Short aliases for the channel type and configuration type passed to many calls below.
        /// </summary>
        private const GhsChannelType Analog = GhsChannelType.Analog;
        private const GhsConfigurationType User = GhsConfigurationType.User;

        private readonly MainframeStandIn m_StandIn = new MainframeStandIn();
        private readonly IGenDaqApi m_Api = new GenDaqApi();
        private readonly IGenDaqApiConnection m_Connection;

        public MainframeTests()
        {
            // Start has to come before Connect, because Connect needs the listener already bound
            // on port 8006; Start throws if the port is still held.
            m_StandIn.Start();
            m_Connection = m_Api.Connect(IPAddress.Loopback);
        }

        public void Dispose()
        {
            m_Api.Dispose();
            m_StandIn.Stop();
        }

        /// <summary>
        /// Assert.Throws fails unless the action throws exactly GhsApiException; the message is
        /// returned so a test can compare it with the expected return-value name, such as
        /// "EmptySlot".
        /// </summary>
        private static string Error(Action action)
        {
            return Assert.Throws<GhsApiException>(action).Message;
        }

        /// <summary>
        /// Turns the out-parameter getter into a value, so a sample rate can sit inside an
        /// Assert.Equal tuple.
        /// </summary>
        private double SampleRate(char slotId)
        {
            m_Connection.GetSampleRate(slotId, out double sampleRate);
            return sampleRate;
        }

        [Fact]
        public void ConnectReusesTheTrackedConnectionUntilDisconnect()
        {
            Assert.True(m_Connection.IsConnected);
            // Both sides are expected to report API version 8, and the address comes back as the
            // dotted string.
            Assert.Equal((8, 8, "127.0.0.1"), (m_Api.ClientApiVersion, m_Connection.ServerApiVersion, m_Connection.IPAddress));
            // A second Connect to an address already tracked returns that same object rather than
            // opening another connection.
            Assert.Same(m_Connection, m_Api.Connect(IPAddress.Loopback));

            // After Disconnect, Connect no longer finds the old object; the overload with explicit
            // timeouts must return a new one that works, as GetSlotCount shows.
            Assert.True(m_Api.Disconnect(m_Connection));
            Assert.False(m_Connection.IsConnected);
            IGenDaqApiConnection again = m_Api.Connect(IPAddress.Loopback, TimeSpan.FromSeconds(5), TimeSpan.FromSeconds(5));
            Assert.NotSame(m_Connection, again);
            again.GetSlotCount(out int slotCount);
            Assert.Equal(4, slotCount);
            // Disposing the connection alone, without Disconnect, is expected to close it too.
            again.Dispose();
            Assert.False(again.IsConnected);
        }

        [Fact]
        public void AcquisitionMovesThroughPreviewRecordingPauseAndStop()
        {
            Assert.Equal(GhsAcquisitionState.Idle, m_Connection.GetAcquisitionState());
            m_Connection.StartPreview();
            Assert.Equal(GhsAcquisitionState.Preview, m_Connection.GetAcquisitionState());
            // StopPreview must leave the mainframe idle, or StartRecording below would fail with
            // SystemNotIdle, as RecordingCannotStartWhileNotIdle shows.
            m_Connection.StopPreview();

            // Taken before StartRecording; the start-time check below accepts anything from one
            // second before this to the moment of the check.
            DateTime before = DateTime.Now;
            m_Connection.StartRecording();
            m_Connection.Trigger();
            // Two triggers while recording must be counted, so the extended state reports
            // Recording with a count of 2.
            m_Connection.Trigger();
            m_Connection.GetExtendedAcquisitionState(out GhsExtendedAcquisitionState state, out int triggerCount);
            Assert.Equal((GhsExtendedAcquisitionState.Recording, 2), (state, triggerCount));
            // Sleeping 50 ms guarantees at least 0.05 s of acquisition time; the upper bound of 10
            // s only catches a wildly wrong value.
            Thread.Sleep(50);
            m_Connection.GetAcquisitionTime(out double acquisitionTime);
            Assert.InRange(acquisitionTime, 0.05, 10);
            Assert.InRange(m_Connection.GetAcquisitionStartTime(), before.AddSeconds(-1), DateTime.Now);

            m_Connection.PauseRecording();
            Assert.Equal(GhsAcquisitionState.Pause, m_Connection.GetAcquisitionState());
            m_Connection.ResumeRecording();
            Assert.Equal(GhsAcquisitionState.Recording, m_Connection.GetAcquisitionState());
            m_Connection.StopRecording();
            Assert.Equal(GhsAcquisitionState.Idle, m_Connection.GetAcquisitionState());

            // Recording can also start directly in Pause; StopRecording from Pause must return to
            // idle, or the next start would fail.
            m_Connection.StartRecordingInPause(true);
            Assert.Equal(GhsAcquisitionState.Pause, m_Connection.GetAcquisitionState());
            m_Connection.StopRecording();
            m_Connection.StartRecordingWithoutSyncCheck();
            Assert.Equal(GhsAcquisitionState.Recording, m_Connection.GetAcquisitionState());
            m_Connection.StopRecording();
        }

        [Fact]
        public void MainframeAnswersItsStateAndKeepsItsRecordings()
        {
            // A freshly connected client is expected to hold read-write access.
            Assert.Equal(GhsAccess.ReadWrite, m_Connection.GetCurrentAccess());
            // Identify on and off only has to succeed; nothing about it is read back.
            m_Connection.Identify(true);
            m_Connection.Identify(false);
            m_Connection.GetDiskSpace(out double total, out double available);
            Assert.InRange(available, 1, total);
            m_Connection.GetSyncStatus(out GhsSyncStatus syncStatus);
            Assert.Equal(GhsSyncStatus.Synced, syncStatus);
            m_Connection.GetMainframeInformation(out string type, out string name, out string serialNumber, out string firmware);
            // Checks that none of the four information strings is empty.
            Assert.DoesNotContain("", new[] { type, name, serialNumber, firmware });

            m_Connection.SetUserMode(GhsUserMode.Sweeps);
            m_Connection.GetUserMode(out GhsUserMode userMode);
            Assert.Equal(GhsUserMode.Sweeps, userMode);
            // The read-back may run on from the set time by however long the calls take, so a
            // five-second window is accepted.
            var time = new DateTime(2030, 2, 1, 1, 0, 0);
            m_Connection.SetMainframeTime(time);
            m_Connection.GetMainframeTime(out DateTime mainframeTime);
            Assert.InRange(mainframeTime, time, time.AddSeconds(5));
            m_Connection.SetStorageLocation(GhsStorageLocation.Remote);
            m_Connection.GetStorageLocation(out GhsStorageLocation storageLocation);
            Assert.Equal(GhsStorageLocation.Remote, storageLocation);
            // The high and low flags are given different values, so a swap of the two would fail
            // the assertion.
            m_Connection.SetHighLowRateStorageEnabled(GhsRecordingDataSource.SyncChannels, 'B', false, true);
            m_Connection.GetHighLowRateStorageEnabled(GhsRecordingDataSource.SyncChannels, 'B', out bool high, out bool low);
            Assert.Equal((false, true), (high, low));

            // Each recording takes the next index.
            m_Connection.SetRecordingName("Run", 7);
            // Worked example: the name starts at index 7, two recordings take 7 and 8, so the name
            // reports index 9 afterwards.
            for (int i = 0; i < 2; i++)
            {
                m_Connection.StartRecording();
                m_Connection.StopRecording();
            }
            m_Connection.GetRecordingName(out string recordingName, out int recordingIndex);
            Assert.Equal(("Run", 9), (recordingName, recordingIndex));
            m_Connection.DeleteLastRecording();
            m_Connection.DeleteAllRecordings();
            // With every recording deleted, deleting the last one again must fail with the bare
            // name "RecordingNotFound".
            Assert.Equal("RecordingNotFound", Error(() => m_Connection.DeleteLastRecording()));
        }

        [Fact]
        public void SettingsAndConfigurationsRestoreWhatWasStored()
        {
            m_Connection.SetSampleRate('A', 500);
            // The settings blob is captured while slot A runs at 500 Hz; configuration 1 and the
            // persisted settings are stored from the same state.
            byte[] settings = m_Connection.GetCurrentSettings();
            m_Connection.SaveConfiguration(1, "Slow", "500 Hz");
            m_Connection.PersistCurrentSettings();
            m_Connection.SetSampleRate('A', 2000);
            // Writing the captured blob back must undo the change to 2000 Hz, just as
            // ApplyPersistedSettings does further down.
            m_Connection.SetCurrentSettings(settings);
            Assert.Equal(500, SampleRate('A'));
            m_Connection.SetSampleRate('A', 2000);
            m_Connection.ApplyPersistedSettings();
            Assert.Equal(500, SampleRate('A'));

            m_Connection.SetSampleRate('A', 2000);
            // Configuration 2 is saved at 2000 Hz, giving two user configurations whose sample
            // rates differ.
            m_Connection.SaveConfiguration(2, "Fast", "2000 Hz");
            m_Connection.GetNumberOfConfigurations(User, out int total);
            Assert.Equal(2, total);
            m_Connection.GetConfigurationInformation(User, 1, out string mainframeType, out _, out string description,
                out GhsHWCompatibility compatibility, out _, out _);
            Assert.Equal(("500 Hz", GhsHWCompatibility.Compatible), (description, compatibility));
            m_Connection.GetExtendedConfigurationInformation(User, 2, out string extendedMainframeType, out _, out string name, out _, out _,
                out _, out _, out int baseConfiguration);
            // Configuration 2 is expected to share the mainframe type read for configuration 1,
            // keep its name "Fast" and report configuration 1 as its base.
            Assert.Equal((mainframeType, "Fast", 1), (extendedMainframeType, name, baseConfiguration));
            m_Connection.GetCurrentConfigurationId(out int currentId);
            // Saving a configuration makes it the current one.
            Assert.Equal(2, currentId);

            // Applying configuration 1 brings back its 500 Hz and makes it current.
            m_Connection.ApplyConfiguration(1);
            m_Connection.GetCurrentConfigurationId(out currentId);
            Assert.Equal((1, 500.0), (currentId, SampleRate('A')));
            m_Connection.SetPersistedConfiguration(2);
            m_Connection.GetPersistedConfigurationId(out int persistedId);
            // After SetPersistedConfiguration(2), ApplyPersistedSettings is expected to load
            // configuration 2 at 2000 Hz, not the settings persisted earlier at 500 Hz.
            m_Connection.ApplyPersistedSettings();
            Assert.Equal((2, 2000.0), (persistedId, SampleRate('A')));
            // This call takes the configuration id as the character '1', while the other
            // configuration calls take the number 1; the count must then drop from 2 to 1.
            m_Connection.RemoveUserConfiguration('1');
            m_Connection.GetNumberOfConfigurations(User, out total);
            Assert.Equal(1, total);
        }

        [Fact]
        public void RecordersAnswerTheirInformationAndKeepTheirSettings()
        {
            m_Connection.GetRecorderInformation('B', out string type, out string name, out string serialNumber, out string firmware);
            m_Connection.GetRecorderSalesType('B', out string salesType);
            Assert.DoesNotContain("", new[] { type, name, serialNumber, firmware, salesType });
            m_Connection.GetChannelCount('D', out int channelCount);
            // Slot D is expected to hold two channels; the timer-counter tests use its channel 1.
            Assert.Equal(2, channelCount);

            m_Connection.SetRecorderEnabled('B', false);
            m_Connection.GetRecorderEnabled('B', out bool enabledB);
            m_Connection.GetRecorderEnabled('A', out bool enabledA);
            // Disabling slot B must leave slot A enabled, showing the flag is kept per slot.
            Assert.Equal((false, true), (enabledB, enabledA));
            m_Connection.SetSampleRate('B', 2500);
            Assert.Equal(2500, SampleRate('B'));
            m_Connection.SetDigitalOutput('B', GhsDigitalOutput.Output2, GhsDigitalOutMode.Trigger);
            Assert.Equal(GhsDigitalOutMode.Trigger, m_Connection.GetDigitalOutput('B', GhsDigitalOutput.Output2));
            // Setting Output2 must leave Output1 at Low, so each output keeps its own mode.
            Assert.Equal(GhsDigitalOutMode.Low, m_Connection.GetDigitalOutput('B', GhsDigitalOutput.Output1));
        }

        [Fact]
        public void ChannelsKeepTheirSettingsPerChannel()
        {
            m_Connection.GetChannelType('B', 3, out GhsChannelType channelType);
            // Channel 3 of slot B is expected to be a timer-counter channel.
            Assert.Equal(GhsChannelType.TimerCounter, channelType);
            m_Connection.SetChannelName('A', 1, Analog, "Pressure");
            m_Connection.GetChannelName('A', 1, Analog, out string name);
            m_Connection.GetChannelName('A', 0, Analog, out string otherName);
            // Channel 0 must keep a different name, so the name set on channel 1 is held per
            // channel.
            Assert.NotEqual(otherName, name);
            Assert.Equal("Pressure", name);
            m_Connection.SetChannelStorageEnabled('A', 1, Analog, false);
            m_Connection.GetChannelStorageEnabled('A', 1, Analog, out bool storageEnabled);
            Assert.False(storageEnabled);
            // Zeroing only has to succeed; nothing is read back.
            m_Connection.CmdZeroing('A', 1, Analog, GhsEnableDisable.Enable);

            // Every trigger value differs from the others, so any two mixed up on the way would
            // fail the comparison.
            m_Connection.SetTriggerSettings('A', 1, GhsTriggerMode.Dual, 1.5, -1.5, 0.25, GhsDirection.FallingEdge);
            m_Connection.GetTriggerSettings('A', 1, out GhsTriggerMode triggerMode, out double primary, out double secondary,
                out double hysteresis, out GhsDirection direction);
            Assert.Equal((GhsTriggerMode.Dual, 1.5, -1.5, 0.25, GhsDirection.FallingEdge), (triggerMode, primary, secondary, hysteresis, direction));
            m_Connection.SetSignalCoupling('A', 1, GhsSignalCoupling.AC);
            m_Connection.GetSignalCoupling('A', 1, out GhsSignalCoupling signalCoupling);
            m_Connection.SetInputCoupling('A', 1, GhsInputCoupling.SingleEndedNegative);
            m_Connection.GetInputCoupling('A', 1, out GhsInputCoupling inputCoupling);
            Assert.Equal((GhsSignalCoupling.AC, GhsInputCoupling.SingleEndedNegative), (signalCoupling, inputCoupling));

            m_Connection.GetAvailableSpanList('A', 1, out int spanCount, out double[] spans);
            Assert.Equal(spanCount, spans.Length);
            // The last entry of the span list is set together with an offset of 0.5.
            m_Connection.SetSpanAndOffset('A', 1, spans[spanCount - 1], 0.5);
            m_Connection.GetSpanAndOffset('A', 1, out double span, out double offset);
            Assert.Equal((spans[spanCount - 1], 0.5), (span, offset));
            // Auto-ranging with 0.5 is expected to choose spans[0], the first entry, and to leave
            // the offset at 0.5.
            m_Connection.CmdAutoRangeNow('A', 1, 0.5);
            m_Connection.GetSpanAndOffset('A', 1, out span, out offset);
            Assert.Equal((spans[0], 0.5), (span, offset));

            m_Connection.SetFilterTypeAndFrequency('A', 1, GhsFilterType.Butterworth, 250);
            m_Connection.GetFilterTypeAndFrequency('A', 1, out GhsFilterType filterType, out double frequency);
            Assert.Equal((GhsFilterType.Butterworth, 250.0), (filterType, frequency));
            m_Connection.SetExcitation('A', 1, GhsExcitationType.Current, 0.004);
            m_Connection.GetExcitation('A', 1, out GhsExcitationType excitationType, out double excitation);
            Assert.Equal((GhsExcitationType.Current, 0.004), (excitationType, excitation));
            m_Connection.SetAmplifierMode('A', 1, GhsAmplifierMode.Bridge);
            m_Connection.GetAmplifierMode('A', 1, out GhsAmplifierMode amplifierMode);
            Assert.Equal(GhsAmplifierMode.Bridge, amplifierMode);
            m_Connection.SetTechnicalUnits('A', 1, "bar", 2.5, 1);
            // Reuses the offset variable declared by GetSpanAndOffset above.
            m_Connection.GetTechnicalUnits('A', 1, out string units, out double multiplier, out offset);
            Assert.Equal(("bar", 2.5, 1.0), (units, multiplier, offset));
            m_Connection.SetAutoRange('A', 1, GhsEnableDisable.Enable, 2);
            m_Connection.GetAutoRange('A', 1, out GhsEnableDisable autoRange, out double autoRangeTime);
            Assert.Equal((GhsEnableDisable.Enable, 2.0), (autoRange, autoRangeTime));

            m_Connection.GetChannelCalibrationInformation('A', 1, out string calibrated, out _, out _, out string lab, out _, out _);
            // Checks only that the calibration date and lab strings are not empty.
            Assert.DoesNotContain("", new[] { calibrated, lab });
            m_Connection.GetRangeLevelStatus('A', 1, out RangeLevelStatus rangeLevelStatus);
            Assert.Equal(RangeLevelStatus.OK, rangeLevelStatus);
        }

        [Fact]
        public void TimerCounterChannelsKeepTheirSettings()
        {
            // All timer-counter settings are made on channel 1 of slot D.
            m_Connection.SetTimerCounterMinimumPulseWidth('D', 1, GhsTimerCounterDeBouncerFilterTime.GHSTimerCounterDeBouncerFilterTime_5us);
            m_Connection.GetTimerCounterMinimumPulseWidth('D', 1, out GhsTimerCounterDeBouncerFilterTime pulseWidth);
            Assert.Equal(GhsTimerCounterDeBouncerFilterTime.GHSTimerCounterDeBouncerFilterTime_5us, pulseWidth);
            m_Connection.SetTimerCounterMode('D', 1, GhsTimerCounterMode.FrequencyBiDirectional);
            m_Connection.GetTimerCounterMode('D', 1, out GhsTimerCounterMode mode);
            Assert.Equal(GhsTimerCounterMode.FrequencyBiDirectional, mode);
            m_Connection.SetTimerCounterPulsesPerRotation('D', 1, 60);
            m_Connection.GetTimerCounterPulsesPerRotation('D', 1, out double pulsesPerRotation);
            m_Connection.SetTimerCounterGateTime('D', 1, 0.5);
            m_Connection.GetTimerCounterGateTime('D', 1, out double gateTime);
            // Pulses per rotation and gate time are compared together, after both have been set.
            Assert.Equal((60.0, 0.5), (pulsesPerRotation, gateTime));
            m_Connection.SetTimerCounterRange('D', 1, 10, 5000);
            m_Connection.GetTimerCounterRange('D', 1, out double lower, out double upper);
            Assert.Equal((10.0, 5000.0), (lower, upper));
            m_Connection.SetTimerCounterTechnicalUnits('D', 1, "Hz", 0.5, 2);
            m_Connection.GetTimerCounterTechnicalUnits('D', 1, out string units, out double multiplier, out double offset);
            Assert.Equal(("Hz", 0.5, 2.0), (units, multiplier, offset));
        }

        [Fact]
        public void TimebaseKeepsItsSettingsPerSlot()
        {
            m_Connection.SetSweepRecordingMode('A', GhsSweepRecordingMode.PreTrigger);
            m_Connection.GetSweepRecordingMode('A', out GhsSweepRecordingMode sweepMode);
            // Slot B was never changed, so it must still report Normal; the sweep mode is kept per
            // slot.
            m_Connection.GetSweepRecordingMode('B', out GhsSweepRecordingMode otherSweepMode);
            Assert.Equal((GhsSweepRecordingMode.PreTrigger, GhsSweepRecordingMode.Normal), (sweepMode, otherSweepMode));
            // Five billion is larger than the int maximum of 2147483647, so this checks that a
            // 64-bit value keeps all its digits on the way and back.
            m_Connection.SetSweepLength('A', 5000000000L);
            m_Connection.GetSweepLength('A', out long sweepLength);
            m_Connection.SetNumberOfSweeps('A', 4);
            m_Connection.GetNumberOfSweeps('A', out int numberOfSweeps);
            m_Connection.SetTriggerPosition('A', 25);
            m_Connection.GetTriggerPosition('A', out double triggerPosition);
            Assert.Equal((5000000000L, 4, 25.0), (sweepLength, numberOfSweeps, triggerPosition));
#pragma warning disable CS0618 // The obsolete sweep stretch calls are still part of the job.
            // The obsolete stretch setter and getter must still work; their result is compared
            // with the trigger mode below.
            m_Connection.SetSweepStretchEnabled('A', true);
            m_Connection.GetSweepStretchEnabled('A', out bool sweepStretch);
#pragma warning restore CS0618
            m_Connection.SetSweepTriggerMode('A', GhsSweepTriggerMode.EveryTrigger);
            m_Connection.GetSweepTriggerMode('A', out GhsSweepTriggerMode sweepTriggerMode);
            Assert.Equal((true, GhsSweepTriggerMode.EveryTrigger), (sweepStretch, sweepTriggerMode));
            // The continuous recording settings are all set on slot A and compared in one tuple.
            m_Connection.SetContinuousRecordingMode('A', GhsContinuousRecordingMode.Circular);
            m_Connection.GetContinuousRecordingMode('A', out GhsContinuousRecordingMode continuousMode);
            m_Connection.SetContinuousTimeSpan('A', 30);
            m_Connection.GetContinuousTimeSpan('A', out double timeSpan);
            m_Connection.SetContinuousLeadOutTime('A', 2);
            m_Connection.GetContinuousLeadOutTime('A', out double leadOutTime);
            Assert.Equal((GhsContinuousRecordingMode.Circular, 30.0, 2.0), (continuousMode, timeSpan, leadOutTime));
        }

        [Fact]
        public void TriggersArmAndCountTheMainframeSweeps()
        {
            m_Connection.SetTriggerArmEnabled(true);
            m_Connection.GetTriggerArmEnabled(out bool armEnabled);
            // Read before CmdTriggerArm: the state is expected to be Disarmed then and Armed after
            // it.
            m_Connection.GetTriggerArmState(out GhsTriggerArmState before);
            m_Connection.CmdTriggerArm();
            m_Connection.GetTriggerArmState(out GhsTriggerArmState after);
            Assert.Equal((true, GhsTriggerArmState.Disarmed, GhsTriggerArmState.Armed), (armEnabled, before, after));
            m_Connection.SetTimeoutTriggerEnabled(true);
            m_Connection.GetTimeoutTriggerEnabled(out bool timeoutEnabled);
            m_Connection.SetTimeoutTriggerTime(2.5);
            m_Connection.GetTimeoutTriggerTime(out double timeout);
            Assert.Equal((true, 2.5), (timeoutEnabled, timeout));

            m_Connection.GetStartDataRecording(out GhsStartDataRecording start);
            m_Connection.GetStopDataRecording(out GhsStopDataRecording stop);
            m_Connection.GetExternalTriggerEnableEdge(out GhsExternalTriggerInMode edge);
            m_Connection.GetExternalTriggerPulseWidth(out GhsDeBounceFilterTime pulseWidth);
            Assert.Equal((GhsStartDataRecording.OnStartOfAcquisition, GhsStopDataRecording.StopAcquisition,
                GhsExternalTriggerInMode.Disabled, GhsDeBounceFilterTime.DeBounceFilterTime_05), (start, stop, edge, pulseWidth));

            // The mainframe's sweeps are those of its recorders A, B and D together.
            m_Connection.SetNumberOfSweeps('A', 3);
            // With A at 3 and B at 2, the expected total of 6 also depends on slot D's sweep
            // count, which this test leaves at its default.
            m_Connection.SetNumberOfSweeps('B', 2);
            m_Connection.GetNumberOfMainframeSweeps('A', out int mainframeSweeps);
            Assert.Equal(6, mainframeSweeps);
            m_Connection.SetSweepCountStatus('A', true);
            m_Connection.GetSweepCountStatus('A', out bool sweepCountStatus);
            Assert.True(sweepCountStatus);
        }

        [Fact]
        public void FieldbusAnswersTheFormulasAndStreamsOnce()
        {
            m_Connection.GetFieldBusFormulaCount(out int count);
            // Fieldbus formulas are addressed from zero, so count - 1 is the last one; the scalar
            // calls below address from one.
            m_Connection.GetFieldBusFormulaNameAndUnit(count - 1, out string name, out string unit);
            Assert.NotEmpty(unit);
            m_Connection.SetScalarValue(name, 42.5);
            m_Connection.RequestFieldBusSnapshot(out _, out int snapshotCount, out float[] values);
            // The snapshot holds one value per formula, and the value set by name appears at that
            // formula's index; 42.5 is exact in a float, so plain equality is enough.
            Assert.Equal((count, 42.5f), (snapshotCount, values[count - 1]));

            int updateRate = 5000;
            // The requested rate of 5000 is expected to come back through the ref argument lowered
            // into the range 1 to 4999.
            m_Connection.InitiateFieldBusDataTransfer(ref updateRate, out int formulaCount);
            Assert.Equal(count, formulaCount);
            Assert.InRange(updateRate, 1, 4999);
            int again = 10;
            // A second transfer on the same connection must fail while one is running; after
            // StopFieldBusDataTransfer, starting again succeeds.
            Assert.Equal("GHSReturnValue_FieldBusError_FieldBusEnabled",
                Error(() => m_Connection.InitiateFieldBusDataTransfer(ref again, out _)));
            m_Connection.StopFieldBusDataTransfer();
            m_Connection.InitiateFieldBusDataTransfer(ref again, out _);
            m_Connection.StopFieldBusDataTransfer();
        }

        [Fact]
        public void CanAcquisitionControlIsKept()
        {
            // The three values differ from any defaults, so each must be stored, not just
            // accepted.
            m_Connection.SetCANAcqControl(true, 2, 0x123);
            m_Connection.GetCANAcqControl(out bool enable, out int busId, out int msgId);
            Assert.Equal((true, 2, 0x123), (enable, busId, msgId));
        }

        [Fact]
        public void ScalarsAreReadAndSetByName()
        {
            m_Connection.GetNumberOfScalars(out int count);
            // GetScalarInfo is addressed from one, so index count names the last scalar;
            // ReadNextSnapshotAfterReceiveFieldBusData shows scalar 1 landing at snapshot index 0.
            m_Connection.GetScalarInfo(count, out _, out string name, out string unit);
            Assert.NotEmpty(unit);
            m_Connection.SetScalarValue(name, 7.25);
            m_Connection.GetScalarValue(name, out double value);
            m_Connection.GetScalarInfo(count, out double infoValue, out _, out _);
            // The value set by name must be seen both by the getter by name and by the info call
            // by index.
            Assert.Equal((7.25, 7.25), (value, infoValue));
        }

        [Fact]
        public void AnEmptySlotReachesTheCallerAsEmptySlot()
        {
            // Slot C is empty; the error message is expected to be the bare name "EmptySlot".
            Assert.Equal("EmptySlot", Error(() => m_Connection.GetChannelCount('C', out _)));
        }

        [Fact]
        public void RecordingCannotStartWhileNotIdle()
        {
            m_Connection.StartPreview();
            // Recording must be refused while Preview runs, and the failed call must leave the
            // state at Preview.
            Assert.Equal("SystemNotIdle", Error(() => m_Connection.StartRecording()));
            Assert.Equal(GhsAcquisitionState.Preview, m_Connection.GetAcquisitionState());
        }

        [Fact]
        public void AnUnknownScalarNameIsNotFound()
        {
            // Unlike the bare names above, this error is expected with its full GHSReturnValue_
            // prefix.
            Assert.Equal("GHSReturnValue_FormulaNotFound", Error(() => m_Connection.GetScalarValue("No such formula", out _)));
        }

        [Fact]
        public void ReadNextSnapshotAfterReceiveFieldBusData()
        {
            // Scalar 1 is the first formula, so the 1500 set here is read back at values[0].
            m_Connection.GetScalarInfo(1, out _, out string name, out _);
            m_Connection.SetScalarValue(name, 1500);
            int updateRate = 100;
            m_Connection.InitiateFieldBusDataTransfer(ref updateRate, out int formulaCount);
            // Starts receiving after the transfer is initiated; the blocking read below waits
            // until a snapshot is there.
            m_Connection.ReceiveFieldBusData();

            m_Connection.ReadNextSnapshot(GhsFunctionCallType.Blocking, out _, out float[] values, out bool overrun);
            // The snapshot holds one value per formula reported by the initiate call, and there is
            // no overrun because nothing was skipped.
            Assert.Equal((formulaCount, 1500f, false), (values.Length, values[0], overrun));
            // Only one sample was received, so nothing is left to read.
            m_Connection.ReadNextSnapshot(GhsFunctionCallType.NonBlocking, out _, out values, out _);
            // A non-blocking read with no data waiting returns a null array rather than waiting or
            // throwing.
            Assert.Null(values);
            m_Connection.StopFieldBusDataTransfer();
        }

        [Fact]
        public void SettingsSavedToAFileLoadBack()
        {
            // GetTempFileName creates an empty file; the finally block deletes it even when an
            // assertion fails.
            string fileName = Path.GetTempFileName();
            try
            {
                m_Connection.SetChannelName('A', 0, Analog, "Inlet");
                Assert.True(GenDaqApiHelper.SaveCurrentSettingsToFile(m_Connection, fileName));
                m_Connection.SetChannelName('A', 0, Analog, "Outlet");
                // Loading the file must bring back "Inlet", overwriting the "Outlet" set after
                // saving.
                Assert.True(GenDaqApiHelper.LoadSettingsFromFile(m_Connection, fileName));
                m_Connection.GetChannelName('A', 0, Analog, out string name);
                Assert.Equal("Inlet", name);
            }
            finally
            {
                File.Delete(fileName);
            }
        }
    }
}
