/*
 * Event handlers for the editor form's three property grids: uscBearbeiten edits the selected bar
 * in Staebe along with the duplicate, cut and diameter settings, uscDrucken sets print options and
 * project header texts, and uscDarstellung shows or hides drawing layers. Most handlers compare
 * the grid's new value with the stored field and write and redraw only when they differ. A bar
 * edit is converted from the displayed origin-relative value, limited by RechneAnfang or
 * RechneLaenge, and then passed through SucheUeberstand, which keeps a minimum overhang past
 * crossing bars of the other orientation. The corrected values then go back to both the bar and
 * the grid. The shared origin index UrsprungVermassung decides which stored edge a start or length
 * edit moves and which way a spin arrow steps.
 */
using System;
using System.Windows.Forms;

namespace selveTra
{
    public partial class clsRuwaEditor : System.Windows.Forms.Form
    {
        /// <summary>
        /// Reacts to a typed or selected value in the edit grid. Settings that do not belong to one
        /// bar (origin, duplicate, cut, diameter) are checked first and mostly return early. Any
        /// other id is applied to the selected bar, where distance, start and length are corrected
        /// to fit the mat and its raster. The corrected value is written back into the grid, so the
        /// grid shows what was actually stored.
        /// </summary>
        private void uscBearbeiten_OnPropertyChangedEx(object sender, AxFLPROPLIST_Ellelor._DFLPropListEvents_OnPropertyChangedExEvent e)
        {
            try
            {
                // The origin is kept as the selected list index. The bar cases below read an odd
                // index as origin at the top and an index of 2 or more as origin at the right.
                // Only a different index updates UrsprungVermassung and redraws with
                // ZeichneStaebe.
                if ((e.id == idVermassungUrsprung))
                {
                    int Index;
                    Index = uscBearbeiten.GetSelectedIndex(e.id);
                    if (UrsprungVermassung != Index)
                    {
                        UrsprungVermassung = Index;
                        ZeichneStaebe(Staebe, EingRuwa, MaKantung, false, false, IndexMattenUndo);
                    }
                    return;
                }
                // The count is kept in duplizierenAnzahl even while the field later shows the
                // automatic text, so unchecking the "to end" box can put the last count back.
                if ((e.id == idBearbeitenStabDuplizierenAnzahl))
                {
                    int Anzahl;
                    // Convert.ToInt32 accepts a boxed number or a numeric string; a non-numeric
                    // text throws and the edit is dropped by the handler's catch.
                    Anzahl = System.Convert.ToInt32(e.value);
                    if (Anzahl != duplizierenAnzahl)
                        duplizierenAnzahl = Anzahl;
                    return;
                }
                // Checking "to end" replaces the count field with the text automatisch and
                // disables it, since SetEnabled takes 0 or 1. Unchecking restores the stored count
                // and enables the field again. duplizierenAnzahl itself is not changed here.
                if ((e.id == idBearbeitenStabDuplizierenBisEnde))
                {
                    bool BisEnde;
                    Object argvalue = e.value;
                    BisEnde = (bool)argvalue;
                    if (BisEnde)
                    {
                        uscBearbeiten.SetValue(idBearbeitenStabDuplizierenAnzahl, "automatisch");
                        uscBearbeiten.SetEnabled(idBearbeitenStabDuplizierenAnzahl, 0);
                    }
                    else
                    {
                        uscBearbeiten.SetValue(idBearbeitenStabDuplizierenAnzahl, duplizierenAnzahl.ToString());
                        uscBearbeiten.SetEnabled(idBearbeitenStabDuplizierenAnzahl, 1);
                    }
                    return;
                }
                // Cut width, height and angle share one rule. The new value is stored, and only
                // while FlagSchneiden is 1 is the cut rebuilt with InitSchneiden. An unchanged
                // value falls through to the end of the handler and does nothing.
                if ((e.id == idBearbeitenSchneidenBreite))
                {
                    int Breite;
                    Object argvalue1 = e.value;
                    // e.value is unboxed directly, so the grid must deliver a boxed int for this
                    // id; any other boxed type throws InvalidCastException.
                    Breite = (int)argvalue1;
                    if (Breite != SchneidenBreite)
                    {
                        SchneidenBreite = Breite;
                        if (FlagSchneiden == 1)
                            InitSchneiden();
                    }
                }
                else
                {
                    if ((e.id == idBearbeitenSchneidenHoehe))
                    {
                        int Hoehe;
                        Object argvalue2 = e.value;
                        Hoehe = (int)argvalue2;
                        if (Hoehe != SchneidenHoehe)
                        {
                            SchneidenHoehe = Hoehe;
                            if (FlagSchneiden == 1)
                                InitSchneiden();
                        }
                    }
                    else
                    {
                        if ((e.id == idBearbeitenSchneidenWinkel))
                        {
                            double Winkel;
                            Object argvalue3 = e.value;
                            // Unlike the integer cut sizes, the angle is unboxed as a double.
                            Winkel = (double)argvalue3;
                            if (Winkel != SchneidenWinkel)
                            {
                                SchneidenWinkel = Winkel;
                                if (FlagSchneiden == 1)
                                    InitSchneiden();
                            }
                        }
                        else
                        {
                            // The cut distance is only stored; no cut is rebuilt for it.
                            if ((e.id == idBearbeitenSchneidenAbstand))
                            {
                                int Abstand;
                                Object argvalue4 = e.value;
                                Abstand = (int)argvalue4;
                                if (Abstand != SchneidenAbstand)
                                {
                                    SchneidenAbstand = Abstand;
                                    return;
                                }
                            }
                            else
                            {
                                // The radius belongs to the circular cut. It triggers
                                // InitSchneidenKreis only while FlagSchneiden is 3.
                                if ((e.id == idBearbeitenSchneidenRadius))
                                {
                                    int Radius;
                                    Object argvalue5 = e.value;
                                    Radius = (int)argvalue5;
                                    if (Radius != SchneidenRadius)
                                    {
                                        SchneidenRadius = Radius;
                                        if (FlagSchneiden == 3)
                                            InitSchneidenKreis();
                                    }
                                    return;
                                }
                                // StaebeDurchmesserNeu applies the diameter text, and its result
                                // decides whether the bars are redrawn. The handler returns before
                                // reaching the per-bar code.
                                if ((e.id == idBearbeitenDurchmesser))
                                {
                                    string Wert;
                                    Object argvalue6 = e.value;
                                    Wert = (string)argvalue6;
                                    if (StaebeDurchmesserNeu(Wert))
                                        ZeichneStaebeNeu();
                                    return;
                                }
                                // SucheIndexSelektiert yields one more than the array index of the
                                // selected bar, so 0 means nothing is selected and the edit is
                                // ignored. For example, a result of 3 edits Staebe[2].
                                int i = SucheIndexSelektiert();
                                if (i > 0)
                                {
                                    i -= 1;
                                    int Value;
                                    int Val;
                                    bool Update;
                                    bool Quer = false;
                                    Update = false;
                                    // Bit 0 of Bits marks a cross bar (Quer). It chooses which mat
                                    // dimension, raster and overhang values apply in every case
                                    // below.
                                    if ((Staebe[i].Bits & 1) == 0)
                                        Quer = false;
                                    else
                                        Quer = true;
                                    switch (e.id)
                                    {
                                        case idBearbeitenDurchmesser:
                                        {
                                            string Txt;
                                            Object argvalue7 = e.value;
                                            Txt = (string)argvalue7;
                                            if (Txt != Staebe[i].RundstahlName)
                                            {
                                                Staebe[i].RundstahlName = Txt;
                                                Update = true;
                                            }
                                            break;
                                        }
                                        case idBearbeitenDistanz:
                                        {
                                            // The grid shows the distance relative to the chosen
                                            // origin. BerechneDistanzUrsprung turns the shown
                                            // value into the stored one, and the same call turns
                                            // the stored value back for display further down.
                                            Value = BerechneDistanzUrsprung(Quer, (int)e.value);
                                            if (Quer)
                                            {
                                                // A cross bar's distance runs along the mat length,
                                                // between Ueberstand1 and Laenge minus Ueberstand2.
                                                // A nonzero fixed raster RasterQD uses the point
                                                // search; otherwise the minimum spacing RasterMinQD
                                                // uses the range search. When the search returns 0
                                                // or less, the typed value is kept as converted.
                                                if (EingRuwa.RasterQD != 0)
                                                {
                                                    int ix;
                                                    ix = SuchePunkte(1, i, EingRuwa.RasterQD, EingRuwa.Ueberstand1, EingRuwa.Laenge - EingRuwa.Ueberstand2, EingRuwa.Laenge);
                                                    if (ix > 0)
                                                        Value = SuchePunktMinus(Value, ix, 0);
                                                }
                                                else
                                                {
                                                    int ix;
                                                    ix = SucheBereiche(1, i, EingRuwa.RasterMinQD, EingRuwa.Ueberstand1, EingRuwa.Laenge - EingRuwa.Ueberstand2, EingRuwa.Laenge);
                                                    if (ix > 0)
                                                        Value = SucheBereichMinus(Value, ix, 0);
                                                }
                                            }
                                            else
                                            {
                                                // Longitudinal bars use the same scheme across the
                                                // mat width, between Ueberstand4 and Breite minus
                                                // Ueberstand3, with RasterLD and RasterMinLD.
                                                if (EingRuwa.RasterLD != 0)
                                                {
                                                    int ix;
                                                    ix = SuchePunkte(0, i, EingRuwa.RasterLD, EingRuwa.Ueberstand4, EingRuwa.Breite - EingRuwa.Ueberstand3, EingRuwa.Breite);
                                                    if (ix > 0)
                                                        Value = SuchePunktMinus(Value, ix, 0);
                                                }
                                                else
                                                {
                                                    int ix;
                                                    ix = SucheBereiche(0, i, EingRuwa.RasterMinLD, EingRuwa.Ueberstand4, EingRuwa.Breite - EingRuwa.Ueberstand3, EingRuwa.Breite);
                                                    if (ix > 0)
                                                        Value = SucheBereichMinus(Value, ix, 0);
                                                }
                                            }
                                            // The corrected distance goes back to the grid at
                                            // once. This way a value moved by the raster search
                                            // shows its final position even when the bar ends up
                                            // unchanged.
                                            uscBearbeiten.SetValue(idBearbeitenDistanz, BerechneDistanzUrsprung(Quer, Value));
                                            // Update records whether any field of the bar changed.
                                            // Only then are the bars redrawn, once, with
                                            // ZeichneStaebeNeu after the switch.
                                            if (Staebe[i].Distanz != Value)
                                            {
                                                Staebe[i].Distanz = Value;
                                                Update = true;
                                            }
                                            break;
                                        }
                                        case idBearbeitenAnfang:
                                        {
                                            int Laenge;
                                            // The start conversion takes the bar's current length
                                            // as well as the start, so the length is read first.
                                            Laenge = Staebe[i].Laenge;
                                            Value = BerechneAnfangUrsprung(Quer, (int)e.value, Laenge);
                                            if (Quer)
                                            {
                                                bool MitUrsprungOben;
                                                // MitUrsprungOben is true for odd origin indices,
                                                // and MitUrsprungRechts for indices of 2 or more;
                                                // index 3 sets both and index 0 neither. With the
                                                // flag set, RechneAnfang keeps the stored start and
                                                // moves the stored end. SucheUeberstand gets the
                                                // same flag, so it checks the edge that moved.
                                                MitUrsprungOben = !(UrsprungVermassung % 2 == 0);
                                                // With Delta 0, RechneAnfang only limits the
                                                // converted start and length against MinBreite and
                                                // Breite.
                                                RechneAnfang(0, EingRuwa.MinBreite, EingRuwa.Breite, MitUrsprungOben, ref Value, ref Laenge);
                                                // QuerStab 0 makes SucheUeberstand look at the
                                                // longitudinal bars (bit 0 clear) that this cross
                                                // bar crosses at its Distanz.
                                                SucheUeberstand(0, EingRuwa.MinUeberstandQD, MitUrsprungOben, Staebe[i].Distanz, ref Value, ref Laenge);
                                            }
                                            else
                                            {
                                                bool MitUrsprungRechts;
                                                MitUrsprungRechts = UrsprungVermassung / 2 >= 1;
                                                RechneAnfang(0, EingRuwa.MinLaenge, EingRuwa.Laenge, MitUrsprungRechts, ref Value, ref Laenge);
                                                SucheUeberstand(1, EingRuwa.MinUeberstandLD, MitUrsprungRechts, Staebe[i].Distanz, ref Value, ref Laenge);
                                            }
                                            // Both fields are refreshed because limiting and the
                                            // overhang correction can change the length as well as
                                            // the start.
                                            uscBearbeiten.SetValue(idBearbeitenLaenge, Laenge);
                                            uscBearbeiten.SetValue(idBearbeitenAnfang, BerechneAnfangUrsprung(Quer, Value, Laenge));
                                            if ((Staebe[i].Anfang != Value) || (Staebe[i].Laenge != Laenge))
                                            {
                                                Staebe[i].Anfang = Value;
                                                Staebe[i].Laenge = Laenge;
                                                Update = true;
                                            }
                                            break;
                                        }
                                        case idBearbeitenLaenge:
                                        {
                                            // The length is taken as shown; unlike start and
                                            // distance, it has no origin conversion.
                                            Value = (int)e.value;
                                            Val = Staebe[i].Anfang;
                                            if (Quer)
                                            {
                                                bool MitUrsprungOben;
                                                MitUrsprungOben = !(UrsprungVermassung % 2 == 0);
                                                RechneLaenge(0, EingRuwa.MinBreite, EingRuwa.Breite, MitUrsprungOben, ref Val, ref Value);
                                                // The overhang flag is inverted because RechneLaenge
                                                // moves the opposite edge from RechneAnfang for the
                                                // same flag. SucheUeberstand must check the edge
                                                // that the length edit actually moved.
                                                SucheUeberstand(0, EingRuwa.MinUeberstandQD, !MitUrsprungOben, Staebe[i].Distanz, ref Val, ref Value);
                                            }
                                            else
                                            {
                                                bool MitUrsprungRechts;
                                                MitUrsprungRechts = UrsprungVermassung / 2 >= 1;
                                                RechneLaenge(0, EingRuwa.MinLaenge, EingRuwa.Laenge, MitUrsprungRechts, ref Val, ref Value);
                                                SucheUeberstand(1, EingRuwa.MinUeberstandLD, !MitUrsprungRechts, Staebe[i].Distanz, ref Val, ref Value);
                                            }
                                            // The start field is refreshed too, because
                                            // RechneLaenge may move the stored start and the
                                            // displayed start depends on the new length.
                                            uscBearbeiten.SetValue(idBearbeitenAnfang, BerechneAnfangUrsprung(Quer, Val, Value));
                                            uscBearbeiten.SetValue(idBearbeitenLaenge, Value);
                                            if ((Staebe[i].Anfang != Val) || (Staebe[i].Laenge != Value))
                                            {
                                                Staebe[i].Anfang = Val;
                                                Staebe[i].Laenge = Value;
                                                Update = true;
                                            }
                                            break;
                                        }
                                    }
                                    if (Update)
                                        ZeichneStaebeNeu();
                                }
                            }
                        }
                    }
                }
            }
            catch   //FEHLER
            {
            }
        }

