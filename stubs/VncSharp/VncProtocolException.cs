// Stand-in for VncSharp.VncProtocolException (the VncSharp VNC viewer library, which no
// registry serves): the error RemoteDesktop.Connect throws when the VNC host can't be reached
// or doesn't answer as a VNC server. frmVNC shows its Message in its own message box.
using System;

namespace VncSharp
{
    public class VncProtocolException : ApplicationException
    {
        public VncProtocolException(string message) : base(message) { }

        public VncProtocolException(string message, Exception inner) : base(message, inner) { }
    }
}
