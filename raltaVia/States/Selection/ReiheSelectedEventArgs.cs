/*
 * Event data for ReiheSelected, carrying the clsMattenReihe that ReiheSelectionMode builds from
 * the selected mats.
 */
using System;

namespace raltaVia.States.Selection
{
    public class ReiheSelectedEventArgs : EventArgs
    {
        private clsMattenReihe mattenReihe;

        public ReiheSelectedEventArgs(clsMattenReihe mattenReihe)
        {
            this.mattenReihe = mattenReihe;
        }

        public clsMattenReihe MattenReihe
        {
            get { return mattenReihe; }
        }
    }
}
