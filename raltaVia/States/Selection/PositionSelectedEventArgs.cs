/*
 * Event data for PositionSelected, carrying the list of selected mats that PositionSelectionMode
 * passes after a click selects a mat.
 */
using System;
using System.Collections.Generic;

namespace raltaVia.States.Selection
{
    public class PositionSelectedEventArgs : EventArgs
    {
        private List<clsMatte> mattenInPosition;
        public PositionSelectedEventArgs(List<clsMatte> mattenInPosition)
        {
            this.mattenInPosition = mattenInPosition;
        }

        public List<clsMatte> MattenInPosition
        {
            get { return mattenInPosition; }
        }
    }
}
