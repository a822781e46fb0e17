/*
 * Reads mainframe disk space, sync status, slot count and user mode, and sets the user mode, each
 * through one request/response round trip. Every method builds a ClientMessage with protocol
 * version "2.0", a method name and a fresh id from the shared m_iMessageId counter, then sends it
 * with CreateSendAndReceiveMsg. ParseServerMessage decides success. Only on Ok is the reply parsed
 * again as JSON so the values under its "result" object can be read. On failure, out parameters
 * get fixed fallback values.
 */
using System;
using GenDaq.Api.Enums;
using GenDaq.Api.Models;

namespace GenDaq.Api
{
    internal partial class GenDaqClient : IDisposable
    {
        #region Api-facing methods

        /// <summary>
        /// On success, returns the return value the server put in its result rather than the Ok
        /// from parsing, and fills both sizes from TotalSize and AvailableSize.
        /// </summary>
        public GhsReturnValue GetDiskSpace(out double total, out double available)
        {
            // Each request takes the next value of m_iMessageId, so every method call advances
            // the counter by one, even when the call fails.
            var message = new ClientMessage("2.0", "DiskSpace",
                ++this.m_iMessageId)
            {
                MessageParams = new ClientMessageParams()
            };

            // The raw reply string is kept because it is parsed twice: once for status and once
            // for the payload fields.
            var serverMessage = this.CreateSendAndReceiveMsg(message);

            var result = ParseServerMessage(serverMessage);

            if (result == GhsReturnValue.Ok)
            {
                // Fields are read through dynamic binding, so a missing or wrongly typed field
                // fails at run time, not at compile time.
                dynamic responseObject =
                    Newtonsoft.Json.Linq.JObject.Parse(serverMessage);
                total = responseObject.result.TotalSize;
                available = responseObject.result.AvailableSize;
                return (GhsReturnValue) responseObject.result.GHSReturnValue;
            }
            else
            {
                // Zero sizes are also what a failed call reports, so callers must check the return
                // value to tell a failure from an empty disk.
                total = 0;
                available = 0;
            }

            return result;
        }

        public GhsReturnValue GetSyncStatus(out GhsSyncStatus syncStatus)
        {
            var message = new ClientMessage("2.0", "GetSyncStatus",
                ++this.m_iMessageId)
            {
                MessageParams = new ClientMessageParams()
            };

            var serverMessage = this.CreateSendAndReceiveMsg(message);

            var result = ParseServerMessage(serverMessage);

            if (result == GhsReturnValue.Ok)
            {
                dynamic responseObject =
                    Newtonsoft.Json.Linq.JObject.Parse(serverMessage);
                // The numeric SyncStatus from the reply is cast to the enum without checking that
                // it is a defined value.
                syncStatus =
                    (GhsSyncStatus) responseObject.result.SyncStatus;
                return (GhsReturnValue) responseObject.result.GHSReturnValue;
            }
            else
            {
                // Reserved marks a failed query, not a status read from the server.
                syncStatus = GhsSyncStatus.Reserved;
            }

            return result;
        }

        /// <summary>
        /// Uses the same request and read pattern as GetDiskSpace; a slotCount of zero on failure
        /// is indistinguishable from a real count unless the result is checked.
        /// </summary>
        public GhsReturnValue GetSlotCount(out int slotCount)
        {
            var message = new ClientMessage("2.0", "GetSlotCount",
                ++this.m_iMessageId)
            {
                MessageParams = new ClientMessageParams()
            };

            var serverMessage = this.CreateSendAndReceiveMsg(message);

            var result = ParseServerMessage(serverMessage);

            if (result == GhsReturnValue.Ok)
            {
                dynamic responseObject =
                    Newtonsoft.Json.Linq.JObject.Parse(serverMessage);
                slotCount = responseObject.result.SlotCount;
                return (GhsReturnValue) responseObject.result.GHSReturnValue;
            }
            else
            {
                slotCount = 0;
            }

            return result;
        }

        public GhsReturnValue GetUserMode(out GhsUserMode userMode)
        {
            var message = new ClientMessage("2.0", "GetUserMode",
                ++this.m_iMessageId)
            {
                MessageParams = new ClientMessageParams()
            };

            var serverMessage = this.CreateSendAndReceiveMsg(message);

            var result = ParseServerMessage(serverMessage);

            if (result == GhsReturnValue.Ok)
            {
                dynamic responseObject =
                    Newtonsoft.Json.Linq.JObject.Parse(serverMessage);
                userMode = (GhsUserMode) responseObject.result.UserMode;
                return (GhsReturnValue) responseObject.result.GHSReturnValue;
            }
            else
            {
                // Reserved is the fallback, as in GetSyncStatus.
                userMode = GhsUserMode.Reserved;
            }

            return result;
        }

        /// <summary>
        /// The only setter here: the mode travels in the message params, and the reply carries no
        /// payload to read.
        /// </summary>
        public GhsReturnValue SetUserMode(GhsUserMode userMode)
        {
            var message = new ClientMessage("2.0", "SetUserMode",
                ++this.m_iMessageId)
            {
                MessageParams = new ClientMessageParams()
                {
                    UserMode = userMode
                }
            };

            var serverMessage = this.CreateSendAndReceiveMsg(message);

            // Unlike the getters, only the parsed status is returned, with no second look at the
            // result object.
            return ParseServerMessage(serverMessage);
        }
        #endregion
    }
}
