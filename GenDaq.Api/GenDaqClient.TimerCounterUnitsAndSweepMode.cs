/*
 * Wraps a slot's timer-counter unit scaling and its sweep recording settings as JSON-RPC 2.0 calls
 * on the shared client. Each method builds a ClientMessage named after itself with the next
 * message id, sends it through CreateSendAndReceiveMsg and passes the reply string to
 * ParseServerMessage. Setters return that status directly. Getters, only when it is Ok, parse the
 * same reply again to read values from its result object; otherwise they fill their out parameters
 * with fixed defaults, so the out values are assigned on every return.
 */
using GenDaq.Api.Enums;
using GenDaq.Api.Models;
using Newtonsoft.Json.Linq;
using System;

namespace GenDaq.Api
{
    internal partial class GenDaqClient : IDisposable
    {
        /// <summary>
        /// Reads the unit name, multiplier and offset for one timer-counter channel on the slot
        /// given by slotId, which is sent as a one-character string.
        /// </summary>
        public GhsReturnValue GetTimerCounterTechnicalUnits(char slotId
            , int channelIndex 
            , out string units 
            , out double multiplier 
            , out double offset)
        {
            // Pre-incrementing m_iMessageId gives every request a new id; the increment is not
            // atomic, so concurrent calls on one client can reuse an id.
            string jsonRPCReturn = CreateSendAndReceiveMsg(new ClientMessage("2.0", "GetTimerCounterTechnicalUnits", ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams()
                {
                    SlotId = slotId.ToString(),
                    ChannelIndex = channelIndex,
                }
            });
            // This is the status of the reply as a whole, and the values are read only when it is
            // Ok.
            GhsReturnValue returnValue = ParseServerMessage(jsonRPCReturn);
            if (returnValue == GhsReturnValue.Ok)
            {
                // The reply is parsed a second time as a dynamic JObject so that result fields can
                // be reached by name; the reply's UnitType field feeds units.
                dynamic parsedResult = JObject.Parse(jsonRPCReturn);
                offset = parsedResult.result.Offset;
                multiplier = parsedResult.result.Multiplier;
                units = parsedResult.result.UnitType;
                // The status returned here is the GHSReturnValue inside result, not the Ok from
                // ParseServerMessage, so the out values are already set even when this reports a
                // failure.
                return parsedResult.result.GHSReturnValue;
            }
            else
            {
                // These are the failure defaults: empty units and a zero multiplier and offset.
                units = "";
                multiplier = 0;
                offset = 0;
            }
            return returnValue;

        }

        /// <summary>
        /// Units, multiplier and offset go out together in one request, and none is checked here,
        /// so any range rules are left to the server.
        /// </summary>
        public GhsReturnValue SetTimerCounterTechnicalUnits(char slotId
            , int channelIndex
            , string units
            , double multiplier
            , double offset)
        {
            string jsonRPCReturn = CreateSendAndReceiveMsg(new ClientMessage("2.0", "SetTimerCounterTechnicalUnits", ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams()
                {
                    ChannelIndex = channelIndex,
                    SlotId = slotId.ToString(),
                    UnitType = units,
                    Multiplier = multiplier,
                    Offset = offset
                }
            });

            // The reply carries nothing but its status, so no values are read from it.
            return ParseServerMessage(jsonRPCReturn);

        }

        /// <summary>
        /// Reads the slot's sweep recording mode; when the reply status is not Ok, sweepMode is set
        /// to Reserved.
        /// </summary>
        public GhsReturnValue GetSweepRecordingMode(char slotId, out GhsSweepRecordingMode sweepMode)
        {
            string jsonRPCReturn = CreateSendAndReceiveMsg(new ClientMessage("2.0", "GetSweepRecordingMode", ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams()
                {
                    SlotId = slotId.ToString(),
                }
            });
            GhsReturnValue returnValue = ParseServerMessage(jsonRPCReturn);
            if (returnValue == GhsReturnValue.Ok)
            {
                dynamic parsedResult = JObject.Parse(jsonRPCReturn);
                sweepMode = parsedResult.result.SweepMode;
                // As with the technical units, the status comes from result.GHSReturnValue, after
                // sweepMode has already been assigned.
                return parsedResult.result.GHSReturnValue;
            }
            else
            {
                sweepMode = GhsSweepRecordingMode.Reserved;
            }
            return returnValue;
        }

        /// <summary>
        /// The mode enum is sent in the SweepMode parameter, and nothing is checked here before it
        /// is sent.
        /// </summary>
        public GhsReturnValue SetSweepRecordingMode(char slotId, GhsSweepRecordingMode sweepMode)
        {
            string jsonRPCReturn = CreateSendAndReceiveMsg(
                new ClientMessage("2.0", "SetSweepRecordingMode", ++m_iMessageId)
                {
                    MessageParams = new ClientMessageParams()
                    {
                        SlotId = slotId.ToString(),
                        SweepMode = sweepMode,
                    }
                }
            );
            return ParseServerMessage(jsonRPCReturn);

        }
        /// <summary>
        /// Reads the sweep length as a long; it is 0 on a failed reply, so check the returned
        /// status before trusting a zero.
        /// </summary>
        public GhsReturnValue GetSweepLength(char slotId, out long sweepLength)
        {
            string jsonRPCReturn = CreateSendAndReceiveMsg(new ClientMessage("2.0", "GetSweepLength", ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams()
                {
                    SlotId = slotId.ToString(),
                }
            });
            GhsReturnValue returnValue = ParseServerMessage(jsonRPCReturn);
            if (returnValue == GhsReturnValue.Ok)
            {
                dynamic parsedResult = JObject.Parse(jsonRPCReturn);
                sweepLength = parsedResult.result.SweepLength;
                return parsedResult.result.GHSReturnValue;
            }
            else
            {
                sweepLength = 0;
            }
            return returnValue;
        }
        /// <summary>
        /// sweepLength is sent unchanged; a zero or negative length is not rejected on this side.
        /// </summary>
        public GhsReturnValue SetSweepLength(char slotId, long sweepLength)
        {
            string jsonRPCReturn = CreateSendAndReceiveMsg(new ClientMessage("2.0", "SetSweepLength", ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams()
                {
                    SlotId = slotId.ToString(),
                    SweepLength = sweepLength,
                }
            });
            return ParseServerMessage(jsonRPCReturn);

        }

    }
}
