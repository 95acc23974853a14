/*
 * Computes anchorage and lap lengths of bars under either of two norms. The public methods
 * Verankerung and Uebergreifung pick a branch by LandesNorm. The 1045_1 branch looks up a bond
 * stress by concrete grade and turns it into a basic length. It then applies lower bounds and
 * scales the result by RechneVorhErf. The SIA branch takes its bond stress from a tensile strength
 * table and puts a floor of 25 on the ratio.
 */
using System;

namespace selveTra
{
	/// <summary>
	/// Summary description for Verankerung.
	/// </summary>
	public static class clsVerankerung
	{
		#region Const Stahl
		public enum Stahl_LandesNorm
		{
			Norm_1045_1 = 0,
			Norm_SIA = 1
		}
		public enum Stahl_Verbund
		{
			Verbund_I = 0,
			Verbund_II = 1
		}

		#endregion


		#region Methoden Norm 1045 Teil 1
		/// <summary>
		/// The first threshold BetonGuete reaches decides the value. Grades below 16 give 1.6, and
		/// 90 or more give 4.9.
		/// </summary>
		private static double Verbundspannung_1045_1(Stahl_Verbund Verbund, double BetonGuete)
		{
			double erg;

			if (BetonGuete >= 100)
				erg = 4.9;
			else if (BetonGuete >= 90)
				erg = 4.9;
			else if (BetonGuete >= 80)
				erg = 4.8;
			else if (BetonGuete >= 70)
				erg = 4.7;
			else if (BetonGuete >= 60)
				erg = 4.5;
			else if (BetonGuete >= 55)
				erg = 4.4;
			else if (BetonGuete >= 50)
				erg = 4.3;
			else if (BetonGuete >= 45)
				erg = 4;
			else if (BetonGuete >= 40)
				erg = 3.7;
			else if (BetonGuete >= 35)
				erg = 3.4;
			else if (BetonGuete >= 30)
				erg = 3;
			else if (BetonGuete >= 25)
				erg = 2.7;
			else if (BetonGuete >= 20)
				erg = 2.3;
			else if (BetonGuete >= 16)
				erg = 2;
			else
				erg = 1.6;

			if (Verbund == Stahl_Verbund.Verbund_II)
			{
				// Verbund_II takes 70% and rounds it to one decimal. For example, 3.0 becomes
				// Truncate(21.5)/10 = 2.1, and 4.3 becomes Truncate(30.6)/10 = 3.0.
				erg = System.Math.Truncate(erg * 7.0 + 0.5) / 10.0;
			}

			return erg;
		}

		/// <summary>
		/// Divides MaxAs by the bar area π(d/20)² per Abstand. For example, d=10 and Abstand=15
		/// give 0.785/15 = 0.0524, so MaxAs 0.0262 gives 0.5. If any input is zero or negative, the
		/// result is 1.0 and the callers' lengths stay unscaled.
		/// </summary>
		private static double RechneVorhErf(double Durchmesser, double Abstand, double MaxAs)
		{
			double erg, As;

			erg = 1.0;
			if (Durchmesser > 0 && Abstand > 0 && MaxAs > 0)
			{
				As = (Durchmesser / 20.0);
				As = MaxAs / (As * As * 3.14159265358979 / Abstand);
				erg = As;
			}

			return erg;
		}

		private static double HoleLB_1045_1(Stahl_Verbund Verbund, double BetonGuete, double StahlGuete,
			double Durchmesser)
		{
			double verbundSpannung = Verbundspannung_1045_1(Verbund, BetonGuete);

			// For example, d=10, StahlGuete=500 and bond stress 3.0 give 0.01·500/1.15/12 ≈ 0.362.
			double GrundLB = Durchmesser * 0.001 * StahlGuete / 1.15 / (4.0 * verbundSpannung);

			return (GrundLB);
		}

		private static double GrundVerankerung_1045_1(Stahl_Verbund Verbund, double BetonGuete,
			double StahlGuete, double Durchmesser, double Abstand, double MaxAs)
		{
			double GrundLB, Verankerung, Temp;

			GrundLB = HoleLB_1045_1(Verbund, BetonGuete, StahlGuete, Durchmesser);

			// The floor is the larger of 0.3·GrundLB and d·0.01. The scaled length returned below
			// never falls under it.
			Verankerung = 0.3 * GrundLB;
			Temp = Durchmesser * 0.01;
			if (Verankerung < Temp)
				Verankerung = Temp;

			Temp = GrundLB * RechneVorhErf(Durchmesser, Abstand, MaxAs);

			if (Temp < Verankerung)
				Temp = Verankerung;

			return (Temp);
		}

		#endregion


		#region Methoden Norm SIA
		private static double BetonZugFestigkeit_SIA(double BetonGuete)
		{
			double temp;

			if (BetonGuete >= 50)
				temp = 4.1;
			else if (BetonGuete >= 45)
				temp = 3.8;
			else if (BetonGuete >= 40)
				temp = 3.5;
			else if (BetonGuete >= 35)
				temp = 3.2;
			else if (BetonGuete >= 30)
				temp = 2.9;
			else if (BetonGuete >= 25)
				temp = 2.6;
			else if (BetonGuete >= 20)
				temp = 2.2;
			else if (BetonGuete >= 16)
				temp = 1.9;
			else
				temp = 1.6;

			return temp;
		}

