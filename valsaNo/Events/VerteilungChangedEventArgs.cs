/*
 * Passes one Matte to event handlers; the constructor stores it and the property exposes it
 * read-only.
 */
using System;

using alraNor;

namespace valsaNo.Events {
    public class VerteilungChangedEventArgs : EventArgs {
        private Matte matte;
        public Matte Matte { get { return matte; } }
        public VerteilungChangedEventArgs(Matte matte) {
            this.matte = matte;
        }
    }
}
