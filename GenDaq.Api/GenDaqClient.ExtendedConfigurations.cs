/*
 * Wraps two configuration calls as request/reply messages sent through the client's shared
 * send-and-receive path. Each call builds a message with the next message id and sends it. The
 * reply's status code is then checked. Only the configuration query reads fields from the reply,
 * and only when that code is Ok.
 */
using System;
using System.Runtime.CompilerServices;
using GenDaq.Api.Enums;
using GenDaq.Api.Models;
using Newtonsoft.Json.Linq;

namespace GenDaq.Api
{
    partial class GenDaqClient
    {
        /// <inheritdoc />
        public GhsReturnValue GetExtendedConfigurationInformation(GhsConfigurationType configurationType,
                                                          int configurationId, out string mainframeType,
                                                          out string boards,
                                                          out string name, out string description,
                                                          out GhsHWCompatibility hwCompatibility,
                                                          out string wiringPath, out string schematicPath,out int baseConfiguration)
        {

            // The shared message counter is incremented before use, so each request carries an id
            // one higher than the previous request from this client.
            ClientMessage message = new ClientMessage("2.0", nameof(GetExtendedConfigurationInformation), ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams()
                {
                    Section = configurationType,
                    ConfigurationId = configurationId
                }
            };

            var result = CreateSendAndReceiveMsg(message);


            // The reply is only read for data when this code is Ok; any other code skips all JSON
            // parsing.
            var returnValue = ParseServerMessage(result);
            if (returnValue == GhsReturnValue.Ok)
            {
                // Fields are read by name through dynamic binding, so conversion to string, enum
                // and int happens at run time.
                dynamic jsonConfig = JObject.Parse(result);
                mainframeType = jsonConfig.result.Mainframe;
                boards = jsonConfig.result.Boards;
                description = jsonConfig.result.Description;
                hwCompatibility = jsonConfig.result.HWCompatibility;
                wiringPath = jsonConfig.result.WiringPath;
                schematicPath = jsonConfig.result.SchematicPath;
                name = jsonConfig.result.Name;
                baseConfiguration = jsonConfig.result.BaseConfiguration;
                // The code returned is the one inside the reply's result object, so a reply that
                // parses as Ok can still report another code here.
                return jsonConfig.result.GHSReturnValue;
            }
            else
            {
                // Every out parameter must be assigned on this path too, so neutral defaults are
                // set before the failure code is returned.
                mainframeType = String.Empty;
                boards = String.Empty;
                description = String.Empty;
                hwCompatibility = GhsHWCompatibility.Incompatible;
                wiringPath = String.Empty;
                schematicPath = String.Empty;
                name = String.Empty;
                baseConfiguration = 0;

                return returnValue;
            }

        }
        //RemoveUserConfiguration
        /// <inheritdoc />
        public GhsReturnValue RemoveUserConfiguration(char slotId)
        {

            ClientMessage message = new ClientMessage("2.0", nameof(RemoveUserConfiguration), ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams()
                {
                    SlotId=slotId.ToString()
                }
            };
            var result = CreateSendAndReceiveMsg(message);
            // No result fields are read here, so the parsed status is the whole outcome.
            return ParseServerMessage(result);
        }
    }
}
