/*
 * Answers queries over the main form's reinforcement data and keeps it in sync with the shared
 * model. The data sits in per-layer lists named ObenX, ObenY, UntenX and UntenY, holding mats (via
 * distributions), connection distributions and U-basket distributions. Collector methods flatten
 * these lists in that fixed layer order, and the ID lookups, counts and selection checks work over
 * the flattened results. UpdateObvozoObject rewrites a clsObvozoTec from these lists: it clears
 * it, then adds project, geometry, height lines, outlines, one mat entry per position, spacer
 * baskets and distributions. Other members react to the overlap dialogs by laying mats again,
 * toggle view buttons, open PDF manuals and rebuild mat drawings.
 */
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using raltaVia.Exceptions;
using selveTra;
using norviTec;
using raltaVia.Dialoge;
using norreRio;
namespace raltaVia
{
    public partial class MainFrame : Form
    {
        /// <summary>
        /// Each case gives a toolbar button and its matching menu item the same Enabled state. ALL
        /// and NONE switch all four pairs together. UX, UY, OX and OY enable only that one pair and
        /// disable the other three. A value outside these six cases leaves every control as it was.
        /// </summary>
        public void SwitchViewToolBarButtons(ActivatedViewButtons avb)
        {
            switch (avb)
            {
                case ActivatedViewButtons.ALL:
                    UntenXToolBtn.Enabled = true;
                    UntenYToolBtn.Enabled = true;
                    ObenXToolBtn.Enabled = true;
                    ObenYToolBtn.Enabled = true;

                    UntenXMenuItem.Enabled = true;
                    UntenYMenuItem.Enabled = true;
                    ObenXMenuItem.Enabled = true;
                    ObenYMenuItem.Enabled = true;
                    return;

                case ActivatedViewButtons.NONE:
                    UntenXToolBtn.Enabled = false;
                    UntenYToolBtn.Enabled = false;
                    ObenXToolBtn.Enabled = false;
                    ObenYToolBtn.Enabled = false;

                    UntenXMenuItem.Enabled = false;
                    UntenYMenuItem.Enabled = false;
                    ObenXMenuItem.Enabled = false;
                    ObenYMenuItem.Enabled = false;
                    return;

                // Single-layer cases: only the pair named by the value is enabled. For example, UY
                // enables UntenYToolBtn and UntenYMenuItem and disables the rest.
                case ActivatedViewButtons.UX:
                    UntenXToolBtn.Enabled = true;
                    UntenYToolBtn.Enabled = false;
                    ObenXToolBtn.Enabled = false;
                    ObenYToolBtn.Enabled = false;

                    UntenXMenuItem.Enabled = true;
                    UntenYMenuItem.Enabled = false;
                    ObenXMenuItem.Enabled = false;
                    ObenYMenuItem.Enabled = false;
                    return;

                case ActivatedViewButtons.UY:
                    UntenXToolBtn.Enabled = false;
                    UntenYToolBtn.Enabled = true;
                    ObenXToolBtn.Enabled = false;
                    ObenYToolBtn.Enabled = false;

                    UntenXMenuItem.Enabled = false;
                    UntenYMenuItem.Enabled = true;
                    ObenXMenuItem.Enabled = false;
                    ObenYMenuItem.Enabled = false;
                    return;

                case ActivatedViewButtons.OX:
                    UntenXToolBtn.Enabled = false;
                    UntenYToolBtn.Enabled = false;
                    ObenXToolBtn.Enabled = true;
                    ObenYToolBtn.Enabled = false;

                    UntenXMenuItem.Enabled = false;
                    UntenYMenuItem.Enabled = false;
                    ObenXMenuItem.Enabled = true;
                    ObenYMenuItem.Enabled = false;
                    return;

                case ActivatedViewButtons.OY:
                    UntenXToolBtn.Enabled = false;
                    UntenYToolBtn.Enabled = false;
                    ObenXToolBtn.Enabled = false;
                    ObenYToolBtn.Enabled = true;

                    UntenXMenuItem.Enabled = false;
                    UntenYMenuItem.Enabled = false;
                    ObenXMenuItem.Enabled = false;
                    ObenYMenuItem.Enabled = true;
                    return;
            }
        }

        /// <summary>
        /// Blanks the mat status label by writing a run of spaces rather than an empty string.
        /// </summary>
        private void MattenStatusLabelReset()
        {
            mattenStatusLabel.Text = "     ";
        }

        private void MattenStatusLabelShow()
        {
            mattenStatusLabel.Text = "     ";
        }
        private void SetMattenStatusLabelWeb()
        {
            mattenStatusLabel.Text = "http://www.mattenlieferant.example";
        }

