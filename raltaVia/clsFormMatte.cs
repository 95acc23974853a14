/*
 * Represents one connection mat. It takes a mat element through GetCopy, derives leg and rest
 * values from the mat name, and keeps its geometry and position data in a VerteilungObvozo record
 * that clsAnschlussVerteilung also collects. Most properties read and write that record, and
 * MattenElement writes the current position into the element before returning it. DrawElements
 * draws the mat as a rotated centre line with a short cross tick at each end.
 */
using System;
using norviTec;
using norreRio;
using calveLio;

namespace raltaVia
{
    public class clsFormMatte : ICloneable
    {
        /// <summary>
        /// IDs start at 1 and follow constructor calls; Clone does not advance the counter.
        /// </summary>
        private static int idFormMatte = 0;

        private readonly int id;
        private int linienTyp;
        private int stift;
        private int stiftV;
        private int folie;
        private string bezeichnung;
        private double mattenLaenge;
        private double schenkel;
        private double buegelBreite;
        private double rest;
        private double winkel;
        private int lage;
        private VerteilungObvozo verteilungRuwa;
        private clsMattenElement mattenElement;
        private clsElemente zeichnungsElemente = new clsElemente();


        /// <summary>
        /// Works on the object returned by GetCopy, flags it with Anschlusssystem, and takes its
        /// length into both mattenLaenge and the record's l.
        /// </summary>
        public clsFormMatte(clsMattenElement me)
        {
            idFormMatte++;
            id = idFormMatte;
            verteilungRuwa = new VerteilungObvozo();

            mattenElement = me.GetCopy();
            mattenElement.Anschlusssystem = true;
            lage = 0;
            stift = Configuration.StiftAnschlussMatte;
            stiftV = Configuration.StiftAnschlussSenkrechte;
            linienTyp = Configuration.LineTypeDurchgehend;
            //findet phys. Mattenbezeichnung
            bezeichnung = mattenElement.MattenName;
            mattenLaenge = mattenElement.Laenge;

            buegelBreite = mattenElement.Biegung;
            // AA250, AA330 and AA420 get leg 1.0, bügel width 0 and rest 0.8. AAL330 keeps the
            // bending as bügel width and subtracts it from the rest, so a bending of 0.3 gives
            // rest 0.5. Any other name leaves leg and rest at 0.0 and the bügel width at the
            // bending.
            if (bezeichnung.Equals("AA250"))
            {
                schenkel = 1.0;
                buegelBreite = 0.0;
                rest = 0.8;
            }
            if (bezeichnung.Equals("AA330"))
            {
                schenkel = 1.0;
                buegelBreite = 0.0;
                rest = 0.8;
            }
            if (bezeichnung.Equals("AA420"))
            {
                schenkel = 1.0;
                buegelBreite = 0.0;
                rest = 0.8;
            }
            if (bezeichnung.Equals("AAL330"))
            {
                schenkel = 1.0;
                buegelBreite = mattenElement.Biegung;
                rest = 0.8 - mattenElement.Biegung;
            }

            // The record gets the element length as l and the leg as b; for an unlisted name b is
            // 0.0.
            verteilungRuwa.l = mattenElement.Laenge;
            verteilungRuwa.b = schenkel;
        }

        public int ID
        {
            get { return (id); }
        }

        /// <summary>
        /// The setter writes the record first and reads it back, so the field always matches the
        /// record. The element's own Laenge is not changed, and GetRealAnzahl takes its reference
        /// length from that element.
        /// </summary>
        public double MattenLaenge 
        {
            get { return (mattenLaenge); }
            set 
            {
                verteilungRuwa.l = value;
                mattenLaenge = verteilungRuwa.l;
            }
        }

        public VerteilungObvozo VerteilungRuwa
        {
            get { return (verteilungRuwa); }
        }

        public double X
        {
            get { return (verteilungRuwa.x); }
            set { verteilungRuwa.x = value; }
        }

        public double Y
        {
            get { return (verteilungRuwa.y); }
            set { verteilungRuwa.y = value; }
        }

        public double XText
        {
            get { return(verteilungRuwa.xText); }
            set { verteilungRuwa.xText = value; }
        }

        public double YText
        {
            get { return (verteilungRuwa.yText); }
            set { verteilungRuwa.yText = value; }
        }

        public double Winkel
        {
            get { return (winkel); }
            set { winkel = value; }
        }

        public int DiagonalLage
        {
            get { return lage; }
            set { lage = value; }
        }

        public clsElemente ZeichnungsElemente
        {
            get { return (zeichnungsElemente); }
            set { zeichnungsElemente = value; }
        }

