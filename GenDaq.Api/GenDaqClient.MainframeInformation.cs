/*
 * Wraps three mainframe calls: reading its identity strings, reading its clock and setting its
 * clock. Each method bumps the shared message id, builds a version "2.0" ClientMessage, sends it
 * through CreateSendAndReceiveMsg and checks the reply with ParseServerMessage. Only when that
 * check gives Ok are fields read from the reply's result object, and the status returned is then
 * the server's own GHSReturnValue. Otherwise the check's status is returned with fallback out
 * values.
 */
using GenDaq.Api.Common;
using GenDaq.Api.Enums;
using GenDaq.Api.Models;
using Newtonsoft.Json.Linq;
using System;

namespace GenDaq.Api
{
    internal partial class GenDaqClient : IDisposable
    {
        public GhsReturnValue GetMainframeInformation(out string mainframeType, out string mainframeName, out string serialNumber, out string firmwareVersion)
        {
            const string rpcVersion = "2.0";
            const string rpcMethodName = "GetMainframeInformation";
            // The counter is increased before building the message, so each request carries a new
            // id.
            ++this.m_iMessageId;
            ClientMessage clientMessage = new ClientMessage(rpcVersion, rpcMethodName, this.m_iMessageId)
            {
                MessageParams = new ClientMessageParams()
            };

            // Transfers the client's method call to the server:
            string jsonMsg = CreateSendAndReceiveMsg(clientMessage);

            // Processes the returned message:
            GhsReturnValue returnValue = ParseServerMessage(jsonMsg);

            // On Ok, the method returns result.GHSReturnValue from the reply, not the Ok from
            // ParseServerMessage.
            if (returnValue == GhsReturnValue.Ok)
            {
                dynamic results = JObject.Parse(jsonMsg);
                mainframeType = results.result.MainframeType;
                mainframeName = results.result.MainframeName;
                serialNumber = results.result.SerialNumber;
                firmwareVersion = results.result.FirmwareVersion;
                return results.result.GHSReturnValue;
            }

            // Out parameters must be assigned on every path, so a failed call yields empty
            // strings.
            mainframeType = string.Empty;
            mainframeName = string.Empty;
            serialNumber = string.Empty;
            firmwareVersion = string.Empty;

            return returnValue;
        }

        public GhsReturnValue GetMainframeTime(out DateTime dateTime)
        {
            const string rpcVersion = "2.0";
            const string rpcMethodName = "GetMainframeTime";
            ++this.m_iMessageId;
            ClientMessage clientMessage = new ClientMessage(rpcVersion, rpcMethodName, this.m_iMessageId)
            {
                MessageParams = new ClientMessageParams()
            };

            // Transfers the client's method call to the server:
            string jsonMsg = CreateSendAndReceiveMsg(clientMessage);

            // Processes the returned message:
            GhsReturnValue returnValue = ParseServerMessage(jsonMsg);

            if (returnValue == GhsReturnValue.Ok)
            {
                dynamic results = JObject.Parse(jsonMsg);
                int absoluteTimeYear = results.result.AbsoluteTimeYear;
                int absoluteTimeDay = results.result.AbsoluteTimeDay;
                double absoluteTimeSeconds = results.result.AbsoluteTimeSeconds;

                // The clock arrives as year, one-based day of year and seconds into the day; day
                // 32 adds 31 days to 1 January, giving 1 February, and 3661.5 seconds then adds
                // 01:01:01.5.
                DateTime dt = new DateTime(absoluteTimeYear, 1, 1);
                dt = dt.AddDays(absoluteTimeDay - 1);
                dateTime = dt.AddSeconds(absoluteTimeSeconds);
                return results.result.GHSReturnValue;
            }

            // This fallback is the local machine's current time, not a mainframe reading.
            dateTime = DateTime.Now;

            return returnValue;
        }

        public GhsReturnValue SetMainframeTime(DateTime dateTime)
        {
            const string rpcVersion = "2.0";
            const string rpcMethodName = "SetMainframeTime";
            ++this.m_iMessageId;
            // The values are taken from dateTime exactly as passed in, as year, one-based
            // DayOfYear and seconds since midnight, which matches the form GetMainframeTime
            // decodes.
            ClientMessage clientMessage = new ClientMessage(rpcVersion, rpcMethodName, this.m_iMessageId)
            {
                MessageParams = new ClientMessageParams
                {
                    UtcYear = dateTime.Year,
                    UtcDay = dateTime.DayOfYear,
                    UtcTime = dateTime.TimeOfDay.TotalSeconds
                }
            };

            // Transfers the client's method call to the server:
            string jsonMsg = CreateSendAndReceiveMsg(clientMessage);

            // Processes the returned message:
            return ParseServerMessage(jsonMsg);
        }
    }
}
