/*
 * Reads and sets a per-slot sweep count status through a JSON-RPC 2.0 exchange. Each method builds
 * a ClientMessage carrying the slot id and a newly incremented message id, sends it through
 * CreateSendAndReceiveMsg, and checks the reply with ParseServerMessage. The getter then reads the
 * flag and return code from the reply's result object.
 */
using System;
using System.Net.Sockets;
using GenDaq.Api.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using GenDaq.Api.Enums;

namespace GenDaq.Api
{
    partial class GenDaqClient
    {
        private readonly object m_oLockObject = new object();

        private static readonly TimeSpan SendTimeout = TimeSpan.FromSeconds(20);
        private static readonly TimeSpan ReceiveTimeout = TimeSpan.Zero;

        public GhsReturnValue GetSweepCountStatus(char slotId,
            out bool sweepCountStatus)
        {
            // The pre-increment makes this request use the new counter value, so consecutive calls
            // carry different ids.
            var rpcRequest = new ClientMessage("2.0", "GetSweepCountStatus", ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams()
                {
                    SlotId = slotId.ToString()
                }
            };

            var response = CreateSendAndReceiveMsg(rpcRequest);

            var ghsRetVal = ParseServerMessage(response);

            // The out parameter must be assigned on every path, so it reports false whenever the
            // server reply is not Ok.
            sweepCountStatus = false;

            if (ghsRetVal == GhsReturnValue.Ok)
            {
                dynamic data = JObject.Parse(response);
                sweepCountStatus = data["result"]["SweepCountStatus"];
                // The return value comes from result.GHSReturnValue in the reply, not from the
                // ParseServerMessage value checked above.
                return data["result"]["GHSReturnValue"];
            }

            return ghsRetVal;
        }

        public GhsReturnValue SetSweepCountStatus(char slotId,
            bool sweepCountStatus)
        {
            var rpcRequest = new ClientMessage("2.0", "SetSweepCountStatus", ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams()
                {
                    SlotId = slotId.ToString(),
                    SweepCountStatus = (sweepCountStatus ? 1 : 0) // bool -> int
                }
            };

            var response = CreateSendAndReceiveMsg(rpcRequest);
            return ParseServerMessage(response);
        }
    }
}
