/*
 * Wraps three calibration and zeroing requests to the device server as JSON-RPC 2.0 messages. Each
 * method builds a ClientMessage with the next value of the shared m_iMessageId counter and sends
 * it through CreateSendAndReceiveMsg. It then checks the reply with ParseServerMessage. Only when
 * that gives Ok is the raw reply parsed again to read fields under "result".
 */
using System;
using Newtonsoft.Json.Linq;
using GenDaq.Api;
using GenDaq.Api.Enums;
using GenDaq.Api.Models;

namespace GenDaq.Api
{
    internal partial class GenDaqClient : IDisposable
    {
        /// <summary>
        /// Each out string comes from the reply's result object on success, or is empty otherwise.
        /// When Ok, the value returned is the server's own result.GHSReturnValue, not the Ok from
        /// ParseServerMessage.
        /// </summary>
        public GhsReturnValue GetChannelCalibrationInformation(char slotId, int channelIndex, out string calibrationDateTime, out string verificationDateTime,
                                                                 out string powerVerificationDateTime, out string calibrationLab, out string verificationLab,
                                                                 out string powerVerificationLab)

        {
            // The pre-increment advances the shared counter before use, so this request carries
            // one more than the previous id. The slot char is sent as a one-character string.
            ClientMessage clientMessage = new ClientMessage("2.0", "GetChannelCalibrationInformation", ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams()
                {
                    SlotId = slotId.ToString(),
                    ChannelIndex = channelIndex
                }
            };

            string serverResponseString = CreateSendAndReceiveMsg(clientMessage);

            var result = ParseServerMessage(serverResponseString);
            if (result == GhsReturnValue.Ok)
            {
                // Reparsed because ParseServerMessage yields only a status code. Through dynamic,
                // each JToken field is converted to string at run time on assignment.
                dynamic response = JObject.Parse(serverResponseString);
                calibrationDateTime = response.result.CalibrationDateTime;
                verificationDateTime = response.result.VerificationDateTime;
                powerVerificationDateTime = response.result.PowerVerificationDateTime;
                calibrationLab = response.result.CalibrationLab;
                verificationLab = response.result.VerificationLab;
                powerVerificationLab = response.result.PowerVerificationLab;
                return response.result.GHSReturnValue;
            }

            // C# requires every out parameter to be assigned on each path, so a failed call still
            // fills them, with empty strings.
            calibrationDateTime = string.Empty;
            verificationDateTime = string.Empty;
            powerVerificationDateTime = string.Empty;
            calibrationLab = string.Empty;
            verificationLab = string.Empty;
            powerVerificationLab = string.Empty;
            return result;
        }
        /// <summary>
        /// Sends the zeroing mode for one channel and returns only the status, because no reply
        /// fields are read.
        /// </summary>
        public GhsReturnValue CmdZeroing(char slotId, int channelIndex, GhsChannelType channelType, GhsEnableDisable eZeroing)
        {
            string cJsonRpcVersion = "2.0";
            string cMethodName = "Zeroing";
            ClientMessage clientMessage = new ClientMessage(cJsonRpcVersion, cMethodName, ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams()
                {
                    ChannelIndex = channelIndex,
                    SlotId = slotId.ToString(),
                    ChannelType = channelType,
                   ZeroingMode = eZeroing
                }
            };

            string serverResponseString = CreateSendAndReceiveMsg(clientMessage);

            return ParseServerMessage(serverResponseString);
        }

        public GhsReturnValue GetRangeLevelStatus(char slotId, int channelIndex, out RangeLevelStatus rangeLevelStatus)
        {
            ClientMessage clientMessage = new ClientMessage("2.0", "GetRangeLevelStatus", ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams()
                {
                    ChannelIndex = channelIndex,
                    SlotId = slotId.ToString()
                }
            };

            string serverResponseString = CreateSendAndReceiveMsg(clientMessage);

            var result = ParseServerMessage(serverResponseString);
            if (result == GhsReturnValue.Ok)
            {
                dynamic response = JObject.Parse(serverResponseString);
                // Through dynamic, the JToken is converted to the RangeLevelStatus enum at run
                // time.
                rangeLevelStatus = response.result.RangeLevelStatus;
                return response.result.GHSReturnValue;
            }

            // OK is set even though the call failed, so callers must check the returned code
            // before trusting this value.
            rangeLevelStatus = RangeLevelStatus.OK;
            return result;
        }

    }
}
