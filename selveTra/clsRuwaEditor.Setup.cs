/*
 * Moves mat data between the editor's integer bar array Staebe, whose lengths are scaled by 1000,
 * and clsMattenElement objects that hold the same values as doubles. It totals bar weights per
 * diameter into a text summary and converts steel grade names to and from small indices. It fills
 * and enables the input grids from EingRuwa, and it records each redraw as an undo step in PosUndo
 * and rebuilds the view on undo and redo. Settings are kept in a text file made of bracketed
 * section headers, each followed by one line of space-separated values. InitObvozoEditor fixes the
 * start-up order: the bar table must exist before the configuration writes pen numbers into it,
 * and the pen, font and layer tables must exist before the first undo entry and the first drawing.
 */
namespace selveTra
{
    using norviTec;
    using zenviTix;
    using System;
    using System.Globalization;
    using System.IO;
    using System.Windows.Forms;

    public partial class clsRuwaEditor : Form
    {
        /// <summary>
        /// Replaces Staebe with a new array holding one entry per element that GetMattenElement
        /// returns, so the previous array and any per-bar state in it are dropped.
        /// </summary>
        private void InitStaebe(clsMattenElement me)
        {
            int anzahlElemente = me.GetAnzahlElemente();
            this.Staebe = new Stabstahl[anzahlElemente];
            for (int i = 0; i < anzahlElemente; i++)
            {
                MatteObvozo mattenElement = me.GetMattenElement(i);
                this.Staebe[i].RundstahlName = mattenElement.d;
                this.Staebe[i].Bits = mattenElement.Bits;
                // Each double is multiplied by 1000 and rounded to an int by Convert.ToInt32. For
                // example, a = 1.25 gives Distanz 1250. InitMattenElement divides by 1000 to go
                // back.
                this.Staebe[i].Distanz = Convert.ToInt32((double) (mattenElement.a * 1000.0));
                this.Staebe[i].Anfang = Convert.ToInt32((double) (mattenElement.i * 1000.0));
                this.Staebe[i].Laenge = Convert.ToInt32((double) (mattenElement.j * 1000.0));
                this.Staebe[i].AnfangD = Convert.ToInt32((double) (mattenElement.u * 1000.0));
                this.Staebe[i].LaengeD = Convert.ToInt32((double) (mattenElement.v * 1000.0));
            }
        }

        /// <summary>
        /// Builds a clsMattenElement for the position at PosUndo[Index]. GetResult supplies that
        /// position's bars, input and bendings, and every integer value is divided by 1000 into a
        /// double, the reverse of InitStaebe. For example, Distanz 1250 becomes a = 1.25.
        /// </summary>
        private clsMattenElement InitMattenElement(int Index)
        {
            Stabstahl[] staebe = new Stabstahl[0];
            clsEingabeObvozo eingabe = new clsEingabeObvozo();
            Kantung[] kantungen = new Kantung[0];
            // The empty arrays are passed by ref so that GetResult can replace them. If it leaves
            // them unchanged, the two loops below add no bars and no bendings.
            this.PosUndo[Index].GetResult(ref staebe, eingabe, ref kantungen);
            // StaebeNeu is set on every call, whether or not GetResult returned any bars.
            this.StaebeNeu = true;
            clsMattenElement element = new clsMattenElement();
            element.Laenge = Convert.ToDouble(eingabe.Laenge) / 1000.0;
            element.Breite = Convert.ToDouble(eingabe.Breite) / 1000.0;
            element.UeLaengs = Convert.ToDouble(eingabe.TragLaengs) / 1000.0;
            element.UeQuer = Convert.ToDouble(eingabe.TragQuer) / 1000.0;
            element.ObenliegendLD = eingabe.LDObenLiegend;
            element.Listenmatte = this.PosUndo[Index].Listenmatte;
            element.Position = this.PosUndo[Index].NummerPosition;
            element.MattenName = this.PosUndo[Index].MattenName;
            // Zustand comes from the editor's current EingRuwa and not from the position's own
            // input read above.
            element.Zustand = this.EingRuwa.Zustand;
            for (int i = 0; i < staebe.Length; i++)
            {
                MatteObvozo mattenElement = new MatteObvozo();
                mattenElement.d = staebe[i].RundstahlName;
                mattenElement.Bits = staebe[i].Bits;
                mattenElement.a = Convert.ToDouble(staebe[i].Distanz) / 1000.0;
                mattenElement.i = Convert.ToDouble(staebe[i].Anfang) / 1000.0;
                mattenElement.j = Convert.ToDouble(staebe[i].Laenge) / 1000.0;
                mattenElement.u = Convert.ToDouble(staebe[i].AnfangD) / 1000.0;
                mattenElement.v = Convert.ToDouble(staebe[i].LaengeD) / 1000.0;
                element.AddMattenElement(mattenElement);
            }
            for (int j = 0; j < kantungen.Length; j++)
            {
                element.AddKantung(kantungen[j]);
            }
            // HoleGewichtsInfo writes the total weight into gewicht, but only the returned
            // per-diameter text is stored on the element.
            double gewicht = 0.0;
            element.GewichtsInfo = this.HoleGewichtsInfo(staebe, ref gewicht);
            element.AnzahlMatten = this.PosUndo[Index].AnzahlMatten();
            // The stored grade index becomes a name through HoleStahlGuete, so any index outside 1
            // to 3 turns into "B500A".
            element.StahlGuete = this.HoleStahlGuete(this.PosUndo[Index].IndexStahlGuete);
            element.IstSpezialmatte = this.PosUndo[Index].IstSpezialmatte;
            element.MatteGebogen = this.PosUndo[Index].MatteGebogen;
            return element;
        }

