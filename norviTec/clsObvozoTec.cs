/*
 * Holds mats with their bars, outlines, FEM points, distributions, geometry, contour lines and one
 * project block, and moves them between memory and two text formats. LeseObvozoTec reads the
 * letter-tagged section format line by line: each header first commits the open section through
 * CheckElementObvozoTec, then creates a fresh work field (eUmriss, eMatte and the rest) that the
 * data lines fill. SpeichernObvozoTec writes the same format back, with '.' as the decimal point.
 * SchreibeCadCam and LesenCadCam write and read a fixed-column block format that covers mats only.
 * Both readers append to what is already stored, so the Delete methods clear the matching data
 * beforehand when a fresh load is wanted.
 */
using System;
using System.IO;
using System.Text;
using System.Globalization;

namespace norviTec
{
	public class clsObvozoTec
	{
		//***************************************************************************
		//	Private Variablen
		//***************************************************************************
		// Wenn der Index zu gross wird, muss die Grösse dynamisch angepasst werden.
		// Das wird im Befehl [CheckElement] vorgenommen.
		private clsUmrissElement[]			EleUmriss	  = new clsUmrissElement[0];
		/// <summary>
		/// Each array holds one committed element per section read or Add call, in that order. Its
		/// length is the count reported by the Anzahl methods and by LeseObvozoTec.
		/// </summary>
		private clsFemElement[]				EleFem		  = new clsFemElement[0];
		private clsMattenElement[]			EleMatte	  = new clsMattenElement[0];
		private clsVerteilungsElement[]		EleVerteilung = new clsVerteilungsElement[0];
		private clsGeometrieElement[]		EleGeometrie  = new clsGeometrieElement[0];
		private clsHoehenlinienElement[]	EleHoehenlinie= new clsHoehenlinienElement[0];
		/// <summary>
		/// Starts as an empty clsProjekt. Section 7 in CheckElementObvozoTec and DeleteProjektAll
		/// replace it with a new instance, while AddProjekt fills the existing one. It is written
		/// only when HatProjekt is true, and IstLeer, IstGleich and GetCopy do not look at it.
		/// </summary>
		private clsProjekt					ProjektObvozo   = new clsProjekt();

		/// <summary>
		/// Work fields for the section being parsed. A header creates a fresh one, the data lines
		/// fill it, and CheckElementObvozoTec reads the matching one when the section closes. Each
		/// header branch therefore assigns its field right after committing the previous group,
		/// before any data line can reach it. LesenCadCam also fills eMatte.
		/// </summary>
		private clsUmrissElement			eUmriss;
		private clsFemElement				eFem;
		private clsMattenElement			eMatte;
		private clsVerteilungsElement		eVerteilung;
		private clsGeometrieElement			eGeometrie;
		private clsHoehenlinienElement		eHoehenlinie;
		private clsProjekt					eProjekt;

		//***************************************************************************
		//	Private Methoden
		//***************************************************************************
		// Information in Umriss, Mattenaufbau, FEM-Information übernehmen.
		private void CheckElementObvozoTec(int IdxGruppe)
		{
			int Idx;

			// Commits the work field for a section number by growing its array by one and storing
			// a new element filled through that element's Add and Check calls. Numbers 1 to 6 are
			// Umriss, Matte, Fem, Verteilung, Geometrie and Hoehenlinie, and 7 is the project
			// block. Any other number, including 0 for no section or an unknown one, does nothing.
			// A header followed by no usable lines still commits an element, because nothing here
			// looks at the work field's contents.
			switch(IdxGruppe)
			{
				case 1:
					Idx = EleUmriss.Length;
					// Array.Resize copies the existing references into a new array one slot
					// longer, so reading n sections of one kind reallocates n times.
					Array.Resize(ref EleUmriss, Idx+1);
					EleUmriss[Idx] = new clsUmrissElement();
					EleUmriss[Idx].AddUmriss( eUmriss );
					EleUmriss[Idx].CheckUmrissElemente();
					break;
				case 2:
					Idx = EleMatte.Length;
					Array.Resize(ref EleMatte, Idx+1);
					EleMatte[Idx] = new clsMattenElement();
					EleMatte[Idx].AddMatte( eMatte );
					EleMatte[Idx].CheckMattenElemente();
					break;
				case 3:
					Idx = EleFem.Length;
					Array.Resize(ref EleFem, Idx+1);
					EleFem[Idx] = new clsFemElement();
					EleFem[Idx].AddFem( eFem );
					EleFem[Idx].CheckFemElemente();
					break;
				case 4:
					Idx = EleVerteilung.Length;
					Array.Resize(ref EleVerteilung, Idx+1);
					EleVerteilung[Idx] = new clsVerteilungsElement();
					EleVerteilung[Idx].AddVerteilung( eVerteilung );
					EleVerteilung[Idx].CheckVerteilungsElemente();
					break;
				case 5:
					Idx = EleGeometrie.Length;
					Array.Resize(ref EleGeometrie, Idx+1);
					EleGeometrie[Idx] = new clsGeometrieElement();
					EleGeometrie[Idx].AddGeometrie( eGeometrie );
					EleGeometrie[Idx].CheckGeometrieElemente();
					break;
				case 6:
					Idx = EleHoehenlinie.Length;
					Array.Resize(ref EleHoehenlinie, Idx+1);
					EleHoehenlinie[Idx] = new clsHoehenlinienElement();
					EleHoehenlinie[Idx].AddHoehenlinie( eHoehenlinie );
					EleHoehenlinie[Idx].CheckHoehenlinieElemente();
					break;
				case 7:
					// Unlike the other cases this does not append: a second [PROJEKT] section
					// replaces all data of the first with a new instance.
					ProjektObvozo = new clsProjekt();
					ProjektObvozo.AddProjekt( eProjekt );
					break;
			}
		}

		// Suche einen Namen in der Gruppe.
		// Gibt true zurück, wenn ein Name gefunden wurde.
		private bool SucheName(string[] sGruppe, string[] sInfo, ref string sName)
		{
			// Searches only while the name is still empty, so the first N token of a section wins.
			// A later N line returns false and falls through to the caller's element parsing,
			// where N matches no case. The first N token on the line is taken, with char 5 turned
			// back into spaces, which undoes the encoding SpeichernObvozoTec applies to names.
			if (sName.Length == 0 )
			{
				for(int i=0;i<sInfo.Length;i++)
				{
					if ("N" == sGruppe[i] )
					{
						sName = (sInfo[i]).Replace('\x0005',' ');
						return true;
					}
				}
			}
			return false;
		}

		// Suche einen Typ in der Gruppe.
		// Gibt true zurück, wenn ein Typ gefunden wurde.
		private bool SucheTyp(string[] sGruppe, string[] sInfo, ref string sName)
		{
			// Same rule as SucheName, but for the first T token. FEM and Verteilung sections use
			// it for TypUmriss. In a Matte section, T means Bits instead and SucheMatte handles
			// it.
			if (sName.Length == 0 )
			{
				for(int i=0;i<sInfo.Length;i++)
				{
					if ( "T" == sGruppe[i] )
					{
						sName = (sInfo[i]).Replace('\x0005',' ');
						return true;
					}
				}
			}
			return false;
		}

		// Suche die Anzahl und der Gewicht in der Gruppe.
		// Gibt true zurück, wenn ein Wert gefunden wurde.
		private bool SucheGewichtAnzahl(string[] sGruppe, string[] sInfo, ref int Anzahl, ref string Gewicht, ref string Guete )
		{
			// Scans every token, so Z, W and E may share one line, and a later duplicate
			// overwrites an earlier one. The count goes through SetzeIntWert and keeps its old
			// value if it cannot be parsed. The weight is stored as raw text, and only the steel
			// grade has char 5 turned back into spaces. Returns true if any of the three letters
			// appeared, even when its value did not parse.
			bool bFound = false;
			for(int i=0;i<sInfo.Length;i++)
			{
				if ( "Z" == sGruppe[i] )
				{
					SetzeIntWert( sInfo[i], ref Anzahl );
					bFound = true;
				}
				else if ( "W" == sGruppe[i] )
				{
					Gewicht = sInfo[i];
					bFound = true;
				}
				else if ( "E" == sGruppe[i] )
				{
					Guete = (sInfo[i]).Replace('\x0005',' ');
					bFound = true;
				}
			}
			return bFound;
		}

		// Suche die Kantungsdaten in der Gruppe.
		// Gibt true zurück, wenn ein Wert gefunden wurde.
		private bool SucheKantung(string[] sGruppe, string[] sInfo, ref clsMattenElement eMatte)
		{
			bool bFound = false;
			// Each K token is one semicolon list Distanz;Anfang;Laenge;Winkel;Bits. For example,
			// k0.5;0;1.2;90;0 splits into five parts and adds one Kantung. A token with fewer than
			// five parts is skipped, and parts beyond the fifth are ignored. Several K tokens on
			// one line each add their own Kantung.
			for(int i=0;i<sInfo.Length;i++)
			{
				if ( "K" == sGruppe[i] )
				{
					string sHelp = sInfo[i];
					char[] cDelimiter = new char[] {';'};
					string[] Info = sHelp.Split(cDelimiter);
					if ( Info.Length > 4 )
					{
						Kantung k = new Kantung();
						SetzeDoubleWert( Info[0], ref k.Distanz );
						SetzeDoubleWert( Info[1], ref k.Anfang );
						SetzeDoubleWert( Info[2], ref k.Laenge );
						SetzeDoubleWert( Info[3], ref k.Winkel );
						SetzeIntWert( Info[4], ref k.Bits );
						eMatte.AddKantung( k );
						bFound = true;
					}
				}
			}
			return bFound;
		}

		// Suche die Mattendaten in der Gruppe.
		// Gibt true zurück, wenn ein Wert gefunden wurde.
		private bool SucheMatte(string[] sGruppe, string[] sInfo,
			                    ref double Laenge, ref double Breite, ref double Hoehe,
								ref double UeLaengs, ref double UeQuer, ref double Biegung,
								ref bool ObenLiegend, ref string MaschinenDaten,
								ref int Bits, ref int Position, ref MattenZustand pZustand)
		{
			// Fills the mat header from any of its letters on the line and returns true if at
			// least one appeared. A value that fails to parse keeps its previous content but still
			// counts as found. The caller skips lines containing D, so U here is the header's bend
			// width and never a bar's second start.
			bool bFound = false;
			for(int i=0;i<sInfo.Length;i++)
			{
				if ( "L" == sGruppe[i] )
				{
					SetzeDoubleWert( sInfo[i], ref Laenge );
					bFound = true;
				}
				else if ( "B" == sGruppe[i] )
				{
					SetzeDoubleWert( sInfo[i], ref Breite );
					bFound = true;
				}
				else if ( "H" == sGruppe[i] )
				{
					SetzeDoubleWert( sInfo[i], ref Hoehe );
					bFound = true;
				}
				else if ( "G" == sGruppe[i] )
				{
					SetzeDoubleWert( sInfo[i], ref UeLaengs );
					bFound = true;
				}
				else if ( "Q" == sGruppe[i] )
				{
					SetzeDoubleWert( sInfo[i], ref UeQuer );
					bFound = true;
				}
				else if ( "U" == sGruppe[i] )
				{
					SetzeDoubleWert( sInfo[i], ref Biegung );
					bFound = true;
				}
				else if ( "O" == sGruppe[i] )
				{
					// Any nonzero integer sets the flag. A value of 0, or text that does not
					// parse, leaves it false, because the flag is cleared first.
					ObenLiegend = false;
					int itemp = 0;
					SetzeIntWert( sInfo[i], ref itemp );
					if (itemp != 0 )
						ObenLiegend = true;
					bFound = true;
				}
				else if ( "C" == sGruppe[i] )
				{
					MaschinenDaten = sInfo[i];
					bFound = true;
				}
				else if ( "T" == sGruppe[i] )
				{
					SetzeIntWert( sInfo[i],ref Bits );
					bFound = true;
				}
				else if ( "P" == sGruppe[i] )
				{
					SetzeIntWert( sInfo[i],ref Position );
					bFound = true;
				}
				else if ( "F" == sGruppe[i] )
				{
					// Only the exact texts 0, 1 and 2 change the state. Any other value leaves
					// pZustand as it was but still counts as found.
					switch( sInfo[i] )
					{
						case "0":
							pZustand = MattenZustand.Ok;
							break;
						case "1":
							pZustand = MattenZustand.Fehlerhaft;
							break;
						case "2":
							pZustand = MattenZustand.FatalerFehler;
							break;
					}
					bFound = true;
				}

			}
			return bFound;
		}

