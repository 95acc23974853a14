/*
 * Computes a lap length for the mat element that mf currently holds and checks it against that
 * element's minimum for the chosen direction. The concrete grade, bar diameter and bar spacing go
 * to clsVerankerung.Uebergreifung to give an SIA basis, which is kept in grundUebergreifung. A 15
 * % or 30 % reduction can be applied to that basis, and for the cross direction of a stock mat a
 * fixed table value can replace it instead. Every handler writes uebergreifung, refreshes its
 * label and then calls CheckUebergreifung, so the shown value, the comparison sign and the
 * Uebergreifung property stay in step. The dialog only calculates when built through the
 * constructor that takes mf and richtung.
 */
#region using
using System;
using System.Text.RegularExpressions;
using System.Collections;
using System.Collections.Generic;

using norviTec;
using selveTra;
using raltaVia.Exceptions;
#endregion

namespace raltaVia.Dialoge
{
    /// <summary>
    /// Zusammenfassung für NormUebergreifungDlg.
    /// </summary>
    public class NormUebergreifungDlg : System.Windows.Forms.Form
    {
        #region MemberDeklaration
        /// <summary>
        /// The source of every mat value read here: the Lagermatte flag, the bar elements,
        /// UeLaengs, UeQuer and MattenName. Only the initialising constructor sets it.
        /// </summary>
        private MainFrame                     mf;
        /// <summary>
        /// Set once in InitDlg. UpdateUebergreifung reads the combo box directly and does not
        /// refresh this field, so after a later change of grade it still holds the grade from when
        /// the dialog opened.
        /// </summary>
        private Beton                         betonTyp;
        /// <summary>
        /// Laengs selects the longitudinal bars and UeLaengs. CheckUebergreifung treats every other
        /// value as the cross direction, while SetupLagermatteDlg handles only Laengs and Quer.
        /// </summary>
        private Richtung                      richtung;

        /// <summary>
        /// Unreduced SIA lap length in metres. It is recomputed on each change of grade, diameter
        /// or spacing and is the base for every reduction.
        /// </summary>
        private double                        grundUebergreifung;
        /// <summary>
        /// The value shown in uebergreifungLbl and compared against the minimum.
        /// </summary>
        private double                        uebergreifung;

        /// <summary>
        /// Filled only for a stock mat in direction Quer; null otherwise.
        /// </summary>
        private Hashtable                     artecStossTabelle;

        /// <summary>
        /// The order must match the indices in GetBetonFromComboBox.
        /// </summary>
        private string[]                      beton = { "C12/15", "C16/20", "C20/25", "C25/30", "C30/37", "C35/45", "C40/50", "C45/55", "C50/60" };
        /// <summary>
        /// Digits, at most one ',' or '.', then digits.
        /// </summary>
        private string                        pattern = @"^(\d)?(\d)*(\,|\.)?\d*$";

        /// <summary>
        /// Last text accepted by textBox_d_TextChanged and textBox_a_TextChanged. A rejected entry
        /// is replaced by it.
        /// </summary>
        private string                        dText = "";
        private string                        aText = "";

        /// <summary>
        /// Owns errorProvider and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBox_beton;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBox_d;
        private System.Windows.Forms.TextBox textBox_a;
        private System.Windows.Forms.Button ok_btn;
        private System.Windows.Forms.Button cancel_btn;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label grundwertLbl;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.Label label10;
        /// <summary>
        /// Turns the reduction on or off. It also enables the two radio buttons that choose between
        /// 15 % and 30 %.
        /// </summary>
        private System.Windows.Forms.CheckBox cb_reduzierung;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label uebergreifungLbl;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel btnPanel;
        private System.Windows.Forms.Panel artecStossPanel;
        private System.Windows.Forms.Panel siaPanel;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label minUebLbl;
        private System.Windows.Forms.Label compareLbl;
        private System.Windows.Forms.Label asWertLbl;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        /// <summary>
        /// Holds the sorted keys of artecStossTabelle as strings. Those strings are used both to
        /// look up the table and, converted to int, as the lap length.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_stoss;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label16;
        /// <summary>
        /// Stays disabled (designer default) unless SetupLagermatteDlg runs for the cross
        /// direction. When checked it swaps the SIA value for the table value.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Panel ergPanel;
        private System.Windows.Forms.Panel checkPanel;
        #endregion

        #region Funktionalität

        #region Propertys
        /// <summary>
        /// gibt die berechnete Übergreifung zurück
        /// </summary>
        public double Uebergreifung
        {
            // In metres. Holds the SIA value, its reduction or the table value, whichever was
            // applied last.
            get { return uebergreifung; }
        }
        #endregion

        #region CTOR
        /// <summary>
        /// Konstruktor
        /// </summary>
        public NormUebergreifungDlg()
        {
            // Required for Windows Form Designer support
            InitializeComponent();
        }

        /// <summary>
        /// Initialisierungs-Konstruktor
        /// </summary>
        /// <param name="mf">VP</param>
        /// <param name="richtung">Übergreifungsrichtung</param>
        public NormUebergreifungDlg(MainFrame mf, Richtung richtung)
            : this()
        {
            this.mf = mf;
            this.richtung = richtung;

            // InitDlg raises change events whose handlers read mf and richtung, so both must be
            // set before it runs.
            InitDlg();
        }

        #endregion