        /// <summary>
        /// Applies Delta to one edge of the span from Anfang to Anfang + Laenge and limits the
        /// result by MaxLaenge and MinLaenge. With Richtung true the start stays and the end moves;
        /// with false the end stays and the start moves. Example with Anfang 100, Laenge 500, Delta
        /// 25, MaxLaenge 1000 and MinLaenge 200: true gives Anfang 100 and Laenge 525, while false
        /// gives Anfang 125 and Laenge 475.
        /// </summary>
        private void RechneAnfang(int Delta, int MinLaenge, int MaxLaenge, bool Richtung, ref int Anfang, ref int Laenge)
        {
            int l;
            int a;
            if (Richtung)
            {
                l = Anfang;
                a = Anfang + Laenge + Delta;
                // The end is capped at MaxLaenge first and then pushed out to meet MinLaenge, so
                // the minimum length takes priority. For example, start 900 with Max 1000 and Min
                // 200 gives end 1100.
                if (a > MaxLaenge)
                    a = MaxLaenge;
                if (a - l < MinLaenge)
                    a = l + MinLaenge;
                Laenge = a - l;
                // a - Laenge equals l, so the start is unchanged in this direction.
                Anfang = a - Laenge;
                return;
            }
            // When the start moves, it is raised to 0 if Delta pushes it below 0, and the end is
            // capped at MaxLaenge.
            l = Anfang + Delta;
            a = Anfang + Laenge;
            if (l < 0)
                l = 0;
            if (a > MaxLaenge)
                a = MaxLaenge;
            // A bar shorter than MinLaenge gets its start pulled back to the end minus MinLaenge.
            // This overrides the 0 limit above; for example, end 150 with MinLaenge 200 gives
            // start -50.
            if (a - l < MinLaenge)
                l = a - MinLaenge;
            Anfang = l;
            Laenge = a - l;
        }

