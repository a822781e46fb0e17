using System;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using GenDaq.Api.Enums;
using GenDaq.Api.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

// ReSharper disable AsyncConverter.FunctionWithAsyncAlternativeInspection

namespace GenDaq.Api
{
    /// <summary>
    /// GenDaq Client Provides a way to communicate with GenDaq Server.
    /// </summary>
    internal partial class GenDaqClient : IDisposable
    {
        #region GetNumberOfSweeps

        /// <summary>
        /// Provides a way to read back the number of sweeps the device is configured to acquire.
        /// </summary>
        /// <param name="numberOfSweeps">The number of sweeps being configured by client.</param>
        /// <returns>GetNumberOfSweeps command returns either GhsReturnValue.Ok or GhsReturnValue.Busy.</returns>
        public GhsReturnValue GetNumberOfSweeps(char slotId, out int numberOfSweeps)
        {
            //Prepare the client message in JSON
            var clientMessage = new ClientMessage(
                jsonrpc: "2.0",
                method: "GetNumberOfSweeps",
                id: ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams()
                {
                    SlotId = "" + slotId
                }
            };

            //Send the client message
            var response = CreateSendAndReceiveMsg(clientMessage);
            var ghsReturnValue = ParseServerMessage(response);

            //Parse the response
            if (ghsReturnValue == GhsReturnValue.Ok)
            {
                // The reply is parsed a second time as a dynamic JObject because only the raw text
                // is kept. Each field read below is converted to the out parameter's type at
                // runtime, so a missing or mistyped field throws here rather than yielding a
                // default.
                dynamic clientResponse = JObject.Parse(response);
                numberOfSweeps = clientResponse.result.NumberSweeps;
                // This returns the server's own GHSReturnValue from the result object, not the
                // local ghsReturnValue, though both are expected to be Ok on this path.
                return clientResponse.result.GHSReturnValue;
            }

            //Invalid param has been sent
            numberOfSweeps = 0;
            // On any non-Ok result the out value is forced to 0 so the caller always has it
            // assigned. That 0 carries no meaning and should not be read as a configured sweep
            // count.
            return ghsReturnValue;
        }

        #endregion GetNumberOfSweeps

        #region SetNumberOfSweeps

        /// <summary>
        /// Provides a way to configure the device to acquire the specified number of sweeps.
        /// </summary>
        public GhsReturnValue SetNumberOfSweeps(char slotId, int numberOfSweeps)
        {
            //Prepare the client message in JSON
            var clientMessage = new ClientMessage(
                jsonrpc: "2.0",
                method: "SetNumberOfSweeps",
                id: ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams()
                {
                    SlotId = "" + slotId,
                    NumberOfSweeps = numberOfSweeps
                }
            };

            //Send the client message
            var response = CreateSendAndReceiveMsg(clientMessage);
            return ParseServerMessage(response);
        }

        #endregion SetNumberOfSweeps

        #region GetTriggerPosition

        /// <summary>
        /// Reads back the trigger position for one slot as a double. On failure the out value is
        /// set to 0, which is indistinguishable from a real position of 0 unless the return value
        /// is checked.
        /// </summary>
        public GhsReturnValue GetTriggerPosition(char slotId, out double triggerPosition)
        {
            //Prepare the client message in JSON
            var clientMessage = new ClientMessage(
                jsonrpc: "2.0",
                method: "GetTriggerPosition",
                id: ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams()
                {
                    SlotId = "" + slotId
                }
            };

            //Send the client message
            var response = CreateSendAndReceiveMsg(clientMessage);
            var ghsReturnValue = ParseServerMessage(response);

            //Parse the response
            if (ghsReturnValue == GhsReturnValue.Ok)
            {
                dynamic clientResponse = JObject.Parse(response);
                // The out parameter is a double, so the dynamic conversion from the JSON token
                // must succeed for a numeric value.
                triggerPosition = clientResponse.result.TriggerPosition;
                return clientResponse.result.GHSReturnValue;
            }

            //Invalid param has been sent
            triggerPosition = 0;
            return ghsReturnValue;
        }

        #endregion GetTriggerPosition

        #region SetTriggerPosition

        /// <summary>
        /// Sends the trigger position unchanged. Any range checking is left to the server and
        /// reported only through the return value.
        /// </summary>
        public GhsReturnValue SetTriggerPosition(char slotId, double triggerPosition)
        {
            //Prepare the client message in JSON
            var clientMessage = new ClientMessage(
                jsonrpc: "2.0",
                method: "SetTriggerPosition",
                id: ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams()
                {
                    SlotId = "" + slotId,
                    TriggerPosition = triggerPosition
                }
            };

            //Send the client message
            var response = CreateSendAndReceiveMsg(clientMessage);
            return ParseServerMessage(response);
        }

        #endregion SetTriggerPosition

        #region GetSweepStretchEnabled