        /// <summary>
        /// Returns a mixed, untyped list: first every mat of every distribution (ObenX, ObenY,
        /// UntenX, UntenY), then the connection distributions, then the U-basket distributions,
        /// each group in that same layer order. Callers must check each element's type before
        /// casting. With all lists empty, the result is an empty list, not null.
        /// </summary>
        public ArrayList GetAllePositionierbarenObjekte()
        {
            ArrayList positionierbareObjekte = new ArrayList();

            foreach (clsVerteilung v in verteilungsListeObenX)
            {
                foreach (clsMatte matte in v.MattenListe)
                {
                    positionierbareObjekte.Add(matte);
                }
            }
            foreach (clsVerteilung v in verteilungsListeObenY)
            {
                foreach (clsMatte matte in v.MattenListe)
                {
                    positionierbareObjekte.Add(matte);
                }
            }
            foreach (clsVerteilung v in verteilungsListeUntenX)
            {
                foreach (clsMatte matte in v.MattenListe)
                {
                    positionierbareObjekte.Add(matte);
                }
            }
            foreach (clsVerteilung v in verteilungsListeUntenY)
            {
                foreach (clsMatte matte in v.MattenListe)
                {
                    positionierbareObjekte.Add(matte);
                }
            }

            // Connection distributions go in as whole objects; the form mats they hold are not
            // added one by one, unlike the plain mats above.
            foreach (clsAnschlussVerteilung a in anschlussListeObenX)
            {
                positionierbareObjekte.Add(a);
            }
            foreach (clsAnschlussVerteilung a in anschlussListeObenY)
            {
                positionierbareObjekte.Add(a);
            }
            foreach (clsAnschlussVerteilung a in anschlussListeUntenX)
            {
                positionierbareObjekte.Add(a);
            }
            foreach (clsAnschlussVerteilung a in anschlussListeUntenY)
            {
                positionierbareObjekte.Add(a);
            }

            foreach (clsUKorbVerteilung uk in uKorbListeObenX)
            {
                positionierbareObjekte.Add(uk);
            }
            foreach (clsUKorbVerteilung uk in uKorbListeObenY)
            {
                positionierbareObjekte.Add(uk);
            }
            foreach (clsUKorbVerteilung uk in uKorbListeUntenX)
            {
                positionierbareObjekte.Add(uk);
            }
            foreach (clsUKorbVerteilung uk in uKorbListeUntenY)
            {
                positionierbareObjekte.Add(uk);
            }

            return positionierbareObjekte;
        }

        /// <summary>
        /// Adds up GetAnzahlMatten over every distribution in the ObenX list; an empty list gives
        /// 0. The three methods below repeat this for ObenY, UntenX and UntenY.
        /// </summary>
        private int GetAnzahlMattenObenX()
        {
            int anz = 0;
            foreach (clsVerteilung v in verteilungsListeObenX)
            {
                anz += v.GetAnzahlMatten();
            }
            return anz;
        }

        private int GetAnzahlMattenObenY()
        {
            int anz = 0;
            foreach (clsVerteilung v in verteilungsListeObenY)
            {
                anz += v.GetAnzahlMatten();
            }
            return anz;
        }

        private int GetAnzahlMattenUntenX()
        {
            int anz = 0;
            foreach (clsVerteilung v in verteilungsListeUntenX)
            {
                anz += v.GetAnzahlMatten();
            }
            return anz;
        }

        private int GetAnzahlMattenUntenY()
        {
            int anz = 0;
            foreach (clsVerteilung v in verteilungsListeUntenY)
            {
                anz += v.GetAnzahlMatten();
            }
            return anz;
        }

        /// <summary>
        /// Total mat count over all four layers, built from the per-layer sums above; for example,
        /// 3 + 0 + 5 + 2 gives 10.
        /// </summary>
        private int GetAnzahlMattenAlleLagen()
        {
            int anz = 0;
            anz += GetAnzahlMattenObenX();
            anz += GetAnzahlMattenObenY();
            anz += GetAnzahlMattenUntenX();
            anz += GetAnzahlMattenUntenY();

            return anz;
        }

        /// <summary>
        /// Sums the Anzahl of every connection distribution in the ObenX list into a double; an
        /// empty list gives 0. The next three methods do the same for ObenY, UntenX and UntenY.
        /// </summary>
        private double GetAnzahlAnschlussMattenObenX()
        {
            double anzahl = 0;

            foreach (clsAnschlussVerteilung av in anschlussListeObenX)
            {
                anzahl += av.Anzahl;
            }
            return anzahl;
        }

        private double GetAnzahlAnschlussMattenObenY()
        {
            double anzahl = 0;
            foreach (clsAnschlussVerteilung av in anschlussListeObenY)
            {
                anzahl += av.Anzahl;
            }
            return anzahl;
        }

        private double GetAnzahlAnschlussMattenUntenX()
        {
            double anzahl = 0;
            foreach (clsAnschlussVerteilung av in anschlussListeUntenX)
            {
                anzahl += av.Anzahl;
            }
            return anzahl;
        }

        private double GetAnzahlAnschlussMattenUntenY()
        {
            double anzahl = 0;
            foreach (clsAnschlussVerteilung av in anschlussListeUntenY)
            {
                anzahl += av.Anzahl;
            }
            return anzahl;
        }

        /// <summary>
        /// Grand total of connection-mat counts over the four layers, as the sum of the four
        /// per-layer results.
        /// </summary>
        private double GetAnzahlAnschlussMattenAlleLagen()
        {
            double anzahl = 0;
            anzahl += GetAnzahlAnschlussMattenObenX();
            anzahl += GetAnzahlAnschlussMattenObenY();
            anzahl += GetAnzahlAnschlussMattenUntenX();
            anzahl += GetAnzahlAnschlussMattenUntenY();

            return anzahl;
        }



        /// <summary>
        /// HoleMattenMinMax fills four ref values. From the way the two width and the two length
        /// methods pass their locals, the order is: minimum length, minimum width, maximum length,
        /// maximum width. This method keeps only the maximum width. The locals start at 0 because
        /// C# requires ref arguments to be definitely assigned.
        /// </summary>
        public double GetMaxSpezialMattenBreite()
        {
            double max = 0;
            double min = 0;
            double mxL = 0, miL = 0;
            clsRuwaEditor re = new clsRuwaEditor();
            re.HoleMattenMinMax(ref miL, ref min, ref mxL, ref max);
            return max;
        }

