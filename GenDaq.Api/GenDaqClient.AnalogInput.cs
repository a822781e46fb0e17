using System;
using GenDaq.Api.Enums;
using GenDaq.Api.Models;
using Newtonsoft.Json.Linq;

namespace GenDaq.Api
{
    // ReSharper disable once InconsistentNaming
    // ReSharper restore InconsistentNaming
    internal partial class GenDaqClient : IDisposable
    {
        #region 9/19/2022 Analog Input V2.0.9 - Added GetInputCoupling,  SetInputCoupling, GetSpanAndOffset, SetSpanAndOffset, GetFilterTypeAndFrequency and SetFilterTypeAndFrequency

        /*******************************************************************************
            GetInputCoupling - Get GenDaq input coupling.         
            We are defining Valid Slot and Channel number as follows:
            For GenDaq Jr and GenDaq the slotId is always 0 and channel is 0 - 15
            For GenDAQ-XT Slot ID will be either A, B , C or D for channel are 0 - 15
        *******************************************************************************/
        public GhsReturnValue GetInputCoupling(char slotId, int channelIndex, out GhsInputCoupling inputCoupling)
        {
            // Build the message string
            //*************************
            var clientMessage = new ClientMessage("2.0", 
                "GetInputCoupling", ++m_iMessageId) {
                MessageParams = new ClientMessageParams {
                    SlotId = slotId.ToString(),
                    ChannelIndex = channelIndex
                }
            };

            // Send the message
            //*****************
            string responseString = CreateSendAndReceiveMsg(clientMessage);

            // Parse the response
            //*******************
            var retVal = ParseServerMessage(responseString);
            // The response is parsed twice: ParseServerMessage checks the envelope, and only on Ok
            // is the raw string parsed again to reach the result fields.
            if (retVal == GhsReturnValue.Ok)
            {
                //SUCCESS, however, there is more to do to parse the message  
                dynamic serverMessage = JObject.Parse(responseString);
                // The cast does not check that the server's number is a defined GhsInputCoupling
                // member; an undefined number comes back as an unnamed enum value.
                inputCoupling = (GhsInputCoupling)serverMessage.result.InputCoupling;
                // The returned status is the one inside the result object, which can differ from
                // the Ok envelope status already checked.
                return (GhsReturnValue)serverMessage.result.GHSReturnValue;
            }
            // Current is assigned only because an out parameter must be set on every path; it is
            // not read from the device.
            inputCoupling = GhsInputCoupling.Current;
            // On failure the caller receives the envelope status from ParseServerMessage, not a
            // result-level code.
            return retVal;
        }

        /*******************************************************************************
            SetInputCoupling - Set the GenDaq input coupling.         
        *******************************************************************************/
        public GhsReturnValue SetInputCoupling(char slotId, int channelIndex, GhsInputCoupling inputCoupling)
        {
            //*************************
            // Build the message string
            //*************************
            var clientMessage = new ClientMessage("2.0", 
                "SetInputCoupling", ++m_iMessageId) {
                MessageParams = new ClientMessageParams {
                    ChannelIndex = channelIndex,
                    SlotId = slotId.ToString(),
                    InputCoupling = inputCoupling
                }
            };
            //*****************
            // Send the message
            //*****************
            string responseString = CreateSendAndReceiveMsg(clientMessage);
            //*******************
            // Parse the response
            //*******************
            return ParseServerMessage(responseString);
        }

        /*******************************************************************************
            GetSpanAndOffset - Get the Span and Offset for the specified channel in the specified module
            Valid Slot and Channel number:
            For GenDaq Jr and GenDaq the slotId is always 0 and channel is 0 - 15
            For GenDAQ-XT Slot ID will be either A, B , C or D for channel are 0 - 15
        *******************************************************************************/
        public GhsReturnValue GetSpanAndOffset(char slotId, int channelIndex, out double span, out double offset)
        {
            //*************************
            // Build the message string
            //*************************
            var clientMessage = new ClientMessage("2.0",
                "GetSpanAndOffset", ++m_iMessageId) {
                MessageParams = new ClientMessageParams {
                    SlotId = slotId.ToString(),
                    ChannelIndex = channelIndex
                }
            };
            //*****************
            // Send the message
            //*****************
            string responseString = CreateSendAndReceiveMsg(clientMessage);
            //*******************
            // Parse the response
            //*******************
            var retVal = ParseServerMessage(responseString);
            // The out parameters are filled only from the response body after the envelope status
            // is Ok; on any other status the method returns that status unchanged and the outputs
            // get fixed placeholder values instead.
            if (retVal == GhsReturnValue.Ok)
            {
                //SUCCESS, however, there is more to do to parse the message  
                dynamic serverMessage = JObject.Parse(responseString);
                // The dynamic JSON values are converted to double on assignment, so a missing or
                // non-numeric Span or Offset field throws at run time rather than returning an
                // error code.
                span = serverMessage.result.Span;
                offset = serverMessage.result.Offset;
                // Even when the envelope parsed as Ok, the value handed back is the server's own
                // GHSReturnValue from the result object, so a device-level failure still reaches
                // the caller here while span and offset have already been set.
                return (GhsReturnValue)serverMessage.result.GHSReturnValue;
            }
            // These zeros are placeholders for a failed call, not a real reading; callers should
            // check the return value before using span or offset.
            span = 0.0;
            offset = 0.0;
            return retVal;
        }

