/*
 * Wraps five channel settings calls (reading and writing technical units, reading and writing auto
 * range, and starting an auto range now) as request/response exchanges with a server. Each method
 * packs the slot letter as a string, plus the channel index and any values, into a ClientMessage
 * with version "2.0", a command name and a fresh message id. It sends the message through
 * CreateSendAndReceiveMsg and takes its status from ParseServerMessage. The two getters parse the
 * reply JSON again only when that status is Ok.
 */
using System;
using System.Net.Sockets;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using GenDaq.Api.Models;
using GenDaq.Api.Enums;


namespace GenDaq.Api
{
    partial class GenDaqClient : IDisposable
    {
        #region --- Technical Units ---
        /// <summary>
        /// Success needs two checks: ParseServerMessage must return Ok, and then the result's own
        /// GHSReturnValue is what gets returned, so the call can still report a non-Ok code.
        /// </summary>
        public GhsReturnValue GetTechnicalUnits(char slotId, int channelIndex, out string units, out double multiplier, out double offset)
        {
            // Each call increments m_iMessageId before sending, so every request carries a new
            // number even if the call later fails.
            ClientMessage msgToServer = new ClientMessage("2.0", "GetTechnicalUnits", ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams()
                {
                    SlotId = slotId.ToString(),
                    ChannelIndex = channelIndex
                }
            };
            string sMsgFromServer = CreateSendAndReceiveMsg(msgToServer);

            GhsReturnValue returnValue = ParseServerMessage(sMsgFromServer);

            if (returnValue == GhsReturnValue.Ok)
            {
                // Reading through dynamic means each field is converted to the out parameter's
                // type only when it is assigned, so a mismatched field fails at runtime rather
                // than at compile time.
                dynamic Msg = JObject.Parse(sMsgFromServer);
                offset = Msg.result.Offset;
                multiplier = Msg.result.Multiplier;
                units = Msg.result.UnitType;
                // This returns the nested status from the result object, not the Ok already seen.
                return (GhsReturnValue)Msg.result.GHSReturnValue;
            }
            // Out parameters must be set on every path; a failed call leaves an empty unit string
            // with multiplier 0 and offset 0.
            units = "";
            multiplier = 0;
            offset = 0;
            return returnValue;
        }

        /// <summary>
        /// The status from ParseServerMessage is the only result, and no fields of the reply body
        /// are read.
        /// </summary>
        public GhsReturnValue SetTechnicalUnits(char slotId, int channelIndex, string units, double multiplier, double offset)
        {
            ClientMessage msgToServer = new ClientMessage("2.0", "SetTechnicalUnits", ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams()
                {
                    ChannelIndex = channelIndex,
                    SlotId = slotId.ToString(),
                    UnitType = units,
                    Multiplier = multiplier,
                    Offset = offset
                }
            };
            string sMsgFromServer = CreateSendAndReceiveMsg(msgToServer);

            return ParseServerMessage(sMsgFromServer);
        }
        #endregion
        #region --- Auto Range ---
        public GhsReturnValue GetAutoRange(char slotId, int channelIndex, out GhsEnableDisable autoRangeEnabled, out double autoRangeTime)
        {
            ClientMessage msgToServer = new ClientMessage("2.0", "GetAutoRange", ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams()
                {
                    SlotId = slotId.ToString(),
                    ChannelIndex = channelIndex
                }
            };
            string sMsgFromServer = CreateSendAndReceiveMsg(msgToServer);

            GhsReturnValue returnValue = ParseServerMessage(sMsgFromServer);

            if (returnValue == GhsReturnValue.Ok)
            {
                dynamic Msg = JObject.Parse(sMsgFromServer);
                // The dynamic value is converted to the GhsEnableDisable enum here.
                autoRangeEnabled = Msg.result.AutoRangeEnabled;
                autoRangeTime = Msg.result.AutoRangeTime;
                return (GhsReturnValue)Msg.result.GHSReturnValue;
            }
            // On failure the caller sees auto range as Disable with time 0, which is the same as a
            // real disabled reading, so check the returned status first.
            autoRangeEnabled = GhsEnableDisable.Disable;
            autoRangeTime = 0;
            return returnValue;
        }

        public GhsReturnValue SetAutoRange(char slotId, int channelIndex, GhsEnableDisable autoRangeEnabled, double autoRangeTime)
        {
            // This command carries both the enable flag and the time in one request.
            ClientMessage msgToServer = new ClientMessage("2.0", "SetAutoRange", ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams()
                {
                    ChannelIndex = channelIndex,
                    SlotId = slotId.ToString(),
                    AutoRangeEnabled = autoRangeEnabled,
                    AutoRangeTime = autoRangeTime
                }
            };
            string sMsgFromServer = CreateSendAndReceiveMsg(msgToServer);

            return ParseServerMessage(sMsgFromServer);
        }

        /// <summary>
        /// Allows the user to command an auto range take on the specified channel
        /// </summary>
        /// <param name="slotId">Card slot ID ('A', 'B', 'F', etc.)</param>
        /// <param name="channelIndex">Channel index (1 – max channels)</param>
        /// <param name="autoRangeTime">Auto range time in seconds</param>
        /// <returns>GhsReturnValue reported by the server</returns>
        public GhsReturnValue CmdAutoRangeNow(char slotId, int channelIndex, double autoRangeTime)
        {
            // The server command name "AutoRangeNow" differs from the method name, and only the
            // time is sent, with no enable flag.
            ClientMessage msgToServer = new ClientMessage("2.0", "AutoRangeNow", ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams()
                {
                    ChannelIndex = channelIndex,
                    SlotId = slotId.ToString(),
                    AutoRangeTime = autoRangeTime
                }
            };
            string sMsgFromServer = CreateSendAndReceiveMsg(msgToServer);

            return ParseServerMessage(sMsgFromServer);
        }
        #endregion

    }
}
