/*
 * Wraps three JSON-RPC 2.0 configuration calls for the GenDaq client. Each method builds a
 * ClientMessage with a fresh id and its own parameters, sends it through CreateSendAndReceiveMsg,
 * and checks the reply with ParseServerMessage. The two query methods read result fields from the
 * reply JSON only when that check yields Ok. Otherwise they fill their out values with defaults
 * and return the parsed status.
 */
using System;
using System.Collections.Concurrent;
using System.Net.Sockets;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using GenDaq.Api.Enums;
using GenDaq.Api.Models;

namespace GenDaq.Api
{
    internal partial class GenDaqClient : IDisposable
    {

        /// <summary>
        /// Reads how many configurations the given section holds; total is 0 whenever
        /// ParseServerMessage reports anything other than Ok.
        /// </summary>
        public GhsReturnValue GetNumberOfConfigurations(GhsConfigurationType configurationType, out int total)
        {
            string strJsonRPC = "2.0";
            string strMethod = "GetNumberOfConfigurations";

            // Each request pre-increments m_iMessageId, so every call carries a new id;
            // concurrent callers would share this counter unsynchronised.
            ClientMessage clientMessage = new ClientMessage(strJsonRPC, strMethod, ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams() { Section = configurationType }
            };
            string strAnswer = CreateSendAndReceiveMsg(clientMessage);
            GhsReturnValue ghsRetVal = ParseServerMessage(strAnswer);
            if (ghsRetVal == GhsReturnValue.Ok)
            {
                // The reply is parsed a second time as dynamic, so result members are resolved by
                // name only at run time, and a missing or mistyped field shows up only when it is
                // converted to the out type.
                dynamic jResult = JObject.Parse(strAnswer);
                total = jResult.result.TotalConfigurations;
                // Returns the GHSReturnValue carried inside the result rather than the Ok from
                // ParseServerMessage, so the caller can still receive a non-Ok status here.
                return jResult.result.GHSReturnValue;
            }
            total = 0;
            return ghsRetVal;
        }
        /// <summary>
        /// Looks up one configuration by section and id; on a non-Ok status all six outputs are
        /// still assigned, as empty strings and Incompatible.
        /// </summary>
        public GhsReturnValue GetConfigurationInformation(GhsConfigurationType configurationType, int configurationId, out string mainframeType, out string acquisitionBoards, out string description, out GhsHWCompatibility hwCompatibility, out string wiringPath, out string schematicPath)
        {
            string strJsonRPC = "2.0";
            string strMethod = "GetConfigurationInformation";

            ClientMessage clientMessage = new ClientMessage(strJsonRPC, strMethod, ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams() { Section = configurationType, ConfigurationId = configurationId }
            };
            string strAnswer = CreateSendAndReceiveMsg(clientMessage);
            GhsReturnValue ghsRetVal = ParseServerMessage(strAnswer);
            if (ghsRetVal == GhsReturnValue.Ok)
            {
                dynamic jResult = JObject.Parse(strAnswer);
                mainframeType = jResult.result.Mainframe;
                acquisitionBoards = jResult.result.Boards;
                description = jResult.result.Description;
                hwCompatibility = jResult.result.HWCompatibility;
                wiringPath = jResult.result.WiringPath;
                schematicPath = jResult.result.SchematicPath;
                return jResult.result.GHSReturnValue;
            }
            mainframeType = String.Empty;
            acquisitionBoards = String.Empty;
            description = String.Empty;
            hwCompatibility = GhsHWCompatibility.Incompatible;
            wiringPath = String.Empty;
            schematicPath = String.Empty;
            return ghsRetVal;
        }
        /// <summary>
        /// Sends the id, name and description without a Section and returns only the parsed status,
        /// since no result fields are read.
        /// </summary>
        public GhsReturnValue SaveConfiguration(int configurationId, string configurationName, string description)
        {
            string strJsonRPC = "2.0";
            string strMethod = "SaveConfiguration";

            ClientMessage clientMessage = new ClientMessage(strJsonRPC, strMethod, ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams() { ConfigurationId = configurationId, ConfigurationName = configurationName, Description = description}
            };
            string strAnswer = CreateSendAndReceiveMsg(clientMessage);
            return ParseServerMessage(strAnswer);
        }

    }

}
