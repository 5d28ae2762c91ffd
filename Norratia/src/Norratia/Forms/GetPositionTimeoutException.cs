/*
 * An exception type that carries no message, inner exception or extra data.
 */
namespace Norratia.Forms
{
    using System;

    public class GetPositionTimeoutException : Exception
    {
        public GetPositionTimeoutException()
        {

        }
    }
}