        /// <summary>
        /// Provides the current status of sweep stretching for specified slot id.
        /// <param name="slotId">The slot id of the device.</param>
        /// <param name="enabled">If true, sweep stretching is enabled.  If false, sweep stretching is not enabled.</param>
        /// </summary>
        /// <returns>GetSweepStretchEnabled command returns either GhsReturnValue.Ok or GhsReturnValue.Busy.</returns>
        public GhsReturnValue GetSweepStretchEnabled(char slotId, out bool enabled)
        {
            //Prepare the client message in JSON
            var clientMessage = new ClientMessage(
                jsonrpc: "2.0",
                method: "GetSweepStretchEnabled",
                id: ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams()
                {
                    SlotId = "" + slotId
                }
            };

            //Send the client message
            var response = CreateSendAndReceiveMsg(clientMessage);
            var ghsReturnValue = ParseServerMessage(response);

            //Parse the response
            if (ghsReturnValue == GhsReturnValue.Ok)
            {
                dynamic clientResponse = JObject.Parse(response);
                // SweepStretchStatus is converted to bool at runtime, while SetSweepStretchEnabled
                // sends it as 1 or 0. The JSON token must therefore convert cleanly to bool.
                enabled = clientResponse.result.SweepStretchStatus;
                return clientResponse.result.GHSReturnValue;
            }

            //Invalid param has been sent
            enabled = false;
            return ghsReturnValue;
        }

        #endregion GetSweepStretchEnabled

        #region SetSweepStretchEnabled

        /// <summary>
        /// Provides a way to specify if sweep stretching should enabled for a given slot.
        /// </summary>
        /// <param name="slotId">The slot id of the device.</param>
        /// <param name="enabled">If true, the sweep stretching is enabled.  If false, the sweep stretching is disabled.</param>
        public GhsReturnValue SetSweepStretchEnabled(char slotId, bool enabled)
        {
            // The flag is sent as an integer 1/0 rather than a JSON boolean, so true becomes 1 and
            // false becomes 0.
            var iEnable = enabled ? 1 : 0;

            //Prepare the client message in JSON
            var clientMessage = new ClientMessage(
                jsonrpc: "2.0",
                method: "SetSweepStretchEnabled",
                id: ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams()
                {
                    SlotId = "" + slotId,
                    SweepStretchStatus = iEnable
                }
            };

            //Send the client message
            var response = CreateSendAndReceiveMsg(clientMessage);
            return ParseServerMessage(response);
        }

        #endregion SetSweepStretchEnabled

        #region GetTriggerArmEnabled

        /// <summary>
        /// There is no slot id here. The request goes out with an empty params object, so the
        /// setting is not per slot.
        /// </summary>
        public GhsReturnValue GetTriggerArmEnabled(out bool enabled)
        {
            //Prepare the client message in JSON
            var clientMessage = new ClientMessage(
                jsonrpc: "2.0",
                method: "GetTriggerArmEnabled",
                id: ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams()
            };

            //Send the client message
            var response = CreateSendAndReceiveMsg(clientMessage);
            var ghsReturnValue = ParseServerMessage(response);

            //Parse the response
            if (ghsReturnValue == GhsReturnValue.Ok)
            {
                dynamic clientResponse = JObject.Parse(response);
                // Enable is converted to bool at runtime, mirroring the 1/0 integer that
                // SetTriggerArmEnabled sends.
                enabled = clientResponse.result.Enable;
                return clientResponse.result.GHSReturnValue;
            }

            //Invalid param has been sent
            enabled = false;
            return ghsReturnValue;
        }

        #endregion GetTriggerArmEnabled

        #region SetTriggerArmEnabled

        public GhsReturnValue SetTriggerArmEnabled(bool enabled)
        {
            // As with sweep stretching, the flag goes over the wire as 1 or 0.
            var iEnable = enabled ? 1 : 0;

            //Prepare the client message in JSON
            var clientMessage = new ClientMessage(
                jsonrpc: "2.0",
                method: "SetTriggerArmEnabled",
                id: ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams()
                {
                    Enable = iEnable
                }
            };

            //Send the client message
            var response = CreateSendAndReceiveMsg(clientMessage);
            return ParseServerMessage(response);
        }

        #endregion SetTriggerArmEnabled

        #region TriggerArm

        /// <summary>
        /// TriggerArm is sent with an empty params object and no slot id. Its only result is the
        /// return value parsed from the reply.
        /// </summary>
        public GhsReturnValue CmdTriggerArm()
        {
            //Prepare the client message in JSON
            var clientMessage = new ClientMessage(
                jsonrpc: "2.0",
                method: "TriggerArm",
                id: ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams()
            };

            //Send the client message
            var response = CreateSendAndReceiveMsg(clientMessage);
            return ParseServerMessage(response);
        }

        #endregion TriggerArm

    }
}