        #region methods
        /// <summary>
        /// initialisiert den Dialog
        /// </summary>
        private void InitDlg()
        {
			// Adding items does not select one, so the index stays at -1 until the next
			// assignment.
			comboBox_beton.Items.AddRange(beton);
			// Setting the index raises SelectedIndexChanged, which runs UpdateUebergreifung and
			// CheckUebergreifung, so mf.CurrentMattenElement must be usable at this point. Index 3
			// is C25/30.
			comboBox_beton.SelectedIndex = 3;

            // The last accepted texts, used by the TextChanged handlers to fall back on bad input.
            // The combo box above has already run one recalculation by now, using the designer
            // defaults "8" and "100".
            dText = textBox_d.Text;
            aText = textBox_a.Text;

            // Only stock mats override diameter and spacing. artecStossPanel is already disabled
            // by the designer, so the else branch only restates that.
            if (mf.CurrentMattenElement.Lagermatte)
                SetupLagermatteDlg();
            else
                artecStossPanel.Enabled = false;

            // Recomputed here because SetupLagermatteDlg may have replaced diameter and spacing.
            betonTyp = GetBetonFromComboBox();
            // With a stock mat the text boxes now hold the mat's own diameter and spacing, so this
            // value can differ from the one computed when the combo box was set.
            grundUebergreifung = GetUebergreifungNachSIA(betonTyp);
            
            grundwertLbl.Text = grundUebergreifung.ToString("0.000");
            // cb_reduzierung starts unchecked, so no reduction is applied at this point.
            uebergreifung = grundUebergreifung;
            uebergreifungLbl.Text = uebergreifung.ToString("0.000");
            
			// Sets the comparison sign and the minimum label for the first time.
			CheckUebergreifung();
        }

        /// <summary>
        /// Each write to textBox_d or textBox_a raises TextChanged, which validates the text and
        /// recalculates. In the cross direction the table is set up first, so the stoss handler
        /// runs before diameter and spacing are replaced.
        /// </summary>
        private void SetupLagermatteDlg()
        {
            // Stock mats take diameter and spacing from the mat itself, so the user can't edit
            // them.
            textBox_a.Enabled = false;
            textBox_d.Enabled = false;

            if (richtung == Richtung.Laengs)
            {
                MatteObvozo mattenElement;
				
                artecStossPanel.Enabled = false;
				
				// Bar data comes from the fourth longitudinal bar, while the spacing below is
				// measured at the fifth.
				mattenElement = GetLaengsStabDataLagermatte();

                // Durchmesser is a string. If it fails the pattern check in textBox_d_TextChanged,
                // the box reverts to the previous text, here the designer default.
                textBox_d.Text = mattenElement.Durchmesser;
                // The spacing is in whole millimetres, which matches what textBox_a expects.
                int abstand = GetLaengsStabAbstandLagermatte();
                textBox_a.Text = abstand.ToString();
            }
            else if (richtung == Richtung.Quer)
            {
                // The table option is offered only for the cross direction of stock mats.
                checkBox1.Enabled = true;
                // The only place artecStossTabelle is filled. In every other case it stays null,
                // and comboBox_stoss has no items.
                artecStossTabelle = GetArtecStossData(mf.CurrentMattenElement.MattenName);

                comboBox_stoss.Items.AddRange(FillArtecComboBox(artecStossTabelle));
                // Selecting index 0 raises comboBox_stoss_SelectedIndexChanged, which sets
                // uebergreifung from the table. InitDlg then overwrites it with the SIA value,
                // since checkBox1 starts unchecked. A mat name that GetArtecStossData doesn't list
                // gives an empty list, and setting index 0 then throws.
                comboBox_stoss.SelectedIndex = 0;
                
                // SelectedItem is the string key itself, so it indexes the Hashtable directly.
                asWertLbl.Text = artecStossTabelle[comboBox_stoss.SelectedItem].ToString();

                // Bar data comes from the first cross bar, while the spacing is measured at the
                // third.
                MatteObvozo mattenElement = GetQuerStabDataLagermatte();
				
                textBox_d.Text = mattenElement.Durchmesser;
				int abstand = GetQuerStabAbstandLagermatte();
                textBox_a.Text = abstand.ToString();
            }
        }

		/// <summary>
		/// Returns the first cross bar. Throws if the mat has none.
		/// </summary>
		private MatteObvozo GetQuerStabDataLagermatte()
		{
			// Only an initial value. The loop either returns a match or falls through to the
			// throw.
			MatteObvozo mattenElement = default(MatteObvozo);
			
			// Elements are visited in the index order of GetMattenElement, so "first" means the
			// lowest index.
			for (int i = 0; i < mf.CurrentMattenElement.GetAnzahlElemente(); ++i)
            {
                mattenElement = mf.CurrentMattenElement.GetMattenElement(i);
                
				if (mattenElement.Querstab)
                    return mattenElement;
            }
			
			throw new RuwaException("Daten konnten nicht ermittelt werden.");
		}
		
		/// <summary>
		/// Returns the fourth longitudinal bar, skipping the first three. Throws if there are fewer
		/// than four.
		/// </summary>
		private MatteObvozo GetLaengsStabDataLagermatte()
		{
			MatteObvozo mattenElement = default(MatteObvozo);
			// Counts longitudinal bars already passed. The first three raise it to 3, and the
			// fourth one, seen with cnt = 3, is returned.
			int cnt = 0;
			
			for (int i = 0; i < mf.CurrentMattenElement.GetAnzahlElemente(); ++i)
            {
                mattenElement = mf.CurrentMattenElement.GetMattenElement(i);
                
                if (!mattenElement.Querstab)
                {
					if (cnt > 2)
	                    return mattenElement;
					
					++cnt;
                }
            }
			
			throw new RuwaException("Daten konnten nicht ermittelt werden.");
		}
		
