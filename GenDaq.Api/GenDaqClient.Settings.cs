/*
 * Wraps GenDaq settings and configuration calls as JSON request/response exchanges. Each method
 * builds a version "2.0" ClientMessage named after the remote call, with a fresh id from the
 * shared m_iMessageId counter. It sends the message through CreateSendAndReceiveMsg and lets
 * ParseServerMessage turn the reply into a GhsReturnValue. Getters parse the reply a second time
 * to read their result fields only when that status is Ok. Setting blobs travel as Base64 text
 * alongside their byte count.
 */
using GenDaq.Api.Enums;
using GenDaq.Api.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Net.Sockets;

namespace GenDaq.Api
{
    internal partial class GenDaqClient : IDisposable
    {
        #region low level invokes

        /// <summary>
        /// Reads the current settings from the GenDaq
        /// </summary>
        /// <param name="settings"> the resulted binary data</param>
        public GhsReturnValue GetCurrentSettings(out byte[] settings)
        {
            // Pre-incrementing the shared counter gives every request an id one higher than the
            // last one sent by this client.
            var jsonMsg = new ClientMessage("2.0", "GetCurrentSettings", ++m_iMessageId);
            var returnMsg = this.CreateSendAndReceiveMsg(jsonMsg);
            // The reply is checked for an overall status first, so the result fields below are
            // read only from a successful reply.
            var returnValue = this.ParseServerMessage(returnMsg);
            if (returnValue == GhsReturnValue.Ok)
            {
                // The reply is reparsed dynamically because ParseServerMessage only yields the
                // status, not the payload.
                dynamic result = JObject.Parse(returnMsg);
                uint size = result.result.Size;
                string base64data = result.result.Blob;
                // The settings arrive as Base64 text; malformed text makes
                // Convert.FromBase64String throw a FormatException instead of returning a status.
                settings = Convert.FromBase64String(base64data);
                // The status returned here is the GHSReturnValue inside the result object,
                // converted from the dynamic value, not the Ok seen above.
                return result.result.GHSReturnValue;
            }
            else
            {
                // The out parameter must be assigned on every path, so a failed call yields null
                // alongside the error status.
                settings = null;
                return returnValue;
            }
            
        }

        /// <summary>
        /// Set the current GenDaq settings
        /// </summary>
        public GhsReturnValue SetCurrentSettings(byte[] settings)
        {
            // A null settings array makes Convert.ToBase64String throw before anything is sent.
            var jsonMsg = new ClientMessage("2.0", "SetCurrentSettings", ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams()
                {
                    Blob = Convert.ToBase64String(settings),
                    Size = settings.Length
                }
            };
            var returnMsg = this.CreateSendAndReceiveMsg(jsonMsg);
            // Only the reply status is returned; the call carries no payload back.
            return this.ParseServerMessage(returnMsg);
        }

        /// <summary>
        /// Persist the current settings
        /// </summary>
        public GhsReturnValue PersistCurrentSettings()
        {
            // No parameters are attached; the server acts on whichever settings it currently
            // holds.
            var jsonMsg = new ClientMessage("2.0", "PersistCurrentSettings", ++m_iMessageId);
            var returnMsg = this.CreateSendAndReceiveMsg(jsonMsg);
            return this.ParseServerMessage(returnMsg);
        }

        /// <summary>
        /// Take the currect persisted settings and instructs the GenDaq to run them
        /// </summary>
        public GhsReturnValue ApplyPersistedSettings()
        {
            // Per the summary, this runs the stored settings, so it only reflects changes that
            // were persisted before it.
            var jsonMsg = new ClientMessage("2.0", "ApplyPersistedSettings", ++m_iMessageId);
            var returnMsg = this.CreateSendAndReceiveMsg(jsonMsg);
            return this.ParseServerMessage(returnMsg);
        }

        /// <summary>
        /// reads the current persisted configuration ID
        /// </summary>
        public GhsReturnValue GetPersistedConfigurationId(out int configurationId)
        {
            // An empty parameter object is attached even though the call takes no arguments.
            var jsonMsg = new ClientMessage("2.0", "GetPersistedConfigurationId", ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams()
            };
            var returnMsg = this.CreateSendAndReceiveMsg(jsonMsg);
            var returnValue = this.ParseServerMessage(returnMsg);
            if (returnValue == GhsReturnValue.Ok)
            {
                dynamic result = JObject.Parse(returnMsg);
                configurationId = result.result.ConfigurationId;
                return result.result.GHSReturnValue;
            }
            else
            {
                // On failure the id reads 0, so callers must check the status rather than treat 0
                // as a real id.
                configurationId = 0;
                return returnValue;
            }
        }

        /// <summary>
        /// sets the persisted configuration ID
        /// </summary>
        public GhsReturnValue SetPersistedConfiguration(int configurationId)
        {
            // The id is passed through unchecked; range rules are left to the server.
            var jsonMsg = new ClientMessage("2.0", "SetPersistedConfiguration", ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams()
                {
                    ConfigurationId = configurationId
                }
            };
            var returnMsg = this.CreateSendAndReceiveMsg(jsonMsg);
            return this.ParseServerMessage(returnMsg);
        }

        /// <summary>
        /// Retrieves the current configurationId
        /// </summary>
        /// <param name="configurationId">configuration ID</param>
        public GhsReturnValue GetCurrentConfigurationId(out int configurationId)
        {
            var jsonMsg = new ClientMessage("2.0", "GetCurrentConfigurationId", ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams()
            };
            var returnMsg = this.CreateSendAndReceiveMsg(jsonMsg);
            var returnValue = this.ParseServerMessage(returnMsg);
            if (returnValue == GhsReturnValue.Ok)
            {
                dynamic result = JObject.Parse(returnMsg);
                // Reads the same ConfigurationId field as the persisted-id call, but from the
                // reply to GetCurrentConfigurationId.
                configurationId = result.result.ConfigurationId;
                return result.result.GHSReturnValue;
            }
            else
            {
                configurationId = 0;
                return returnValue;
            }
        }

        /// <summary>
        /// Applies the given configuration
        /// </summary>
        /// <param name="configurationId">Configuration Id</param>
        public GhsReturnValue ApplyConfiguration(int configurationId)
        {
            // Like SetPersistedConfiguration, the id is the only parameter, and success is judged
            // solely by ParseServerMessage.
            var jsonMsg = new ClientMessage("2.0", "ApplyConfiguration", ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams()
                {
                    ConfigurationId = configurationId
                }
            };
            var returnMsg = this.CreateSendAndReceiveMsg(jsonMsg);
            return this.ParseServerMessage(returnMsg);
        }
        #endregion
    }
}
