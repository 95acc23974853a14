/*
 * Groups the connection mats of one distribution, keeps their shared settings in step and builds
 * the label drawn for them. Mats enter through AddFormMatte, which stores the mat and also hands
 * its distribution record to the owned clsVerteilungsElement. Each setter for position,
 * designation, supplement text or factors then writes to the mats and to those records and calls
 * UpdateText. UpdateText rebuilds the label through ErstelleAnschlussText at the first mat's text
 * point, and GetRealAnzahl supplies the fractional mat count printed in it. Most label members
 * read FormMattenListe[0], so they need at least one mat.
 */
using System;
using System.Collections.Generic;

using norviTec;
using calveLio;
using norreRio;

namespace raltaVia
{
    public class clsAnschlussVerteilung: ICloneable
    {
        /// <summary>
        /// Passes every argument to zenviTix.Win32Support.RechneFontLaenge; ErstelleAnschlussText
        /// uses the result as the width of the designation so it can place the star in front of it.
        /// </summary>
        public static double RechneFontLaenge(string TextInfo, int Anzahl, double Hoehe, double BreFaktor, String NameFont, int weight, int chs) => zenviTix.Win32Support.RechneFontLaenge(TextInfo, Anzahl, Hoehe, BreFaktor, NameFont, weight, chs);


        /// <summary>
        /// Shared counter behind id: each constructor call increments it before reading it, so IDs
        /// run from 1 upward in creation order; Clone does not advance it.
        /// </summary>
        private static int idAnschluss = 0;

        private readonly int id;
        private clsVerteilungsElement verteilungsElement;
        private List<clsFormMatte> formMatten = new List<clsFormMatte>();
        private double laengeAnfang;
        private double laengeEnde;
        private double abstand;
        private double gesamtLaenge;
        private double anzahlMatten;
        private int btFaktor;
        private int vFaktor;
        private int position;
        private string posBez = string.Empty;
        private string ergText = string.Empty;
        private clsElemente textZeichnungsElemente = new clsElemente();
        private bool _selected;

        public double Abstand
        {
            get { return abstand; }
            set { abstand = value; }
        }

        /// <summary>
        /// Mat count returned as double so it can enter GesamtLaenge and the label conditions
        /// without casts.
        /// </summary>
        public double Anzahl
        {
            get { return formMatten.Count; }
        }

        public int ID
        {
            get { return (id); }
        }

        public double LaengeAnfang
        {
            get { return (laengeAnfang); }
            set { laengeAnfang = value; }
        }

        public double LaengeEnde
        {
            get { return (laengeEnde); }
            set { laengeEnde = value; }
        }

        public double Winkel
        {
            get { return verteilungsElement.Winkel; }
            set { verteilungsElement.Winkel = value; }
        }

        public List<clsFormMatte> FormMattenListe
        {
            get { return (formMatten); }
        }

        public string Name
        {
            get { return verteilungsElement.VerteilungsName; }
            set { verteilungsElement.VerteilungsName = value; }
        }

        public clsVerteilungsElement VerteilungsElement
        {
            get { return (verteilungsElement); }
        }

        /// <summary>
        /// Sum of all mat lengths plus one spacing per gap; a negative Abstand is an overlap and
        /// shortens the total. Example: three mats of 2.0 m with Abstand 0.1 give 6.0 + 2 × 0.1 =
        /// 6.2, and with Abstand -0.2 they give 5.6. With no mats the gap count becomes -1, so the
        /// result is -Abstand.
        /// </summary>
        public double GesamtLaenge
        {
            get
            {
                double l = 0.0;
                foreach (clsFormMatte fm in formMatten)
                {
                    l += fm.MattenLaenge;
                }
                l += (Anzahl - 1.0) * Abstand;
                return l;
            }
        }

        /// <summary>
        /// Setting pushes the number to every mat and to every record of the distribution element,
        /// then rebuilds the label, because the number is printed when no designation is set; the
        /// setters below follow the same pattern.
        /// </summary>
        public int Position
        {
            get { return position; }
            set
            {
                position = value;
                foreach (clsFormMatte fm in formMatten) {
                    fm.Position = position;
                }
                {
                    for (int i = 0; i < verteilungsElement.GetAnzahlElemente(); i++)
                    {
                        VerteilungObvozo vr = verteilungsElement.GetVerteilungsElement(i);
                        vr.Position = position;
                    }
                    UpdateText();
                }
            }
        }

