/*
 * Stores a MainFrame.BewehrungsLage value for undo exactly as given and returns it unchanged
 * through getState.
 */
using zenlalixToolBox7.Memento;

namespace raltaVia.Undo
{
    /// <summary>
    /// Undo for ViewState (MainFrame.BewehrungsLage)
    /// </summary>
    public class ViewStateMemento : IMemento
    {
        private MainFrame.BewehrungsLage state;

        public ViewStateMemento(MainFrame.BewehrungsLage l)
        {
            this.state = l;
        }

        public MainFrame.BewehrungsLage getState()
        {
            return this.state;
        }
    }
}
