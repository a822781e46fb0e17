/*
 * Parameter bag shared by every client command, serialized as the "params" object of a
 * ClientMessage. Each property maps to a fixed JSON key through its DataMember Name, and that key
 * is often different from the C# name. Renaming a property leaves the wire format unchanged, but
 * editing a Name string changes the key that is sent. Every value type is nullable and every
 * property starts out null, so a command fills in only the parameters it uses and leaves the rest
 * unset.
 */
using System;
using System.Runtime.Serialization;
using GenDaq.Api.Enums;
using Newtonsoft.Json;

namespace GenDaq.Api.Models
{
	[DataContract]
	public class ClientMessageParams
	{
		/// <summary>
		/// The key uses the capitalised "API" spelling, which differs from the property name, and
		/// it is emitted exactly as written here.
		/// </summary>
		[DataMember(Name = "ClientAPIVersion")]
		public UInt32? ClientApiVersion { get; set; }

		[DataMember(Name = "SlotId")]
		public string SlotId { get; set; }

		[DataMember(Name = "ChannelIndex")]
		public int? ChannelIndex { get; set; }

		[DataMember(Name = "ChannelType")]
		public GhsChannelType? ChannelType { get; set; }

		[DataMember(Name = "SampleRate")]
		public double? SampleRate { get; set; }

		[DataMember(Name = "TriggerPosition")]
		public double? TriggerPosition { get; set; }

		/// <summary>
		/// Sent as "ContinuousLeadOutTime"; the property name drops the "Continuous" prefix.
		/// </summary>
		[DataMember(Name = "ContinuousLeadOutTime")]
		public double? LeadOutTime { get; set; }

		/// <summary>
		/// Sent as "ContinuousTimeSpan". Inside this class the simple name TimeSpan resolves to
		/// this double? property, so any code added here that needs the System.TimeSpan type has to
		/// qualify it fully.
		/// </summary>
		[DataMember(Name = "ContinuousTimeSpan")]
		public double? TimeSpan { get; set; }

		[DataMember(Name = "SweepLength")]
		public long? SweepLength { get; set; }

		/// <summary>
		/// Sent as "NumberSweeps". Don't confuse it with NumberOfMainFrameSweeps, which goes out
		/// under the key "Count".
		/// </summary>
		[DataMember(Name = "NumberSweeps")]
		public int? NumberOfSweeps { get; set; }

		[DataMember(Name = "RecordingIndex")]
		public int? RecordingIndex { get; set; }

		[DataMember(Name = "EnabledStatus")]
		public int? EnabledStatus { get; set; }

		[DataMember(Name = "SweepStretchStatus")]
		public int? SweepStretchStatus { get; set; }

		[DataMember(Name = "ChannelStorageEnable")]
		public int? ChannelStorageEnable { get; set; }

		[DataMember(Name = "Identify")]
		public int? Identify { get; set; }

		[DataMember(Name = "Blob")]
		public string Blob { get; set; }

		[DataMember(Name = "Size")]
		public int? Size { get; set; }

		[DataMember(Name = "Span")]
		public double? Span { get; set; }

		[DataMember(Name = "Offset")]
		public double? Offset { get; set; }

		[DataMember(Name = "Multiplier")]
		public double? Multiplier { get; set; }

		[DataMember(Name = "PrimaryLevel")]
		public double? PrimaryLevel { get; set; }

		[DataMember(Name = "SecondaryLevel")]
		public double? SecondaryLevel { get; set; }

		[DataMember(Name = "Hysteresis")]
		public double? Hysteresis { get; set; }

		[DataMember(Name = "Frequency")]
		public double? Frequency { get; set; }

		[DataMember(Name = "ExcitationValue")]
		public double? ExcitationValue { get; set; }

		[DataMember(Name = "UnitType")]
		public string UnitType { get; set; }

		[DataMember(Name = "UserMode")]
		public GhsUserMode? UserMode { get; set; }

		[DataMember(Name = "TriggerMode")]
		public GhsTriggerMode? TriggerMode { get; set; }

		[DataMember(Name = "Direction")]
		public GhsDirection? Direction { get; set; }

		[DataMember(Name = "StorageLocation")]
		public GhsStorageLocation? StorageLocation { get; set; }

