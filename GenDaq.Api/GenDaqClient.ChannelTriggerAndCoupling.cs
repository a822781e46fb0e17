using GenDaq.Api.Enums;
using GenDaq.Api.Models;
using Newtonsoft.Json.Linq;

namespace GenDaq.Api
{
    internal partial class GenDaqClient
    {
        /// <summary>
        /// Retrieves the channel specific trigger settings.
        /// </summary>
        /// <param name="slotId">The unique identifier for the slot containing the module.</param>
        /// <param name="channelIndex">The index of the channel on the module.</param>
        /// <param name="triggerMode">The trigger setting.</param>
        /// <param name="primaryLevel">The voltage setting that will trigger the event.</param>
        /// <param name="secondaryLevel">
        /// The alternate voltage setting that will trigger the event in window trigger mode.
        /// </param>
        /// <param name="hysteresis">The allowable delta around the trigger value.</param>
        /// <param name="direction">
        /// The voltage edge that will define the trigger event.
        /// </param>
        public GhsReturnValue GetTriggerSettings(char slotId, int channelIndex, out GhsTriggerMode triggerMode, out double primaryLevel, out double secondaryLevel, out double hysteresis, out GhsDirection direction)
        {
            var method = "GetTriggerSettings";
            // The id is advanced before it is sent, so each request in this client carries a
            // number one greater than the last. The shared counter is updated with a plain
            // increment, which is not atomic if calls come from several threads.
            var request = new ClientMessage("2.0", method, m_iMessageId += 1);
            request.MessageParams = new ClientMessageParams
            {
                SlotId = slotId.ToString(),
                ChannelIndex = channelIndex
            };

            var responseJson = CreateSendAndReceiveMsg(request);
            var retVal = ParseServerMessage(responseJson);
            if (retVal == GhsReturnValue.Ok)
            {
                // The response is parsed a second time as a dynamic object so its result fields
                // can be read by name. A missing field or an unconvertible type throws at runtime
                // instead of producing a status code.
                dynamic response = JObject.Parse(responseJson);
                // The returned status comes from the result's GHSReturnValue field, so the method
                // can report a non-Ok status even after the outputs have been filled in from the
                // response.
                triggerMode = (GhsTriggerMode)response.result.TriggerMode;
                primaryLevel = response.result.PrimaryLevel;
                secondaryLevel = response.result.SecondaryLevel;
                hysteresis = response.result.Hysteresis;
                direction = (GhsDirection)response.result.Direction;
                return (GhsReturnValue)response.result.GHSReturnValue;
            }

            // When the call fails, every out value is still assigned, because C# requires it.
            // These defaults are placeholders and do not describe the channel, so callers must
            // check the return value before using them.
            triggerMode = GhsTriggerMode.Basic;
            primaryLevel = 0;
            secondaryLevel = 0;
            hysteresis = 0;
            direction = GhsDirection.FallingEdge;

            return retVal;
        }

        /// <summary>
        /// Sets the channel specific trigger settings.
        /// </summary>
        /// <param name="slotId">The unique identifier for the slot containing the module.</param>
        /// <param name="channelIndex">The index of the channel on the module.</param>
        /// <param name="triggerMode">The trigger setting.</param>
        /// <param name="primaryLevel">The voltage setting that will trigger the event.</param>
        /// <param name="secondaryLevel">
        /// The alternate voltage setting that will trigger the event in window trigger mode.
        /// </param>
        /// <param name="hysteresis">The allowable delta around the trigger value.</param>
        /// <param name="direction">
        /// The voltage edge that will define the trigger event.
        /// </param>
        public GhsReturnValue SetTriggerSettings(char slotId, int channelIndex, GhsTriggerMode triggerMode, double primaryLevel, double secondaryLevel, double hysteresis, GhsDirection direction)
        {
            var method = "SetTriggerSettings";
            var request = new ClientMessage("2.0", method, m_iMessageId += 1);
            request.MessageParams = new ClientMessageParams
            {
                ChannelIndex = channelIndex,
                SlotId = slotId.ToString(),
                TriggerMode = triggerMode,
                PrimaryLevel = primaryLevel,
                SecondaryLevel = secondaryLevel,
                Hysteresis = hysteresis,
                Direction = direction
            };

            var responseJson = CreateSendAndReceiveMsg(request);
            // Only the parsed status is returned. Any result fields in the response are not read,
            // so success does not confirm the values the instrument actually applied.
            return ParseServerMessage(responseJson);
        }

        /// <summary>
        /// Retrieves the signal coupling setting for the channel.
        /// </summary>
        /// <param name="slotId">The unique identifier for the slot containing the module.</param>
        /// <param name="channelIndex">The index of the channel on the module.</param>
        /// <param name="signalCoupling">How the signal should be routed into the data path.</param>
        public GhsReturnValue GetSignalCoupling(char slotId, int channelIndex, out GhsSignalCoupling signalCoupling)
        {
            var method = "GetSignalCoupling";
            var request = new ClientMessage("2.0", method, m_iMessageId += 1);
            request.MessageParams = new ClientMessageParams
            {
                SlotId = slotId.ToString(),
                ChannelIndex = channelIndex
            };

            var responseJson = CreateSendAndReceiveMsg(request);
            var retVal = ParseServerMessage(responseJson);
            if (retVal == GhsReturnValue.Ok)
            {
                dynamic response = JObject.Parse(responseJson);
                signalCoupling = (GhsSignalCoupling)response.result.SignalCoupling;
                // As in GetTriggerSettings, the status is read from the result body, not from the
                // outer Ok check.
                return (GhsReturnValue)response.result.GHSReturnValue;
            }

            // Like the trigger defaults, this value is assigned only to satisfy the out parameter
            // on failure.
            signalCoupling = GhsSignalCoupling.DC;
            return retVal;
        }

        /// <summary>
        /// Sets the signal coupling setting for the channel.
        /// </summary>
        /// <param name="slotId">The unique identifier for the slot containing the module.</param>
        /// <param name="channelIndex">The index of the channel on the module.</param>
        /// <param name="signalCoupling">How the signal should be routed into the data path.</param>
        public GhsReturnValue SetSignalCoupling(char slotId, int channelIndex, GhsSignalCoupling signalCoupling)
        {
            var method = "SetSignalCoupling";
            var request = new ClientMessage("2.0", method, m_iMessageId += 1);
            request.MessageParams = new ClientMessageParams
            {
                ChannelIndex = channelIndex,
                SlotId = slotId.ToString(),
                SignalCoupling = signalCoupling
            };

            var responseJson = CreateSendAndReceiveMsg(request);
            return ParseServerMessage(responseJson);
        }
    }
}
