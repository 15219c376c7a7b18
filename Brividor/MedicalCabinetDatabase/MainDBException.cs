/*
 * Defines a serializable exception type whose constructors forward their arguments unchanged to
 * System.Exception, adding no fields or behavior of its own.
 */
using System;

namespace Brividor.MedicalCabinetDatabase
{
    /// <summary>
    /// Together with the protected (info, context) constructor, this attribute lets formatter-based
    /// serialization rebuild the exception.
    /// </summary>
    [Serializable]
    public class MainDBException : System.Exception
    {

        #region constructors
        public MainDBException()
            : base() { }

        public MainDBException(string message)
            : base(message) { }

        /// <summary>
        /// The causing exception stays reachable through InnerException for code that catches this
        /// type.
        /// </summary>
        public MainDBException(string message, System.Exception inner)
            : base(message, inner) { }

        #region serialization support
        // This constructor is needed for serialization.
        protected MainDBException(System.Runtime.Serialization.SerializationInfo info,
                                        System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        { }

        #endregion
        
        #endregion

    }//class

}//namespace