		[DataMember(Name = "AmplifierMode")]
		public GhsAmplifierMode? AmplifierMode { get; set; }

		[DataMember(Name = "InputCoupling")]
		public GhsInputCoupling? InputCoupling { get; set; }

		[DataMember(Name = "ExcitationType")]
		public GhsExcitationType? ExcitationType { get; set; }

		[DataMember(Name = "FilterType")]
		public GhsFilterType? FilterType { get; set; }

		[DataMember(Name = "SignalCoupling")]
		public GhsSignalCoupling? SignalCoupling { get; set; }

		[DataMember(Name = "TimerCounterMode")]
		public GhsTimerCounterMode? TimerCounterMode { get; set; }

		/// <summary>
		/// MinimumPulseWidth takes a timer-counter debouncer enum, while DeBounceFilterTime further
		/// down uses a different enum type and is sent under a different key.
		/// </summary>
		[DataMember(Name = "MinimumPulseWidth")]
		public GhsTimerCounterDeBouncerFilterTime? MinimumPulseWidth { get; set; }

		[DataMember(Name = "RecordingBaseName")]
		public string RecordingBaseName { get; set; }

		[DataMember(Name = "ChannelName")]
		public string ChannelName { get; set; }

		[DataMember(Name = "SweepMode")]
		public GhsSweepRecordingMode? SweepMode { get; set; }

		[DataMember(Name = "GateTime")]
		public double? GateTime { get; set; }

		[DataMember(Name = "PulsesPerRotation")]
		public double? PulsesPerRotation { get; set; }

		[DataMember(Name = "LowerValue")]
		public double? LowerValue { get; set; }

		[DataMember(Name = "UpperValue")]
		public double? UpperValue { get; set; }

		/// <summary>
		/// ContinuousMode is sent under the longer key "ContinuousRecordingMode".
		/// </summary>
		[DataMember(Name = "ContinuousRecordingMode")]
		public GhsContinuousRecordingMode? ContinuousMode { get; set; }

		[DataMember(Name = "UpdateRate")]
		public int? UpdateRate { get; set; }

		/// <summary>
		/// The property name and the key differ here: ObjectIndex is sent as "DataIndex".
		/// </summary>
		[DataMember(Name = "DataIndex")]
		public int? ObjectIndex { get; set; }

		/// <summary>
		/// AutoRangeEnabled and ZeroingMode take the GhsEnableDisable enum, while switches such as
		/// Enable, HighRateEnable and LowRateEnable are plain int? values.
		/// </summary>
		[DataMember(Name = "AutoRangeEnabled")]
		public GhsEnableDisable? AutoRangeEnabled { get; set; }

		[DataMember(Name = "AutoRangeTime")]
		public double? AutoRangeTime { get; set; }

		[DataMember(Name = "MsgID")]
		public int? MsgID { get; set; }

		[DataMember(Name = "Enable")]
		public int? Enable { get; set; }

		[DataMember(Name = "BusID")]
		public int? BusID { get; set; }

		[DataMember(Name = "Source")]
		public GhsRecordingDataSource? Source { get; set; }

		[DataMember(Name = "HighRateEnable")]
		public int? HighRateEnable { get; set; }

		[DataMember(Name = "LowRateEnable")]
		public int? LowRateEnable { get; set; }

		[DataMember(Name = "SweepTriggerMode")]
		public GhsSweepTriggerMode? SweepTriggerMode { get; set; }

		[DataMember(Name = "Time")]
		public double? Time { get; set; }

		[DataMember(Name = "DigitalOutMode")]
		public GhsDigitalOutMode? DigitalOutMode { get; set; }

		[DataMember(Name = "Output")]
		public GhsDigitalOutput? Output { get; set; }

		[DataMember(Name = "ZeroingMode")]
		public GhsEnableDisable? ZeroingMode { get; set; }

		[DataMember(Name = "ConfigurationId")]
		public int? ConfigurationId { get; set; }

		[DataMember(Name = "ConfigurationName")]
		public string ConfigurationName { get; set; }

		[DataMember(Name = "Description")]
		public string Description { get; set; }

		[DataMember(Name = "Section")]
		public GhsConfigurationType? Section { get; set; }

		[DataMember(Name = "IgnoreSync")]
		public int? IgnoreSync { get; set; }