		// Suche einen Winkel in der Gruppe.
		// Gibt true zurück, wenn ein Winkel gefunden wurde.
		private bool SucheWinkel(string[] sGruppe, string[] sInfo, ref double Winkel)
		{
			// Searches only while the angle is negative, treating a negative value as not yet set.
			// Once a non-negative angle is stored, later W lines return false and fall through to
			// the point parser. If the W value does not parse, the angle stays negative and the
			// next W line gets another try.
			if (Winkel < 0.0)
			{
				for(int i=0;i<sInfo.Length;i++)
				{
					if ("W" == sGruppe[i] )
					{
						SetzeDoubleWert(sInfo[i], ref Winkel);
						return true;
					}
				}
			}
			return false;
		}

		// Hole aus einer Zeile die Integer-Werte.
		private void SetzeIntWert(string sInfo, ref int Wert)
		{
			try
			{
				// An empty string, or one that Convert.ToInt32 rejects (letters, decimals such as
				// 2.5, values beyond Int32), leaves Wert unchanged. The caller's existing value
				// therefore acts as a fallback, and no error reaches the caller.
				if (sInfo.Length > 0)
					Wert = Convert.ToInt32( sInfo );
			}
			catch{}
		}

		// Hole aus einer Zeile die Double-Werte.
		private void SetzeDoubleWert(string sInfo, ref double Wert)
		{
			try
			{
				NumberFormatInfo nfi = CultureInfo.CurrentCulture.NumberFormat;
				string sTemp = sInfo.Replace(".", nfi.NumberDecimalSeparator );
				if (sTemp.Length > 0)
					Wert = Convert.ToDouble( sTemp );
			}
			catch{}
		}