        /// <summary>
        /// Same call as above, but returns the minimum width, the second ref value.
        /// </summary>
        public double GetMinSpezialMattenBreite()
        {
            double max = 0;
            double min = 0;
            double mxL = 0, miL = 0;
            clsRuwaEditor re = new clsRuwaEditor();
            re.HoleMattenMinMax(ref miL, ref min, ref mxL, ref max);
            return min;
        }

        /// <summary>
        /// Length variant: the locals are passed so that the first and third ref values (minimum
        /// and maximum length) land in min and max. Here the maximum is returned. Each of these
        /// four methods creates its own clsRuwaEditor and fetches all four limits, even though it
        /// returns only one.
        /// </summary>
        public double GetMaxSpezialMattenLaenge()
        {
            double max = 0;
            double min = 0;
            double mxB = 0, miB = 0;
            clsRuwaEditor re = new clsRuwaEditor();
            re.HoleMattenMinMax(ref min, ref miB, ref max, ref mxB);
            return max;
        }

        /// <summary>
        /// Returns the minimum length, the first ref value of the same call.
        /// </summary>
        public double GetMinSpezialMattenLaenge()
        {
            double max = 0;
            double min = 0;
            double mxB = 0, miB = 0;
            clsRuwaEditor re = new clsRuwaEditor();
            re.HoleMattenMinMax(ref min, ref miB, ref max, ref mxB);
            return min;
        }

        

        /// <summary>
        /// Shows the cross-overlap dialog modally. Only OK applies a change; Cancel just disposes
        /// the dialog.
        /// </summary>
        private void BestimmeQuerUebergreifung()
        {
             NormUebergreifungDlg ueq = new NormUebergreifungDlg(this,Richtung.Quer);
            switch (ueq.ShowDialog())
            {
                case DialogResult.OK:
                    // The new value is written to both pmgc and the current mat element, so the
                    // grid and the element hold the same cross overlap.
                    pmgc.QUeb = ueq.Uebergreifung;
                    currentMattenElement.UeQuer = pmgc.QUeb;
                    pmgc.UpdateGrid();
                    // The temporary positioning list is cleared before the mats are laid again
                    // with the new values. The view is then refreshed.
                    positionierung.ClearTempList();
                    // Both overlaps are passed from pmgc, so the longitudinal overlap set earlier
                    // stays as it was, while the cross overlap takes the dialog's value.
                    VerlegeMatten(pmgc.BreiteAnfang, currentMattenElement.Breite, currentMattenElement.Laenge, pmgc.VerlegeWinkel, pmgc.LUeb, pmgc.QUeb, pmgc.Verteilung);
                    UpdateMainView();
                    ueq.Dispose();
                    break;

                case DialogResult.Cancel:
                    ueq.Dispose();
                    break;
            }
        }

        /// <summary>
        /// Mirror of BestimmeQuerUebergreifung for the longitudinal overlap. On OK it sets
        /// pmgc.LUeb and UeLaengs, then refreshes the grid, clears the temporary list, lays the
        /// mats again and redraws. Cancel only disposes the dialog.
        /// </summary>
        private void BestimmeLaengsUebergreifung()
        {
            NormUebergreifungDlg ueq = new NormUebergreifungDlg(this,Richtung.Laengs);
            switch (ueq.ShowDialog())
            {
                case DialogResult.OK:
                    pmgc.LUeb = ueq.Uebergreifung;
                    currentMattenElement.UeLaengs = pmgc.LUeb;

                    pmgc.UpdateGrid();
                    positionierung.ClearTempList();
                    VerlegeMatten(pmgc.BreiteAnfang, currentMattenElement.Breite, currentMattenElement.Laenge, pmgc.VerlegeWinkel, pmgc.LUeb, pmgc.QUeb, pmgc.Verteilung);
                    UpdateMainView();
                    ueq.Dispose();
                    break;

                case DialogResult.Cancel:
                    ueq.Dispose();
                    break;
            }
        }


        /// <summary>
        /// Finds the distribution in CurrentVerteilungsListe whose mat list holds a mat with the
        /// same ID. If none matches, a new, empty clsVerteilung is returned, never null. Callers
        /// therefore cannot test for null to detect "not found".
        /// </summary>
        public clsVerteilung GetVerteilung(clsMatte matte)
        {
            clsVerteilung v = new clsVerteilung();

            foreach (clsVerteilung vert in CurrentVerteilungsListe)
            {
                foreach (clsMatte tempMatte in vert.MattenListe)
                {
                    // The loops do not stop at a match. If several distributions hold the ID, the
                    // last one in list order is returned.
                    if (matte.ID.Equals(tempMatte.ID))
                        v = vert;
                }
            }
            return v;
        }

        /// <summary>
        /// GetMatte fills the object passed in, so a fresh element is created for each index. The
        /// first element whose position equals mPos is returned; if none matches, RuwaException
        /// is thrown.
        /// </summary>
        public clsMattenElement GetMattenElement(clsObvozoTec obvozo, int mPos)
        {
            for (int i = 0; i < obvozo.AnzahlMatte(); i++)
            {
                clsMattenElement matte = new clsMattenElement();
                obvozo.GetMatte(i, matte);
                if (matte.Position.Equals(mPos))
                {
                    return matte;
                }
            }
            throw new RuwaException("Mattenelement nicht gefunden!");
        }

