using System;
using System.Net.Sockets;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using GenDaq.Api.Enums;
using GenDaq.Api.Models;

// ReSharper disable once CheckNamespace
namespace GenDaq.Api
{
    internal partial class GenDaqClient : IDisposable
    {
        /// <summary>
        /// Query the acquisition state of the module. In contrast to GHSGetAcquisitionState this function along 
        /// with the state also returns the number of triggers being detected since the last acquisition 
        /// was started. When in state GHS_EXT_ACQ_RUNNING the software should check if the number of triggers
        /// exceeds a certain limit and increase the FIFO size, decrease the sample rate respectively or call
        /// GHSStopAsync and handle the acquired data before starting the next acquisition.
        /// </summary>
        /// <param name="acquisitionState">Returns the current acquisition state of the the GenDaq module</param>
        /// <param name="triggerCount">Returns the number of triggers being detected since the last acquisition was started.
        ///   or continued.</param>
        /// <returns>GHS_OK: Successfully queried the acquisition state</returns>
        public GhsReturnValue GetExtendedAcquisitionState(out GhsExtendedAcquisitionState acquisitionState, out int triggerCount)
        {
            // Each request takes the next id from the shared counter, so every message sent by
            // this client is numbered uniquely in order.
            var request = new ClientMessage("2.0", "GetExtendedAcquisitionState", ++m_iMessageId);
            var rsp = CreateSendAndReceiveMsg(request);
            var retValue = ParseServerMessage(rsp);
            if (retValue == GhsReturnValue.Ok)
            {
                dynamic jObject = JObject.Parse(rsp);
                // The state is cast straight from the reply, so a number with no matching enum
                // member passes through unchecked.
                acquisitionState = (GhsExtendedAcquisitionState)jObject.result.GHSExtendedAcquisitionState;
                triggerCount = (int)jObject.result.TriggerCount;
                // The reply carries its own GHSReturnValue, and that value is returned here rather
                // than the Ok from ParseServerMessage.
                return (GhsReturnValue)jObject.result.GHSReturnValue;
            }
            // Reserved and a zero count mark the out values as not valid when the query fails.
            acquisitionState = GhsExtendedAcquisitionState.Reserved;
            triggerCount= 0;
            return retValue;
        }
        
        /// <summary>
        /// Returns the current acquisition time
        /// </summary>
        /// <param name="acquisitionTime">Returns the current acquisition time in seconds with microseconds resolution</param>
        /// <returns>GHS_OK: Successfully queried the acquisition time</returns>
        public GhsReturnValue GetAcquisitionTime(out double acquisitionTime)
        {
            var request = new ClientMessage("2.0", "GetAcquisitionTime", ++m_iMessageId);
            var rsp = CreateSendAndReceiveMsg(request);
            var retValue = ParseServerMessage(rsp);
            if (retValue == GhsReturnValue.Ok)
            {
                dynamic jObject = JObject.Parse(rsp);
                // The time is read as a double in seconds, so fractions carry the microsecond
                // part.
                acquisitionTime = (double)jObject.result.AcquisitionTime;
                return (GhsReturnValue)jObject.result.GHSReturnValue;
            }
            acquisitionTime = 0;
            return retValue;
        }

        /// <summary>
        /// Returns the time of the last acquisition start as date and time
        /// </summary>
        /// <param name="acquisitionStartTime">Returns the acquisition start time</param>
        /// <returns>GHS_OK: Successfully queried the acquisition start time</returns>
        public GhsReturnValue GetAcquisitionStartTime(out DateTime acquisitionStartTime)
        {
            var request = new ClientMessage("2.0", "GetAcquisitionStartTime", ++m_iMessageId);
            var rsp = CreateSendAndReceiveMsg(request);
            var retValue = ParseServerMessage(rsp);
            if (retValue == GhsReturnValue.Ok)
            {
                dynamic jObject = JObject.Parse(rsp);
                var year = (int)jObject.result.AbsoluteTimeYear;
                var day = (int)jObject.result.AbsoluteTimeDay;
                var seconds = (double)(jObject.result.AbsoluteTimeSeconds);
                // The start time arrives as year, day of year and seconds of day; it is rebuilt
                // from January 1 of that year, so day 1 adds no days. Example: year 2020, day 32,
                // seconds 3600.5 gives February 1, 01:00:00.5. The kind is left Unspecified
                // because the reply names no time zone.
                acquisitionStartTime = new DateTime(year, 1, 1, 0, 0, 0, DateTimeKind.Unspecified);
                acquisitionStartTime = acquisitionStartTime.AddDays(day - 1);
                acquisitionStartTime = acquisitionStartTime.AddSeconds(seconds);
                return (GhsReturnValue)jObject.result.GHSReturnValue;
            }
            // On failure the out value is the local clock, not a start time; callers must check
            // the return value before using it.
            acquisitionStartTime = DateTime.Now;
            return retValue;
        }

        /// <summary>
        /// Identifies the target GenDaq modules by flashing the "RUN" LEDs.        
        /// </summary>
        /// <param name="identify">0: stop identification, any other number: start identification</param>
        /// <returns>GHS_OK: Successfully toggled module identification</returns>
        public GhsReturnValue Identify(int identify)
        {
            var request = new ClientMessage("2.0", "Identify", ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams
                {
                    Identify = identify
                }
            };
            var rspStr = CreateSendAndReceiveMsg(request);
            // Only the parsed status is returned; the reply carries nothing else that this call
            // uses.
            return ParseServerMessage(rspStr);
        }       
    }
}