		//***************************************************************************
		//	Public Methoden
		//***************************************************************************
		public ResultObvozoLesen LeseObvozoTec( string Datei )
		{
			// The result starts from ResultObvozoLesen(-1). ErrorLesen is set to 0 and the counts
			// are filled only after the whole file has been read. Any exception, including a
			// missing file, is swallowed below, so a failed read returns this initial object,
			// while the groups committed before the failure stay appended.
			ResultObvozoLesen ret = new ResultObvozoLesen(-1);
			StreamReader sr = null;
			int idxGruppe;

			try
			{
				sr = new StreamReader(Datei);
				string sString,sString1;

				// idxGruppe is the open section. A value of 0 means none or an unknown one, and
				// its lines are ignored because the switch below has no case 0.
				idxGruppe = 0;
				while((sString = sr.ReadLine()) != null)
				{
					// Ersetze Tabulatoren mit Space.
					sString = sString.Replace("\t"," ");

					// Schneide Kommentare aus.
					int posKomm = sString.IndexOf("#");
					// Everything from the first '#' onward is dropped, so a value cannot contain
					// '#'.
					if (posKomm >= 0)
						sString = sString.Substring(0, posKomm);
					// Trenne überflüssige Spaces.
					sString = sString.Trim();

					// Zeilen ohne Zeichen können ignoriert werden.
					if (sString.Length > 0)
					{
						// Only the header test uses the upper-cased copy; values keep their case.
						// StartsWith also lets a header followed by trailing text, such as [Matte]
						// abc, open its section.
						sString1 = sString.ToUpper();
						// Every section header first commits the group collected so far, then
						// starts a new one. With idxGruppe 0, CheckElementObvozoTec does
						// nothing.
						if  ( (sString1.StartsWith("[UMRISS]")) )
						{
							CheckElementObvozoTec( idxGruppe );
							eUmriss = new clsUmrissElement();
							idxGruppe = 1;
						}
						else if  ( (sString1.StartsWith("[MATTE]")) )
						{
							CheckElementObvozoTec( idxGruppe );
							eMatte = new clsMattenElement();
							// The top-layer flag starts false, so a mat section without an O token
							// means transverse wire on top, matching the O entry in the written
							// legend.
							eMatte.ObenliegendLD = false;
							idxGruppe = 2;
						}
						// Prüfe, ob hier ein FEM-Eintrag gestartet wird
						else if  ( (sString1.StartsWith("[FEM]")) )
						{
							CheckElementObvozoTec( idxGruppe );
							eFem = new clsFemElement();
							idxGruppe =3;
						}
						// Prüfe, ob hier eine Verteilung gestartet wird
						else if  ( (sString1.StartsWith("[VERTEILUNG]")) )
						{
							CheckElementObvozoTec( idxGruppe );
							eVerteilung = new clsVerteilungsElement();
							idxGruppe = 4;
						}
						// Prüfe, ob hier eine Geometrie gestartet wird
						else if  ( (sString1.StartsWith("[GEOMETRIE]")) )
						{
							CheckElementObvozoTec( idxGruppe );
							eGeometrie = new clsGeometrieElement();
							idxGruppe = 5;
						}
						else if  ( (sString1.StartsWith("[HOEHENLINIE]")) )
						{
							CheckElementObvozoTec( idxGruppe );
							eHoehenlinie = new clsHoehenlinienElement();
							idxGruppe = 6;
						}
						// Prüfe, ob die Projektinformation gestartet wird
						else if  ( (sString1.StartsWith("[PROJEKT]")) )
						{
							CheckElementObvozoTec( idxGruppe );
							eProjekt = new clsProjekt();
							idxGruppe = 7;
						}
						// Wenn hier noch ein Klammeraffen vorkommt, hat eine
						// neue Gruppe begonnen, von der wir nichts verstehen.
						else if ( sString1.StartsWith("[") )
						{
							// An unknown bracketed header still closes the open section, so the
							// data lines that follow are not added to the previous group.
							CheckElementObvozoTec( idxGruppe );
							idxGruppe = 0;
						}
						else
						{
							// Alpha-Numerische-Information in Gruppe auswerten.
							char[] cDelimiter = new char[] {' '};
							// Runs of spaces, including former tabs, collapse into one separator
							// because empty entries are removed.
							string[] Info = sString.Split(cDelimiter, StringSplitOptions.RemoveEmptyEntries);
							int il = Info.Length;
							if ( il > 0 )
							{
								// Erzeuge DeskriptorString.
								string[] Gruppe = new string[il];
								for(int i=0;i<il;i++)
								{
									// Each token splits into its upper-cased first letter and the
									// rest: x12.5 y-3 gives Gruppe {X, Y} and Info {12.5, -3}. A
									// one-letter token yields an empty value, which the Setze
									// helpers ignore.
									Gruppe[i] = Info[i].Substring(0,1).ToUpper();
									Info[i] = Info[i].Substring(1);
								}
								// StatusAnalyse von der Gruppe.
								int StatusFlg1 = 0;
								// StatusFlg2 collects one bit per required letter seen on the
								// line, and an element is stored only when all required bits are
								// set. StatusFlg1 lets Geometrie and Hoehenlinie tell the first X
								// or Y on a line from the second. Both restart at zero for every
								// line.
								int StatusFlg2 = 0;
								switch(idxGruppe)
								{
									// Analysiere EINEN Eintrag vom Umriss
									case 1:
										// Überlese den Namen
										if (SucheName( Gruppe, Info, ref eUmriss.UmrissName))
											continue;
										// REINE Analyse, 
										UmrissObvozo ur = new UmrissObvozo();
										// X sets bit 1 and Y sets bit 2, so a point needs both
										// (total 3); A is optional. For example, x0 y0 a0.5 is
										// stored with its bulge, while x0 a1 is dropped.
										StatusFlg2 = 0;
										for(int i=0;i<il;i++)
										{
											switch(Gruppe[i])
											{
												case "X":
													SetzeDoubleWert( Info[i], ref ur.x );
													StatusFlg2 |= 0X01;
													break;
												case "Y":
													SetzeDoubleWert( Info[i], ref ur.y );
													StatusFlg2 |= 0X02;
													break;
												case "A":
													SetzeDoubleWert( Info[i], ref ur.a );
													break;
											}
										}
										if (3 == StatusFlg2)
											eUmriss.AddUmrissElement( ur );
										break;

									// Analysiere EINEN Eintrag von der Matte
									case 2:
										// A bar line (with D) may carry U for its second bar, which
										// is not the header's U (Biegung), so it skips the searches.
										// Prüfe, ob hier der Name steht,
										if (Array.IndexOf(Gruppe, "D") < 0 &&
										    (SucheName(  Gruppe, Info, ref eMatte.MattenName ) ||
											// ob die Längen in der Matten zur Verfügung stehen,
											SucheMatte( Gruppe, Info, ref eMatte.Laenge, ref eMatte.Breite, ref eMatte.Hoehe,
										                            ref eMatte.UeLaengs, ref eMatte.UeQuer, ref eMatte.Biegung,
										                            ref eMatte.ObenliegendLD, ref eMatte.MaschinenDaten,
											                        ref eMatte.Bits, ref eMatte.Position, ref eMatte.Zustand ) ||
											// ob Anzahl und Gewichte angegeben werden,
											SucheGewichtAnzahl( Gruppe, Info, ref eMatte.AnzahlMatten,
												                              ref eMatte.GewichtsInfo, ref eMatte.StahlGuete ) ||
											// ob die Kantung angegeben wird.
											SucheKantung( Gruppe, Info, ref eMatte ) ))
											continue; // Ja dann hole den nächsten
										MatteObvozo m = new MatteObvozo();
										StatusFlg2 = 0;
										m.d = "";
										for(int i=0;i<il;i++)
										{
											switch(Gruppe[i])
											{
												case "D":
													m.d = Info[i];
													StatusFlg2 |= 0X01;
													break;
												case "S":
													SetzeIntWert( Info[i], ref m.Bits );
													break;
												case "A":
													SetzeDoubleWert( Info[i], ref m.a );
													StatusFlg2 |= 0X02;
													break;
												case "I":
													SetzeDoubleWert( Info[i], ref m.i );
													StatusFlg2 |= 0X04;
													break;
												case "J":
													SetzeDoubleWert( Info[i], ref m.j );
													StatusFlg2 |= 0X08;
													break;
												case "U":
													SetzeDoubleWert( Info[i], ref m.u );
													break;
												case "V":
													SetzeDoubleWert( Info[i], ref m.v );
													break;
											}
										}
										if (15 == StatusFlg2)
											eMatte.AddMattenElement( m );
										break;

									// FEM-Eintrag analysieren
									case 3:
										// Prüfe, ob hier der Name steht,
										if ( SucheName(  Gruppe, Info, ref eFem.FemName ) ||
											// ob hier der Winkel steht.
											 SucheWinkel( Gruppe, Info, ref eFem.Winkel ) ||
											 // ob hier der Umrissname steht
											 SucheTyp( Gruppe, Info, ref eFem.TypUmriss) )
											continue;
										// diesen FEM-Eintrag analysieren.
										FemObvozo f = new FemObvozo();
										// A FEM point needs X, Y and A (bits 1, 2 and 4, total 7).
										// Unlike an outline point, A is required here.
										StatusFlg2 = 0;
										for(int i=0;i<il;i++)
										{
											switch(Gruppe[i])
											{
												case "X":
													SetzeDoubleWert( Info[i], ref f.x );
													StatusFlg2 |= 0X01;
													break;
												case "Y":
													SetzeDoubleWert( Info[i], ref f.y );
													StatusFlg2 |= 0X02;
													break;
												case "A":
													SetzeDoubleWert( Info[i], ref f.a );
													StatusFlg2 |= 0X04;
													break;
											}
										}
										if (7 == StatusFlg2)
											eFem.AddFemElement( f );
										break;
									// Analysiere Verteilungselement
									case 4:
										// Prüfe, ob hier der Name steht,
										if (SucheName( Gruppe, Info, ref eVerteilung.VerteilungsName ) ||
											// ob hier der Winkel steht.
											SucheWinkel( Gruppe, Info, ref eVerteilung.Winkel ) ||
											// ob hier der Umrissname steht
											SucheTyp( Gruppe, Info, ref eVerteilung.TypUmriss) )
											continue;
										// Speichere die Positionen vom Mattenverteilungsplan
										VerteilungObvozo vr = new VerteilungObvozo();
										// Required are X, Y, L, B and P (bits 1, 2, 4, 8 and 16,
										// total 31). I, J, R, Z, E, A and S are optional. Z and E
										// start empty so that a missing text is an empty string
										// rather than null.
										StatusFlg2 = 0;
										vr.z = "";
										vr.e = string.Empty;
										for(int i=0;i<il;i++)
										{
											switch(Gruppe[i])
											{
												case "X":
													SetzeDoubleWert( Info[i], ref vr.x );
													StatusFlg2 |= 0X01;
													break;
												case "Y":
													SetzeDoubleWert( Info[i], ref vr.y );
													StatusFlg2 |= 0X02;
													break;
												case "I":
													SetzeDoubleWert( Info[i], ref vr.i );
													break;
												case "J":
													SetzeDoubleWert( Info[i], ref vr.j );
													break;
												case "L":
													SetzeDoubleWert( Info[i], ref vr.l );
													StatusFlg2 |= 0X04;
													break;
												case "B":
													SetzeDoubleWert( Info[i], ref vr.b);
													StatusFlg2 |= 0X08;
													break;
												case "R":
													SetzeIntWert( Info[i],ref vr.r );
													break;
												case "Z":
													vr.z = (Info[i]).Replace('\x0005',' ');
													break;
												case "E":
													vr.e = (Info[i]).Replace('\x0005',' ');
													break;
												case "A":
													// A takes either one integer or two joined by a
													// lower-case x: a3x2 gives a=3 and v=2, while a4
													// sets only a. The value part keeps its case, so 3X2
													// is not split, fails to parse and leaves a
													// unchanged.
													int pos = Info[i].IndexOf("x");
													if ( pos >= 0 )
													{
													  	SetzeIntWert( Info[i].Substring(0,pos), ref vr.a);
														SetzeIntWert( Info[i].Substring(pos+1), ref vr.v);
													}
													else
														SetzeIntWert( Info[i],ref vr.a );
													break;
												case "P":
													SetzeIntWert( Info[i],ref vr.p );
													StatusFlg2 |= 0X10;
													break;
												case "S":
													SetzeIntWert( Info[i],ref vr.Bits );
													break;
											}
										}
										if (31 == StatusFlg2)
											eVerteilung.AddVerteilungsElement( vr );
										break;

									// Analysiere Geometrieelement
									case 5:
										// Prüfe, ob hier der Name steht,
										if (SucheName(  Gruppe, Info, ref eGeometrie.GeometrieName ) )
											continue;
										// Speichere den Geometrieelement
										GeometrieObvozo gr = new GeometrieObvozo();
										// Geometry lines come in two shapes, and both reach 15. A
										// segment x y x y sets bits 1 and 2 from the first pair
										// and bits 4 and 8 from the second. A text line x y t h
										// gets bit 4 from T and bit 8 from H. A, W and R are
										// optional.
										StatusFlg2 = 0;
										gr.txt = "";
										for(int i=0;i<il;i++)
										{
											switch(Gruppe[i])
											{
												case "X":
													// The first X on the line goes to x0 and every later
													// one to x1; StatusFlg1 records that x0 is taken. Y
													// works the same way.
													if ( (StatusFlg1 & 0X01) == 0 )
													{
														SetzeDoubleWert( Info[i],ref gr.x0 );
														StatusFlg1 |= 0X01;
														StatusFlg2 |= 0X01;
													}
													else
													{
														SetzeDoubleWert( Info[i],ref gr.x1 );
														StatusFlg2 |= 0X04;
													}
													break;
												case "Y":
													if ( (StatusFlg1 & 0X02) == 0 )
													{
														SetzeDoubleWert( Info[i],ref gr.y0 );
														StatusFlg1 |= 0X02;
														StatusFlg2 |= 0X02;
													}
													else
													{
														SetzeDoubleWert( Info[i],ref gr.y1 );
														StatusFlg2 |= 0X08;
													}
													break;
												case "A":
													SetzeDoubleWert( Info[i],ref gr.a );
													break;
												case "T":
													gr.txt = (Info[i]).Replace('\x0005',' ');
													StatusFlg2 |= 0X04;
													break;
												case "H":
													SetzeDoubleWert( Info[i],ref gr.hoe );
													StatusFlg2 |= 0X08;
													break;
												case "W":
													SetzeDoubleWert( Info[i],ref gr.wkl );
													break;
												case "R":
													SetzeIntWert( Info[i],ref gr.ausr );
													break;
											}
										}
										if (15 == StatusFlg2)
											eGeometrie.AddGeometrieElement( gr );
										break;

									// Analysiere EINEN Eintrag von der Hoehenlinie
									case 6:
										// Überlese den Namen
										if (SucheName( Gruppe, Info, ref eHoehenlinie.HoehenlinieName))
											continue;
										// REINE Analyse, 
										HoehenlinieObvozo hl = new HoehenlinieObvozo();
										// Only the second X and the second Y set StatusFlg2, so a
										// segment needs both endpoints, as in x0 y0 x1 y1 (total
										// 3). The first pair only marks StatusFlg1. A is optional
										// when reading, although the writer always writes it.
										StatusFlg2 = 0;
										for(int i=0;i<il;i++)
										{
											switch(Gruppe[i])
											{
												case "X":
													if ( (StatusFlg1 & 0X01) == 0 )
													{
														SetzeDoubleWert( Info[i], ref hl.x0 );
														StatusFlg1 |= 0X01;
													}
													else
													{
														SetzeDoubleWert( Info[i], ref hl.x1 );
														StatusFlg2 |= 0X01;
													}
													break;
												case "Y":
													if ( (StatusFlg1 & 0X02) == 0 )
													{
														SetzeDoubleWert( Info[i], ref hl.y0 );
														StatusFlg1 |= 0X02;
													}
													else
													{
														SetzeDoubleWert( Info[i], ref hl.y1 );
														StatusFlg2 |= 0X02;
													}
													break;
												case "A":
													SetzeDoubleWert( Info[i], ref hl.a );
													break;
											}
										}
										if (3 == StatusFlg2)
											eHoehenlinie.AddHoehenlinienElement( hl );
										break;

									// Analysiere EINEN Eintrag vom Projekt
									case 7:
										// Überlese den Namen
										if (SucheName( Gruppe, Info, ref eProjekt.ProjektName ))
											continue;
										// REINE Analyse, 
										PositionsInfoObvozo pi = new PositionsInfoObvozo();
										// Each project line pairs a number T with a text S, and
										// both are required (total 3): t15 s4711 gives Index 15
										// and Info 4711. The numbers follow the legend written by
										// SpeichernObvozoTec.
										StatusFlg2 = 0;
										pi.Info = "";
										for(int i=0;i<il;i++)
										{
											switch(Gruppe[i])
											{
												case "T":
													SetzeIntWert( Info[i], ref pi.Index );
													StatusFlg2 |= 0X01;
													break;
												case "S":
													pi.Info = (Info[i]).Replace('\x0005',' ');
													StatusFlg2 |= 0X02;
													break;
											}
										}
										if (3 == StatusFlg2)
											eProjekt.AddPositionsInfo( pi );
										break;
								}
							}
						}
					}
				}
				// The last open section has no following header, so it is committed here; with
				// idxGruppe 0 this does nothing.
				CheckElementObvozoTec( idxGruppe );

				// The counts are array lengths, so they include elements that were stored before
				// this call.
				ret.AnzahlUmriss = EleUmriss.Length;
				ret.AnzahlMatte = EleMatte.Length;
				ret.AnzahlFem = EleFem.Length;
				ret.AnzahlVerteilung = EleVerteilung.Length;
				ret.AnzahlGeometrie = EleGeometrie.Length;
				ret.AnzahlHoehenlinie = EleHoehenlinie.Length;
				ret.ErrorLesen = 0;
			}
			catch
			{
			}
			finally
			{
				if (sr != null)
					sr.Close();
			}
			return ret;
		}