		[DataMember(Name = "FormulaName")]
		public string FormulaName { get; set; }

		[DataMember(Name = "Value")]
		public double? Value { get; set; }

		[DataMember(Name = "ScalarIndex")]
		public int? ScalarIndex { get; set; }

		[DataMember(Name = "StartPaused")]
		public int? StartPaused { get; set; }

		/// <summary>
		/// The start and stop options go out as "StartMethod" and "StopMethod", not under their
		/// property names.
		/// </summary>
		[DataMember(Name = "StartMethod")]
		public GhsStartDataRecording? StartDataRecording { get; set; }

		[DataMember(Name = "StopMethod")]
		public GhsStopDataRecording? StopDataRecording { get; set; }

		/// <summary>
		/// The generic key "Count" carries NumberOfMainFrameSweeps, so searching the JSON for the
		/// property name will not find it.
		/// </summary>
		[DataMember(Name = "Count")]
		public int? NumberOfMainFrameSweeps { get; set; }

		/// <summary>
		/// Sent as the bare key "Mode", which is separate from the "UserMode", "TriggerMode" and
		/// "SweepMode" keys above.
		/// </summary>
		[DataMember(Name = "Mode")]
		public GhsExternalTriggerInMode? ExternalTriggerInMode { get; set; }

		/// <summary>
		/// DeBounceFilterTime is sent under the key "DebounceIn".
		/// </summary>
		[DataMember(Name = "DebounceIn")]
		public GhsDeBounceFilterTime? DeBounceFilterTime { get; set; }

		[DataMember(Name = "SweepCountStatus")]
		public int? SweepCountStatus { get; set; }

		/// <summary>
		/// Absolute time is split across three keys: year, day and seconds. The seconds value is a
		/// double, so it can hold fractional seconds.
		/// </summary>
		[DataMember(Name = "AbsoluteTimeYear")]
		public int? UtcYear { get; set; }

		[DataMember(Name = "AbsoluteTimeDay")]
		public int? UtcDay { get; set; }

		[DataMember(Name = "AbsoluteTimeSeconds")]
		public double? UtcTime { get; set; }

		/// <summary>
		/// Auto-properties already default to null, so after this constructor every parameter is
		/// null until a caller sets it. That includes properties not listed below, such as
		/// ChannelType, Span and FormulaName.
		/// </summary>
		public ClientMessageParams()
		{
			ClientApiVersion = null;
			SlotId = null;
			ChannelIndex = null;
			SampleRate = null;
			Identify = null;
			Blob = null;
			Size = null;
			UserMode = null;
			StorageLocation = null;
			RecordingBaseName = null;
			SweepMode = null;
			TriggerPosition = null;
			SweepLength = null;
			NumberOfSweeps = null;
			LeadOutTime = null;
			TimeSpan = null;
			ContinuousMode = null;
			SweepStretchStatus = null;
			AmplifierMode = null;
			InputCoupling = null;
			SignalCoupling = null;
			TimeSpan = null;
			Offset = null;
			UnitType = null;
			Frequency = null;
			FilterType = null;
			PrimaryLevel = null;
			SecondaryLevel = null;
			Hysteresis = null;
			Direction = null;
			TriggerMode = null;
			ExcitationType = null;
			ExcitationValue = null;
			TimerCounterMode = null;
			GateTime = null;
			UpperValue = null;
			LowerValue = null;
			RecordingIndex = null;
			UpdateRate = null;
			ObjectIndex = null;
			AutoRangeEnabled = null;
			AutoRangeTime = null;
			MsgID = null;
			Enable = null;
			BusID = null;
			Source = null;
			HighRateEnable = null;
			LowRateEnable = null;
			SweepTriggerMode = null;
			Time = null;
			DigitalOutMode = null;
			Output = null;
			ZeroingMode = null;
			ConfigurationId = null;
			ConfigurationName = null;
			Description = null;
			IgnoreSync = null;
			Value = null;
			StartDataRecording = null;
			StopDataRecording = null;
			NumberOfMainFrameSweeps = null;
			ExternalTriggerInMode = null;
			DeBounceFilterTime = null;
			SweepCountStatus = null;
			UtcYear = null;
			UtcDay = null;
			UtcTime = null;
		}
	}
}