		private static double VerbundSpannung_SIA(double BetonGuete)
		{
			// For example, grade 30 gives 2.9, so the bond stress is 0.7/0.75·2.9 ≈ 2.707.
			return 0.7 / 0.75 * BetonZugFestigkeit_SIA(BetonGuete);
		}

		#endregion


		#region Methoden gemeinsam
		public static double Verankerung(Stahl_LandesNorm LandesNorm, Stahl_Verbund Verbund, double BetonGuete, double StahlGuete,
			double Durchmesser, double Abstand, double MaxAs)
		{
			double erg, Temp;

			if (LandesNorm == Stahl_LandesNorm.Norm_1045_1)
			{
				erg = GrundVerankerung_1045_1(Verbund, BetonGuete, StahlGuete, Durchmesser, Abstand, MaxAs);
				return erg;
			}
			else if (LandesNorm == Stahl_LandesNorm.Norm_SIA)
			{
				// The ratio is raised to at least 25 before it is multiplied by Durchmesser·0.001
				// and by the RechneVorhErf factor.
				Temp = StahlGuete / (4.0 * VerbundSpannung_SIA(BetonGuete));
				if (Temp < 25)
					Temp = 25;
				erg = Durchmesser * 0.001 * Temp;
				return erg * RechneVorhErf(Durchmesser, Abstand, MaxAs);
			}
			else
				return 0;
		}

		/// <summary>
		/// The factor depends on diameter (16 or more versus less) and on whether Abstand reaches
		/// d·0.01. When Keine100Proz is set, the values are lower (1.4/1.2, or 1 at wide spacing).
		/// </summary>
		private static double Beiwert_1045_1(double Abstand, double Durchmesser, bool Keine100Proz)
		{
			double erg = 0;
			double Temp = Durchmesser * 0.01;

			if (Keine100Proz)
			{
				if (Durchmesser >= 16)
					erg = 1.4;
				else
					erg = 1.2;

				if (Abstand >= Temp)
					erg = 1;
			}
			else
			{
				if (Durchmesser >= 16)
				{
					erg = 2.0;
					if (Abstand >= Temp)
						erg = 1.4;
				}
				else
				{
					erg = 1.4;
					if (Abstand >= Temp)
						erg = 1;
				}
			}

			return erg;
		}

		public static double Uebergreifung(Stahl_LandesNorm LandesNorm, Stahl_Verbund Verbund, double BetonGuete, double StahlGuete,
			double Durchmesser, double Abstand, double MaxAs, bool ZweiEbenen, bool Keine100Proz)
		{
			double erg = 0, Ue, Temp, GrundLB;
			double tUe;

			if (LandesNorm == Stahl_LandesNorm.Norm_1045_1)
			{
				GrundLB = GrundVerankerung_1045_1(Verbund, BetonGuete, StahlGuete, Durchmesser, Abstand, MaxAs);
				Temp = HoleLB_1045_1(Verbund, BetonGuete, StahlGuete, Durchmesser);

				Ue = Beiwert_1045_1(Abstand, Durchmesser, Keine100Proz);

				// In the two-plane case, the bar area per spacing gives area/8+0.4, clamped to the
				// range 1 to 2. It replaces Ue only if it is larger. A near-zero Abstand skips
				// this step to avoid dividing by it.
				if ((ZweiEbenen == true) && (System.Math.Abs(Abstand) > 0.0001) )
				{
					tUe = (Durchmesser / 20.0);
					tUe = tUe * tUe * Math.PI / Abstand;

					tUe = tUe / 8.0 + 0.4;
					if (tUe < 1.0)
						tUe = 1.0;
					else if (tUe > 2.0)
						tUe = 2.0;

					if (Ue < tUe)
						Ue = tUe;
				}

				// The lap is the largest of GrundLB·Ue, this bound (0.3·Ue·basic length, at least
				// d·0.015) and 0.2.
				double Uebergreifung = 0.3 * Ue * Temp;
				tUe = Durchmesser * 0.015;
				if (Uebergreifung < tUe)
					Uebergreifung = tUe;

				Ue = GrundLB * Ue;
				if (Ue < Uebergreifung)
					Ue = Uebergreifung;
				if (Ue < 0.2)
					Ue = 0.2;

				// komische Rundung
				tUe = System.Math.Truncate(Ue * 100.0) / 100.0;
				// Rounds up to the next hundredth when the excess is over 0.0001. For example,
				// 0.4523 becomes 0.46, while 0.45003 is kept unchanged.
				if ((Ue - tUe) > 0.0001)
					Ue = tUe + 0.01;

				erg = Ue;
				return erg;
			}
			else if (LandesNorm == Stahl_LandesNorm.Norm_SIA)
			{
				// The SIA lap uses the same formula as the SIA anchorage; ZweiEbenen and
				// Keine100Proz play no part here.
				Temp = StahlGuete / (4.0 * VerbundSpannung_SIA(BetonGuete));
				if (Temp < 25)
					Temp = 25;

				erg = Durchmesser * 0.001 * Temp;
				erg *= RechneVorhErf(Durchmesser, Abstand, MaxAs);
				return erg;
			}

			// Any other LandesNorm value returns 0.
			return erg;
		}


		#endregion
	}
}