        /// <summary>
        /// Takes the third cross bar in element order and measures to the element after it. Throws
        /// if the mat has fewer than three cross bars.
        /// </summary>
        private int GetQuerStabAbstandLagermatte()
        {
            // Counts cross bars already passed. cnt > 1 first holds at the third cross bar, when
            // cnt is 2.
            int cnt = 0;

            for (int i = 0; i < mf.CurrentMattenElement.GetAnzahlElemente(); ++i)
            {
                MatteObvozo mattenElement = mf.CurrentMattenElement.GetMattenElement(i);
                
				if (mattenElement.Querstab)
                {
                    if (cnt > 1)
                    {
                        // The next element is taken whatever its kind, cross bar or longitudinal
                        // bar.
                        MatteObvozo tmpMattenElement = mf.CurrentMattenElement.GetMattenElement(i + 1);

                        double abstand = tmpMattenElement.Distanz - mattenElement.Distanz;
                        // Distance to the next element, rounded to centimetres and given in
                        // millimetres: 0.1493 m becomes 0.15 and then 150. The cast to int
                        // truncates.
                        double retAbs = 1000 * Math.Round(abstand, 2, MidpointRounding.AwayFromZero);
						
                        return (int)retAbs;
                    }

                    cnt++;
                }
            }
			
			throw new RuwaException("Abstand der Stäbe kann nicht ermittelt werden.");
        }
		
        /// <summary>
        /// Takes the fifth longitudinal bar and measures to the element after it. Throws if there
        /// are fewer than five.
        /// </summary>
        private int GetLaengsStabAbstandLagermatte()
        {
            // cnt > 3 first holds at the fifth longitudinal bar, when cnt is 4.
            int cnt = 0;

            for (int i = 0; i < mf.CurrentMattenElement.GetAnzahlElemente(); ++i)
            {
                MatteObvozo mattenElement = mf.CurrentMattenElement.GetMattenElement(i);
                
				if (!mattenElement.Querstab)
                {
                    if (cnt > 3)
                    {
                        MatteObvozo tmpMattenElement = mf.CurrentMattenElement.GetMattenElement(i + 1);

                        double abstand = tmpMattenElement.Distanz - mattenElement.Distanz;
                        // Same conversion as for cross bars: 0.1 m becomes 100.
                        double retAbs = 1000 * Math.Round(abstand, 2, MidpointRounding.AwayFromZero);
						
                        return (int)retAbs;
                    }

                    cnt++;
                }
            }
			
			throw new RuwaException("Abstand der Stäbe kann nicht ermittelt werden.");
        }
		
        /// <summary>
        /// Any direction other than Laengs is checked against UeQuer. A value equal to the minimum
        /// counts as sufficient; a shorter one shows "&lt;" in red.
        /// </summary>
        private void CheckUebergreifung()
        {
            // The comparison uses the raw doubles while the labels show three decimals. For
            // example, 0.4996 against a minimum of 0.500 shows "0.500 < 0.500" in red.
            if (richtung == Richtung.Laengs)
            {
                if (uebergreifung < mf.CurrentMattenElement.UeLaengs)
                {
                    compareLbl.Text = "<";
                    minUebLbl.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    compareLbl.Text = ">=";
                    minUebLbl.ForeColor = System.Drawing.Color.Black;
                }

                // The minimum is redrawn on every call, so a changed direction or element is
                // reflected the next time any handler runs.
                minUebLbl.Text = mf.CurrentMattenElement.UeLaengs.ToString("0.000");
            }
            else
            {
                if (uebergreifung < mf.CurrentMattenElement.UeQuer)
                {
                    compareLbl.Text = "<";
                    minUebLbl.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    compareLbl.Text = ">=";
                    minUebLbl.ForeColor = System.Drawing.Color.Black;
                }

                minUebLbl.Text = mf.CurrentMattenElement.UeQuer.ToString("0.000");
            }
        }

        /// <summary>
        /// Turns the grade into its cylinder strength in N/mm², the first number of the grade name
        /// (C25/30 gives 25). It then reads the diameter and spacing straight from the text boxes
        /// and passes everything to clsVerankerung.Uebergreifung. The text boxes must therefore
        /// already hold parseable numbers, which the TextChanged handlers ensure before calling
        /// this.
        /// </summary>
        private double GetUebergreifungNachSIA(Beton beton)
        {
            double fcbeta_cyl = 0.0;
            switch (beton)
            {
                case Beton.C12_15:
                    fcbeta_cyl = 12;
                    break;
                case Beton.C16_20:
                    fcbeta_cyl = 16;
                    break;
                case Beton.C20_25:
                    fcbeta_cyl = 20;
                    break;
                case Beton.C25_30:
                    fcbeta_cyl = 25;
                    break;
                case Beton.C30_37:
                    fcbeta_cyl = 30;
                    break;
                case Beton.C35_45:
                    fcbeta_cyl = 35;
                    break;
                case Beton.C40_50:
                    fcbeta_cyl = 40;
                    break;
                case Beton.C45_55:
                    fcbeta_cyl = 45;
                    break;
                case Beton.C50_60:
                    fcbeta_cyl = 50;
                    break;
                // Beton.NONE, from an unselected combo box, leaves the strength at 0.
                default:
                    break;
            }

            // Steel strength in N/mm². d stays in mm, while a is turned from mm into m, so "100"
            // gives 0.1.
            double fSteel  = 500.00;

            double d  = System.Convert.ToDouble(textBox_d.Text);
            double a  = System.Convert.ToDouble(textBox_a.Text) * 0.001;

            // Passed as 0.0 on every call.
            double lb = 0.0;

            bool SIA_NORM = true;

            // The standard (Norm_SIA) and bond class (Verbund_I) are fixed, and the steel strength
            // is fixed at 500, so only the grade, d and a change from call to call.
            double uebergreif = clsVerankerung.Uebergreifung(clsVerankerung.Stahl_LandesNorm.Norm_SIA,
                                                         clsVerankerung.Stahl_Verbund.Verbund_I,
                                                         fcbeta_cyl,
                                                         fSteel,
                                                         d,
                                                         a,
                                                         lb,
                                                         SIA_NORM,
                                                         true);
            // Returned unrounded. Rounding happens only in the "0.000" label formats.
            return uebergreif;
        }