        /// <summary>
        /// Adds up bar weights per entry of Rundstahl and returns them as "name,weight;" pairs in
        /// table order, for example "8,0.99;10,3.10;". The ref parameter receives the sum of all
        /// entries, rounded to two decimals.
        /// </summary>
        private string HoleGewichtsInfo(Stabstahl[] stb, ref double Gewicht)
        {
            string gewichtsInfo = "";
            // numArray runs parallel to Rundstahl. A bar whose name is not in the table is counted
            // under index 0, because SucheNameRundstahl returns 0 when it finds no match.
            double[] numArray = new double[this.Rundstahl.Length];
            for (int i = 0; i < stb.Length; i++)
            {
                int rundstahlIndex = this.SucheNameRundstahl(stb[i].RundstahlName);
                // With bit 1 set, the weight of Laenge is counted, and when bit 4 is also set an
                // extra length is added to Laenge first. Bit 2 adds the weight of LaengeD in both
                // branches, so the two branches differ only in that extra length.
                if ((stb[i].Bits & 1) != 0)
                {
                    int laengeStab;
                    if ((stb[i].Bits & 4) != 0)
                    {
                        // The extra length comes from Bogen2Laenge with fixed arguments,
                        // multiplied by 1000 and rounded to an int so that it adds to the integer
                        // Laenge. Each RechneGewicht result is already rounded to two decimals, so
                        // every total here is a sum of rounded parts.
                        laengeStab = Convert.ToInt32((double) (calveLio.clsVektor2D.Bogen2Laenge(25.0 / 1000.0, 360.0) * 1000.0));
                        numArray[rundstahlIndex] += this.RechneGewicht(stb[i].RundstahlName, laengeStab + stb[i].Laenge);
                    }
                    else
                    {
                        numArray[rundstahlIndex] += this.RechneGewicht(stb[i].RundstahlName, stb[i].Laenge);
                    }
                    if ((stb[i].Bits & 2) != 0)
                    {
                        numArray[rundstahlIndex] += this.RechneGewicht(stb[i].RundstahlName, stb[i].LaengeD);
                    }
                    continue;
                }
                // Without bit 1, bit 4 is ignored: only Laenge is counted, plus LaengeD when bit 2
                // is set.
                numArray[rundstahlIndex] += this.RechneGewicht(stb[i].RundstahlName, stb[i].Laenge);
                if ((stb[i].Bits & 2) != 0)
                {
                    numArray[rundstahlIndex] += this.RechneGewicht(stb[i].RundstahlName, stb[i].LaengeD);
                }
            }
            Gewicht = 0.0;
            // The de-DE format with two decimals gives a comma as the decimal separator, and that
            // comma is then replaced with a point. For example, 3.1 is formatted as "3,10" and
            // written as "3.10", which keeps the comma free as the separator between name and
            // weight.
            NumberFormatInfo format = new CultureInfo("de-DE", false).NumberFormat;
            format.NumberDecimalDigits = 2;
            for (int j = 0; j < numArray.Length; j++)
            {
                // Only diameters with a positive total appear in the text. An empty stb gives ""
                // and a total of 0.
                if (numArray[j] > 0.0)
                {
                    Gewicht += numArray[j];
                    object[] objArray1 = new object[] { gewichtsInfo, this.Rundstahl[j].RundstahlName, ",", numArray[j].ToString("N", format).Replace(format.NumberDecimalSeparator, "."), ";" };
                    gewichtsInfo = string.Concat(objArray1);
                }
            }
            // Rounds half up to two decimals by adding 0.5 before truncating. For example, 15.456
            // becomes 1545.6 + 0.5 = 1546.1, which truncates to 1546 and gives 15.46.
            Gewicht = Math.Truncate((double) ((Gewicht * 100.0) + 0.5)) / 100.0;
            return gewichtsInfo;
        }

        /// <summary>
        /// Finds the grade by substring, in this order: text containing "B500B" gives 1, "BSt 500
        /// S" gives 2, "BSt 1000 S" gives 3, and anything else gives 0. HoleStahlGuete maps these
        /// back to names, with 0 shown as "B500A". A null Info throws at Contains.
        /// </summary>
        private int HoleIndexStahlGuete(string Info)
        {
            int num = 0;
            if (Info.Contains("B500B"))
            {
                return 1;
            }
            if (Info.Contains("BSt 500 S"))
            {
                num = 2;
            }
            else if (Info.Contains("BSt 1000 S"))
            {
                num = 3;
            }
            return num;
        }

        /// <summary>
        /// Every index outside 1 to 3, including negative ones, gives "B500A". Passing any of the
        /// four returned names through HoleIndexStahlGuete and back therefore gives the same name.
        /// </summary>
        private string HoleStahlGuete(int Idx)
        {
            switch (Idx)
            {
                case 1:
                    return "B500B";

                case 2:
                    return "BSt 500 S";

                case 3:
                    return "BSt 1000 S";
            }
            return "B500A";
        }