		public void SpeichernObvozoTec( string Datei )
		{
			StreamWriter sw = null;
                
			try
			{
				// Numbers are formatted with the current culture, and then the culture's decimal
				// separator is replaced by '.', the reverse of what SetzeDoubleWert does when
				// reading. Text values instead have their spaces replaced by char 5, so the
				// space-separated reader keeps each one as a single token. Exceptions reach the
				// caller after the writer is closed in finally.
				NumberFormatInfo nfi = CultureInfo.CurrentCulture.NumberFormat;
				// A StreamWriter created from a path overwrites an existing file.
				sw = new StreamWriter(Datei);
				sw.WriteLine("# Jede Zeile wird mit einem CR und LF abgeschlossen.");
				sw.WriteLine("# Alle Parameter in einer Zeile werden durch ein Leerzeichen getrennt.");
				sw.WriteLine("# Tabulatoren werden durch ein Leerzeichen ersetzt.");
				sw.WriteLine("# Das mathematische Komma wird durch einen Punkt dargestellt.");
				sw.WriteLine("# Kommentare werden durch ein '#' (Doppelkreuz) eingeleitet.");
				sw.WriteLine("# Jede Zeile bezeichnet ein Element der Gruppe.");
				sw.WriteLine("# Jeder Parameter eines Elements beginnt mit einem Buchstaben.");
				sw.WriteLine("# Die Buchstaben der Elemente können mehrfach vorhanden sein.");
				sw.WriteLine("# Das Element mit dem Buchstaben 'n' bezeichnet immer den Namen der Gruppe,");
				sw.WriteLine("# dieser darf pro Gruppe nur einmal vorhanden sein.");
				sw.WriteLine("# Bei den Buchstaben wird nicht zwischen Gross- und Kleinschreibung unterschieden");
				sw.WriteLine("# Bei Zeichenfolgen (z.B. bei Name der Gruppe) werden Leerzeichen durch Ascii 5 ersetzt.");
				sw.WriteLine("");

				// Each legend block is written only when its group has data. The blocks are '#'
				// comment lines, which the reader discards.
				if (EleUmriss.Length > 0)
				{
					sw.WriteLine("# [UMRISS]");
					sw.WriteLine("# Der Umriss bezeichnet ein geschlossenes Polygon");
					sw.WriteLine("# Die Elemente bestimmen die Eckpunkte vom Polygon");
					sw.WriteLine("# N - Name (nur einmal / optional)");
					sw.WriteLine("# X - X-Koordinate (nur einmal)");
					sw.WriteLine("# Y - Y-Koordinate (nur einmal)");
					sw.WriteLine("# A - Ausbuchtung bis zum nächsten Punkt (nur einmal / optional)");
					sw.WriteLine("");
				}
				if (EleMatte.Length > 0)
				{
					sw.WriteLine("# [MATTE]");
					sw.WriteLine("# Diese Gruppe definiert jeweils eine Matte inkl. dem Aufbau");
					sw.WriteLine("# N - Name (nur einmal / optional)");
					sw.WriteLine("# L - Länge (nur einmal)");
					sw.WriteLine("# B - Breite (nur einmal)");
					sw.WriteLine("# H - Höhe (nur einmal)");
					sw.WriteLine("# G - Tragstoss längs (nur einmal)");
					sw.WriteLine("# Q - Tragstoss quer (nur einmal)");
					sw.WriteLine("# U - Breite der Biegung bei Anschlusssystemen (nur einmal / optional)");
					sw.WriteLine("# O - Querdraht(0) bzw. Längsdraht(1) obenliegend (nur einmal / optional)");
					sw.WriteLine("# C - Maschinendaten (nur einmal / optional)");
					sw.WriteLine("# P - Position (nur einmal)");
					sw.WriteLine("# Z - Anzahl (nur einmal / optional)");
					sw.WriteLine("# W - Gewicht (nur einmal / optional)");
					sw.WriteLine("# E - Stahlgüte (nur einmal / optional)");
					sw.WriteLine("# K - Kantung (mehrere Einträge pro Zeile / optional)");
					sw.WriteLine("# F - Mattenzustand (nur einmal / optional)");
					sw.WriteLine("# T - Bits (nur einmal / optional)");
					sw.WriteLine("#     ---- -ooo  -> 0..7");
					sw.WriteLine("#                   0 - Lagermatte (Default)");
					sw.WriteLine("#                   1 - Listenmatte");
					sw.WriteLine("#                   2 - Anschlusssystem (Artec2000)");
					sw.WriteLine("#                   3 - Distanzkorb KUFU");
					sw.WriteLine("#                   4 - Distanzkorb SUNO");
					sw.WriteLine("#     ---- ----  ->");
					sw.WriteLine("#     ---o ----  -> Spezialmatte");
					sw.WriteLine("#     --o- ----  -> Matte gebogen");
					sw.WriteLine("# Aufbau der Matte mit den einzelnen Rundstählen");
					sw.WriteLine("# D - Durchmesser (nur einmal)");
					sw.WriteLine("# S - Bits");
					sw.WriteLine("#     ---- ---o  -> QD (Querdraht), sonst LD (Längsdraht)");
					sw.WriteLine("#     ---- --o-  -> Doppelstab");
					sw.WriteLine("#     ---- -o--  -> mit Schlaufe am QD");
					sw.WriteLine("# A - Abstand/Distanz vom Urprung (nur einmal)");
					sw.WriteLine("# I - Anfang (nur einmal)");
					sw.WriteLine("# J - Länge (nur einmal)");
					sw.WriteLine("# U - Anfang vom 2. Doppelstab (nur einmal / optional)");
					sw.WriteLine("# V - Länge vom 2. Doppelstab (nur einmal / optional)");
					sw.WriteLine("");
				}
				if (EleFem.Length > 0)
				{
					sw.WriteLine("# [FEM]");
					sw.WriteLine("# Diese Gruppe definiert einzelne FEM-Punkte");
					sw.WriteLine("# N - Name (nur einmal / optional)");
					sw.WriteLine("# W - Winkel (nur einmal)");
					sw.WriteLine("# T - Name Umriss (nur einmal / optional)");
					sw.WriteLine("# Koordinaten und Querschnitt der Punkte");
					sw.WriteLine("# X - X-Koordinate (nur einmal)");
					sw.WriteLine("# Y - Y-Koordinate (nur einmal)");
					sw.WriteLine("# A - Erforderlicher Querschnitt");
					sw.WriteLine("");
				}
				if (EleVerteilung.Length > 0)
				{
					sw.WriteLine("# [VERTEILUNG]");
					sw.WriteLine("# Diese Gruppe bestimmt die Position der verteilten Matten");
					sw.WriteLine("# N - Name (nur einmal / optional)");
					sw.WriteLine("# W - Winkel (nur einmal)");
					sw.WriteLine("# T - Name Umriss (nur einmal / optional)");
					sw.WriteLine("# X - X-Koordinate (nur einmal)");
					sw.WriteLine("# Y - Y-Koordinate (nur einmal)");
					sw.WriteLine("# Z - Positionsbezeichnung (nur einmal / optional)");
					sw.WriteLine("# E - Ergänzungstext (nur einmal / optional)");
					sw.WriteLine("# L - Länge (nur einmal)");
					sw.WriteLine("# B - Breite (nur einmal)");
					sw.WriteLine("# P - Position (nur einmal)");
					sw.WriteLine("# R - Reihe (nur einmal / optional)");
					sw.WriteLine("# A - Bauteil- und Verlegefaktor (nur einmal / optional)");
					sw.WriteLine("# I - X-Koordinate für Beschriftung (nur einmal / optional)");
					sw.WriteLine("# J - Y-Koordinate für Beschriftung (nur einmal / optional)");
					sw.WriteLine("# S - Bits");
					sw.WriteLine("#     ---- ---o  -> Markiert");
					sw.WriteLine("#     ---- --o-  -> nicht in Stahlliste");
					sw.WriteLine("");
				}
				if (EleGeometrie.Length > 0)
				{
					sw.WriteLine("# [GEOMETRIE]");
					sw.WriteLine("# Diese Gruppe bestimmt verschidene geometrische Elemente");
					sw.WriteLine("# N - Name (nur einmal / optional)");
					sw.WriteLine("# X - X-Koordinate (mehrfach)");
					sw.WriteLine("# Y - Y-Koordinate (mehrfach)");
					sw.WriteLine("# A - Ausbuchtung (nur einmal / optional)");
					sw.WriteLine("");
				}
				if (EleHoehenlinie.Length > 0)
				{
					sw.WriteLine("# [HOEHENLINIE]");
					sw.WriteLine("# Diese Gruppe bestimmt die erforderlichen Querschnitte als Höhenlinie");
					sw.WriteLine("# N - Name (nur einmal / optional)");
					sw.WriteLine("# X - X-Koordinate (mehrfach)");
					sw.WriteLine("# Y - Y-Koordinate (mehrfach)");
					sw.WriteLine("# A - Querschnitt (nur einmal)");
					sw.WriteLine("");
				}
				if (true == ProjektObvozo.HatProjekt)
				{
					sw.WriteLine("# [PROJEKT]");
					sw.WriteLine("# Diese Gruppe beinhaltet die Daten für die Projektangaben");
					sw.WriteLine("# N - Name (nur einmal / optional)");
					sw.WriteLine("# T - Typ der Projekteingabe");
					sw.WriteLine("# S - Eingabe bei Projekttyp");
					sw.WriteLine("# Projekttypen :");
					sw.WriteLine("# (1)   ProjektObjekt1");
					sw.WriteLine("# (2)   ProjektObjekt2");
					sw.WriteLine("# (3)   ProjektBauteil");
					sw.WriteLine("# (4)   ProjektIngenieur1");
					sw.WriteLine("# (5)   ProjektIngenieur2");
					sw.WriteLine("# (6)   ProjektIngenieur3");
					sw.WriteLine("# (7)   ProjektIngenieur4");
					sw.WriteLine("# (8)   ProjektListeNr");
					sw.WriteLine("# (9)   ProjektSeite");
					sw.WriteLine("# (10)  ProjektVerlegeplan");
					sw.WriteLine("# (11)  ProjektDatum");
					sw.WriteLine("# (12)  ProjektGez");
					sw.WriteLine("# (13)  ProjektKontr");
					sw.WriteLine("# (14)  Haendler");
					sw.WriteLine("# (15)  AuftragsNr");
					sw.WriteLine("# (16)  Unternehmer1");
					sw.WriteLine("# (17)  Unternehmer2");
					sw.WriteLine("# (18)  Unternehmer3");
					sw.WriteLine("# (19)  Liefertermin");
					sw.WriteLine("# (20)  MitKranwagen");
					sw.WriteLine("# (21)  Baustelle");
					sw.WriteLine("");
				}

				// Gespeicherten Umriss schreiben
				for(int i=0;i<EleUmriss.Length;i++)
				{
					sw.WriteLine("[UMRISS]");
					// Namen vorhanden ?
					if (EleUmriss[i].UmrissName.Length > 0)
						sw.WriteLine("n" + (EleUmriss[i].UmrissName).ToString().Replace(' ', '\x0005') );
					int iEle = EleUmriss[i].GetAnzahlElemente();
					for (int j=0;j<iEle;j++)
					{
						UmrissObvozo u = EleUmriss[i].GetUmrissElement(j);
						// Each point is written on its own line as x and y, with a added only when
						// nonzero, e.g. x1.5 y0 a0.25.
						string Info = "x" + (u.x).ToString() + " y" + (u.y).ToString();
						// Ausbuchtung vorhanden ?
						if (u.a != 0.0)
							Info += " a" + u.a.ToString();
						// Output always uses '.' as decimal point, whatever the current culture
						// is, so LeseObvozoTec reads the file back on any machine.
						sw.WriteLine( Info.Replace(nfi.NumberDecimalSeparator, ".") );
					}
					sw.WriteLine("");
				}

				// Geschriebene Mattenelemente in Obvozo-Form umschreiben
				for(int i=0;i<EleMatte.Length;i++)
				{
					sw.WriteLine("[MATTE]");

					// Namen vorhanden ?
					if (EleMatte[i].MattenName.Length > 0)
						sw.WriteLine("n" + (EleMatte[i].MattenName).ToString().Replace(' ', '\x0005') );

					string Info;
					// All six header values go on one line, so SucheMatte consumes them together.
					// o1 is written only when the flag is set, because the reader starts the flag
					// as false.
					Info = "l"+(EleMatte[i].Laenge).ToString()+
						   " b"+(EleMatte[i].Breite).ToString()+
						   " h"+(EleMatte[i].Hoehe).ToString()+
						   " g"+(EleMatte[i].UeLaengs).ToString()+
						   " q"+(EleMatte[i].UeQuer).ToString()+
						   " u"+(EleMatte[i].Biegung).ToString();
					if ( true == EleMatte[i].ObenliegendLD )
						Info += " o1";
					// The separator swap runs before c is appended, so the machine data text is
					// written exactly as stored.
					Info = Info.Replace(nfi.NumberDecimalSeparator, ".");
					if (EleMatte[i].MaschinenDaten.Length > 0 )
						Info += " c"+(EleMatte[i].MaschinenDaten).ToString();
					if (EleMatte[i].Position != 0)
						Info += " p"+(EleMatte[i].Position).ToString();
					if (EleMatte[i].Bits != 0 )
						Info += " t"+(EleMatte[i].Bits).ToString();
					// The three states are written as f0, f1 and f2, the values SucheMatte maps
					// back.
					switch( EleMatte[i].Zustand )
					{
						case MattenZustand.Ok:
							Info += " f" + 0;
							break;
						case MattenZustand.Fehlerhaft:
							Info += " f" + 1;
							break;
						case MattenZustand.FatalerFehler:
							Info += " f" + 2;
							break;
					}
					sw.WriteLine( Info );

					// Count and weight share a second line, and e gets a third. They cannot join
					// the header line, because SucheMatte would claim that line first and
					// SucheGewichtAnzahl would never see it.
					Info = "";
					if (EleMatte[i].AnzahlMatten > 0)
						Info += "z"+(EleMatte[i].AnzahlMatten).ToString();
					if (EleMatte[i].GewichtsInfo.Length > 0)
					{
						if (Info.Length > 0)
							Info += " ";
						Info += "w"+(EleMatte[i].GewichtsInfo);
					}
					if (Info.Length > 0)
						sw.WriteLine( Info );
					if (EleMatte[i].StahlGuete.Length > 0)
						sw.WriteLine("e"+(EleMatte[i].StahlGuete).ToString().Replace(' ','\x0005'));

					int iEle = EleMatte[i].GetAnzahlElemente();
					for (int j=0;j<iEle;j++)
					{
						MatteObvozo m = EleMatte[i].GetMattenElement(j);
						// The diameter is written as its stored text, and s is always present,
						// even as s0.
						Info = "d"+m.d+" s"+(m.Bits).ToString()+
						       " a"+(m.a).ToString()+" i"+(m.i).ToString()+
							   " j"+(m.j).ToString();
						// u and v are written only when bit 2 (double bar) is set; otherwise they
						// are not written.
						if ( (m.Bits & 0X2) != 0 )
							Info += " u"+(m.u).ToString()+" v"+(m.v).ToString();
						sw.WriteLine(Info.Replace(nfi.NumberDecimalSeparator, "."));
					}
					iEle = EleMatte[i].GetAnzahlKantung();
					for (int j=0;j<iEle;j++)
					{
						Kantung k = EleMatte[i].GetKantung(j);
						// The Kantung fields are joined by ';' into one k token without spaces,
						// matching the five-part split in SucheKantung.
						Info = "k"+k.Distanz.ToString()+";"+k.Anfang.ToString()+
						       ";"+k.Laenge.ToString()+";"+k.Winkel.ToString()+";"+k.Bits.ToString();
						sw.WriteLine(Info.Replace(nfi.NumberDecimalSeparator, "."));
					}
					sw.WriteLine("");
				}

				// Geschriebene FEM-Elemente in Obvozo-Form umschreiben
				for(int i=0;i<EleFem.Length;i++)
				{
					sw.WriteLine("[FEM]");

					// Namen vorhanden ?
					if (EleFem[i].FemName.Length > 0)
						sw.WriteLine("n" + (EleFem[i].FemName).ToString().Replace(' ', '\x0005') );
					// The angle is written for every FEM section, while n and t appear only when
					// nonempty. The order n, w, t, then the points, lets the reader's name, angle
					// and type searches run before any point line.
					string Info = (EleFem[i].Winkel).ToString();
					sw.WriteLine("w" + Info.Replace(nfi.NumberDecimalSeparator, ".") );
					if (EleFem[i].TypUmriss.Length > 0)
						sw.WriteLine("t" + (EleFem[i].TypUmriss).ToString().Replace(' ', '\x0005') );

					int iEle = EleFem[i].GetAnzahlElemente();
					for (int j=0;j<iEle;j++)
					{
						FemObvozo f = EleFem[i].GetFemElement(j);
						Info = "x" + (f.x).ToString()+
						       " y" + (f.y).ToString()+
							   " a" + (f.a).ToString();
						sw.WriteLine( Info.Replace(nfi.NumberDecimalSeparator, ".") );
					}
					sw.WriteLine("");
				}

				// Verteilungselemente in Obvozo-Form umschreiben
				for(int i=0;i<EleVerteilung.Length;i++)
				{
					sw.WriteLine("[VERTEILUNG]");

					// Namen vorhanden ?
					if (EleVerteilung[i].VerteilungsName.Length > 0)
						sw.WriteLine("n" + (EleVerteilung[i].VerteilungsName).ToString().Replace(' ', '\x0005') );
					string Info = "w" + (EleVerteilung[i].Winkel).ToString();
					Info = Info.Replace(nfi.NumberDecimalSeparator, ".");
					sw.WriteLine( Info );
					if (EleVerteilung[i].TypUmriss.Length > 0)
						sw.WriteLine("t" + (EleVerteilung[i].TypUmriss).ToString().Replace(' ', '\x0005') );

					int iEle = EleVerteilung[i].GetAnzahlElemente();
					for (int j=0;j<iEle;j++)
					{
						VerteilungObvozo vr = EleVerteilung[i].GetVerteilungsElement(j);
						// The line starts with a space so that every field can be appended as a
						// space, a letter and a value; the Trim below removes the leading space.
						// Only the numeric fields pass through the separator swap, before the
						// texts and integers are appended.
						Info = " x"+(vr.x).ToString()+
							" y"+(vr.y).ToString()+
							" l"+(vr.l).ToString()+
							" b"+(vr.b).ToString()+
							" i"+(vr.i).ToString()+
							" j"+(vr.j).ToString();
						Info = Info.Replace(nfi.NumberDecimalSeparator, ".");
						if (vr.p !=0)
							Info += " p"+(vr.p).ToString();
						if (vr.z == null)
							vr.z = "";
						if (vr.z.Length > 0)
						{
							string sHelp = vr.z.Replace(' ', '\x0005');
							Info += " z"+sHelp;
						}
						if (vr.e == null)
							vr.e = "";
						if (vr.e.Length > 0)
						{
							string sHelp = vr.e.Replace(' ', '\x0005');
							Info += " e"+sHelp;
						}
						if ( vr.r !=0 )
							Info += " r"+(vr.r).ToString();
						// a and v are written as aAxV, with values of zero or less shown as 1; for
						// example, a0 with v2 becomes a1x2.
						if (vr.a <= 0)
							vr.a = 1;
						if (vr.v <= 0)
							vr.v = 1;
						Info += " a"+(vr.a).ToString()+"x"+(vr.v).ToString();
						// Bit 0 is therefore never saved, and s appears only if another bit
						// remains: Bits 3 is written as s2, and Bits 1 is not written at all.
						vr.Bits = vr.Bits & ~0X1;	// Schmutz entfernen
						if (vr.Bits != 0)
							Info += " s"+(vr.Bits).ToString();
						Info = Info.Trim();
						sw.WriteLine( Info );
					}
					sw.WriteLine("");
				}

				// Geometrieelemente in Obvozo-Form umschreiben
				for(int i=0;i<EleGeometrie.Length;i++)
				{
					sw.WriteLine("[GEOMETRIE]");

					// Namen vorhanden ?
					if (EleGeometrie[i].GeometrieName.Length > 0)
						sw.WriteLine("n" + (EleGeometrie[i].GeometrieName).ToString().Replace(' ', '\x0005') );

					string Info;
					int iEle = EleGeometrie[i].GetAnzahlElemente();
					for (int j=0;j<iEle;j++)
					{
						GeometrieObvozo gr = EleGeometrie[i].GetGeometrieElement(j);
						if (gr.txt == null)
							gr.txt = "";

						// A nonempty text selects the text form x y t h, with optional w and r.
						// Otherwise the segment form x0 y0 x1 y1 is written, with optional a. The
						// reader tells the two forms apart by which letters reach StatusFlg2.
						if (gr.txt.Length > 0)
						{
							// Wenn Leerzeichen im Text => Leerzeichen ersetzten
							string sHelp = gr.txt.Replace(' ', '\x0005');
							Info = "x"+(gr.x0).ToString()+
								" y"+(gr.y0).ToString()+
								" t"+sHelp.ToString()+
								" h"+(gr.hoe).ToString();
							if (gr.wkl != 0.0)
								Info += " w"+(gr.wkl).ToString();
							if (gr.ausr != 0 )
								Info += " r"+(gr.ausr).ToString();
						}
						else
						{
							Info = "x"+(gr.x0).ToString()+
							       " y"+(gr.y0).ToString()+
								   " x"+(gr.x1).ToString()+
								   " y"+(gr.y1).ToString();
							// Ausbuchtung vorhanden ?
							if (gr.a != 0.0)
								Info += " a" + gr.a.ToString();
						}
						sw.WriteLine( Info.Replace(nfi.NumberDecimalSeparator, ".") );
					}
					sw.WriteLine("");
				}

				// Hoehenlinienelemente in Obvozo-Form umschreiben
				for(int i=0;i<EleHoehenlinie.Length;i++)
				{
					sw.WriteLine("[HOEHENLINIE]");

					// Namen vorhanden ?
					if (EleHoehenlinie[i].HoehenlinieName.Length > 0)
						sw.WriteLine("n" + (EleHoehenlinie[i].HoehenlinieName).ToString().Replace(' ', '\x0005') );

					string Info;
					int iEle = EleHoehenlinie[i].GetAnzahlElemente();
					for (int j=0;j<iEle;j++)
					{
						HoehenlinieObvozo hl = EleHoehenlinie[i].GetHoehenlinienElement(j);
						// Every contour segment carries its own A value, which the reader stores
						// with that element.
						Info = "x"+(hl.x0).ToString()+
							" y"+(hl.y0).ToString()+
							" x"+(hl.x1).ToString()+
							" y"+(hl.y1).ToString()+
							" a"+(hl.a).ToString();
						sw.WriteLine( Info.Replace(nfi.NumberDecimalSeparator, ".") );
					}
					sw.WriteLine("");
				}

				// Projektangaben
				if (true == ProjektObvozo.HatProjekt)
				{
					// Each nonempty field is written as t followed by its number from 1 to 21 in
					// legend order, then s and the text. The reader stores these lines as numbered
					// position info entries.
					sw.WriteLine("[PROJEKT]");
					if (ProjektObvozo.ProjektName.Length > 0)
						sw.WriteLine("n" + (ProjektObvozo.ProjektName).ToString().Replace(' ', '\x0005') );
					if (ProjektObvozo.ProjektObjekt1.Length > 0)
						sw.WriteLine("t1 s" + (ProjektObvozo.ProjektObjekt1).ToString().Replace(' ', '\x0005') );
					if (ProjektObvozo.ProjektObjekt2.Length > 0)
						sw.WriteLine("t2 s" + (ProjektObvozo.ProjektObjekt2).ToString().Replace(' ', '\x0005') );
					if (ProjektObvozo.ProjektBauteil.Length > 0)
						sw.WriteLine("t3 s" + (ProjektObvozo.ProjektBauteil).ToString().Replace(' ', '\x0005') );
					if (ProjektObvozo.ProjektIngenieur1.Length > 0)
						sw.WriteLine("t4 s" + (ProjektObvozo.ProjektIngenieur1).ToString().Replace(' ', '\x0005') );
					if (ProjektObvozo.ProjektIngenieur2.Length > 0)
						sw.WriteLine("t5 s" + (ProjektObvozo.ProjektIngenieur2).ToString().Replace(' ', '\x0005') );
					if (ProjektObvozo.ProjektIngenieur3.Length > 0)
						sw.WriteLine("t6 s" + (ProjektObvozo.ProjektIngenieur3).ToString().Replace(' ', '\x0005') );
					if (ProjektObvozo.ProjektIngenieur4.Length > 0)
						sw.WriteLine("t7 s" + (ProjektObvozo.ProjektIngenieur4).ToString().Replace(' ', '\x0005') );
					if (ProjektObvozo.ProjektListeNr.Length > 0)
						sw.WriteLine("t8 s" + (ProjektObvozo.ProjektListeNr).ToString().Replace(' ', '\x0005') );
					if (ProjektObvozo.ProjektSeite.Length > 0)
						sw.WriteLine("t9 s" + (ProjektObvozo.ProjektSeite).ToString().Replace(' ', '\x0005') );
					if (ProjektObvozo.ProjektVerlegeplan.Length > 0)
						sw.WriteLine("t10 s" + (ProjektObvozo.ProjektVerlegeplan).ToString().Replace(' ', '\x0005') );
					if (ProjektObvozo.ProjektDatum.Length > 0)
						sw.WriteLine("t11 s" + (ProjektObvozo.ProjektDatum).ToString().Replace(' ', '\x0005') );
					if (ProjektObvozo.ProjektGez.Length > 0)
						sw.WriteLine("t12 s" + (ProjektObvozo.ProjektGez).ToString().Replace(' ', '\x0005') );
					if (ProjektObvozo.ProjektKontr.Length > 0)
						sw.WriteLine("t13 s" + (ProjektObvozo.ProjektKontr).ToString().Replace(' ', '\x0005') );
					if (ProjektObvozo.ProjektHaendler.Length > 0)
						sw.WriteLine("t14 s" + (ProjektObvozo.ProjektHaendler).ToString().Replace(' ', '\x0005') );
					if (ProjektObvozo.ProjektAuftragsNr.Length > 0)
						sw.WriteLine("t15 s" + (ProjektObvozo.ProjektAuftragsNr).ToString().Replace(' ', '\x0005') );
					if (ProjektObvozo.ProjektUnternehmer1.Length > 0)
						sw.WriteLine("t16 s" + (ProjektObvozo.ProjektUnternehmer1).ToString().Replace(' ', '\x0005') );
					if (ProjektObvozo.ProjektUnternehmer2.Length > 0)
						sw.WriteLine("t17 s" + (ProjektObvozo.ProjektUnternehmer2).ToString().Replace(' ', '\x0005') );
					if (ProjektObvozo.ProjektUnternehmer3.Length > 0)
						sw.WriteLine("t18 s" + (ProjektObvozo.ProjektUnternehmer3).ToString().Replace(' ', '\x0005') );
					if (ProjektObvozo.ProjektLiefertermin.Length > 0)
						sw.WriteLine("t19 s" + (ProjektObvozo.ProjektLiefertermin).ToString().Replace(' ', '\x0005') );
					if (ProjektObvozo.ProjektMitKranwagen.Length > 0)
						sw.WriteLine("t20 s" + (ProjektObvozo.ProjektMitKranwagen).ToString().Replace(' ', '\x0005') );
					if (ProjektObvozo.ProjektBaustelle.Length > 0)
						sw.WriteLine("t21 s" + (ProjektObvozo.ProjektBaustelle).ToString().Replace(' ', '\x0005') );
				}

			}
			catch
			{
				throw;
			}
			finally
			{
				if (sw != null)
					sw.Close();
			}
		}

