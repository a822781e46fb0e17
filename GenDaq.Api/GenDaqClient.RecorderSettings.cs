using System;
using System.Net.Sockets;
using GenDaq.Api.Enums;
using GenDaq.Api.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GenDaq.Api
{
    /// <summary>
    /// Functionality to communicate with a server over IP.
    /// </summary>
    internal partial class GenDaqClient : IDisposable
    {
        /// <summary>
        /// Gets the count of active channels across GenDaq modules installed in local host adapter.
        /// This count should be equivalent to the sum of the values returned by each GHSGetData call divided by sample length.
        /// This count is useful when calling GHSGetRecentSamples to allocate sufficient space for the return data/>.
        /// </summary>
        /// <param name="slotId">The logical slot identifier.</param>
        /// <param name="channelCount">The channel count.</param>
        /// <returns>GHSReturnValue.Ok if successful, otherwise see error codes.</returns>
        public GhsReturnValue GetChannelCount(char slotId, out int channelCount)
        {
            // Every request pre-increments m_iMessageId, giving each JSON-RPC 2.0 call a fresh
            // id; the counter is shared by all methods of this client.
            ClientMessage jsonClientMessage = new ClientMessage("2.0",
                "GetChannelCount", ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams()
                {
                    SlotId = slotId.ToString()
                }
            };
            string response = CreateSendAndReceiveMsg(jsonClientMessage);
            GhsReturnValue retVal = ParseServerMessage(response);
            if (retVal == GhsReturnValue.Ok)
            {
                // The response is parsed a second time here because ParseServerMessage only yields
                // the status code, not the result fields.
                dynamic jsonObject = JObject.Parse(response);
                // The dynamic assignment converts the JSON token to int at run time; a missing or
                // non-numeric ChannelCount throws instead of returning an error code.
                channelCount = jsonObject.result.ChannelCount;
                // The returned status comes from result.GHSReturnValue rather than retVal, so a
                // non-Ok code reported inside the result still reaches the caller even though the
                // channel count was already assigned from the same reply.
                return jsonObject.result.GHSReturnValue;
            }
            else
            {
                // An out parameter must be assigned on every path, so failures report zero
                // channels alongside the server or transport status.
                channelCount = 0;
                return retVal;
            }
        }
        /// <summary>
        /// GHSGetSampleRate returns a pointer to the active sample rate associated with the given card handle.
        /// </summary>
        /// <param name="slotId">The logical slot identifier.</param>
        /// <param name="sampleRate">The sample rate.</param>
        /// <returns>GHSReturnValue.Ok if successful, otherwise see error codes.</returns>
        public GhsReturnValue GetSampleRate(char slotId, out double sampleRate)
        {
            ClientMessage jsonClientMessage = new ClientMessage("2.0",
                "GetSampleRate", ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams()
                {
                    SlotId = slotId.ToString()
                }
            };
            string response = CreateSendAndReceiveMsg(jsonClientMessage);
            GhsReturnValue retVal = ParseServerMessage(response);
            if (retVal == GhsReturnValue.Ok)
            {
                dynamic jsonObject = JObject.Parse(response);
                // SampleRate is converted to double at run time through dynamic binding; an absent
                // field throws rather than yielding zero.
                sampleRate = jsonObject.result.SampleRate;
                return jsonObject.result.GHSReturnValue;
            }
            else
            {
                // Zero marks the rate as unknown when the call did not return Ok.
                sampleRate = 0;
                return retVal;
            }
        }
        /// <summary>
        /// GHSSetSampleRate accepts a double as a sample rate and sets the card's sample rate to the closest available sample rate for that card.
        /// Use GHSGetSampleRate to get the active sample rate after setting.
        /// </summary>
        /// <param name="slotId">The logical slot identifier.</param>
        /// <param name="sampleRate">The sample rate.</param>
        /// <returns>GHSReturnValue.Ok if successful, otherwise see error codes.></returns>
        public GhsReturnValue SetSampleRate(char slotId, double sampleRate)
        {
            // The requested rate is sent as given; the card picks the nearest rate it supports, so
            // callers needing the actual value should read it back with GetSampleRate.
            ClientMessage jsonClientMessage = new ClientMessage("2.0",
                "SetSampleRate", ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams()
                {
                    SlotId = slotId.ToString(),
                    SampleRate = sampleRate
                }
            };
            string response = CreateSendAndReceiveMsg(jsonClientMessage);
            // No result fields are read for a set request, so the top-level status is the whole
            // answer.
            return ParseServerMessage(response);
        }

        /// <summary>
        /// GHSGetDigitalOutput returns the current mode of a given digital output pin on a given card.
        /// The current logic level of the requested pin is read back and the value is of mode one of the GHSDigitalOutMode values.
        /// </summary>
        /// <param name="slotId">The logical slot identifier.</param>
        /// <param name="output">The digital output.</param>
        /// <param name="digitalOutMode">The digital out mode.</param>
        /// <returns>GHS_OK if successful, else see error codes.</returns>
        public GhsReturnValue GetDigitalOutput(char slotId, GhsDigitalOutput output,
            out GhsDigitalOutMode digitalOutMode)
        {
            ClientMessage jsonClientMessage = new ClientMessage("2.0",
                "GetDigitalOutput", ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams()
                {
                    SlotId = slotId.ToString(),
                    Output = output
                }
            };
            string response = CreateSendAndReceiveMsg(jsonClientMessage);
            GhsReturnValue retVal = ParseServerMessage(response);
            if (retVal == GhsReturnValue.Ok)
            {
                dynamic jsonObject = JObject.Parse(response);
                // The JSON value is converted to GhsDigitalOutMode at run time; an integer outside
                // the enum's defined values is still accepted as that enum type.
                digitalOutMode = jsonObject.result.DigitalOutMode;
                return jsonObject.result.GHSReturnValue;
            }
            else
            {
                // Set to safest condition for returning
                digitalOutMode = GhsDigitalOutMode.Low;
                return retVal;
            }
        }
        /// <summary>
        /// GHSSetDigitalOutput accepts one of the GHSDigitalOutput values as the output to manipulate, and one of the GHSDigitalOutMode values as the mode to attempt to set the requested output to.
        /// </summary>
        /// <param name="slotId">The logical slot identifier.</param>
        /// <param name="output">The digital output.</param>
        /// <param name="digitalOutMode">The digital out mode.</param>
        /// <returns>GHS_OK if successful, else see error codes.</returns>
        public GhsReturnValue SetDigitalOutput(char slotId, GhsDigitalOutput output,
            GhsDigitalOutMode digitalOutMode)
        {
            ClientMessage jsonClientMessage = new ClientMessage("2.0",
                "SetDigitalOutput", ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams()
                {
                    SlotId = slotId.ToString(),
                    Output = output,
                    DigitalOutMode = digitalOutMode
                }
            };
            string response = CreateSendAndReceiveMsg(jsonClientMessage);
            // The mode read back by GetDigitalOutput may differ from the one requested here, since
            // the server only attempts the change and reports the outcome in the status.
            return ParseServerMessage(response);
        }

        /// <summary>
        /// GHSGetChannelType returns a pointer to the array of channel types associated with the given card and ChannelIndex.
        /// This is to be used after calling GHSGetChannelCount once per card.
        /// Channel ChannelIndex begins at 0 for the first card.
        /// </summary>
        /// <param name="slotId">The logical slot identifier.</param>
        /// <param name="channelIndex">Index of the channel.</param>
        /// <param name="channelType">Type of the channel.</param>
        /// <returns>GHS_OK if successful, else see error codes.</returns>
        public GhsReturnValue GetChannelType(char slotId, int channelIndex, out GhsChannelType channelType)
        {
            // channelIndex is passed through unchecked; ranging it against GetChannelCount is left
            // to the server, which signals out-of-range through its status code.
            ClientMessage jsonClientMessage = new ClientMessage("2.0",
                "GetChannelType", ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams()
                {
                    SlotId = slotId.ToString(),
                    ChannelIndex = channelIndex
                }
            };
            string response = CreateSendAndReceiveMsg(jsonClientMessage);
            GhsReturnValue retVal = ParseServerMessage(response);
            if (retVal == GhsReturnValue.Ok)
            {
                dynamic jsonObject = JObject.Parse(response);
                // As with the other getters, the enum value is taken from the result as sent,
                // without checking it is a defined GhsChannelType.
                channelType = jsonObject.result.ChannelType;
                return jsonObject.result.GHSReturnValue;
            }
            else
            {
                // Invalid is reported on failure so callers cannot mistake an unread channel for a
                // real type.
                channelType = GhsChannelType.Invalid;
                return retVal;
            }
        }
    }
}
