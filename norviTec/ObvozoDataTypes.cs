/*
 * Holds named groups of point or segment records in growable arrays: corners (UmrissObvozo),
 * points with a Querschnitt value (FemObvozo), segments with optional text (GeometrieObvozo),
 * segments with a Querschnitt value (HoehenlinieObvozo), and mats made of bar records
 * (MatteObvozo) plus Kantung entries. Every group class follows one pattern: Add*Element appends
 * one record by resizing its array, Add* replaces its content with another group's, Get* writes
 * its content into another group by appending records, GetCopy builds a new group by appending,
 * and IstGleich compares names, any header fields and records in index order. Records are structs,
 * so the Get*Element accessors hand out copies, and a change must be written back with Set*Element
 * where one exists. clsFemElement also derives a bounding box and the largest Querschnitt value,
 * and clsMattenElement packs a type code and flags into Bits and can fill itself from a fixed
 * table of mat names with GeneriereArtecMatte.
 */
using System;
using norviTec;

namespace norviTec
{
    /// <summary>
    /// This is one corner of an outline with the bulge a up to the next corner.
    /// </summary>
    public struct UmrissObvozo
    {
        /// <summary>
        /// IstGleich compares these three fields exactly, one by one, so corners that differ only
        /// by rounding make two outlines unequal.
        /// </summary>
        public double x;
        public double y;
        public double a;
    }

    /// <summary>
    /// This holds a named closed outline as a list of corners.
    /// </summary>
    public class clsUmrissElement
    {
        /// <summary>
        /// Compared with the case-sensitive string operator in IstGleich; AddUmriss and GetUmriss
        /// carry it over together with the corners.
        /// </summary>
        public string UmrissName = "";
        /// <summary>
        /// Starts as an empty array, so Length reads give 0 before any corner is added; it grows by
        /// one element per AddUmrissElement call.
        /// </summary>
        private UmrissObvozo[] Umriss = new UmrissObvozo[0];

