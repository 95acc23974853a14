/*
 * Undo memento that maps clones of clsMatte, clsAnschlussVerteilung and clsUKorbVerteilung objects
 * to the Position of each original object. Only the keys of the passed Hashtable are read; its
 * values are not used. Keys of any other type are skipped.
 */
using System;
using System.Collections;
using zenlalixToolBox7.Memento;

namespace raltaVia.Undo
{
    public class PositionierungsMemento : IMemento
    {
        private Hashtable positionierungsMemento;

        public PositionierungsMemento(Hashtable posMem)
        {
            positionierungsMemento = new Hashtable();

            foreach (Object obj in posMem.Keys)
            {
                if (obj is clsMatte)
                {
                    clsMatte orgMatte = (clsMatte)obj;
                    // Position is read from the original rather than from the clone; Hashtable.Add
                    // throws if an equal key is already present.
                    positionierungsMemento.Add((clsMatte)orgMatte.Clone(), orgMatte.Position);
                }
                if (obj is clsAnschlussVerteilung)
                {
                    clsAnschlussVerteilung orgAnschlussVert = (clsAnschlussVerteilung)obj;
                    positionierungsMemento.Add((clsAnschlussVerteilung)orgAnschlussVert.Clone(), orgAnschlussVert.Position);
                }
                if (obj is clsUKorbVerteilung)
                {
                    clsUKorbVerteilung orgDistanzVert = (clsUKorbVerteilung)obj;
                    positionierungsMemento.Add((clsUKorbVerteilung)orgDistanzVert.Clone(), orgDistanzVert.Position);
                }
            }
        }

        public Hashtable getState()
        {
            return positionierungsMemento;
        }
    }
}
