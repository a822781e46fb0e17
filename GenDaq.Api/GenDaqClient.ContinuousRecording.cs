using System;
using System.Net.Sockets;
using GenDaq.Api.Enums;
using GenDaq.Api.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GenDaq.Api
{
    internal partial class GenDaqClient : IDisposable
    {
        /// <summary>
        ///     Gets the current continuous recording mode used for continuous mode acquisition
        /// </summary>
        /// <param name="slotId">
        ///     Physical slotId of the GenDaq device. Must be between 'A' and 'P'
        /// </param>
        /// <params name="continuousMode">
        ///     Current continuous mode setting
        /// </params>
        /// <returns>
        ///     GHS_OK is returned if the function succeeded.
        /// </returns>
        public GhsReturnValue GetContinuousRecordingMode(char slotId, out GhsContinuousRecordingMode continuousMode)
        {
            // The pre-increment bumps m_iMessageId before the message is built, so this request
            // carries an id one higher than the last one sent on this client.
            ClientMessage clientMessageLocal = new ClientMessage("2.0", "GetContinuousRecordingMode", ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams
                {
                    SlotId = slotId.ToString()
                }
            };

            // This call waits for the reply, so the method returns only after the server has
            // answered or the connection has dropped.
            var responseString = CreateSendAndReceiveMsg(clientMessageLocal);

            GhsReturnValue retValue = ParseServerMessage(responseString);
            if (retValue == GhsReturnValue.Ok)
            {
                // The response is parsed as JSON a second time only after ParseServerMessage
                // returned Ok, so the result fields are read only from a reply that passed that
                // check.
                dynamic response = JObject.Parse(responseString);
                // The numeric ContinuousRecordingMode value is cast straight to the enum. A number
                // with no matching member still becomes an enum value, so no exception is raised
                // here.
                continuousMode = (GhsContinuousRecordingMode)response.result.ContinuousRecordingMode;
                // The method returns the device's own GHSReturnValue from the result body, not
                // retValue. The envelope can parse as Ok while the device still reports a
                // different code, and callers see that code.
                return (GhsReturnValue)response.result.GHSReturnValue;
            }

            // An out parameter must be assigned on every path, so Reserved fills continuousMode
            // when the call fails. Callers should check the return value before using the mode.
            continuousMode = GhsContinuousRecordingMode.Reserved;
            return retValue;
        }

        /// <summary>
        ///     Sets the continuous recording mode used for continuous mode acquisition
        /// </summary>
        /// <param name="slotId">
        ///     Physical slotId of the GenDaq device. Must be between 'A' and 'P'
        /// </param>
        /// <params name="continuousMode">
        ///     Current continuous mode setting
        /// </params>
        /// <returns>
        ///     GHS_OK is returned if the function succeeded.
        /// </returns>
        public GhsReturnValue SetContinuousRecordingMode(char slotId,
            GhsContinuousRecordingMode continuousMode)
        {
            // The setter sends the mode as given. Any range or enum check happens on the server,
            // whose verdict comes back through ParseServerMessage.
            var clientMessageLocal = new ClientMessage("2.0", "SetContinuousRecordingMode", ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams
                {
                    SlotId = slotId.ToString(),
                    ContinuousMode = continuousMode
                }
            };

            var responseString = CreateSendAndReceiveMsg(clientMessageLocal);

            // A setter returns only ParseServerMessage's code, since the reply carries no value to
            // read back.
            return ParseServerMessage(responseString);
        }

        /// <summary>
        ///     Gets the continuous time span value used during acquisition
        /// </summary>
        /// <param name="slotId">
        ///     Physical slotId of the GenDaq device. Must be between 'A' and 'P'
        /// </param>
        /// <params name="timeSpan">
        ///     Get the continuous time span value used for continuous record, continuous CSV and continuous TDMS record
        /// </params>
        /// <returns>
        ///     GHS_OK is returned if the function succeeded.
        /// </returns>
        public GhsReturnValue GetContinuousTimeSpan(char slotId, out double timeSpan)
        {
            var clientMessageLocal = new ClientMessage("2.0", "GetContinuousTimeSpan", ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams
                {
                    SlotId = slotId.ToString()
                }
            };

            var responseString = CreateSendAndReceiveMsg(clientMessageLocal);

            var retValue = ParseServerMessage(responseString);
            if (retValue == GhsReturnValue.Ok)
            {
                dynamic response = JObject.Parse(responseString);
                // ContinuousTimeSpan is converted to double from the dynamic token; the number is
                // used as sent, with no unit change.
                timeSpan = (double)response.result.ContinuousTimeSpan;
                return (GhsReturnValue)response.result.GHSReturnValue;
            }

            // On failure timeSpan is set to 0.0, which looks like a real span. Only the return
            // value tells a failure apart from a stored zero.
            timeSpan = 0.0;

            return retValue;
        }

        /// <summary>
        ///     Sets the continuous time span value used during acquisition
        /// </summary>
        /// <param name="slotId">
        ///     Physical slotId of the GenDaq device. Must be between 'A' and 'P'
        /// </param>
        /// <params name="timeSpan">
        ///     Set the continuous time span value used for continuous record, continuous CSV and continuous TDMS record
        /// </params>
        /// <returns>
        ///     GHS_OK is returned if the function succeeded.
        /// </returns>
        public GhsReturnValue SetContinuousTimeSpan(char slotId, double timeSpan)
        {
            // timeSpan is sent as given, so negative, zero or NaN values reach the server, and its
            // return code decides whether they are accepted.
            var clientMessageLocal = new ClientMessage("2.0", "SetContinuousTimeSpan", ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams
                {
                    SlotId = slotId.ToString(),
                    TimeSpan = timeSpan
                }
            };

            var responseString = CreateSendAndReceiveMsg(clientMessageLocal);

            return ParseServerMessage(responseString);
        }

        /// <summary>
        ///     Gets the lead out time span value used during acquisition
        /// </summary>
        /// <param name="slotId">
        ///     Physical slotId of the GenDaq device. Must be between 'A' and 'P'
        /// </param>
        /// <params name="leadOutTime">
        ///     Gets the lead out time span value used for write-to-file continuous
        /// </params>
        /// <returns>
        ///     GHS_OK is returned if the function succeeded.
        /// </returns>
        public GhsReturnValue GetContinuousLeadOutTime(char slotId, out double leadOutTime)
        {
            var clientMessageLocal = new ClientMessage("2.0", "GetContinuousLeadOutTime", ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams
                {
                    SlotId = slotId.ToString()
                }
            };

            var responseString = CreateSendAndReceiveMsg(clientMessageLocal);

            var retValue = ParseServerMessage(responseString);
            if (retValue == GhsReturnValue.Ok)
            {
                dynamic response = JObject.Parse(responseString);
                // ContinuousLeadOutTime is converted to double as sent, with no unit change or
                // range check on this side.
                leadOutTime = (double)response.result.ContinuousLeadOutTime;
                return (GhsReturnValue)response.result.GHSReturnValue;
            }

            // On failure leadOutTime is set to 0.0, which can't be told apart from a real zero
            // lead-out. Check the return value first.
            leadOutTime = 0.0;

            return retValue;
        }

        /// <summary>
        ///     Sets the lead out time span value used during acquisition
        /// </summary>
        /// <param name="slotId">
        ///     Physical slotId of the GenDaq device. Must be between 'A' and 'P'
        /// </param>
        /// <params name="leadOutTime">
        ///     Sets the lead out time span value used for write-to-file continuous
        /// </params>
        /// <returns>
        ///     GHS_OK is returned if the function succeeded.
        /// </returns>
        public GhsReturnValue SetContinuousLeadOutTime(char slotId, double leadOutTime)
        {
            // leadOutTime is sent without a client-side check; the server's return code is the
            // only validation.
            var clientMessageLocal = new ClientMessage("2.0", "SetContinuousLeadOutTime", ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams
                {
                    SlotId = slotId.ToString(),
                    LeadOutTime = leadOutTime
                }
            };

            var responseString = CreateSendAndReceiveMsg(clientMessageLocal);

            return ParseServerMessage(responseString);
        }

        /// <summary>
        ///     Initiates the field bus data transfer using zero for both timing values.
        /// </summary>
        /// <params name="updateRate">
        ///     Update rate of the field bus data transfer
        /// </params>
        /// <params name="formulaCount">
        ///     Returns the formula count of the field bus data transfer
        /// </params>
        /// <returns>
        ///     GHS_OK is returned if the function succeeded.
        /// </returns>
        public GhsReturnValue InitiateFieldBusDataTransfer(ref int updateRate, out int formulaCount)
        {
            // This overload passes TimeSpan.Zero for both timing values. updateRate is passed by
            // ref, so any value the full overload writes back reaches the caller unchanged.
            return InitiateFieldBusDataTransfer(ref updateRate, out formulaCount, TimeSpan.Zero, TimeSpan.Zero);
        }
    }
}
