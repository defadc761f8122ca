/*
 * Declares a serializable exception that carries only a message supplied by the caller.
 */
using System;
using System.Runtime.Serialization;

namespace LorlaLio.BF2.Server
{
    [Serializable]
    public class PermissionException : Exception
    {
        public PermissionException(string Message) : base(Message) { }

        /// <summary>
        /// Rebuilds the exception from its serialized state during formatter-based deserialization.
        /// </summary>
        protected PermissionException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
