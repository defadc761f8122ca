/*
 * Serializable exception that carries only a message string.
 */
using System;
using System.Runtime.Serialization;

namespace LorlaLio.BF2.Server {
	[Serializable]
	public class SessionException : Exception {
		public SessionException(string Message) : base(Message) {
		}

		/// <summary>
		/// Runtime serialization calls this constructor to rebuild the exception from stored data.
		/// </summary>
		protected SessionException(SerializationInfo info, StreamingContext context) : base(info, context) {
		}
	}
}
