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
        #region < TRIGGER METHODS >
        /// <summary>
        /// This methode will poll if data that was acquired is ready to read (no active state on StopDataRecording flag) 
        /// </summary>
        /// <param name="stopDataRecording">Gets the StopDataRecording state.</param>
        /// <returns>Returns the ghs return value.</returns>
        public GhsReturnValue GetStopDataRecording(out GhsStopDataRecording stopDataRecording)
        {
            string sJSonVer = "2.0";
            string sJSonMethod = "GetStopDataRecordingMethod";
            string sJSonResponse;
            ClientMessage objClientMessage;
            GhsReturnValue errorVal;

            // Create client message + raise JSON request ID property
            m_iMessageId++;
            objClientMessage = new ClientMessage(sJSonVer, sJSonMethod, m_iMessageId);
            objClientMessage.MessageParams = new ClientMessageParams();

            // Serialize the model to a JSON string as approprietly escaped JSON string. 
            sJSonResponse = this.CreateSendAndReceiveMsg(objClientMessage);

            //Sends a request, then parse server message
            errorVal = this.ParseServerMessage(sJSonResponse);

            if (errorVal == GhsReturnValue.Ok)
            {
                dynamic obj = JObject.Parse(sJSonResponse);

                // The dynamic value is converted to the enum at runtime; a number or name the enum
                // cannot take throws here instead of returning an error code.
                stopDataRecording = obj.result.StopMethod;

                // The server's own return value is passed on, so Ok from ParseServerMessage does
                // not guarantee Ok to the caller while the out value is still filled.
                return obj.result.GHSReturnValue;
            }

            //Nothing was returned
            stopDataRecording = GhsStopDataRecording.StopAcquisition;
            // On failure the out value is StopAcquisition, so callers must check the return value
            // before treating it as a recording state.
            return errorVal;
        }

        #region NumberOfMainframeSweeps

        /// <summary>
        /// Get number of mainframe sweeps, total length of all child frames
        /// </summary>
        /// <param name="slotId">Module slot ID</param>
        /// <param name="numberOfMainFrameSweeps">Current number of teh MainFrame Sweeps</param>
        /// <returns>GHSNet API function returns an error code.</returns>
        public GhsReturnValue GetNumberOfMainframeSweeps(char slotId, out int numberOfMainFrameSweeps)
        {
            string sJSonVer = "2.0";
            string sJSonMethod = "GetNumberOfMainframeSweeps";
            string sJSonResponse;
            ClientMessage objClientMessage;
            GhsReturnValue errorVal;

            // Create client message + raise JSON request ID property
            m_iMessageId++;
            // The ID is raised before every request, so each message carries a distinct ID on this
            // connection; the ID is shared by all methods of the client.
            objClientMessage = new ClientMessage(sJSonVer, sJSonMethod, m_iMessageId);
            // The slotId argument is never put into the parameters, so the request is the same for
            // every slot.
            objClientMessage.MessageParams = new ClientMessageParams();

            // Serialize the model to a JSON string as approprietly escaped JSON string. 
            sJSonResponse = this.CreateSendAndReceiveMsg(objClientMessage);

            //Sends a request, then parse server message
            errorVal = this.ParseServerMessage(sJSonResponse);

            if (errorVal == GhsReturnValue.Ok)
            {
                dynamic obj = JObject.Parse(sJSonResponse);

                // Count is converted from the JSON token to int; a missing Count or one outside
                // the int range throws rather than returning an error code.
                numberOfMainFrameSweeps = obj.result.Count;

                return obj.result.GHSReturnValue;
            }

            //Nothing was returned
            numberOfMainFrameSweeps = 0;
            // Zero on failure cannot be told apart from an empty store by the out value alone; the
            // return value decides.
            return errorVal;
        }
        #endregion

        #region ExternalTriggerInMode

        /// <summary>
        /// Get the TTL In mode out acquisition managment
        /// </summary>
        /// <param name="externalTriggerMode">Current external trigger mode (In or Not In mode out acqusition module)</param>
        /// <returns>GHSNet API function returns an error code.</returns>
        public GhsReturnValue GetExternalTriggerEnableEdge(out GhsExternalTriggerInMode externalTriggerMode)
        {
            string sJSonVer = "2.0";
            string sJSonMethod = "GetExternalTriggerMode";
            string sJSonResponse;
            ClientMessage objClientMessage;
            GhsReturnValue errorVal;

            // Create client message + raise JSON request ID property
            m_iMessageId++;
            objClientMessage = new ClientMessage(sJSonVer, sJSonMethod, m_iMessageId);
            objClientMessage.MessageParams = new ClientMessageParams();

            // Serialize the model to a JSON string as approprietly escaped JSON string. 
            sJSonResponse = this.CreateSendAndReceiveMsg(objClientMessage);

            //Sends a request, then parse server message
            errorVal = this.ParseServerMessage(sJSonResponse);

            if (errorVal == GhsReturnValue.Ok)
            {
                dynamic obj = JObject.Parse(sJSonResponse);

                // Mode must map onto GhsExternalTriggerInMode; an unmapped value throws during the
                // dynamic conversion.
                externalTriggerMode = obj.result.Mode;

                return obj.result.GHSReturnValue;
            }

            //Nothing was returned
            externalTriggerMode = GhsExternalTriggerInMode.Disabled;
            // Disabled on failure is a default, not a reading from the unit.
            return errorVal;
        }

        /// <summary>
        /// Set the TTL In mode out acquisition managment
        /// </summary>
        /// <param name="externalTriggerInMode">The TTL In mode out acquisition managment</param>
        /// <returns>GHSNet API function returns an error code.</returns>
        public GhsReturnValue SetExternalTriggerEnableEdge(GhsExternalTriggerInMode externalTriggerInMode)
        {
            string sJSonVer = "2.0";
            string sJSonMethod = "SetExternalTriggerMode";
            string sJSonResponse;
            ClientMessage objClientMessage;

            // Create client message + raise JSON request ID property
            m_iMessageId++;
            objClientMessage = new ClientMessage(sJSonVer, sJSonMethod,
                                                 m_iMessageId);
            // Only ExternalTriggerInMode is set, so all other parameters are left at their
            // defaults in the serialized request.
            objClientMessage.MessageParams = new ClientMessageParams
            {
                ExternalTriggerInMode = externalTriggerInMode
            };

            // Serialize the model to a JSON string as approprietly escaped JSON string. 
            sJSonResponse = this.CreateSendAndReceiveMsg(objClientMessage);

            // No result body is read; the setter reports only what ParseServerMessage derives from
            // the reply, not a GHSReturnValue field inside the result.
            return ParseServerMessage(sJSonResponse);
        }
        #endregion

        #region ExternalTriggerPulseWidth

        /// <summary>
        /// Get debounce (Pulse Width) for the timing of the acquisition module (applies for internal sampling clock and digital TTL input)
        /// </summary>
        /// <param name="deBounceFilterTime">Current Debounce filter time</param>
        /// <returns>GHSNet API function returns an error code.</returns>
        public GhsReturnValue GetExternalTriggerPulseWidth(out GhsDeBounceFilterTime deBounceFilterTime)
        {
            string sJSonVer = "2.0";
            string sJSonMethod = "GetDebounceFilterTime";
            string sJSonResponse;
            ClientMessage objClientMessage;
            GhsReturnValue errorVal;

            // Create client message + raise JSON request ID property
            m_iMessageId++;
            objClientMessage = new ClientMessage(sJSonVer, sJSonMethod, m_iMessageId);
            objClientMessage.MessageParams = new ClientMessageParams();

            // Serialize the model to a JSON string as approprietly escaped JSON string. 
            sJSonResponse = this.CreateSendAndReceiveMsg(objClientMessage);

            //Sends a request, then parse server message
            errorVal = this.ParseServerMessage(sJSonResponse);

            if (errorVal == GhsReturnValue.Ok)
            {
                dynamic obj = JObject.Parse(sJSonResponse);

                // The reply field is DebounceIn while the request ID is GetDebounceFilterTime; the
                // field name must match the server reply exactly, since dynamic lookup is case
                // sensitive.
                deBounceFilterTime = obj.result.DebounceIn;

                return obj.result.GHSReturnValue;
            }

            //Nothing was returned
            deBounceFilterTime = GhsDeBounceFilterTime.DeBounceFilterTime_1;
            // DeBounceFilterTime_1 on failure is a default, not a value read from the unit.
            return errorVal;
        }
        #endregion
        #endregion < TRIGGER METHODS >
    }
}
