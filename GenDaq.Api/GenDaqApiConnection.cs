/*
 * Wraps one GenDaqClient for a single endpoint and exposes it as an IGenDaqApiConnection. Each
 * operation passes its arguments to the client method of the same name and sends the returned
 * status through ThrowIfError, so any non-Ok code reaches the caller as a GhsApiException instead
 * of a result. The two Connect overloads work differently: they return the raw status, fill the
 * server version and re-arm the flag that DoClose checks. Close and Dispose both go through
 * DoClose, so Disconnect runs at most once per Connect. Dispose also disposes the client and nulls
 * it, and after that IsConnected reports false.
 */
using System;
using GenDaq.Api.Enums;


namespace GenDaq.Api
{
	
	/// <summary>
	/// Every IGenDaqApiConnection member is implemented explicitly, so those members can be called
	/// only through an interface reference. Connect and Dispose are the public members that can be
	/// called on the class itself.
	/// </summary>
	internal class GenDaqApiConnection
	  : IGenDaqApiConnection
	{
		/// <summary>
		/// Zero means closed. In this class m_uHandle only ever holds this value or InvalidHandle +
		/// 1, so it acts as an on/off flag and is never a handle obtained from the client.
		/// </summary>
		private const uint InvalidHandle = 0;

		/// <summary>
		/// Created in the constructor, then disposed and set to null by Dispose(true). IsConnected
		/// is the one member that checks for that null.
		/// </summary>
		private GenDaqClient m_GenDaqClient;
		private IGenDaqApi m_Parent;
		/// <summary>
		/// The endpoint string given to the constructor. Both Connect overloads pass it to the
		/// client unchanged, and IPAddress returns it as given whether or not a connect succeeded.
		/// </summary>
		private string m_strIPAddress;
		/// <summary>
		/// Never sent to the client; its only job is to decide whether DoClose calls Disconnect.
		/// </summary>
		private UInt32 m_uHandle;
		/// <summary>
		/// Filled through the out parameter of either Connect overload. It stays 0 until the first
		/// Connect returns, so ServerApiVersion reads 0 before then.
		/// </summary>
		private UInt32 m_uVersion;
		/// <summary>
		/// Set by Dispose(bool), so a second Dispose skips both DoClose and the disposal of the
		/// client.
		/// </summary>
		private bool m_bDisposed;

		/// <summary>
		/// Only stores the endpoint and parent and creates the client. No connect happens here, so
		/// Connect must be called separately before any operation.
		/// </summary>
		internal GenDaqApiConnection(IGenDaqApi parent, string endPoint)
		{
			m_strIPAddress = endPoint;
			m_GenDaqClient = new GenDaqClient();
			m_Parent = parent;
			// The handle is set to a non-invalid value here and only cleared by DoClose. This arms
			// the first Close or Dispose to disconnect, and makes every later close a no-op.
			// Each Connect that returns arms it again, so Disconnect runs once per connect.
			m_uHandle = InvalidHandle + 1;
		}

		/// <summary>
		/// Unlike every other operation, this returns the status instead of throwing, so the caller
		/// must compare the result with GhsReturnValue.Ok to detect a failed connect.
		/// </summary>
		public GhsReturnValue Connect()
		{
			GhsReturnValue status = this.m_GenDaqClient.Connect(this.m_strIPAddress, out this.m_uVersion);
			// The flag is re-armed whatever status came back, so a later Close or Dispose calls
			// Disconnect even after a failed connect. If the client's Connect throws, this line is
			// skipped and the flag keeps its previous value.
			m_uHandle = InvalidHandle + 1;
			return status;
		}

		/// <summary>
		/// Same as Connect() but also hands the receive and send timeouts to the client. The
		/// version, the returned status and the re-arming all behave the same way.
		/// </summary>
		public GhsReturnValue Connect(TimeSpan recvTimeout, TimeSpan sendTimeout)
		{
			GhsReturnValue status = this.m_GenDaqClient.Connect(this.m_strIPAddress, out this.m_uVersion, recvTimeout, sendTimeout);
			m_uHandle = InvalidHandle + 1;
			return status;
		}

		#region Internal Methods

		/// <summary>
		/// Returns false instead of throwing once Dispose(true) has nulled the client. Otherwise
		/// the answer comes straight from the client.
		/// </summary>
		bool IGenDaqApiConnection.IsConnected
		{
			get
			{
				if (null == this.m_GenDaqClient)
				{
					return false;
				}
				return this.m_GenDaqClient.IsConnected;
			}
		}

		/// <summary>
		/// The unsigned version is cast to int. In the default unchecked context a value above
		/// int.MaxValue wraps around, so 2147483648 comes out as -2147483648.
		/// </summary>
		int IGenDaqApiConnection.ServerApiVersion
		{
			get
			{
				return (int)this.m_uVersion;
			}
		}

		/// <summary>
		/// Returns the constructor's string unchanged; nothing here reads an address back from the
		/// client.
		/// </summary>
		string IGenDaqApiConnection.IPAddress
		{
			get { return this.m_strIPAddress; }	
		}

		/// <summary>
		/// Shares DoClose with Dispose, so calling Close and then Dispose disconnects only once.
		/// Unlike Dispose, Close leaves the client undisposed and m_GenDaqClient non-null.
		/// </summary>
		void IGenDaqApiConnection.Close()
		{
			DoClose();
		}

		/// <summary>
		/// The value-returning getters follow one pattern. The client fills a local through out,
		/// and that local is returned only if ThrowIfError lets the status through.
		/// </summary>
		GhsAccess IGenDaqApiConnection.GetCurrentAccess()
		{
			GhsAccess access;
			ThrowIfError(this.m_GenDaqClient.GetCurrentAccess(out access));
			return access;
		}

		/// <summary>
		/// This class tracks no acquisition state, so nothing here enforces an order between Start
		/// and Stop calls. Any refusal the client reports as a non-Ok status comes back as
		/// GhsApiException.
		/// </summary>
		void IGenDaqApiConnection.StartPreview()
		{
			ThrowIfError(this.m_GenDaqClient.StartPreview());
		}

		void IGenDaqApiConnection.StopPreview()
		{
			ThrowIfError(this.m_GenDaqClient.StopPreview());
		}

		void IGenDaqApiConnection.StartRecording()
		{
			ThrowIfError(this.m_GenDaqClient.StartRecording());
		}
		
		/// <summary>
		/// The wrapper is the same as StartRecording except for which client method it calls.
		/// </summary>
		void IGenDaqApiConnection.StartRecordingWithoutSyncCheck()
		{
			ThrowIfError(this.m_GenDaqClient.StartRecordingWithoutSyncCheck());
		}

		/// <summary>
		/// ignoreSync is passed to the client as a bool, unlike Identify, which converts its flag
		/// to an int first.
		/// </summary>
		void IGenDaqApiConnection.StartRecordingInPause(bool ignoreSync)
		{
			ThrowIfError(this.m_GenDaqClient.StartRecordingInPause(ignoreSync));
		}
		
		void IGenDaqApiConnection.PauseRecording()
		{
			ThrowIfError(this.m_GenDaqClient.PauseRecording());
		}
		
		void IGenDaqApiConnection.ResumeRecording()
		{
			ThrowIfError(this.m_GenDaqClient.ResumeRecording());
		}
		
		void IGenDaqApiConnection.StopRecording()
		{
			ThrowIfError(this.m_GenDaqClient.StopRecording());
		}

		void IGenDaqApiConnection.Trigger()
		{
			ThrowIfError(this.m_GenDaqClient.Trigger());
		}

		/// <summary>
		/// Returns the state by value. GetExtendedAcquisitionState below uses out parameters and
		/// also returns a trigger count.
		/// </summary>
		GhsAcquisitionState IGenDaqApiConnection.GetAcquisitionState()
		{
			GhsAcquisitionState state;
			ThrowIfError(this.m_GenDaqClient.GetAcquisitionState(out state));
			return state;
		}

		void IGenDaqApiConnection.GetExtendedAcquisitionState(out GhsExtendedAcquisitionState acquisitionState, out int triggerCount)
		{
			ThrowIfError(this.m_GenDaqClient.GetExtendedAcquisitionState(out acquisitionState, out triggerCount));
		}

		void IGenDaqApiConnection.GetAcquisitionTime(out double acquisitionTime)
		{
			ThrowIfError(this.m_GenDaqClient.GetAcquisitionTime(out acquisitionTime));
		}

		/// <summary>
		/// The DateTime is returned exactly as the client supplied it, with no time zone conversion
		/// in this method.
		/// </summary>
		DateTime IGenDaqApiConnection.GetAcquisitionStartTime() 
		{
			DateTime acquisitionStartTime;
			ThrowIfError(this.m_GenDaqClient.GetAcquisitionStartTime(out acquisitionStartTime));
			return acquisitionStartTime;
		}
		
		/// <summary>
		/// The client takes an integer here, so the bool is mapped to 1 or 0; Identify(true) calls
		/// the client with 1 and Identify(false) with 0.
		/// </summary>
		void IGenDaqApiConnection.Identify(bool identify)
		{
			ThrowIfError(this.m_GenDaqClient.Identify(identify == false ? 0 : 1));
		}

		/// <summary>
		/// Both figures come from the client unchanged; no unit conversion is applied here.
		/// </summary>
		void IGenDaqApiConnection.GetDiskSpace(out double total, out double available)
		{
			ThrowIfError(this.m_GenDaqClient.GetDiskSpace(out total, out available));
		}

		void IGenDaqApiConnection.GetSyncStatus(out GhsSyncStatus syncStatus)
		{
			ThrowIfError(this.m_GenDaqClient.GetSyncStatus(out syncStatus));
		}

		void IGenDaqApiConnection.GetSlotCount(out int slotCount)
		{
			ThrowIfError(this.m_GenDaqClient.GetSlotCount(out slotCount));
		}

		void IGenDaqApiConnection.GetUserMode(out GhsUserMode userMode)
		{
			ThrowIfError(this.m_GenDaqClient.GetUserMode(out userMode));
		}

		void IGenDaqApiConnection.SetUserMode(GhsUserMode userMode)
		{
			ThrowIfError(this.m_GenDaqClient.SetUserMode(userMode));
		}

		/// <summary>
		/// All four strings are filled by a single client call. If the status is not Ok, the caller
		/// gets GhsApiException instead of the values.
		/// </summary>
		void IGenDaqApiConnection.GetMainframeInformation(out string mainframeType, out string mainframeName, out string serialNumber, out string firmwareVersion)
		{
			ThrowIfError(this.m_GenDaqClient.GetMainframeInformation(out mainframeType, out mainframeName, out serialNumber, out firmwareVersion));
		}

		void IGenDaqApiConnection.GetMainframeTime(out DateTime dateTime)
		{
			ThrowIfError(this.m_GenDaqClient.GetMainframeTime(out dateTime));
		}

		/// <summary>
		/// The DateTime is forwarded as given, with no Kind or time zone conversion in this method.
		/// </summary>
		void IGenDaqApiConnection.SetMainframeTime(DateTime dateTime)
		{
			ThrowIfError(this.m_GenDaqClient.SetMainframeTime(dateTime));
		}

		void IGenDaqApiConnection.GetStorageLocation(out GhsStorageLocation storageLocation)
		{
			ThrowIfError(this.m_GenDaqClient.GetStorageLocation(out storageLocation));
		}

		void IGenDaqApiConnection.SetStorageLocation(GhsStorageLocation storageLocation)
		{
			ThrowIfError(this.m_GenDaqClient.SetStorageLocation(storageLocation));
		}

		/// <summary>
		/// The name and index are read as a pair, and SetRecordingName takes the same pair.
		/// </summary>
		void IGenDaqApiConnection.GetRecordingName(out string recordingName, out int recordingIndex)
		{
			ThrowIfError(this.m_GenDaqClient.GetRecordingName(out recordingName, out recordingIndex));
		}

		void IGenDaqApiConnection.SetRecordingName(string recordingName, int recordingIndex)
		{
			ThrowIfError(this.m_GenDaqClient.SetRecordingName(recordingName, recordingIndex));
		}

		/// <summary>
		/// No confirmation or acquisition-state check comes before either delete in this class; the
		/// client call is made directly.
		/// </summary>
		void IGenDaqApiConnection.DeleteLastRecording()
		{
			ThrowIfError(this.m_GenDaqClient.DeleteLastRecording());
		}

		void IGenDaqApiConnection.DeleteAllRecordings()
		{
			ThrowIfError(this.m_GenDaqClient.DeleteAllRecordings());
		}

		/// <summary>
		/// Keyed by data source and slot. Both rate flags are read together and the setter below
		/// writes both at once, so to change one you pass the current value of the other.
		/// </summary>
		void IGenDaqApiConnection.GetHighLowRateStorageEnabled(GhsRecordingDataSource source, char slotId, out bool highRateEnabled, out bool lowRateEnabled)
		{
			ThrowIfError(this.m_GenDaqClient.GetHighLowRateStorageEnabled(source, slotId, out highRateEnabled, out lowRateEnabled));
		}


		void IGenDaqApiConnection.SetHighLowRateStorageEnabled(GhsRecordingDataSource source, char slotId, bool highRateEnabled, bool lowRateEnabled)
		{
			ThrowIfError(this.m_GenDaqClient.SetHighLowRateStorageEnabled(source, slotId, highRateEnabled, lowRateEnabled));
		}

		/// <summary>
		/// The array the client produced is returned as is; this method makes no copy of it.
		/// </summary>
		byte[] IGenDaqApiConnection.GetCurrentSettings()
		{
			Byte[] settings;
			ThrowIfError(this.m_GenDaqClient.GetCurrentSettings(out settings));
			return settings;

		}
		/// <summary>
		/// Goes through DoSetCurrentSettings, which does the same client call and status check as
		/// the other setters.
		/// </summary>
		void IGenDaqApiConnection.SetCurrentSettings(byte[] settings)
		{
			DoSetCurrentSettings(settings);
		}

		/// <summary>
		/// Neither call takes arguments, so nothing in this class chooses which settings are
		/// persisted or applied.
		/// </summary>
		void IGenDaqApiConnection.PersistCurrentSettings()
		{
			ThrowIfError(this.m_GenDaqClient.PersistCurrentSettings());
		}

		void IGenDaqApiConnection.ApplyPersistedSettings()
		{
			ThrowIfError(this.m_GenDaqClient.ApplyPersistedSettings());
		}

		/// <summary>
		/// Configuration members identify a configuration by an int id. No range check is made
		/// here, so an unknown id is passed to the client, and any non-Ok status it returns comes
		/// back as GhsApiException.
		/// </summary>
		void IGenDaqApiConnection.ApplyConfiguration(int configurationId)
		{
			ThrowIfError(this.m_GenDaqClient.ApplyConfiguration(configurationId));
		}

		void IGenDaqApiConnection.GetCurrentConfigurationId(out int configurationId)
		{
			ThrowIfError(this.m_GenDaqClient.GetCurrentConfigurationId(out configurationId));
		}

		void IGenDaqApiConnection.SaveConfiguration(int configurationId, string configurationName, string description)
		{
			ThrowIfError(this.m_GenDaqClient.SaveConfiguration(configurationId, configurationName, description));
		}

		void IGenDaqApiConnection.SetPersistedConfiguration(int configurationId)
		{
			ThrowIfError(this.m_GenDaqClient.SetPersistedConfiguration(configurationId));
		}

		void IGenDaqApiConnection.GetPersistedConfigurationId(out int configurationId)
		{
			ThrowIfError(this.m_GenDaqClient.GetPersistedConfigurationId(out configurationId));
		}

		/// <summary>
		/// configurationType is passed here and also to both configuration information getters, so
		/// counts and lookups are made per type.
		/// </summary>
		void IGenDaqApiConnection.GetNumberOfConfigurations(GhsConfigurationType configurationType, out int total)
		{
			ThrowIfError(this.m_GenDaqClient.GetNumberOfConfigurations(configurationType, out total));
		}

		void IGenDaqApiConnection.GetConfigurationInformation(GhsConfigurationType configurationType, int configurationId, out string mainframeType, out string boards, out string description, out GhsHWCompatibility hwCompatibility, out string wiringPath, out string schematicPath)
		{
			ThrowIfError(this.m_GenDaqClient.GetConfigurationInformation(configurationType, configurationId, out mainframeType, out boards, out description, out hwCompatibility, out wiringPath, out schematicPath));
		}

		/// <summary>
		/// Like GetConfigurationInformation, mainframeType comes from the reply; the name and
		/// base configuration are returned as well.
		/// </summary>
		void IGenDaqApiConnection.GetExtendedConfigurationInformation(GhsConfigurationType configurationType, int configurationId, out string mainframeType, out string boards, out string name, out string description, out GhsHWCompatibility hwCompatibility, out string wiringPath, out string schematicPath, out int baseConfiguration)
		{
			ThrowIfError(this.m_GenDaqClient.GetExtendedConfigurationInformation(configurationType, configurationId, out mainframeType, out boards, out name, out description, out hwCompatibility, out wiringPath, out schematicPath, out baseConfiguration));
		}

		/// <summary>
		/// Unlike the other configuration members, this one is keyed by a slot character, not a
		/// configuration id.
		/// </summary>
		void IGenDaqApiConnection.RemoveUserConfiguration(char slotId)
		{
			ThrowIfError(this.m_GenDaqClient.RemoveUserConfiguration(slotId));
		}

		/// <summary>
		/// Per-recorder members pass slotId to the client as a char with no validation here.
		/// </summary>
		void IGenDaqApiConnection.GetRecorderInformation(char slotId, out string recorderType, out string recorderName, out string serialNumber, out string fwVersion)
		{
			ThrowIfError(this.m_GenDaqClient.GetRecorderInformation(slotId, out recorderType, out recorderName, out serialNumber, out fwVersion));
		}
		
		void IGenDaqApiConnection.GetRecorderEnabled(char slotId, out bool enabled)
		{
			ThrowIfError(this.m_GenDaqClient.GetRecorderEnabled(slotId, out enabled));
		}

		void IGenDaqApiConnection.SetRecorderEnabled(char slotId, bool enabled)
		{
			ThrowIfError(this.m_GenDaqClient.SetRecorderEnabled(slotId, enabled));
		}


		void IGenDaqApiConnection.GetChannelCount(char slotId, out int channelCount)
		{
			ThrowIfError(this.m_GenDaqClient.GetChannelCount(slotId, out channelCount));
		}


		/// <summary>
		/// The rate is forwarded as a double; this class does no rounding or snapping to supported
		/// rates.
		/// </summary>
		void IGenDaqApiConnection.GetSampleRate(char slotId, out double sampleRate)
		{
			ThrowIfError(this.m_GenDaqClient.GetSampleRate(slotId, out sampleRate));
		}
		
		void IGenDaqApiConnection.SetSampleRate(char slotId, double sampleRate)
		{
			ThrowIfError(this.m_GenDaqClient.SetSampleRate(slotId, sampleRate));

		}


		/// <summary>
		/// Returns the mode directly instead of through out, unlike most getters here. The setter
		/// below takes the same slot and output pair.
		/// </summary>
		GhsDigitalOutMode IGenDaqApiConnection.GetDigitalOutput(char slotId, GhsDigitalOutput output)
		{
			GhsDigitalOutMode mode;
			ThrowIfError(this.m_GenDaqClient.GetDigitalOutput(slotId, output, out mode));
			return mode;
		}

		void IGenDaqApiConnection.SetDigitalOutput(char slotId, GhsDigitalOutput output, GhsDigitalOutMode mode)
		{
			ThrowIfError(this.m_GenDaqClient.SetDigitalOutput(slotId, output, mode));
		}

		void IGenDaqApiConnection.GetRecorderSalesType(char slotId, out string salesType)
		{
			ThrowIfError(this.m_GenDaqClient.GetRecorderSalesType(slotId, out salesType));
		}

		/// <summary>
		/// Per-channel members address a channel by slotId plus channelIndex. The name and storage
		/// members also pass channelType to the client.
		/// </summary>
		void IGenDaqApiConnection.GetChannelType(char slotId, int channelIndex, out GhsChannelType channelType)
		{
			ThrowIfError(this.m_GenDaqClient.GetChannelType(slotId, channelIndex, out channelType));
		}

		void IGenDaqApiConnection.GetChannelName(char slotId, int channelIndex, GhsChannelType channelType, out string channelName)
		{
			ThrowIfError(this.m_GenDaqClient.GetChannelName(slotId, channelIndex, channelType, out channelName));
		}


		void IGenDaqApiConnection.SetChannelName(char slotId, int channelIndex, GhsChannelType channelType, string channelName)
		{
			ThrowIfError(this.m_GenDaqClient.SetChannelName(slotId, channelIndex, channelType, channelName));
		}
		void IGenDaqApiConnection.GetChannelStorageEnabled(char slotId, int channelIndex, GhsChannelType channelType, out bool enabled)
		{
			ThrowIfError(this.m_GenDaqClient.GetChannelStorageEnabled(slotId, channelIndex, channelType, out enabled));
		}

		void IGenDaqApiConnection.SetChannelStorageEnabled(char slotId, int channelIndex, GhsChannelType channelType, bool enabled)
		{
			ThrowIfError(this.m_GenDaqClient.SetChannelStorageEnabled(slotId, channelIndex, channelType, enabled));
		}



		/// <summary>
		/// All five trigger values are read together, and the setter writes all five. To change one
		/// level, read the current values with this getter first and pass them back with the new
		/// one.
		/// </summary>
		void IGenDaqApiConnection.GetTriggerSettings(char slotId, int channelIndex, out GhsTriggerMode triggerMode, out double primaryLevel, out double secondaryLevel, out double hysteresis, out GhsDirection direction)
		{
			ThrowIfError(this.m_GenDaqClient.GetTriggerSettings(slotId, channelIndex, out triggerMode, out primaryLevel, out secondaryLevel, out hysteresis, out direction));
		}

		void IGenDaqApiConnection.SetTriggerSettings(char slotId, int channelIndex, GhsTriggerMode triggerMode, double primaryLevel, double secondaryLevel, double hysteresis, GhsDirection direction)
		{
			ThrowIfError(this.m_GenDaqClient.SetTriggerSettings(slotId, channelIndex, triggerMode, primaryLevel, secondaryLevel, hysteresis, direction));
		}



		void IGenDaqApiConnection.GetSignalCoupling(char slotId, int channelIndex, out GhsSignalCoupling signalCoupling)
		{
			ThrowIfError(this.m_GenDaqClient.GetSignalCoupling(slotId, channelIndex, out signalCoupling));
		}

		void IGenDaqApiConnection.SetSignalCoupling(char slotId, int channelIndex, GhsSignalCoupling signalCoupling)
		{
			ThrowIfError(this.m_GenDaqClient.SetSignalCoupling(slotId, channelIndex, signalCoupling));
		}


		void IGenDaqApiConnection.GetInputCoupling(char slotId, int channelIndex, out GhsInputCoupling inputCoupling)
		{
			ThrowIfError(this.m_GenDaqClient.GetInputCoupling(slotId, channelIndex, out inputCoupling));
		}

		void IGenDaqApiConnection.SetInputCoupling(char slotId, int channelIndex, GhsInputCoupling inputCoupling)
		{
			ThrowIfError(this.m_GenDaqClient.SetInputCoupling(slotId, channelIndex, inputCoupling));
		}


		/// <summary>
		/// Span and offset are read and written as a pair, so changing one means supplying the
		/// current value of the other.
		/// </summary>
		void IGenDaqApiConnection.GetSpanAndOffset(char slotId, int channelIndex, out double span, out double offset)
		{
			ThrowIfError(this.m_GenDaqClient.GetSpanAndOffset(slotId, channelIndex, out span, out offset));
		}

		void IGenDaqApiConnection.SetSpanAndOffset(char slotId, int channelIndex, double span, double offset)
		{
			ThrowIfError(this.m_GenDaqClient.SetSpanAndOffset(slotId, channelIndex, span, offset));
		}



		void IGenDaqApiConnection.GetFilterTypeAndFrequency(char slotId, int channelIndex, out GhsFilterType filterType, out double frequency)
		{
			ThrowIfError(this.m_GenDaqClient.GetFilterTypeAndFrequency(slotId, channelIndex, out filterType, out frequency));
		}

		void IGenDaqApiConnection.SetFilterTypeAndFrequency(char slotId, int channelIndex, GhsFilterType filterType, double frequency)
		{
			ThrowIfError(this.m_GenDaqClient.SetFilterTypeAndFrequency(slotId, channelIndex, filterType, frequency));
		}



		void IGenDaqApiConnection.GetExcitation(char slotId, int channelIndex, out GhsExcitationType excitationType, out double excitationValue)
		{
			ThrowIfError(this.m_GenDaqClient.GetExcitation(slotId, channelIndex, out excitationType, out excitationValue));
		}

		void IGenDaqApiConnection.SetExcitation(char slotId, int channelIndex, GhsExcitationType excitationType, double excitationValue)
		{
			ThrowIfError(this.m_GenDaqClient.SetExcitation(slotId, channelIndex, excitationType, excitationValue));
		}


		void IGenDaqApiConnection.GetAmplifierMode(char slotId, int channelIndex, out GhsAmplifierMode amplifierMode)
		{
			ThrowIfError(this.m_GenDaqClient.GetAmplifierMode(slotId, channelIndex, out amplifierMode));
		}

		void IGenDaqApiConnection.SetAmplifierMode(char slotId, int channelIndex, GhsAmplifierMode amplifierMode)
		{
			ThrowIfError(this.m_GenDaqClient.SetAmplifierMode(slotId, channelIndex, amplifierMode));
		}



		/// <summary>
		/// The units string, multiplier and offset are forwarded unchanged; this class applies no
		/// scaling itself.
		/// </summary>
		void IGenDaqApiConnection.GetTechnicalUnits(char slotId, int channelIndex, out string units, out double multiplier, out double offset)
		{
			ThrowIfError(this.m_GenDaqClient.GetTechnicalUnits(slotId, channelIndex, out units, out multiplier, out offset));
		}

		void IGenDaqApiConnection.SetTechnicalUnits(char slotId, int channelIndex, string units, double multiplier, double offset)
		{
			ThrowIfError(this.m_GenDaqClient.SetTechnicalUnits(slotId, channelIndex, units, multiplier, offset));
		}


		/// <summary>
		/// Uses GhsEnableDisable instead of a bool, and autoRangeTime travels with it in both
		/// directions.
		/// </summary>
		void IGenDaqApiConnection.GetAutoRange(char slotId, int channelIndex, out GhsEnableDisable autoRangeEnabled, out double autoRangeTime)
		{
			ThrowIfError(this.m_GenDaqClient.GetAutoRange(slotId, channelIndex, out autoRangeEnabled, out autoRangeTime));
		}
		void IGenDaqApiConnection.SetAutoRange(char slotId, int channelIndex, GhsEnableDisable autoRangeEnabled, double autoRangeTime)
		{
			ThrowIfError(this.m_GenDaqClient.SetAutoRange(slotId, channelIndex, autoRangeEnabled, autoRangeTime));
		}

		/// <summary>
		/// Cmd members send an immediate command instead of storing a setting. Like the rest, they
		/// throw on a non-Ok status.
		/// </summary>
		void IGenDaqApiConnection.CmdAutoRangeNow(char slotId, int channelIndex, double autoRangeTime)
		{
			ThrowIfError(this.m_GenDaqClient.CmdAutoRangeNow(slotId, channelIndex, autoRangeTime));
		}

		void IGenDaqApiConnection.GetChannelCalibrationInformation(char slotId, int channelIndex, out string calibrationDateTime, out string verificationDateTime, out string powerVerificationDateTime, out string calibrationLab, out string verificationLab, out string powerVerificationLab)
		{
			ThrowIfError(this.m_GenDaqClient.GetChannelCalibrationInformation(slotId, channelIndex, out calibrationDateTime, out verificationDateTime, out powerVerificationDateTime, out calibrationLab, out verificationLab, out powerVerificationLab));
		}
		void IGenDaqApiConnection.CmdZeroing(char slotId, int channelIndex, GhsChannelType channelType, GhsEnableDisable eZeroing)
		{
			ThrowIfError(this.m_GenDaqClient.CmdZeroing(slotId, channelIndex, channelType, eZeroing));
		}

		/// <summary>
		/// numberOfSelections and values are returned separately, and nothing here checks that the
		/// count matches values.Length.
		/// </summary>
		void IGenDaqApiConnection.GetAvailableSpanList(char slotId, int channelIndex, out int numberOfSelections, out double[] values)
		{
			ThrowIfError(this.m_GenDaqClient.GetAvailableSpanList(slotId, channelIndex, out numberOfSelections, out values));
		}


		void IGenDaqApiConnection.GetRangeLevelStatus(char slotId, int channelIndex, out RangeLevelStatus rangeLevelStatus)
		{
			ThrowIfError(this.m_GenDaqClient.GetRangeLevelStatus(slotId, channelIndex, out rangeLevelStatus));
		}




		/// <summary>
		/// The timer/counter members follow the same pattern as the analog per-channel getters and
		/// setters, each addressed by slotId and channelIndex.
		/// </summary>
		void IGenDaqApiConnection.GetTimerCounterMode(char slotId, int channelIndex, out GhsTimerCounterMode timerCounterMode)
		{
			ThrowIfError(this.m_GenDaqClient.GetTimerCounterMode(slotId, channelIndex, out timerCounterMode));
		}

		void IGenDaqApiConnection.SetTimerCounterMode(char slotId, int channelIndex, GhsTimerCounterMode timerCounterMode)
		{
			ThrowIfError(this.m_GenDaqClient.SetTimerCounterMode(slotId, channelIndex, timerCounterMode));
		}


		void IGenDaqApiConnection.GetTimerCounterMinimumPulseWidth(char slotId, int channelIndex, out GhsTimerCounterDeBouncerFilterTime minimumPulseWidth)
		{
			ThrowIfError(this.m_GenDaqClient.GetTimerCounterMinimumPulseWidth(slotId, channelIndex, out minimumPulseWidth));
		}

		void IGenDaqApiConnection.SetTimerCounterMinimumPulseWidth(char slotId, int channelIndex, GhsTimerCounterDeBouncerFilterTime minimumPulseWidth)
		{
			ThrowIfError(this.m_GenDaqClient.SetTimerCounterMinimumPulseWidth(slotId, channelIndex, minimumPulseWidth));
		}

		void IGenDaqApiConnection.GetTimerCounterGateTime(char slotId, int channelIndex, out double gateTime)
		{
			ThrowIfError(this.m_GenDaqClient.GetTimerCounterGateTime(slotId, channelIndex, out gateTime));
		}

		void IGenDaqApiConnection.SetTimerCounterGateTime(char slotId, int channelIndex, double gateTime)
		{
			ThrowIfError(this.m_GenDaqClient.SetTimerCounterGateTime(slotId, channelIndex, gateTime));
		}

		void IGenDaqApiConnection.GetTimerCounterPulsesPerRotation(char slotId, int channelIndex, out double pulsesPerRotation)
		{
			ThrowIfError(this.m_GenDaqClient.GetTimerCounterPulsesPerRotation(slotId, channelIndex, out pulsesPerRotation));
		}

		void IGenDaqApiConnection.SetTimerCounterPulsesPerRotation(char slotId, int channelIndex, double pulsesPerRotation)
		{
			ThrowIfError(this.m_GenDaqClient.SetTimerCounterPulsesPerRotation(slotId, channelIndex, pulsesPerRotation));
		}

		void IGenDaqApiConnection.GetTimerCounterRange(char slotId, int channelIndex, out double lowerValue, out double upperValue)
		{
			ThrowIfError(this.m_GenDaqClient.GetTimerCounterRange(slotId, channelIndex, out lowerValue, out upperValue));
		}

		/// <summary>
		/// No check here that lowerValue is below upperValue; both go to the client as given.
		/// </summary>
		void IGenDaqApiConnection.SetTimerCounterRange(char slotId, int channelIndex, double lowerValue, double upperValue)
		{
			ThrowIfError(this.m_GenDaqClient.SetTimerCounterRange(slotId, channelIndex, lowerValue, upperValue));
		}

		void IGenDaqApiConnection.GetTimerCounterTechnicalUnits(char slotId, int channelIndex, out string units, out double multiplier, out double offset)
		{
			ThrowIfError(this.m_GenDaqClient.GetTimerCounterTechnicalUnits(slotId, channelIndex, out units, out multiplier, out offset));
		}

		void IGenDaqApiConnection.SetTimerCounterTechnicalUnits(char slotId, int channelIndex, string units, double multiplier, double offset)
		{
			ThrowIfError(this.m_GenDaqClient.SetTimerCounterTechnicalUnits(slotId, channelIndex, units, multiplier, offset));
		}


		/// <summary>
		/// Sweep settings are per slot and take no channel index.
		/// </summary>
		void IGenDaqApiConnection.GetSweepRecordingMode(char slotId, out GhsSweepRecordingMode sweepMode)
		{
			ThrowIfError(this.m_GenDaqClient.GetSweepRecordingMode(slotId, out sweepMode));
		}

		void IGenDaqApiConnection.SetSweepRecordingMode(char slotId, GhsSweepRecordingMode sweepMode)
		{
			ThrowIfError(this.m_GenDaqClient.SetSweepRecordingMode(slotId, sweepMode));
		}


		/// <summary>
		/// Sweep length is 64-bit, while the sweep count is an int, so lengths above int.MaxValue
		/// pass through without truncation.
		/// </summary>
		void IGenDaqApiConnection.GetSweepLength(char slotId, out Int64 sweepLength)
		{
			ThrowIfError(this.m_GenDaqClient.GetSweepLength(slotId, out sweepLength));
		}

		void IGenDaqApiConnection.SetSweepLength(char slotId, Int64 sweepLength)
		{
			ThrowIfError(this.m_GenDaqClient.SetSweepLength(slotId, sweepLength));
		}


		void IGenDaqApiConnection.GetNumberOfSweeps(char slotId, out int numberOfSweeps)
		{
			ThrowIfError(this.m_GenDaqClient.GetNumberOfSweeps(slotId, out numberOfSweeps));
		}

		void IGenDaqApiConnection.SetNumberOfSweeps(char slotId, int numberOfSweeps)
		{
			ThrowIfError(this.m_GenDaqClient.SetNumberOfSweeps(slotId, numberOfSweeps));
		}


		void IGenDaqApiConnection.GetTriggerPosition(char slotId, out double triggerPosition)
		{
			ThrowIfError(this.m_GenDaqClient.GetTriggerPosition(slotId, out triggerPosition));
		}

		/// <summary>
		/// The trigger position is forwarded as a double with no range check in this class.
		/// </summary>
		void IGenDaqApiConnection.SetTriggerPosition(char slotId, double triggerPosition)
		{
			ThrowIfError(this.m_GenDaqClient.SetTriggerPosition(slotId, triggerPosition));
		}


		void IGenDaqApiConnection.GetSweepStretchEnabled(char slotId, out bool enabled)
		{
			ThrowIfError(this.m_GenDaqClient.GetSweepStretchEnabled(slotId, out enabled));
		}

		void IGenDaqApiConnection.SetSweepStretchEnabled(char slotId, bool enabled)
		{
			ThrowIfError(this.m_GenDaqClient.SetSweepStretchEnabled(slotId, enabled));
		}


		/// <summary>
		/// The trigger-arm members apply to the whole mainframe and take no slot.
		/// </summary>
		void IGenDaqApiConnection.GetTriggerArmEnabled(out bool enabled)
		{
			ThrowIfError(this.m_GenDaqClient.GetTriggerArmEnabled(out enabled));
		}

		void IGenDaqApiConnection.SetTriggerArmEnabled(bool enabled)
		{
			ThrowIfError(this.m_GenDaqClient.SetTriggerArmEnabled(enabled));
		}

		void IGenDaqApiConnection.CmdTriggerArm()
		{
			ThrowIfError(this.m_GenDaqClient.CmdTriggerArm());
		}

		void IGenDaqApiConnection.GetTriggerArmState(out GhsTriggerArmState state)
		{
			ThrowIfError(this.m_GenDaqClient.GetTriggerArmState(out state));
		}

		void IGenDaqApiConnection.GetSweepTriggerMode(char slotId, out GhsSweepTriggerMode mode)
		{
			ThrowIfError(this.m_GenDaqClient.GetSweepTriggerMode(slotId, out mode));
		}

		void IGenDaqApiConnection.SetSweepTriggerMode(char slotId, GhsSweepTriggerMode mode)
		{
			ThrowIfError(this.m_GenDaqClient.SetSweepTriggerMode(slotId, mode));
		}


		/// <summary>
		/// The timeout time is a plain double; no TimeSpan conversion is done here, unlike the
		/// Connect timeouts.
		/// </summary>
		void IGenDaqApiConnection.GetTimeoutTriggerEnabled(out bool enabled)
		{
			ThrowIfError(this.m_GenDaqClient.GetTimeoutTriggerEnabled(out enabled));
		}

		void IGenDaqApiConnection.SetTimeoutTriggerEnabled(bool enabled)
		{
			ThrowIfError(this.m_GenDaqClient.SetTimeoutTriggerEnabled(enabled));
		}

		void IGenDaqApiConnection.GetTimeoutTriggerTime(out double time)
		{
			ThrowIfError(this.m_GenDaqClient.GetTimeoutTriggerTime(out time));
		}

		void IGenDaqApiConnection.SetTimeoutTriggerTime(double time)
		{
			ThrowIfError(this.m_GenDaqClient.SetTimeoutTriggerTime(time));
		}



		/// <summary>
		/// Continuous-recording settings are per slot, like the sweep settings.
		/// </summary>
		void IGenDaqApiConnection.GetContinuousRecordingMode(char slotId, out GhsContinuousRecordingMode continuousMode)
		{
			ThrowIfError(this.m_GenDaqClient.GetContinuousRecordingMode(slotId, out continuousMode));
		}

		void IGenDaqApiConnection.SetContinuousRecordingMode(char slotId, GhsContinuousRecordingMode continuousMode)
		{
			ThrowIfError(this.m_GenDaqClient.SetContinuousRecordingMode(slotId, continuousMode));
		}



		void IGenDaqApiConnection.GetContinuousTimeSpan(char slotId, out double timeSpan)
		{
			ThrowIfError(this.m_GenDaqClient.GetContinuousTimeSpan(slotId, out timeSpan));
		}

		void IGenDaqApiConnection.SetContinuousTimeSpan(char slotId, double timeSpan)
		{
			ThrowIfError(this.m_GenDaqClient.SetContinuousTimeSpan(slotId, timeSpan));
		}

		void IGenDaqApiConnection.GetContinuousLeadOutTime(char slotId, out double leadOutTime)
		{
			ThrowIfError(this.m_GenDaqClient.GetContinuousLeadOutTime(slotId, out leadOutTime));
		}

		void IGenDaqApiConnection.SetContinuousLeadOutTime(char slotId, double leadOutTime)
		{
			ThrowIfError(this.m_GenDaqClient.SetContinuousLeadOutTime(slotId, leadOutTime));
		}

		/// <summary>
		/// updateRate is passed by ref, so any value the client writes into it reaches the caller.
		/// formulaCount is assigned through out whenever the client call returns.
		/// </summary>
		void IGenDaqApiConnection.InitiateFieldBusDataTransfer(ref int updateRate, out int formulaCount)
		{
			ThrowIfError(this.m_GenDaqClient.InitiateFieldBusDataTransfer(ref updateRate, out formulaCount));
		}

		/// <summary>
		/// Same as the overload above, but with explicit receive and send timeouts for this call.
		/// </summary>
		void IGenDaqApiConnection.InitiateFieldBusDataTransfer(ref int updateRate, out int formulaCount, TimeSpan recvTimeout, TimeSpan sendTimeout)
		{
			ThrowIfError(m_GenDaqClient.InitiateFieldBusDataTransfer(ref updateRate, out formulaCount, recvTimeout, sendTimeout));
		}

		void IGenDaqApiConnection.StopFieldBusDataTransfer()
		{
			ThrowIfError(this.m_GenDaqClient.StopFieldBusDataTransfer());
		}

		void IGenDaqApiConnection.GetFieldBusFormulaCount(out int formulaCount)
		{
			ThrowIfError(this.m_GenDaqClient.GetFieldBusFormulaCount(out formulaCount));
		}

		void IGenDaqApiConnection.GetFieldBusFormulaNameAndUnit(int formulaIndex, out string formulaName, out string formulaUnit)
		{
			ThrowIfError(this.m_GenDaqClient.GetFieldBusFormulaNameAndUnit(formulaIndex, out formulaName, out formulaUnit));
		}

		/// <summary>
		/// callType is passed to the client. overrun comes back as data and is not thrown, so the
		/// caller must check it separately from the status.
		/// </summary>
		void IGenDaqApiConnection.ReadNextSnapshot(GhsFunctionCallType callType, out double timestamp, out float[] values, out bool overrun)
		{
			ThrowIfError(this.m_GenDaqClient.ReadNextSnapshot(callType, out timestamp, out values, out overrun));
		}

		void IGenDaqApiConnection.ReceiveFieldBusData()
		{
			ThrowIfError(this.m_GenDaqClient.ReceiveFieldBusData());
		}

		/// <summary>
		/// formulaCount is returned alongside values, and nothing here checks values.Length against
		/// it.
		/// </summary>
		void IGenDaqApiConnection.RequestFieldBusSnapshot(out double timestamp, out int formulaCount, out float[] values)
		{
			ThrowIfError(this.m_GenDaqClient.RequestFieldBusSnapshot(out timestamp, out formulaCount, out values));
		}

		/// <summary>
		/// enable, busID and msgID are read and written as one set.
		/// </summary>
		void IGenDaqApiConnection.GetCANAcqControl(out bool enable, out int busID, out int msgID)
		{
			ThrowIfError(this.m_GenDaqClient.GetCANAcqControl(out enable, out busID, out msgID));
		}

		void IGenDaqApiConnection.SetCANAcqControl(bool enable, int busID, int msgID)
		{
			ThrowIfError(this.m_GenDaqClient.SetCANAcqControl(enable, busID, msgID));
		}

		/// <summary>
		/// Scalars are addressed by formula name here and by index in GetScalarInfo.
		/// </summary>
		void IGenDaqApiConnection.GetScalarValue(string formulaName, out double value)
		{
			ThrowIfError(this.m_GenDaqClient.GetScalarValue(formulaName, out value));
		}

		void IGenDaqApiConnection.SetScalarValue(string formulaName, double value)
		{
			ThrowIfError(this.m_GenDaqClient.SetScalarValue(formulaName, value));
		}

		void IGenDaqApiConnection.GetNumberOfScalars(out int numberOfScalars)
		{
			ThrowIfError(this.m_GenDaqClient.GetNumberOfScalars(out numberOfScalars));
		}

		void IGenDaqApiConnection.GetScalarInfo(int scalarIndex, out double value, out string name, out string unit)
		{
			ThrowIfError(this.m_GenDaqClient.GetScalarInfo(scalarIndex, out value, out name, out unit));
		}


		#endregion

		/// <summary>
		/// Only GhsReturnValue.Ok passes. Every other value becomes a GhsApiException carrying that
		/// value, so the caller can still read the code.
		/// </summary>
		private void ThrowIfError(GhsReturnValue returnValue)
		{
			if (GhsReturnValue.Ok != returnValue)
			{
				throw new GhsApiException(returnValue);
			}
		}

		#region Private Methods

		private void DoClose()
		{
			// This guard makes Close and Dispose idempotent. Only the first call after
			// construction or a Connect reaches Disconnect, and the handle then drops to
			// InvalidHandle until the next Connect.
			if (InvalidHandle != m_uHandle)
			{
				m_GenDaqClient.Disconnect();
				m_uHandle = InvalidHandle;
			}
		}

		private void DoSetCurrentSettings(byte[] settings)
		{
			ThrowIfError(this.m_GenDaqClient.SetCurrentSettings(settings));
		}

		#endregion

		#region IDisposable Members

		/// <summary>
		/// With disposing true, DoClose runs before the client is disposed, so Disconnect is still
		/// called on a live client. With false, the only effect is to mark the object disposed.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if(!this.m_bDisposed)
			{
				if(disposing)
				{
					DoClose();
					m_GenDaqClient.Dispose();
					// Setting the field to null is what makes IsConnected report false from now
					// on.
					m_GenDaqClient = null;
				}
				// Set whether or not disposing was true, so after a call with false, a later
				// Dispose(true) neither closes nor disposes the client.
				this.m_bDisposed = true;
			}
		}
		/// <summary>
		/// Always takes the managed path; a second call does nothing because m_bDisposed is already
		/// set.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
		}

		#endregion



		#region IGenDaqApiConnection Members

		/// <summary>
		/// The start and stop recording conditions apply to the whole mainframe and are read
		/// through out parameters.
		/// </summary>
		void IGenDaqApiConnection.GetStartDataRecording(out GhsStartDataRecording startDataRecording)
		{
			ThrowIfError(this.m_GenDaqClient.GetStartDataRecording(out startDataRecording));
		}

		void IGenDaqApiConnection.GetStopDataRecording(out GhsStopDataRecording stopDataRecording)
		{
			ThrowIfError(this.m_GenDaqClient.GetStopDataRecording(out stopDataRecording));
		}

		/// <summary>
		/// Per-slot count read through its own client call, separate from GetNumberOfSweeps.
		/// </summary>
		void IGenDaqApiConnection.GetNumberOfMainframeSweeps(char slotId, out int numberOfMainframeSweeps)
		{
			ThrowIfError(this.m_GenDaqClient.GetNumberOfMainframeSweeps(slotId, out numberOfMainframeSweeps));
		}

		/// <summary>
		/// External-trigger values apply to the whole mainframe and take no slot.
		/// </summary>
		void IGenDaqApiConnection.GetExternalTriggerEnableEdge(out GhsExternalTriggerInMode externalTriggerInMode)
		{
			ThrowIfError(this.m_GenDaqClient.GetExternalTriggerEnableEdge(out externalTriggerInMode));
		}

		void IGenDaqApiConnection.GetExternalTriggerPulseWidth(out GhsDeBounceFilterTime deBounceFilterTime)
		{
			ThrowIfError(this.m_GenDaqClient.GetExternalTriggerPulseWidth(out deBounceFilterTime));
		}

		/// <summary>
		/// A per-slot flag read and written through a matching pair of client calls.
		/// </summary>
		void IGenDaqApiConnection.GetSweepCountStatus(char slotId, out bool sweepCountStatus)
		{
			ThrowIfError(this.m_GenDaqClient.GetSweepCountStatus(slotId, out sweepCountStatus));
		}

		void IGenDaqApiConnection.SetSweepCountStatus(char slotId, bool sweepCountStatus)
		{
			ThrowIfError(this.m_GenDaqClient.SetSweepCountStatus(slotId, sweepCountStatus));
		}

		#endregion
	}
}