		// Information erfragen
		public int AnzahlUmriss()
		{
			// Each Anzahl method returns an array length directly; the project block has no count.
			return EleUmriss.Length;
		}

		public int AnzahlFem()
		{
			return EleFem.Length;
		}

		public int AnzahlMatte()
		{
			return EleMatte.Length;
		}

		public int AnzahlVerteilung()
		{
			return EleVerteilung.Length;
		}

		public int AnzahlGeometrie()
		{
			return EleGeometrie.Length;
		}

		public int AnzahlHoehenlinie()
		{
			return EleHoehenlinie.Length;
		}


		// Elemente löschen.
		public void DeleteUmrissAll()
		{
			// Each Delete method swaps in a new empty array, dropping every stored element of that
			// kind. The other kinds and the project block are left as they are.
			EleUmriss = new clsUmrissElement[0];
		}

		public void DeleteFemAll()
		{
			EleFem = new clsFemElement[0];
		}

		public void DeleteMatteAll()
		{
			EleMatte = new clsMattenElement[0];
		}

		public void DeleteVerteilungAll()
		{
			EleVerteilung = new clsVerteilungsElement[0];
		}

		public void DeleteGeometrieAll()
		{
			EleGeometrie = new clsGeometrieElement[0];
		}

		public void DeleteHoehenlinieAll()
		{
			EleHoehenlinie= new clsHoehenlinienElement[0];
		}

