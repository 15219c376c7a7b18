/*
 * Exception type that carries only a message and an optional inner exception. The protected
 * constructor taking SerializationInfo and StreamingContext lets a Serializable instance be
 * restored by runtime serialization.
 */
using System;

namespace Brividor.Billing.BillingControlLibrary
{
    [Serializable]
    public class StopBecauseOfCodeException : Exception
    {
        public StopBecauseOfCodeException() { }
        public StopBecauseOfCodeException(string message) : base(message) { }
        public StopBecauseOfCodeException(string message, Exception inner) : base(message, inner) { }
        protected StopBecauseOfCodeException(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }
}
