/*
 * Declares the operations one open connection offers: acquisition control and status, mainframe
 * and storage settings, stored configurations, per-recorder and per-channel settings, field bus
 * and CAN data transfer, and scalar values. Recorder-level calls name a recorder by a char slot
 * id, and channel-level calls add an int channel index. Some of these also take a GhsChannelType
 * to say which kind of channel the index refers to. Most getters return through out parameters,
 * and each setter takes the same values its getter returns.
 */
using System;
using GenDaq.Api.Enums;

namespace GenDaq.Api
{
    /// <summary>
    /// This is the object IGenDaqApi.Connect returns and Disconnect takes back. It is disposable
    /// and also has an explicit Close.
    /// </summary>
    public interface IGenDaqApiConnection : IDisposable
    {
        bool IsConnected { get; }
        int ServerApiVersion { get; }
        /// <summary>
        /// A string, unlike the IPAddress type that Connect takes.
        /// </summary>
        string IPAddress { get; }

        void Close();

        #region General functions

        GhsAccess GetCurrentAccess();

        void StartPreview();

        void StopPreview();

        void StartRecording();

        void StartRecordingWithoutSyncCheck();
        /// <summary>
        /// StartRecordingInPause takes the sync-check choice as a flag, while the two calls above
        /// fix it by their names.
        /// </summary>
        void StartRecordingInPause(bool ignoreSync);

        void PauseRecording();

        void ResumeRecording();

        void StopRecording();

        void Trigger();

        GhsAcquisitionState GetAcquisitionState();

        /// <summary>
        /// Unlike GetAcquisitionState, this gives the extended enum plus a trigger count; the two
        /// enums number their shared states differently.
        /// </summary>
        void GetExtendedAcquisitionState(out GhsExtendedAcquisitionState acquisitionState, out int triggerCount);

        void GetAcquisitionTime(out double acquisitionTime);

        /// <summary>
        /// Returned as a DateTime, while GetAcquisitionTime gives a double through an out
        /// parameter.
        /// </summary>
        DateTime GetAcquisitionStartTime();

        void Identify(bool identify);

        void GetDiskSpace(out double total, out double available);

        void GetSyncStatus(out GhsSyncStatus syncStatus);

        void GetSlotCount(out int slotCount);

        void GetUserMode(out GhsUserMode userMode);

        void SetUserMode(GhsUserMode userMode);

        /// <summary>
        /// Four strings describing the mainframe, all returned through out parameters.
        /// </summary>
        void GetMainframeInformation(
            out string mainframeType,
            out string mainframeName,
            out string serialNumber,
            out string firmwareVersion);

        void SetMainframeTime(DateTime dateTime);

        /// <summary>
        /// Gives back the same DateTime type that SetMainframeTime takes.
        /// </summary>
        void GetMainframeTime(out DateTime dateTime);

        void GetStorageLocation(out GhsStorageLocation storageLocation);

        void SetStorageLocation(GhsStorageLocation storageLocation);

        /// <summary>
        /// A recording is named by a base name plus an index; SetRecordingName takes the same pair.
        /// </summary>
        void GetRecordingName(out string recordingName, out int recordingIndex);

        void SetRecordingName(string recordingBaseName, int recordingIndex);

        void DeleteLastRecording();

        void DeleteAllRecordings();

        /// <summary>
        /// The source picks sync channels or sync real-time formulas, and the two flags are read
        /// per slot.
        /// </summary>
        void GetHighLowRateStorageEnabled(
            GhsRecordingDataSource source,
            char slotId,
            out bool highRateEnabled,
            out bool lowRateEnabled);

        void SetHighLowRateStorageEnabled(
            GhsRecordingDataSource source,
            char slotId,
            bool highRateEnabled,
            bool lowRateEnabled);
        #endregion

        #region Configuration functions

