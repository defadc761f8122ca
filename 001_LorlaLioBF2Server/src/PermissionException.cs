using System;

namespace LorlaLio.BF2.Server
{
    public class PermissionException : Exception
    {
        public PermissionException(string Message) : base(Message) { }
    }
}
