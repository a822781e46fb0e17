using System;
using Newtonsoft.Json.Linq;
using GenDaq.Api.Enums;
using GenDaq.Api.Models;
using System.Net.WebSockets;
using System.Net.Http.Headers;

namespace GenDaq.Api
{
    internal partial class GenDaqClient : IDisposable
    {
        #region GetChannelName
        #region DOC
        /// <summary>
        /// Gets a channel's name.  GenDaqUI allows the user to set a channel name which can be used as a more intutive identifier 
        /// (ex: "Port 1 Drum Pressure", "Reactor 3A Setpoint")
        /// </summary>
        /// <param name="slotId">Slot ID</param>
        /// <param name="channelIndex">Channel Index</param>
        /// <param name="channelType">Channel Type</param>
        /// <param name="channelName">[OUT] Channel name</param>
        /// <returns> <see cref="GhsReturnValue"/> </returns>
        #endregion
        /// <exclude/>
        public GhsReturnValue GetChannelName(char slotId, int channelIndex, GhsChannelType channelType,
            out string channelName)
        {
            // Each request takes the next number from the shared counter before sending, so ids
            // increase by one per call on this client, for example 7, 8, 9.
            ClientMessage oClientMessage = new ClientMessage("2.0", "GetChannelName", ++m_iMessageId);
            oClientMessage.MessageParams = new ClientMessageParams()
            {
                SlotId = slotId.ToString(),
                ChannelIndex = channelIndex,
                ChannelType = channelType,
            };
            string response = CreateSendAndReceiveMsg(oClientMessage);
            GhsReturnValue ret = ParseServerMessage(response);
            if (GhsReturnValue.Ok == ret)
            {
                dynamic jobj = JObject.Parse(response);
                // The reply is parsed twice: ParseServerMessage only yields the status, and the
                // payload fields are read here from the same response text through dynamic
                // binding.
                channelName = jobj.result.ChannelName;
                // The status inside the result object replaces the first one, so a call that
                // passed the first check can still return a non-Ok value. Callers must check the
                // returned value before trusting channelName.
                ret = (GhsReturnValue)jobj.result.GHSReturnValue;
            }
            else
            {
                // Out parameters must be assigned on every path, so on a non-Ok status the name is
                // set to an empty string instead of being left unset.
                channelName = string.Empty;
            }

            return ret;
        }
        #endregion

        #region SetChannelName
        #region DOC
        /// <summary>
        /// Sets a channel's name.  GenDaqUI allows the user to set a channel name which can be used as a more intutive identifier 
        /// 
        /// (ex: "Port 1 Drum Pressure", "Reactor 3A Setpoint")
        /// This api allows the caller to set the custom channel name
        /// </summary>
        /// <param name="slotId">Slot Id</param>
        /// <param name="channelIndex">Channel Index</param>
        /// <param name="channelType">Channel Type</param>
        /// <param name="channelName">Channel Name</param>
        /// <returns> <see cref="GhsReturnValue"/> </returns>
        #endregion
        /// <exclude/>
        public GhsReturnValue SetChannelName(char slotId, int channelIndex, GhsChannelType channelType,
            string channelName)
        {
            ClientMessage oClientMessage = new ClientMessage("2.0", "SetChannelName", ++m_iMessageId);
            oClientMessage.MessageParams = new ClientMessageParams()
            {
                SlotId = slotId.ToString(),
                ChannelIndex = channelIndex,
                ChannelType = channelType,
                ChannelName = channelName,
            };
            string response = CreateSendAndReceiveMsg(oClientMessage);
            // Only the server status comes back here; no result fields are read for a set call.
            return ParseServerMessage(response);
        }
        #endregion

        #region GetChannelStorageEnabled
        #region DOC
        /// <summary>
        /// Gets whether a channel is enabled for data storage to file
        /// </summary>
        /// <param name="slotId">Slot Id</param>
        /// <param name="channelIndex">Channel Index</param>
        /// <param name="channelType">Channel Type</param>
        /// <param name="enabled">[OUT] channel storage enabled status</param>
        /// <returns> <see cref="GhsReturnValue"/> </returns>
        #endregion
        /// <exclude/>
        public GhsReturnValue GetChannelStorageEnabled(char slotId, int channelIndex, GhsChannelType channelType,
            out bool enabled)
        {
            ClientMessage oClientMessage = new ClientMessage("2.0", "GetChannelStorageEnabled", ++m_iMessageId);
            oClientMessage.MessageParams = new ClientMessageParams()
            {
                SlotId = slotId.ToString(),
                ChannelIndex = channelIndex,
                ChannelType = channelType,
            };
            string response = CreateSendAndReceiveMsg(oClientMessage);
            GhsReturnValue ret = ParseServerMessage(response);
            if (GhsReturnValue.Ok == ret)
            {
                // Enabled is bound through dynamic conversion, so a missing or non-boolean field
                // throws at runtime rather than yielding false.
                dynamic jobj = JObject.Parse(response);
                enabled = jobj.result.Enabled;
                // The result object's own status overrides the Ok from ParseServerMessage, so
                // enabled is meaningful only when the final returned value is Ok.
                ret = (GhsReturnValue)jobj.result.GHSReturnValue;
            }
            else
            {
                // On failure enabled is reported as false, which looks the same as a channel with
                // storage off, so the return value is what tells the two apart.
                enabled = false;
            }

            return ret;
        }
        #endregion

        #region SetChannelStorageEnabled
        #region DOC
        /// <summary>
        /// Sets whether a channel is enabled for data storage to file
        /// </summary>
        /// <param name="slotId">Slot Id</param>
        /// <param name="channelIndex">Channel Index</param>
        /// <param name="channelType">Channel Type</param>
        /// <param name="enabled">Channel storage to file is enabled</param>
        /// <returns> <see cref="GhsReturnValue"/> </returns>
        #endregion
        /// <exclude/>
        public GhsReturnValue SetChannelStorageEnabled(char slotId, int channelIndex, GhsChannelType channelType, bool enabled)
        {
            // The request carries storage enable as an integer, 1 for true and 0 for false, not as
            // a JSON boolean.
            int iEnabled = (enabled == true ? 1 : 0);

            ClientMessage oClientMessage = new ClientMessage("2.0", "SetChannelStorageEnabled", ++m_iMessageId);
            oClientMessage.MessageParams = new ClientMessageParams()
            {
                SlotId = slotId.ToString(),
                ChannelIndex = channelIndex,
                ChannelType = channelType,
                ChannelStorageEnable = iEnabled,
            };
            string response = CreateSendAndReceiveMsg(oClientMessage);
            return ParseServerMessage(response);
        }
        #endregion
    }
}