        /// <summary>
        /// Settings travel as a raw byte array, and SetCurrentSettings takes the same form back.
        /// </summary>
        byte[] GetCurrentSettings();

        void SetCurrentSettings(byte[] settings);

        void PersistCurrentSettings();

        /// <summary>
        /// Pairs with PersistCurrentSettings: one stores the current settings and the other applies
        /// the stored ones.
        /// </summary>
        void ApplyPersistedSettings();

        void ApplyConfiguration(int configurationId);

        void GetCurrentConfigurationId(out int configurationId);

        /// <summary>
        /// Saved into a numbered slot with a name and description; ApplyConfiguration selects by
        /// id.
        /// </summary>
        void SaveConfiguration(int configurationSlot, string configurationName, string description);

        void SetPersistedConfiguration(int configurationId);

        void GetPersistedConfigurationId(out int configurationId);

        void GetConfigurationInformation(
            GhsConfigurationType configurationType,
            int configurationId,
            out string mainframeType,
            out string boards,
            out string description,
            out GhsHWCompatibility hwCompatibility,
            out string wiringPath,
            out string schematicPath);

        /// <summary>
        /// Counts configurations of one type, Reserved or User.
        /// </summary>
        void GetNumberOfConfigurations(
            GhsConfigurationType configurationType,
            out int total);

        /// <summary>
        /// Gives the same outputs as GetConfigurationInformation, plus a name and a base
        /// configuration id.
        /// </summary>
        void GetExtendedConfigurationInformation(
            GhsConfigurationType configurationType,
            int configurationId,
            out string mainframeType,
            out string boards,
            out string name,
            out string description,
            out GhsHWCompatibility hwCompatibility,
            out string wiringPath,
            out string schematicPath,
            out int baseConfiguration);

        /// <summary>
        /// Takes a char slot id, while the other configuration calls take an int configuration id.
        /// </summary>
        void RemoveUserConfiguration(char slotId);
        #endregion

        #region Recorder basic functions

        void GetRecorderInformation(
            char slotId,
            out string recorderType,
            out string recorderName,
            out string serialNumber,
            out string firmwareVersion);

        void GetRecorderEnabled(
            char slotId,
            out bool enabled);

        void SetRecorderEnabled(
            char slotId,
            bool enabled);

        void GetChannelCount(
            char slotId,
            out int channelCount);

        void GetSampleRate(
            char slotId,
            out double sampleRate);

        void SetSampleRate(
            char slotId,
            double sampleRate);

        /// <summary>
        /// Returns the mode directly, while most getters here use out parameters.
        /// </summary>
        GhsDigitalOutMode GetDigitalOutput(
            char slotId,
            GhsDigitalOutput output);

        void SetDigitalOutput(
            char slotId,
            GhsDigitalOutput output,
            GhsDigitalOutMode mode);

        void GetRecorderSalesType(
            char slotId,
            out string recorderSalesType);

        /// <summary>
        /// The channel type found here can be passed as the channelType argument of the name,
        /// storage and zeroing calls.
        /// </summary>
        void GetChannelType(
            char slotId,
            int channelIndex,
            out GhsChannelType channelType);

        void GetChannelName(
            char slotId,
            int channelIndex,
            GhsChannelType channelType,
            out string channelName);

        void SetChannelName(
            char slotId,
            int channelIndex,
            GhsChannelType channelType,
            string channelName);

        void GetChannelStorageEnabled(
            char slotId,
            int channelIndex,
            GhsChannelType channelType,
            out bool enabled);

        void SetChannelStorageEnabled(
            char slotId,
            int channelIndex,
            GhsChannelType channelType,
            bool enabled);

        /// <summary>
        /// Zeroing is switched on or off with GhsEnableDisable rather than a bool.
        /// </summary>
        void CmdZeroing(
            char slotId,
            int channelIndex,
            GhsChannelType channelType,
            GhsEnableDisable eZeroing);