        /// <summary>
        /// Copies the overhangs, the bar spacings and diameters of both directions, and all
        /// machine-data values from EingRuwa into the geometry and machine-data grids.
        /// PruefeDuEingabeCombo then runs last with the given bars.
        /// </summary>
        private void FuelleEingabe(Stabstahl[] stb)
        {
            this.uscMattenGeometrie.SetValue(idMattenUeberstand1, this.EingRuwa.Ueberstand1);
            this.uscMattenGeometrie.SetValue(idMattenUeberstand2, this.EingRuwa.Ueberstand2);
            this.uscMattenGeometrie.SetValue(idMattenUeberstand3, this.EingRuwa.Ueberstand3);
            this.uscMattenGeometrie.SetValue(idMattenUeberstand4, this.EingRuwa.Ueberstand4);
            this.uscMattenGeometrie.SetValue(idMattenObenliegend, this.EingRuwa.LDObenLiegend);
            // The spacings are passed as strings, while the other values go to SetValue as they
            // are.
            this.uscMattenGeometrie.SetValue(idDrahtTeilungLD, this.EingRuwa.TeilungLD.ToString());
            // The diameter combo is offset by one from the Rundstahl index. An unknown diameter
            // name maps to index 0, so it selects entry 1, the same entry as the first name in the
            // table.
            this.uscMattenGeometrie.SetSelectedIndex(idDrahtDurchmesserLD, (short) (this.SucheNameRundstahl(this.EingRuwa.DurchmesserLD) + 1));
            this.uscMattenGeometrie.SetValue(idDrahtTeilungQD, this.EingRuwa.TeilungQD.ToString());
            this.uscMattenGeometrie.SetSelectedIndex(idDrahtDurchmesserQD, (short) (this.SucheNameRundstahl(this.EingRuwa.DurchmesserQD) + 1));
            this.uscSonstiges.SetValue(idSonstigesMinLaenge, this.EingRuwa.MinLaenge);
            this.uscSonstiges.SetValue(idSonstigesMinBreite, this.EingRuwa.MinBreite);
            this.uscSonstiges.SetValue(idSonstigesMaxLaenge, this.EingRuwa.MaxLaenge);
            this.uscSonstiges.SetValue(idSonstigesMaxBreite, this.EingRuwa.MaxBreite);
            this.uscSonstiges.SetValue(idSonstigesMinUeberstandLD, this.EingRuwa.MinUeberstandLD);
            this.uscSonstiges.SetValue(idSonstigesMinUeberstandQD, this.EingRuwa.MinUeberstandQD);
            this.uscSonstiges.SetValue(idSonstigesRasterLD, this.EingRuwa.RasterLD);
            this.uscSonstiges.SetValue(idSonstigesRasterQD, this.EingRuwa.RasterQD);
            this.uscSonstiges.SetValue(idSonstigesRasterMinLD, this.EingRuwa.RasterMinLD);
            this.uscSonstiges.SetValue(idSonstigesRasterMinQD, this.EingRuwa.RasterMinQD);
            this.uscSonstiges.SetValue(idSonstigesLDDoppelstabErlaubt, this.EingRuwa.LDDoppelstabErlaubt);
            this.uscSonstiges.SetValue(idSonstigesQDDoppelstabErlaubt, this.EingRuwa.QDDoppelstabErlaubt);
            this.uscSonstiges.SetValue(idSonstigesLDDoppelstabVersetzt, this.EingRuwa.LDDoppelstabVersetzt);
            this.uscSonstiges.SetValue(idSonstigesQDDoppelstabVersetzt, this.EingRuwa.QDDoppelstabVersetzt);
            this.PruefeDuEingabeCombo(stb);
        }

        /// <summary>
        /// Searches by exact, case-sensitive equality and returns the first match. It returns 0
        /// when nothing matches, so a missing name cannot be told apart from the first entry.
        /// Callers that index Rundstahl with the result depend on the table not being empty.
        /// </summary>
        private int SucheNameRundstahl(string Info)
        {
            for (int i = 0; i < this.Rundstahl.Length; i++)
            {
                if (Info == this.Rundstahl[i].RundstahlName)
                {
                    return i;
                }
            }
            return 0;
        }

        /// <summary>
        /// Uses the same search as SucheNameRundstahl but returns the matching entry's Stift, or 0
        /// when no name matches.
        /// </summary>
        private int SucheStiftRundstahl(string Info)
        {
            for (int i = 0; i < this.Rundstahl.Length; i++)
            {
                if (Info == this.Rundstahl[i].RundstahlName)
                {
                    return this.Rundstahl[i].Stift;
                }
            }
            return 0;
        }

        /// <summary>
        /// Writes only the four overhang values of the given input into the geometry grid, the same
        /// first four steps that FuelleEingabe performs from EingRuwa.
        /// </summary>
        private void SchreibeUeberstand2Grid(clsEingabeObvozo er)
        {
            this.uscMattenGeometrie.SetValue(idMattenUeberstand1, er.Ueberstand1);
            this.uscMattenGeometrie.SetValue(idMattenUeberstand2, er.Ueberstand2);
            this.uscMattenGeometrie.SetValue(idMattenUeberstand3, er.Ueberstand3);
            this.uscMattenGeometrie.SetValue(idMattenUeberstand4, er.Ueberstand4);
        }

        /// <summary>
        /// Flag is passed unchanged to SetEnabled for distance, start and length.
        /// </summary>
        private void SetBearbeitenDisabled(int Flag)
        {
            this.uscBearbeiten.SetEnabled(idBearbeitenDistanz, Flag);
            this.uscBearbeiten.SetEnabled(idBearbeitenAnfang, Flag);
            this.uscBearbeiten.SetEnabled(idBearbeitenLaenge, Flag);
            // For the diameter field, a Flag of 0 returns early as soon as any bar is Selektiert,
            // so the field keeps its current state. With no selected bar, or with a non-zero Flag,
            // the field gets Flag like the others.
            if (Flag == 0)
            {
                for (int i = 0; i < this.Staebe.Length; i++)
                {
                    if (this.Staebe[i].Selektiert)
                    {
                        return;
                    }
                }
            }
            this.uscBearbeiten.SetEnabled(idBearbeitenDurchmesser, Flag);
        }

