/*
 * Abstract base of a wall connection: it holds a wall, a branch wall, a distribution length and an
 * untyped element list, and each subclass decides in AddElement which objects it takes into that
 * list.
 */
#region using directives

using System;
using System.Collections.Generic;

#endregion

namespace alraNor.Anschluesse
{
    [Serializable]
    public abstract class Anschluss
    {
        #region Beziehungen

        protected List<object> anschlussElemente = new List<object>();

        #endregion 

        #region Members

        protected Wand wand;
        protected AbgehendeWand aWand;
        protected double verteilungsLaenge;

        #endregion 

        #region Members-Properties

        public Wand Wand
        {
            get { return wand; }
            set { wand = value; }
        }

        public List<object> AnschlussElemente
        {
            get { return anschlussElemente;}
        }

        #endregion 

        public abstract void AddElement(object element);
    }
}
