/*
 * Defines the exception type the services raise, which pairs a numeric error code with an HRESULT,
 * and the enums whose values fill ErrorCode; DerivedAgentException turns its typed code into that
 * number with Convert.ToInt32.
 */
using System;

namespace AgentFramework
{
    public class AgentException : Exception
    {
        public AgentException(int errorCode, int hresult)
            : this(errorCode, hresult, null)
        {
        }

        public AgentException(int errorCode, int hresult, string message)
            : base(message)
        {
            ErrorCode = errorCode;
            // Sets the inherited Exception.HResult, so catch sites and interop see the caller's
            // HRESULT.
            HResult = hresult;
        }

        public int ErrorCode { get; private set; }
    }

    /// <summary>
    /// Base of every service exception; the typed code is kept as its number in ErrorCode.
    /// </summary>
    public class DerivedAgentException<TCode> : AgentException
    {
        public DerivedAgentException(TCode errorCode, int hresult)
            : base(Convert.ToInt32(errorCode), hresult)
        {
        }
    }

    public enum AgentErrorCode
    {
        eerror_general_error = 1,
        OtherError = 2
    }

    public enum ControllerErrorCode
    {
        OtherError = 2
    }

    public enum PlatformErrorCode
    {
    }
}
