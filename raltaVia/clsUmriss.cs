/*
 * Models an outline with an id from a static counter, a list of edges whose drawing elements are
 * also held in a drawing collection, and a polygon object that stores lines, circles and arcs. The
 * count anzUmrissElemente is not updated by the polygon itself; callers set it through
 * AnzahlUmrissElemente from the return value of each Add call on Polygon, as Clone does.
 * ErzeugeZeichnung then reads elements 0 to count-1 back and turns them into drawing elements with
 * this outline's pen, line type, layer and id. Clone rebuilds the polygon and swaps edge drawing
 * entries for those of cloned edges.
 */
using System;
using System.Collections.Generic;

using norreRio;
using norviTec;
using zenlalixToolBox7;

namespace raltaVia
{
    [Serializable]
    public class clsUmriss : ICloneable
    {
        // outline
        private static int idCounter;
        
        private int id;
            private clsUmrissElement umrissObject = new clsUmrissElement();

        private List<clsUmrissKante> umrissKanten;
        private clsPolygonSuchen ps;
        private int anzUmrissElemente;

        private clsElemente umrissDrawElements = new clsElemente();

        private int stift;
        private int linienTyp;
        private int folie;

        /// <summary>
        /// Takes pen, line type and layer defaults from Configuration and starts with an empty
        /// polygon and zero elements.
        /// </summary>
        public clsUmriss() //leerer Konstruktor
        {
            idCounter++;
            id = idCounter;
            umrissKanten = new List<clsUmrissKante>();
            stift = Configuration.StiftUmriss;
            linienTyp = Configuration.LineTypeDurchgehend;
            folie = Configuration.FolieUmriss;
            ps = new clsPolygonSuchenClass();
            anzUmrissElemente = 0;
        }

        /// <summary>
        /// The edge's drawing element goes into both the edge list and the drawing collection, so
        /// one object is reachable from both.
        /// </summary>
        public void AddUmrissKante(clsUmrissKante umrissKante)
        {
            umrissKanten.Add(umrissKante);
            umrissDrawElements.AddElement(umrissKante.ZeichnungsElement);
        }



        /// <summary>
        /// Builds a new collection on every call, so later changes to the polygon show up on the
        /// next call.
        /// </summary>
        public clsElemente ErzeugeZeichnung()
        {
            // clsElemente der Polygonsuchen erstellen
            clsElemente umrissElemente = new clsElemente();

                for (int i = 0; i < anzUmrissElemente; i++)
                {
                    double p1 = 0;
                    double p2 = 0;
                    double p3 = 0.0;
                    double p4 = 0.0;
                    double p5 = 0.0;

                    // The returned code picks the element kind; a line uses p1 to p4, a circle p1
                    // to p3, an arc all five.
                    int artID = ps.HoleElement(i, ref p1, ref p2, ref p3, ref p4, ref p5);

                    clsElement elem = null;

                    switch (artID)
                    {
                        case 1:
                            elem = new clsEleLinie(p1, p2, p3, p4);
                            break;

                        case 2:
                            elem = new clsEleKreis(p1, p2, p3);
                            break;

                        case 3:
                            elem = new clsEleBogen(p1, p2, p3, p4, p5);
                            break;
                    }

                    // A code other than 1, 2 or 3 leaves elem null, so this line throws
                    // NullReferenceException.
                    elem.Stift = stift;
                    elem.LinienTyp = linienTyp;
                    // Tagging with id lets a drawn element be traced back to the outline that
                    // created it.
                    elem.tag = id;
                    elem.Folie = folie;

                    umrissElemente.AddElement(elem);
                }
            return umrissElemente;
        }

        #region ICloneable Members

        /// <summary>
        /// The copy gets the original's id, though its constructor has already advanced the static
        /// counter by one.
        /// </summary>
        public object Clone()
        {
            clsUmriss kopie = new clsUmriss();
            kopie.id = id;