        /// <summary>
        /// Always reduces from grundUebergreifung, so repeated calls don't compound. 0.600 m at 15
        /// % gives 0.510, at 30 % gives 0.420. Values outside 0..100 leave uebergreifung unchanged.
        /// </summary>
        private void ReduziereUebergreifung(int prozent)
        {
            if (prozent < 0 || prozent > 100)
                return;

            // Dividing by 100.0 keeps this in floating point. An integer division prozent / 100
            // would give 0 for 15.
            double p = prozent / 100.0;

            uebergreifung = grundUebergreifung - ((p) * grundUebergreifung);
        }

        /// <summary>
        /// The index order must match the beton array. No selection (-1) gives Beton.NONE.
        /// </summary>
        private Beton GetBetonFromComboBox()
        {
            // Returned unchanged when the index is -1 or beyond 8.
            Beton    bT    = Beton.NONE;

            switch (comboBox_beton.SelectedIndex)
            {
                case 0: bT = Beton.C12_15; break;
                case 1: bT = Beton.C16_20; break;
                case 2: bT = Beton.C20_25; break;
                case 3: bT = Beton.C25_30; break;
                case 4: bT = Beton.C30_37; break;
                case 5: bT = Beton.C35_45; break;
                case 6: bT = Beton.C40_50; break;
                case 7: bT = Beton.C45_55; break;
                case 8: bT = Beton.C50_60; break;
                default: break;
            }

            return bT;
        }

        /// <summary>
        /// Keys are lap lengths in mm, stored as strings. Values are the As längs shown in
        /// asWertLbl, in mm²/m. Lookups use comboBox_stoss.SelectedItem, which is the same string,
        /// so the keys must stay strings. A name not listed returns an empty table.
        /// </summary>
        private Hashtable GetArtecStossData(string mattenBez)
        {
            // A new table is built on each call. The switch matches the mat name exactly and
            // case-sensitively, and a null name reaches the default case like any unlisted name.
            // Within each case the keys are distinct, as Hashtable.Add would otherwise throw.
            Hashtable hash  = new Hashtable();

            switch (mattenBez)
            {
                case "B188.48":
                    hash.Add("200", 188);
                    hash.Add("250", 217);
                    hash.Add("300", 221);
                    hash.Add("350", 224);
                    hash.Add("400", 228);
                    break;
                case "B188.54":
                    hash.Add("200", 188);
                    hash.Add("250", 217);
                    hash.Add("300", 221);
                    hash.Add("350", 224);
                    hash.Add("400", 228);
                    break;
                case "B188.63":
                    hash.Add("200", 188);
                    hash.Add("250", 217);
                    hash.Add("300", 221);
                    hash.Add("350", 224);
                    hash.Add("400", 228);
                    break;
                case "B257.39":
                    hash.Add("200", 257);
                    hash.Add("250", 276);
                    hash.Add("300", 280);
                    hash.Add("350", 285);
                    hash.Add("400", 290);
                    break;
                case "B257.48":
                    hash.Add("200", 257);
                    hash.Add("250", 276);
                    hash.Add("300", 280);
                    hash.Add("350", 285);
                    hash.Add("400", 290);
                    break;
                case "B257.54":
                    hash.Add("200", 257);
                    hash.Add("250", 276);
                    hash.Add("300", 280);
                    hash.Add("350", 285);
                    hash.Add("400", 290);
                    break;
                case "B257.63":
                    hash.Add("200", 257);
                    hash.Add("250", 276);
                    hash.Add("300", 280);
                    hash.Add("350", 285);
                    hash.Add("400", 290);
                    break;
                case "B335.39":
                    hash.Add("200", 335);
                    hash.Add("250", 344);
                    hash.Add("300", 349);
                    hash.Add("350", 355);
                    hash.Add("400", 361);
                    break;
                case "B335.48":
                    hash.Add("200", 335);
                    hash.Add("250", 344);
                    hash.Add("300", 349);
                    hash.Add("350", 355);
                    hash.Add("400", 361);
                    break;
                case "B335.54":
                    hash.Add("200", 335);
                    hash.Add("250", 344);
                    hash.Add("300", 349);
                    hash.Add("350", 355);
                    hash.Add("400", 361);
                    break;
                case "B335.63":
                    hash.Add("200", 335);
                    hash.Add("250", 344);
                    hash.Add("300", 349);
                    hash.Add("350", 355);
                    hash.Add("400", 361);
                    break;
                // From here on, some tables start above 200, so the first entry of comboBox_stoss,
                // which is the one preselected, differs by mat. B754.63 offers only "400".
                case "B424.48":
                    hash.Add("250", 424);
                    hash.Add("300", 427);
                    hash.Add("350", 434);
                    hash.Add("400", 442);
                    break;
                case "B424.54":
                    hash.Add("250", 424);
                    hash.Add("300", 427);
                    hash.Add("350", 434);
                    hash.Add("400", 442);
                    break;
                case "B424.63":
                    hash.Add("250", 424);
                    hash.Add("300", 427);
                    hash.Add("350", 434);
                    hash.Add("400", 442);
                    break;
                case "B524.48":
                    hash.Add("300", 524);
                    hash.Add("350", 543);
                    hash.Add("400", 552);
                    break;
                case "B524.54":
                    hash.Add("300", 524);
                    hash.Add("350", 543);
                    hash.Add("400", 552);
                    break;
                case "B524.63":
                    hash.Add("300", 524);
                    hash.Add("350", 543);
                    hash.Add("400", 552);
                    break;
                case "B634.63":
                    hash.Add("350", 634);
                    hash.Add("400", 652);
                    break;
                case "B754.63":
                    hash.Add("400", 754);
                    break;
                case "W257.25":
                    hash.Add("200", 257);
                    hash.Add("250", 276);
                    hash.Add("300", 280);
                    hash.Add("350", 285);
                    hash.Add("400", 290);
                    break;
                case "W335.25":
                    hash.Add("200", 335);
                    hash.Add("250", 344);
                    hash.Add("300", 349);
                    hash.Add("350", 355);
                    hash.Add("400", 361);
                    break;
                case "W257.27":
                    hash.Add("200", 257);
                    hash.Add("250", 276);
                    hash.Add("300", 280);
                    hash.Add("350", 285);
                    hash.Add("400", 290);
                    break;
                case "W335.27":
                    hash.Add("200", 335);
                    hash.Add("250", 344);
                    hash.Add("300", 349);
                    hash.Add("350", 355);
                    hash.Add("400", 361);
                    break;
                case "W257.32":
                    hash.Add("200", 257);
                    hash.Add("250", 276);
                    hash.Add("300", 280);
                    hash.Add("350", 285);
                    hash.Add("400", 290);
                    break;
                case "W335.32":
                    hash.Add("200", 335);
                    hash.Add("250", 344);
                    hash.Add("300", 349);
                    hash.Add("350", 355);
                    hash.Add("400", 361);
                    break;
                case "W424.32":
                    hash.Add("200", 424);
                    hash.Add("250", 424);
                    hash.Add("300", 427);
                    hash.Add("350", 434);
                    hash.Add("400", 442);
                    break;
                default:
                    break;
            }
             
            return hash;
        }

