/*
 * Replaces the selected mat rows with copies of one reference row picked with the mouse, as an
 * undoable step. Execute stores the distribution memento, and Undo and Redo swap it with the live
 * state. UebernehmeReihen runs the helpers in order: it builds the reference row, groups the
 * selected mats into rows and drops rows whose width differs. It then exchanges the remaining
 * rows, makes their mats the new selection, copies position numbers from the reference mats and
 * redraws. The width check runs before the exchange, so rows of other widths are not replaced.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using MausEventArgs = zenviTix.uscEleView.MausEventArgs;
using raltaVia.Undo;
using norreRio;
using zenlalixToolBox7.Memento;

namespace raltaVia.Commands
{
    public class CmdReiheUebernehmen : Command
    {
        /*--- Klassenvariablen ---*/
        private MainFrame mf;
        private MausEventArgs args = null;        


        /*--- Konstruktoren ---*/
        public CmdReiheUebernehmen(MainFrame mf, MausEventArgs args)
        {
            this.mf = mf;
            this.args = args;
        }

        public override void Execute()
        {
            memento = mf.GetVerteilungsMemento();
            UebernehmeReihen(args);
        }

        public override void Undo()
        {
            IMemento tempMemento = mf.GetVerteilungsMemento();
            mf.SetVerteilungsMemento(memento as VerteilungsMemento);
            memento = tempMemento;
        }

        public override void Redo()
        {
            IMemento tempMemento = mf.GetVerteilungsMemento();
            mf.SetVerteilungsMemento(memento as VerteilungsMemento);
            memento = tempMemento;
        }


        /*--- Helper Methoden ---*/
        private void UebernehmeReihen(MausEventArgs args)
        {
            ArrayList selRefs = args.Elemente;
            // Only a single picked element counts as the reference. Otherwise nothing changes, but
            // the temporary state and cursor are still reset.
            if (selRefs.Count == 1)
            {
                clsMattenReihe refRow = GetRefRow(selRefs);
                List<clsMattenReihe> zuAenderndeReihen = GetReihen();
                PruefungAufGleicheMattenBreite(zuAenderndeReihen, refRow);
                ReihenAustauschen(zuAenderndeReihen, refRow);
                SelektionNeuSetzen(zuAenderndeReihen);
                GeaenderteReihenNeuPositionieren(zuAenderndeReihen, refRow);
                mf.UpdateAllMattenDrawings();
                mf.SelectionGridController.UpdateGrid();
            }
            mf.ChangeTmpState(null);
            mf.MainView.SetMausCursorQuadrat = false;
            mf.MainView.SetMausCursorKreuz = true;
        }

        /// <summary>
        /// Each mat of a changed row takes the position number of a reference mat that istGleich
        /// reports as equal. With several equal reference mats the last one wins; a mat with none
        /// keeps its number.
        /// </summary>
        private void GeaenderteReihenNeuPositionieren(List<clsMattenReihe> zuAenderndeReihen, clsMattenReihe refRow)
        {
            foreach (clsMattenReihe reihe in zuAenderndeReihen)
	        {
                foreach (clsMatte m in reihe.Matten)
                {
                    foreach (clsMatte m2 in refRow.Matten)
                    {
                        if (m2.istGleich(m))
	                    {
                            m.Position = m2.Position;
                        }
                    }
                }
                
            }
        }

        /// <summary>
        /// The selection is replaced by the mats the row objects hold after the exchange.
        /// </summary>
        private void SelektionNeuSetzen(List<clsMattenReihe> zuAenderndeReihen)
        {
            this.mf.SelectedMatten.Clear();
            foreach (clsMattenReihe reihe in zuAenderndeReihen)
            {
                foreach (clsMatte m in reihe.Matten)
                {
                    mf.SelectedMatten.Add(m);
                }
            }
        }

        private void ReihenAustauschen(List<clsMattenReihe> zuAenderndeReihen, clsMattenReihe refRow)
        {
            foreach (clsMattenReihe reihe in zuAenderndeReihen)
            {

                //Ziel-Verteilung finden
                clsVerteilung tmpVert = mf.GetVerteilung(reihe.Matten[0]);
                //Reihe ersetzen
                reihe.ExchangeWith(refRow, tmpVert);
            }
        }

        /// <summary>
        /// Groups the selected mats by row number, in order of first appearance. Example: selected
        /// mats in rows 3, 1, 3 give two rows, first the two mats of row 3, then the one of row 1.
        /// Grouping uses only the number, so mats with the same row number from different
        /// distributions share one row.
        /// </summary>
        private List<clsMattenReihe> GetReihen()
        {
            List<clsMattenReihe> reihen =  new List<clsMattenReihe>();
            List<clsMatte> tempMattenListe = new List<clsMatte>();
            List<int> uniqueReihen = new List<int>();

            //Finde alle EINDEUTIGEN Reihen
            foreach (clsMatte m in mf.SelectedMatten)
            {
                if (!uniqueReihen.Contains(m.Reihe))
                {
                    uniqueReihen.Add(m.Reihe);
                }
            }

            //Gehe durch alle gefundenen EINDEUTIGEN Reihen
            foreach (int i in uniqueReihen)
            {
                //Hole alle Matten, zu der eine Reihe gehört
                foreach (clsMatte m in mf.SelectedMatten)
                {
                    if (m.Reihe.Equals(i))
                    {
                        tempMattenListe.Add(m);
                    }
                }
                
                //Füge die Matten in eine Reihe ein
                reihen.Add(new clsMattenReihe(tempMattenListe));
                // Starts a fresh list for the next row number, leaving the one just passed to the
                // row untouched.
                tempMattenListe = new List<clsMatte>();
            }
            return reihen;
        }

        private clsMattenReihe GetRefRow(ArrayList selectedElementList)
        {
            clsElement refMatte = (clsElement)selectedElementList[0];
            List<clsMatte> tempMattenListe = new List<clsMatte>();
            clsMatte refMat = null;
            // Finds the mat whose ID equals the picked element's tag; the scan does not stop, so
            // the last match wins. The reference row is then every mat of that mat's distribution
            // with the same row number.
            foreach (clsVerteilung v in mf.CurrentVerteilungsListe)
            {
                foreach (clsMatte m in v.MattenListe)
                {
                    int matteId = m.ID;
                    if (matteId.Equals(refMatte.tag))
                    {
                        refMat = m;
                    }
                }
            }
            foreach (clsMatte m in mf.GetVerteilung(refMat).MattenListe)
            {
                if (m.Reihe.Equals(refMat.Reihe))
                {
                    tempMattenListe.Add(m);
                }
            }
            return new clsMattenReihe(tempMattenListe);
        }

        private void PruefungAufGleicheMattenBreite(List<clsMattenReihe> reihen, clsMattenReihe refRow)
        {
            bool mattenGleichBreit = false;
            for (int i = 0; i < reihen.Count; i++)
            {
                clsMattenReihe tempMattenReihe = reihen[i];
                // A row differs when its first mat's width deviates from the reference row's first
                // width by more than 0.0005. Example: 2.1500 against 2.1504 stays, while 2.15
                // against 2.30 is removed.
                if (Math.Abs(tempMattenReihe.Matten[0].Breite - refRow.Matten[0].Breite) > 0.0005)
                {
                    //there is one wrong Row
                    mattenGleichBreit = true;
                    EntferneReiheAusAuswahl(reihen, tempMattenReihe);
                    // Removing shifts later rows down one place, so the index steps back to check
                    // the row now at i.
                    i--;
                }
            }
            // The flag is set when at least one row was removed, and the user is told once.
            if (mattenGleichBreit)
            {
                MessageBox.Show(raltaVia.Properties.Resources.info_mattenreihe_unterschiedlich_breit,
                                raltaVia.Properties.Resources.title_information,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
            }
        }

        private void EntferneReiheAusAuswahl(List<clsMattenReihe> reihen, clsMattenReihe mr)
        {
            reihen.Remove(mr);
            // Removed rows are also deselected, so they do not appear selected while left
            // unchanged.
            foreach (clsMatte m in mr.Matten)
            {
                m.Selected = false;
            }
        }
    }
}