        /// <summary>
        /// A trigger is described by a mode, a primary and a secondary level, a hysteresis and an
        /// edge direction.
        /// </summary>
        void GetTriggerSettings(
            char slotId,
            int channelIndex,
            out GhsTriggerMode triggerMode,
            out double primaryLevel,
            out double secondaryLevel,
            out double hysteresis,
            out GhsDirection direction);

        void SetTriggerSettings(
            char slotId,
            int channelIndex,
            GhsTriggerMode triggerMode,
            double primaryLevel,
            double secondaryLevel,
            double hysteresis,
            GhsDirection direction);

        void GetSignalCoupling(
            char slotId,
            int channelIndex,
            out GhsSignalCoupling signalCoupling);

        void SetSignalCoupling(
            char slotId,
            int channelIndex,
            GhsSignalCoupling signalCoupling);

        void GetInputCoupling(
            char slotId,
            int channelIndex,
            out GhsInputCoupling inputCoupling);

        void SetInputCoupling(
            char slotId,
            int channelIndex,
            GhsInputCoupling inputCoupling);

        /// <summary>
        /// Returns the number of choices together with the array of span values.
        /// </summary>
        void GetAvailableSpanList(
            char slotId,
            int channelIndex,
            out int numberOfSelections,
            out double[] values);

        void GetSpanAndOffset(
            char slotId,
            int channelIndex,
            out double span,
            out double offset);

        void SetSpanAndOffset(
            char slotId,
            int channelIndex,
            double span,
            double offset);

        void GetFilterTypeAndFrequency(
             char slotId,
             int channelIndex,
             out GhsFilterType filterType,
             out double frequency);

        void SetFilterTypeAndFrequency(
             char slotId,
             int channelIndex,
             GhsFilterType filterType,
             double frequency);

        void GetExcitation(
             char slotId,
             int channelIndex,
             out GhsExcitationType excitationType,
             out double excitationValue);

        void SetExcitation(
             char slotId,
             int channelIndex,
             GhsExcitationType excitationType,
             double excitationValue);

        void GetAmplifierMode(
            char slotId,
            int channelIndex,
            out GhsAmplifierMode amplifierMode);

        void SetAmplifierMode(
            char slotId,
            int channelIndex,
            GhsAmplifierMode amplifierMode);

        /// <summary>
        /// Technical units are a unit string plus a multiplier and an offset; timer/counter
        /// channels use their own pair of calls below.
        /// </summary>
        void GetTechnicalUnits(
            char slotId,
            int channelIndex,
            out string units,
            out double multiplier,
            out double offset);

        void SetTechnicalUnits(
            char slotId,
            int channelIndex,
            string units,
            double multiplier,
            double offset);

        /// <summary>
        /// Auto range has an on/off flag and a time; CmdAutoRangeNow takes only the time.
        /// </summary>
        void GetAutoRange(
             char slotId,
             int channelIndex,
             out GhsEnableDisable autoRangeEnabled,
             out double autoRangeTime);

        void SetAutoRange(
             char slotId,
             int channelIndex,
             GhsEnableDisable autoRangeEnabled,
             double autoRangeTime);

        void CmdAutoRangeNow(
             char slotId,
             int channelIndex,
             double autoRangeTime);

        /// <summary>
        /// All calibration and verification dates come back as strings, not DateTime values.
        /// </summary>
        void GetChannelCalibrationInformation(
             char slotId,
             int channelIndex,
             out string calibrationDateTime,
             out string verificationDateTime,
             out string powerVerificationDateTime,
             out string calibrationLab,
             out string verificationLab,
             out string powerVerificationLab);

        void GetRangeLevelStatus(
            char slotId,
            int channelIndex,
            out RangeLevelStatus rangeLevelStatus);

        /// <summary>
        /// The pulse width is one of the fixed GhsTimerCounterDeBouncerFilterTime steps, not a free
        /// number.
        /// </summary>
        void GetTimerCounterMinimumPulseWidth(
            char slotId,
            int channelIndex,
            out GhsTimerCounterDeBouncerFilterTime minimumPulseWidth);

