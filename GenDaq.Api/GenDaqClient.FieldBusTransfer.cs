using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using GenDaq.Api.Enums;
using GenDaq.Api.Models;
using GenDaq.Api.FieldBus;

namespace GenDaq.Api
{
    internal partial class GenDaqClient : IDisposable
    {
        /// <summary>
        /// Requests field bus streaming at the given rate; on Ok it overwrites updateRate with the
        /// rate in the reply, then opens a FieldBusConnection to the same IP on the returned port
        /// and allocates a circular buffer of formulaCount values by BufferDepth entries.
        /// </summary>
        public GhsReturnValue InitiateFieldBusDataTransfer(ref int updateRate, out int formulaCount, TimeSpan recvTimeout, TimeSpan sendTimeout)
        {
            const String jsonRpcVersion = "2.0";
            const String method = "InitiateFieldBusDataTransfer";

            // Pre-incrementing m_iMessageId gives each request a new id before it is sent.
            var request = new ClientMessage(jsonRpcVersion, method, ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams()
                {
                    UpdateRate = updateRate
                },
            };

            var response = CreateSendAndReceiveMsg(request);

            var result = ParseServerMessage(response);

            if (result == GhsReturnValue.Ok)
            {
                dynamic jsonObj = JObject.Parse(response);
                updateRate = jsonObj.result.UpdateRate;
                formulaCount = jsonObj.result.DataCount;
                m_nFieldBusFormulaCount = formulaCount;
                ushort fieldBusPort = jsonObj.result.FieldBusPort;
                int bufferDepth = jsonObj.result.BufferDepth;
                // The returned status becomes the reply's own GHSReturnValue field, but the
                // connection and buffer below are created whatever that field holds.
                result = jsonObj.result.GHSReturnValue;

                m_FieldBusConnection = new FieldBusConnection(m_ipAddress, fieldBusPort, recvTimeout, sendTimeout);
                m_FieldBusBuffer = new FieldBusCircularBuffer(formulaCount, bufferDepth);
            }
            else
            {
                // Out parameters must be set on every path; on failure the cached count,
                // connection and buffer keep their previous values.
                formulaCount = 0;
            }
            return result;
        }
        /// <summary>
        /// Only sends the stop request and returns its parsed status; the field bus connection and
        /// buffer stay as they are.
        /// </summary>
        public GhsReturnValue StopFieldBusDataTransfer()
        {
            const String jsonRpcVersion = "2.0";
            const String method = "StopFieldBusDataTransfer";

            var request = new ClientMessage(jsonRpcVersion, method, ++m_iMessageId);

            var response = CreateSendAndReceiveMsg(request);
            return ParseServerMessage(response);
        }

        public GhsReturnValue GetFieldBusFormulaCount(out Int32 formulaCount)
        {
            const String jsonRpcVersion = "2.0";
            // The wire method name differs from the C# name; the reply carries the count as
            // DataCount.
            const String method = "GetFieldBusDataCount";

            var request = new ClientMessage(jsonRpcVersion, method, ++m_iMessageId);

            var response = CreateSendAndReceiveMsg(request);

            var result = ParseServerMessage(response);

            if (result == GhsReturnValue.Ok)
            {
                dynamic jsonObj = JObject.Parse(response);
                formulaCount = jsonObj.result.DataCount;
                // Keeps the cached formula count in step with the server, as
                // InitiateFieldBusDataTransfer also does.
                m_nFieldBusFormulaCount = formulaCount;
                return jsonObj.result.GHSReturnValue;
            }
            else
            {
                formulaCount = 0;
                return result;
            }
        }
    }
}
