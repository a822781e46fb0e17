using System;

using GenDaq.Api.Enums;
using GenDaq.Api.Models;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

/*....................................................................................................................*/
namespace GenDaq.Api
{
    /// <summary>
    /// The client class for interactions from C# (and maybe others?) to GenDAQ
    /// </summary>
    internal partial class GenDaqClient : IDisposable
    {
        /// <summary>
        /// Gets how many pulses equal one rotation in the timer counter module.
        /// </summary>
        /// <param name="slotId">The slot id of which the module in is installed.</param>
        /// <param name="channelIndex">The index of the channel.</param>
        /// <param name="pulsesPerRotation">The pulses per rotation.</param>
        /// <returns>If the function succeeds, the following value will be returned:
        /// GHSReturnValue.Ok</returns>
        /// If the function fails, another value will be returned depending on the fail reason.
        /// <seealso cref="GhsReturnValue"/>
        public GhsReturnValue GetTimerCounterPulsesPerRotation(
            char slotId, 
            int channelIndex,
            out double pulsesPerRotation)
        {
            // Every request in this class sends this same fixed string as the first constructor
            // argument.
            var jsonRpcVersion = "2.0";
            var method = nameof(GetTimerCounterPulsesPerRotation);

            // The method name is taken from the C# method via nameof, so renaming this method also
            // renames the request the system receives. Only a name the system recognises will
            // work.
            var clientObj = new ClientMessage(jsonRpcVersion, method, ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams
                {
                    SlotId = slotId.ToString(),
                    ChannelIndex = channelIndex,
                }
            };

            // Send request to server and get response
            var receivedMessage = CreateSendAndReceiveMsg(clientObj);

            // Parse response
            var returnValue = ParseServerMessage(receivedMessage);

            if (returnValue == GhsReturnValue.Ok)
            {
                // The reply is parsed a second time, as a dynamic JObject, to read the value
                // fields that ParseServerMessage does not expose. This only happens once the
                // status is Ok.
                dynamic response = JObject.Parse(receivedMessage);
                // The member lookup uses the exact JSON name "PulsesPerRotation". If the field is
                // absent or has another case, the conversion to double fails at run time instead
                // of giving 0.
                pulsesPerRotation = response.result.PulsesPerRotation;
                // This returns the status the system put in result.GHSReturnValue, converted at
                // run time, rather than the Ok already found.
                return response.result.GHSReturnValue;
            }

            // Out parameters must be set on every path. A failed read therefore yields 0, which
            // cannot be told apart from a real 0, so callers must check the returned status first.
            pulsesPerRotation = 0;
            return returnValue;
        }

        /// <summary>
        /// Sets how many pulses equal one rotation in the timer counter module.
        /// </summary>
        /// <param name="slotId">The slot id of which the module in is installed.</param>
        /// <param name="channelIndex">The index of the channel.</param>
        /// <param name="pulsesPerRotation">The pulses per rotation.</param>
        /// <returns>If the function succeeds, the following value will be returned:
        /// GHSReturnValue.Ok</returns>
        /// If the function fails, another value will be returned depending on the fail reason.
        /// <seealso cref="GhsReturnValue"/>
        public GhsReturnValue SetTimerCounterPulsesPerRotation(
            char slotId, 
            int channelIndex,
            double pulsesPerRotation)
        {
            var jsonRpcVersion = "2.0";
            var method = nameof(SetTimerCounterPulsesPerRotation);

            // The value goes to the system unchanged. No range or sign check is made here, so any
            // rejection comes back only as the returned status.
            var clientObj = new ClientMessage(jsonRpcVersion, method, ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams
                {
                    ChannelIndex = channelIndex,
                    SlotId = slotId.ToString(),
                    PulsesPerRotation = pulsesPerRotation,
                }
            };

            // Send request to server and get response
            var receivedMessage = CreateSendAndReceiveMsg(clientObj);

            // Parse response
            return ParseServerMessage(receivedMessage);
        }

        /// <summary>
        /// Gets the gate time in the timer counter module.
        /// </summary>
        /// <param name="slotId">The slot id of which the module in is installed.</param>
        /// <param name="channelIndex">The index of the channel.</param>
        /// <param name="gateTime">The gate time.</param>
        /// <returns>If the function succeeds, the following value will be returned:
        /// GHSReturnValue.Ok</returns>
        /// If the function fails, another value will be returned depending on the fail reason.
        /// <seealso cref="GhsReturnValue"/>
        public GhsReturnValue GetTimerCounterGateTime(
            char slotId, 
            int channelIndex,
            out double gateTime)
        {
            var jsonRpcVersion = "2.0";
            var method = nameof(GetTimerCounterGateTime);

            var clientObj = new ClientMessage(jsonRpcVersion, method, ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams
                {
                    SlotId = slotId.ToString(),
                    ChannelIndex = channelIndex,
                }
            };

            // Send request to server and get response
            var receivedMessage = CreateSendAndReceiveMsg(clientObj);

            // Parse response
            var returnValue = ParseServerMessage(receivedMessage);

            // A value is read from the reply only after the status is Ok. A failed reply may not
            // carry a GateTime field.
            if (returnValue == GhsReturnValue.Ok)
            {
                dynamic response = JObject.Parse(receivedMessage);
                // This reads the exact JSON name "GateTime". A missing field makes the run-time
                // conversion to double fail.
                gateTime = response.result.GateTime;
                return response.result.GHSReturnValue;
            }

            // On failure the out value is 0. The returned status is the only sign of failure.
            gateTime = 0;
            return returnValue;
        }

