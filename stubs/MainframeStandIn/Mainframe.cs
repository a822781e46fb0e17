/*
 * The stand-in mainframe's state and its answer to each request method the client sends. What a
 * Set... request stores, the matching Get... answers: settings are kept by group (the method name
 * less its Get or Set) and by the request's slot, channel, channel type, output and source, under
 * the names the client reads. Everything else (acquisition, recordings, configurations, formulas,
 * fieldbus, identity) has its own handler. All requests of all connections run under one lock.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StandIn
{
    internal class Mainframe
    {
        #region Return codes, states and starting state

        // Return codes, numbered by position as the client's status list is.
        private const int Ok = 1, Nok = 2, EmptySlot = 3, InvalidSlotID = 5, SystemNotIdle = 6, SystemNotRecording = 7,
            SystemNotPaused = 8, RecordingNotFound = 19, SystemNotInPreview = 20, InvalidChannelIndex = 23,
            InvalidChannelType = 25, InvalidDataType = 34, MethodNotFound = 35, FieldBusEnabled = 39,
            FieldBusNotConnected = 42, FormulaNotFound = 62, ConfigurationNotFound = 65;

        // Acquisition states; s_ExtendedState gives the extended state of each.
        private const int c_Recording = 1, c_Pause = 2, c_Idle = 4, c_Preview = 5;
        private static readonly int[] s_ExtendedState = { 0, 8, 4, 5, 1, 3 };

        internal const string MainframeName = "StandIn";
        private const string c_MainframeType = "DAQ mainframe", c_SerialNumber = "SI-0001", c_Firmware = "1.0.0";
        private const int c_ServerApiVersion = 8, c_ReadWrite = 1, c_Synced = 3, c_UserSection = 1;
        // Disk space in GB, the unit the Mainframe tab of the program shows.
        private const double c_DiskTotal = 500, c_DiskAvailable = 320;

        /// <summary>
        /// Slots A to D: recorder type, sales type and one letter per channel (A analog, E event,
        /// T timer/counter). Slot C is empty.
        /// </summary>
        private static readonly string[][] s_Slots =
        {
            new[] { "Analog recorder", "AR-4", "AAAA" },
            new[] { "Mixed recorder", "MX-4", "AAET" },
            null,
            new[] { "Counter recorder", "TC-2", "TT" },
        };
        private const string c_ChannelTypes = "-AET";

        private static readonly double[] s_Spans = { 0.1, 0.2, 0.5, 1, 2, 5, 10, 20, 50, 100 };
        private static readonly string[] s_FormulaNames = { "Power", "Speed", "Torque" };
        private static readonly string[] s_FormulaUnits = { "kW", "rpm", "Nm" };

        /// <summary>
        /// The request keys that address a setting; a Set... and its Get... send the same ones.
        /// </summary>
        private static readonly string[] s_Scope = { "SlotId", "ChannelIndex", "ChannelType", "Output", "Source" };

        /// <summary>
        /// Set... keys the matching Get... answers under another name.
        /// </summary>
        private static readonly Dictionary<string, string> s_Renames = new Dictionary<string, string>
        {
            ["EnabledStatus"] = "IsRecorderEnabled",
            ["ChannelStorageEnable"] = "Enabled",
            ["RecordingBaseName"] = "RecordingName",
        };

        /// <summary>
        /// Starting value of each setting, by group and under the names the Get... answers.
        /// </summary>
        private static readonly JObject s_Settings = JObject.Parse(@"{
            UserMode: { UserMode: 2 }, StorageLocation: { StorageLocation: 2 },
            RecordingName: { RecordingName: 'Recording', RecordingIndex: 1 },
            HighLowRateStorageEnabled: { HighRateEnable: 1, LowRateEnable: 0 },
            RecorderEnabled: { IsRecorderEnabled: 1 }, SampleRate: { SampleRate: 1000.0 }, DigitalOutput: { DigitalOutMode: 0 },
            ChannelName: { ChannelName: '' }, ChannelStorageEnabled: { Enabled: 1 },
            TriggerSettings: { TriggerMode: 0, PrimaryLevel: 0.0, SecondaryLevel: 0.0, Hysteresis: 0.0, Direction: 0 },
            SignalCoupling: { SignalCoupling: 1 }, InputCoupling: { InputCoupling: 2 }, SpanAndOffset: { Span: 20.0, Offset: 0.0 },
            FilterTypeAndFrequency: { FilterType: 0, Frequency: 1000.0 }, Excitation: { ExcitationType: 0, ExcitationValue: 0.0 },
            AmplifierMode: { AmplifierMode: 0 }, TechnicalUnits: { UnitType: 'V', Multiplier: 1.0, Offset: 0.0 },
            AutoRange: { AutoRangeEnabled: 0, AutoRangeTime: 1.0 }, RangeLevelStatus: { RangeLevelStatus: 0 },
            ChannelCalibrationInformation: { CalibrationDateTime: '2024-01-15 10:00', VerificationDateTime: '2024-01-15 11:00',
                PowerVerificationDateTime: '', CalibrationLab: 'Factory', VerificationLab: 'Factory', PowerVerificationLab: '' },
            TimerCounterMinimumPulseWidth: { MinimumPulseWidth: 0 }, TimerCounterMode: { TimerCounterMode: 0 },
            TimerCounterPulsesPerRotation: { PulsesPerRotation: 1.0 }, TimerCounterGateTime: { GateTime: 0.1 },
            TimerCounterRange: { LowerValue: 0.0, UpperValue: 10000.0 },
            TimerCounterTechnicalUnits: { UnitType: 'rpm', Multiplier: 1.0, Offset: 0.0 },
            SweepRecordingMode: { SweepMode: 1 }, SweepLength: { SweepLength: 10000 }, NumberOfSweeps: { NumberSweeps: 1 },
            TriggerPosition: { TriggerPosition: 0.0 }, SweepStretchEnabled: { SweepStretchStatus: 0 },
            SweepTriggerMode: { SweepTriggerMode: 0 }, SweepCountStatus: { SweepCountStatus: 0 },
            ContinuousRecordingMode: { ContinuousRecordingMode: 1 }, ContinuousTimeSpan: { ContinuousTimeSpan: 60.0 },
            ContinuousLeadOutTime: { ContinuousLeadOutTime: 0.0 },
            TriggerArmEnabled: { Enable: 0 }, TimeoutTriggerEnabled: { Enable: 0 }, TimeoutTriggerTime: { Time: 1.0 },
            StartDataRecordingMethod: { StartMethod: 1 }, StopDataRecordingMethod: { StopMethod: 1 },
            ExternalTriggerMode: { Mode: 0 }, DebounceFilterTime: { DebounceIn: 0 },
            CANAcqControl: { Enable: 0, BusID: 0, MsgID: 0 }
        }");

        #endregion

        #region State

        private readonly object m_Lock = new object();
        private readonly Dictionary<string, Func<JObject, JObject, int>> m_Handlers;

        /// <summary>
        /// Settings stored by Set... requests, keyed by group and scope; the boot copy beside it.
        /// </summary>
        private JObject m_Settings = new JObject();
        private JObject m_BootSettings = new JObject();
        private readonly List<JObject> m_Configurations = new List<JObject>();
        private int m_nCurrentConfigurationId;
        private int m_nPersistedConfigurationId;

        private int m_nState = c_Idle;
        private int m_nTriggerCount;
        private bool m_bArmed;
        private DateTime m_AcquisitionStart = DateTime.Now;
        private readonly Stopwatch m_AcquisitionClock = new Stopwatch();
        private TimeSpan m_ClockOffset = TimeSpan.Zero;
        private readonly List<string> m_Recordings = new List<string>();

        private readonly double[] m_FormulaValues = new double[s_FormulaNames.Length];
        private FieldBusStream m_FieldBusStream;
        private object m_Caller;

        #endregion

        internal Mainframe()
        {
            m_Handlers = new Dictionary<string, Func<JObject, JObject, int>>
            {
                ["Connect"] = (p, r) => Answer(r, "ServerAPIVersion", c_ServerApiVersion),
                ["Disconnect"] = (p, r) => Ok,
                ["GetCurrentAccess"] = (p, r) => Answer(r, "Access", c_ReadWrite),
                ["Identify"] = (p, r) => Ok,
                ["DiskSpace"] = (p, r) => Answer(r, "TotalSize", c_DiskTotal, "AvailableSize", c_DiskAvailable),
                ["GetSyncStatus"] = (p, r) => Answer(r, "SyncStatus", c_Synced),
                ["GetSlotCount"] = (p, r) => Answer(r, "SlotCount", s_Slots.Length),
                ["GetMainframeInformation"] = (p, r) => Answer(r, "MainframeType", c_MainframeType, "MainframeName", MainframeName,
                    "SerialNumber", c_SerialNumber, "FirmwareVersion", c_Firmware),
                ["GetMainframeTime"] = (p, r) => AnswerTime(r, DateTime.Now + m_ClockOffset),
                ["SetMainframeTime"] = (p, r) =>
                {
                    m_ClockOffset = new DateTime((int)p["AbsoluteTimeYear"], 1, 1).AddDays((int)p["AbsoluteTimeDay"] - 1)
                        .AddSeconds((double)p["AbsoluteTimeSeconds"]) - DateTime.Now;
                    return Ok;
                },

                ["StartPreview"] = (p, r) => Move(c_Preview, SystemNotIdle, c_Idle),
                ["StopPreview"] = (p, r) => Move(c_Idle, SystemNotInPreview, c_Preview),
                ["StartRecording"] = (p, r) => Move((int?)p["StartPaused"] == 1 ? c_Pause : c_Recording, SystemNotIdle, c_Idle),
                ["PauseRecording"] = (p, r) => Move(c_Pause, SystemNotRecording, c_Recording),
                ["ResumeRecording"] = (p, r) => Move(c_Recording, SystemNotPaused, c_Pause),
                ["StopRecording"] = (p, r) => Move(c_Idle, SystemNotRecording, c_Recording, c_Pause),
                ["Trigger"] = (p, r) => { m_nTriggerCount++; return Ok; },
                ["TriggerArm"] = (p, r) => { m_bArmed = true; return Ok; },
                ["GetTriggerArmState"] = (p, r) => Answer(r, "TriggerArmState", m_bArmed ? 1 : 0),
                ["GetAcquisitionState"] = (p, r) => Answer(r, "GHSAcquisitionState", m_nState),
                ["GetExtendedAcquisitionState"] = (p, r) => Answer(r, "GHSExtendedAcquisitionState", s_ExtendedState[m_nState],
                    "TriggerCount", m_nTriggerCount),
                ["GetAcquisitionTime"] = (p, r) => Answer(r, "AcquisitionTime", AcquisitionTime),
                ["GetAcquisitionStartTime"] = (p, r) => AnswerTime(r, m_AcquisitionStart),

                ["DeleteLastRecording"] = (p, r) => DeleteRecordings(m_Recordings.Count - 1),
                ["DeleteAllRecordings"] = (p, r) => DeleteRecordings(0),

                ["GetCurrentSettings"] = (p, r) =>
                {
                    byte[] blob = Encoding.UTF8.GetBytes(m_Settings.ToString(Formatting.None));
                    return Answer(r, "Blob", Convert.ToBase64String(blob), "Size", blob.Length);
                },
                ["SetCurrentSettings"] = (p, r) =>
                {
                    byte[] blob = Convert.FromBase64String((string)p["Blob"]);
                    if (blob.Length != (int)p["Size"])
                    {
                        return InvalidDataType;
                    }
                    m_Settings = JObject.Parse(Encoding.UTF8.GetString(blob));
                    return Ok;
                },
                ["PersistCurrentSettings"] = (p, r) => Persist(m_Settings, m_nCurrentConfigurationId),
                ["ApplyPersistedSettings"] = (p, r) => Apply(m_BootSettings, m_nPersistedConfigurationId),
                ["GetCurrentConfigurationId"] = (p, r) => Answer(r, "ConfigurationId", m_nCurrentConfigurationId),
                ["GetPersistedConfigurationId"] = (p, r) => Answer(r, "ConfigurationId", m_nPersistedConfigurationId),
                ["SaveConfiguration"] = (p, r) =>
                {
                    int id = (int)p["ConfigurationId"];
                    m_Configurations.RemoveAll(c => (int)c["Id"] == id);
                    m_Configurations.Add(new JObject
                    {
                        ["Id"] = id, ["Name"] = p["ConfigurationName"], ["Description"] = p["Description"],
                        ["Boards"] = Boards, ["BaseConfiguration"] = m_nCurrentConfigurationId, ["State"] = m_Settings.DeepClone(),
                    });
                    m_nCurrentConfigurationId = id;
                    return Ok;
                },
                ["GetNumberOfConfigurations"] = (p, r) =>
                    Answer(r, "TotalConfigurations", (int?)p["Section"] == c_UserSection ? m_Configurations.Count : 0),
                ["GetConfigurationInformation"] = (p, r) => Configuration(p, c => Describe(c, r)),
                ["GetExtendedConfigurationInformation"] = (p, r) => Configuration(p, c => Describe(c, r)),
                ["ApplyConfiguration"] = (p, r) => Configuration(p, c => Apply((JObject)c["State"], (int)c["Id"])),
                ["SetPersistedConfiguration"] = (p, r) => Configuration(p, c => Persist((JObject)c["State"], (int)c["Id"])),
                // The client sends the configuration to remove as a one-character slot id.
                ["RemoveUserConfiguration"] = (p, r) =>
                    m_Configurations.RemoveAll(c => (string)c["Id"] == (string)p["SlotId"]) > 0 ? Ok : ConfigurationNotFound,

                ["GetRecorderInformation"] = (p, r) => Answer(r, "RecorderType", Slot(p)[0], "RecorderName", "Recorder " + p["SlotId"],
                    "SerialNumber", c_SerialNumber + "-" + p["SlotId"], "FirmwareVersion", c_Firmware),
                ["GetRecorderSalesType"] = (p, r) => Answer(r, "RecorderSalesType", Slot(p)[1]),
                ["GetChannelCount"] = (p, r) => Answer(r, "ChannelCount", Slot(p)[2].Length),
                ["GetChannelType"] = (p, r) => Answer(r, "ChannelType", ChannelType(p)),
                ["GetAvailableSpanList"] = (p, r) => Answer(r, "NumberOfSelections", s_Spans.Length, "Values", new JArray(s_Spans)),
                ["Zeroing"] = (p, r) => Ok,
                // With no signal at the input, auto ranging settles on the smallest span.
                ["AutoRangeNow"] = (p, r) => Store("SpanAndOffset", p, "Span", s_Spans[0]),
                // The mainframe's sweeps are those of all its recorders together.
                ["GetNumberOfMainframeSweeps"] = (p, r) => Answer(r, "Count", Enumerable.Range(0, s_Slots.Length)
                    .Where(s => s_Slots[s] != null)
                    .Sum(s => (int)Setting("NumberOfSweeps", new JObject { ["SlotId"] = ((char)('A' + s)).ToString() }, "NumberSweeps"))),

                ["GetNumberOfScalars"] = (p, r) => Answer(r, "NumberOfScalars", s_FormulaNames.Length),
                ["GetScalarInfo"] = (p, r) => Formula((int)p["ScalarIndex"] - 1, i => Answer(r, "Name", s_FormulaNames[i],
                    "Unit", s_FormulaUnits[i], "Value", m_FormulaValues[i])),
                ["GetScalarValue"] = (p, r) => Formula(FormulaIndex(p), i => Answer(r, "Value", m_FormulaValues[i])),
                ["SetScalarValue"] = (p, r) => Formula(FormulaIndex(p), i => { m_FormulaValues[i] = (double)p["Value"]; return Ok; }),
                ["GetFieldBusDataCount"] = (p, r) => Answer(r, "DataCount", s_FormulaNames.Length),
                ["GetFieldBusDataNameAndUnit"] = (p, r) => Formula((int)p["DataIndex"], i => Answer(r, "DataName", s_FormulaNames[i],
                    "DataUnit", s_FormulaUnits[i])),
                ["RequestSnapshot"] = (p, r) => Answer(r, "TimeStamp", AcquisitionTime, "DataCount", s_FormulaNames.Length,
                    "Data", new JArray(m_FormulaValues)),
                ["InitiateFieldBusDataTransfer"] = (p, r) =>
                {
                    if (m_FieldBusStream != null)
                    {
                        return FieldBusEnabled;
                    }
                    int rate = Math.Max(1, Math.Min(1000, (int?)p["UpdateRate"] ?? 1));
                    m_FieldBusStream = new FieldBusStream(rate, Sample, m_Caller);
                    return Answer(r, "UpdateRate", rate, "DataCount", s_FormulaNames.Length,
                        "FieldBusPort", m_FieldBusStream.Port, "BufferDepth", 2 * rate + 1);
                },
                ["StopFieldBusDataTransfer"] = (p, r) => StopFieldBus(null) ? Ok : FieldBusNotConnected,
            };
        }

        /// <summary>
        /// Answers one request that came on <paramref name="caller"/>'s connection: the result
        /// object, ending in its GHSReturnValue.
        /// </summary>
        internal JObject Handle(string method, JObject p, object caller)
        {
            var r = new JObject();
            int code;
            lock (m_Lock)
            {
                m_Caller = caller;
                try
                {
                    code = Check(method, p);
                    if (code == Ok)
                    {
                        code = m_Handlers.TryGetValue(method, out var handler) ? handler(p, r) : SetOrGet(method, p, r);
                    }
                }
                catch (Exception)
                {
                    // A request without the parameters its method needs.
                    code = Nok;
                }
            }
            if (code != Ok)
            {
                r.RemoveAll();
            }
            r["GHSReturnValue"] = code;
            return r;
        }

        /// <summary>
        /// Stops the fieldbus stream that <paramref name="caller"/> started (any when null); false
        /// when there is none.
        /// </summary>
        internal bool StopFieldBus(object caller)
        {
            lock (m_Lock)
            {
                if (m_FieldBusStream == null || (caller != null && m_FieldBusStream.Owner != caller))
                {
                    return false;
                }
                m_FieldBusStream.Stop();
                m_FieldBusStream = null;
                return true;
            }
        }

        #region Helpers

        /// <summary>
        /// Checks the slot and channel a request names: unknown, empty, out of range, or of another
        /// channel type than the request expects.
        /// </summary>
        private static int Check(string method, JObject p)
        {
            string slotId = (string)p["SlotId"];
            if (slotId == null || method == "RemoveUserConfiguration")
            {
                return Ok;
            }
            int slot = slotId.Length == 1 ? slotId[0] - 'A' : -1;
            if (slot < 0 || slot >= s_Slots.Length)
            {
                return InvalidSlotID;
            }
            if (s_Slots[slot] == null)
            {
                return EmptySlot;
            }
            int? channel = (int?)p["ChannelIndex"];
            if (channel == null)
            {
                return Ok;
            }
            if (channel < 0 || channel >= s_Slots[slot][2].Length)
            {
                return InvalidChannelIndex;
            }
            int type = ChannelType(p);
            bool wrongType = ((int?)p["ChannelType"] ?? type) != type || (method.Contains("TimerCounter") && type != 3);
            return wrongType ? InvalidChannelType : Ok;
        }

        /// <summary>
        /// A Set... stores its values under the names the Get... answers; a Get... answers each
        /// name of its group, stored or starting value.
        /// </summary>
        private int SetOrGet(string method, JObject p, JObject r)
        {
            string group = method.Substring(3);
            var names = s_Settings[group] as JObject;
            if (names == null || !(method.StartsWith("Set") || method.StartsWith("Get")))
            {
                return MethodNotFound;
            }
            foreach (var property in method.StartsWith("Set") ? p.Properties() : names.Properties())
            {
                string name = s_Renames.TryGetValue(property.Name, out var renamed) ? renamed : property.Name;
                if (method.StartsWith("Get"))
                {
                    r[name] = Setting(group, p, name);
                }
                else if (names[name] != null)
                {
                    Store(group, p, name, property.Value);
                }
            }
            return Ok;
        }

        private static string Key(string group, JObject p)
        {
            return group + string.Concat(s_Scope.Select(key => "|" + p[key]));
        }

        private JToken Setting(string group, JObject p, string name)
        {
            JToken value = m_Settings[Key(group, p)]?[name];
            if (value == null && name == "ChannelName")
            {
                value = $"{p["SlotId"]}{(int)p["ChannelIndex"] + 1}";
            }
            return value ?? s_Settings[group][name];
        }

        private int Store(string group, JObject p, string name, JToken value)
        {
            string key = Key(group, p);
            var stored = m_Settings[key] as JObject ?? new JObject();
            stored[name] = value.DeepClone();
            m_Settings[key] = stored;
            return Ok;
        }

        /// <summary>
        /// Puts name/value pairs into the result.
        /// </summary>
        private static int Answer(JObject r, params object[] pairs)
        {
            for (int i = 0; i < pairs.Length; i += 2)
            {
                r[(string)pairs[i]] = pairs[i + 1] as JToken ?? new JValue(pairs[i + 1]);
            }
            return Ok;
        }

        private static int AnswerTime(JObject r, DateTime time)
        {
            return Answer(r, "AbsoluteTimeYear", time.Year, "AbsoluteTimeDay", time.DayOfYear,
                "AbsoluteTimeSeconds", time.TimeOfDay.TotalSeconds);
        }

        /// <summary>
        /// Moves the acquisition from one of <paramref name="from"/> to <paramref name="to"/>, or
        /// answers <paramref name="error"/>. Leaving idle starts an acquisition (and a recording
        /// unless it is the preview); coming back to idle ends it.
        /// </summary>
        private int Move(int to, int error, params int[] from)
        {
            if (!from.Contains(m_nState))
            {
                return error;
            }
            if (m_nState == c_Idle)
            {
                m_nTriggerCount = 0;
                m_AcquisitionStart = DateTime.Now + m_ClockOffset;
                m_AcquisitionClock.Restart();
                if (to != c_Preview)
                {
                    var none = new JObject();
                    int index = (int)Setting("RecordingName", none, "RecordingIndex");
                    m_Recordings.Add((string)Setting("RecordingName", none, "RecordingName") + index);
                    Store("RecordingName", none, "RecordingIndex", index + 1);
                }
            }
            if (to == c_Idle)
            {
                m_AcquisitionClock.Stop();
                m_bArmed = false;
            }
            m_nState = to;
            return Ok;
        }

        private double AcquisitionTime => m_AcquisitionClock.Elapsed.TotalSeconds;

        private int DeleteRecordings(int from)
        {
            if (m_Recordings.Count == 0)
            {
                return RecordingNotFound;
            }
            m_Recordings.RemoveRange(from, m_Recordings.Count - from);
            return Ok;
        }

        private int Persist(JObject settings, int configurationId)
        {
            m_BootSettings = (JObject)settings.DeepClone();
            m_nPersistedConfigurationId = configurationId;
            return Ok;
        }

        private int Apply(JObject settings, int configurationId)
        {
            m_Settings = (JObject)settings.DeepClone();
            m_nCurrentConfigurationId = configurationId;
            return Ok;
        }

        /// <summary>
        /// Runs <paramref name="action"/> on the user configuration the request names.
        /// </summary>
        private int Configuration(JObject p, Func<JObject, int> action)
        {
            var configuration = m_Configurations.FirstOrDefault(c => (int)c["Id"] == (int)p["ConfigurationId"]);
            bool found = configuration != null && ((int?)p["Section"] ?? c_UserSection) == c_UserSection;
            return found ? action(configuration) : ConfigurationNotFound;
        }

        private static int Describe(JObject c, JObject r)
        {
            return Answer(r, "Mainframe", c_MainframeType, "Boards", c["Boards"], "Description", c["Description"],
                "HWCompatibility", (string)c["Boards"] == Boards ? 1 : 0, "WiringPath", "", "SchematicPath", "",
                "Name", c["Name"], "BaseConfiguration", c["BaseConfiguration"]);
        }

        private static string Boards => string.Join(", ", s_Slots.Where(s => s != null).Select(s => s[1]));

        private static string[] Slot(JObject p)
        {
            return s_Slots[((string)p["SlotId"])[0] - 'A'];
        }

        private static int ChannelType(JObject p)
        {
            return c_ChannelTypes.IndexOf(Slot(p)[2][(int)p["ChannelIndex"]]);
        }

        private static int FormulaIndex(JObject p)
        {
            return Array.IndexOf(s_FormulaNames, (string)p["FormulaName"]);
        }

        private static int Formula(int index, Func<int, int> action)
        {
            return index >= 0 && index < s_FormulaNames.Length ? action(index) : FormulaNotFound;
        }

        /// <summary>
        /// One fieldbus sample: the acquisition time, then each formula's value as a float, in the
        /// machine's own byte order.
        /// </summary>
        private byte[] Sample()
        {
            lock (m_Lock)
            {
                return BitConverter.GetBytes(AcquisitionTime)
                    .Concat(m_FormulaValues.SelectMany(v => BitConverter.GetBytes((float)v))).ToArray();
            }
        }

        #endregion
    }
}
