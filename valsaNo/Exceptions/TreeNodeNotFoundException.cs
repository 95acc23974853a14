/*
 * Exception type with the three usual constructors, each passing its arguments straight to
 * ApplicationException and adding no state.
 */
using System;

namespace valsaNo.Exceptions {
    public class TreeNodeNotFoundException : ApplicationException {
        public TreeNodeNotFoundException() : base() { }
        public TreeNodeNotFoundException(string message) : base(message) { }
        public TreeNodeNotFoundException(string message, Exception inner) : base(message, inner) { }
    }
}
