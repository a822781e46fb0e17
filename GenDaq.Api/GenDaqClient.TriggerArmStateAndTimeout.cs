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
        /// <summary>Get the current Arm state of the system.</summary>
        /// <param name="state">The arm state.</param>
        /// <returns>The return value.</returns>
        public GhsReturnValue GetTriggerArmState(out GhsTriggerArmState state)
        {
            // Create a message object with method and parameters.
            ClientMessage request = new ClientMessage("2.0", "GetTriggerArmState", ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams()
            };

            // Serialize the message object to a string and send it to our server
            // side object.
            string response = CreateSendAndReceiveMsg(request);

            // Parse the server side objects response.
            GhsReturnValue retVal = ParseServerMessage(response);
            // The payload is only read when the reply parses as Ok; on any other code the response
            // may lack a result object, so touching result.result here would throw at run time
            // through the dynamic binder.
            if (retVal == GhsReturnValue.Ok)
            {
                dynamic result = JObject.Parse(response);
                // The numeric TriggerArmState field is cast straight to the enum with no range
                // check, so an unknown server value yields an undefined enum member rather than an
                // error.
                state = (GhsTriggerArmState)result.result.TriggerArmState;
                // The returned code comes from result.GHSReturnValue in the payload, not from
                // retVal, so a reply can pass ParseServerMessage as Ok and still report a
                // different status here.
                return (GhsReturnValue)result.result.GHSReturnValue;
            }

            // Set default value in case of error.
            state = GhsTriggerArmState.Armed;

            // On failure the out value is Armed, so callers must check the return code before
            // trusting state; Armed here does not mean the system is armed.
            return retVal;
        }

        /// <summary>Gets the sweep trigger mode.</summary>
        /// <param name="slotId">The slot identifier.</param>
        /// <param name="mode">The mode.</param>
        /// <returns>The return value.</returns>
        public GhsReturnValue GetSweepTriggerMode(char slotId, out GhsSweepTriggerMode mode)
        {
            // Create a message object with method and parameters.
            ClientMessage request = new ClientMessage("2.0", "GetSweepTriggerMode", ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams()
                {
                    SlotId = slotId.ToString()
                }
            };

            // Serialize the message object to a string and send it to our server
            // side object.
            string response = CreateSendAndReceiveMsg(request);

            // Parse the server side objects response.
            GhsReturnValue retVal = ParseServerMessage(response);
            // Same guard as above: the sweep mode is only parsed from an Ok reply, since error
            // replies are not assumed to carry a result.
            if (retVal == GhsReturnValue.Ok)

            {
                dynamic result = JObject.Parse(response);
                // Cast without validation; a mode value the enum does not define passes through
                // unchanged.
                mode = (GhsSweepTriggerMode)result.result.SweepTriggerMode;
                return (GhsReturnValue)result.result.GHSReturnValue;
            }

            // Set default value in case of error.
            mode = GhsSweepTriggerMode.FirstTrigger;

            // FirstTrigger is only a placeholder for the out parameter on error; it is not the
            // slot's real mode.
            return retVal;
        }

		/// <summary>Sets the sweep trigger mode.</summary>
		/// <param name="slotId">The slot identifier.</param>
		/// <param name="mode">The mode.</param>
		/// <returns>The return value.</returns>
		public GhsReturnValue SetSweepTriggerMode(char slotId, GhsSweepTriggerMode mode)
        {
            // Create a message object with method and parameters.
            ClientMessage request = new ClientMessage("2.0", "SetSweepTriggerMode", ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams()
                {
                    SlotId = slotId.ToString(),
                    SweepTriggerMode = mode
                }
            };

            // Serialize the message object to a string and send it to our server
            // side object.
            string response = CreateSendAndReceiveMsg(request);

            // Parse the server side objects response.
            return ParseServerMessage(response);
        }

        /// <summary>Gets the state of the Timeout Trigger.</summary>
        /// <param name="enabled">The enabled state</param>
        /// <returns>The return value.</returns>
        public GhsReturnValue GetTimeoutTriggerEnabled(out bool enabled)
        {
            // Create a message object with method and parameters.
            ClientMessage request = new ClientMessage("2.0", "GetTimeoutTriggerEnabled", ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams()
            };

            // Serialize the message object to a string and send it to our server
            // side object.
            string response = CreateSendAndReceiveMsg(request);

            // Parse the server side objects response.
            GhsReturnValue retVal = ParseServerMessage(response);
            // The flag is read from the reply only after an Ok status so that a missing result
            // object cannot throw.
            if (retVal == GhsReturnValue.Ok)
            {
                dynamic result = JObject.Parse(response);
                // The setter sends Enable as 1 or 0, and this explicit bool conversion of the JSON
                // token is what turns the reply's Enable field back into true or false.
                enabled = (bool)result.result.Enable;
                // As in the other getters, the final status is the payload's GHSReturnValue, which
                // may differ from the Ok that ParseServerMessage reported.
                return (GhsReturnValue)result.result.GHSReturnValue;
            }

            // Set default value in case of error.
            enabled = false;

            // On error enabled is false, which cannot be told apart from a real disabled state
            // without the return code.
            return retVal;
        }

        /// <summary>Sets the Timeout Trigger enable.</summary>
        /// <param name="enabled">The enabled state</param>
        /// <returns>The return value.</returns>
        public GhsReturnValue SetTimeoutTriggerEnabled(bool enabled)
        {
            // Create a message object with method and parameters.
            ClientMessage request = new ClientMessage("2.0", "SetTimeoutTriggerEnabled", ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams()
                {
                    Enable = enabled ? 1 : 0
                }
            };

            // Serialize the message object to a string and send it to our server
            // side object.
            string response = CreateSendAndReceiveMsg(request);

            // Parse the server side objects response.
            return ParseServerMessage(response);
        }

        /// <summary>Gets the time for the Timeout Trigger.</summary>
        /// <param name="time">The time</param>
        /// <returns>The return value.</returns>
        public GhsReturnValue GetTimeoutTriggerTime(out double time)
        {
            // Create a message object with method and parameters.
            ClientMessage request = new ClientMessage("2.0", "GetTimeoutTriggerTime", ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams()
            };

            // Serialize the message object to a string and send it to our server
            // side object.
            string response = CreateSendAndReceiveMsg(request);

            // Parse the server side objects response.
            GhsReturnValue retVal = ParseServerMessage(response);
            // Time is only parsed from an Ok reply; other replies leave the out value at its
            // default below.
            if (retVal == GhsReturnValue.Ok)
            {
                dynamic result = JObject.Parse(response);
                // The time is taken as a double exactly as the server sends it; no unit conversion
                // or range check is done on this side.
                time = (double)result.result.Time;
                return (GhsReturnValue)result.result.GHSReturnValue;
            }

            // Set default value in case of error.
            time = 0;

            // A time of 0 on error looks like a valid setting, so the return code decides whether
            // time is meaningful.
            return retVal;
        }

        /// <summary>Sets the time for the Timeout Trigger.</summary>
        /// <param name="time">The time</param>
        /// <returns>The return value.</returns>
        public GhsReturnValue SetTimeoutTriggerTime(double time)
        {
            // Create a message object with method and parameters.
            ClientMessage request = new ClientMessage("2.0", "SetTimeoutTriggerTime", ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams()
                {
                    Time = time
                }
            };

            // Serialize the message object to a string and send it to our server
            // side object.
            string response = CreateSendAndReceiveMsg(request);

            // Parse the server side objects response.
            return ParseServerMessage(response);
        }
    }
}