        /// <summary>
        /// Coordinates and bulge are compared exactly and by index.
        /// </summary>
        public bool IstGleich(clsUmrissElement eUmriss)
        {
            // The name is checked before the counts and corners, so outlines with equal corners
            // but different names are unequal.
            if (this.UmrissName != eUmriss.UmrissName)
                return false;
            int lngAnzahl = Umriss.Length;
            if (lngAnzahl != eUmriss.GetAnzahlElemente())
                return false;

            // Corners must match at the same index; the same corners in a rotated or reversed
            // order give false.
            for (int i = 0; i < lngAnzahl; i++)
            {
                // GetUmrissElement returns a copy of the struct, so reading it here cannot change
                // the other outline.
                UmrissObvozo Element = eUmriss.GetUmrissElement(i);
                if (Element.x != Umriss[i].x)
                    return false;
                if (Element.y != Umriss[i].y)
                    return false;
                if (Element.a != Umriss[i].a)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Builds the copy through AddUmrissElement, so the structs are copied by value into a new
        /// array and the copy shares no storage with this outline.
        /// </summary>
        public clsUmrissElement GetCopy()
        {
            clsUmrissElement Element = new clsUmrissElement();

            Element.UmrissName = this.UmrissName;
            for (int i = 0, iMax = Umriss.Length; i < iMax; i++)
                Element.AddUmrissElement(Umriss[i]);

            Element.CheckUmrissElemente();
            return Element;
        }

        public int GetAnzahlElemente()
        {
            return Umriss.Length;
        }

        /// <summary>
        /// Each call resizes the array by one and copies every existing corner, so adding n corners
        /// one at a time copies about n*n/2 elements in total. Returns the index of the new corner,
        /// e.g. 0 for the first and 3 when three corners were held before.
        /// </summary>
        public int AddUmrissElement(UmrissObvozo UmrissElement)
        {
            int lngAnzahl = Umriss.Length;
            System.Array.Resize(ref Umriss, lngAnzahl + 1);
            Umriss[lngAnzahl] = UmrissElement;
            return lngAnzahl;
        }

        /// <summary>
        /// Replaces this outline's name and corners with those of eUmriss, unlike GetUmriss, which
        /// appends. A fresh array of exactly the source count is allocated, so the two outlines
        /// never share an array.
        /// </summary>
        public void AddUmriss(clsUmrissElement eUmriss)
        {
            this.UmrissName = eUmriss.UmrissName;
            int lngAnzahl = eUmriss.GetAnzahlElemente();
            Umriss = new UmrissObvozo[lngAnzahl];
            for (int i = 0; i < lngAnzahl; i++)
                this.Umriss[i] = eUmriss.GetUmrissElement(i);
        }

        /// <summary>
        /// This appends to the target's existing corners.
        /// </summary>
        public void GetUmriss(clsUmrissElement eUmriss)
        {
            // The target's name is overwritten even though its corners are kept and added to.
            eUmriss.UmrissName = this.UmrissName;
            for (int i = 0; i < Umriss.Length; i++)
                eUmriss.AddUmrissElement(Umriss[i]);
        }

        /// <summary>
        /// Index must lie in 0..GetAnzahlElemente()-1, or the array access throws
        /// IndexOutOfRangeException. The result is a copy of the struct, and this class has no
        /// setter to write a changed corner back.
        /// </summary>
        public UmrissObvozo GetUmrissElement(int Index)
        {
            return Umriss[Index];
        }

        public void CheckUmrissElemente()
        {
        }
    }

    /// <summary>
    /// This is the outcome of LeseObvozoTec: ErrorLesen 0 means read, -1 that the file could not
    /// be read. The counts are the number of groups held after reading.
    /// </summary>
    public struct ResultObvozoLesen
    {
        public int ErrorLesen;
        public int AnzahlUmriss;
        public int AnzahlMatte;
        public int AnzahlFem;
        public int AnzahlVerteilung;
        public int AnzahlGeometrie;
        public int AnzahlHoehenlinie;

        /// <summary>
        /// A struct constructor has to assign every field, so all counts start at 0 and only
        /// ErrorLesen comes from the argument.
        /// </summary>
        public ResultObvozoLesen(int ErrorLesen)
        {
            this.ErrorLesen = ErrorLesen;
            AnzahlUmriss = 0;
            AnzahlMatte = 0;
            AnzahlFem = 0;
            AnzahlVerteilung = 0;
            AnzahlGeometrie = 0;
            AnzahlHoehenlinie = 0;
        }
    }

    /// <summary>
    /// xPunkt, yPunkt and Querschnitt are aliases for x, y and a, so writing through either name
    /// changes the same stored value.
    /// </summary>
    public struct FemObvozo
    {
        public double x;
        public double y;
        public double a;
        public double xPunkt
        { 
            get { return x; }
            set { x = value; }
        }
        public double yPunkt
        {
            get { return y; }
            set { y = value; }
        }
        public double Querschnitt
        { 
            get { return a; }
            set { a = value; }
        }
    }

    /// <summary>
    /// Named list of FemObvozo points with a Winkel and a TypUmriss; xMin, yMin, xMax, yMax and
    /// asMax are derived values that only CheckFemElemente updates.
    /// </summary>
    public class clsFemElement
    {
        /// <summary>
        /// Kreis in 36 Segmente (10 Grad). Als Richtung an Bogen2Ausbuchtung übergeben (nicht 0):
        /// der Bogen wird vom End- zum Anfangspunkt mit negativer Ausbuchtung gespeichert;
        /// Ausbuchtung2Bogen gibt denselben Bogen zurück.
        /// </summary>
        public const int KreisSegmente36 = 36;
        public string FemName = "";
        /// <summary>
        /// Starts at -360; CheckFemElemente lifts negative values by whole turns, so this default
        /// becomes 0 once that method runs.
        /// </summary>
        public double Winkel = -360;
        /// <summary>
        /// Compared exactly in IstGleich and copied by AddFem, GetFem and GetCopy; nothing else in
        /// this class reads it.
        /// </summary>
        public string TypUmriss = "";
        /// <summary>
        /// Bounds over all points' x and y. They only change when CheckFemElemente runs, because
        /// AddFemElement, SetFemElement, AddFem and GetFem leave them as they are. IstGleich
        /// ignores them.
        /// </summary>
        public double xMin;
        public double yMin;
        public double xMax;
        public double yMax;
        /// <summary>
        /// Largest a (Querschnitt) over all points, set by CheckFemElemente; with no points it
        /// stays at double.MinValue.
        /// </summary>
        public double asMax;
        private FemObvozo[] Fem = new FemObvozo[0];

        /// <summary>
        /// Winkel is compared exactly, so -360 and 0 are unequal here even though CheckFemElemente
        /// turns the first into the second.
        /// </summary>
        public bool IstGleich(clsFemElement eFem)
        {
            if (this.FemName != eFem.FemName)
                return false;
            if (this.Winkel != eFem.Winkel)
                return false;
            if (this.TypUmriss != eFem.TypUmriss)
                return false;

            int lngAnzahl = Fem.Length;
            if (lngAnzahl != eFem.GetAnzahlElemente())
                return false;

            // Points are compared in index order, with no tolerance on xPunkt, yPunkt or
            // Querschnitt.
            for (int i = 0; i < lngAnzahl; i++)
            {
                FemObvozo Element=eFem.GetFemElement(i);
                if (Element.xPunkt != Fem[i].xPunkt)
                    return false;
                if (Element.yPunkt != Fem[i].yPunkt)
                    return false;
                if (Element.Querschnitt != Fem[i].Querschnitt)
                    return false;
            }
            return true;
        }

        public clsFemElement GetCopy()
        {
            clsFemElement Element = new clsFemElement();

            Element.FemName = FemName;
            Element.Winkel = Winkel;
            Element.TypUmriss = TypUmriss;
            for (int i = 0, iMax = Fem.Length; i < iMax; i++)
                Element.AddFemElement(Fem[i]);

            // CheckFemElemente works on the copy only: it normalises Winkel and recomputes the
            // bounds. A copy of an element whose Winkel is -360 therefore holds 0, and IstGleich
            // between the two returns false.
            Element.CheckFemElemente();
            return Element;
        }

        public int GetAnzahlElemente()
        {
            return Fem.Length;
        }

        /// <summary>
        /// Returns the new point's index. CheckFemElemente has to run afterwards before xMin, xMax,
        /// yMin, yMax or asMax include the new point.
        /// </summary>
        public int AddFemElement(FemObvozo FemElement)
        {
            int lngAnzahl = Fem.Length;
            System.Array.Resize(ref Fem, lngAnzahl + 1);
            Fem[lngAnzahl] = FemElement;
            return lngAnzahl;
        }

        /// <summary>
        /// Replaces name, Winkel, TypUmriss and points with the source's. The source's bounds are
        /// not copied, and this element keeps its old bounds.
        /// </summary>
        public void AddFem(clsFemElement eFem)
        {
            this.FemName = eFem.FemName;
            this.Winkel = eFem.Winkel;
            this.TypUmriss = eFem.TypUmriss;

            int lngAnzahl = eFem.GetAnzahlElemente();
            Fem = new FemObvozo[lngAnzahl];
            for (int i = 0; i < lngAnzahl; i++)
                this.Fem[i] = eFem.GetFemElement(i);
        }

        /// <summary>
        /// Writes into eFem: its header fields are overwritten, these points are appended after the
        /// ones it already holds, and its bounds are left as they were.
        /// </summary>
        public void GetFem(clsFemElement eFem)
        {
            eFem.FemName = this.FemName;
            eFem.Winkel = this.Winkel;
            eFem.TypUmriss = this.TypUmriss;

            for (int i = 0; i < Fem.Length; i++)
                eFem.AddFemElement(Fem[i]);
        }

        /// <summary>
        /// Returns a copy of the struct. To change a point, modify the copy and hand it back
        /// through SetFemElement; an index outside 0..GetAnzahlElemente()-1 throws.
        /// </summary>
        public FemObvozo GetFemElement(int Index)
        {
            return Fem[Index];
        }

        /// <summary>
        /// Overwrites the point at index in place without recomputing the bounds.
        /// </summary>
        public void SetFemElement(int index, FemObvozo fr)
        {
            Fem[index] = fr;
        }

        public void CheckFemElemente()
        {
            // Adds whole turns until Winkel is no longer below -0.0001: -360 becomes 0, -90
            // becomes 270 and -0.00005 stays as it is. Values of 360 or more are not reduced.
            while ((this.Winkel + 0.0001) < 0)
                this.Winkel += 360;

            // Each bound starts at the opposite extreme so that the first point replaces it. With
            // no points, xMin stays double.MaxValue and xMax stays double.MinValue, so xMin > xMax
            // in that case.
            this.xMin = System.Double.MaxValue;
            this.yMin = System.Double.MaxValue;
            this.xMax = System.Double.MinValue;
            this.yMax = System.Double.MinValue;
            // Starting at the most negative double lets all-negative values still give their true
            // maximum, e.g. a values of -2 and -5 give asMax -2.
            this.asMax = System.Double.MinValue;

            for (int i = 0; i < Fem.Length; i++)
            {
                // Minimum and maximum are tested separately rather than with else, so a single
                // point sets both. Points (1,4) and (3,2) give xMin 1, xMax 3, yMin 2 and yMax 4.
                if (Fem[i].x < this.xMin)
                    this.xMin = Fem[i].x;
                if (Fem[i].y < this.yMin)
                    this.yMin = Fem[i].y;
                if (Fem[i].x > this.xMax)
                    this.xMax = Fem[i].x;
                if (Fem[i].y > this.yMax)
                    this.yMax = Fem[i].y;

                if (Fem[i].a > this.asMax)
                    this.asMax = Fem[i].a;
            }
        }
    }

    /// <summary>
    /// Segment from (x0,y0) to (x1,y1) with a, plus Text, Hoehe, Winkel and Ausrichtung; every
    /// property is an alias for one of these fields.
    /// </summary>
    public struct GeometrieObvozo
    {
        public double x0;
        public double y0;
        public double x1;
        public double y1;
        public double a;
        /// <summary>
        /// Null in a new struct. AddGeometrie turns null into an empty string, but
        /// AddGeometrieElement and SetGeometrieElement store it as given.
        /// </summary>
        public string txt;
        public double hoe;
        public double wkl;
        public int ausr;

        public double xAnfang 
        { 
            get {return x0; }
            set { x0 = value;}
        }

        public double xEnde 
        { 
            get {return x1; }
            set { x1 = value;}
        }

        public double yAnfang 
        { 
            get {return y0; }
            set { y0 = value;}
        }

        public double yEnde 
        { 
            get {return y1; }
            set { y1 = value;}
        }

        public double Ausbuchtung 
        { 
            get {return a; }
            set { a = value;}
        }

        public int Ausrichtung
        {
            get { return ausr; }
            set { ausr = value; }
        }

        public string Text
        {
            get { return txt; }
            set { txt = value; }
        }


        public double Winkel
        {
            get { return wkl; }
            set { wkl = value; }
        }
        public double Hoehe
        {
            get { return hoe; }
            set { hoe = value; }
        }
    }

    public class clsGeometrieElement
    {
        public string GeometrieName = "";
        private GeometrieObvozo[] Geometrie = new GeometrieObvozo[0];

        /// <summary>
        /// All nine values of each segment must match exactly, Text included. A null Text and an
        /// empty Text count as different.
        /// </summary>
        public bool IstGleich(clsGeometrieElement eGeometrie)
        {
            if (this.GeometrieName != eGeometrie.GeometrieName)
                return false;
            int lngAnzahl = Geometrie.Length;
            if (lngAnzahl != eGeometrie.GetAnzahlElemente())
                return false;

            for (int i = 0; i < lngAnzahl; i++)
            {
                GeometrieObvozo Element = eGeometrie.GetGeometrieElement(i);
                if (Element.xAnfang != Geometrie[i].xAnfang)
                    return false;
                if (Element.yAnfang != Geometrie[i].yAnfang)
                    return false;
                if (Element.xEnde != Geometrie[i].xEnde)
                    return false;
                if (Element.yEnde != Geometrie[i].yEnde)
                    return false;
                if (Element.Ausbuchtung != Geometrie[i].Ausbuchtung)
                    return false;

                if (Element.Text != Geometrie[i].Text)
                    return false;

                if (Element.Hoehe != Geometrie[i].Hoehe)
                    return false;
                if (Element.Winkel != Geometrie[i].Winkel)
                    return false;
                if (Element.Ausrichtung != Geometrie[i].Ausrichtung)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Goes through AddGeometrieElement, so Text values are copied as they are, null included,
        /// unlike in AddGeometrie.
        /// </summary>
        public clsGeometrieElement GetCopy()
        {
            clsGeometrieElement Element = new clsGeometrieElement();

            Element.GeometrieName = this.GeometrieName;
            for (int i = 0, iMax = Geometrie.Length; i < iMax; i++)
                Element.AddGeometrieElement(Geometrie[i]);

            Element.CheckGeometrieElemente();
            return Element;
        }

        public int GetAnzahlElemente()
        {
            return Geometrie.Length;
        }

        /// <summary>
        /// Grows the array by one and returns the index of the new segment, e.g. 0 for the first.
        /// </summary>
        public int AddGeometrieElement(GeometrieObvozo GeometrieElement)
        {
            int lngAnzahl=Geometrie.Length;
            System.Array.Resize(ref Geometrie, lngAnzahl + 1);
            Geometrie[lngAnzahl] = GeometrieElement;
            return lngAnzahl;
        }

        /// <summary>
        /// Replaces name and segments with the source's in a new array of the source's length,
        /// fixing a null Text as each segment is stored.
        /// </summary>
        public void AddGeometrie(clsGeometrieElement eGeometrie)
        {
            this.GeometrieName = eGeometrie.GeometrieName;
            int lngAnzahl = eGeometrie.GetAnzahlElemente();
            Geometrie = new GeometrieObvozo[lngAnzahl];
            for (int i = 0; i < lngAnzahl; i++)
            {
                Geometrie[i] = eGeometrie.GetGeometrieElement(i);
                // Geometrie[i] is an array element, so setting Text through the property changes
                // the stored struct in place; on a local copy the change would be lost.
                if (Geometrie[i].Text == null)
                    Geometrie[i].Text = "";
            }
        }

        /// <summary>
        /// Overwrites the target's name and appends these segments to its own. Text is passed on
        /// unchanged, so null can reach the target.
        /// </summary>
        public void GetGeometrie(clsGeometrieElement eGeometrie)
        {
            eGeometrie.GeometrieName = this.GeometrieName;
            for (int i = 0; i < Geometrie.Length; i++)
                eGeometrie.AddGeometrieElement(Geometrie[i]);
        }

        /// <summary>
        /// Returns a copy of the struct; an index outside 0..GetAnzahlElemente()-1 throws.
        /// </summary>
        public GeometrieObvozo GetGeometrieElement(int Index)
        {
            return Geometrie[Index];
        }

        /// <summary>
        /// The only way to change a stored segment, since GetGeometrieElement hands out copies.
        /// </summary>
        public void SetGeometrieElement(int Index, GeometrieObvozo gr)
        {
            Geometrie[Index] = gr;
        }



        public void CheckGeometrieElemente()
        {

        }
    }

    /// <summary>
    /// Segment from (x0,y0) to (x1,y1) with a value a; xAnfang, yAnfang, xEnde, yEnde and
    /// Querschnitt are aliases for these fields.
    /// </summary>
    public struct HoehenlinieObvozo
    {
        public double x0;
        public double y0;
        public double x1;
        public double y1;
        public double a;

        public double xAnfang 
        { 
            get {return x0; }
            set { x0 = value;}
        }

        public double xEnde 
        { 
            get {return x1; }
            set { x1 = value;}
        }

        public double yAnfang 
        { 
            get {return y0; }
            set { y0 = value;}
        }

        public double yEnde 
        { 
            get {return y1; }
            set { y1 = value;}
        }

        public double Querschnitt 
        { 
            get {return a; }
            set { a = value;}
        }
    }

    public class clsHoehenlinienElement
    {
        public string HoehenlinieName = "";
        private HoehenlinieObvozo[] Hoehenlinie = new HoehenlinieObvozo[0];

        /// <summary>
        /// Compares the name, then the count, then each segment's five values exactly and in index
        /// order.
        /// </summary>
        public bool IstGleich(clsHoehenlinienElement eHoehenlinie)
        {
            if (this.HoehenlinieName != eHoehenlinie.HoehenlinieName)
                return false;
            int lngAnzahl = Hoehenlinie.Length;
            if (lngAnzahl != eHoehenlinie.GetAnzahlElemente())
                return false;

            for (int i = 0; i < lngAnzahl; i++)
            {
                HoehenlinieObvozo Element = eHoehenlinie.GetHoehenlinienElement(i);
                if (Element.xAnfang != Hoehenlinie[i].xAnfang)
                    return false;
                if (Element.yAnfang != Hoehenlinie[i].yAnfang)
                    return false;
                if (Element.xEnde != Hoehenlinie[i].xEnde)
                    return false;
                if (Element.yEnde != Hoehenlinie[i].yEnde)
                    return false;
                if (Element.Querschnitt != Hoehenlinie[i].Querschnitt)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Builds the copy by appending every segment by value, so the copy shares no array with
        /// this element.
        /// </summary>
        public clsHoehenlinienElement GetCopy()
        {
            clsHoehenlinienElement Element = new clsHoehenlinienElement();

            Element.HoehenlinieName = this.HoehenlinieName;
            for (int i = 0, iMax = Hoehenlinie.Length; i < iMax; i++)
                Element.AddHoehenlinienElement(Hoehenlinie[i]);

            Element.CheckHoehenlinieElemente();
            return Element;
        }

        public int GetAnzahlElemente()
        {
            return Hoehenlinie.Length;
        }

        /// <summary>
        /// Grows the array by one and returns the new segment's index.
        /// </summary>
        public int AddHoehenlinienElement(HoehenlinieObvozo HoehenlinienElement)
        {
            int lngAnzahl = Hoehenlinie.Length;
            System.Array.Resize(ref Hoehenlinie, lngAnzahl + 1);
            Hoehenlinie[lngAnzahl] = HoehenlinienElement;
            return lngAnzahl;
        }

        /// <summary>
        /// Replaces name and segments with the source's in a new array of the source's length.
        /// </summary>
        public void AddHoehenlinie(clsHoehenlinienElement eHoehenlinie)
        {
            this.HoehenlinieName = eHoehenlinie.HoehenlinieName;
            int lngAnzahl = eHoehenlinie.GetAnzahlElemente();
            Hoehenlinie = new HoehenlinieObvozo[lngAnzahl];
            for (int i = 0; i < lngAnzahl; i++)
                this.Hoehenlinie[i] = eHoehenlinie.GetHoehenlinienElement(i);
        }

        /// <summary>
        /// Overwrites the target's name and appends these segments after the ones it holds.
        /// </summary>
        public void GetHoehenlinie(clsHoehenlinienElement eHoehenlinie)
        {
            eHoehenlinie.HoehenlinieName = this.HoehenlinieName;
            for (int i = 0; i < Hoehenlinie.Length; i++)
                eHoehenlinie.AddHoehenlinienElement(Hoehenlinie[i]);
        }

        /// <summary>
        /// Returns a copy of the struct; write changes back with SetHoehenlinienElement.
        /// </summary>
        public HoehenlinieObvozo GetHoehenlinienElement(int Index)
        {
            return Hoehenlinie[Index];
        }

        /// <summary>
        /// Overwrites the segment at Index in place; an index outside the list throws.
        /// </summary>
        public void SetHoehenlinienElement(int Index, HoehenlinieObvozo hr)
        {
            Hoehenlinie[Index] = hr;
        }

        public void CheckHoehenlinieElemente()
        {
        }
    }

    /// <summary>
    /// Entry held in a mat's MattenKantung list. clsMattenElement.IstGleich compares Distanz,
    /// Anfang and Laenge with a 0.001 tolerance, but Winkel and the whole Bits value exactly.
    /// </summary>
    public struct Kantung
    {
        public double Distanz;
        public double Anfang;
        public double Laenge;
        public double Winkel;
        public int Bits;
        public bool BiegungLD
        {
            // Tests bit 1 only. The setter sets or clears just this bit and keeps the others, e.g.
            // Bits 6 becomes 7 when set true and 6 again when set false.
            get { return (Bits & 1) != 0; }
            set
            {
                if (value)
                    Bits |= 1;
                else
                    Bits &= ~1;
            }
        }
    }


    public struct MatteObvozo
    {
        /// <summary>
        /// Held as a string, so clsMattenElement.IstGleich compares Durchmesser as text, and "6"
        /// differs from "6.0".
        /// </summary>
        public string d;
        public double a;
        public double i;
        public double j;
        public double u;
        public double v;
        /// <summary>
        /// Three independent flags: 1 Querstab, 2 Doppelstab, 4 MitSchlaufe. For example Bits 3 has
        /// Querstab and Doppelstab set and MitSchlaufe clear.
        /// </summary>
        public int Bits;

        public double Distanz
        {
            get { return a; }
            set { a = value; }
        }
        public double Anfang
        {
            get { return i; }
            set { i = value; }
        }
        public double Laenge
        {
            get { return j; }
            set { j = value; }
        }

        /// <summary>
        /// Aliases for u and v. GeneriereArtecMatte sets them equal to Anfang and Laenge.
        /// </summary>
        public double AnfangD
        {
            get { return u; }
            set { u = value; }
        }

        public double LaengeD
        {
            get { return v; }
            set { v = value; }
        }

        public string Durchmesser
        {
            get { return d; }
            set { d = value; }
        }

        public bool Querstab
        {
            get { return (Bits & 1) != 0; }
            set
            {
                if (value)
                    Bits |= 1;
                else
                    Bits &= ~1;
            }
        }
        public bool Doppelstab
        {
            get { return (Bits & 2) != 0; }
            set
            {
                if (value)
                    Bits |= 2;
                else
                    Bits &= ~2;
            }
        }
        public bool MitSchlaufe
        {
            get { return (Bits & 4) != 0; }
            set
            {
                if (value)
                    Bits |= 4;
                else
                    Bits &= ~4;
            }
        }
    }

    /// <summary>
    /// Mat with header values, a list of position names, bar records (Matte) and Kantung entries.
    /// </summary>
    public class clsMattenElement
    {
        public string MattenName = "";
        public double Laenge;
        public double Breite;
        public double Hoehe;
        public double UeLaengs;
        public double UeQuer;
        public double Biegung;
        /// <summary>
        /// True for a new element; GeneriereArtecMatte sets it to false.
        /// </summary>
        public bool ObenliegendLD = true;
        public string MaschinenDaten = "";
        public int Position;
        public string StahlGuete = "";

        /// <summary>
        /// The low three bits (mask 7) hold one type code from 0 to 5, read through Lagermatte to
        /// AnschlussEBEA. Bit 16 is IstSpezialmatte and bit 32 is MatteGebogen, both independent of
        /// the code.
        /// </summary>
        public int Bits;
        public bool Lagermatte
        {
            // Code 0, so a new element with Bits 0 is a Lagermatte. The setter clears the code
            // bits whatever value it is given, so the code ends up 0.
            get { return (Bits & 7) == 0; }
            set { Bits &= ~7; }
        }
        public bool Listenmatte
        {
            get { return (Bits & 7) == 1; }
            set
            {
                // Clearing the three code bits first keeps the codes exclusive: setting
                // Listenmatte on an Anschlusssystem element (code 2) gives code 1, not 2|1 = 3,
                // which would read as DistanzkorbKUFU. Setting false leaves code 0.
                Bits &= ~7;
                if (value == true)
                    Bits |= 1;
            }
        }
        public bool Anschlusssystem
        {
            get { return (Bits & 7) == 2; }
            set
            {
                Bits &= ~7;
                if (value == true)
                    Bits |= 2;
            }
        }
        public bool DistanzkorbKUFU
        {
            get { return (Bits & 7) == 3; }
            set
            {
                Bits &= ~7;
                if (value == true)
                    Bits |= 3;
            }
        }
        public bool DistanzkorbSUNO
        {
            get { return (Bits & 7) == 4; }
            set
            {
                Bits &= ~7;
                if (value == true)
                    Bits |= 4;
            }
        }
        public bool AnschlussEBEA
        {
            get { return (Bits & 7) == 5; }
            set
            {
                Bits &= ~7;
                // Code 5 is 4|1. Only the code bits are cleared, so Bits 48 (both flags set)
                // becomes 53 and keeps IstSpezialmatte and MatteGebogen.
                if (value == true)
                    Bits |= 5;
            }
        }
        public bool IstSpezialmatte
        {
            // Independent flag; its setter touches bit 16 only, leaving the type code and
            // MatteGebogen as they are.
            get { return (Bits & 16) != 0; }
            set
            {
                if (value)
                    Bits |= 16;
                else
                    Bits &= ~16;
            }
        }
        public bool MatteGebogen
        {
            get { return (Bits & (32)) != 0; }
            set
            {
                if (value)
                    Bits |= 32;
                else
                    Bits &= ~32;
            }
        }


        /// <summary>
        /// GetCopy, AddMatte and GetMatte copy AnzahlMatten and GewichtsInfo, but IstGleich does
        /// not compare them.
        /// </summary>
        public int AnzahlMatten;
        public string GewichtsInfo = "";

        /// <summary>
        /// Reset to MattenZustand.Ok by Clear and GeneriereArtecMatte, and compared by IstGleich.
        /// </summary>
        public MattenZustand Zustand;

        /// <summary>
        /// Only AddPosBezeichnung sets these names. GetMatte passes them on, while GetCopy and
        /// AddMatte do not.
        /// </summary>
        private string[] PosBez = new string[0];
        private MatteObvozo[] Matte = new MatteObvozo[0];
        private Kantung[] MattenKantung = new Kantung[0];

        /// <summary>
        /// Empties the bar and Kantung lists and resets Zustand. Name, dimensions, Bits, Position
        /// and PosBez keep their values.
        /// </summary>
        public void Clear()
        {
            Matte = new MatteObvozo[0];
            MattenKantung = new Kantung[0];
            Zustand = MattenZustand.Ok;
        }
        /// <summary>
        /// Replaces the whole list, storing each empty entry as the current Position in text form.
        /// Position 12 with {"A", ""} gives {"A", "12"}, and a later change of Position does not
        /// update entries already stored.
        /// </summary>
        public void AddPosBezeichnung(string[] Bez)
        {
            int iMax = Bez.Length;
            PosBez = new string[iMax];
            for (int i = 0; i < iMax; i++)
            {
                if (Bez[i].Length == 0)
                    PosBez[i] = Position.ToString();
                else
                    PosBez[i] = Bez[i];
            }
        }
        /// <summary>
        /// Joins the non-empty names with commas, so {"A", "B"} gives "A,B". With no names it falls
        /// back to the current Position, e.g. "7".
        /// </summary>
        public string GetPosBezeichnung()
        {
            string Pos = "";
            for (int i = 0, iMax = PosBez.Length; i < iMax; i++)
            {
                if (PosBez[i].Length > 0)
                {
                    if (Pos.Length > 0)
                        Pos = Pos + "," + PosBez[i];
                    else
                        Pos = PosBez[i];
                }
            }
            if (Pos.Length == 0)
                Pos = Position.ToString();
            return Pos;
        }


        public bool IstGleich(clsMattenElement eMatte)
        {
            // Lengths and distances count as equal when they differ by less than 0.001: 2.2500 and
            // 2.2505 match, while 2.250 and 2.252 do not.
            double tol = 0.001;
            if (MattenName != eMatte.MattenName)
                return false;
            if (Math.Abs(Laenge-eMatte.Laenge)>=tol)
                return false;
            if (Math.Abs(Breite-eMatte.Breite)>=tol)
                return false;
            if (Math.Abs(Hoehe-eMatte.Hoehe)>=tol)
                return false;
            if (Math.Abs(UeLaengs - eMatte.UeLaengs) >= tol)
                return false;
            if (Math.Abs(UeQuer-eMatte.UeQuer)>=tol)
                return false;
            // Biegung is compared exactly, as are ObenliegendLD, the strings, Position, Zustand
            // and the whole Bits value. Two mats that differ only in IstSpezialmatte or
            // MatteGebogen are therefore unequal.
            if (Biegung != eMatte.Biegung)
                return false;
            if (ObenliegendLD != eMatte.ObenliegendLD)
                return false;
            if (MaschinenDaten != eMatte.MaschinenDaten)
                return false;
            if (Position != eMatte.Position)
                return false;
            if (StahlGuete != eMatte.StahlGuete)
                return false;
            if (Zustand != eMatte.Zustand)
                return false;
            if (Bits != eMatte.Bits)
                return false;

            // Bars are matched by index: Durchmesser as text, the five lengths with the tolerance,
            // and Bits exactly.
            int MaxElemente = Matte.Length;
            if (MaxElemente != eMatte.GetAnzahlElemente())
                return false;
            for (int i = 0; i < MaxElemente; i++)
            {
                MatteObvozo Element = eMatte.GetMattenElement(i);
                if (Element.Durchmesser != Matte[i].Durchmesser)
                    return false;
                if (Math.Abs(Element.Distanz - Matte[i].Distanz) >= tol)
                    return false;
                if (Math.Abs(Element.Anfang - Matte[i].Anfang) >= tol)
                    return false;
                if (Math.Abs(Element.Laenge - Matte[i].Laenge) >= tol)
                    return false;
                if (Math.Abs(Element.AnfangD - Matte[i].AnfangD) >= tol)
                    return false;
                if (Math.Abs(Element.LaengeD - Matte[i].LaengeD) >= tol)
                    return false;
                if (Element.Bits != Matte[i].Bits)
                    return false;
            }
            // The Kantung lists must have the same count and order; Winkel is compared without
            // tolerance.
            MaxElemente = MattenKantung.Length;
            if (MaxElemente != eMatte.GetAnzahlKantung())
                return false;
            for (int i = 0; i < MaxElemente; i++)
            {
                Kantung Kante = eMatte.GetKantung(i);
                if (Math.Abs(Kante.Distanz - MattenKantung[i].Distanz) >= tol)
                    return false;
                if (Math.Abs(Kante.Anfang - MattenKantung[i].Anfang) >= tol)
                    return false;
                if (Math.Abs(Kante.Laenge - MattenKantung[i].Laenge) >= tol)
                    return false;
                if (Kante.Winkel != MattenKantung[i].Winkel)
                    return false;
                if (Kante.Bits != MattenKantung[i].Bits)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Copies the header fields and both lists but not the PosBez names, so GetPosBezeichnung
        /// on the copy returns its Position.
        /// </summary>
        public clsMattenElement GetCopy()
        {
            clsMattenElement Element = new clsMattenElement();

            Element.MattenName = MattenName;
            Element.Laenge = Laenge;
            Element.Breite = Breite;
            Element.Hoehe = Hoehe;
            Element.UeLaengs = UeLaengs;
            Element.UeQuer = UeQuer;
            Element.Biegung = Biegung;
            Element.ObenliegendLD = ObenliegendLD;
            Element.MaschinenDaten = MaschinenDaten;
            Element.Position = Position;
            Element.StahlGuete = StahlGuete;
            Element.Bits = Bits;
            Element.AnzahlMatten = AnzahlMatten;
            Element.GewichtsInfo = GewichtsInfo;
            int MaxElemente = Matte.Length;
            for (int i = 0; i < MaxElemente; i++)
                Element.AddMattenElement(Matte[i]);

            MaxElemente = MattenKantung.Length;
            for (int i = 0; i < MaxElemente; i++)
                Element.AddKantung(MattenKantung[i]);

            Element.CheckMattenElemente();
            Element.Zustand = Zustand;
            return Element;
        }

        public int GetAnzahlElemente()
        {
            return Matte.Length;
        }

        public int GetAnzahlKantung()
        {
            return MattenKantung.Length;
        }

        /// <summary>
        /// Grows the bar array by one and returns the new bar's index.
        /// </summary>
        public int AddMattenElement(MatteObvozo MattenElement)
        {
            int lngAnzahl=Matte.Length;
            System.Array.Resize(ref Matte, lngAnzahl + 1);
            Matte[lngAnzahl] = MattenElement;
            return lngAnzahl;
        }

        /// <summary>
        /// Grows the Kantung array by one and returns the new entry's index.
        /// </summary>
        public int AddKantung(Kantung Kante)
        {
            int lngAnzahl = MattenKantung.Length;
            System.Array.Resize(ref MattenKantung, lngAnzahl + 1);
            MattenKantung[lngAnzahl] = Kante;
            return lngAnzahl;
        }

        /// <summary>
        /// Replaces every header field and both lists with the source's, each list in a new array
        /// of the source's length. PosBez is left as it was.
        /// </summary>
        public void AddMatte(clsMattenElement eMatte)
        {
            this.MattenName = eMatte.MattenName;
            this.Laenge = eMatte.Laenge;
            this.Breite = eMatte.Breite;
            this.Hoehe = eMatte.Hoehe;
            this.UeLaengs = eMatte.UeLaengs;
            this.UeQuer = eMatte.UeQuer;
            this.Biegung = eMatte.Biegung;
            this.ObenliegendLD = eMatte.ObenliegendLD;
            this.MaschinenDaten = eMatte.MaschinenDaten;
            this.Position = eMatte.Position;
            this.StahlGuete = eMatte.StahlGuete;
            this.Bits = eMatte.Bits;
            this.AnzahlMatten = eMatte.AnzahlMatten;
            this.GewichtsInfo = eMatte.GewichtsInfo;
            this.Zustand = eMatte.Zustand;

            int lngAnzahl = eMatte.GetAnzahlElemente();
            Matte = new MatteObvozo[lngAnzahl];
            for (int i = 0; i < lngAnzahl; i++)
                this.Matte[i] = eMatte.GetMattenElement(i);

            lngAnzahl = eMatte.GetAnzahlKantung();
            MattenKantung = new Kantung[lngAnzahl];
            for (int i = 0; i < lngAnzahl; i++)
                this.MattenKantung[i] = eMatte.GetKantung(i);
        }

        /// <summary>
        /// Overwrites the target's header fields, appends these bars and Kantung entries to the
        /// target's own, and replaces its position names.
        /// </summary>
        public void GetMatte(clsMattenElement eMatte)
        {
            eMatte.MattenName = this.MattenName;
            eMatte.Laenge = this.Laenge;
            eMatte.Breite = this.Breite;
            eMatte.Hoehe = this.Hoehe;
            eMatte.UeLaengs = this.UeLaengs;
            eMatte.UeQuer = this.UeQuer;
            eMatte.Biegung = this.Biegung;
            eMatte.ObenliegendLD = this.ObenliegendLD;
            eMatte.MaschinenDaten = this.MaschinenDaten;
            eMatte.Position = this.Position;
            eMatte.StahlGuete = this.StahlGuete;
            eMatte.Bits = this.Bits;
            eMatte.AnzahlMatten = this.AnzahlMatten;
            eMatte.GewichtsInfo = this.GewichtsInfo;
            eMatte.Zustand = this.Zustand;

            for (int i = 0; i < Matte.Length; i++)
                eMatte.AddMattenElement(Matte[i]);
            for (int i = 0; i < MattenKantung.Length; i++)
                eMatte.AddKantung(MattenKantung[i]);
            // The target's names are rebuilt from this mat's list, replacing any it held.
            eMatte.AddPosBezeichnung(PosBez);
        }

        /// <summary>
        /// Returns a copy of the struct; write changes back with SetMattenElement.
        /// </summary>
        public MatteObvozo GetMattenElement(int Index)
        {
            return Matte[Index];
        }

        /// <summary>
        /// Returns a copy of the struct; write changes back with SetKantung.
        /// </summary>
        public Kantung GetKantung(int Index)
        {
            return MattenKantung[Index];
        }

        /// <summary>
        /// Overwrites the bar at Index in place; this is the only way to change a stored bar.
        /// </summary>
        public void SetMattenElement(int Index, MatteObvozo mr)
        {
            Matte[Index] = mr;
        }

        /// <summary>
        /// Overwrites the Kantung entry at Index in place; an index outside the list throws.
        /// </summary>
        public void SetKantung(int Index, Kantung Kante)
        {
            MattenKantung[Index] = Kante;
        }

        public void CheckMattenElemente()
        {
        }

        /// <summary>
        /// Rebuilds this mat from its name. The switch sets the bar count Axis, the two diameters,
        /// the overlaps and the bar length; all sizes are worked as integers and stored divided by
        /// 1000, so 2250 becomes 2.25.
        /// </summary>
        public void GeneriereArtecMatte(string MattenName)
        {
            // Running position of the next record, starting at 75 and stepping by LAbstand (150).
            int Abstand = 75;
            int LAbstand = 150;
            int Axis = 0;
            string Durchm = "";
            string QDurchm = "";
            int UeQuer = 0;
            int UeLaen = 0;
            // Bar length for every name except the RT ones, which set 2400.
            int MatLaen = 2250;
            int MatBrei;
            int i;

            // A name not in the table leaves Axis 0, both diameters empty and MatLaenAxis 0, so
            // the result is 16 wire records of length 0.
            switch (MattenName)
            {
                case "B188.48":
                    Axis = 32;
                    Durchm = "6";
                    QDurchm = "6";
                    UeQuer = 200;
                    UeLaen = 250;
                    break;
                case "B188.54":
                    Axis = 36;
                    Durchm = "6";
                    QDurchm = "6";
                    UeQuer = 200;
                    UeLaen = 250;
                    break;
                case "B188.63":
                    Axis = 42;
                    Durchm = "6";
                    QDurchm = "6";
                    UeQuer = 200;
                    UeLaen = 250;
                    break;
                case "B257.39":
                    Axis = 26;
                    Durchm = "7";
                    QDurchm = "6";
                    UeQuer = 200;
                    UeLaen = 300;
                    break;
                case "B257.48":
                    Axis = 32;
                    Durchm = "7";
                    QDurchm = "6";
                    UeQuer = 200;
                    UeLaen = 300;
                    break;
                case "B257.54":
                    Axis = 36;
                    Durchm = "7";
                    QDurchm = "6";
                    UeQuer = 200;
                    UeLaen = 300;
                    break;
                case "B257.63":
                    Axis = 42;
                    Durchm = "7";
                    QDurchm = "6";
                    UeQuer = 200;
                    UeLaen = 300;
                    break;
                case "B335.39":
                    Axis = 26;
                    Durchm = "8";
                    QDurchm = "6";
                    UeQuer = 200;
                    UeLaen = 300;
                    break;
                case "B335.48":
                    Axis = 32;
                    Durchm = "8";
                    QDurchm = "6";
                    UeQuer = 200;
                    UeLaen = 300;
                    break;
                case "B335.54":
                    Axis = 36;
                    Durchm = "8";
                    QDurchm = "6";
                    UeQuer = 200;
                    UeLaen = 300;
                    break;
                case "B335.63":
                    Axis = 42;
                    Durchm = "8";
                    QDurchm = "6";
                    UeQuer = 200;
                    UeLaen = 300;
                    break;
                case "B424.48":
                    Axis = 32;
                    Durchm = "9";
                    QDurchm = "6";
                    UeQuer = 250;
                    UeLaen = 350;
                    break;
                case "B424.54":
                    Axis = 36;
                    Durchm = "9";
                    QDurchm = "6";
                    UeQuer = 250;
                    UeLaen = 350;
                    break;
                case "B424.63":
                    Axis = 42;
                    Durchm = "9";
                    QDurchm = "6";
                    UeQuer = 250;
                    UeLaen = 350;
                    break;
                case "B524.48":
                    Axis = 32;
                    Durchm = "10";
                    QDurchm = "7";
                    UeQuer = 300;
                    UeLaen = 350;
                    break;
                case "B524.54":
                    Axis = 36;
                    Durchm = "10";
                    QDurchm = "7";
                    UeQuer = 300;
                    UeLaen = 350;
                    break;
                case "B524.63":
                    Axis = 42;
                    Durchm = "10";
                    QDurchm = "7";
                    UeQuer = 300;
                    UeLaen = 350;
                    break;
                case "B634.63":
                    Axis = 42;
                    Durchm = "11";
                    QDurchm = "7";
                    UeQuer = 350;
                    UeLaen = 400;
                    break;
                case "B754.63":
                    Axis = 42;
                    Durchm = "12";
                    QDurchm = "8";
                    UeQuer = 400;
                    UeLaen = 450;
                    break;
                // RT names set UeLaen equal to UeQuer and lengthen MatLaen to 2400. Their "RT"
                // prefix also selects other edge-wire positions below.
                case "RT257.63":
                    Axis = 42;
                    Durchm = "7";
                    QDurchm = "6";
                    UeQuer = 245;
                    UeLaen = UeQuer;
                    MatLaen = 2400;
                    break;
                case "RT335.63":
                    Axis = 42;
                    Durchm = "8";
                    QDurchm = "6";
                    UeQuer = 280;
                    UeLaen = UeQuer;
                    MatLaen = 2400;
                    break;
                case "RT424.63":
                    Axis = 42;
                    Durchm = "9";
                    QDurchm = "6";
                    UeQuer = 315;
                    UeLaen = UeQuer;
                    MatLaen = 2400;
                    break;
                case "RT524.63":
                    Axis = 42;
                    Durchm = "10";
                    QDurchm = "7";
                    UeQuer = 350;
                    UeLaen = UeQuer;
                    MatLaen = 2400;
                    break;
            }
            // Length in the direction the bars are spaced, with Axis bars 150 apart: 32 * 150 =
            // 4800 for B188.48 and 42 * 150 = 6300 for the RT names.
            int MatLaenAxis = Axis * 150;
            // Axis bars plus 16 wire records: 48 for B188.48 and 58 for the RT names. The array is
            // replaced outright, so earlier bars are dropped, while MattenKantung and PosBez are
            // kept.
            Matte = new MatteObvozo[Axis + 16];

            // Bars sit at 75 + 150 * i. For B188.48 the last one (i = 31) is at 4725, and each
            // runs the full MatLaen of 2.25.
            for (i = 0; i < Axis; i++)
            {
                // The value 5 sets both Querstab (bit 1) and MitSchlaufe (bit 4) in MatteObvozo.
                Matte[i].Bits = 5;	//ArtecStaebe
                Matte[i].Distanz = Convert.ToDouble(Abstand) / 1000;
                Matte[i].Anfang = 0;
                Matte[i].AnfangD = 0;
                Matte[i].Laenge = Convert.ToDouble(MatLaen) / 1000;
                Matte[i].LaengeD = Convert.ToDouble(MatLaen) / 1000;
                Matte[i].Durchmesser = Durchm;
                Abstand = Abstand + LAbstand;
            }
            // After the bar loop i equals Axis, so the first two wires go into Matte[Axis] and
            // Matte[Axis+1]. Only the first two characters are tested, so any name starting with
            // RT takes this branch.
            if (MattenName.Substring(0, 2) == "RT")
            {
                Matte[i].Bits = 0;	//ArtecDraht
                Matte[i].Distanz = Convert.ToDouble(25) / 1000;
                Matte[i].Anfang = 0;
                Matte[i].AnfangD = 0;
                Matte[i].Laenge = Convert.ToDouble(MatLaenAxis) / 1000;
                Matte[i].LaengeD = Convert.ToDouble(MatLaenAxis) / 1000;
                Matte[i].Durchmesser = QDurchm;
                i++;
                Matte[i].Bits = 0;	//ArtecDraht
                Matte[i].Distanz = Convert.ToDouble(225) / 1000;
                Matte[i].Anfang = 0;
                Matte[i].AnfangD = 0;
                Matte[i].Laenge = Convert.ToDouble(MatLaenAxis) / 1000;
                Matte[i].LaengeD = Convert.ToDouble(MatLaenAxis) / 1000;
                Matte[i].Durchmesser = QDurchm;
                i++;
                // RT names: wires at 25 and 225, and the inner wires restart at 375.
                Abstand = 375;
            }
            else
            {
                Matte[i].Bits = 0;	//ArtecDraht
                Matte[i].Distanz = Convert.ToDouble(50) / 1000;
                Matte[i].Anfang = 0;
                Matte[i].AnfangD = 0;
                Matte[i].Laenge = Convert.ToDouble(MatLaenAxis) / 1000;
                Matte[i].LaengeD = Convert.ToDouble(MatLaenAxis) / 1000;
                Matte[i].Durchmesser = QDurchm;
                i++;
                Matte[i].Bits = 0;	//ArtecDraht
                Matte[i].Distanz = Convert.ToDouble(100) / 1000;
                Matte[i].Anfang = 0;
                Matte[i].AnfangD = 0;
                Matte[i].Laenge = Convert.ToDouble(MatLaenAxis) / 1000;
                Matte[i].LaengeD = Convert.ToDouble(MatLaenAxis) / 1000;
                Matte[i].Durchmesser = QDurchm;
                i++;
                // Other names: wires at 50 and 100, and the inner wires restart at 300.
                Abstand = 300;
            }
            // Fills 12 inner wires up to index Axis+13, 150 apart: 300 to 1950 for B names and 375
            // to 2025 for RT names, leaving Abstand at 2100 or 2175. These take Durchm, while the
            // four wires placed before and after take QDurchm.
            for (; i < Axis + 14; i++)
            {
                Matte[i].Bits = 0;	//ArtecDraht
                Matte[i].Distanz = Convert.ToDouble(Abstand) / 1000;
                Matte[i].Anfang = 0;
                Matte[i].AnfangD = 0;
                Matte[i].Laenge = Convert.ToDouble(MatLaenAxis) / 1000;
                Matte[i].LaengeD = Convert.ToDouble(MatLaenAxis) / 1000;
                Matte[i].Durchmesser = Durchm;
                Abstand = Abstand + LAbstand;
            }
            // Closing wires at Axis+14 and Axis+15. RT names get 2175 and 2375, within MatLaen
            // 2400; other names add 50 twice and get 2150 and 2200, within 2250.
            if (MattenName.Substring(0, 2) == "RT")
            {
                Matte[i].Bits = 0;	//ArtecDraht
                Matte[i].Distanz = Convert.ToDouble(Abstand) / 1000;
                Matte[i].Anfang = 0;
                Matte[i].AnfangD = 0;
                Matte[i].Laenge = Convert.ToDouble(MatLaenAxis) / 1000;
                Matte[i].LaengeD = Convert.ToDouble(MatLaenAxis) / 1000;
                Matte[i].Durchmesser = QDurchm;
                i++;
                Abstand = Abstand + 200;
                Matte[i].Bits = 0;	//ArtecDraht
                Matte[i].Distanz = Convert.ToDouble(Abstand) / 1000;
                Matte[i].Anfang = 0;
                Matte[i].AnfangD = 0;
                Matte[i].Laenge = Convert.ToDouble(MatLaenAxis) / 1000;
                Matte[i].LaengeD = Convert.ToDouble(MatLaenAxis) / 1000;
                Matte[i].Durchmesser = QDurchm;
            }
            else
            {
                Abstand = Abstand + 50;
                Matte[i].Bits = 0;	//ArtecDraht
                Matte[i].Distanz = Convert.ToDouble(Abstand) / 1000;
                Matte[i].Anfang = 0;
                Matte[i].AnfangD = 0;
                Matte[i].Laenge = Convert.ToDouble(MatLaenAxis) / 1000;
                Matte[i].LaengeD = Convert.ToDouble(MatLaenAxis) / 1000;
                Matte[i].Durchmesser = QDurchm;
                i++;
                Abstand = Abstand + 50;
                Matte[i].Bits = 0;	//ArtecDraht
                Matte[i].Distanz = Convert.ToDouble(Abstand) / 1000;
                Matte[i].Anfang = 0;
                Matte[i].AnfangD = 0;
                Matte[i].Laenge = Convert.ToDouble(MatLaenAxis) / 1000;
                Matte[i].LaengeD = Convert.ToDouble(MatLaenAxis) / 1000;
                Matte[i].Durchmesser = QDurchm;
            }
            // The parameter shares the field's name, so this. is needed to store it; the same
            // holds for the local UeQuer below.
            this.MattenName = MattenName;
            // Laenge takes the spacing-direction length and Breite the bar length: 4.8 by 2.25 for
            // B188.48, and 6.3 by 2.4 for the RT names.
            Laenge = Convert.ToDouble(MatLaenAxis) / 1000;
            Breite = Convert.ToDouble(MatLaen) / 1000;
            Hoehe = 0;
            this.UeLaengs = Convert.ToDouble(UeLaen) / 1000;
            this.UeQuer = Convert.ToDouble(UeQuer) / 1000;
            Biegung = 0;
            ObenliegendLD = false;
            MaschinenDaten = "";
            // Bits 1 is type code 1 (Listenmatte), with IstSpezialmatte and MatteGebogen cleared.
            Bits = 1;
            // Position, StahlGuete, AnzahlMatten, GewichtsInfo and the Kantung list are not
            // touched here and keep their earlier values.
            Zustand = MattenZustand.Ok;
        }
    }

}
