/*
 * Undo memento for clsUKorbVerteilung entries. It keeps its own list of each entry's Clone in
 * input order, unaffected by adds or removals on the passed list, and getState returns that list.
 */
using System.Collections.Generic;
using zenlalixToolBox7.Memento;

namespace raltaVia.Undo
{
    public class DistanzKorbVerteilungsMemento : IMemento
    {
        private List<clsUKorbVerteilung> distanzMemento;

        public DistanzKorbVerteilungsMemento(List<clsUKorbVerteilung> distMem)
        {
            distanzMemento = new List<clsUKorbVerteilung>();
            
            foreach (clsUKorbVerteilung d in distMem)
            {
                distanzMemento.Add((clsUKorbVerteilung)d.Clone());
            }
        }

        public List<clsUKorbVerteilung> getState()
        {
            return distanzMemento;
        }
    }
}