		public void DeleteProjektAll()
		{
			ProjektObvozo = new clsProjekt();
		}


		// Elemente abfragen.
		public void GetUmriss( int Index, clsUmrissElement eUmriss )
		{
			// An Index at or beyond the count leaves eUmriss untouched and raises no error.
			// Otherwise the stored element fills the caller's instance through GetUmriss. The
			// other Get methods that take a target follow the same pattern.
			if (Index < EleUmriss.Length)
			{
				EleUmriss[Index].GetUmriss(eUmriss);
			}
		}

		public void GetMatte( int Index, clsMattenElement eMatte )
		{
			if (Index < EleMatte.Length)
			{
				EleMatte[Index].GetMatte( eMatte );
			}
		}

		public clsMattenElement GetMatte( int Index )
		{
			if (Index < EleMatte.Length)
			{
				// Returns the stored instance itself, so changes the caller makes to it change
				// this table. Returns null for an index at or beyond the count.
				return (EleMatte[Index]);
			}
			return null;
		}

		public void GetFem( int Index, clsFemElement eFem )
		{
			if (Index < EleFem.Length)
			{
				EleFem[Index].GetFem( eFem );
			}
		}

		public void GetVerteilung( int Index, clsVerteilungsElement eVerteilung )
		{
			if (Index < EleVerteilung.Length)
			{
				EleVerteilung[Index].GetVerteilung( eVerteilung );
			}
		}

		public void SetVerteilung( int Index, clsVerteilungsElement eVerteilung )
		{
			if (Index < EleVerteilung.Length)
			{
				// Writes into the stored element through its SetVerteilung; an index at or beyond
				// the count is ignored.
				EleVerteilung[Index].SetVerteilung( eVerteilung );
			}
		}

		public void GetGeometrie( int Index, clsGeometrieElement eGeometrie )
		{
			if (Index < EleGeometrie.Length)
			{
				EleGeometrie[Index].GetGeometrie( eGeometrie );
			}
		}

		public void GetHoehenlinie( int Index, clsHoehenlinienElement eHoehenlinie )
		{
			if (Index < EleHoehenlinie.Length)
			{
				EleHoehenlinie[Index].GetHoehenlinie( eHoehenlinie );
			}
		}

		public void GetProjekt( clsProjekt eProjekt )
		{
			// Fills the caller's instance from the current project block.
			ProjektObvozo.GetProjekt(eProjekt);
		}

		// Frage, ob die Info-Tabelle leer ist.
		public bool IstLeer()
		{
			// Only the six element arrays are checked, so a table that holds just a project block
			// counts as empty.
			if ( EleUmriss.Length > 0 ) return false;
			if ( EleFem.Length > 0 ) return false;
			if ( EleMatte.Length > 0 ) return false;
			if ( EleVerteilung.Length > 0 ) return false;
			if ( EleGeometrie.Length > 0 ) return false;
			if ( EleHoehenlinie.Length > 0 ) return false;
			return true;
		}

		// Frage, ob die beiden Tabellen gleich sind
		public bool IstGleich( clsObvozoTec rt )
		{
			// Compares the counts first, then each pair in order, using the element's own
			// IstGleich on a fresh instance filled from rt. The first difference returns false.
			// The same elements in a different order compare unequal, and the project block is not
			// compared.
			int AnzInfo = EleUmriss.Length;
			if ( AnzInfo != rt.AnzahlUmriss() ) return false;
			for(int i=0;i<AnzInfo;i++)
			{
				clsUmrissElement urd = new clsUmrissElement();
				rt.GetUmriss(i,urd);
				if ( false == EleUmriss[i].IstGleich(urd) ) return false;
			}
			AnzInfo = EleFem.Length;
			if ( AnzInfo != rt.AnzahlFem() ) return false;
			for(int i=0;i<AnzInfo;i++)
			{
				clsFemElement fem = new clsFemElement();
				rt.GetFem(i,fem);
				if ( false == EleFem[i].IstGleich(fem) ) return false;
			}
			AnzInfo = EleMatte.Length;
			if ( AnzInfo != rt.AnzahlMatte() ) return false;
			for(int i=0;i<AnzInfo;i++)
			{
				clsMattenElement ma = new clsMattenElement();
				rt.GetMatte(i, ma);
				if ( false == EleMatte[i].IstGleich(ma) ) return false;
			}
			AnzInfo = EleVerteilung.Length;
			if ( AnzInfo != rt.AnzahlVerteilung() ) return false;
			for(int i=0;i<AnzInfo;i++)
			{
				clsVerteilungsElement ver = new clsVerteilungsElement();
				rt.GetVerteilung(i,ver);
				if ( false == EleVerteilung[i].IstGleich(ver) ) return false;
			}
			AnzInfo = EleGeometrie.Length;
			if ( AnzInfo != rt.AnzahlGeometrie() ) return false;
			for(int i=0;i<AnzInfo;i++)
			{
				clsGeometrieElement geo = new clsGeometrieElement();
				rt.GetGeometrie(i,geo);
				if ( false == EleGeometrie[i].IstGleich(geo) ) return false;
			}
			AnzInfo = EleHoehenlinie.Length;
			if ( AnzInfo != rt.AnzahlHoehenlinie() ) return false;
			for(int i=0;i<AnzInfo;i++)
			{
				clsHoehenlinienElement hl = new clsHoehenlinienElement();
				rt.GetHoehenlinie(i,hl);
				if ( false == EleHoehenlinie[i].IstGleich(hl) ) return false;
			}
			return true;
		}