        void SetTimerCounterMinimumPulseWidth(
            char slotId,
            int channelIndex,
            GhsTimerCounterDeBouncerFilterTime minimumPulseWidth);

        void GetTimerCounterMode(
            char slotId,
            int channelIndex,
            out GhsTimerCounterMode timerCounterMode);

        void SetTimerCounterMode(
            char slotId,
            int channelIndex,
            GhsTimerCounterMode timerCounterMode);

        void GetTimerCounterPulsesPerRotation(
            char slotId,
            int channelIndex,
            out double pulsesPerRotation);

        void SetTimerCounterPulsesPerRotation(
            char slotId,
            int channelIndex,
            double pulsesPerRotation);

        void GetTimerCounterGateTime(
            char slotId,
            int channelIndex,
            out double gateTime);

        void SetTimerCounterGateTime(
            char slotId,
            int channelIndex,
            double gateTime);

        /// <summary>
        /// The range is a lower and an upper value for a timer/counter channel.
        /// </summary>
        void GetTimerCounterRange(char slotId, int channelIndex, out double lowerValue, out double upperValue);

        void SetTimerCounterRange(char slotId, int channelIndex, double lowerValue, double upperValue);

        void GetTimerCounterTechnicalUnits(
            char slotId,
            int channelIndex,
            out string units,
            out double multiplier,
            out double offset);

        void SetTimerCounterTechnicalUnits(
            char slotId,
            int channelIndex,
            string units,
            double multiplier,
            double offset);

        void GetSweepRecordingMode(
            char slotId,
            out GhsSweepRecordingMode sweepMode);

        void SetSweepRecordingMode(
            char slotId,
            GhsSweepRecordingMode sweepMode);

        /// <summary>
        /// Sweep length is a long, while the number of sweeps is an int.
        /// </summary>
        void GetSweepLength(
            char slotId,
            out long sweepLength);

        void SetSweepLength(
            char slotId,
            long sweepLength);

        void GetNumberOfSweeps(
            char slotId,
            out int numberOfSweeps);

        void SetNumberOfSweeps(
            char slotId,
            int numberOfSweeps);

        void GetTriggerPosition(
            char slotId,
            out double triggerPosition);

        void SetTriggerPosition(
           char slotId,
           double triggerPosition);

        /// <summary>
        /// Marked obsolete, so callers get a compile warning that points them to the sweep trigger
        /// mode getter.
        /// </summary>
        [Obsolete("Please use GetSweepTriggerMode instead.")]
        void GetSweepStretchEnabled(
            char slotId,
            out bool bSweepStretch);

        [Obsolete("Please use SetSweepTriggerMode instead.")]
        void SetSweepStretchEnabled(
            char slotId,
            bool bSweepStretch);

        /// <summary>
        /// The trigger arm calls take no slot id.
        /// </summary>
        void GetTriggerArmEnabled(
            out bool enabled);

        void SetTriggerArmEnabled(
            bool enabled);

        void CmdTriggerArm();

        void GetTriggerArmState(
            out GhsTriggerArmState state);

        void GetSweepTriggerMode(
            char slotId,
            out GhsSweepTriggerMode mode);

        void SetSweepTriggerMode(
            char slotId,
            GhsSweepTriggerMode mode);

        /// <summary>
        /// The timeout trigger settings also take no slot id.
        /// </summary>
        void GetTimeoutTriggerEnabled(
            out bool enabled);

        void SetTimeoutTriggerEnabled(
            bool enabled);

        void GetTimeoutTriggerTime(
            out double time);

        void SetTimeoutTriggerTime(
            double time);

        /// <summary>
        /// Continuous recording mode, time span and lead-out time are each set per slot.
        /// </summary>
        void GetContinuousRecordingMode(
            char slotId,
            out GhsContinuousRecordingMode continuousMode);