        private void SetSonstigesDisabled(bool Flag)
        {
            // The bool is inverted into the int that SetEnabled takes: true gives 0 and false
            // gives 1. SetSonstigesDisabled(true) therefore passes 0 to every machine-data field.
            int flag = Flag ? 0 : 1;
            this.uscSonstiges.SetEnabled(idSonstigesMinLaenge, flag);
            this.uscSonstiges.SetEnabled(idSonstigesMinBreite, flag);
            this.uscSonstiges.SetEnabled(idSonstigesMaxLaenge, flag);
            this.uscSonstiges.SetEnabled(idSonstigesMaxBreite, flag);
            this.uscSonstiges.SetEnabled(idSonstigesMinUeberstandLD, flag);
            this.uscSonstiges.SetEnabled(idSonstigesMinUeberstandQD, flag);
            this.uscSonstiges.SetEnabled(idSonstigesRasterLD, flag);
            this.uscSonstiges.SetEnabled(idSonstigesRasterQD, flag);
            this.uscSonstiges.SetEnabled(idSonstigesRasterMinLD, flag);
            this.uscSonstiges.SetEnabled(idSonstigesRasterMinQD, flag);
            this.uscSonstiges.SetEnabled(idSonstigesLDDoppelstabErlaubt, flag);
            this.uscSonstiges.SetEnabled(idSonstigesQDDoppelstabErlaubt, flag);
            this.uscSonstiges.SetEnabled(idSonstigesLDDoppelstabVersetzt, flag);
            this.uscSonstiges.SetEnabled(idSonstigesQDDoppelstabVersetzt, flag);
        }

        /// <summary>
        /// Draws first and then stores the current Staebe, EingRuwa and MaKantung as a new undo
        /// step of the active position. The undo and redo buttons follow the state that AddUndo
        /// returns. The first bool argument is false here, while undo, redo and start-up pass true.
        /// </summary>
        private void ZeichneStaebeNeu()
        {
            this.ZeichneStaebe(this.Staebe, this.EingRuwa, this.MaKantung, false, false, this.IndexMattenUndo);
            ResultUndoRedu redu = this.PosUndo[this.IndexMattenUndo].AddUndo(this.Staebe, this.EingRuwa, this.MaKantung);
            this.cmdUndo.Enabled = redu.UndoEnabled;
            this.cmdRedu.Enabled = redu.ReduEnabled;
            // After every recorded change, the machine-data fields are passed 0 through
            // SetSonstigesDisabled(true).
            this.SetSonstigesDisabled(true);
        }

        /// <summary>
        /// Multiplies the table's Gewicht by LaengeStab / 1000 and rounds half up to two decimals.
        /// For example, name "8" with Gewicht 0.395 and length 2500 gives 0.9875, then 98.75 + 0.5
        /// = 99.25, which truncates to 99 and gives 0.99. An unknown name uses the first Rundstahl
        /// entry.
        /// </summary>
        private double RechneGewicht(string NameRundstahl, int LaengeStab)
        {
            double num = this.Rundstahl[this.SucheNameRundstahl(NameRundstahl)].Gewicht * (Convert.ToDouble(LaengeStab) / 1000.0);
            return (Math.Truncate((double) ((num * 100.0) + 0.5)) / 100.0);
        }

        /// <summary>
        /// GetUndo swaps Staebe and MaKantung through ref and refills EingRuwa. The drawing,
        /// the input grids and the grade selection are then rebuilt from that state.
        /// </summary>
        private void cmdUndo_Click(object sender, EventArgs e)
        {
            ResultUndoRedu redu = this.PosUndo[this.IndexMattenUndo].GetUndo(ref this.Staebe, this.EingRuwa, ref this.MaKantung);
            this.cmdUndo.Enabled = redu.UndoEnabled;
            this.cmdRedu.Enabled = redu.ReduEnabled;
            this.ZeichneStaebe(this.Staebe, this.EingRuwa, this.MaKantung, true, false, this.IndexMattenUndo);
            this.FuelleEingabe(this.Staebe);
            // The grade list is set from the restored position's IndexStahlGuete, converted to a
            // list index by SucheListIndexGuete.
            this.uscPositionen.SetSelectedIndex(idPositionenGuete, (short) this.SucheListIndexGuete(this.PosUndo[this.IndexMattenUndo].IndexStahlGuete));
        }

        /// <summary>
        /// Mirrors cmdUndo_Click, but GetRedu steps forward in the position's history instead of
        /// back, followed by the same redraw, grid refill and grade selection.
        /// </summary>
        private void cmdRedu_Click(object sender, EventArgs e)
        {
            ResultUndoRedu redu = this.PosUndo[this.IndexMattenUndo].GetRedu(ref this.Staebe, this.EingRuwa, ref this.MaKantung);
            this.cmdUndo.Enabled = redu.UndoEnabled;
            this.cmdRedu.Enabled = redu.ReduEnabled;
            this.ZeichneStaebe(this.Staebe, this.EingRuwa, this.MaKantung, true, false, this.IndexMattenUndo);
            this.FuelleEingabe(this.Staebe);
            this.uscPositionen.SetSelectedIndex(idPositionenGuete, (short) this.SucheListIndexGuete(this.PosUndo[this.IndexMattenUndo].IndexStahlGuete));
        }