        /// <summary>
        /// Linear search of formMatten by exact, case-sensitive MattenName. The first match is
        /// returned, or null if none matches.
        /// </summary>
        public clsMattenElement GetFormMatte(string bez)
        {
            foreach (clsMattenElement matte in formMatten)
            {
                if (matte.MattenName.Equals(bez))
                    return matte;
            }
            return null;
        }

        /// <summary>
        /// Appends, and does not clear first, every mat of every distribution to the list the
        /// caller passes, in ObenX, ObenY, UntenX, UntenY order. A list that already holds entries
        /// ends up with the new ones after them.
        /// </summary>
        private void CollectAllMatten(List<clsMatte> matten)
        {
            foreach (clsVerteilung verteilung in verteilungsListeObenX)
            {
                foreach (clsMatte m in verteilung.MattenListe)
                {
                    matten.Add(m);
                }
            }

            foreach (clsVerteilung verteilung in verteilungsListeObenY)
            {
                foreach (clsMatte m in verteilung.MattenListe)
                {
                    matten.Add(m);
                }
            }

            foreach (clsVerteilung verteilung in verteilungsListeUntenX)
            {
                foreach (clsMatte m in verteilung.MattenListe)
                {
                    matten.Add(m);
                }
            }

            foreach (clsVerteilung verteilung in verteilungsListeUntenY)
            {
                foreach (clsMatte m in verteilung.MattenListe)
                {
                    matten.Add(m);
                }
            }
        }

        /// <summary>
        /// Returns a new list holding the connection distributions of all four layers, in ObenX,
        /// ObenY, UntenX, UntenY order.
        /// </summary>
        private List<clsAnschlussVerteilung> CollectAllAnschlussVerteilungen()
        {
            List<clsAnschlussVerteilung> anschlussKoerbe = new List<clsAnschlussVerteilung>();

            foreach (clsAnschlussVerteilung avt in anschlussListeObenX)
            {
                anschlussKoerbe.Add(avt);
            }

            foreach (clsAnschlussVerteilung avt in anschlussListeObenY)
            {
                anschlussKoerbe.Add(avt);
            }

            foreach (clsAnschlussVerteilung avt in anschlussListeUntenX)
            {
                anschlussKoerbe.Add(avt);
            }

            foreach (clsAnschlussVerteilung avt in anschlussListeUntenY)
            {
                anschlussKoerbe.Add(avt);
            }

            return anschlussKoerbe;
        }

        /// <summary>
        /// Returns a new list holding the U-basket distributions of all four layers, in the same
        /// layer order as the other collectors.
        /// </summary>
        private List<clsUKorbVerteilung> CollectAllUKorbVerteilungen()
        {
            List<clsUKorbVerteilung> uKoerbe = new List<clsUKorbVerteilung>();

            foreach (clsUKorbVerteilung avt in uKorbListeObenX)
            {
                uKoerbe.Add(avt);
            }

            foreach (clsUKorbVerteilung avt in uKorbListeObenY)
            {
                uKoerbe.Add(avt);
            }

            foreach (clsUKorbVerteilung avt in uKorbListeUntenX)
            {
                uKoerbe.Add(avt);
            }

            foreach (clsUKorbVerteilung avt in uKorbListeUntenY)
            {
                uKoerbe.Add(avt);
            }

            return uKoerbe;
        }

        /// <summary>
        /// Looks up a mat by ID across all layers. The loop has no break, so with duplicate IDs the
        /// last mat in collection order wins. Returns null if no mat has the ID.
        /// </summary>
        private clsMatte GetMatteFromID(int id)
        {
            List<clsMatte> list = new List<clsMatte>();
            CollectAllMatten(list);

            clsMatte matt = null;
            foreach (clsMatte m in list)
            {
                if (m.ID.Equals(id))
                {
                    matt = m;
                }
            }

            return matt;
        }

        /// <summary>
        /// Same lookup pattern for U-basket distributions: last match wins, null if none.
        /// </summary>
        private clsUKorbVerteilung GetUKorbVerteilungFromID(int id)
        {
            List<clsUKorbVerteilung> list = CollectAllUKorbVerteilungen();

            clsUKorbVerteilung kork = null;
            foreach (clsUKorbVerteilung k in list)
            {
                if (k.ID.Equals(id))
                {
                    kork = k;
                }
            }

            return kork;
        }

        /// <summary>
        /// Same lookup pattern for connection distributions: last match wins, null if none.
        /// </summary>
        private clsAnschlussVerteilung GetAnschlussVerteilungFromID(int id)
        {
            List<clsAnschlussVerteilung> list = CollectAllAnschlussVerteilungen() ;

            clsAnschlussVerteilung avert = null;
            foreach (clsAnschlussVerteilung av in list)
            {
                if (av.ID.Equals(id))
                {
                    avert = av;
                }
            }

            return avert;
        }

