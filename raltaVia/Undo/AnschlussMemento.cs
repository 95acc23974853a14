/*
 * Undo memento for clsAnschlussVerteilung entries. The constructor builds a new list of each
 * entry's Clone in the same order, so later adds or removals on the passed list do not change it.
 * getState returns the stored list.
 */
using System.Collections.Generic;
using zenlalixToolBox7.Memento;

namespace raltaVia.Undo
{
    public class AnschlussMemento : IMemento
    {
        private List<clsAnschlussVerteilung> anschlussMemento;

        public AnschlussMemento(List<clsAnschlussVerteilung> anschlMem)
        {
            anschlussMemento = new List<clsAnschlussVerteilung>();
            
            foreach (clsAnschlussVerteilung a in anschlMem)
            {
                anschlussMemento.Add((clsAnschlussVerteilung)a.Clone());
            }
        }

        public List<clsAnschlussVerteilung> getState()
        {
            return anschlussMemento;
        }
    }
}
