using MausEventArgs = zenviTix.uscEleView.MausEventArgs;

namespace raltaVia.States
{
    /// <summary>
    /// Basis aller Bearbeitungs- und Auswahlmodi des Hauptfensters. Ein Modus gilt als
    /// abgeschlossen (Finished), bis er selbst etwas anderes setzt; ChangeViewEditMode bricht
    /// einen nicht abgeschlossenen Modus mit Cancel ab.
    /// </summary>
    public abstract class ViewEditModus
    {
        private bool finished = true;

        public bool Finished
        {
            get { return finished; }
            set { finished = value; }
        }

        public virtual void Init(MainFrame mf)
        {
        }

        public virtual void LeftMouseClick(MausEventArgs args)
        {
        }

        public virtual void RightMouseClick(int x, int y)
        {
        }

        /// <summary>
        /// Ein geschlossener Modus ist abgeschlossen: der nächste Moduswechsel bricht ihn nicht
        /// mehr ab (Cancel setzt sonst seine Befehle bis zur Marke zurück).
        /// </summary>
        public virtual void Close()
        {
            finished = true;
        }

        public virtual void Cancel()
        {
            finished = true;
        }

        public virtual void DeselectAll()
        {
        }

        public virtual void SetFolienToCatch()
        {
        }
    }
}
