using System.Collections.Generic;
using System;
using calveLio;
using raltaVia.Exceptions;

namespace raltaVia
{
    /// <summary>
    /// clsMattenReihe repräsentiert eine Balkenmatten-Reihe
    /// </summary>
    public class clsMattenReihe
    {
        #region PRIVATE ATTRIBUTE
        // Matten in einer Reihe
        private List<clsMatte> matten;

        // Soll-Länge der gelegten Matten ohne Überlappung
        private double mattenSollLaenge;

        // Länge der Anfangsmatte (evt. gekürzt)
        private double aLaenge;

        // Länge der Endmatte (evt. gekürzt)
        private double eLaenge;

        // Überlappung der Matten
        private double uebergreifung;

        //Länge vom Anfang der gelegten Reihe bis zum Ende bei Schachtelung der Matten in einer Reihe
        private double ausgangsGesamtLaenge;
        #endregion

        #region PUBLIC METHODEN
        /// <summary>
        /// Konstruktor mit minimaler Mattenlänge
        /// </summary>
        /// <param name="matten"></param>
        public clsMattenReihe(List<clsMatte> matten)
        {
            // The list passed in is used directly, not copied, so sorting and moving mats here
            // also changes the caller's list and the mat objects. The list must hold at least one
            // mat, or indexing the first element throws.
            this.matten = new List<clsMatte>();
            this.matten = matten;

            //Sortierung der Matten anhand der x-Werte 
            var winkel = matten[0].VerlegeWinkel;
            // All rotations pivot on the first mat's position as it stood before sorting. The
            // reverse rotation uses the same pivot, so each mat returns to its original point.
            DPoint startPoint = new DPoint(matten[0].X, matten[0].Y);

            double x0, y0;
            // Rotating by the negative laying angle turns the row to lie along the x axis. Only
            // then does sorting by x give the order along the row.
            foreach (clsMatte mat in matten)
            {
                x0 = mat.X;
                y0 = mat.Y;
                clsVektor2D.DrehePunktXY(-winkel, startPoint.x0, startPoint.y0, ref x0, ref y0);
                mat.X = x0;
                mat.Y = y0;
            }

            //Sortierung
            matten.Sort(new raltaVia.Utilities.SortMattenByXPos());

            // Rotating back by the same angle restores the drawing coordinates. Only the list
            // order changes.
            foreach (clsMatte mat in matten)
            {
                x0 = mat.X;
                y0 = mat.Y;
                clsVektor2D.DrehePunktXY(winkel, startPoint.x0, startPoint.y0, ref x0, ref y0);
                mat.X = x0;
                mat.Y = y0;
            }
            // Kalkuliert die Gesamtlänge unter Benutzung des änderbaren Drehpunktes
            double x = matten[0].X;
            double y = matten[0].Y;
            clsVektor2D.DrehePunktXY(-winkel, startPoint.x0, startPoint.y0, ref x, ref y);
            // The first and the last mat are both rotated into the straightened frame, so the
            // length is measured along the row.
            double x1 = matten[matten.Count - 1].X;

            double y1 = matten[matten.Count - 1].Y;
            clsVektor2D.DrehePunktXY(-winkel, startPoint.x0, startPoint.y0, ref x1, ref y1);
            double lx = x1 + matten[matten.Count - 1].Laenge;

            // The overall length runs from the first mat's start to the end of the last mat. For
            // example, first x 0, last x 9 and last length 5 give 14.
            ausgangsGesamtLaenge = lx - x;

            // Soll-Länge setzen
            this.mattenSollLaenge = GetMattenSollLaenge();

            // Anfangs- und Endlänge
            this.aLaenge = GetFirstElementLength();
            // This has to come after sorting, because the first and last mats are the two ends in
            // laying order.
            this.eLaenge = GetLastElementLength();

            // The overlap needs two neighbouring mats. With one mat it stays at zero instead of
            // throwing.
            if (matten.Count > 1)
                this.uebergreifung = GetUebergreifung();
            else
                this.uebergreifung = 0.0;
        }

