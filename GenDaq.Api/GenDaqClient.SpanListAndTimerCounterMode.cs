using System;
using GenDaq.Api.Enums;
using GenDaq.Api.Models;
using GenDaq.Api;
using Newtonsoft.Json.Linq;

namespace GenDaq.Api
{
    internal partial class GenDaqClient : IDisposable
    {
        /// <summary>
        /// Asks the controller for the input spans a channel offers. On failure the out values are
        /// 0 and null, never an empty array, so callers must check the status before reading
        /// values.
        /// </summary>
        public GhsReturnValue GetAvailableSpanList(char slotId, int channelIndex, out int numberOfSelections, out double[] values)
        {
            var msg = new ClientMessage("2.0", "GetAvailableSpanList", ++m_iConnectionId) { MessageParams = new ClientMessageParams { ChannelIndex = channelIndex, SlotId = slotId.ToString() } };
            var rxIpc = CreateSendAndReceiveMsg(msg);
            var ghsReturnValue = ParseServerMessage(rxIpc);
            if (ghsReturnValue == GhsReturnValue.Ok)
            {
                // Parsed again as dynamic only after ParseServerMessage reported Ok, so the result
                // fields can be read by name.
                dynamic rxMsg = JObject.Parse(rxIpc);
                numberOfSelections = rxMsg.result.NumberOfSelections;
                // The array is sized from NumberOfSelections, not from the length of Values; a
                // reply whose Values is shorter than that count fails on indexing.
                values = new double[numberOfSelections];
                for (int i = 0; i < numberOfSelections; i++)
                {
                    values[i] = rxMsg.result.Values[i];
                }
                // The controller's own status in the result is returned, which can differ from the
                // transport-level Ok checked above.
                return rxMsg.result.GHSReturnValue;
            }
            numberOfSelections = 0;
            values = null;
            return ghsReturnValue;
        }

        public GhsReturnValue GetTimerCounterMinimumPulseWidth(char slotId, int channelIndex,
            out GhsTimerCounterDeBouncerFilterTime minimumPulseWidth)
        {
            // Each request takes a fresh id by pre-incrementing m_iConnectionId, so the first
            // request of a connection uses the value after the increment.
            var msg = new ClientMessage("2.0", "GetTimerCounterMinimumPulseWidth", ++m_iConnectionId)
                { MessageParams = new ClientMessageParams { SlotId = slotId.ToString(), ChannelIndex = channelIndex } };
            var rxIpc = CreateSendAndReceiveMsg(msg);
            var ghsReturnValue = ParseServerMessage(rxIpc);
            if (ghsReturnValue == GhsReturnValue.Ok)
            {
                dynamic rxMsg = JObject.Parse(rxIpc);
                minimumPulseWidth = rxMsg.result.MinimumPulseWidth;
                var returnValue = rxMsg.result.GHSReturnValue;
                return returnValue;
            }
            // Fallback when the request fails; the caller must rely on the returned status, not on
            // this value.
            minimumPulseWidth = GhsTimerCounterDeBouncerFilterTime.GHSTimerCounterDeBouncerFilterTime_01us;
            return ghsReturnValue;
        }

        public GhsReturnValue SetTimerCounterMinimumPulseWidth(char slotId, int channelIndex,
            GhsTimerCounterDeBouncerFilterTime minimumPulseWidth)
        {
            var msg = new ClientMessage("2.0", "SetTimerCounterMinimumPulseWidth", ++m_iConnectionId)
            {
                MessageParams = new ClientMessageParams
                {
                    ChannelIndex = channelIndex,
                    SlotId = slotId.ToString(),
                    MinimumPulseWidth = minimumPulseWidth
                }
            };
            var rxIpc = CreateSendAndReceiveMsg(msg);
            // Set calls read no result body; the parsed status alone is returned.
            var returnValue = ParseServerMessage(rxIpc);
            return returnValue;
        }

        public GhsReturnValue GetTimerCounterMode(char slotId, int channelIndex,
            out GhsTimerCounterMode timerCounterMode)
        {
            var msg = new ClientMessage("2.0", "GetTimerCounterMode", ++m_iConnectionId)
                { MessageParams = new ClientMessageParams { SlotId = slotId.ToString(), ChannelIndex = channelIndex } };
            var rxIpc = CreateSendAndReceiveMsg(msg);
            var ghsReturnValue = ParseServerMessage(rxIpc);
            if (ghsReturnValue == GhsReturnValue.Ok)
            {
                dynamic rxMsg = JObject.Parse(rxIpc);
                timerCounterMode = rxMsg.result.TimerCounterMode;
                var returnValue = rxMsg.result.GHSReturnValue;
                return returnValue;
            }
            // Fallback when the request fails; it is a valid mode, so it cannot signal the failure
            // by itself.
            timerCounterMode = GhsTimerCounterMode.AngleBiDirectional;
            return ghsReturnValue;
        }

        public GhsReturnValue SetTimerCounterMode(char slotId, int channelIndex, GhsTimerCounterMode timerCounterMode)
        {
            var msg = new ClientMessage("2.0", "SetTimerCounterMode", ++m_iConnectionId)
            {
                MessageParams = new ClientMessageParams
                {
                    ChannelIndex = channelIndex,
                    SlotId = slotId.ToString(),
                    TimerCounterMode = timerCounterMode
                }
            };
            var rxIpc = CreateSendAndReceiveMsg(msg);
            var returnValue = ParseServerMessage(rxIpc);
            return returnValue;
        }
    }
}
