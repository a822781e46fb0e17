/*
 * Wraps five per-channel server requests (available span list, timer/counter minimum pulse width
 * and timer/counter mode) as messages with version string "2.0", a method name and an id taken by
 * advancing the shared m_iMessageId. Each request is sent and its reply received through
 * CreateSendAndReceiveMsg, and the reply's status is read by ParseServerMessage. The getters parse
 * the reply again with JObject to copy result fields into out parameters. When the status is not
 * Ok, they fill those parameters with fixed defaults and return that status. The setters return
 * the parsed status directly.
 */
using System;
using GenDaq.Api.Enums;
using GenDaq.Api.Models;
using GenDaq.Api;
using Newtonsoft.Json.Linq;

namespace GenDaq.Api
{
    internal partial class GenDaqClient : IDisposable
    {
        public GhsReturnValue GetAvailableSpanList(char slotId, int channelIndex, out int numberOfSelections, out double[] values)
        {
            // The slot is sent as a one-character string and the channel as an index. The id is
            // advanced before use, just as the later requests do.
            var msg = new ClientMessage("2.0", "GetAvailableSpanList", ++m_iMessageId) { MessageParams = new ClientMessageParams { ChannelIndex = channelIndex, SlotId = slotId.ToString() } };
            var rxString = CreateSendAndReceiveMsg(msg);
            var ghsReturnValue = ParseServerMessage(rxString);
            // Result fields are read only after ParseServerMessage reports Ok, so a failed reply
            // is never indexed into.
            if (ghsReturnValue == GhsReturnValue.Ok)
            {
                dynamic rxMsg = JObject.Parse(rxString);
                numberOfSelections = rxMsg.result.NumberOfSelections;
                // The array is sized from the reported count, so a count of 3 reads Values[0]
                // through Values[2] in order, and a count of 0 yields an empty array.
                values = new double[numberOfSelections];
                for (int i = 0; i < numberOfSelections; i++)
                {
                    values[i] = rxMsg.result.Values[i];
                }
                // Returns the GHSReturnValue carried inside result, converted from the dynamic
                // JSON value, not the Ok already seen.
                return rxMsg.result.GHSReturnValue;
            }
            // On failure the count is 0 and values is null, so callers must check the return value
            // before using the array.
            numberOfSelections = 0;
            values = null;
            return ghsReturnValue;
        }

        public GhsReturnValue GetTimerCounterMinimumPulseWidth(char slotId, int channelIndex,
            out GhsTimerCounterDeBouncerFilterTime minimumPulseWidth)
        {
            // Each request takes a fresh id by pre-incrementing m_iMessageId, so the first
            // request of a connection uses the value after the increment.
            var msg = new ClientMessage("2.0", "GetTimerCounterMinimumPulseWidth", ++m_iMessageId)
                { MessageParams = new ClientMessageParams { SlotId = slotId.ToString(), ChannelIndex = channelIndex } };
            var rxString = CreateSendAndReceiveMsg(msg);
            var ghsReturnValue = ParseServerMessage(rxString);
            if (ghsReturnValue == GhsReturnValue.Ok)
            {
                dynamic rxMsg = JObject.Parse(rxString);
                minimumPulseWidth = rxMsg.result.MinimumPulseWidth;
                return rxMsg.result.GHSReturnValue;
            }
            // The 01us filter time is only a placeholder to satisfy the out parameter. It means
            // nothing when the status is not Ok.
            minimumPulseWidth = GhsTimerCounterDeBouncerFilterTime.GHSTimerCounterDeBouncerFilterTime_01us;
            return ghsReturnValue;
        }

        public GhsReturnValue SetTimerCounterMinimumPulseWidth(char slotId, int channelIndex,
            GhsTimerCounterDeBouncerFilterTime minimumPulseWidth)
        {
            var msg = new ClientMessage("2.0", "SetTimerCounterMinimumPulseWidth", ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams
                {
                    ChannelIndex = channelIndex,
                    SlotId = slotId.ToString(),
                    MinimumPulseWidth = minimumPulseWidth
                }
            };
            var rxString = CreateSendAndReceiveMsg(msg);
            // Setters read nothing back, so the status from ParseServerMessage is the whole
            // result.
            return ParseServerMessage(rxString);
        }

        public GhsReturnValue GetTimerCounterMode(char slotId, int channelIndex,
            out GhsTimerCounterMode timerCounterMode)
        {
            var msg = new ClientMessage("2.0", "GetTimerCounterMode", ++m_iMessageId)
                { MessageParams = new ClientMessageParams { SlotId = slotId.ToString(), ChannelIndex = channelIndex } };
            var rxString = CreateSendAndReceiveMsg(msg);
            var ghsReturnValue = ParseServerMessage(rxString);
            if (ghsReturnValue == GhsReturnValue.Ok)
            {
                dynamic rxMsg = JObject.Parse(rxString);
                timerCounterMode = rxMsg.result.TimerCounterMode;
                return rxMsg.result.GHSReturnValue;
            }
            // As with the pulse width, AngleBiDirectional is only a filler for the out value when
            // the call failed.
            timerCounterMode = GhsTimerCounterMode.AngleBiDirectional;
            return ghsReturnValue;
        }

        public GhsReturnValue SetTimerCounterMode(char slotId, int channelIndex, GhsTimerCounterMode timerCounterMode)
        {
            var msg = new ClientMessage("2.0", "SetTimerCounterMode", ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams
                {
                    ChannelIndex = channelIndex,
                    SlotId = slotId.ToString(),
                    TimerCounterMode = timerCounterMode
                }
            };
            var rxString = CreateSendAndReceiveMsg(msg);
            return ParseServerMessage(rxString);
        }
    }
}
