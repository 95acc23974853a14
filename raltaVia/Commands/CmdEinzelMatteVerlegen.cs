/*
 * Places one mat at a clicked point as a distribution of its own. Type, size, overlaps, offsets,
 * angle and optional basic reinforcement come from the single-mat grid controller. Execute stores
 * the MainFrame's distribution memento before any change. VerlegeEinzelMatte then builds the mat
 * element, the mat, its drawing elements and its distribution, and appends that distribution last.
 * Undo and Redo each swap the stored memento with the live one, so calls made in turn move between
 * the states before and after placing. A list mat is also added to or matched against the
 * MainFrame's list-mat collection.
 */
using System.Collections;
using raltaVia.Utilities;
using MausEventArgs = zenviTix.uscEleView.MausEventArgs;
using raltaVia.Undo;
using norviTec;
using calveLio;
using zenlalixToolBox7.Memento;

namespace raltaVia.Commands
{
    public class CmdEinzelMatteVerlegen : Command
    {
        /*--- Klassenvariablen ---*/
        private MainFrame mf;
        /// <summary>
        /// Supplies the picked elements and click coordinates that VerlegeEinzelMatte reads; the
        /// one-argument constructor leaves it null.
        /// </summary>
        private MausEventArgs args = null;

        /*--- Konstruktoren ---*/
        public CmdEinzelMatteVerlegen(MainFrame mf, MausEventArgs args)
        {
            this.mf = mf;
            this.args = args;
        }

        public CmdEinzelMatteVerlegen(MainFrame mf)
        {
            this.mf = mf;
            this.args = null;
        }

        public override void Execute()
        {
            // Captured before VerlegeEinzelMatte changes the distribution list, so Undo can return
            // to the state without the new mat.
            memento = mf.GetVerteilungsMemento();
            VerlegeEinzelMatte();
        }

        public override void Undo()
        {
            // Swaps the live state with the stored one and keeps the replaced state, so the next
            // Redo can swap it back.
            IMemento tempMemento = mf.GetVerteilungsMemento();
            mf.SetVerteilungsMemento(memento  as VerteilungsMemento);
            memento = tempMemento;
        }

        public override void Redo()
        {
            // Same swap as Undo: each call exchanges stored and live state, so Undo and Redo
            // called in turn move between the two states.
            IMemento tempMemento = mf.GetVerteilungsMemento();
            mf.SetVerteilungsMemento(memento  as VerteilungsMemento);
            memento = tempMemento;
        }