        /// <summary>
        /// Compares every selected mat's Position with the first one's. The list must hold at least
        /// one entry, or reading index 0 throws. A single entry returns true.
        /// </summary>
        private bool IsSelectedMattenPositionEqual(List<clsMatte> selMatten)
        {
            int pos = selMatten[0].Position;
            for (int i = 1; i < selMatten.Count; i++)
            {
                if (selMatten[i].Position != pos)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Same check for connection distributions; it needs a non-empty list.
        /// </summary>
        private bool IsSelectedAnschlussPositionEqual(List<clsAnschlussVerteilung> selAnschluss)
        {
            int pos = selAnschluss[0].Position;
            for (int i = 1; i < selAnschluss.Count; i++)
            {
                if (selAnschluss[i].Position != pos)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Same check for U-basket distributions; it needs a non-empty list.
        /// </summary>
        private bool IsSelectedUKorbPositionEqual(List<clsUKorbVerteilung> selUKorb)
        {
            int pos = selUKorb[0].Position;
            for (int i = 1; i < selUKorb.Count; i++)
            {
                if (selUKorb[i].Position != pos)
                {
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// True when all selected mats share the first mat's Bauteilfaktor. The overloads below do
        /// the same for connection and U-basket lists. Each needs at least one entry.
        /// </summary>
        private bool IsBauteilfaktorEqual(List<clsMatte> selMatten)
        {
            int bauteilfaktor = selMatten[0].Bauteilfaktor;
            for (int i = 1; i < selMatten.Count; i++)
            {
                if (selMatten[i].Bauteilfaktor != bauteilfaktor)
                {
                    return false;
                }
            }
            return true;
        }

        private bool IsBauteilfaktorEqual(List<clsAnschlussVerteilung> selAnschluss)
        {
            int bauteilfaktor = selAnschluss[0].Bauteilfaktor;
            for (int i = 1; i < selAnschluss.Count; i++)
            {
                if (selAnschluss[i].Bauteilfaktor != bauteilfaktor)
                {
                    return false;
                }
            }
            return true;
        }

        private bool IsBauteilfaktorEqual(List<clsUKorbVerteilung> selUKorb)
        {
            int bauteilfaktor = selUKorb[0].Bauteilfaktor;
            for (int i = 1; i < selUKorb.Count; i++)
            {
                if (selUKorb[i].Bauteilfaktor != bauteilfaktor)
                {
                    return false;
                }
            }
            return true;
        }
        
        /// <summary>
        /// True when all selected mats share the first mat's Verlegefaktor; for example, factors 2,
        /// 2, 3 give false at index 2. The overloads below cover the other two element kinds. Each
        /// needs at least one entry.
        /// </summary>
        private bool IsVerlegefaktorEqual(List<clsMatte> selMatten)
        {
            int vlgfaktor = selMatten[0].Verlegefaktor;
            for (int i = 1; i < selMatten.Count; i++)
            {
                if (selMatten[i].Verlegefaktor != vlgfaktor)
                {
                    return false;
                }
            }
            return true;
        }

        private bool IsVerlegefaktorEqual(List<clsAnschlussVerteilung> selAnschluss)
        {
            int vlgfaktor = selAnschluss[0].Verlegefaktor;
            for (int i = 1; i < selAnschluss.Count; i++)
            {
                if (selAnschluss[i].Verlegefaktor != vlgfaktor)
                {
                    return false;
                }
            }
            return true;
        }

        private bool IsVerlegefaktorEqual(List<clsUKorbVerteilung> selUKorb)
        {
            int vlgfaktor = selUKorb[0].Verlegefaktor;
            for (int i = 1; i < selUKorb.Count; i++)
            {
                if (selUKorb[i].Verlegefaktor != vlgfaktor)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// True when every selected mat has the same ShowMatteGebogenText flag as the first; it
        /// needs a non-empty list.
        /// </summary>
        private bool IsShowMatteGebogenTextEqual(List<clsMatte> selMatten)
        {
            bool showGebogenText = selMatten[0].ShowMatteGebogenText;
            for (int i = 1; i < selMatten.Count; i++)
            {
                if (selMatten[i].ShowMatteGebogenText != showGebogenText)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// True when the selection is either all special mats or all standard mats; it needs a
        /// non-empty list.
        /// </summary>
        private bool IsSpezialMatteEqual(List<clsMatte> selMatten)
        {
            bool isSpezialMatte = selMatten[0].IsSpezialMatte;
            for (int i = 1; i < selMatten.Count; i++)
            {
                if (selMatten[i].IsSpezialMatte != isSpezialMatte)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// String != compares by value, so equal texts in different instances count as equal, and
        /// two null texts also match. Needs a non-empty list; the overloads below work the same way
        /// for the other two element kinds.
        /// </summary>
        private bool IsErgaenzungsTextEqual(List<clsMatte> selMatten)
        {
            string ergText = selMatten[0].ErgaenzungsText;
            for (int i = 1; i < selMatten.Count; i++)
            {
                if (selMatten[i].ErgaenzungsText != ergText)
                {
                    return false;
                }
            }
            return true;
        }

        private bool IsErgaenzungsTextEqual(List<clsAnschlussVerteilung> selAnschluss)
        {
            string ergaenzungsText = selAnschluss[0].ErgaenzungsText;
            for (int i = 1; i < selAnschluss.Count; i++)
            {
                if (selAnschluss[i].ErgaenzungsText != ergaenzungsText)
                {
                    return false;
                }
            }
            return true;
        }

        private bool IsErgaenzungsTextEqual(List<clsUKorbVerteilung> selUKoerbe)
        {
            string ergText = selUKoerbe[0].ErgaenzungsText;
            for (int i = 1; i < selUKoerbe.Count; i++)
            {
                if (selUKoerbe[i].ErgaenzungsText != ergText)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Number of baskets of length korblaenge needed to cover ukgc.Flaeche times ukgc.Lfm,
        /// rounded up to a whole basket. For example, 3 × 2.5 = 7.5 with korblaenge 2 leaves rest
        /// 1.5, so the result is 3 + 1 = 4. A product of 6 with korblaenge 2 gives exactly 3.
        /// korblaenge must be positive for a meaningful result.
        /// </summary>
        private int BerechneUKorbAnzahl(double korblaenge)
        {
            int anzahl = 0;
            double flschenm = ukgc.Flaeche * ukgc.Lfm;
            // A remainder other than zero means a partial basket is left over, which counts as one
            // more full basket.
            double rest = flschenm % korblaenge;
            if (rest != 0)
            {
                anzahl = ((int)(flschenm / korblaenge) + 1);
            }
            else
            {
                anzahl = (int)(flschenm / korblaenge);
            }
            return anzahl;
        }

        /// <summary>
        /// Opens the PDF manual from the application's start folder. UseShellExecute makes the
        /// system open the file with the program registered for that type.
        /// </summary>
        private void OpenHandbuch()
        {
            var psi = new ProcessStartInfo();
            psi.FileName = Path.Combine(Application.StartupPath, "Handbuch-Flaechenbewehrung.pdf");
            psi.UseShellExecute = true;

            try
            {
                Process.Start(psi);
            }
            catch (System.ComponentModel.Win32Exception exe)
            {
                // Native error code 2 is the Windows "file not found" code; only that case is
                // reported to the user. Other Win32 errors are caught and nothing is shown.
                // Exceptions of any other type are not caught here.
                if (exe.NativeErrorCode == 2)
                {
                    MessageBox.Show(exe.Message + ".");
                }
            }
        }

        /// <summary>
        /// Same pattern as OpenHandbuch, for a different PDF in the start folder. A message appears
        /// only when the file is not found.
        /// </summary>
        private void OpenErsteSchritte()
        {
            var psi = new ProcessStartInfo();
            psi.FileName = Path.Combine(Application.StartupPath, "ErsteSchritte-floor.pdf");
            psi.UseShellExecute = true;

            try
            {
                Process.Start(psi);
            }
            catch (System.ComponentModel.Win32Exception exe)
            {
                if (exe.NativeErrorCode == 2)
                {
                    MessageBox.Show(exe.Message + ".");
                }
            }
        }

        /// <summary>
        /// Marks exactly one mat per position to show its size. First every flag is cleared, then
        /// for each position from 1 to hPos the first mat in collection order with that position is
        /// flagged. Mats whose position is 0 or below, or above hPos, stay unflagged.
        /// </summary>
        private void SetMattenSize()
        {
            int hPos = GetHighestMattenPos();
            List<clsMatte> list = new List<clsMatte>();
            CollectAllMatten(list);
            foreach (clsMatte ma in list)
            {
                ma.ShowMattenSize = false;
            }
            // For example, mats collected with positions 2, 1, 2 and hPos = 2: pass 1 flags the
            // second mat, pass 2 flags the first mat, and the third mat stays false.
            for (int i = 1; i <= hPos; i++)
            {
                foreach (clsMatte ma in list)
                {
                    if (ma.Position.Equals(i))
                    {
                        ma.ShowMattenSize = true;
                        break;
                    }
                }
            }

        }

        /// <summary>
        /// Rebuilds the shared data model from this form's lists. Project, geometry, outline,
        /// distribution, height line and mat entries are all deleted and added again, so anything
        /// held only in obvozo for these kinds is lost.
        /// </summary>
        private void UpdateObvozoObject(clsObvozoTec obvozo)
        {
            obvozo.DeleteProjektAll();
            obvozo.DeleteGeometrieAll();
            obvozo.DeleteUmrissAll();
            obvozo.DeleteVerteilungAll();

            obvozo.AddProjekt(project);
            foreach (clsGeometrie geo in geometrieListe)
            {
                obvozo.AddGeometrie(geo.Geometrie);
            }

            // FEM elements are replaced only when the first slot is filled; otherwise the FEM data
            // already in obvozo stays. The array needs at least one slot, or reading index 0
            // throws.
            if (importFemElemente[0] != null)
            {
                obvozo.DeleteFemAll();
                for (int i = 0; i < importFemElemente.Length; i++)
                {
                    obvozo.AddFem(importFemElemente[i]);
                }
            }

            // Height lines are renamed as they are added. The counter restarts at 0 for each layer
            // and is post-incremented, giving names OX_0, OX_1, …, then OY_0, and so on. The names
            // are written back onto the form's own elements.
            int zaehler = 0;
            obvozo.DeleteHoehenlinieAll();
            foreach (clsHoehenlinienElement h in femHlElListeObenX)
            {
                h.HoehenlinieName = "OX_" + zaehler++;
                obvozo.AddHoehenlinie(h);
            }

            zaehler = 0;
            foreach (clsHoehenlinienElement h in femHlElListeObenY)
            {
                h.HoehenlinieName = "OY_" + zaehler++;
                obvozo.AddHoehenlinie(h);
            }

            zaehler = 0;
            foreach (clsHoehenlinienElement h in femHlElListeUntenX)
            {
                h.HoehenlinieName = "UX_" + zaehler++;
                obvozo.AddHoehenlinie(h);
            }

            zaehler = 0;
            foreach (clsHoehenlinienElement h in femHlElListeUntenY)
            {
                h.HoehenlinieName = "UY_" + zaehler++;
                obvozo.AddHoehenlinie(h);
            }

            foreach (clsUmriss u in umrissListeObenX)
            {
                obvozo.AddUmriss(u.UmrissElement);
            }
            foreach (clsUmriss u in umrissListeObenY)
            {
                obvozo.AddUmriss(u.UmrissElement);
            }
            foreach (clsUmriss u in umrissListeUntenX)
            {
                obvozo.AddUmriss(u.UmrissElement);
            }
            foreach (clsUmriss u in umrissListeUntenY)
            {
                obvozo.AddUmriss(u.UmrissElement);
            }

            // Mat entries are cleared and rebuilt. mattenPositionSchon records which positions are
            // already stored, so each position is added only once, across all layers and both mat
            // kinds.
            obvozo.DeleteMatteAll();
            List<int> mattenPositionSchon = new List<int>();

            foreach (clsVerteilung v in verteilungsListeObenX)
            {
                foreach (clsMatte ma in v.MattenListe)
                {
                    // Only the first mat met for a position is stored, with its AnzahlMatten set
                    // to GetPositionCount for that position. A later mat with the same position,
                    // including one in another layer, is skipped. Its own MattenElement is not
                    // updated.
                    if (!(mattenPositionSchon.Contains(ma.Position)))
                    {
                        ma.MattenElement.AnzahlMatten = GetPositionCount(ma.Position);
                        obvozo.AddMatte(ma.MattenElement);
                        mattenPositionSchon.Add(ma.Position);
                    }
                }
            }

            foreach (clsVerteilung v in verteilungsListeObenY)
            {
                foreach (clsMatte ma in v.MattenListe)
                {
                    if (!(mattenPositionSchon.Contains(ma.Position)))
                    {
                        ma.MattenElement.AnzahlMatten = GetPositionCount(ma.Position);
                        obvozo.AddMatte(ma.MattenElement);
                        mattenPositionSchon.Add(ma.Position);
                    }
                }
            }

            foreach (clsVerteilung v in verteilungsListeUntenX)
            {
                foreach (clsMatte ma in v.MattenListe)
                {
                    if (!(mattenPositionSchon.Contains(ma.Position)))
                    {
                        ma.MattenElement.AnzahlMatten = GetPositionCount(ma.Position);
                        obvozo.AddMatte(ma.MattenElement);
                        mattenPositionSchon.Add(ma.Position);
                    }
                }
            }

            foreach (clsVerteilung v in verteilungsListeUntenY)
            {
                foreach (clsMatte ma in v.MattenListe)
                {
                    if (!(mattenPositionSchon.Contains(ma.Position)))
                    {
                        ma.MattenElement.AnzahlMatten = GetPositionCount(ma.Position);
                        obvozo.AddMatte(ma.MattenElement);
                        mattenPositionSchon.Add(ma.Position);
                    }
                }
            }

            // Form mats of the connection distributions share the same seen-list as the plain
            // mats. A form mat whose position was already taken by a plain mat is therefore not
            // added.
            foreach (clsAnschlussVerteilung av in anschlussListeObenX)
            {
                foreach (clsFormMatte fma in av.FormMattenListe)
                {
                    if (!(mattenPositionSchon.Contains(fma.Position)))
                    {
                        fma.MattenElement.AnzahlMatten = GetPositionCount(fma.Position);
                        obvozo.AddMatte(fma.MattenElement);
                        mattenPositionSchon.Add(fma.Position);
                    }
                }
            }

            foreach (clsAnschlussVerteilung av in anschlussListeObenY)
            {
                foreach (clsFormMatte fma in av.FormMattenListe)
                {
                    if (!(mattenPositionSchon.Contains(fma.Position)))
                    {
                        fma.MattenElement.AnzahlMatten = GetPositionCount(fma.Position);
                        obvozo.AddMatte(fma.MattenElement);
                        mattenPositionSchon.Add(fma.Position);
                    }
                }
            }

            foreach (clsAnschlussVerteilung av in anschlussListeUntenX)
            {
                foreach (clsFormMatte fma in av.FormMattenListe)
                {
                    if (!(mattenPositionSchon.Contains(fma.Position)))
                    {
                        fma.MattenElement.AnzahlMatten = GetPositionCount(fma.Position);
                        obvozo.AddMatte(fma.MattenElement);
                        mattenPositionSchon.Add(fma.Position);
                    }
                }
            }

            foreach (clsAnschlussVerteilung av in anschlussListeUntenY)
            {
                foreach (clsFormMatte fma in av.FormMattenListe)
                {
                    if (!(mattenPositionSchon.Contains(fma.Position)))
                    {
                        fma.MattenElement.AnzahlMatten = GetPositionCount(fma.Position);
                        obvozo.AddMatte(fma.MattenElement);
                        mattenPositionSchon.Add(fma.Position);
                    }
                }
            }

            // U-baskets are handled after all mats are stored, because UpdateDistanzKoerbe
            // searches obvozo's mat entries to avoid adding a basket mat twice. Unlike the other
            // groups, these run UntenX, UntenY, ObenX, ObenY.
            foreach (clsUKorbVerteilung uv in uKorbListeUntenX)
            {
                UpdateDistanzKoerbe(obvozo, uv);
            }

            foreach (clsUKorbVerteilung uv in uKorbListeUntenY)
            {
                UpdateDistanzKoerbe(obvozo, uv);
            }

            foreach (clsUKorbVerteilung uv in uKorbListeObenX)
            {
                UpdateDistanzKoerbe(obvozo, uv);
            }

            foreach (clsUKorbVerteilung uv in uKorbListeObenY)
            {
                UpdateDistanzKoerbe(obvozo, uv);
            }


            // The distribution elements of every plain and every connection distribution are added
            // last. They join the entries that UpdateDistanzKoerbe has already added for the
            // baskets.
            foreach (clsVerteilung ver in verteilungsListeObenX)
            {
                obvozo.AddVerteilung(ver.GetVerteilungsElement());
            }
            foreach (clsVerteilung ver in verteilungsListeObenY)
            {
                obvozo.AddVerteilung(ver.GetVerteilungsElement());
            }
            foreach (clsVerteilung ver in verteilungsListeUntenX)
            {
                obvozo.AddVerteilung(ver.GetVerteilungsElement());
            }
            foreach (clsVerteilung ver in verteilungsListeUntenY)
            {
                obvozo.AddVerteilung(ver.GetVerteilungsElement());
            }

            foreach (clsAnschlussVerteilung ver in anschlussListeObenX)
            {
                obvozo.AddVerteilung(ver.GetVerteilungsElement());
            }
            foreach (clsAnschlussVerteilung ver in anschlussListeObenY)
            {
                obvozo.AddVerteilung(ver.GetVerteilungsElement());
            }
            foreach (clsAnschlussVerteilung ver in anschlussListeUntenX)
            {
                obvozo.AddVerteilung(ver.GetVerteilungsElement());
            }
            foreach (clsAnschlussVerteilung ver in anschlussListeUntenY)
            {
                obvozo.AddVerteilung(ver.GetVerteilungsElement());
            }
        }

        /// <summary>
        /// Writes one U-basket distribution into obvozo. It first adds a mat entry describing the
        /// basket type, unless an entry with the same name and position already exists. Then it
        /// always adds a new distribution entry, so calling it twice for the same basket adds two
        /// distributions.
        /// </summary>
        private void UpdateDistanzKoerbe(clsObvozoTec obvozo, clsUKorbVerteilung uv)
        {
            clsMattenElement mte = new clsMattenElement();
            mte.MattenName = uv.GetDKorbGruppeFromBez(uv.Typ);
            // The height obtained from the type designation is scaled by 0.001; for example, 50
            // becomes 0.05.
            mte.Hoehe = (double)uv.GetDKorbHoeheFromBez(uv.Typ) * 0.001;
            mte.Position = uv.Position;

            // The type prefix sets at most one flag: a designation cannot start with both SUNO and
            // KUFU, and other prefixes set neither.
            if (uv.Typ.StartsWith("SUNO"))
            {
                mte.DistanzkorbSUNO = true;
            }

            if (uv.Typ.StartsWith("KUFU"))
            {
                mte.DistanzkorbKUFU = true;
            }

            bool gefunden = false;
            // Duplicate check against every mat already in obvozo. It matches on both name and
            // position, so the same basket group at a different position is still added.
            for (int i = 0; i < obvozo.AnzahlMatte(); i++)
            {
                clsMattenElement mee = new clsMattenElement();
                obvozo.GetMatte(i, mee);
                if (mee.MattenName.Equals(mte.MattenName) && mee.Position.Equals(mte.Position))
                {
                    gefunden = true;
                    break;
                }
            }

            if (!gefunden)
            {
                obvozo.AddMatte(mte);
            }

            VerteilungObvozo v = new VerteilungObvozo();
            // The distribution length is basket count times basket length; for example, 4 baskets
            // of length 2.0 give 8.0.
            v.Laenge = uv.Anzahl * uv.KORBLAENGE;
            v.Position = uv.Position;
            v.PosBezeichnung = uv.PositionsBezeichnung;
            v.ErgaenzungsText = uv.ErgaenzungsText;
            // The label position comes from the first element of the basket's text drawing. That
            // element must exist and must be a clsEleText, or the index or the cast throws.
            clsEleText txtEle = (clsEleText)uv.TextZeichnungsElemente.EleModell[0];
            v.xText = txtEle.x0;
            v.yText = txtEle.y0;
            v.Bauteilfaktor = uv.Bauteilfaktor;
            v.Verlegefaktor = uv.Verlegefaktor;

            clsVerteilungsElement verE = new clsVerteilungsElement();
            verE.VerteilungsName = uv.Name;
            // The outline type is the distribution name with every uppercase V replaced by U; for
            // example, "V3" becomes "U3".
            verE.TypUmriss = uv.Name.Replace('V', 'U');
            verE.AddVerteilungsElement(v);
            obvozo.AddVerteilung(verE);
        }

        /// <summary>
        /// Rebuilds the drawing elements of every mat in all four layers from its position, its mat
        /// element's overlaps, its diagonal flag and its size flag.
        /// </summary>
        public void UpdateAllMattenDrawings()
        {
            List<clsMatte> matten = new List<clsMatte>();
            CollectAllMatten(matten);
            // SetMattenSize runs before the loop because the loop passes each mat's ShowMattenSize
            // to ErstelleMattenElemente. Without it, the size flags would be stale. It collects
            // its own list, but of the same mat objects.
            SetMattenSize();
            foreach (clsMatte matte in matten)
            {
                matte.ZeichnungsElemente = matte.ErstelleMattenElemente(matte.X, matte.Y, 0,
                                           matte.MattenElement.UeLaengs,matte.MattenElement.UeQuer,matte.DiagonaleUmkehren,matte.ShowMattenSize);
            }
        }
    }
}