        /// <summary>
        /// Propagated like Position; a non-empty designation replaces the number in the label and
        /// adds the star.
        /// </summary>
        public string PositionsBezeichnung
        {
            get { return posBez; }
            set
            {
                posBez = value;
                foreach (clsFormMatte fm in formMatten)
                {
                    fm.PositionsBezeichnung = posBez;
                }
                {
                    for (int i = 0; i < verteilungsElement.GetAnzahlElemente(); i++)
                    {
                        VerteilungObvozo vr = verteilungsElement.GetVerteilungsElement(i);
                        vr.PosBezeichnung = posBez;
                    }
                    UpdateText();
                }
            }
        }

        /// <summary>
        /// Propagated like Position; a non-empty value is appended to the end of the descriptive
        /// label line.
        /// </summary>
        public string ErgaenzungsText
        {
            get { return ergText; }
            set
            {
                ergText = value;
                foreach (clsFormMatte fm in formMatten)
                {
                    fm.ErgaenzungsText = ergText;
                }
                {
                    for (int i = 0; i < verteilungsElement.GetAnzahlElemente(); i++)
                    {
                        VerteilungObvozo vr = verteilungsElement.GetVerteilungsElement(i);
                        vr.ErgaenzungsText = ergText;
                    }
                    UpdateText();
                }
            }
        }

        /// <summary>
        /// Propagated like Position; the label shows the factor line whenever the first mat's
        /// Bauteilfaktor or Verlegefaktor differs from 1.
        /// </summary>
        public int Bauteilfaktor
        {
            get { return btFaktor; }
            set
            {
                btFaktor = value;
                foreach (clsFormMatte fm in formMatten) {
                    fm.Bauteilfaktor = btFaktor;
                }
                {
                    for (int i = 0; i < verteilungsElement.GetAnzahlElemente(); i++)
                    {
                        VerteilungObvozo vr = verteilungsElement.GetVerteilungsElement(i);
                        vr.Bauteilfaktor = btFaktor;
                    }
                    UpdateText();
                }
            }
        }

        public int Verlegefaktor
        {
            get { return vFaktor; }
            set
            {
                vFaktor = value;
                foreach (clsFormMatte fm in formMatten) {
                    fm.Verlegefaktor = vFaktor;
                }
                {
                    for (int i = 0; i < verteilungsElement.GetAnzahlElemente(); i++)
                    {
                        VerteilungObvozo vr = verteilungsElement.GetVerteilungsElement(i);
                        vr.Verlegefaktor = vFaktor;
                    }
                    UpdateText();
                }
            }
        }
        /// <summary>
        /// Name of the first mat; on an empty list the indexer throws ArgumentOutOfRangeException,
        /// which also applies to IsPositionGleich.
        /// </summary>
        public string MattenTyp
        {
            get { return (FormMattenListe[0].Bezeichnung); }
        }

        public clsElemente TextZeichnungsElemente 
        {
            get { return (textZeichnungsElemente); }
            set { textZeichnungsElemente = value; }
        }

        public bool Selected
        {
            get { return _selected; }
            set { _selected = value; }
        }

        /// <summary>
        /// Both factors start at 1, so a new distribution shows no factor line, and Abstand starts
        /// at 0.
        /// </summary>
        public clsAnschlussVerteilung()
        {
            idAnschluss++;
            id = idAnschluss;
            verteilungsElement = new clsVerteilungsElement();

            abstand = 0.0;
            btFaktor = 1;
            vFaktor = 1;
            Selected = false;
        }

        /// <summary>
        /// Keeps the mat and its record side by side; the propagating setters rely on this to reach
        /// both.
        /// </summary>
        public void AddFormMatte(clsFormMatte fMatte)
        {
            formMatten.Add(fMatte);
            verteilungsElement.AddVerteilungsElement(fMatte.VerteilungRuwa);
        }

        /// <summary>
        /// Builds a fresh distribution element from the current mats' records, the name and the
        /// angle, separate from the one held in verteilungsElement.
        /// </summary>
        public clsVerteilungsElement GetVerteilungsElement()
        {
            clsVerteilungsElement ve = new clsVerteilungsElement();
            ve.VerteilungsName = Name;
            VerteilungObvozo vr ;
            foreach (clsFormMatte fm in formMatten)
            {
                vr = fm.VerteilungRuwa;
                ve.AddVerteilungsElement(vr);
            }
            ve.Winkel = Winkel;
            return (ve);
        }