        /// <summary>
        /// Sets the gate time in the timer counter module.
        /// </summary>
        /// <param name="slotId">The slot id of which the module in is installed.</param>
        /// <param name="channelIndex">The index of the channel.</param>
        /// <param name="gateTime">The gate time.</param>
        /// <returns>If the function succeeds, the following value will be returned:
        /// GHSReturnValue.Ok</returns>
        /// If the function fails, another value will be returned depending on the fail reason.
        /// <seealso cref="GhsReturnValue"/>
        public GhsReturnValue SetTimerCounterGateTime(
            char slotId,
            int channelIndex,
            double gateTime)
        {
            var jsonRpcVersion = "2.0";
            var method = nameof(SetTimerCounterGateTime);

            // The request carries only the slot, the channel and the new gate time. Reading the
            // value back is a separate request with its own number.
            var clientObj = new ClientMessage(jsonRpcVersion, method, ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams
                {
                    ChannelIndex = channelIndex,
                    SlotId = slotId.ToString(),
                    GateTime = gateTime,
                }
            };

            // Send request to server and get response
            var receivedMessage = CreateSendAndReceiveMsg(clientObj);

            // Parse response
            return ParseServerMessage(receivedMessage);
        }

        /// <summary>
        /// Gets the range in the timer counter module.
        /// </summary>
        /// <param name="slotId">The slot id of which the module in is installed.</param>
        /// <param name="channelIndex">The index of the channel.</param>
        /// <param name="lowerValue">The lower value of the range.</param>
        /// <param name="upperValue">The upper value of the range.</param>
        /// <returns>If the function succeeds, the following value will be returned:
        /// GHSReturnValue.Ok</returns>
        /// If the function fails, another value will be returned depending on the fail reason.
        /// <seealso cref="GhsReturnValue"/>
        public GhsReturnValue GetTimerCounterRange(
            char slotId, 
            int channelIndex,
            out double lowerValue, 
            out double upperValue)
        {
            var jsonRpcVersion = "2.0";
            var method = nameof(GetTimerCounterRange);

            var clientObj = new ClientMessage(jsonRpcVersion, method, ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams
                {
                    SlotId = slotId.ToString(),
                    ChannelIndex = channelIndex,
                }
            };

            // Send request to server and get response
            var receivedMessage = CreateSendAndReceiveMsg(clientObj);

            // Parse response
            var returnValue = ParseServerMessage(receivedMessage);

            // Both bounds are read only on Ok, and both must be present in the reply for the
            // conversions to succeed.
            if (returnValue == GhsReturnValue.Ok)
            {
                dynamic response = JObject.Parse(receivedMessage);
                lowerValue = response.result.LowerValue;
                upperValue = response.result.UpperValue;
                return response.result.GHSReturnValue;
            }

            // Both bounds are zeroed on failure. The order of these two assignments does not
            // matter.
            upperValue = 0;
            lowerValue = 0;
            return returnValue;
        }

        /// <summary>
        /// Sets the range in the timer counter module.
        /// </summary>
        /// <param name="slotId">The slot id of which the module in is installed.</param>
        /// <param name="channelIndex">The index of the channel.</param>
        /// <param name="lowerValue">The lower value of the range.</param>
        /// <param name="upperValue">The upper value of the range.</param>
        /// <returns>If the function succeeds, the following value will be returned:
        /// GHSReturnValue.Ok</returns>
        /// If the function fails, another value will be returned depending on the fail reason.
        /// <seealso cref="GhsReturnValue"/>
        public GhsReturnValue SetTimerCounterRange(
            char slotId, 
            int channelIndex,
            double lowerValue, 
            double upperValue)
        {
            var jsonRpcVersion = "2.0";
            var method = nameof(SetTimerCounterRange);

            // Lower and upper are sent as given. Nothing here checks that lower is below upper, so
            // that rule is left to the system's status code.
            var clientObj = new ClientMessage(jsonRpcVersion, method, ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams
                {
                    ChannelIndex = channelIndex,
                    SlotId = slotId.ToString(),
                    LowerValue = lowerValue,
                    UpperValue = upperValue,
                }
            };

            // Send request to server and get response
            var receivedMessage = CreateSendAndReceiveMsg(clientObj);

            // Parse response
            return ParseServerMessage(receivedMessage);
        }
    }
}