        /// <summary>
        /// Writes six sections, "[1]" to "[6]", each as a header line followed by exactly one value
        /// line, because LeseKonfiguration reads the file two lines at a time. The sections hold,
        /// in order: the pen of each RundstahlAlle entry, 17 pen numbers in a fixed order, the
        /// machine-data text from Eingabe2MaschinenDaten, the five cutting values, six check pens,
        /// and 1 or 0 for DurchmesserAnschreiben.
        /// </summary>
        public void SchreibeKonfiguration(string Datei)
        {
            NumberFormatInfo current = CultureInfo.CurrentCulture.NumberFormat;
            StreamWriter writer = null;
            try
            {
                string str = "";
                // StreamWriter(Datei) overwrites an existing file. Any exception ends writing
                // through the empty catch, and the finally block closes the writer, so lines
                // written before the exception stay in the file.
                writer = new StreamWriter(Datei);
                for (int i = 0; i < this.RundstahlAlle.Length; i++)
                {
                    // Each value is followed by a space, so splitting the line on ' ' when reading
                    // yields one extra empty element at the end. The reader never parses it when
                    // the number of values matches what it expects.
                    str = str + this.RundstahlAlle[i].Stift.ToString() + " ";
                }
                writer.WriteLine("[1]");
                writer.WriteLine(str);
                str = this.StiftMatte.ToString() + " ";
                str = str + this.StiftStoesse.ToString() + " ";
                str = str + this.StiftTextUe.ToString() + " ";
                str = str + this.StiftDistanz.ToString() + " ";
                str = str + this.StiftTextDistanz.ToString() + " ";
                str = str + this.StiftVermassungLD.ToString() + " ";
                str = str + this.StiftVermassungQD.ToString() + " ";
                str = str + this.StiftTextVermassung.ToString() + " ";
                str = str + this.StiftTabelle.ToString() + " ";
                str = str + this.StiftTextTabelle.ToString() + " ";
                str = str + this.StiftGeometrie.ToString() + " ";
                str = str + this.StiftHoehenLinie.ToString() + " ";
                str = str + this.StiftSchneiden.ToString() + " ";
                str = str + this.StiftMarkieren.ToString() + " ";
                str = str + this.StiftHoehenLinieFEM.ToString() + " ";
                str = str + this.StiftKantung.ToString() + " ";
                str = str + this.StiftKantungSymbol.ToString() + " ";
                writer.WriteLine("[2]");
                writer.WriteLine(str);
                str = this.Eingabe2MaschinenDaten(this.EingRuwa);
                writer.WriteLine("[3]");
                writer.WriteLine(str);
                str = this.SchneidenBreite.ToString() + " ";
                str = str + this.SchneidenHoehe.ToString() + " ";
                str = str + this.SchneidenWinkel.ToString() + " ";
                str = str + this.SchneidenAbstand.ToString() + " ";
                str = str + this.SchneidenRadius.ToString() + " ";
                writer.WriteLine("[4]");
                // The cutting values are formatted with the current culture, so the culture's
                // decimal separator, which SchneidenWinkel may contain, is replaced with "." to
                // make the line independent of culture. LeseKonfiguration reverses this
                // replacement.
                writer.WriteLine(str.Replace(current.NumberDecimalSeparator, "."));
                str = this.StiftPruefung1.ToString() + " ";
                str = str + this.StiftPruefung2.ToString() + " ";
                str = str + this.StiftPruefung3.ToString() + " ";
                str = str + this.StiftPruefung4.ToString() + " ";
                str = str + this.StiftPruefung5.ToString() + " ";
                str = str + this.StiftPruefung6.ToString() + " ";
                writer.WriteLine("[5]");
                writer.WriteLine(str);
                writer.WriteLine("[6]");
                // Written as "1" or "0" with no trailing space. When reading, only a first value
                // of 0 switches the option off.
                if (this.DurchmesserAnschreiben)
                {
                    str = "1";
                }
                else
                {
                    str = "0";
                }
                writer.WriteLine(str);
            }
            catch
            {
            }
            finally
            {
                if (writer != null)
                {
                    writer.Close();
                }
            }
        }

