// A touch the screen cannot take (no such control, a disabled button, no dialog open ...); the app itself is not at fault.
using System;

namespace AndroidHost
{
    public class TouchException : Exception
    {
        public TouchException(string message) : base(message) { }
    }
}