            kopie.Stift = Stift;
            kopie.Folie = Folie;
            kopie.LineTyp = LineTyp;

            kopie.umrissObject.UmrissName = UmrissElement.UmrissName;
            for (int i = 0; i < umrissObject.GetAnzahlElemente(); i++)
            {
                // The copy gets the same outline entries, in the same order, that GetUmrissElement
                // returns for the original.
                kopie.umrissObject.AddUmrissElement(umrissObject.GetUmrissElement(i));
            }


            // Replays the original polygon into the copy's polygon element by element, with the
            // same kind codes as ErzeugeZeichnung.
            for (int i = 0; i < anzUmrissElemente; i++)
            {
                double p1 = 0.0;
                double p2 = 0.0;
                double p3 = 0.0;
                double p4 = 0.0;
                double p5 = 0.0;

                int artID = ps.HoleElement(i, ref p1, ref p2, ref p3, ref p4, ref p5);

                switch (artID)
                {
                    case 1:
                        // Each Add's return value overwrites the count, so afterwards it equals
                        // what the last Add returned.
                        kopie.AnzahlUmrissElemente = kopie.Polygon.AddLinie(0.0, 0.0, 0.0, p1, p2, p3, p4);
                        break;

                    case 2:
                        kopie.AnzahlUmrissElemente = kopie.Polygon.AddKreis(0.0, 0.0, 0.0, p1, p2, p3);
                        break;

                    case 3:
                        kopie.AnzahlUmrissElemente = kopie.Polygon.AddBogen(0.0, 0.0, 0.0, p1, p2, p3, p4, p5);
                        break;
                }
            }

            kopie.ZeichnungsElemente = new clsElemente();
            // Only the list is cloned; entries belonging to edges are replaced below by the cloned edges' elements.
            kopie.ZeichnungsElemente.EleModell = (System.Collections.ArrayList)ZeichnungsElemente.EleModell.Clone();

            foreach (clsUmrissKante abschnitt in umrissKanten)
            {
                clsUmrissKante kanteKopie = (clsUmrissKante)abschnitt.Clone();
                kopie.umrissKanten.Add(kanteKopie);
                // IndexOf gives -1 when the edge's element is not in the list; that slot is then
                // left as it is and the cloned edge's element is not in the copy's drawing list.
                int index = kopie.ZeichnungsElemente.EleModell.IndexOf(abschnitt.ZeichnungsElement);
                if (index >= 0)
                    kopie.ZeichnungsElemente.EleModell[index] = kanteKopie.ZeichnungsElement;
            }

            return kopie;
        }

        #endregion

        #region Properties
        public string Name
        {
            get { return this.umrissObject.UmrissName; }
            set { this.umrissObject.UmrissName = value; }
        }

        public clsElemente ZeichnungsElemente
        {
            get { return this.umrissDrawElements; }
            set { this.umrissDrawElements = value; }
        }

        public norviTec.clsUmrissElement UmrissElement
        {
            get { return this.umrissObject; }
        }

        /// <summary>
        /// Callers add polygon elements here and must then set AnzahlUmrissElemente, or
        /// ErzeugeZeichnung and Clone read the wrong number of elements.
        /// </summary>
        public clsPolygonSuchen Polygon
        {
            get { return this.ps; }
        }

        public int AnzahlUmrissElemente
        {
            get { return this.anzUmrissElemente; }
            set { this.anzUmrissElemente = value; }
        }

        public int ID
        {
            get { return this.id; }
        }
        public int Stift
        {
            get
            {
                return this.stift;
            }
            set
            {
                this.stift = value;
            }
        }

        public int LineTyp
        {
            get
            {
                return this.linienTyp;
            }
            set
            {
                this.linienTyp = value;
            }
        }

        public int Folie
        {
            get
            {
                return this.folie;
            }

            set
            {
                this.folie = value;
            }
        }
        #endregion

    }
}