        /// <summary>
        /// Counts mats in units of a reference length. One or two mats use the first mat's element
        /// length, and three or more use the second's. A mat whose MattenLaenge equals the
        /// reference counts 1, and any other counts its length divided by the reference. Example:
        /// lengths 0.5, 2.0, 2.0 and 1.0 use 2.0 and give 0.25 + 1 + 1 + 0.5 = 2.75. Equality is an
        /// exact double comparison, and an empty list reaches formMatten[1] and throws.
        /// </summary>
        public double GetRealAnzahl()
        {
            double realAnzahl = 0.0;
            double anzLaenge = 0.0;
            if (formMatten.Count == 1)
            {
                anzLaenge = formMatten[0].MattenElement.Laenge;
            }
            else if (formMatten.Count == 2)
            {
                anzLaenge = formMatten[0].MattenElement.Laenge;
            }
            else
            {
                anzLaenge = formMatten[1].MattenElement.Laenge;
            }
            foreach (clsFormMatte fm in formMatten)
            {
                if ((fm.MattenLaenge.Equals(anzLaenge)))
                {
                    realAnzahl++;
                }
                else
                {
                    double faktor = (1.0 / anzLaenge) * fm.MattenLaenge;
                    realAnzahl += faktor;
                }
            }
            return (realAnzahl);

        }