        private void VerlegeEinzelMatte()
        {
            DPoint p;
            ArrayList selRefs = args.Elemente;
            // With at least one picked element, GetFangPunkt snaps the click to a catch point of
            // those elements; with none, the raw click coordinates are used.
            if (selRefs.Count >= 1)
            {
                p = mf.GetFangPunkt(selRefs, new DPoint(args.xKlick, args.yKlick));
            }
            else
            {
                p = new DPoint(args.xKlick, args.yKlick);
            }
            // A fresh element replaces the MainFrame's current one on every placement. Index 0
            // marks it a list mat and 1 a stock mat; any other index sets neither flag.
            mf.CurrentMattenElement = new norviTec.clsMattenElement();
            if (mf.EinzelMattenGridController.SelectedTypIndex == 0)
	        {
                mf.CurrentMattenElement.Listenmatte = true;
            }
            if (mf.EinzelMattenGridController.SelectedTypIndex == 1)
            {
                mf.CurrentMattenElement.Lagermatte = true;
            }
            //Übernahme der Daten aus Control
            mf.CurrentMattenElement.MattenName = mf.EinzelMattenGridController.Bezeichnung;
            mf.CurrentMattenElement.Laenge = mf.EinzelMattenGridController.Laenge;
            mf.CurrentMattenElement.Breite = mf.EinzelMattenGridController.Breite;
            mf.CurrentMattenElement.UeLaengs = mf.EinzelMattenGridController.LUeb;
            mf.CurrentMattenElement.UeQuer = mf.EinzelMattenGridController.QUeb;

            // Only stock mats get their data generated from the mat name here.
            if (mf.CurrentMattenElement.Lagermatte)
            {
                mf.CurrentMattenElement.GeneriereArtecMatte(mf.CurrentMattenElement.MattenName);
            }

            //Generierung einer Matte mit Grundbewehrungsgenerator
            clsMatte tempMatte = null;
            // The start is offset from the click point, then DrehePunktXY rotates it by Winkel
            // around that point, so the offset follows the mat's angle. Example: p = (200, 300),
            // DeltaX = 50 and DeltaY = 0 give (250, 300), which is then turned around (200, 300).
            double startX = p.x0 + mf.EinzelMattenGridController.DeltaX;
            double startY = p.y0 + mf.EinzelMattenGridController.DeltaY;
            clsVektor2D.DrehePunktXY(mf.EinzelMattenGridController.Winkel, p.x0, p.y0, ref startX, ref startY);

            // Index 0 gives a list mat, drawn as defined when basic reinforcement is generated and
            // as undefined otherwise. Every other index gives a stock mat, not only index 1.
            if (mf.EinzelMattenGridController.SelectedTypIndex.Equals(0))
            {
                if (mf.EinzelMattenGridController.GrundBewehrung)
                {
                    tempMatte = new clsMatte(startX, startY, mf.EinzelMattenGridController.Laenge, mf.EinzelMattenGridController.Breite, mf.EinzelMattenGridController.Winkel, mf.EinzelMattenGridController.DiagonaleUmkehren, mf.MattenEFP, mf.CurrentMattenElement, clsMatte.MattenTyp.LISTENMATTE_DEFINIERT);
                }
                else
                {
                    tempMatte = new clsMatte(startX, startY, mf.EinzelMattenGridController.Laenge, mf.EinzelMattenGridController.Breite, mf.EinzelMattenGridController.Winkel, mf.EinzelMattenGridController.DiagonaleUmkehren, mf.MattenEFP, mf.CurrentMattenElement, clsMatte.MattenTyp.LISTENMATTE_UNDEFINIERT);
                }
            }
            else
            {
                tempMatte = new clsMatte(startX, startY, mf.EinzelMattenGridController.Laenge, mf.EinzelMattenGridController.Breite, mf.EinzelMattenGridController.Winkel, mf.EinzelMattenGridController.DiagonaleUmkehren, mf.MattenEFP, mf.CurrentMattenElement, clsMatte.MattenTyp.LAGERMATTE);
            }


            GrundBewehrungsGenerator gbg;
            // Fills the mat with transverse and longitudinal bars, using the grid's spacings,
            // diameters and steel grade and the machine data. Without the flag this step is
            // skipped.
            if (mf.EinzelMattenGridController.GrundBewehrung)
            {
                //Generiere Grundbewehrung in die Matte
                gbg = new GrundBewehrungsGenerator(mf.MaschinenDaten);
                gbg.GeneriereGrundbewehrung(tempMatte, mf.EinzelMattenGridController.AbstandQuer, mf.EinzelMattenGridController.DurchmesserQuer, mf.EinzelMattenGridController.AbstandLaengs, mf.EinzelMattenGridController.DurchmesserLaengs, mf.EinzelMattenGridController.Stahlguete);
            }
            

            //Namen übernehmen und positionieren
            tempMatte.Bezeichnung = mf.EinzelMattenGridController.Bezeichnung;
            tempMatte.Bauteilfaktor = mf.EinzelMattenGridController.Bauteilfaktor;
            tempMatte.Verlegefaktor = mf.EinzelMattenGridController.Verlegefaktor;
            tempMatte.PositionsBezeichnung = mf.EinzelMattenGridController.Positionsbezeichnung;
            // Assigns the position number; tempMatte.Position is read below to decide whether the
            // size label is shown.
            mf.Positionierung.SetPosition(tempMatte);

            //Falls noch nicht in den Listen vorhanden, hinzufügen
            if (tempMatte.ListenMatte)
            {
                // An empty list takes the element directly. In this case the selection index is
                // left unchanged, unlike the add further below.
                if (mf.ListenMatten.Count == 0)
                {
                    mf.ListenMatten.Add(tempMatte.MattenElement);
                    mf.EinzelMattenGridController.MattenAuswahl =mf.GetSpezialMattenNames();
                }
                else
                {
                    bool noMattenElement = true;
                    // Each stored element is compared with the new one. An equal element sets the
                    // new mat's display type by whether that element holds any elements. A
                    // different element with the same name takes the new length and width. Either
                    // case counts as found, so nothing is added.
                    foreach (clsMattenElement me in mf.ListenMatten)
                    {
                        if (!tempMatte.MattenElement.IstGleich(me))
                        {
                            if (tempMatte.MattenElement.MattenName.Equals(me.MattenName))
	                        {
                                me.Laenge = tempMatte.MattenElement.Laenge;
                                me.Breite = tempMatte.MattenElement.Breite;
                                noMattenElement = false;
		                    }
                        }
                        else
                        {
                            if (me.GetAnzahlElemente() > 0)
                            {
                                tempMatte.MattenDarstellungsTyp = clsMatte.MattenTyp.LISTENMATTE_DEFINIERT;
                            }
                            else
                            {
                                tempMatte.MattenDarstellungsTyp = clsMatte.MattenTyp.LISTENMATTE_UNDEFINIERT;
                            }
                            noMattenElement = false;
                        }
                    }
                    if (noMattenElement)
                    {
                        mf.ListenMatten.Add(tempMatte.MattenElement);
                        mf.EinzelMattenGridController.MattenAuswahl = mf.GetSpezialMattenNames();
                        // Selects the last entry of the refreshed name list.
                        mf.EinzelMattenGridController.SelectedAuswahlIndex = mf.EinzelMattenGridController.MattenAuswahl.Length - 1;
                    }
                }
                // Refreshes the grid for every list mat, whether its element was added, matched,
                // or used to update a same-named one.
                mf.EinzelMattenGridController.UpdateGrid();
            }

            // True when any mat in any current distribution already shows its size.
            bool sizeVisible = false;
            foreach (clsVerteilung v in mf.CurrentVerteilungsListe)
            {
                foreach (clsMatte m in v.MattenListe)
                {
                    if (m.ShowMattenSize)
                    {
                        sizeVisible = true;
                    }
                }
            }
            bool showSize = false;
            // The size label is shown when the new position number is above what
            // GetHighestMattenPos returns, or when no mat shows a size yet. Example: highest 4 and
            // new 5 shows it; new 3 while some size is visible hides it.
            if (tempMatte.Position > mf.GetHighestMattenPos() || !sizeVisible)
                showSize = true;

            //Generiere Verteilung mit Matte
            mf.CurrentVerteilung = new clsVerteilung();
            // Fallback name; it stays only if MattenLage is none of the four layers checked below.
            mf.CurrentVerteilung.Name = "MV" + mf.RuwaTec.AnzahlVerteilung();
            mf.CurrentVerteilung.Winkel = mf.EinzelMattenGridController.Winkel;
            // Drawing elements are built at the mat's X and Y with the grid's overlaps, the
            // diagonal flag and the showSize decision from above.
            tempMatte.ZeichnungsElemente = tempMatte.ErstelleMattenElemente(tempMatte.X, tempMatte.Y, mf.MattenEFP, mf.EinzelMattenGridController.LUeb, mf.EinzelMattenGridController.QUeb, mf.EinzelMattenGridController.DiagonaleUmkehren, showSize);
            mf.CurrentVerteilung.AddMatte(tempMatte);

            //Verteilung in die Liste eintragen
            if (mf.MattenLage == MainFrame.BewehrungsLage.OBEN_X)
            {
                mf.CurrentVerteilung.Name = "MV" + mf.CurrentVerteilungsListe.Count + "_OX";
            }
            if (mf.MattenLage == MainFrame.BewehrungsLage.OBEN_Y)
            {
                mf.CurrentVerteilung.Name = "MV" + mf.CurrentVerteilungsListe.Count + "_OY";
            }
            if (mf.MattenLage == MainFrame.BewehrungsLage.UNTEN_X)
            {
                mf.CurrentVerteilung.Name = "MV" + mf.CurrentVerteilungsListe.Count + "_UX";
            }
            if (mf.MattenLage == MainFrame.BewehrungsLage.UNTEN_Y)
            {
                mf.CurrentVerteilung.Name = "MV" + mf.CurrentVerteilungsListe.Count + "_UY";
            }
            // Appended last; this is the change Undo reverts through the memento captured in
            // Execute.
            mf.CurrentVerteilungsListe.Add(mf.CurrentVerteilung);
        }
    }
}
