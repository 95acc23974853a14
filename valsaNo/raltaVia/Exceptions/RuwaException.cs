/*
 * Exception type derived from ApplicationException; its constructors only forward the message and
 * inner exception to the base.
 */
using System;

namespace raltaVia.Exceptions {
    public class RuwaException : ApplicationException {
        public RuwaException() : base() { }
        public RuwaException(string message) : base(message) { }
        public RuwaException(string message, Exception inner) : base(message, inner) { }
    }
}