        /*******************************************************************************
            SetSpanAndOffset - Set the Span and Offset for the specified channel in the specified module
            Valid Slot and Channel number:
            For GenDaq Jr and GenDaq the slotId is always 0 and channel is 0 - 15
            For GenDAQ-XT Slot ID will be either A, B , C or D for channel are 0 - 15
        *******************************************************************************/
        public GhsReturnValue SetSpanAndOffset(char slotId, int channelIndex, double span, double offset)
        {
            //*************************
            // Build the message string
            //*************************
            var clientMessage = new ClientMessage("2.0",
                "SetSpanAndOffset", ++m_iMessageId) {
                MessageParams = new ClientMessageParams {
                    ChannelIndex = channelIndex,
                    SlotId = slotId.ToString(),
                    Span = span,
                    Offset = offset
                }
            };
            //*****************
            // Send the message
            //*****************
            string responseString = CreateSendAndReceiveMsg(clientMessage);
            //*******************
            // Parse the response
            //*******************
            return ParseServerMessage(responseString);
        }

        /*******************************************************************************
            GetFilterTypeAndFrequency - Get the filter type and frequency for the specified input range
              for the device installed in the specified channel.
              Valid Slot and Channel number:
              For GenDaq Jr and GenDaq the slotId is always 0 and channel is 0 - 15
              For GenDAQ-XT Slot ID will be either A, B , C or D for channel are 0 - 15
        *******************************************************************************/
        public GhsReturnValue GetFilterTypeAndFrequency(char slotId, int channelIndex, out GhsFilterType filterType,
            out double frequency)
        {
            //*************************
            // Build the message string
            //*************************
            var clientMessage = new ClientMessage("2.0", 
                "GetFilterTypeAndFrequency", ++m_iMessageId) {
                MessageParams = new ClientMessageParams {
                    SlotId = slotId.ToString(),
                    ChannelIndex = channelIndex
                }
            };

            //*****************
            // Send the message
            //*****************
            string responseString = CreateSendAndReceiveMsg(clientMessage);

            //*******************
            // Parse the response
            //*******************
            var retVal = ParseServerMessage(responseString);
            // Same two-stage check as the other getters: the envelope status first, then the
            // result fields and the server's GHSReturnValue.
            if (retVal == GhsReturnValue.Ok)
            {
                //SUCCESS, however, there is more to do to parse the message  
                dynamic serverMessage = JObject.Parse(responseString);
                // Frequency is read before FilterType; if the FilterType conversion throws,
                // frequency has already been assigned but the method does not return normally.
                frequency = serverMessage.result.Frequency;
                // The numeric FilterType is cast straight to the enum, so a number the enum does
                // not define is passed through as an unnamed value rather than rejected.
                filterType = (GhsFilterType) serverMessage.result.FilterType;
                return (GhsReturnValue)serverMessage.result.GHSReturnValue;
            }
            // BandPass here only satisfies the out rule on failure and does not describe the
            // channel's filter.
            filterType = GhsFilterType.BandPass;
            frequency = 0.0;
            return retVal;
        }

        /*******************************************************************************
            SetFilterTypeAndFrequency - Set the filter type and frequency for the specified
            input range for the device installed in the specified channel.
            Valid Slot and Channel number:
            For GenDaq Jr and GenDaq the slotId is always 0 and channel is 0 - 15.
            For GenDAQ-XT Slot ID will be either A, B , C or D for channel are 0 - 15.
        *******************************************************************************/
        public GhsReturnValue SetFilterTypeAndFrequency(char slotId, int channelIndex, GhsFilterType filterType,
            double frequency)
        {
            //*************************
            // Build the message string
            //*************************
            var clientMessage = new ClientMessage("2.0", 
                "SetFilterTypeAndFrequency", ++m_iMessageId) {
                MessageParams = new ClientMessageParams {
                    ChannelIndex = channelIndex,
                    SlotId = slotId.ToString(),
                    FilterType = filterType,
                    Frequency = frequency
                }
            };

            //*****************
            // Send the message
            //*****************
            string responseString = CreateSendAndReceiveMsg(clientMessage);
            
            //*******************
            // Parse the response
            //*******************
            return ParseServerMessage(responseString);
        }
        #endregion
    }
}