        /// <summary>
        /// The number is kept in the record and is also copied into the element on set.
        /// </summary>
        public int Position
        {
            get { return verteilungRuwa.p; }
            set { verteilungRuwa.p = value;
                mattenElement.Position = value;
            }
        }

        public string PositionsBezeichnung
        {
            get { return (verteilungRuwa.PosBezeichnung); }
            set { verteilungRuwa.PosBezeichnung = value; }
        }

        public string ErgaenzungsText
        {
            get { return (verteilungRuwa.ErgaenzungsText); }
            set { verteilungRuwa.ErgaenzungsText = value; }
        }

        /// <summary>
        /// The getter re-syncs the element's Position from the record, so callers see the current
        /// number.
        /// </summary>
        public clsMattenElement MattenElement
        {
            get {
                mattenElement.Position = Position;
                return (mattenElement); }
            set { mattenElement = value; }
        }

        public string Bezeichnung
        {
            get { return (mattenElement.MattenName); }
            set { mattenElement.MattenName = value; }
        }

        public int Bauteilfaktor
        {
            get { return verteilungRuwa.Bauteilfaktor; }
            set { verteilungRuwa.Bauteilfaktor = value; }
        }

        public int Verlegefaktor
        {
            get { return verteilungRuwa.Verlegefaktor; }
            set { verteilungRuwa.Verlegefaktor = value; }
        }

        /// <summary>
        /// The centre line runs from (x, y) along l and is turned by Winkel about (x, y). Each end
        /// gets a tick 0.2 long, centred on the end point and turned by Winkel + 90 about it, so it
        /// stands across the line.
        /// </summary>
        public clsElemente DrawElements(double x, double y)
        {
            clsElemente eleStrecke = new clsElemente();

            double x0 = x;
            double y0 = y;
            //Mittellinie
            clsElement line = eleStrecke.AddLinie();
            line.x0 = x0;
            line.y0 = y0;
            line.x1 = x0 + verteilungRuwa.l;
            line.y1 = y0;
            line.Stift = stiftV;
            line.LinienTyp = linienTyp;
            line.tag = id;
            // Each of the three lines lists a different pair taken from id*3, id*3+1 and id*3+2.
            line.Ptr2Ele = new int[2] { id * 3 + 1, id * 3 + 2 };
            line.Folie = Configuration.FolieAnschlussMatten;
            clsVektor2D.DrehePunktXY(Winkel, x, y, ref line.x0, ref line.y0);
            clsVektor2D.DrehePunktXY(Winkel, x, y, ref line.x1, ref line.y1);

            //Front
            clsElement front = eleStrecke.AddLinie();
            front.x0 = line.x0 - 0.1;
            front.y0 = y0;
            front.x1 = line.x0 + 0.1;
            front.y1 = y0;
            front.Stift = stift;
            front.LinienTyp = linienTyp;
            front.tag = id;
            front.Ptr2Ele = new int[2] { id * 3, id * 3 + 2 };
            front.Folie = Configuration.FolieAnschlussMatten;

            clsVektor2D.DrehePunktXY(Winkel + 90.0, line.x0, line.y0, ref front.x0, ref front.y0);
            clsVektor2D.DrehePunktXY(Winkel + 90.0, line.x0, line.y0, ref front.x1, ref front.y1);

            //Back
            clsElement back = eleStrecke.AddLinie();
            back.x0 = line.x1 - 0.1;
            back.y0 = line.y1;
            back.x1 = line.x1 + 0.1;
            back.y1 = line.y1;
            back.Stift = stift;
            back.LinienTyp = linienTyp;
            back.tag = id;
            back.Ptr2Ele = new int[2] { id * 3, id * 3 + 1 };
            back.Folie = Configuration.FolieAnschlussMatten;
            clsVektor2D.DrehePunktXY(Winkel + 90.0, line.x1, line.y1, ref back.x0, ref back.y0);
            clsVektor2D.DrehePunktXY(Winkel + 90.0, line.x1, line.y1, ref back.x1, ref back.y1);

            eleStrecke.StartElement = 0;
            eleStrecke.EndeElement = (eleStrecke.EleModell.Count - 1);
            return (eleStrecke);
        }

        /// <summary>
        /// Shallow copy apart from the element: the clone shares the record and the drawing
        /// collection with the source and keeps its ID.
        /// </summary>
        public object Clone()
        {
            clsFormMatte objClone = (clsFormMatte)this.MemberwiseClone();
            objClone.mattenElement = mattenElement.GetCopy();
            return (objClone);
        }
    }
}
