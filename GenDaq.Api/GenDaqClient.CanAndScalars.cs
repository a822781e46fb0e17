using System;
using System.Net.Sockets;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using GenDaq.Api.Enums;
using GenDaq.Api.Models;

namespace GenDaq.Api
{   
    internal partial class GenDaqClient : IDisposable
    {
        #region CAN Acquisition Methods
        /// <summary>
        /// Gets the CAN acquisition config
        /// </summary>
        /// <param name="enable">True if recording CAN data, false otherwise</param>
        /// <param name="busID">Bus ID</param>
        /// <param name="msgID">Message ID</param>
        /// <returns>GHS return value</returns>
        public GhsReturnValue GetCANAcqControl(out bool enable, out int busID, out int msgID)
        {
            // Each request takes the next id from m_iMessageId, so the counter advances even
            // when the call fails.
            ClientMessage request = new ClientMessage("2.0", 
                "GetCANAcqControl",
                ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams()
            };
            string strResponse = CreateSendAndReceiveMsg(request);
            GhsReturnValue ret = ParseServerMessage(strResponse);
            if (ret == GhsReturnValue.Ok)
            {
                // Parsed only after ParseServerMessage reports Ok; the result object is read as
                // dynamic, so a missing field throws at runtime instead of failing to compile.
                dynamic jsonResponse = JObject.Parse(strResponse);
                enable = (bool)(jsonResponse.result.Enable);
                busID = (int)(jsonResponse.result.BusID);
                msgID = (int)(jsonResponse.result.MsgID);
                // On Ok the server's own GHSReturnValue from the result object is returned, not
                // ret, so a call can report Ok at the transport level yet return a different code
                // here.
                return (GhsReturnValue)(jsonResponse.result.GHSReturnValue);
            }
            else
            {
                // Out parameters must be assigned on every path; on failure they read as disabled,
                // bus 0, message 0, which matches a real "off" config, so check the return value
                // first.
                enable = false;
                busID = 0;
                msgID = 0;
            }
            return ret;
        }

        /// <summary>
        /// Sets the CAN acquisition config
        /// </summary>
        /// <param name="enable">True to record CAN data, false otherwise</param>
        /// <param name="busID">Bus ID</param>
        /// <param name="msgID">Message ID</param>
        /// <returns>GHS return value</returns>
        public GhsReturnValue SetCANAcqControl(bool enable, int busID, int msgID)
        {
            // Enable is sent as 1 or 0 rather than a JSON boolean.
            ClientMessage request = new ClientMessage("2.0", 
                "SetCANAcqControl",
                ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams()
                {
                    Enable = enable ? 1 : 0,
                    BusID = busID,
                    MsgID = msgID
                }
            };
            string strResponse = CreateSendAndReceiveMsg(request);
            // Only the call status comes back; the applied settings are not echoed, so read them
            // with GetCANAcqControl if needed.
            return ParseServerMessage(strResponse);
        }

        #endregion

        #region Scalar Formula Methods

        /// <summary>
        /// Gets the value of a scalar formula
        /// </summary>
        /// <param name="value">Value of scalar formula</param>
        /// <returns>GHS return value</returns>
        public GhsReturnValue GetScalarValue(string formulaName, out double value)
        {
            ClientMessage request = new ClientMessage("2.0",
                "GetScalarValue",
                ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams()
                {
                    FormulaName = formulaName,
                }
            };

            string strResponse = CreateSendAndReceiveMsg(request);
            GhsReturnValue ret = ParseServerMessage(strResponse);
            if (ret == GhsReturnValue.Ok)
            {
                dynamic jsonResponse = JObject.Parse(strResponse);
                value = (double)(jsonResponse.result.Value);
                // As with the CAN getter, the returned code comes from the result object rather
                // than from ret.
                return (GhsReturnValue)(jsonResponse.result.GHSReturnValue);
            }
            else
            {
                // -1 marks failure but is also a valid formula value, so only the return code
                // tells them apart.
                value = -1;
            }

            return ret;
        }

        /// <summary>
        /// Sets the value of a scalar formula
        /// </summary>
        /// <param name="value">Value of scalar formula</param>
        /// <returns>GHS return value</returns>
        public GhsReturnValue SetScalarValue(string formulaName, double value)
        {
            ClientMessage request = new ClientMessage("2.0",
                "SetScalarValue",
                ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams()
                {
                    FormulaName = formulaName,
                    Value = value
                }
            };

            string strResponse = CreateSendAndReceiveMsg(request);
            return ParseServerMessage(strResponse);
        }

        /// <summary>
        /// Gets number of scalar formulas
        /// </summary>
        /// <param name="numberOfScalars">Number of scalar formulas</param>
        /// <returns>GHS return value</returns>

        public GhsReturnValue GetNumberOfScalars(out int numberOfScalars)
        {
            // The params object is sent empty because this call takes no arguments.
            ClientMessage request = new ClientMessage("2.0",
                "GetNumberOfScalars",
                ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams()
                {
                }
            };

            string strResponse = CreateSendAndReceiveMsg(request);
            GhsReturnValue ret = ParseServerMessage(strResponse);
            if (ret == GhsReturnValue.Ok)
            {
                dynamic jsonResponse = JObject.Parse(strResponse);
                numberOfScalars = (int)(jsonResponse.result.NumberOfScalars);
                return (GhsReturnValue)(jsonResponse.result.GHSReturnValue);
            }
            else
            {
                // -1 marks failure; a successful count is never negative, so -1 here always means
                // the call did not succeed.
                numberOfScalars = -1;
            }
            return ret;
        }

        #endregion
    }    
}