        /// <summary>
        /// Two distributions count as the same position when mat type and designation match and
        /// their first mats have the same bending; both lists must be non-empty.
        /// </summary>
        public bool IsPositionGleich(clsAnschlussVerteilung av)
        {
            if (MattenTyp.Equals(av.MattenTyp))
            {
                if (PositionsBezeichnung != av.PositionsBezeichnung)
                {
                    return (false);
                }
                if ((av.FormMattenListe[0].MattenElement.Biegung.Equals(FormMattenListe[0].MattenElement.Biegung)))
                {
                    return (true);
                }
            }
            return (false);
        }
        /// <summary>
        /// Builds up to four texts at (x, y): the number or designation, a star before a
        /// designation, a factor line and the descriptive line. All of them share the adjusted
        /// angle w and are marked when Selected is true.
        /// </summary>
        public clsElemente ErstelleAnschlussText(double x, double y)
        {
            clsElemente eleStrecke = new clsElemente();

            double w = Winkel;
            // Angles in (90, 270] are turned by a further 180 degrees, so 180 becomes 360 and 100
            // becomes 280; the result is not reduced below 360.
            if (w > 90.0 && w <= 270.0)
            {
                w += 180.0;
            }
            string txt = Position.ToString();
            if (PositionsBezeichnung != "")
            {
                txt = PositionsBezeichnung;
            }
            int txtLength = txt.Length;

            clsEleText text1 = eleStrecke.AddText();
            text1.Texthoehe = Configuration.mattenTextSize;
            text1.x0 = x;
            text1.y0 = y;
            text1.Text = txt;
            text1.Freigestellt = true;
            text1.Stift = Configuration.StiftAnschlussMatte;
            text1.StiftHintergrund = Configuration.StiftBG;
            text1.StiftUmrandung = Configuration.StiftAnschlussMatte;
            text1.LinienTyp = Configuration.LineTypeDurchgehend;
            text1.Ausrichtung = 5;
            text1.tag = FormMattenListe[0].ID;
            text1.Folie = Configuration.FolieAnschlussMatten;
            text1.Winkel = w;
            if (PositionsBezeichnung != "")
            {

                // Width of the designation in bold Arial at the label's height. The star's x is
                // moved left by that width plus 0.4 and right by one text height, and this offset
                // is not rotated by w.
                double bm = RechneFontLaenge(text1.Text, text1.Text.Length, text1.Texthoehe, text1.Breitenfaktor, "Arial", 700, 0);

                double xs = x - bm - 0.4 + text1.Texthoehe;
                double ys = y;

                clsEleText stern = eleStrecke.AddText();
                stern.x0 = xs;
                stern.y0 = ys;
                stern.Texthoehe = Configuration.mattenTextSize;
                stern.Text = "*";
                stern.Freigestellt = false;
                stern.Stift = Configuration.StiftAnschlussMatte;
                stern.StiftUmrandung = Configuration.StiftBG;
                stern.StiftHintergrund = Configuration.StiftBG;
                stern.LinienTyp = Configuration.LineTypeDurchgehend;
                stern.Ausrichtung = 5;
                stern.Winkel = w;
                stern.Fett = 1;
                stern.tag = id;
                stern.Folie = Configuration.HILFSELEMENTE_FOLIE;
                stern.Ptr2Ele = new int[] { id * 8, id * 8 + 1, id * 8 + 2, id * 8 + 3, id * 8 + 4, id * 8 + 6, id * 8 + 7 };
            }

            // The factor line sits one text height along and 1.2 heights across from (x, y), is
            // turned about (x, y) by w, and reads for example "2 x 3".
            if (FormMattenListe[0].Bauteilfaktor != 1 || FormMattenListe[0].Verlegefaktor != 1)
            {
                double x2 = x + 1.0 * text1.Texthoehe;
                double y2 = y + 1.2 * text1.Texthoehe;
                clsVektor2D.DrehePunktXY(w, x, y, ref x2, ref y2);

                clsEleText text2 = eleStrecke.AddText();
                text2.x0 = x2;
                text2.y0 = y2;
                text2.Texthoehe = Configuration.mattenFaktorenTextSize;
                text2.Text = FormMattenListe[0].Bauteilfaktor + " x " + FormMattenListe[0].Verlegefaktor;
                text2.Freigestellt = true;
                text2.Stift = Configuration.StiftAnschlussMatte;
                text2.StiftUmrandung = Configuration.StiftBG;
                text2.StiftHintergrund = Configuration.StiftBG;
                text2.LinienTyp = Configuration.LineTypeDurchgehend;
                text2.Ausrichtung = 0;
                text2.Fett = 0;
                text2.tag = ID;
                text2.Folie = Configuration.FolieAnschlussMatten;
                text2.Winkel = w;
            }
            // The descriptive line starts one text height from (x, y) along the rotated direction.
            double x1 = x + 1.0 * text1.Texthoehe;
            double y1 = y;
            clsVektor2D.DrehePunktXY(w, x, y, ref x1, ref y1);
            clsEleText text3 = eleStrecke.AddText();
            text3.Texthoehe = Configuration.mattenBezTextSize;
            text3.x0 = x1;
            text3.y0 = y1;
            double anzZusammengehoerteMatte = GetRealAnzahl();
            // The fractional count is formatted with two decimals in the current culture. Example:
            // 2.75 mats of AA330 with Abstand -0.2 give "2.75 x AA330   Übergreifung = 0.20 m";
            // spacing or overlap is only added with more than one mat.
            string txtAbstand = anzZusammengehoerteMatte.ToString("0.00") + " x " + formMatten[0].Bezeichnung;
            if (FormMattenListe[0].MattenElement.Biegung != 0.0)
            {
                txtAbstand += ",  zusätzl. abgeb. B = " + FormMattenListe[0].MattenElement.Biegung + " m";
            }
            if (Anzahl > 1.0)
            {
                if (Abstand >= 0.0)
                {
                    txtAbstand += "   Abstand = " + Abstand.ToString("0.00") + " m";
                }
                else
                {
                    txtAbstand += "   Übergreifung = " + Math.Abs(Abstand).ToString("0.00") + " m";
                }
            }
            if (!String.IsNullOrEmpty(ErgaenzungsText))
            {
                txtAbstand += " " + ErgaenzungsText;
            }
            text3.Text = txtAbstand;
            text3.Freigestellt = true;
            text3.Stift = Configuration.StiftAnschlussMatte;
            text3.StiftHintergrund = Configuration.StiftBG;
            text3.StiftUmrandung = Configuration.StiftBG;
            text3.LinienTyp = Configuration.LineTypeDurchgehend;
            text3.Ausrichtung = 3;
            text3.tag = FormMattenListe[0].ID;
            text3.Folie = Configuration.FolieAnschlussMatten;
            text3.Winkel = w;


            // Index range spanning every text added above.
            eleStrecke.StartElement = 0;
            eleStrecke.EndeElement = (eleStrecke.EleModell.Count - 1);
            if (Selected)
            {
                foreach (clsElement ee in eleStrecke.EleModell)
                {
                    ee.Markiert = true;
                }
            }
            return eleStrecke;
        }
        /// <summary>
        /// Skipped when there are no mats, since ErstelleAnschlussText reads the first mat; the
        /// label is placed at that mat's XText and YText.
        /// </summary>
        public void UpdateText()
        {
            if (FormMattenListe.Count != 0)
            {
                TextZeichnungsElemente = ErstelleAnschlussText(FormMattenListe[0].XText, FormMattenListe[0].YText);
            }
        }

        /// <summary>
        /// MemberwiseClone copies the value fields and the readonly id, so the clone keeps the
        /// source's ID. The distribution element comes from GetCopy and each mat from its own
        /// Clone, placed in a new list.
        /// </summary>
        public object Clone()
        {
            clsAnschlussVerteilung objClone = (clsAnschlussVerteilung)this.MemberwiseClone();
            objClone.verteilungsElement = verteilungsElement.GetCopy();
            objClone.formMatten = new List<clsFormMatte>();
            foreach (clsFormMatte fm in formMatten)
            {
                objClone.formMatten.Add((clsFormMatte) fm.Clone());
            }
            objClone.position = this.position;
            // The property setter also pushes the designation into the cloned mats and records and
            // rebuilds the clone's label; the assignment of textZeichnungsElemente below then
            // makes the clone share the source's text collection.
            objClone.PositionsBezeichnung = this.PositionsBezeichnung;
            objClone.abstand = this.abstand;
            objClone.laengeAnfang = this.laengeAnfang;
            objClone.laengeEnde = this.laengeEnde;
            objClone.textZeichnungsElemente = this.textZeichnungsElemente;
            return (objClone);
        }
    }
}
