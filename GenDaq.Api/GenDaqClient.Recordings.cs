/*
 * Wraps the storage and recording commands of a data-acquisition server as JSON-RPC 2.0 calls.
 * Each method builds a ClientMessage with a method name and a fresh id, fills in any parameters,
 * passes it to CreateSendAndReceiveMsg, and hands the raw reply text to ParseServerMessage. The
 * getters then parse the same reply again as a JObject and read named fields from its result
 * object. The setters and deletes return the parsed status directly. When ParseServerMessage
 * reports anything but Ok, the getters fill their out parameters with fixed defaults instead of
 * reading the reply.
 */
using GenDaq.Api.Enums;
using GenDaq.Api.Models;
using System;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GenDaq.Api
{
    internal partial class GenDaqClient : IDisposable
    {
        #region Storage and recordings
        /// <summary>
        /// Reads where the server currently stores recordings; SetStorageLocation is the matching
        /// call to change it.
        /// </summary>
        public GhsReturnValue GetStorageLocation(out GhsStorageLocation storageLocation)
        {
            const string jsonRpcVersion = "2.0";
            const string methodName = "GetStorageLocation";
            // Each request increments m_iMessageId before sending, so every message in this
            // class carries a new id; the counter is not guarded against concurrent calls.
            var clientMessage = new ClientMessage(jsonRpcVersion, methodName, ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams()
            };

            // The same reply string is used twice: once for the status check and again for reading
            // the result fields below.
            var responseMessage = CreateSendAndReceiveMsg(clientMessage);
            var result = ParseServerMessage(responseMessage);
            // Result fields are read only when ParseServerMessage returns Ok, so a failed reply is
            // never probed for StorageLocation.
            if (result == GhsReturnValue.Ok)
            {
                // Dynamic access binds at runtime, so the names StorageLocation and GHSReturnValue
                // are matched against the reply only when this line runs, not at compile time.
                dynamic json = JObject.Parse(responseMessage);
                storageLocation = (GhsStorageLocation)json.result.StorageLocation;
                // On success this returns the status the server put in result.GHSReturnValue
                // rather than the Ok from ParseServerMessage, so a command-level status other than
                // Ok can still come back here.
                return (GhsReturnValue)json.result.GHSReturnValue;
            }
            else
            {
                // Reserved is the fallback when the call fails, so callers should check the return
                // value before using storageLocation.
                storageLocation = GhsStorageLocation.Reserved;
            }
            return result;
        }
        /// <summary>
        /// The enum travels in the StorageLocation parameter, and the server's status is returned
        /// unchanged from ParseServerMessage.
        /// </summary>
        public GhsReturnValue SetStorageLocation(GhsStorageLocation storageLocation)
        {
            const string jsonRpcVersion = "2.0";
            const string methodName = "SetStorageLocation";
            var clientMessage = new ClientMessage(jsonRpcVersion, methodName, ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams()
                {
                    StorageLocation = storageLocation    
                }
            };

            var responseMessage = CreateSendAndReceiveMsg(clientMessage);
            return ParseServerMessage(responseMessage);
        }
        public GhsReturnValue GetRecordingName(out string recordingName, out int recordingIndex)
        {
            const string jsonRpcVersion = "2.0";
            const string methodName = "GetRecordingName";
            var clientMessage = new ClientMessage(jsonRpcVersion, methodName, ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams()                
            };

            var responseMessage = CreateSendAndReceiveMsg(clientMessage);
            var result = ParseServerMessage(responseMessage);
            if (result == GhsReturnValue.Ok)
            {
                dynamic json = JObject.Parse(responseMessage);
                // RecordingIndex and RecordingName are taken from the reply's result object and
                // converted to int and string by runtime binding.
                recordingIndex = json.result.RecordingIndex;
                recordingName = json.result.RecordingName;
                return (GhsReturnValue)json.result.GHSReturnValue;
            }
            // On failure the name is empty and the index is 0, so callers should rely on the
            // return value rather than these defaults.
            recordingName = string.Empty;
            recordingIndex = 0;
            return result;
        }
        /// <summary>
        /// The base name and the index are sent as separate parameters, and this method does not
        /// combine them into one name.
        /// </summary>
        public GhsReturnValue SetRecordingName(String recordingBaseName, int recordingIndex)
        {
            const string jsonRpcVersion = "2.0";
            const string methodName = "SetRecordingName";
            var clientMessage = new ClientMessage(jsonRpcVersion, methodName, ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams()
                {
                    RecordingIndex = recordingIndex,
                    RecordingBaseName = recordingBaseName
                }
            };

            var responseMessage = CreateSendAndReceiveMsg(clientMessage);
            return ParseServerMessage(responseMessage);
        }
        public GhsReturnValue DeleteLastRecording()
        {
            const string jsonRpcVersion = "2.0";
            const string methodName = "DeleteLastRecording";
            // No MessageParams are set here, so the reply status is the only result.
            var clientMessage = new ClientMessage(jsonRpcVersion, methodName, ++m_iMessageId);

            var responseMessage = CreateSendAndReceiveMsg(clientMessage);
            return ParseServerMessage(responseMessage);
        }
        public GhsReturnValue DeleteAllRecordings()
        {
            const string jsonRpcVersion = "2.0";
            const string methodName = "DeleteAllRecordings";
            // Built the same way as DeleteLastRecording; only the method name differs.
            var clientMessage = new ClientMessage(jsonRpcVersion, methodName, ++m_iMessageId);

            var responseMessage = CreateSendAndReceiveMsg(clientMessage);
            return ParseServerMessage(responseMessage);
        }
        public GhsReturnValue GetHighLowRateStorageEnabled(GhsRecordingDataSource source, char slotId, out bool highRateEnabled, out bool lowRateEnabled)
        {
            const string jsonRpcVersion = "2.0";
            const string methodName = "GetHighLowRateStorageEnabled";
            // The slot is sent as a one-character string, for example slot 'A' becomes "A",
            // together with the data source being queried.
            var clientMessage = new ClientMessage(jsonRpcVersion, methodName, ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams()
                {
                    Source = source,
                    SlotId = slotId.ToString()
                }
            };

            var responseMessage = CreateSendAndReceiveMsg(clientMessage);
            var result = ParseServerMessage(responseMessage);
            if (result == GhsReturnValue.Ok)
            {
                dynamic json = JObject.Parse(responseMessage);
                // The reply fields are named HighRateEnable and LowRateEnable, without the
                // trailing d of the out parameters, and are converted to bool at runtime.
                highRateEnabled = json.result.HighRateEnable;
                lowRateEnabled = json.result.LowRateEnable;
                return (GhsReturnValue)json.result.GHSReturnValue;
            }
            highRateEnabled = false;
            lowRateEnabled = false;
            return result;
        }
        public GhsReturnValue SetHighLowRateStorageEnabled(GhsRecordingDataSource source, char slotId, bool highRateEnabled, bool lowRateEnabled)
        {
            const string jsonRpcVersion = "2.0";
            const string methodName = "SetHighLowRateStorageEnabled";
            // The booleans are encoded as integers; for example, highRateEnabled true and
            // lowRateEnabled false send HighRateEnable 1 and LowRateEnable 0.
            var clientMessage = new ClientMessage(jsonRpcVersion, methodName, ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams()
                {
                    Source = source,
                    SlotId = slotId.ToString(),
                    HighRateEnable = highRateEnabled ? 1 : 0,
                    LowRateEnable = lowRateEnabled ? 1 : 0
                }
            };

            var responseMessage = CreateSendAndReceiveMsg(clientMessage);
            return ParseServerMessage(responseMessage);
        }
        #endregion
    }
}
