using System.Drawing;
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
        private MainFrame mf;
        private bool finished = true;

        public bool Finished
        {
            get { return finished; }
            set { finished = value; }
        }

        public virtual void Init(MainFrame mf)
        {
            this.mf = mf;
        }

        public virtual void LeftMouseClick(MausEventArgs args)
        {
        }

        /// <summary>
        /// Zeigt das Kontextmenü des Normalmodus; Modi mit eigenem Menü zeigen ihres danach.
        /// </summary>
        public virtual void RightMouseClick(int x, int y)
        {
            if (mf != null)
                mf.NormalModusCM.Show(mf.MainView, new Point(x, y));
        }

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
