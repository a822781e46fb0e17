/*
 * Exception carrying a GhsReturnValue, using the enum member's name as its message.
 */
using GenDaq.Api.Enums;
using System;

namespace GenDaq.Api
{
    public class GhsApiException : Exception
    {
        private GhsReturnValue m_ReturnValue;

        /// <summary>
        /// Enum.GetName yields null for an undefined value, leaving the default message.
        /// </summary>
        public GhsApiException(GhsReturnValue returnValue) : base(Enum.GetName(typeof(GhsReturnValue), returnValue))
        {
            m_ReturnValue = returnValue;
        }

        public GhsReturnValue ReturnValue
        {
            get
            {
                return m_ReturnValue;
            }
        }
    }
}
