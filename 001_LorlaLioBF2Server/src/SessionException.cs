using System;

namespace LorlaLio.BF2.Server {
	public class SessionException : Exception {
		public SessionException(string Message) : base(Message) {
		}
	}
}
