/*
 * Queries and changes recorder settings for one slot by sending JSON-RPC 2.0 requests to the
 * server. Each method builds a ClientMessage with the slot id and the next m_iMessageId, sends it
 * with CreateSendAndReceiveMsg, and checks the reply with ParseServerMessage. Only when that check
 * yields Ok do the getters parse the reply again as a JObject and read their fields from its
 * result object.
 */
using GenDaq.Api.Enums;
using GenDaq.Api.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Net.Sockets;

namespace GenDaq.Api
{
    internal partial class GenDaqClient : IDisposable
    {
        /// <summary>
        /// The slot char becomes a one-character string parameter, so 'A' is sent as "A". All four
        /// out strings are assigned on every return path.
        /// </summary>
        public GhsReturnValue GetRecorderInformation(char slotId, out string recorderType, out string recorderName, out string serialNumber, out string firmwareVersion)
        {
            string jsonVersion = "2.0";
            string method = "GetRecorderInformation";
            // Each request takes the next value of m_iMessageId as its JSON-RPC id, so
            // successive calls on this client carry distinct ids.
            ClientMessage oMessageToSend = new ClientMessage(jsonVersion, method, ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams()
                {
                    SlotId = slotId.ToString()
                },
            };

            var responseFromServer = CreateSendAndReceiveMsg(oMessageToSend);

            var returnValue = ParseServerMessage(responseFromServer);

            // Ok here only gates reading the payload. The value returned is the server's own
            // GHSReturnValue inside result, which need not be Ok.
            if (returnValue == GhsReturnValue.Ok)
            {
                // Fields are read through dynamic member access on the parsed result object, so
                // their names must match the server's JSON keys exactly.
                dynamic o = JObject.Parse(responseFromServer);
                recorderType = o.result.RecorderType;
                recorderName = o.result.RecorderName;
                serialNumber = o.result.SerialNumber;
                firmwareVersion = o.result.FirmwareVersion;
                return (GhsReturnValue)o.result.GHSReturnValue;
            }
            // On a non-Ok check, empty strings fill the out parameters and the check's own value
            // is returned.
            recorderName = string.Empty;
            serialNumber = string.Empty;
            firmwareVersion = string.Empty;
            recorderType = string.Empty;
            return returnValue;
        }

        /// <summary>
        /// Follows the same send, check and read pattern as GetRecorderInformation, with
        /// RecorderSalesType as the only field read.
        /// </summary>
        public GhsReturnValue GetRecorderSalesType(char slotId, out string recorderSalesType)
        {
            string jsonVersion = "2.0";
            string method = "GetRecorderSalesType";
            ClientMessage oMessageToSend = new ClientMessage(jsonVersion, method, ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams()
                {
                    SlotId = slotId.ToString()
                },
            };

            var responseFromServer = CreateSendAndReceiveMsg(oMessageToSend);

            var returnValue = ParseServerMessage(responseFromServer);

            if (returnValue == GhsReturnValue.Ok)
            {
                dynamic o = JObject.Parse(responseFromServer);
                recorderSalesType = o.result.RecorderSalesType;
                return (GhsReturnValue)o.result.GHSReturnValue;
            }
            recorderSalesType = string.Empty;
            return returnValue;
        }

        public GhsReturnValue GetRecorderEnabled(char slotId, out bool enabled)
        {
            string jsonVersion = "2.0";
            string method = "GetRecorderEnabled";
            ClientMessage oMessageToSend = new ClientMessage(jsonVersion, method, ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams()
                {
                    SlotId = slotId.ToString()
                },
            };

            var responseFromServer = CreateSendAndReceiveMsg(oMessageToSend);

            var returnValue = ParseServerMessage(responseFromServer);

            if (returnValue == GhsReturnValue.Ok)
            {
                dynamic o = JObject.Parse(responseFromServer);
                // IsRecorderEnabled is converted to bool through the dynamic binding.
                enabled = o.result.IsRecorderEnabled;
                return (GhsReturnValue)o.result.GHSReturnValue;
            }
            // A failed call also reports false, so callers must check the return value to tell
            // failure apart from a disabled recorder.
            enabled = false;
            return returnValue;
        }

        public GhsReturnValue SetRecorderEnabled(char slotId, bool enabled)
        {
            string jsonVersion = "2.0";
            string method = "SetRecorderEnabled";
            ClientMessage oMessageToSend = new ClientMessage(jsonVersion, method, ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams()
                {
                    SlotId = slotId.ToString(),
                    EnabledStatus = enabled ? 1 : 0
                },
            };

            var responseFromServer = CreateSendAndReceiveMsg(oMessageToSend);

            // No result payload is read, so the check's value is returned directly.
            return ParseServerMessage(responseFromServer);
        }

    }
}