        /// <summary>
        /// Reads the file in line pairs: the first line of a pair is a header such as "[3]", the
        /// second holds its values. If the first line of a pair does not start with "[", the whole
        /// pair is skipped, so one stray line shifts every header after it into the value position.
        /// A header on the last line without a value line ends the loop unread.
        /// </summary>
        private void LeseKonfiguration(string Datei)
        {
            NumberFormatInfo current = CultureInfo.CurrentCulture.NumberFormat;
            StreamReader reader = null;
            try
            {
                char[] separator;
                string str = "";
                string str2 = "";
                string[] strArray = null;
                reader = new StreamReader(Datei);
                while (((str = reader.ReadLine()) != null) && ((str2 = reader.ReadLine()) != null))
                {
                    if (!str.StartsWith("["))
                    {
                        continue;
                    }
                    // The number is taken from between the first and last character, so "[3]"
                    // gives 3. Numbers that no case handles are ignored. A header that is not a
                    // number throws, and the empty catch then stops reading, leaving the values
                    // already read in place.
                    int num = Convert.ToInt32(str.Substring(1, str.Length - 2));
                    switch (num)
                    {
                        case 1:
                        {
                            separator = new char[] { ' ' };
                            strArray = str2.Split(separator);
                            int length = strArray.Length;
                            // The count is capped at the table size, so extra values, including
                            // the empty element after the trailing space, are ignored. If the line
                            // has fewer values than the table, that empty element is reached,
                            // Convert.ToInt32 throws, and reading stops with the earlier entries
                            // already updated.
                            if (length > this.RundstahlAlle.Length)
                            {
                                length = this.RundstahlAlle.Length;
                            }
                            for (int i = 0; i < length; i++)
                            {
                                this.RundstahlAlle[i].Stift = Convert.ToInt32(strArray[i]);
                            }
                            break;
                        }
                        case 2:
                            separator = new char[] { ' ' };
                            strArray = str2.Split(separator);
                            // Values are assigned by position, each one only if the line is long
                            // enough, so a shorter line leaves the later pens unchanged. The 17
                            // slots match the order in which SchneibeKonfiguration writes section
                            // 2.
                            if (strArray.Length >= 1)
                            {
                                this.StiftMatte = Convert.ToInt32(strArray[0]);
                            }
                            if (strArray.Length >= 2)
                            {
                                this.StiftStoesse = Convert.ToInt32(strArray[1]);
                            }
                            if (strArray.Length >= 3)
                            {
                                this.StiftTextUe = Convert.ToInt32(strArray[2]);
                            }
                            if (strArray.Length >= 4)
                            {
                                this.StiftDistanz = Convert.ToInt32(strArray[3]);
                            }
                            if (strArray.Length >= 5)
                            {
                                this.StiftTextDistanz = Convert.ToInt32(strArray[4]);
                            }
                            if (strArray.Length >= 6)
                            {
                                this.StiftVermassungLD = Convert.ToInt32(strArray[5]);
                            }
                            if (strArray.Length >= 7)
                            {
                                this.StiftVermassungQD = Convert.ToInt32(strArray[6]);
                            }
                            if (strArray.Length >= 8)
                            {
                                this.StiftTextVermassung = Convert.ToInt32(strArray[7]);
                            }
                            if (strArray.Length >= 9)
                            {
                                this.StiftTabelle = Convert.ToInt32(strArray[8]);
                            }
                            if (strArray.Length >= 10)
                            {
                                this.StiftTextTabelle = Convert.ToInt32(strArray[9]);
                            }
                            if (strArray.Length >= 11)
                            {
                                this.StiftGeometrie = Convert.ToInt32(strArray[10]);
                            }
                            if (strArray.Length >= 12)
                            {
                                this.StiftHoehenLinie = Convert.ToInt32(strArray[11]);
                            }
                            if (strArray.Length >= 13)
                            {
                                this.StiftSchneiden = Convert.ToInt32(strArray[12]);
                            }
                            if (strArray.Length >= 14)
                            {
                                this.StiftMarkieren = Convert.ToInt32(strArray[13]);
                            }
                            if (strArray.Length >= 15)
                            {
                                this.StiftHoehenLinieFEM = Convert.ToInt32(strArray[14]);
                            }
                            if (strArray.Length >= 0x10)
                            {
                                this.StiftKantung = Convert.ToInt32(strArray[15]);
                            }
                            if (strArray.Length >= 0x11)
                            {
                                this.StiftKantungSymbol = Convert.ToInt32(strArray[0x10]);
                            }
                            break;

                        case 3:
                            this.MaschinenDaten2Eingabe(str2, this.EingRuwa);
                            break;

                        case 4:
                            str2 = str2.Replace(".", current.NumberDecimalSeparator);
                            separator = new char[] { ' ' };
                            strArray = str2.Split(separator);
                            if (strArray.Length >= 1)
                            {
                                this.SchneidenBreite = Convert.ToInt32(strArray[0]);
                            }
                            if (strArray.Length >= 2)
                            {
                                this.SchneidenHoehe = Convert.ToInt32(strArray[1]);
                            }
                            if (strArray.Length >= 3)
                            {
                                this.SchneidenWinkel = Convert.ToDouble(strArray[2]);
                            }
                            if (strArray.Length >= 4)
                            {
                                this.SchneidenAbstand = Convert.ToInt32(strArray[3]);
                            }
                            if (strArray.Length >= 5)
                            {
                                this.SchneidenRadius = Convert.ToInt32(strArray[4]);
                            }
                            break;

                        case 5:
                            separator = new char[] { ' ' };
                            strArray = str2.Split(separator);
                            if (strArray.Length >= 1)
                            {
                                this.StiftPruefung1 = Convert.ToInt32(strArray[0]);
                            }
                            if (strArray.Length >= 2)
                            {
                                this.StiftPruefung2 = Convert.ToInt32(strArray[1]);
                            }
                            if (strArray.Length >= 3)
                            {
                                this.StiftPruefung3 = Convert.ToInt32(strArray[2]);
                            }
                            if (strArray.Length >= 4)
                            {
                                this.StiftPruefung4 = Convert.ToInt32(strArray[3]);
                            }
                            if (strArray.Length >= 5)
                            {
                                this.StiftPruefung5 = Convert.ToInt32(strArray[4]);
                            }
                            if (strArray.Length >= 6)
                            {
                                this.StiftPruefung6 = Convert.ToInt32(strArray[5]);
                            }
                            break;

                        case 6:
                            // Starts as true and becomes false only when the first value is
                            // exactly 0. For example, "0" gives false and "1" gives true. An empty
                            // value line splits into one empty string, which makes Convert.ToInt32
                            // throw, so the option stays true and reading stops.
                            this.DurchmesserAnschreiben = true;
                            separator = new char[] { ' ' };
                            strArray = str2.Split(separator);
                            if ((strArray.Length < 1) || (Convert.ToInt32(strArray[0]) != 0))
                            {
                                break;
                            }
                            this.DurchmesserAnschreiben = false;
                            break;
                    }
                }
            }
            catch
            {
            }
            finally
            {
                // The reader is closed here even when the empty catch has swallowed an exception.
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// Builds a fixed table of nine diameters named "6" to "16", without "13" and "15". Each
        /// entry holds a Querschnitt, a Gewicht that RechneGewicht multiplies by length, and a
        /// default pen of 5. LeseKonfiguration may replace the pens afterwards.
        /// </summary>
        private void FuelleRundstahlTabelle()
        {
            this.RundstahlAlle = new RundstahlTabelle[9];
            this.RundstahlAlle[0].RundstahlName = "6";
            this.RundstahlAlle[0].Querschnitt = 0.283;
            this.RundstahlAlle[0].Gewicht = 0.222;
            this.RundstahlAlle[0].Stift = 5;
            this.RundstahlAlle[1].RundstahlName = "7";
            this.RundstahlAlle[1].Querschnitt = 0.385;
            this.RundstahlAlle[1].Gewicht = 0.302;
            this.RundstahlAlle[1].Stift = 5;
            this.RundstahlAlle[2].RundstahlName = "8";
            this.RundstahlAlle[2].Querschnitt = 0.503;
            this.RundstahlAlle[2].Gewicht = 0.395;
            this.RundstahlAlle[2].Stift = 5;
            this.RundstahlAlle[3].RundstahlName = "9";
            this.RundstahlAlle[3].Querschnitt = 0.636;
            this.RundstahlAlle[3].Gewicht = 0.499;
            this.RundstahlAlle[3].Stift = 5;
            this.RundstahlAlle[4].RundstahlName = "10";
            this.RundstahlAlle[4].Querschnitt = 0.785;
            this.RundstahlAlle[4].Gewicht = 0.617;
            this.RundstahlAlle[4].Stift = 5;
            this.RundstahlAlle[5].RundstahlName = "11";
            this.RundstahlAlle[5].Querschnitt = 0.95;
            this.RundstahlAlle[5].Gewicht = 0.746;
            this.RundstahlAlle[5].Stift = 5;
            this.RundstahlAlle[6].RundstahlName = "12";
            this.RundstahlAlle[6].Querschnitt = 1.131;
            this.RundstahlAlle[6].Gewicht = 0.888;
            this.RundstahlAlle[6].Stift = 5;
            this.RundstahlAlle[7].RundstahlName = "14";
            this.RundstahlAlle[7].Querschnitt = 1.539;
            this.RundstahlAlle[7].Gewicht = 1.208;
            this.RundstahlAlle[7].Stift = 5;
            this.RundstahlAlle[8].RundstahlName = "16";
            this.RundstahlAlle[8].Querschnitt = 2.01;
            this.RundstahlAlle[8].Gewicht = 1.58;
            this.RundstahlAlle[8].Stift = 5;
            // After this assignment, Rundstahl and RundstahlAlle refer to the same array, so pens
            // that the configuration writes into RundstahlAlle also show through Rundstahl.
            this.Rundstahl = new RundstahlTabelle[9];
            this.Rundstahl = this.RundstahlAlle;
        }

        /// <summary>
        /// Creates 514 pens: for each of the 256 colour indices, one pen at i and one at i + 0x102
        /// with the same colour and the extra argument 3, filling slots 0 to 255 and 258 to 513.
        /// The two print pens and the marking pen come from fields that LeseKonfiguration may
        /// already have set. The method also hands the display a font table whose slot 0 holds one
        /// Arial font and a layer table of 16 layers.
        /// </summary>
        private void FuelleStiftTabelle()
        {
            this.tStifte = new clsStiftTabelle(514);
            for (int i = 0; i < 0x100; i++)
            {
                this.tStifte.SetPen(i, clsFarbauswahl.GetFarbeAC(i));
                this.tStifte.SetPen(i + 0x102, clsFarbauswahl.GetFarbeAC(i), 3);
            }
            this.tStifte.SetPen(this.StiftDruckenBlau, 0xefad00);
            this.tStifte.SetPen(this.StiftDruckenGrau, 0xaca9a7);
            this.tStifte.StiftMarkieren = this.StiftMarkieren;
            this.uscAnzeige.SetStiftTabelle(this.tStifte);
            this.tFonts = new clsFontTabelle(2);
            this.tFonts.SetFont(0, "Arial", false, false);
            this.uscAnzeige.SetFontTabelle(this.tFonts);
            // InitObvozoEditor hides three layers through tFolie, so this method must run before
            // it does.
            this.tFolie = new clsFolienTabelle(0x10);
            this.uscAnzeige.SetFolienTabelle(this.tFolie);
        }

        /// <summary>
        /// Copies every project field from the project that rt fills into the editor's own fields.
        /// HoleProjekt does the reverse with the same list of fields, so a new field has to be
        /// added to both methods.
        /// </summary>
        private void InitProjekt(clsObvozoTec rt)
        {
            clsProjekt projekt = new clsProjekt();
            rt.GetProjekt(projekt);
            this.ProjektName = projekt.ProjektName;
            this.ProjektObjekt1 = projekt.ProjektObjekt1;
            this.ProjektObjekt2 = projekt.ProjektObjekt2;
            this.ProjektBauteil = projekt.ProjektBauteil;
            this.ProjektIngenieur1 = projekt.ProjektIngenieur1;
            this.ProjektIngenieur2 = projekt.ProjektIngenieur2;
            this.ProjektIngenieur3 = projekt.ProjektIngenieur3;
            this.ProjektIngenieur4 = projekt.ProjektIngenieur4;
            this.ProjektListeNr = projekt.ProjektListeNr;
            this.ProjektSeite = projekt.ProjektSeite;
            this.ProjektVerlegeplan = projekt.ProjektVerlegeplan;
            this.ProjektDatum = projekt.ProjektDatum;
            this.ProjektGez = projekt.ProjektGez;
            this.ProjektKontr = projekt.ProjektKontr;
            this.ProjektHaendler = projekt.ProjektHaendler;
            this.ProjektAuftragsNr = projekt.ProjektAuftragsNr;
            this.ProjektUnternehmer1 = projekt.ProjektUnternehmer1;
            this.ProjektUnternehmer2 = projekt.ProjektUnternehmer2;
            this.ProjektUnternehmer3 = projekt.ProjektUnternehmer3;
            this.ProjektLiefertermin = projekt.ProjektLiefertermin;
            this.ProjektMitKranwagen = projekt.ProjektMitKranwagen;
            this.ProjektBaustelle = projekt.ProjektBaustelle;
        }

        /// <summary>
        /// Builds a new clsProjekt from the editor's fields, the inverse of InitProjekt, so changes
        /// to the returned object do not reach the editor's fields.
        /// </summary>
        private clsProjekt HoleProjekt()
        {
            clsProjekt projekt = new clsProjekt();
            projekt.ProjektName = this.ProjektName;
            projekt.ProjektObjekt1 = this.ProjektObjekt1;
            projekt.ProjektObjekt2 = this.ProjektObjekt2;
            projekt.ProjektBauteil = this.ProjektBauteil;
            projekt.ProjektIngenieur1 = this.ProjektIngenieur1;
            projekt.ProjektIngenieur2 = this.ProjektIngenieur2;
            projekt.ProjektIngenieur3 = this.ProjektIngenieur3;
            projekt.ProjektIngenieur4 = this.ProjektIngenieur4;
            projekt.ProjektListeNr = this.ProjektListeNr;
            projekt.ProjektSeite = this.ProjektSeite;
            projekt.ProjektVerlegeplan = this.ProjektVerlegeplan;
            projekt.ProjektDatum = this.ProjektDatum;
            projekt.ProjektGez = this.ProjektGez;
            projekt.ProjektKontr = this.ProjektKontr;
            projekt.ProjektHaendler = this.ProjektHaendler;
            projekt.ProjektAuftragsNr = this.ProjektAuftragsNr;
            projekt.ProjektUnternehmer1 = this.ProjektUnternehmer1;
            projekt.ProjektUnternehmer2 = this.ProjektUnternehmer2;
            projekt.ProjektUnternehmer3 = this.ProjektUnternehmer3;
            projekt.ProjektLiefertermin = this.ProjektLiefertermin;
            projekt.ProjektMitKranwagen = this.ProjektMitKranwagen;
            projekt.ProjektBaustelle = this.ProjektBaustelle;
            return projekt;
        }

        /// <summary>
        /// The bar table is built before LeseKonfiguration so that section 1 can write pens into
        /// it, and the configuration is read before FuelleStiftTabelle, which uses StiftMarkieren.
        /// The grids are filled after that, followed by the tooltips.
        /// </summary>
        private void InitObvozoEditor()
        {
            this.FuelleRundstahlTabelle();
            this.LeseKonfiguration(this.DateiNameKonfiguration);
            this.FuelleMattenGeometrie();
            this.FuelleStiftTabelle();
            this.FuelleRundstahlGrid();
            this.FuelleBearbeitenGrid();
            this.FuelleSonstigesGrid();
            this.FuelleDarstellungGrid();
            this.FuelleDruckenGrid();
            this.ttpButton.SetToolTip(this.cmdMatte, "Mattengeometrie");
            this.ttpButton.SetToolTip(this.cmdRundstahl, "Farben");
            this.ttpButton.SetToolTip(this.cmdEdit, "Stäbe bearbeiten");
            this.ttpButton.SetToolTip(this.cmdSonstiges, "Maschinendaten");
            this.ttpButton.SetToolTip(this.cmdDrucken, "Ausgabe/Drucken");
            this.ttpButton.SetToolTip(this.cmdUndo, "Zurück");
            this.ttpButton.SetToolTip(this.cmdRedu, "Wiederherstellen");
            this.ttpButton.SetToolTip(this.cmdZoomZurueck, "Zoom zurück");
            this.ttpButton.SetToolTip(this.cmdLesen, "Daten lesen");
            this.ttpButton.SetToolTip(this.cmdSpeichern, "Daten speichern");
            // Starts a history with a single position at index 0, numbered 1, with grade index 0,
            // which HoleStahlGuete shows as "B500A". InitUndo seeds it with the current Staebe,
            // EingRuwa and MaKantung before anything is drawn.
            this.IndexMattenUndo = 0;
            this.PosUndo = new clsPosUndo[1];
            this.PosUndo[this.IndexMattenUndo] = new clsPosUndo();
            this.PosUndo[this.IndexMattenUndo].InitUndo(this.Staebe, this.EingRuwa, this.MaKantung);
            this.PosUndo[this.IndexMattenUndo].NummerPosition = 1;
            this.PosUndo[this.IndexMattenUndo].IndexStahlGuete = 0;
            // tFolie is created in FuelleStiftTabelle, so these layers can only be hidden after
            // that call.
            this.tFolie.Folie[this.FolieVermassung].Ausgeblendet = true;
            this.tFolie.Folie[this.FolieGeometrie].Ausgeblendet = true;
            this.tFolie.Folie[this.FolieHoehenLinie].Ausgeblendet = true;
            this.FuellePositionenGrid();
            // The first drawing uses undo slot 0, and FuelleRundstahlTabelleNeu then runs for the
            // same slot as the last step.
            this.ZeichneStaebe(this.Staebe, this.EingRuwa, this.MaKantung, true, false, this.IndexMattenUndo);
            this.FuelleRundstahlTabelleNeu(this.IndexMattenUndo);
        }
    }
}