        /// <summary>
        /// Konstruktor mit Soll-Mattenlänge
        /// </summary>
        /// <param name="matten"></param>
        /// <param name="mLaenge"></param>
        public clsMattenReihe(List<clsMatte> matten, double mLaenge)
            : this(matten)
        {
            // The chained constructor has already set the target length from MaxLaenge. This
            // overrides it with the given value.
            this.mattenSollLaenge = mLaenge;
        }

        /// <summary>
        /// Gibt Mattenliste liste der Matten in der Reihe zurück
        /// </summary>
        public List<clsMatte> Matten
        {
            get
            {
                return matten;
            }
        }

        /// <summary>
        /// Gibt Matten-Anzahl in der Matten-Reihe zurück
        /// </summary>
        public int AnzahlMatten
        {
            get { return matten.Count; }
        }

        /// <summary>
        /// Set or Get die Länge der Matten
        /// </summary>
        public double MattenLaenge
        {
            get { return mattenSollLaenge; }
            set { mattenSollLaenge = value; }
        }

        /// <summary>
        /// Set Get Übergreifung der Matten
        /// </summary>
        public double Uebergreifung
        {
            get { return uebergreifung; }
            set { uebergreifung = value; }
        }

        //Get Gesamtlänge vom Anfang der gelegten Reihe bis zum Ende bei Schachtelung der Matten in einer Reihe
        public double GesamtLaenge
        {
            get { return ausgangsGesamtLaenge; }
        }

        /// <summary>
        /// Set Get Länge des Anfangsstückes der Mattenreihe
        /// </summary>
        public double Laenge_Anfang
        {
            get { return aLaenge; }
            set { aLaenge = value; }
        }

        /// <summary>
        /// Set Get Länge des Endstückes der Mattenreihe
        /// </summary>
        public double Laenge_Ende
        {
            get { return eLaenge; }
            set { eLaenge = value; }
        }
        /// <summary>
        /// Fügt eine weitere Matte zur Reihe
        /// </summary>
        /// <param name="m"></param>
        public void AddMatte(clsMatte m)
        {
            Matten.Add(m);
        }

        /// <summary>
        /// Löscht eine Matte aus der ReIhe
        /// </summary>
        /// <param name="m"></param>
        public void DeleteMatte(clsMatte m)
        {
            Matten.Remove(m);
        }

        #endregion