        private string[] FillArtecComboBox(Hashtable hash)
        {
            List<string> list = new List<string>();
            int cnt = 0;

            // Hashtable gives its keys in no defined order, which is why the list is sorted before
            // it fills the combo box.
            foreach (object o in hash.Keys)
            {
                list.Add(o.ToString());
                cnt++;
            }

            // The keys are sorted as strings. This matches numeric order only while every key has
            // three digits: "1000" would sort before "200".
            list.Sort();

            // The first element becomes the preselected lap length in SetupLagermatteDlg.
            return list.ToArray();
        }
        #endregion

        #region events
        /// <summary>
        /// This also runs during InitDlg, when SelectedIndex is set to 3.
        /// </summary>
        private void comboBox_beton_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            UpdateUebergreifung();
        }

        /// <summary>
        /// Empty. Input is checked in textBox_d_TextChanged on each change instead.
        /// </summary>
        private void textBox_d_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}

		/// <summary>
		/// Empty. textBox_a_TextChanged does the checking.
		/// </summary>
		private void textBox_a_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}

		/// <summary>
		/// "8", "8,5" and "8.5" pass. "," passes the pattern but has no digit, so the third test
		/// rejects it. "8a" and "8,5,1" fail the pattern.
		/// </summary>
		private void textBox_d_TextChanged(object sender, System.EventArgs e)
		{
			// Empty text matches the pattern, since every part of it is optional, so the length is
			// checked separately. Resetting to dText raises TextChanged again with the last
			// accepted text.
			if(!Regex.IsMatch(textBox_d.Text, pattern) || textBox_d.Text.Length == 0 || !Regex.IsMatch(textBox_d.Text, @"\d"))
			{
				errorProvider.SetError(textBox_d, "Die Eingabe ist nicht zulässig!");
				textBox_d.Text = dText;
			}
			else
			{//Replace Commas and Dots... 
                errorProvider.SetError(textBox_d, "");
                // In a culture whose separator is ',', "8.5" becomes "8,5". A text that changes
                // here re-enters this handler with the normalised text, which then passes through
                // the same branch.
                textBox_d.Text = textBox_d.Text.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                textBox_d.Text = textBox_d.Text.Replace(",", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                // Stored only after normalisation, so a later fallback restores a parseable text.
                dText = textBox_d.Text;
                // Uses the new diameter, the current grade and the current spacing, and reapplies
                // any reduction.
                UpdateUebergreifung();
			}
		}

		private void textBox_a_TextChanged(object sender, System.EventArgs e)
		{
			// Same rule as for textBox_d, but the value is the bar spacing in millimetres.
			if(!Regex.IsMatch(textBox_a.Text, pattern) || textBox_a.Text.Length == 0 || !Regex.IsMatch(textBox_a.Text, @"\d"))
			{
				errorProvider.SetError(textBox_a, "Die Eingabe ist nicht zulässig!");
				// Restoring aText raises TextChanged again, which accepts the restored text and
				// recalculates.
				textBox_a.Text = aText;
			}
			else
			{
                 //Replace Commas and Dots...
                 errorProvider.SetError(textBox_a, "");
                 textBox_a.Text = textBox_a.Text.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                 textBox_a.Text = textBox_a.Text.Replace(",", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                 // Stored only after normalisation, so a later fallback restores a parseable text.
                 aText = textBox_a.Text;                  
                 UpdateUebergreifung();
			}
		}

		private void cb_reduzierung_CheckedChanged(object sender, System.EventArgs e)
		{
			// Checking the box applies the reduction chosen by the radio buttons. Unchecking it
			// disables them and goes back to the unreduced basis.
			if(cb_reduzierung.Checked)
			{
				radioButton1.Enabled = true;
				radioButton2.Enabled = true;

                // The designer checks radioButton1, so the first time the box is checked the
                // reduction is 15 %.
                if (radioButton1.Checked)
                    ReduziereUebergreifung(15);
                else
                    ReduziereUebergreifung(30);
			}
			else
			{
				radioButton1.Enabled = false;
				radioButton2.Enabled = false;
                // Restores the basis from grundUebergreifung, which is always unreduced.
                uebergreifung = grundUebergreifung;
			}

            uebergreifungLbl.Text = uebergreifung.ToString("0.000");
            CheckUebergreifung();
		}

		/// <summary>
		/// Only radioButton1 has a handler. Choosing radioButton2 unchecks radioButton1, so this
		/// one event covers both choices.
		/// </summary>
		private void radioButton1_CheckedChanged(object sender, System.EventArgs e)
		{
            // The handler does not look at cb_reduzierung. It relies on the radio buttons being
            // enabled only while that box is checked.
            if (radioButton1.Checked)
                ReduziereUebergreifung(15);
            else
                ReduziereUebergreifung(30);

            uebergreifungLbl.Text = uebergreifung.ToString("0.000");
            CheckUebergreifung();
		}
		
        private void comboBox_stoss_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The string key "300" converts to 300. During SetupLagermatteDlg this runs before the
            // stock mat's diameter and spacing are written.
            int val = Convert.ToInt32(comboBox_stoss.SelectedItem);
            // Looks the table up with the same string object that serves as the key.
            asWertLbl.Text = artecStossTabelle[comboBox_stoss.SelectedItem].ToString();

            // The key is a lap length in millimetres, so "300" gives 0.300 m. This replaces both
            // the SIA value and any reduction.
            uebergreifung = 0.001 * val;

            uebergreifungLbl.Text = uebergreifung.ToString("0.000");
            CheckUebergreifung();
        }
		
		/// <summary>
		/// Switches between the table value and the SIA value. On unchecking, the reduction
		/// settings chosen before are applied again.
		/// </summary>
		private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
		{
			if (checkBox1.Checked)
			{
				siaPanel.Enabled = false;
				artecStossPanel.Enabled = true;

                // Same conversion as in the stoss handler. asWertLbl is not touched here, since
                // that handler already set it for the current selection.
                uebergreifung = 0.001 * Convert.ToInt32(comboBox_stoss.SelectedItem);
			}
			else
			{
				siaPanel.Enabled = true;
				artecStossPanel.Enabled = false;

                // Brings back the reduction settings left in siaPanel while it was disabled.
                if (cb_reduzierung.Checked)
                {
                    if (radioButton1.Checked)
                        ReduziereUebergreifung(15);
                    else
                        ReduziereUebergreifung(30);
                }
                else
                    uebergreifung = grundUebergreifung;
			}

			uebergreifungLbl.Text = uebergreifung.ToString("0.000");
            CheckUebergreifung();
		}
		#endregion

		/// <summary>
		/// Recomputes the SIA basis and reapplies any reduction. Its triggers sit in siaPanel,
		/// which is disabled while checkBox1 is checked, so the user can't overwrite a table value
		/// through it.
		/// </summary>
		private void UpdateUebergreifung()
		{
            // Reads the grade from the combo box each time rather than from betonTyp.
            grundUebergreifung = GetUebergreifungNachSIA(GetBetonFromComboBox());

            grundwertLbl.Text = grundUebergreifung.ToString("0.000");

            // The reduction is reapplied from the new basis, so a changed diameter keeps the
            // chosen 15 % or 30 %.
            if (cb_reduzierung.Checked)
            {
                if (radioButton1.Checked)
                    ReduziereUebergreifung(15);
                else
                    ReduziereUebergreifung(30);
            }
            else
                uebergreifung = grundUebergreifung;

            uebergreifungLbl.Text = uebergreifung.ToString("0.000");
            
			CheckUebergreifung();
		}

        /// <summary>
        /// Disposing components also disposes errorProvider, which was created with that container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code
        /// <summary>
        /// Builds and lays out the controls and wires their events. The default texts "8" and "100"
        /// are assigned before the TextChanged handlers are attached, so no recalculation runs
        /// here. radioButton1 starts checked, and checkBox1 and artecStossPanel start disabled; the
        /// rest of the dialog relies on that starting state.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox_beton = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox_d = new System.Windows.Forms.TextBox();
            this.textBox_a = new System.Windows.Forms.TextBox();
            this.ok_btn = new System.Windows.Forms.Button();
            this.cancel_btn = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.grundwertLbl = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.cb_reduzierung = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.minUebLbl = new System.Windows.Forms.Label();
            this.compareLbl = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.uebergreifungLbl = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.siaPanel = new System.Windows.Forms.Panel();
            this.artecStossPanel = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label16 = new System.Windows.Forms.Label();
            this.asWertLbl = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.comboBox_stoss = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.btnPanel = new System.Windows.Forms.Panel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.checkPanel = new System.Windows.Forms.Panel();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.ergPanel = new System.Windows.Forms.Panel();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.siaPanel.SuspendLayout();
            this.artecStossPanel.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.btnPanel.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.checkPanel.SuspendLayout();
            this.ergPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Beton:";
            // 
            // comboBox_beton
            // 
            this.comboBox_beton.FormattingEnabled = true;
            this.comboBox_beton.Location = new System.Drawing.Point(50, 19);
            this.comboBox_beton.Name = "comboBox_beton";
            this.comboBox_beton.Size = new System.Drawing.Size(171, 21);
            this.comboBox_beton.TabIndex = 1;
            this.comboBox_beton.SelectedIndexChanged += new System.EventHandler(this.comboBox_beton_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 63);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(123, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Mattenstabdurchmesser:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 89);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(129, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Abstand der Mattenstäbe:";
            // 
            // textBox_d
            // 
            this.textBox_d.Location = new System.Drawing.Point(165, 60);
            this.textBox_d.Name = "textBox_d";
            this.textBox_d.Size = new System.Drawing.Size(56, 20);
            this.textBox_d.TabIndex = 4;
            this.textBox_d.Text = "8";
            this.textBox_d.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_d.TextChanged += new System.EventHandler(this.textBox_d_TextChanged);
            this.textBox_d.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_d_Validating);
            // 
            // textBox_a
            // 
            this.textBox_a.Location = new System.Drawing.Point(165, 86);
            this.textBox_a.Name = "textBox_a";
            this.textBox_a.Size = new System.Drawing.Size(56, 20);
            this.textBox_a.TabIndex = 5;
            this.textBox_a.Text = "100";
            this.textBox_a.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_a.TextChanged += new System.EventHandler(this.textBox_a_TextChanged);
            this.textBox_a.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_a_Validating);
            // 
            // ok_btn
            // 
            this.ok_btn.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.ok_btn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ok_btn.Location = new System.Drawing.Point(208, 7);
            this.ok_btn.Name = "ok_btn";
            this.ok_btn.Size = new System.Drawing.Size(75, 23);
            this.ok_btn.TabIndex = 6;
            this.ok_btn.Text = "Ok";
            this.ok_btn.UseVisualStyleBackColor = true;
            // 
            // cancel_btn
            // 
            this.cancel_btn.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.cancel_btn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel_btn.Location = new System.Drawing.Point(294, 7);
            this.cancel_btn.Name = "cancel_btn";
            this.cancel_btn.Size = new System.Drawing.Size(75, 23);
            this.cancel_btn.TabIndex = 7;
            this.cancel_btn.Text = "Abbrechen";
            this.cancel_btn.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(227, 63);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "[ mm ]";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(227, 89);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "[ mm ]";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 125);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(156, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "=> Grundwert der Übergreifung:";
            // 
            // grundwertLbl
            // 
            this.grundwertLbl.AutoSize = true;
            this.grundwertLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grundwertLbl.Location = new System.Drawing.Point(162, 125);
            this.grundwertLbl.Name = "grundwertLbl";
            this.grundwertLbl.Size = new System.Drawing.Size(11, 13);
            this.grundwertLbl.TabIndex = 11;
            this.grundwertLbl.Text = " ";
            this.grundwertLbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(227, 125);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(27, 13);
            this.label8.TabIndex = 12;
            this.label8.Text = "[ m ]";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButton2);
            this.groupBox1.Controls.Add(this.radioButton1);
            this.groupBox1.Controls.Add(this.cb_reduzierung);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.grundwertLbl);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.comboBox_beton);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.textBox_d);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.textBox_a);
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(372, 244);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Übergreifung nach SIA 262:2003";
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Enabled = false;
            this.radioButton2.Location = new System.Drawing.Point(33, 215);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(330, 17);
            this.radioButton2.TabIndex = 20;
            this.radioButton2.Text = "30 % - bei mind. zwei verschweißten Querstäben im Stossbereich";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Enabled = false;
            this.radioButton1.Location = new System.Drawing.Point(33, 192);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(297, 17);
            this.radioButton1.TabIndex = 19;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "15 % - bei einem verschweißten Querstab im Stossbereich";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // cb_reduzierung
            // 
            this.cb_reduzierung.AutoSize = true;
            this.cb_reduzierung.Location = new System.Drawing.Point(9, 169);
            this.cb_reduzierung.Name = "cb_reduzierung";
            this.cb_reduzierung.Size = new System.Drawing.Size(199, 17);
            this.cb_reduzierung.TabIndex = 18;
            this.cb_reduzierung.Text = "Reduzierung der Übergreifungslänge";
            this.cb_reduzierung.UseVisualStyleBackColor = true;
            this.cb_reduzierung.CheckedChanged += new System.EventHandler(this.cb_reduzierung_CheckedChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(268, 10);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(27, 13);
            this.label9.TabIndex = 23;
            this.label9.Text = "[ m ]";
            // 
            // minUebLbl
            // 
            this.minUebLbl.AutoSize = true;
            this.minUebLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.minUebLbl.Location = new System.Drawing.Point(220, 10);
            this.minUebLbl.Name = "minUebLbl";
            this.minUebLbl.Size = new System.Drawing.Size(11, 13);
            this.minUebLbl.TabIndex = 22;
            this.minUebLbl.Text = " ";
            this.minUebLbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // compareLbl
            // 
            this.compareLbl.AutoSize = true;
            this.compareLbl.Location = new System.Drawing.Point(201, 10);
            this.compareLbl.Name = "compareLbl";
            this.compareLbl.Size = new System.Drawing.Size(13, 13);
            this.compareLbl.TabIndex = 21;
            this.compareLbl.Text = ">";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(163, 10);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(27, 13);
            this.label12.TabIndex = 17;
            this.label12.Text = "[ m ]";
            // 
            // uebergreifungLbl
            // 
            this.uebergreifungLbl.AutoSize = true;
            this.uebergreifungLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uebergreifungLbl.Location = new System.Drawing.Point(98, 10);
            this.uebergreifungLbl.Name = "uebergreifungLbl";
            this.uebergreifungLbl.Size = new System.Drawing.Size(11, 13);
            this.uebergreifungLbl.TabIndex = 16;
            this.uebergreifungLbl.Text = " ";
            this.uebergreifungLbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 10);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(86, 13);
            this.label10.TabIndex = 15;
            this.label10.Text = "=> Übergreifung:";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            this.errorProvider.RightToLeft = true;
            // 
            // siaPanel
            // 
            this.siaPanel.Controls.Add(this.groupBox1);
            this.siaPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.siaPanel.Location = new System.Drawing.Point(3, 3);
            this.siaPanel.Name = "siaPanel";
            this.siaPanel.Size = new System.Drawing.Size(372, 244);
            this.siaPanel.TabIndex = 14;
            // 
            // artecStossPanel
            // 
            this.artecStossPanel.Controls.Add(this.groupBox2);
            this.artecStossPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.artecStossPanel.Enabled = false;
            this.artecStossPanel.Location = new System.Drawing.Point(3, 301);
            this.artecStossPanel.Name = "artecStossPanel";
            this.artecStossPanel.Size = new System.Drawing.Size(372, 89);
            this.artecStossPanel.TabIndex = 16;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Controls.Add(this.asWertLbl);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.comboBox_stoss);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Location = new System.Drawing.Point(3, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(369, 84);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Querschnittserhöhung in der Längsachse";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(168, 59);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(51, 13);
            this.label16.TabIndex = 5;
            this.label16.Text = "[ mm²/m ]";
            // 
            // asWertLbl
            // 
            this.asWertLbl.AutoSize = true;
            this.asWertLbl.Location = new System.Drawing.Point(129, 59);
            this.asWertLbl.Name = "asWertLbl";
            this.asWertLbl.Size = new System.Drawing.Size(18, 13);
            this.asWertLbl.TabIndex = 4;
            this.asWertLbl.Text = "as";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(72, 59);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(59, 13);
            this.label15.TabIndex = 3;
            this.label15.Text = "As längs = ";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(168, 26);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(35, 13);
            this.label14.TabIndex = 2;
            this.label14.Text = "[ mm ]";
            // 
            // comboBox_stoss
            // 
            this.comboBox_stoss.FormattingEnabled = true;
            this.comboBox_stoss.Location = new System.Drawing.Point(75, 23);
            this.comboBox_stoss.Name = "comboBox_stoss";
            this.comboBox_stoss.Size = new System.Drawing.Size(87, 21);
            this.comboBox_stoss.TabIndex = 1;
            this.comboBox_stoss.SelectedIndexChanged += new System.EventHandler(this.comboBox_stoss_SelectedIndexChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(6, 26);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(63, 13);
            this.label13.TabIndex = 0;
            this.label13.Text = "artec Stoss:";
            // 
            // btnPanel
            // 
            this.btnPanel.Controls.Add(this.tableLayoutPanel2);
            this.btnPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPanel.Location = new System.Drawing.Point(3, 448);
            this.btnPanel.Name = "btnPanel";
            this.btnPanel.Size = new System.Drawing.Size(372, 60);
            this.btnPanel.TabIndex = 17;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 86F));
            this.tableLayoutPanel2.Controls.Add(this.ok_btn, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.cancel_btn, 2, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(372, 37);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.checkPanel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.artecStossPanel, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.siaPanel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnPanel, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.ergPanel, 0, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 95F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(378, 485);
            this.tableLayoutPanel1.TabIndex = 18;
            // 
            // checkPanel
            // 
            this.checkPanel.Controls.Add(this.checkBox1);
            this.checkPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkPanel.Location = new System.Drawing.Point(3, 253);
            this.checkPanel.Name = "checkPanel";
            this.checkPanel.Size = new System.Drawing.Size(372, 42);
            this.checkPanel.TabIndex = 21;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Enabled = false;
            this.checkBox1.Location = new System.Drawing.Point(9, 22);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(270, 17);
            this.checkBox1.TabIndex = 1;
            this.checkBox1.Text = "Übergreifung nach Lagermattenprogramm artec 500";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // ergPanel
            // 
            this.ergPanel.Controls.Add(this.label9);
            this.ergPanel.Controls.Add(this.label10);
            this.ergPanel.Controls.Add(this.minUebLbl);
            this.ergPanel.Controls.Add(this.uebergreifungLbl);
            this.ergPanel.Controls.Add(this.compareLbl);
            this.ergPanel.Controls.Add(this.label12);
            this.ergPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ergPanel.Location = new System.Drawing.Point(3, 396);
            this.ergPanel.Name = "ergPanel";
            this.ergPanel.Size = new System.Drawing.Size(372, 46);
            this.ergPanel.TabIndex = 18;
            // 
            // NormUebergreifungDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(378, 485);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NormUebergreifungDlg";
            this.ShowIcon = false;
            this.Text = "Übergreifung";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.siaPanel.ResumeLayout(false);
            this.artecStossPanel.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.btnPanel.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.checkPanel.ResumeLayout(false);
            this.checkPanel.PerformLayout();
            this.ergPanel.ResumeLayout(false);
            this.ergPanel.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
        #endregion
	}
}