        void SetContinuousRecordingMode(
            char slotId,
            GhsContinuousRecordingMode continuousMode);

        void GetContinuousTimeSpan(
            char slotId,
            out double timeSpan);

        void SetContinuousTimeSpan(
            char slotId,
            double timeSpan);

        void GetContinuousLeadOutTime(
            char slotId,
            out double leadOutTime);

        void SetContinuousLeadOutTime(
            char slotId,
            double leadOutTime);

        #endregion

        #region Fieldbus transfer functions

        /// <summary>
        /// updateRate is passed by ref, so the call can write a value back to the caller.
        /// </summary>
        void InitiateFieldBusDataTransfer(ref int updateRate, out int formulaCount);

        /// <summary>
        /// Same as the overload above, with receive and send timeouts like those of
        /// IGenDaqApi.Connect.
        /// </summary>
        void InitiateFieldBusDataTransfer(ref int updateRate, out int formulaCount, TimeSpan recvTimeout, TimeSpan sendTimeout);

        void StopFieldBusDataTransfer();

        void GetFieldBusFormulaCount(out int formulaCount);

        void GetFieldBusFormulaNameAndUnit(int formulaIndex, out string formulaName, out string formulaUnit);

        /// <summary>
        /// The call type and the overrun output match the Read/TryRead pair and the Overrun flag of
        /// the circular buffer.
        /// </summary>
        void ReadNextSnapshot(
            GhsFunctionCallType callType,
            out double timestamp,
            out float[] values,
            out bool overrun);
        #endregion

        #region CAN transfer functions

        /// <summary>
        /// Takes and returns nothing.
        /// </summary>
        void ReceiveFieldBusData();

        /// <summary>
        /// Unlike ReadNextSnapshot, this also gives the formula count alongside the values.
        /// </summary>
        void RequestFieldBusSnapshot(
            out double timestamp,
            out int formulaCount,
            out float[] values);

        /// <summary>
        /// CAN acquisition control is an enable flag, a bus id and a message id.
        /// </summary>
        void GetCANAcqControl(
            out bool enable,
            out int busID,
            out int msgID);

        void SetCANAcqControl(
            bool enable,
            int busID,
            int msgID);

        #endregion

        #region Scalar transfer functions

        /// <summary>
        /// Scalars are read and written by formula name; GetScalarInfo finds one by index instead.
        /// </summary>
        void GetScalarValue(
            string formulaName,
            out double value);

        void SetScalarValue(
            string formulaName,
            double value);

        void GetNumberOfScalars(
            out int numberOfScalars);

        void GetScalarInfo(
            int scalarIndex,
            out double value,
            out string name,
            out string unit);

        /// <summary>
        /// Both start and stop enums are numbered from 1.
        /// </summary>
        void GetStartDataRecording(
            out GhsStartDataRecording startDataRecording);

        void GetStopDataRecording(
            out GhsStopDataRecording stopDataRecording);

        /// <summary>
        /// Counted per slot, like GetNumberOfSweeps.
        /// </summary>
        void GetNumberOfMainframeSweeps(
            char slotId,
            out int numberOfMainframeSweeps);

        /// <summary>
        /// The edge mode and pulse width of the external trigger are only read here; no setters are
        /// declared for them.
        /// </summary>
        void GetExternalTriggerEnableEdge(
            out GhsExternalTriggerInMode externalTriggerInMode);

        void GetExternalTriggerPulseWidth(
            out GhsDeBounceFilterTime deBounceFilterTime);

        /// <summary>
        /// A per-slot bool, with a matching setter below.
        /// </summary>
        void GetSweepCountStatus(
            char slotId,
            out bool sweepCountStatus);

        void SetSweepCountStatus(
            char slotId,
            bool sweepCountStatus);
        #endregion
    }
}
