/*
 * Undo memento that stores clones of clsMatte, clsAnschlussVerteilung and clsUKorbVerteilung
 * objects from a mixed list, keeping their order; getState returns the stored ArrayList.
 */
using System;
using System.Collections;
using zenlalixToolBox7.Memento;

namespace raltaVia.Undo
{
    public class AttributMemento : IMemento
    {
        private ArrayList mattenAttributMemento = new ArrayList();

        public AttributMemento(ArrayList list)
        {
            foreach (Object obj in list)
            {
                // Each object is tested against all three types, and objects of any other type are
                // left out, so the stored list can be shorter than the input; for example, three
                // inputs that include one string give two entries.
                if (obj is clsMatte)
                {
                    clsMatte orgMatte = (clsMatte)obj;
                    mattenAttributMemento.Add((clsMatte)orgMatte.Clone());
                }
                if (obj is clsAnschlussVerteilung)
                {
                    clsAnschlussVerteilung orgAnschlussVert = (clsAnschlussVerteilung)obj;
                    mattenAttributMemento.Add((clsAnschlussVerteilung)orgAnschlussVert.Clone());
                }
                if (obj is clsUKorbVerteilung)
                {
                    clsUKorbVerteilung orgDistanzVert = (clsUKorbVerteilung)obj;
                    mattenAttributMemento.Add((clsUKorbVerteilung)orgDistanzVert.Clone());
                }
            }
        }

        public ArrayList getState()
        {
            return mattenAttributMemento;
        }
    }
}