		// Kopiere die Info-Tabelle, auch die internen
		public clsObvozoTec GetCopy()
		{
			// Each element is copied with its own GetCopy and stored through the public Add
			// methods. The project block is not copied, so the copy keeps the empty clsProjekt
			// from its field initializer.
			clsObvozoTec copy = new clsObvozoTec();
			int AnzInfo = EleUmriss.Length;
			for(int i=0;i<AnzInfo;i++)
			{
				clsUmrissElement urd = EleUmriss[i].GetCopy();
				copy.AddUmriss( urd );
			}
			AnzInfo = EleFem.Length;
			for(int i=0;i<AnzInfo;i++)
			{
				clsFemElement fem = EleFem[i].GetCopy();
				copy.AddFem( fem );
			}
			AnzInfo = EleMatte.Length;
			for(int i=0;i<AnzInfo;i++)
			{
				clsMattenElement mat = EleMatte[i].GetCopy();
				copy.AddMatte( mat );
			}
			AnzInfo = EleVerteilung.Length;
			for(int i=0;i<AnzInfo;i++)
			{
				clsVerteilungsElement ver = EleVerteilung[i].GetCopy();
				copy.AddVerteilung( ver );
			}
			AnzInfo = EleGeometrie.Length;
			for(int i=0;i<AnzInfo;i++)
			{
				clsGeometrieElement geo = EleGeometrie[i].GetCopy();
				copy.AddGeometrie( geo );
			}
			AnzInfo = EleHoehenlinie.Length;
			for(int i=0;i<AnzInfo;i++)
			{
				clsHoehenlinienElement hl = EleHoehenlinie[i].GetCopy();
				copy.AddHoehenlinie( hl );
			}
			return copy;
		}

		// Datenblöcke erzeugen
		public int AddUmriss( clsUmrissElement eUmriss)
		{
			// Appends the caller's element the same way CheckElementObvozoTec case 1 appends the
			// parsed one. Returns the new count, e.g. 3 after adding to a table that held 2. The
			// other Add methods for element kinds work the same way.
			int Idx = EleUmriss.Length;
			Array.Resize(ref EleUmriss, Idx+1);
			EleUmriss[Idx] = new clsUmrissElement();
			EleUmriss[Idx].AddUmriss( eUmriss );
			EleUmriss[Idx].CheckUmrissElemente();
			return EleUmriss.Length;
		}

		// Prädikat : Eine neue Matte an letzter Stelle eintragen
		public int AddMatte( clsMattenElement eMatte )
		{
			int Idx = EleMatte.Length;
			Array.Resize(ref EleMatte, Idx+1);
			EleMatte[Idx] = new clsMattenElement();
			EleMatte[Idx].AddMatte( eMatte );
			EleMatte[Idx].CheckMattenElemente();
			return EleMatte.Length;
		}

		public void AddPosBezeichnung(int Idx, string[] Info )
		{
			// Idx is used directly, so it must be the index of an existing mat.
			EleMatte[Idx].AddPosBezeichnung( Info );
		}

		public int AddFem( clsFemElement eFem )
		{
			int Idx = EleFem.Length;
			Array.Resize(ref EleFem, Idx+1);
			EleFem[Idx] = new clsFemElement();
			EleFem[Idx].AddFem( eFem );
			EleFem[Idx].CheckFemElemente();
			return EleFem.Length;
		}

		public int AddVerteilung( clsVerteilungsElement eVerteilung )
		{
			int Idx = EleVerteilung.Length;
			Array.Resize(ref EleVerteilung, Idx+1);
			EleVerteilung[Idx] = new clsVerteilungsElement();
			EleVerteilung[Idx].AddVerteilung( eVerteilung );
			EleVerteilung[Idx].CheckVerteilungsElemente();
			return EleVerteilung.Length;
		}

		public int AddGeometrie( clsGeometrieElement eGeometrie )
		{
			int Idx = EleGeometrie.Length;
			Array.Resize(ref EleGeometrie, Idx+1);
			EleGeometrie[Idx] = new clsGeometrieElement();
			EleGeometrie[Idx].AddGeometrie( eGeometrie );
			EleGeometrie[Idx].CheckGeometrieElemente();
			return EleGeometrie.Length;
		}

		public int AddHoehenlinie( clsHoehenlinienElement eHoehenlinie )
		{
			int Idx = EleHoehenlinie.Length;
			Array.Resize(ref EleHoehenlinie, Idx+1);
			EleHoehenlinie[Idx] = new clsHoehenlinienElement();
			EleHoehenlinie[Idx].AddHoehenlinie(eHoehenlinie);
			EleHoehenlinie[Idx].CheckHoehenlinieElemente();
			return EleHoehenlinie.Length;
		}

		public void AddProjekt( clsProjekt eProjekt )
		{
			// Unlike the element Add methods, this fills the existing project block instead of
			// appending a new one.
			ProjektObvozo.AddProjekt( eProjekt );
		}


		private void WriteLine( string Info, BinaryWriter bw )
		{
			// Appends CR LF and converts the UTF-16 text to Windows code page 1252 bytes, then
			// writes the raw bytes. The file gets no byte-order mark, and each line costs one
			// conversion.
			byte[] Lese2 = Encoding.Convert( Encoding.Unicode, Encoding.GetEncoding(1252), Encoding.Unicode.GetBytes(Info +"\r\n") );
			bw.Write( Lese2 );
		}

		// Datei im CAD-CAM-Format speichern
		public void SchreibeCadCam( string Datei, clsProjekt eProjekt )
		{
			FileStream Stream = null;
			BinaryWriter bw = null;
			try
			{
				// FileMode.Create truncates an existing file, and FileShare.None keeps others from
				// opening it while it is written.
				Stream = File.Open( Datei, FileMode.Create, FileAccess.Write, FileShare.None );
				if ( Stream != null )
				{
					bw = new BinaryWriter( Stream );
					// A fixed header block opens the file, and END HEADER__ closes it after all
					// mats. Between them each mat becomes one SLABDATE block with nested REFORCEM,
					// STEELMAT and RODSTOCK blocks, the nesting that LesenCadCam descends.
					WriteLine("HEADER__", bw );
					WriteLine("600", bw );
					WriteLine("____________________ _____ ____ ________ 00 __", bw );
					WriteLine("                    ", bw );
					WriteLine("                    ", bw );
					WriteLine("                    ", bw );
					WriteLine("                    ", bw );
					WriteLine("                         ", bw );
					WriteLine("                         ", bw );
					WriteLine("        ", bw );
					WriteLine("                         ", bw );
					WriteLine("                         ", bw );
					WriteLine("                         ", bw );
					WriteLine("        ", bw );
					WriteLine("                         ", bw );
					// The date is written in the German short format, day.month.year with dots.
					WriteLine(DateTime.Now.ToString("d", new CultureInfo("de-DE")), bw);
					WriteLine("________________________________________", bw );
					WriteLine("0 01 000", bw );
					WriteLine("END", bw );

					for (int i=0;i<EleMatte.Length;i++)
					{
						clsMattenElement ruw = new clsMattenElement();
						EleMatte[i].GetMatte( ruw );
						// Length and width are multiplied by 1000 and rounded by Convert.ToInt32,
						// which rounds halves to even, then left-padded to five digits: 2.15 gives
						// 2150, written as 02150.
						int Lang = Convert.ToInt32(ruw.Laenge*1000.0);
						int Breit= Convert.ToInt32(ruw.Breite*1000.0);
						string Laenge = (Lang).ToString().PadLeft(5, '0');
						string Weite =  (Breit).ToString().PadLeft(5, '0');

						WriteLine("SLABDATE", bw );
						WriteLine("600", bw );
						// The order number is cut to 15 characters or right-padded with '_'. The
						// position label is cut to 40 characters and left-padded with '_'. This
						// keeps the following fields in fixed columns.
						string Auftrag = eProjekt.ProjektAuftragsNr;
						if (Auftrag.Length > 15 )
							Auftrag = Auftrag.Substring(0,15);
						else
							Auftrag = Auftrag.PadRight(15, '_');
						string PosBez = ruw.GetPosBezeichnung();
						if (PosBez.Length > 40 )
							PosBez = PosBez.Substring(0,40);
						PosBez = PosBez.PadLeft(40, '_');
						WriteLine( Auftrag + " 0 00 00 00 000 00000 000 000 00 00 " + PosBez , bw );
						WriteLine("00.000 000 00 00000000 0.000 00000.0 0000 000 000 000 000 000 0000", bw );
						WriteLine("01", bw );
						WriteLine("01 00 000                      0.000 00000.0                     ", bw );
						WriteLine("00000 00000 +0000 +0000 +0000 +0000 0 00000 0 00000 000000 000000 +00 +00", bw );
						
						// The list number is fixed at 8 characters, the mat count at 4 digits and
						// the component text at 30 characters, using the same cut-or-pad rule as
						// above.
						string LNr = eProjekt.ProjektListeNr;
						if (LNr.Length > 8 )
							LNr = LNr.Substring(0,8);
						else
							LNr = LNr.PadRight(8, '_');
						string AnzMatte = (ruw.AnzahlMatten).ToString().PadLeft(4,'0');
						string Bau = eProjekt.ProjektBauteil;
						if (Bau.Length > 30 )
							Bau = Bau.Substring(0,30);
						else
							Bau = Bau.PadRight(30, '_');
						WriteLine( LNr+"      "+AnzMatte+" 0000    "+Bau , bw );
						WriteLine("+000000 +000000 +000000 +000000 +000000 +000000 +000000 +000000 +000000", bw );
						WriteLine("+00000 +00000 +00000 000", bw );
						WriteLine("____________________", bw );
						WriteLine("____________________", bw );
						WriteLine("____________________", bw );
						WriteLine("____________________", bw );
						WriteLine("END", bw );
						WriteLine("CONTOUR_", bw );
						WriteLine("600", bw );
						WriteLine("01", bw );
						WriteLine("01 00 01", bw );
						// The contour is five points with the last repeating the first: (0,0),
						// (Laenge,0), (Laenge,Weite), (0,Weite), (0,0).
						WriteLine("P 5 +00000 +00000 +"+Laenge+" +00000 0000 +"+Laenge+" +"+Weite+" 0000 +00000 +"+Weite+" 0000 +00000 +00000 0000", bw );
						WriteLine("END", bw );
						WriteLine("CUTOUT__", bw );
						WriteLine("600", bw );
						WriteLine("00", bw );
						WriteLine("END", bw );
						WriteLine("MOUNPART", bw );
						WriteLine("600", bw );
						WriteLine("000", bw );
						WriteLine("END", bw );
						WriteLine("REFORCEM", bw );
						WriteLine("600", bw );
						WriteLine("__________ ____ ________ 1", bw );
						WriteLine("END", bw );

						WriteLine("STEELMAT", bw );
						WriteLine("600", bw );
						// On this line the length starts at zero-based column 49 and the width at
						// column 55, the positions LesenCadCam reads as SX and SY.
						WriteLine("01 +00000 +00000 +00000 0 0                      "+Laenge+" "+Weite+" 0", bw );
						WriteLine("____________________", bw );
						WriteLine("____________________", bw );
						WriteLine("END", bw );

						WriteLine("RODSTOCK", bw );
						WriteLine("600", bw );
						int iAnz = ruw.GetAnzahlElemente();
						// The bar count is written as three digits, followed by two lines per bar.
						WriteLine((iAnz).ToString().PadLeft(3,'0'), bw );
						bool Up = ruw.ObenliegendLD;
						String Gute = "          ";
						// The grade field is 10 characters: 'w' followed by spaces when StahlGuete
						// is B500B in any case, otherwise only spaces.
						if (ruw.StahlGuete.ToUpper() == "B500B" )
							Gute = "w         ";
						for(int j=0;j<iAnz;j++)
						{
							MatteObvozo rue = ruw.GetMattenElement(j);
							string Nr = j.ToString().PadLeft(3,'0');
							string Durch = rue.Durchmesser.PadLeft(3,'0');
							int Lage  = Convert.ToInt32(rue.Distanz*1000.0);
							int Lage1 = Convert.ToInt32(rue.Anfang*1000.0);
							int Range = Convert.ToInt32(rue.Laenge*1000.0);
							// Column layout the reader relies on: diameter at zero-based column
							// 27, length at 31, the first signed position field at 37, the second
							// at 44 and the angle at 58.
							string Info = Nr+" 000 0 "+Gute+" 00001 "+Durch+" "+Range.ToString().PadLeft(5,'0')+" +";
							if ( rue.Querstab == true )
							{
								// For a transverse bar the first field is the distance and the
								// second is the start mirrored across the width: Breit 2150,
								// Anfang 0.1 and length 2.0 give 2150-100-2000 = 50. The angle is
								// +090.
								Lage1 = Breit-Lage1-Range;
								Info += Lage.ToString().PadLeft(5,'0')+" +";
								Info += Lage1.ToString().PadLeft(5,'0');
								Info += " +00000 +090            0";
								WriteLine( Info, bw );
								// The digit after 0000 depends on both the bar direction and
								// ObenliegendLD. With ObenliegendLD set, transverse bars get 0 and
								// longitudinal bars get 8; without it the digits swap. Columns 30
								// to 32 of this line stay 000, which the reader checks.
								Info = "000 000 000 00000 00000 0000";
								if (Up == true)
									Info += "0";
								else
									Info += "8";
								Info += " 000";
								WriteLine( Info, bw );
							}
							else
							{
								Info += Lage1.ToString().PadLeft(5,'0')+" +";
								// For a longitudinal bar the first field is the start and the
								// second is the distance measured from the far edge: Breit 2150
								// and Distanz 0.1 give 2050. The angle is +000.
								Lage = Breit -Lage;
								Info += Lage.ToString().PadLeft(5,'0');
								Info += " +00000 +000            0";
								WriteLine( Info, bw );
								Info = "000 000 000 00000 00000 0000";
								if (Up == true)
									Info += "8";
								else
									Info += "0";
								Info += " 000";
								WriteLine( Info, bw );
							}
						}
						WriteLine("END", bw );
						WriteLine("BRGIRDER", bw );
						WriteLine("600", bw );
						WriteLine("000", bw );
						WriteLine("END", bw );
						WriteLine("END STEELMAT", bw );
						WriteLine("END REFORCEM", bw );
						WriteLine("END SLABDATE", bw );
					}
					WriteLine("END HEADER__", bw );
				}
			}
			catch
			{
				throw;
			}
			finally
			{
				if (bw != null)
					bw.Close();
				if (Stream != null)
					Stream.Close();
			}
		}