        #region PRIVATE METHODEN
        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        private double GetFirstElementLength()
        {
            return matten[0].Laenge;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        private double GetLastElementLength()
        {
            return matten[matten.Count - 1].Laenge;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        private double GetUebergreifung()
        {
            // The first two mats in list order are taken as neighbours, so the list must be sorted
            // first.
            if (matten.Count <= 1)
                throw new RuwaException("Die Reihe besteht aus weniger als zwei Matten. Die Berechnung der Übergreifung ist daher nicht möglich.");

            double uebergreifung = 0.0;
            double l1 = matten[0].Laenge;
            double l2 = matten[1].Laenge;
            double ll = l1 + l2;
            // startPointe und Ende Punkt M1
            DPoint sp1 = new DPoint(matten[0].X, matten[0].Y);
            DPoint ep1 = new DPoint(matten[1].X, matten[1].Y);

            // Anstelllwinkel der ersten Fläche im Bezug auf X-Achse
            // (ist gleich mit Anstellwinkel der zweiten)
            double dWinkel = clsVektor2D.Punkt2Winkel(sp1.x0, sp1.y0, ep1.x0, ep1.y0);

            double deltaX = 0.0, deltaY = 0.0;
            clsVektor2D.Winkel2Punkt(matten[0].VerlegeWinkel, l1, ref deltaX, ref deltaY);
            // The end points are found by stepping each mat's length along its laying angle from
            // its start.
            DPoint sp2 = new DPoint(matten[0].X + deltaX, matten[0].Y + deltaY);

            deltaX = 0.0;
            deltaY = 0.0;
            clsVektor2D.Winkel2Punkt(matten[1].VerlegeWinkel, l2, ref deltaX, ref deltaY);
            DPoint ep2 = new DPoint(matten[1].X + deltaX, matten[1].Y + deltaY);

            List<DPoint> lst = new List<DPoint>();
            lst.Add(sp1);
            lst.Add(sp2);
            lst.Add(ep1);
            lst.Add(ep2);

            // The largest distance between any two of the four end points is the extent of the
            // pair along the row.
            double tmp = double.MinValue;
            foreach (DPoint dP1 in lst)
            {
                foreach (DPoint dP2 in lst)
                {
                    double l = clsVektor2D.Linie2Laenge(dP1.x0, dP1.y0, dP2.x0, dP2.y0);
                    if (l > tmp) tmp = l;
                }
            }

            // The overlap is the sum of both lengths minus that extent. For example, lengths 5 and
            // 5 over an extent of 9 give an overlap of 1.
            uebergreifung = ll - tmp;
            return uebergreifung;
        }
        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        private double GetMattenSollLaenge()
        {
            double mattenSollLaenge = matten[0].MaxLaenge;

            return mattenSollLaenge;
        }
        /// <summary>
        /// Holen der minimalen Länge innerhalb einer Reihe
        /// </summary>
        /// <returns>Laenge der kürzesten Matte im Verband.</returns>
        public double GetMinMattenLaenge()
        {
            double minLength = Double.MaxValue;
            foreach (clsMatte m in Matten)
            {
                if (m.Laenge < minLength)
                    minLength = m.Laenge;
            }
            return minLength;
        }

        /// <summary>
        /// Holen der maximale Länge innerhalb einer Reihe
        /// </summary>
        /// <returns></returns>
        private double GetMaxAvailableMattenLengthInRow()
        {
            double minLength = 0.0;
            foreach (clsMatte m in Matten)
            {
                if (m.Laenge > minLength)
                    minLength = m.Laenge;
            }
            return minLength;
        }

        #endregion  PRIVATE METHODEN

        #region PUBLIC METODEN
        public void UpdateReihe(double displacement)
        {
            // The counter i is 1-based. The first mat gets shorter by the displacement. The last
            // mat gets longer and moves back by it. Mats in between only move. With a single mat,
            // only the first-mat branch runs.
            for (int i = 1; i <= AnzahlMatten ; i++)
            {
                clsMatte currentMatte = matten[i-1];
                if (i.Equals(1))
                {
                    currentMatte.Laenge = currentMatte.Laenge - displacement;
                }
                else if (i.Equals(AnzahlMatten))
                {
                    currentMatte.Laenge = currentMatte.Laenge + displacement;
                    currentMatte.X = currentMatte.X - displacement;
                }
                else
                {
                    currentMatte.X = currentMatte.X - displacement;
                }
            }

            //Zeichnungselemente der verschoben Matten neu ausrechnen
            foreach (clsMatte mat in matten)
            {
                // The drawing elements are rebuilt after the move, because the old ones still hold
                // the previous positions.
                mat.ZeichnungsElemente = mat.ErstelleMattenElemente(mat.X, mat.Y, 0,
                                         mat.MattenElement.UeLaengs, mat.MattenElement.UeQuer,
                                         mat.DiagonaleUmkehren, mat.ShowMattenSize);
            }
        }

        /// <summary>
        /// Aktualisiert Anfang- und Endlänge und Xp-, Yp-Werte aller Matten für einzelne Reihe
        /// </summary>
        /// 
        /// <returns></returns>
        public void UpdateReihe(Boolean gleichmaessig)
        {
            double xBeginning = 0.0;
            double yBeginning = 0.0;

            var winkel = matten[0].VerlegeWinkel;
            DPoint startPoint = new DPoint(matten[0].X, matten[0].Y);

            double x0, y0;
            foreach (clsMatte mat in matten)
            {
                x0 = mat.X;
                y0 = mat.Y;
                clsVektor2D.DrehePunktXY(-winkel, startPoint.x0, startPoint.y0, ref x0, ref y0);
                mat.X = x0;
                mat.Y = y0;
            }

            //Sortierung
            matten.Sort(new raltaVia.Utilities.SortMattenByXPos());

            foreach (clsMatte mat in matten)
            {
                x0 = mat.X;
                y0 = mat.Y;
                clsVektor2D.DrehePunktXY(winkel, startPoint.x0, startPoint.y0, ref x0, ref y0);
                mat.X = x0;
                mat.Y = y0;
            }

            // This loop relies on the sort just done, so the first mat is the start of the row and
            // the last one is its end.
            for (int i = 1; i <= AnzahlMatten; i++)
            {
                clsMatte currentMatte = matten[i - 1];

                // Erste Matte:
                if (i.Equals(1))
                {
                    xBeginning = currentMatte.X;
                    yBeginning = currentMatte.Y;

                    currentMatte.Laenge = Laenge_Anfang;
                }
                // Letzte Matte:
                else if (i.Equals(AnzahlMatten))
                {
                    currentMatte.Laenge = Laenge_Ende;

                    // The last mat is placed so that it ends at the stored overall length measured
                    // from the first mat's start.
                    double restLength = GesamtLaenge - Laenge_Ende;

                    double xAngle = currentMatte.X;
                    double yAngle = currentMatte.Y;
                    clsVektor2D.DrehePunktXY(-currentMatte.VerlegeWinkel, xBeginning, yBeginning, ref xAngle, ref yAngle);
                    // Only the along-row coordinate is replaced in the straightened frame. The
                    // offset across the row is kept.
                    xAngle = xBeginning + restLength;
                    clsVektor2D.DrehePunktXY(currentMatte.VerlegeWinkel, xBeginning, yBeginning, ref xAngle, ref yAngle);
                    currentMatte.X = xAngle;
                    currentMatte.Y = yAngle;
                }
                // Restliche Matten:
                else
                {
                    double abstand = 0.0;
                    if (gleichmaessig)
                    {
                        currentMatte.Laenge = MattenLaenge;
                        // Mat i starts after the first mat and i-2 middle mats, minus i-1
                        // overlaps. For example, first length 3, mat length 5 and overlap 1 place
                        // mat 3 at 3 - 2 + 5 = 6.
                        abstand = Laenge_Anfang - (double)(i - 1) * Uebergreifung + (double)(i - 2) * MattenLaenge;
                    }
                    else
                    {
                        currentMatte.Laenge = matten[0].MaxLaenge;
                        abstand = Laenge_Anfang - (double)(i - 1) * Uebergreifung + (double)(i - 2) * matten[0].MaxLaenge;
                    }
                    double xAngle = currentMatte.X;
                    double yAngle = currentMatte.Y;

                    clsVektor2D.DrehePunktXY(-currentMatte.VerlegeWinkel, xBeginning, yBeginning, ref xAngle, ref yAngle);
                    xAngle = xBeginning + abstand;
                    clsVektor2D.DrehePunktXY(currentMatte.VerlegeWinkel, xBeginning, yBeginning, ref xAngle, ref yAngle);
                    currentMatte.X = xAngle;
                    currentMatte.Y = yAngle; 
                }
            }
        }

        /// <summary>
        /// Reihe mit einer anderen vertauschen.
        /// </summary>
        /// <param name="referenzReihe"></param>
        /// <param name="verteilung">Von dieser wird die zweite Reihe herausgenommen bzw neue Reihe hinzugefuegt</param>
        public void ExchangeWith(clsMattenReihe referenzReihe, clsVerteilung verteilung)
        {
            //Position der Ausgangsreihe feststellen
            var winkelAus = Matten[0].VerlegeWinkel;
            // Each row is straightened around its own first mat. The same pivots and angles are
            // used to rotate the rows back afterwards.
            DPoint startPointAus = new DPoint(Matten[0].X, Matten[0].Y);

            //Position der Referenzreihe feststellen
            var winkelRef = referenzReihe.Matten[0].VerlegeWinkel;
            DPoint startPointRef = new DPoint(referenzReihe.Matten[0].X, referenzReihe.Matten[0].Y);

            //Durch Drehung alle Matten beider Reihen gerade legen
            double x0, y0;
            foreach (clsMatte mat in Matten)
            {
                x0 = mat.X;
                y0 = mat.Y;
                clsVektor2D.DrehePunktXY(-winkelAus, startPointAus.x0, startPointAus.y0, ref x0, ref y0);
                mat.X = x0;
                mat.Y = y0;
            }

            foreach (clsMatte mat in referenzReihe.Matten)
            {
                x0 = mat.X;
                y0 = mat.Y;
                clsVektor2D.DrehePunktXY(-winkelRef, startPointRef.x0, startPointRef.y0, ref x0, ref y0);
                mat.X = x0;
                mat.Y = y0;
            }

            // This is the offset across the rows between the two starting points. It shifts the
            // copied mats onto this row.
            double deltaY = startPointAus.y0 - startPointRef.y0;

            // The mat count is matched to the reference row, so that the loop in ChangeBewehrung
            // can index both rows with the same i.
            if (AnzahlMatten < referenzReihe.AnzahlMatten) //savety
            {
                int dif = referenzReihe.AnzahlMatten - AnzahlMatten;
                for (int i = 0; i < dif; i++)
                {
                    clsMatte lastMatte = referenzReihe.Matten[referenzReihe.Matten.Count - 1];

                    // Extra mats are copies of the reference row's last mat. They are added to
                    // this row and to the distribution.
                    clsMatte dummyMatte = new clsMatte(lastMatte);
                    dummyMatte.Reihe = Matten[0].Reihe;
                    dummyMatte.VerlegeWinkel = winkelAus;
                    dummyMatte.Y = dummyMatte.Y + deltaY;
                    dummyMatte.Selected = Matten[0].Selected;

                    AddMatte(dummyMatte);
                    verteilung.AddMatte(dummyMatte);
                }
            }
            else if (AnzahlMatten > referenzReihe.AnzahlMatten)
            {
                int dif = AnzahlMatten - referenzReihe.AnzahlMatten;
                for (int i = 0; i < dif; i++)
                {
                    // Surplus mats are taken off the end of this row and also removed from the
                    // distribution.
                    clsMatte dummyMatte = Matten[Matten.Count - 1];

                    DeleteMatte(dummyMatte);
                    verteilung.DeleteMatte(dummyMatte);
                }
            }

            //Wieder die von der Roheinstellungen drehen oder im "Sitz" so lassen
            foreach (clsMatte mat in Matten)
            {
                x0 = mat.X;
                y0 = mat.Y;
                clsVektor2D.DrehePunktXY(winkelAus, startPointAus.x0, startPointAus.y0, ref x0, ref y0);
                mat.X = x0;
                mat.Y = y0;
            }

            foreach (clsMatte mat in referenzReihe.Matten)
            {
                x0 = mat.X;
                y0 = mat.Y;
                clsVektor2D.DrehePunktXY(winkelRef, startPointRef.x0, startPointRef.y0, ref x0, ref y0);
                mat.X = x0;
                mat.Y = y0;
            }


            //Referenzreihe zuordnen
            Laenge_Anfang = referenzReihe.Laenge_Anfang;
            Laenge_Ende = referenzReihe.Laenge_Ende;
            Uebergreifung = referenzReihe.Uebergreifung;
            double maxMattenLaenge = 0.0;
            foreach (clsMatte m in referenzReihe.Matten)
            {
                if (m.Laenge > maxMattenLaenge)
                {
                    maxMattenLaenge = m.Laenge;
                }
            }
            MattenLaenge = maxMattenLaenge;

            //Die Gontainerliste der Ausgangmatten wird aktualisiert und Mattenlängen und Matteninhalt 
            //neu zugewiesen.
            if (referenzReihe.IsReiheGleichmaessigVerteilt())
                UpdateReihe(true);
            else
                UpdateReihe(false);

            // This must run after the counts have been matched, so that both rows have the same
            // number of mats.
            ChangeBewehrung(referenzReihe);
        }
        #endregion

        public Boolean IsReiheGleichmaessigVerteilt()
        {
            // Lengths count as equal when they differ by no more than 0.0001 from the first mat's
            // length.
            Double epsilon = 0.0001;
            Double mattenLaenge = Matten[0].Laenge;
            foreach (clsMatte mt in Matten)
            {
                if (Math.Abs(mt.Laenge - mattenLaenge) > epsilon)
                    return false;
            }
            return true;
        }

        private void ChangeBewehrung(clsMattenReihe refReihe)
        {
            for (int i = 0; i < AnzahlMatten; i++)
            {
                clsMatte refMatte = refReihe.Matten[i];
                clsMatte currentMatte = Matten[i];
                currentMatte.ClearMattenElement();
                currentMatte.Uebernehme(refMatte);
            }
        }
    }
}
