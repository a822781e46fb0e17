/*
 * Declares the contract for a client of an acquisition server reached by IP address, covering
 * connection, preview, recording and triggering, sample rates, stored settings and fieldbus
 * formula values. Each operation reports its outcome as a GhsReturnValue and hands data back
 * through out parameters, so callers check the status before using them. A client is IDisposable,
 * so its owner disposes it when done.
 */
using System;
using GenDaq.Api.Enums;

namespace GenDaq.Api
{
    public interface IGenDaqClient : IDisposable
    {
        bool IsConnected { get; }

        GhsReturnValue Connect(
            string ipAddress,
            out uint version);

        GhsReturnValue Disconnect();
        GhsReturnValue StartPreview();
        GhsReturnValue StopPreview();
        GhsReturnValue GetAcquisitionState(out GhsAcquisitionState state);
        GhsReturnValue StartRecording();
        GhsReturnValue PauseRecording();
        GhsReturnValue ResumeRecording();
        GhsReturnValue StopRecording();
        GhsReturnValue Trigger();
        /// <summary>
        /// Sample rates are read and set per slot, addressed by a single char slotId.
        /// </summary>
        GhsReturnValue GetSampleRate(char slotId, out double sampleRate);
        GhsReturnValue SetSampleRate(char slotId, double sampleRate);
        GhsReturnValue GetAcquisitionTime(out double acquisitionTime);

        GhsReturnValue Identify(int identify);
        GhsReturnValue DeleteLastRecording();
        GhsReturnValue DeleteAllRecordings();
        GhsReturnValue PersistCurrentSettings();
        GhsReturnValue ApplyPersistedSettings();
        /// <summary>
        /// Settings travel as a raw byte array, so the output of GetCurrentSettings has the same
        /// type that SetCurrentSettings accepts.
        /// </summary>
        GhsReturnValue GetCurrentSettings(out byte[] settings);
        GhsReturnValue SetCurrentSettings(byte[] settings);
        /// <summary>
        /// Because updateRate is passed by ref, the implementation can overwrite the caller's
        /// requested rate. formulaCount returns the number of formulas for the transfer.
        /// </summary>
        GhsReturnValue InitiateFieldBusDataTransfer(ref int updateRate, out int formulaCount);
        GhsReturnValue StopFieldBusDataTransfer();
        GhsReturnValue GetFieldBusFormulaCount(out int formulaCount);

        GhsReturnValue GetFieldBusFormulaNameAndUnit(
            int formulaIndex,
            out string formulaName,
            out string formulaUnit);

        GhsReturnValue ReadNextSnapshot(
            GhsFunctionCallType callType,
            out double timestamp,
            out float[] values,
            out bool overrun);

        /// <summary>
        /// SDK method to request the latest fieldbus data from the server
        /// </summary>
        /// <param name="timestamp">associated timestamp for recorded values</param>
        /// <param name="formulaCount">Formula count associated with recorded data</param>
        /// <param name="values">Recorded values, these are already calculated in physical units.</param>
        GhsReturnValue RequestFieldBusSnapshot(out double timestamp, out int formulaCount, out float[] values);
    }
}