		// Öffne CAD-CAM-Datei
		public void LesenCadCam( string Datei )
		{
			StreamReader sr = null;

			try
			{
				// Descends HEADER__, SLABDATE, REFORCEM, STEELMAT and RODSTOCK with one nested
				// loop per level, and each loop leaves at its own END marker. Lines belonging to
				// other blocks are skipped. Parsed mats are appended to EleMatte. Exceptions from
				// Substring or Convert reach the caller after the reader is closed.
				sr = new StreamReader(Datei);
				string sString,sString1;

				// Counts RODSTOCK blocks across the whole file, and the count becomes each mat's
				// Position, starting at 1.
				int ZeilenNummer = 0;
				while((sString = sr.ReadLine()) != null)
				{
					sString1 = sString.Trim();
					sString1 = sString1.ToUpper();
					if  ( "HEADER__" == sString1 )
					{
						// Abarbeitung bis zur Endkennung
						while((sString = sr.ReadLine()) != null)
						{
							sString1 = sString.Trim();
							sString1 = sString1.ToUpper();
							if ( "END HEADER__" == sString1 )
								break;
							if ( "SLABDATE" == sString1 )
							{
								while((sString = sr.ReadLine()) != null)
								{
									sString1 = sString.Trim();
									sString1 = sString1.ToUpper();
									if ( "END SLABDATE" == sString1 )
										break;
									if ( "REFORCEM" == sString1 )
									{
										while((sString = sr.ReadLine()) != null)
										{
											sString1 = sString.Trim();
											sString1 = sString1.ToUpper();
											if ( "END REFORCEM" == sString1 )
												break;
											if ( "STEELMAT" == sString1 )
											{
												// Within STEELMAT, StatusFlg counts lines. The first
												// line gives InfosFlg from its first three
												// characters. Only when that value is 600 does the
												// second line supply the offsets and the mat size.
												// Versatz and Indikator are added to the two
												// position fields of every bar, and SX and SY stay 0
												// until that line has been read.
												int StatusFlg = 0;
												int InfosFlg = 0;
												int Versatz = 0;
												int Indikator = 0;
												int SX = 0;
												int SY = 0;

												while((sString = sr.ReadLine()) != null)
												{
													sString1 = sString.Trim();
													sString1 = sString1.ToUpper();
													if ( "END STEELMAT" == sString1 )
														break;
													if ( "RODSTOCK" == sString1 )
													{
														int StatusFlg1 = 0;
														int AnzElement = 0;

														// The size comes from the STEELMAT line in
														// thousandths: SX 5000 and SY 2150 give 5.0 by 2.15.
														// Every mat read here is marked as a list mat with a
														// count of 1.
														eMatte = new clsMattenElement();
														eMatte.Laenge = Convert.ToDouble(SX)/1000.0;
														eMatte.Breite = Convert.ToDouble(SY)/1000.0;
														eMatte.Listenmatte = true;
														ZeilenNummer++;
														eMatte.Position = ZeilenNummer;
														eMatte.AnzahlMatten = 1;

														MatteObvozo m = new MatteObvozo();
														while((sString = sr.ReadLine()) != null)
														{
															sString1 = sString.Trim();
															sString1 = sString1.ToUpper();
															// A mat is committed only when every announced bar
															// has been read. For example, AnzElement 2 with two
															// bar pairs reaches 0, and CheckElementObvozoTec(2)
															// then appends eMatte. A mismatch ends the block and
															// drops the mat.
															if ( "END" == sString1 )
															{
																if (AnzElement != 0 )
																	break;
																CheckElementObvozoTec(2);
																break;
															}

															if ( 0 == StatusFlg1 )
															{
																// The first line after RODSTOCK must start with 600;
																// any other value ends the bar block without storing
																// the mat. A line shorter than three characters
																// makes Substring throw, and the exception ends the
																// whole read and reaches the caller. Mats stored
																// before that point are kept.
																if ( 600 == Convert.ToInt32( sString.Substring(0,3) ))
																	StatusFlg1++;
																else
																	break;
															}
															else if ( 1 == StatusFlg1 )
															{
																// The second line gives the number of bars, counted
																// down as bar pairs are stored.
																AnzElement = Convert.ToInt32( sString.Substring(0,3) );
																StatusFlg1++;
															}
															else if ( 2 == StatusFlg1 )
															{
																m = new MatteObvozo();
																// Durch first holds the diameter and is then reused
																// for the bar length in thousandths, which the
																// transverse branch below subtracts.
																int Durch = Convert.ToInt32( sString.Substring(27,3) );
																m.Durchmesser = Durch.ToString();
																Durch = Convert.ToInt32( sString.Substring(31,5) );
																m.Laenge = Convert.ToDouble( Durch )/1000.0;
																int Verschieb = Convert.ToInt32( sString.Substring(37,6) )+Versatz;
																int Hoehe = Convert.ToInt32( sString.Substring(44,6) )+Indikator;
																int Winkel = Convert.ToInt32(sString.Substring(58,4));
																// An angle of 0 or 180 marks a longitudinal bar,
																// whose distance is measured back from the width. SY
																// 2150 with a second field of 2050 gives 0.1, the
																// value SchreibeCadCam started from. A negative
																// result is clamped to 0.
																if ( (0 == Winkel) || (180 == Winkel) )
																{
																	m.Distanz = Convert.ToDouble(SY-Hoehe)/1000.0;
																	if (m.Distanz < 0.0)
																		m.Distanz = 0.0;
																	m.Anfang = Convert.ToDouble(Verschieb)/1000.0;
																}
																else
																{
																	// Any other angle marks a transverse bar: the
																	// distance comes from the first field, and the start
																	// is SY minus the second field minus the length.
																	// 2150-50-2000 = 100 gives 0.1, recovering the start
																	// that SchreibeCadCam mirrored.
																	m.Distanz = Convert.ToDouble(Verschieb)/1000.0;
																	m.Anfang = Convert.ToDouble(SY-Hoehe-Durch)/1000.0;
																	if (m.Anfang < 0.0)
																		m.Anfang = 0.0;
																	m.Querstab = true;
																}
																StatusFlg1++;
															}
															else if ( 3 == StatusFlg1 )
															{
																// On the second bar line, a nonzero value in columns
																// 30 to 32 ends the block without committing the
																// mat. Otherwise the bar is added, and state 2
																// expects the next bar's first line.
																if ( 0 != Convert.ToInt32( sString.Substring(30,3) ) )
																	break;
																AnzElement--;
																StatusFlg1 = 2;
																eMatte.AddMattenElement(m);
															}
														}
													}
													if ( 0 == StatusFlg )
													{
														InfosFlg = Convert.ToInt32( sString.Substring(0,3) );
													}
													else if ( (1 == StatusFlg) && (600 == InfosFlg) )
													{
														// These columns match the dimension line
														// SchreibeCadCam writes: 3 to 8 and 10 to 15 hold
														// signed offsets, 49 to 53 the length and 55 to 59
														// the width.
														Versatz = Convert.ToInt32( sString.Substring(3,6) );
														Indikator = Convert.ToInt32( sString.Substring(10,6) );
														SX = Convert.ToInt32( sString.Substring(49,5) );
														SY = Convert.ToInt32( sString.Substring(55,5) );
													}
													StatusFlg++;
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			catch
			{
				throw;
			}
			finally
			{
				if (sr != null)
					sr.Close();
			}
		}
	}
}