        /// <summary>
        /// The length-editing counterpart of RechneAnfang. With Richtung true the end stays and the
        /// start moves by Delta; with false the start stays and the end moves. Example with Anfang
        /// 100, Laenge 500, Delta -25 and MinLaenge 200: true gives Anfang 75 and Laenge 525, while
        /// false gives Anfang 100 and Laenge 475.
        /// </summary>
        private void RechneLaenge(int Delta, int MinLaenge, int MaxLaenge, bool Richtung, ref int Anfang, ref int Laenge)
        {
            int l;
            int a;
            if (Richtung)
            {
                // In this direction the limits are 0 for the start and MinLaenge for the length.
                l = Anfang + Delta;
                a = Anfang + Laenge;
                if (l < 0)
                    l = 0;
                if (a - l < MinLaenge)
                    l = a - MinLaenge;
                Laenge = a - l;
                Anfang = l;
                return;
            }
            l = Anfang;
            a = Anfang + Laenge + Delta;
            // The end is capped at MaxLaenge and then extended to meet MinLaenge; Anfang is left
            // as passed in.
            if (a > MaxLaenge)
                a = MaxLaenge;
            if (a - l < MinLaenge)
                a = l + MinLaenge;
            Laenge = a - l;
        }

        /// <summary>
        /// Keeps a minimum overhang MinUe where the edited bar, at position Distanz, ends just past
        /// a crossing bar. Crossing bars are those whose bit 0 of Bits equals QuerStab. A bar
        /// crosses when Distanz lies inside its span Anfang to Anfang + Laenge, ends included.
        /// Richtung true checks the end and false the start. The first crossing bar in array order
        /// that has an overhang of 0 or more but below MinUe moves that edge to exactly MinUe past
        /// it, and the search stops there.
        /// </summary>
        private void SucheUeberstand(int QuerStab, int MinUe, bool Richtung, int Distanz, ref int Anfang, ref int Laenge)
        {
            int Ende;
            // Ende is taken before the loop, so moving the start further down keeps the original
            // end.
            Ende = Anfang + Laenge;
            for (int i = 0; i < Staebe.Length; i++)
            {
                if (QuerStab == (Staebe[i].Bits & 1))
                {
                    if ((Distanz >= Staebe[i].Anfang) && (Distanz <= (Staebe[i].Anfang + Staebe[i].Laenge)))
                    {
                        if (Richtung)
                        {
                            int Ue;
                            // Example: Anfang 0 and Laenge 520 give Ende 520. With a crossing bar
                            // at Distanz 500 and MinUe 50, Ue is 20, so the end moves to 550 and
                            // Laenge becomes 550.
                            Ue = Ende - Staebe[i].Distanz;
                            // A negative overhang means the edge stops before the crossing bar, so
                            // it is left alone, as is any overhang of MinUe or more.
                            if (Ue < MinUe && Ue >= 0)
                            {
                                Ue = Staebe[i].Distanz + MinUe;
                                Laenge = Ue - Anfang;
                                return;
                            }
                        }
                        else
                        {
                            int Ue;
                            // Example: Anfang 180 and Ende 580, with a crossing bar at 200 and
                            // MinUe 50. Ue is 20, so Anfang becomes 150 and Laenge 430, keeping
                            // the end at 580.
                            Ue = Staebe[i].Distanz - Anfang;
                            if (Ue < MinUe && Ue >= 0)
                            {
                                Anfang = Staebe[i].Distanz - MinUe;
                                Laenge = Ende - Anfang;
                                return;
                            }
                        }
                    }
                    // Bit 1 marks a bar with a second span, AnfangD to AnfangD + LaengeD. It is
                    // tested even when the first span matched but needed no correction.
                    if ((Staebe[i].Bits & 2) != 0)
                    {
                        if ((Distanz >= Staebe[i].AnfangD) && (Distanz <= (Staebe[i].AnfangD + Staebe[i].LaengeD)))
                        {
                            if (Richtung)
                            {
                                int Ue;
                                Ue = Ende - Staebe[i].Distanz;
                                if (Ue < MinUe && Ue >= 0)
                                {
                                    Ue = Staebe[i].Distanz + MinUe;
                                    Laenge = Ue - Anfang;
                                    return;
                                }
                            }
                            else
                            {
                                int Ue;
                                Ue = Staebe[i].Distanz - Anfang;
                                if (Ue < MinUe && Ue >= 0)
                                {
                                    Anfang = Staebe[i].Distanz - MinUe;
                                    Laenge = Ende - Anfang;
                                    return;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles the up and down arrows of the edit grid for the selected bar. A distance steps
        /// by 5, or by 1 with a nonzero key state; a start or length steps by 25, or by 50 with
        /// Ctrl. Each step is then corrected like a typed value. When the bar changes, the
        /// displayed result goes back through e.value, so the spin field shows it.
        /// </summary>
        private void uscBearbeiten_SpinButtonClicked(object sender, AxFLPROPLIST_Ellelor._DFLPropListEvents_SpinButtonClickedEvent e)
        {
            try
            {
                int i = SucheIndexSelektiert();
                if (i > 0)
                {
                    i -= 1;
                    int Value;
                    int Val;
                    int Delta;
                    bool Update;
                    bool Quer = false;
                    Update = false;
                    if ((Staebe[i].Bits & 1) == 0)
                        Quer = false;
                    else
                        Quer = true;
                    switch (e.id)
                    {
                        case idBearbeitenDistanz:
                        {
                            Value = BerechneDistanzUrsprung(Quer, (int)e.value);
                            GetAsyncKeyState(17);
                            // A nonzero state for the same key as in the start case selects the
                            // fine step of 1 instead of 5.
                            int state = GetAsyncKeyState(17);

                            if (0 != state)
                                Delta = 1;
                            else
                                Delta = 5;

                            if (Quer)
                            {
                                // For a cross bar, an origin on the right (index 2 or more) flips
                                // the arrow with XOR 1 before stepping. After that, a nonzero
                                // lSpin steps with the Plus search and zero with the Minus search.
                                if (UrsprungVermassung / 2 >= 1)
                                    e.lSpin = e.lSpin ^ 1;
                                if (EingRuwa.RasterQD != 0)
                                {
                                    int ix;
                                    ix = SuchePunkte(1, i, EingRuwa.RasterQD, EingRuwa.Ueberstand1, EingRuwa.Laenge - EingRuwa.Ueberstand2, EingRuwa.Laenge);
                                    if (ix > 0)
                                    {
                                        if (e.lSpin != 0)
                                            Value = SuchePunktPlus(Value, ix, Delta);
                                        else
                                            Value = SuchePunktMinus(Value, ix, Delta);
                                    }
                                }
                                else
                                {
                                    int ix;
                                    ix = SucheBereiche(1, i, EingRuwa.RasterMinQD, EingRuwa.Ueberstand1, EingRuwa.Laenge - EingRuwa.Ueberstand2, EingRuwa.Laenge);
                                    if (ix > 0)
                                    {
                                        if (e.lSpin != 0)
                                            Value = SucheBereichPlus(Value, ix, Delta);
                                        else
                                            Value = SucheBereichMinus(Value, ix, Delta);
                                    }
                                }
                            }
                            else
                            {
                                // For a longitudinal bar, an odd index (origin at the top) flips
                                // the arrow instead.
                                if (UrsprungVermassung % 2 != 0)
                                    e.lSpin = e.lSpin ^ 1;
                                if (EingRuwa.RasterLD != 0)
                                {
                                    int ix;
                                    ix = SuchePunkte(0, i, EingRuwa.RasterLD, EingRuwa.Ueberstand4, EingRuwa.Breite - EingRuwa.Ueberstand3, EingRuwa.Breite);
                                    if (ix > 0)
                                    {
                                        if (e.lSpin != 0)
                                            Value = SuchePunktPlus(Value, ix, Delta);
                                        else
                                            Value = SuchePunktMinus(Value, ix, Delta);
                                    }
                                }
                                else
                                {
                                    int ix;
                                    ix = SucheBereiche(0, i, EingRuwa.RasterMinLD, EingRuwa.Ueberstand4, EingRuwa.Breite - EingRuwa.Ueberstand3, EingRuwa.Breite);
                                    if (ix > 0)
                                    {
                                        if (e.lSpin != 0)
                                            Value = SucheBereichPlus(Value, ix, Delta);
                                        else
                                            Value = SucheBereichMinus(Value, ix, Delta);
                                    }
                                }
                            }
                            // e.value is replaced only when the distance changed. It receives the
                            // origin-relative form, matching what the typed-value handler shows.
                            if (Staebe[i].Distanz != Value)
                            {
                                Staebe[i].Distanz = Value;
                                e.value = BerechneDistanzUrsprung(Quer, Value);
                                Update = true;
                            }
                            break;
                        }
                        case idBearbeitenAnfang:
                        {
                            int Laenge;
                            Laenge = Staebe[i].Laenge;
                            Value = BerechneAnfangUrsprung(Quer, (int)e.value, Laenge);
                            GetAsyncKeyState(17);
                            int state = GetAsyncKeyState(17);

                            // With Ctrl held, start and length step by 50, otherwise by 25.
                            if (0 != state)
                                Delta = 50;
                            else
                                Delta = 25;

                            if (Quer)
                            {
                                bool MitUrsprungOben;
                                MitUrsprungOben = !(UrsprungVermassung % 2 == 0);
                                // Here the origin flag both flips the arrow and serves as Richtung
                                // for RechneAnfang. Example with origin index 0, lSpin 1 and no
                                // key held: Delta stays +25, and the stored start moves from 100
                                // to 125.
                                if (MitUrsprungOben)
                                    e.lSpin = e.lSpin ^ 1;
                                // After the flip, an arrow value of 0 means a step down, so Delta
                                // is negated; with Ctrl held it becomes -50.
                                if (e.lSpin == 0)
                                    Delta = -Delta;
                                RechneAnfang(Delta, EingRuwa.MinBreite, EingRuwa.Breite, MitUrsprungOben, ref Value, ref Laenge);
                                SucheUeberstand(0, EingRuwa.MinUeberstandQD, MitUrsprungOben, Staebe[i].Distanz, ref Value, ref Laenge);
                            }
                            else
                            {
                                bool MitUrsprungRechts;
                                MitUrsprungRechts = UrsprungVermassung / 2 >= 1;
                                if (MitUrsprungRechts)
                                    e.lSpin = e.lSpin ^ 1;
                                if (e.lSpin == 0)
                                    Delta = -Delta;
                                RechneAnfang(Delta, EingRuwa.MinLaenge, EingRuwa.Laenge, MitUrsprungRechts, ref Value, ref Laenge);
                                SucheUeberstand(1, EingRuwa.MinUeberstandLD, MitUrsprungRechts, Staebe[i].Distanz, ref Value, ref Laenge);
                            }
                            // The length field is updated as well because moving a start changes
                            // the length. e.value gets the displayed start, which depends on the
                            // new length.
                            if ((Staebe[i].Anfang != Value) | (Staebe[i].Laenge != Laenge))
                            {
                                Staebe[i].Anfang = Value;
                                Staebe[i].Laenge = Laenge;
                                uscBearbeiten.SetValue(idBearbeitenLaenge, Laenge);
                                e.value = BerechneAnfangUrsprung(Quer, Value, Laenge);
                                Update = true;
                            }
                            break;
                        }
                        case idBearbeitenLaenge:
                        {
                            Value = (int)e.value;
                            Val = Staebe[i].Anfang;
                            GetAsyncKeyState(17);
                            int state = GetAsyncKeyState(17);

                            if (0 != state)
                                Delta = 50;
                            else
                                Delta = 25;

                            if (Quer)
                            {
                                bool MitUrsprungOben;
                                MitUrsprungOben = !(UrsprungVermassung % 2 == 0);
                                if (MitUrsprungOben)
                                    e.lSpin = e.lSpin ^ 1;
                                if (e.lSpin == 0)
                                    Delta = -Delta;
                                // The flag use matches the start case, but RechneLaenge is called
                                // and SucheUeberstand gets the inverted flag, so the overhang
                                // check follows the edge that moved.
                                RechneLaenge(Delta, EingRuwa.MinBreite, EingRuwa.Breite, MitUrsprungOben, ref Val, ref Value);
                                SucheUeberstand(0, EingRuwa.MinUeberstandQD, !MitUrsprungOben, Staebe[i].Distanz, ref Val, ref Value);
                            }
                            else
                            {
                                bool MitUrsprungRechts;
                                MitUrsprungRechts = UrsprungVermassung / 2 >= 1;
                                if (MitUrsprungRechts)
                                    e.lSpin = e.lSpin ^ 1;
                                if (e.lSpin == 0)
                                    Delta = -Delta;
                                RechneLaenge(Delta, EingRuwa.MinLaenge, EingRuwa.Laenge, MitUrsprungRechts, ref Val, ref Value);
                                SucheUeberstand(1, EingRuwa.MinUeberstandLD, !MitUrsprungRechts, Staebe[i].Distanz, ref Val, ref Value);
                            }
                            if ((Staebe[i].Anfang != Val) | (Staebe[i].Laenge != Value))
                            {
                                Staebe[i].Anfang = Val;
                                Staebe[i].Laenge = Value;
                                // The start field is refreshed because RechneLaenge with the flag
                                // set moves the stored start. e.value receives the plain length,
                                // since lengths are shown without conversion.
                                uscBearbeiten.SetValue(idBearbeitenAnfang, BerechneAnfangUrsprung(Quer, Val, Value));
                                e.value = Value;
                                Update = true;
                            }
                            break;
                        }
                    }
                    if (Update)
                        ZeichneStaebeNeu();
                }
            }
            catch (Exception) //FEHLER
            {
            }
        }

        /// <summary>
        /// Applies print-grid edits to the print settings and project header fields. Most branches
        /// read the value back with GetValue, store it only when it differs, and redraw the preview
        /// with ZeichneDruckAusgabe. Each cast must match the field's type, or it throws
        /// InvalidCastException.
        /// </summary>
        private void uscDrucken_OnPropertyChangedEx(object sender, AxFLPROPLIST_Ellelor._DFLPropListEvents_OnPropertyChangedExEvent e)
        {
            try
            {
                int Index;
                string Text;
                bool Value, Val;
                bool QuerHoch = true;
                bool Zahl = true;
                switch (e.id)
                {
                    case idDruckenDruckername:
                        // The printer number passed on is the selected list index plus 1, the same
                        // numbering used for Drucken.ShowProperties below.
                        Index = uscDrucken.GetSelectedIndex(e.id);
                        // DruckEinstellungen fills QuerHoch and Zahl by reference. The grid is
                        // then refreshed from Exemplare and HochQuerFormat, with the landscape box
                        // checked exactly when HochQuerFormat is 2.
                        DruckEinstellungen(Index + 1, ref QuerHoch, ref Zahl);
                        uscDrucken.SetValue(idDruckenExemplare, Exemplare);
                        uscDrucken.SetValue(idDruckenQuerformat, 2 == HochQuerFormat);
                        Index = 0;
                        // The two flags are turned into the 1 or 0 that SetEnabled expects,
                        // enabling or disabling the copies and orientation fields for the chosen
                        // printer.
                        if (QuerHoch)
                            Index = 1;
                        uscDrucken.SetEnabled(idDruckenExemplare, Index);
                        Index = 0;
                        if (Zahl)
                            Index = 1;
                        uscDrucken.SetEnabled(idDruckenQuerformat, Index);
                        ZeichneDruckAusgabe();
                        break;
                    case idDruckenQuerformat:
                        // A checked box maps to 2 and an unchecked one to 1, so any other stored
                        // HochQuerFormat value counts as changed and is replaced.
                        QuerHoch = (bool)uscDrucken.GetValue(e.id);
                        Index = 1;
                        if (QuerHoch)
                            Index = 2;
                        if (Index != HochQuerFormat)
                        {
                            HochQuerFormat = Index;
                            ZeichneDruckAusgabe();
                        }
                        break;
                    case idDruckenExemplare:
                        // A new count is limited to the range 1 to MaxExemplare before storing.
                        // For example, 0 stores 1, and MaxExemplare + 5 stores MaxExemplare.
                        Index = (int)uscDrucken.GetValue(e.id);
                        if (Index != Exemplare)
                        {
                            if (Index <= 0)
                                Index = 1;
                            if (Index > MaxExemplare)
                                Index = MaxExemplare;
                            Exemplare = Index;
                        }
                        break;
                    case idDruckenFaktor:
                        double Faktor;
                        Faktor = (double)uscDrucken.GetValue(e.id);
                        if (Faktor != Zerrfaktor)
                        {
                            Zerrfaktor = Faktor;
                            ZeichneDruckAusgabe();
                        }
                        break;
                    case idDruckenFont:
                        ZeichneDruckAusgabe();
                        break;
                    case idDruckenMitArtec:
                        Value = (bool)uscDrucken.GetValue(e.id);
                        // MitTabelle is a set of option bits: MitArtec 1, MitTabelle 2, MitForwa
                        // 4, MitGewicht 8, MitDurchmesser 16, AlsUnternehmerListe 32,
                        // LineareVermassung 64, LageVermassung 128, DateinameAusgeben 256,
                        // MattenStatus 512. Each box toggles its bit with XOR only when the box
                        // state differs from the bit, so a repeated event with the same value
                        // leaves the bit alone.
                        Val = (MitTabelle & 1) != 0;
                        if (Value != Val)
                        {
                            MitTabelle = MitTabelle ^ 1;
                            ZeichneDruckAusgabe();
                        }
                        break;
                    case idDruckenLineareVermassung:
                        Value = (bool)uscDrucken.GetValue(e.id);
                        Val = (MitTabelle & 64) != 0;
                        if (Value != Val)
                        {
                            MitTabelle = MitTabelle ^ 64;
                            ZeichneDruckAusgabe();
                        }
                        break;
                    case idDruckenLageVermassung:
                        Value = (bool)uscDrucken.GetValue(e.id);
                        Val = (MitTabelle & 128) != 0;
                        if (Value != Val)
                        {
                            MitTabelle = MitTabelle ^ 128;
                            ZeichneDruckAusgabe();
                        }
                        break;
                    case idDruckenMitTabelle:
                        Value = (bool)uscDrucken.GetValue(e.id);
                        Val = (MitTabelle & 2) != 0;
                        if (Value != Val)
                        {
                            MitTabelle = MitTabelle ^ 2;
                            ZeichneDruckAusgabe();
                        }
                        break;
                    case idDruckenMitForwa:
                        Value = (bool)uscDrucken.GetValue(e.id);
                        Val = (MitTabelle & 4) != 0;
                        if (Value != Val)
                        {
                            MitTabelle = MitTabelle ^ 4;
                            ZeichneDruckAusgabe();
                        }
                        break;
                    case idDruckenMitGewicht:
                        Value = (bool)uscDrucken.GetValue(e.id);
                        Val = (MitTabelle & 8) != 0;
                        if (Value != Val)
                        {
                            MitTabelle = MitTabelle ^ 8;
                            ZeichneDruckAusgabe();
                        }
                        break;
                    case idDruckenMitDurchmesser:
                        Value = (bool)uscDrucken.GetValue(e.id);
                        Val = (MitTabelle & 16) != 0;
                        if (Value != Val)
                        {
                            MitTabelle = MitTabelle ^ 16;
                            ZeichneDruckAusgabe();
                        }
                        break;
                    case idDruckenAlsUnternehmerListe:
                        Value = (bool)uscDrucken.GetValue(e.id);
                        Val = (MitTabelle & 32) != 0;
                        if (Value != Val)
                        {
                            MitTabelle = MitTabelle ^ 32;
                            ZeichneDruckAusgabe();
                        }
                        break;
                    case idDruckenDateinameAusgeben:
                        Value = (bool)uscDrucken.GetValue(e.id);
                        Val = (MitTabelle & 256) != 0;
                        if (Value != Val)
                        {
                            MitTabelle = MitTabelle ^ 256;
                            ZeichneDruckAusgabe();
                        }
                        break;
                    case idDruckenMattenStatus:
                        Value = (bool)uscDrucken.GetValue(e.id);
                        Val = (MitTabelle & 512) != 0;
                        if (Value != Val)
                        {
                            MitTabelle = MitTabelle ^ 512;
                            ZeichneDruckAusgabe();
                        }
                        break;
                    case idDruckenRand:
                        double Verschiebung;
                        // The margin shift is unboxed as a double.
                        Verschiebung = (double)uscDrucken.GetValue(e.id);
                        if (Verschiebung != VerschiebungRand)
                        {
                            VerschiebungRand = Verschiebung;
                            ZeichneDruckAusgabe();
                        }
                        break;
                    case idDruckenObjekt1:
                        // The header text fields all follow one pattern: compare the strings by
                        // value, then store the new text and redraw the preview.
                        Text = (string)uscDrucken.GetValue(e.id);
                        if (Text != ProjektObjekt1)
                        {
                            ProjektObjekt1 = Text;
                            ZeichneDruckAusgabe();
                        }
                        break;
                    case idDruckenObjekt2:
                        Text = (string)uscDrucken.GetValue(e.id);
                        if (Text != ProjektObjekt2)
                        {
                            ProjektObjekt2 = Text;
                            ZeichneDruckAusgabe();
                        }
                        break;
                    case idDruckenBauteil:
                        Text = (string)uscDrucken.GetValue(e.id);
                        if (Text != ProjektBauteil)
                        {
                            ProjektBauteil = Text;
                            ZeichneDruckAusgabe();
                        }
                        break;
                    case idDruckenIngenieur1:
                        Text = (string)uscDrucken.GetValue(e.id);
                        if (Text != ProjektIngenieur1)
                        {
                            ProjektIngenieur1 = Text;
                            ZeichneDruckAusgabe();
                        }
                        break;
                    case idDruckenIngenieur2:
                        Text = (string)uscDrucken.GetValue(e.id);
                        if (Text != ProjektIngenieur2)
                        {
                            ProjektIngenieur2 = Text;
                            ZeichneDruckAusgabe();
                        }
                        break;
                    case idDruckenIngenieur3:
                        Text = (string)uscDrucken.GetValue(e.id);
                        if (Text != ProjektIngenieur3)
                        {
                            ProjektIngenieur3 = Text;
                            ZeichneDruckAusgabe();
                        }
                        break;
                    case idDruckenIngenieur4:
                        Text = (string)uscDrucken.GetValue(e.id);
                        if (Text != ProjektIngenieur4)
                        {
                            ProjektIngenieur4 = Text;
                            ZeichneDruckAusgabe();
                        }
                        break;
                    case idDruckenListeNr:
                        Text = (string)uscDrucken.GetValue(e.id);
                        if (Text != ProjektListeNr)
                        {
                            ProjektListeNr = Text;
                            ZeichneDruckAusgabe();
                        }
                        break;
                    case idDruckenSeite:
                        // The page text is stored without redrawing the preview, unlike the other
                        // header texts.
                        Text = (string)uscDrucken.GetValue(e.id);
                        if (Text != ProjektSeite)
                        {
                            ProjektSeite = Text;
                        }
                        break;
                    case idDruckenVerlegeplan:
                        Text = (string)uscDrucken.GetValue(e.id);
                        if (Text != ProjektVerlegeplan)
                        {
                            ProjektVerlegeplan = Text;
                            ZeichneDruckAusgabe();
                        }
                        break;
                    case idDruckenDatum:
                        Text = (string)uscDrucken.GetValue(e.id);
                        if (Text != ProjektDatum)
                        {
                            ProjektDatum = Text;
                            ZeichneDruckAusgabe();
                        }
                        break;
                    case idDruckenGez:
                        Text = (string)uscDrucken.GetValue(e.id);
                        if (Text != ProjektGez)
                        {
                            ProjektGez = Text;
                            ZeichneDruckAusgabe();
                        }
                        break;
                    case idDruckenKontr:
                        Text = (string)uscDrucken.GetValue(e.id);
                        if (Text != ProjektKontr)
                        {
                            ProjektKontr = Text;
                            ZeichneDruckAusgabe();
                        }
                        break;
                    case idDruckenHaendler:
                        Text = (string)uscDrucken.GetValue(e.id);
                        if (Text != ProjektHaendler)
                        {
                            ProjektHaendler = Text;
                            ZeichneDruckAusgabe();
                        }
                        break;
                    case idDruckenAuftragsNr:
                        Text = (string)uscDrucken.GetValue(e.id);
                        if (Text != ProjektAuftragsNr)
                        {
                            ProjektAuftragsNr = Text;
                            ZeichneDruckAusgabe();
                        }
                        break;
                    case idDruckenUnternehmer1:
                        Text = (string)uscDrucken.GetValue(e.id);
                        if (Text != ProjektUnternehmer1)
                        {
                            ProjektUnternehmer1 = Text;
                            ZeichneDruckAusgabe();
                        }
                        break;
                    case idDruckenUnternehmer2:
                        Text = (string)uscDrucken.GetValue(e.id);
                        if (Text != ProjektUnternehmer2)
                        {
                            ProjektUnternehmer2 = Text;
                            ZeichneDruckAusgabe();
                        }
                        break;
                    case idDruckenUnternehmer3:
                        Text = (string)uscDrucken.GetValue(e.id);
                        if (Text != ProjektUnternehmer3)
                        {
                            ProjektUnternehmer3 = Text;
                            ZeichneDruckAusgabe();
                        }
                        break;
                    case idDruckenLiefertermin:
                        Text = (string)uscDrucken.GetValue(e.id);
                        if (Text != ProjektLiefertermin)
                        {
                            ProjektLiefertermin = Text;
                            ZeichneDruckAusgabe();
                        }
                        break;
                    case idDruckenMitKranwagen:
                        Value = (bool)uscDrucken.GetValue(e.id);
                        // The crane option is kept as text. Any non-empty string reads as checked,
                        // and a change stores either x or the empty string.
                        Val = (ProjektMitKranwagen.Length > 0);
                        if (Value != Val)
                        {
                            if (Value)
                                ProjektMitKranwagen = "x";
                            else
                                ProjektMitKranwagen = "";
                            ZeichneDruckAusgabe();
                        }
                        break;
                    case idDruckenBaustelle:
                        Text = (string)uscDrucken.GetValue(e.id);
                        if (Text != ProjektBaustelle)
                        {
                            ProjektBaustelle = Text;
                            ZeichneDruckAusgabe();
                        }
                        break;
                }
            }
            catch (Exception) //FEHLER
            {
            }
        }

        /// <summary>
        /// Steps the copy count by 1 per arrow click. A result outside 1 to MaxExemplare is
        /// ignored, leaving Exemplare and e.value unchanged; for example, at 1 a down click
        /// computes 0 and is dropped.
        /// </summary>
        private void uscDrucken_SpinButtonClicked(object sender, AxFLPROPLIST_Ellelor._DFLPropListEvents_SpinButtonClickedEvent e)
        {
            try
            {
                switch (e.id)
                {
                    case idDruckenExemplare:
                        int Delta, Index;
                        Delta = 1;
                        // The step starts from the value shown in the spin field, not from
                        // Exemplare.
                        Index = (int)e.value;
                        if (e.lSpin == 0)
                            Delta = -Delta;
                        Index = Index + Delta;
                        if ((Index > 0) && (Index <= MaxExemplare))
                        {
                            Exemplare = Index;
                            e.value = Exemplare;
                        }
                        break;
                }
            }
            catch (Exception) //FEHLER
            {
            }
        }

        private void uscDrucken_ButtonClickedEx(object sender, AxFLPROPLIST_Ellelor._DFLPropListEvents_ButtonClickedExEvent e)
        {
            try
            {
                int i;
                switch (e.id)
                {
                    case idDruckenEigenschaften:
                        // Printer numbers are the list index plus 1, as in the printer selection
                        // above.
                        i = uscDrucken.GetSelectedIndex(idDruckenDruckername) + 1;
                        // ShowProperties can change Exemplare and HochQuerFormat by reference. On
                        // a nonzero result, the plot size is reset to 0 and plot and paper sizes
                        // are fetched for the chosen orientation, then both grid fields are
                        // refreshed. The preview is redrawn either way.
                        if (0 != Drucken.ShowProperties(i, this.Handle.ToInt32(), ref Exemplare, ref HochQuerFormat))
                        {
                            xPlot = 0;
                            yPlot = 0;
                            Drucken.HoleUserSize(i, HochQuerFormat, ref xPlot, ref yPlot, ref xPapier, ref yPapier);
                            uscDrucken.SetValue(idDruckenExemplare, Exemplare);
                            uscDrucken.SetValue(idDruckenQuerformat, 2 == HochQuerFormat);
                        }
                        ZeichneDruckAusgabe();
                        break;
                    case idDruckenListeDrucken:
                        ListeDrucken();
                        break;
                    case idDruckenAllesDrucken:
                        ListenDrucken();
                        break;
                    case idDruckenSeitenWechsel:
                        // The shown page wraps with modulo; for example, with MaxZeigeSeite 3 it
                        // runs 0, 1, 2, 0 before the preview is shown again.
                        ZeigeSeite++;
                        ZeigeSeite = ZeigeSeite % MaxZeigeSeite;
                        ZeigeVorschau();
                        break;
                }
            }
            catch (Exception) //FEHLER
            {
            }
        }

        /// <summary>
        /// Clears the selection of every bar whose bit 0 of Bits equals Querstab, where 1 is a
        /// cross bar as in the edit handlers. Unless StaebeNeu is set, the two model elements at
        /// ElePtr and ElePtrD are unmarked as well. The bar list is then written into the current
        /// undo entry.
        /// </summary>
        private void AlleElementeDeMarkieren(int Querstab)
        {
            for (int i = 0; i < Staebe.Length; i++)
            {
                if ((Staebe[i].Bits & 1) == Querstab)
                {
                    Staebe[i].Selektiert = false;
                    if (!StaebeNeu)
                    {
                        ((norreRio.clsElement)EleRuwa.EleModell[Staebe[i].ElePtr]).Markiert = false;
                        ((norreRio.clsElement)EleRuwa.EleModell[Staebe[i].ElePtrD]).Markiert = false;
                    }
                }
            }
            // Storing Staebe into PosUndo[IndexMattenUndo] keeps that undo entry in step with the
            // cleared selection.
            PosUndo[IndexMattenUndo].SetStaebe(Staebe);
        }

        /// <summary>
        /// Works like the overload above, but for all bars regardless of orientation.
        /// </summary>
        private void AlleElementeDeMarkieren()
        {
            for (int i = 0; i < Staebe.Length; i++)
            {
                Staebe[i].Selektiert = false;
                if (!StaebeNeu)
                {
                    ((norreRio.clsElement)EleRuwa.EleModell[Staebe[i].ElePtr]).Markiert = false;
                    ((norreRio.clsElement)EleRuwa.EleModell[Staebe[i].ElePtrD]).Markiert = false;
                }
            }
            PosUndo[IndexMattenUndo].SetStaebe(Staebe);
        }

        /// <summary>
        /// Shows or hides drawing layers. The checkbox value is negated once into Value and stored
        /// as the layer's Ausgeblendet flag, so checked means visible; unchecking the legend, for
        /// example, sets Ausgeblendet to true. If any setting changed, the bars are redrawn once at
        /// the end.
        /// </summary>
        private void uscDarstellung_OnPropertyChangedEx(object sender, AxFLPROPLIST_Ellelor._DFLPropListEvents_OnPropertyChangedExEvent e)
        {
            try
            {
                bool Value;
                bool Zeichne = false;
                Object argvalue = e.value;
                // The cast happens before the switch, so every field of this grid must deliver a
                // boxed bool.
                Value = !(bool)argvalue;
                switch (e.id)
                {
                    case idDarstellungHilfslinie:
                        if (Value != tFolie.Folie[FolieHilfslinie].Ausgeblendet)
                        {
                            tFolie.Folie[FolieHilfslinie].Ausgeblendet = Value;
                            Zeichne = true;
                        }
                        break;
                    case idDarstellungLegende:
                        if (Value != tFolie.Folie[FolieLegende].Ausgeblendet)
                        {
                            tFolie.Folie[FolieLegende].Ausgeblendet = Value;
                            Zeichne = true;
                        }
                        break;
                    case idDarstellungLaengsstab:
                        // Toggling the longitudinal layer also clears the selection of all
                        // longitudinal bars (orientation 0) and calls SetBearbeitenDisabled(0) on
                        // the edit fields. This happens both when the layer is hidden and when it
                        // is shown again.
                        if (Value != tFolie.Folie[FolieLD].Ausgeblendet)
                        {
                            tFolie.Folie[FolieLD].Ausgeblendet = Value;
                            AlleElementeDeMarkieren(0);
                            SetBearbeitenDisabled(0);
                            Zeichne = true;
                        }
                        break;
                    case idDarstellungQuerstab:
                        // The cross-bar layer does the same for orientation 1.
                        if (Value != tFolie.Folie[FolieQD].Ausgeblendet)
                        {
                            tFolie.Folie[FolieQD].Ausgeblendet = Value;
                            AlleElementeDeMarkieren(1);
                            SetBearbeitenDisabled(0);
                            Zeichne = true;
                        }
                        break;
                    case idDarstellungVermassung:
                        if (Value != tFolie.Folie[FolieVermassung].Ausgeblendet)
                        {
                            tFolie.Folie[FolieVermassung].Ausgeblendet = Value;
                            Zeichne = true;
                        }
                        break;
                    case idDarstellungTabelle:
                        if (Value != tFolie.Folie[FolieTabelle].Ausgeblendet)
                        {
                            tFolie.Folie[FolieTabelle].Ausgeblendet = Value;
                            Zeichne = true;
                        }
                        break;
                    case idDarstellungGeometrie:
                        if (Value != tFolie.Folie[FolieGeometrie].Ausgeblendet)
                        {
                            tFolie.Folie[FolieGeometrie].Ausgeblendet = Value;
                            Zeichne = true;
                        }
                        break;
                    case idDarstellungHoehenlinie:
                        if (Value != tFolie.Folie[FolieHoehenLinie].Ausgeblendet)
                        {
                            tFolie.Folie[FolieHoehenLinie].Ausgeblendet = Value;
                            Zeichne = true;
                        }
                        break;
                    case idDarstellungDurchmesser:
                        // The diameter option is not a layer. DurchmesserAnschreiben holds the
                        // checkbox value directly, which is why Value is negated again here.
                        if (Value != !DurchmesserAnschreiben)
                        {
                            DurchmesserAnschreiben = !Value;
                            Zeichne = true;
                        }
                        break;
                    case idDarstellungKantung:
                        if (Value != tFolie.Folie[FolieKantung].Ausgeblendet)
                        {
                            tFolie.Folie[FolieKantung].Ausgeblendet = Value;
                            Zeichne = true;
                        }
                        break;
                }
                // A single redraw with ZeichneStaebe covers all cases and uses the current undo
                // index.
                if (Zeichne)
                    ZeichneStaebe(Staebe, EingRuwa, MaKantung, false, false, IndexMattenUndo);
            }
            catch   //FEHLER
            {
            }
        }
    }
}
