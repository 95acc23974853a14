/*
 * Wraps one drawing element as an outline edge; pen, line type and layer read and write straight
 * through to that element. Clone gives the copy its own shallow copy of the element.
 */
using System;
using System.Reflection;

using norreRio;

namespace raltaVia
{
    public class clsUmrissKante : ICloneable
    {
        // outline edge
        private clsElement parallelElement;

        /// <summary>
        /// Leaves the element null, so Stift, LinienTyp and Folie throw NullReferenceException;
        /// ZeichnungsElement returns null.
        /// </summary>
        public clsUmrissKante()
        {}

        public clsUmrissKante(clsElement kante)
        {
            this.parallelElement = kante;       
        }

        #region ICloneable Members
        public object Clone()
        {
            clsUmrissKante kopie = new clsUmrissKante();
            // MemberwiseClone is protected, so it is called by reflection; the copy has the same
            // field values, and reference fields still point at the same objects.
            kopie.parallelElement = (parallelElement == null)
                ? null
                : (clsElement)typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(parallelElement, null);
            
            return kopie;
        }

        #endregion

        #region Properties

        public int Stift
        {
            get
            {
                return this.parallelElement.Stift;
            }
            set
            {
                this.parallelElement.Stift = value;
            }
        }

        public int LinienTyp
        {
            get
            {
                return this.parallelElement.LinienTyp;
            }
            set
            {
                this.parallelElement.LinienTyp = value;
            }
        }

        public int Folie
        {
            get
            {
                return this.parallelElement.Folie;
            }

            set
            {
                this.parallelElement.Folie = value;
            }
        }

        public clsElement ZeichnungsElement
        {
            get { return this.parallelElement; }
        }
        #endregion
    }
}
