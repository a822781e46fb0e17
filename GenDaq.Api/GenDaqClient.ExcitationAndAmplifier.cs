/*
 * Reads and writes a channel's excitation and amplifier mode by sending numbered request messages
 * and interpreting the replies. Every method increments the shared m_iMessageId counter, builds a
 * ClientMessage tagged "2.0" with the operation name and that id, and addresses the channel by
 * slot (sent as a string) and channel index. The reply from CreateSendAndReceiveMsg goes to
 * ParseServerMessage for a status. The getters then read values from the reply body only when that
 * status is Ok.
 */
using System.Net.Sockets;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Schema;
using GenDaq.Api.Models;
using Newtonsoft.Json.Linq;
using System;
using GenDaq.Api.Enums;

namespace GenDaq.Api
{
    internal partial class GenDaqClient : IDisposable
    {
        public GhsReturnValue GetExcitation(char slotId, int channelIndex, out GhsExcitationType excitationType,
            out double excitationValue)
        {
            // The id is incremented before the message is built, so each request carries a new id,
            // starting one above the counter's prior value.
            m_iMessageId++;
            var msg = new ClientMessage("2.0", "GetExcitation", m_iMessageId);
            msg.MessageParams = new ClientMessageParams()
            {
                SlotId = slotId.ToString(),
                ChannelIndex = channelIndex
            };

            var response = CreateSendAndReceiveMsg(msg);

            var result = ParseServerMessage(response);

            // After an Ok status, result is replaced by result.GHSReturnValue from the body, so a
            // status inside the result object can still make the call return something other than
            // Ok.
            if (result == GhsReturnValue.Ok)
            {
                // Fields are read by name through dynamic binding, so their names and types are
                // checked only at run time.
                dynamic parsedResponse = JObject.Parse(response);

                excitationType = parsedResponse.result.ExcitationType;
                excitationValue = parsedResponse.result.ExcitationValue;
                result = parsedResponse.result.GHSReturnValue;
            }
            else
            {
                // Out parameters must be set on every path; these values are placeholders with no
                // meaning when the call failed.
                excitationType = GhsExcitationType.Current;
                excitationValue = 0;
            }

            return result;
        }



        public GhsReturnValue SetExcitation(char slotId, int channelIndex, GhsExcitationType excitationType,
            double excitationValue)
        {
            m_iMessageId++;

            var msg = new ClientMessage("2.0", "SetExcitation", m_iMessageId);
            msg.MessageParams = new ClientMessageParams()
            {
                ChannelIndex = channelIndex,
                SlotId = slotId.ToString(),
                ExcitationValue = excitationValue,
                ExcitationType = excitationType
            };

            var response = CreateSendAndReceiveMsg(msg);
            // Setters return only the parsed status; no values are read back from the reply.
            return ParseServerMessage(response);
        }

        public GhsReturnValue GetAmplifierMode(char slotId, int channelIndex, out GhsAmplifierMode amplifierMode)
        {
            m_iMessageId++;
            var msg = new ClientMessage("2.0", "GetAmplifierMode", m_iMessageId);
            msg.MessageParams = new ClientMessageParams()
            {
                SlotId = slotId.ToString(),
                ChannelIndex = channelIndex
            };

            var response = CreateSendAndReceiveMsg(msg);

            var result = ParseServerMessage(response);

            if (result == GhsReturnValue.Ok)
            {
                dynamic parsedResponse = JObject.Parse(response);
                amplifierMode = parsedResponse.result.AmplifierMode;
                result = parsedResponse.result.GHSReturnValue;
            }
            else
            {
                // Placeholder for the failure path, mirroring GetExcitation.
                amplifierMode = GhsAmplifierMode.Basic;
            }

            return result;
        }

        public GhsReturnValue SetAmplifierMode(char slotId, int channelIndex, GhsAmplifierMode amplifierMode)
        {
            m_iMessageId++;
            var msg = new ClientMessage("2.0", "SetAmplifierMode", m_iMessageId);
            msg.MessageParams = new ClientMessageParams()
            {
                ChannelIndex = channelIndex,
                SlotId = slotId.ToString(),
                AmplifierMode = amplifierMode
            };

            var response = CreateSendAndReceiveMsg(msg);
            return ParseServerMessage(response);
        }
    }
}
