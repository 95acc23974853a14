namespace raltaVia
{
	using System;
	using System.IO;
	using System.Collections.Generic;
	using System.Windows.Forms;

	using norviTec;

	/// <summary>
	/// Zusammenfassung für MainFrame.
	/// </summary>
	public partial class MainFrame : System.Windows.Forms.Form
	{
		#region Methoden
		/// <summary>
		/// Zeichnet die Mattenverteilungen des aktuellen Projekts.
		/// σχέδια κατανομές χαλιών της τρέχουσας έργου.
		/// </summary>
		/// <param name="anzahlVerteilungen">Anzahl der vorhandenen Mattenverteilungen.
		/// Αριθμό των υπαρχόντων κατανομών χαλιών.</param>
		private void ZeichneMattenVerteilung( int anzahlVerteilungen) {
			// Results are appended to the four layer lists, which are not cleared here, so reading
			// twice duplicates the distributions.
			List<clsVerteilung> allMattenVerteilungen = new List<clsVerteilung>();

			// Alle (MV) Mattenverteilungen in die Liste einfügen.
			for (int i = 0; i < anzahlVerteilungen; i++) {
				// GetVerteilung fills the VerteilungsElement passed in, so a fresh container is
				// needed on each pass.
				clsVerteilung temp = new clsVerteilung();
				ruwaTec.GetVerteilung(i, temp.VerteilungsElement);
				// Only distributions named with the MV prefix are mat distributions. AV and DV are
				// read by the other methods from the same set.
				if ( temp.Name.StartsWith("MV")) {
					allMattenVerteilungen.Add(temp);
				}
			}

			// Mattenverteilung durchlaufen und Matten in einer Liste abspeichern.
			for ( int verteilungsIndex = 0; verteilungsIndex < allMattenVerteilungen.Count; verteilungsIndex++)
			{
				clsVerteilung tempVerteilung = new clsVerteilung();
				tempVerteilung = allMattenVerteilungen[verteilungsIndex];

				int anzahlVerteilungsElemente = tempVerteilung.VerteilungsElement.GetAnzahlElemente();
				// The maximum is reset for each distribution and never carried over to the next
				// one.
				double max_laenge = 0.0;
				for ( int verteilungsElementIndex = 0; verteilungsElementIndex < anzahlVerteilungsElemente; verteilungsElementIndex++)
				{
					norviTec.VerteilungObvozo verteilung = tempVerteilung.VerteilungsElement.GetVerteilungsElement(verteilungsElementIndex);
					double matsWinkel = tempVerteilung.VerteilungsElement.Winkel;

					norviTec.clsMattenElement me = GetDateiMattenElement( verteilung.Position, dateiMatten);
					if ( me.Laenge > max_laenge)
						max_laenge = me.Laenge;

					clsMatte matte = null;
					// Mattentyp anhand der Listenmatten-Eigenschaft auswählen.
					if ( me.Listenmatte) {
						// Es ist eine Listenmatte.
						if ( me.GetAnzahlElemente() <= 0) {
							// Listenmatte ohne Definition.
							matte = new clsMatte( verteilung, me, matsWinkel, 0, clsMatte.MattenTyp.LISTENMATTE_UNDEFINIERT);
						} else {
							// Listenmatte mit Definition.
							matte = new clsMatte( verteilung, me, matsWinkel, 0, clsMatte.MattenTyp.LISTENMATTE_DEFINIERT);
						}
					} else {
						matte = new clsMatte( verteilung, me, matsWinkel, 0, clsMatte.MattenTyp.LAGERMATTE);
					}
					matte.PositionsBezeichnung = verteilung.PosBezeichnung;
					matte.ErgaenzungsText = verteilung.ErgaenzungsText;

					if ( matte.Selected)
						matte.Selected = false;
					if ( matte.Selected)
						SelectedMatten.Add(matte);

					// Positionierung der Matte durchführen.
					bool addObject = false;
					bool exists = false;
					// A position is registered only once. Only the first mat whose Position is not
					// yet among the table values is added, and every later mat with that position
					// is skipped.
					foreach( int val in positionierung.ObjektTabelle.Values)
					{
						if ( matte.Position.Equals(val))
						{
							exists = true;
							break;
						}
					}
					if ( !exists) {
						positionierung.AddObject(matte);
						addObject = true;
					}

					// Matte zu den Mattenelementen zeichnen.
					matte.ZeichnungsElemente = matte.ErstelleMattenElemente(matte.X, matte.Y, 0, 0.0, 0.0, pmgc.DiagonaleUmkehren, addObject);

					// Matte in die Mattenverteilung einfügen.
					tempVerteilung.AddMatte(matte);
				}

				// Mattenlänge für längste Matten der Mattenverteilung speichern.
				foreach (clsMatte matte in tempVerteilung.MattenListe) {
					// MaxLaenge is assigned only after all mats are built, so every mat of the
					// distribution gets the distribution-wide maximum. Lengths 5.0, 6.0 and 4.5
					// all get 6.0.
					matte.MaxLaenge = max_laenge;
				}

				// The layer is chosen by the name suffix. A name with none of the four suffixes is
				// still positioned but lands in no layer list.
				if ( tempVerteilung.Name.EndsWith("_OX"))
					verteilungsListeObenX.Add( tempVerteilung);
				if ( tempVerteilung.Name.EndsWith("_OY"))
					verteilungsListeObenY.Add( tempVerteilung);
				if ( tempVerteilung.Name.EndsWith("_UX"))
					verteilungsListeUntenX.Add( tempVerteilung);
				if ( tempVerteilung.Name.EndsWith("_UY"))
					verteilungsListeUntenY.Add( tempVerteilung);
				
			} // Ende der Schleife für das Einlesen der verschiedenen Mattenverteilungen.
		}

		/// <summary>
		/// Zeichnet die FEM-Daten des angegebenen Projekts.
		/// σχέδια τα δεδομένα fem του καθορισμένου έργου.
		/// </summary>
		/// <param name="rwt">Das RuwaTec-Objekt für ein beliebiges Projekt.
		/// Το αντικείμενο ruwatec για οποιοδήποτε έργο.</param>
		private void ZeichneFemDaten( norviTec.clsObvozoTec rwt) {
			int anzahlFems = rwt.AnzahlFem();
			importFemElemente = new norviTec.clsFemElement[anzahlFems];

			// Extrahiert die FEM-Elemente
			for ( int i = 0; i < anzahlFems; i++) {
				importFemElemente[i] = new norviTec.clsFemElement();
				rwt.GetFem( i, importFemElemente[i]);
				importFemElemente[i].CheckFemElemente();

				// AS X Oben
				if ( importFemElemente[i].FemName.StartsWith("OX")) {
					for ( int j = 0; j < fvgc.AnzahlHoehenlinien; j++) {
						// The contour values are evenly spaced up to asMax, and the last one
						// equals asMax. With asMax 10.0 and five contour lines this gives 2, 4, 6,
						// 8 and 10. The lists are appended to and not cleared here, so a second
						// call adds a second set.
						hlWerteObenX.Add( (importFemElemente[i].asMax / fvgc.AnzahlHoehenlinien) * (j + 1));
					}
				}
				// AS Y Oben
				if ( importFemElemente[i].FemName.StartsWith("OY")) {
					for ( int j = 0; j < fvgc.AnzahlHoehenlinien; j++) {
						hlWerteObenY.Add( (importFemElemente[i].asMax / fvgc.AnzahlHoehenlinien) * (j + 1));
					}
				}
				// AS X Unten
				if ( importFemElemente[i].FemName.StartsWith("UX")) {
					for ( int j = 0; j < fvgc.AnzahlHoehenlinien; j++) {
						hlWerteUntenX.Add( (importFemElemente[i].asMax / fvgc.AnzahlHoehenlinien) * (j + 1));
					}
				}
				// AS Y Unten
				if ( importFemElemente[i].FemName.StartsWith("UY")) {
					for ( int j = 0; j < fvgc.AnzahlHoehenlinien; j++) {
						hlWerteUntenY.Add( (importFemElemente[i].asMax / fvgc.AnzahlHoehenlinien) * (j + 1));
					}
				}
			} // Ende der FEM-Extrahierungsschleife.

			// Aktuelles FEM-Element setzen (AS X Unten).
			// Das ist für die Darstellung im FEM-ArbeitsGrid notwendig!
			currentFemElement = importFemElemente[2];

			// FEM-Grid aktualisieren.
			double xmin = currentFemElement.xMin;
			double ymin = currentFemElement.yMin;
			fvgc.MaxAs = currentFemElement.asMax;
			fvgc.HlWerte = hlWerteUntenX;
			fvgc.UpdateGrid();
			// The grid spacing is kept at no less than one unit per 3600 FEM elements. 7200
			// elements force a spacing of at least 2.0. The spacing is only ever raised, never
			// lowered.
			double min_raster = currentFemElement.GetAnzahlElemente() / 3600.0;
			double fvgc_raster = fvgc.Raster;
			if ( fvgc_raster < min_raster) {
				fvgc_raster = min_raster;
				fvgc.Raster = fvgc_raster;
			}
			// The second update applies the possibly raised spacing. The first one applies MaxAs
			// and the contour values.
			fvgc.UpdateGrid();
			
			#region Zeichnen der Netzknoten.
			// Node drawings are appended to femNodeDrawElements, which is not cleared here.
			norreRio.clsElemente nodeElements = ErstelleFemElement( currentFemElement, xmin, ymin);
			foreach( norreRio.clsElement element in nodeElements.EleModell) {
				femNodeDrawElements.AddElement( element);
			}
			#endregion Zeichnen der Netzknoten.

			// Text für FEM-Maximum je Richtung aktualisieren.
			this.ErstelleFemText( this.FemTextObenX, this.FemElemente[0], this.HoehenLinienWerteObenX);
			// FemElemente indices 1 and 3 stand for OY and UY under the same fixed order.
			this.ErstelleFemText( this.FemTextObenY, this.FemElemente[1], this.HoehenLinienWerteObenY);
			this.ErstelleFemText( this.FemTextUntenX, this.FemElemente[2], this.HoehenLinienWerteUntenX);
			this.ErstelleFemText( this.FemTextUntenY, this.FemElemente[3], this.HoehenLinienWerteUntenY);
		}

		/// <summary>
		/// Zeichnet die definierten Isolinien des angegebenen Projekts.
		/// ζωγραφίζει τα καθορισμένα ισόγειων του συγκεκριμένου έργου.
		/// </summary>
		/// <param name="rwt">Das RuwaTec-Objekt für ein beliebiges Projekt.
		/// Το αντικείμενο ruwatec για οποιοδήποτε έργο.</param>
		private void ZeichneIsoLinien( norviTec.clsObvozoTec rwt) {
			// These lists are shared with the evenly spaced values filled while reading the FEM
			// data. Clearing them here replaces those values with the cross-sections read from the
			// file.
			hlWerteObenX.Clear();
			hlWerteObenY.Clear();
			hlWerteUntenX.Clear();
			hlWerteUntenY.Clear();

			// The contour count is read from rwt on every pass of the loop.
			for ( int i = 0; i < rwt.AnzahlHoehenlinie(); i++) {
				norviTec.clsHoehenlinienElement hle = new norviTec.clsHoehenlinienElement();
				rwt.GetHoehenlinie( i, hle);
				norreRio.clsElemente hlEle = new norreRio.clsElemente();

				// The first three characters of the name are dropped and the rest must parse as an
				// integer. A shorter name throws ArgumentOutOfRangeException, and a non-numeric
				// rest throws FormatException.
				string hlName = hle.HoehenlinieName.Substring(3);
				int hlNameInt = Convert.ToInt32( hlName);

				// Schleife zum Extrahieren der einzelnen Linien.
				double querschnitt = 0.0;
				for ( int j = 0; j < hle.GetAnzahlElemente(); j++) {
					norviTec.HoehenlinieObvozo hl = hle.GetHoehenlinienElement(j);
					// querschnitt keeps the value of the last line of the contour. It stays 0.0
					// for a contour without lines.
					querschnitt = hl.Querschnitt;
					norreRio.clsEleLinie line = new norreRio.clsEleLinie( hl.xAnfang, hl.yAnfang, hl.xEnde, hl.yEnde);
					// hlNameInt indexes the pen table directly, so the number from the name must
					// lie inside the range of StifteFemIsoLinien.
					line.Stift = Configuration.StifteFemIsoLinien[hlNameInt];
					line.LinienTyp = Configuration.LineTypeDurchgehend;
					line.Folie = Configuration.FolieFem;
					hlEle.AddLinie( line);
				}
				
				// The prefixes are checked in an else-if chain. A contour whose name matches none
				// of them has its lines built but not stored anywhere.
				if ( hle.HoehenlinieName.StartsWith("OX")) {
					hlWerteObenX.Add( querschnitt);
					femLinienListeObenX.Add( hlEle);
					femHlElListeObenX.Add( hle);
				} else if ( hle.HoehenlinieName.StartsWith("OY")) {
					hlWerteObenY.Add( querschnitt);
					femLinienListeObenY.Add( hlEle);
					femHlElListeObenY.Add( hle);
				} else if ( hle.HoehenlinieName.StartsWith("UX")) {
					hlWerteUntenX.Add( querschnitt);
					femLinienListeUntenX.Add( hlEle);
					femHlElListeUntenX.Add( hle);
				} else if ( hle.HoehenlinieName.StartsWith("UY")) {
					hlWerteUntenY.Add( querschnitt);
					femLinienListeUntenY.Add( hlEle);
					femHlElListeUntenY.Add( hle);
				}
			} // Ende der äußeren Schleife.
		}

		/// <summary>
		/// Extrahiert die Anschluss-Verteilungsdaten des angeforderten Dateityps.
		/// Εξάγει το τέλος των στοιχείων της διανομής του Anschluss, ζητήθηκε τον τύπο αρχείου στοιχείων.
		/// </summary>
		/// <param name="rwt"></param>
		private void ZeichneAnschlussVerteilung( norviTec.clsObvozoTec rwt) {
			List<clsAnschlussVerteilung> allAnschlussVerteilungen = new List<clsAnschlussVerteilung>();
			// Alle (AV) Anschlussverteilungen in einer separaten Liste einfügen.
			for (int i = 0; i < rwt.AnzahlVerteilung(); i++) {
				clsAnschlussVerteilung tempAV = new clsAnschlussVerteilung();
				ruwaTec.GetVerteilung(i, tempAV.VerteilungsElement);
				clsAnschlussVerteilung av = tempAV;
				if ( av.Name.StartsWith("AV")) {
					allAnschlussVerteilungen.Add(av);
				}
			}
			#region Extrahieren der Verteilungsdaten der Anschlussverteilung-Elemente.
			for ( int avIndex = 0; avIndex < allAnschlussVerteilungen.Count; avIndex++) {
				int anzahlVerteilungsElemente = allAnschlussVerteilungen[avIndex].VerteilungsElement.GetAnzahlElemente();
				for ( int verteilungsElementIndex = 0; verteilungsElementIndex < anzahlVerteilungsElemente; verteilungsElementIndex++) {
					norviTec.VerteilungObvozo verteilung = allAnschlussVerteilungen[avIndex].VerteilungsElement.GetVerteilungsElement(verteilungsElementIndex);
					CurrentAnschlussElement = new norviTec.clsMattenElement();
					// After the loops this property holds the mat of the last element processed.
					CurrentAnschlussElement = GetDateiMattenElement( verteilung.Position, dateiMatten);
					clsFormMatte formMatte = new clsFormMatte( CurrentAnschlussElement);
					formMatte.Winkel = allAnschlussVerteilungen[avIndex].Winkel;
					// MattenLaenge comes from the element's l and is used below for the gap
					// between mats.
					formMatte.MattenLaenge = verteilung.l;
					formMatte.Position = verteilung.Position;
					formMatte.PositionsBezeichnung = verteilung.PosBezeichnung;
					formMatte.ErgaenzungsText = verteilung.ErgaenzungsText;
					formMatte.X = verteilung.x;
					formMatte.Y = verteilung.y;
					formMatte.XText = verteilung.xText;
					formMatte.YText = verteilung.yText;
					#region Faktoren einstellen.
					formMatte.Bauteilfaktor = verteilung.Bauteilfaktor;
					formMatte.Verlegefaktor = verteilung.Verlegefaktor;
					#endregion Faktoren einstellen.
					formMatte.ZeichnungsElemente = formMatte.DrawElements( verteilung.x, verteilung.y);
					allAnschlussVerteilungen[avIndex].AddFormMatte( formMatte);
				}
				
				// Position, Text und Darstellung...
				allAnschlussVerteilungen[avIndex].Position = allAnschlussVerteilungen[avIndex].FormMattenListe[0].Position;
				allAnschlussVerteilungen[avIndex].PositionsBezeichnung = allAnschlussVerteilungen[avIndex].FormMattenListe[0].PositionsBezeichnung;
				allAnschlussVerteilungen[avIndex].ErgaenzungsText = allAnschlussVerteilungen[avIndex].FormMattenListe[0].ErgaenzungsText;
				allAnschlussVerteilungen[avIndex].Bauteilfaktor = allAnschlussVerteilungen[avIndex].FormMattenListe[0].Bauteilfaktor;
				allAnschlussVerteilungen[avIndex].Verlegefaktor = allAnschlussVerteilungen[avIndex].FormMattenListe[0].Verlegefaktor;

				// Abstand der Matten berechnen.
				if ( anzahlVerteilungsElemente > 1) {
					double m = allAnschlussVerteilungen[avIndex].FormMattenListe[0].MattenLaenge;
					double distToNextPoint = Math.Sqrt( Math.Pow( allAnschlussVerteilungen[avIndex].FormMattenListe[1].X - allAnschlussVerteilungen[avIndex].FormMattenListe[0].X, 2.0) +
						Math.Pow( allAnschlussVerteilungen[avIndex].FormMattenListe[1].Y - allAnschlussVerteilungen[avIndex].FormMattenListe[0].Y, 2.0));
					allAnschlussVerteilungen[avIndex].Abstand = (distToNextPoint - m);
				} else {
					allAnschlussVerteilungen[avIndex].Abstand = 0.0;
				}

				// Ersten Text herausfinden.
				double textX = allAnschlussVerteilungen[avIndex].FormMattenListe[0].XText;
				double textY = allAnschlussVerteilungen[avIndex].FormMattenListe[0].YText;

				// Den Text der Anschlussmatte erstellen.
				allAnschlussVerteilungen[avIndex].TextZeichnungsElemente = allAnschlussVerteilungen[avIndex].ErstelleAnschlussText( textX, textY);

				// Anschlussverteilung der Matten in ein separates Array ablegen.
				if ( allAnschlussVerteilungen[avIndex].Name.EndsWith("_OX"))
					anschlussListeObenX.Add( allAnschlussVerteilungen[avIndex]);
				if ( allAnschlussVerteilungen[avIndex].Name.EndsWith("_OY"))
					anschlussListeObenY.Add( allAnschlussVerteilungen[avIndex]);
				if ( allAnschlussVerteilungen[avIndex].Name.EndsWith("_UX"))
					anschlussListeUntenX.Add( allAnschlussVerteilungen[avIndex]);
				if ( allAnschlussVerteilungen[avIndex].Name.EndsWith("_UY"))
					anschlussListeUntenY.Add( allAnschlussVerteilungen[avIndex]);

				bool exists = false;
				// The same once-per-position rule as for the mat distributions applies here.
				foreach( int i in this.positionierung.ObjektTabelle.Values) {
					if ( allAnschlussVerteilungen[avIndex].Position.Equals(i)) {
						exists = true;
						break;
					}
				}
				if ( !exists) {
					// A clone is registered, not the list entry itself.
					this.positionierung.AddObject( allAnschlussVerteilungen[avIndex].Clone());
				}

			} // Ende der Schleife für das Einlesen der verschiedenen Anschlussverteilungen.
			#endregion Extrahieren der Verteilungsdaten der Anschlussverteilung-Elemente.
		}

		/// <summary>
		/// Extrahiert die Distanzkorb-Verteilungsdaten des angeforderten Dateityps.
		/// Εξάγει την απόσταση καλαθιού δεδομένα κατανομής του αρχείου που ζητείται τύπος.
		/// </summary>
		/// <param name="rwt"></param>
		private void ZeichneDistanzkorbVerteilung( norviTec.clsObvozoTec rwt) {
			List<clsVerteilung> allDistanzkorbVerteilungen = new List<clsVerteilung>();
			// Alle (DV) Distanzkorbverteilungen in einer separaten Liste einfügen.
			for ( int i = 0; i < rwt.AnzahlVerteilung(); i++) {
				clsVerteilung tempDV = new clsVerteilung();
				ruwaTec.GetVerteilung( i, tempDV.VerteilungsElement);
				clsVerteilung dv = tempDV;
				// Only distributions named with the DV prefix are spacer distributions.
				if ( dv.Name.StartsWith("DV")) {
					allDistanzkorbVerteilungen.Add( dv);
				}
			}
			#region Extrahieren der Verteilungsdaten der DistanzkorbVerteilung-Elemente.
			for ( int dvIndex = 0; dvIndex < allDistanzkorbVerteilungen.Count; dvIndex++) {
				// Extrahieren der Verteilungsdaten der Distanzkorbverteilung-Elemente.
				clsUKorbVerteilung tempDistanzkorbVerteilung = new clsUKorbVerteilung();
				tempDistanzkorbVerteilung.Name = allDistanzkorbVerteilungen[dvIndex].Name;
				// Only the first element of a DV distribution is read. Position, texts, factors
				// and length all come from it.
				tempDistanzkorbVerteilung.Position = allDistanzkorbVerteilungen[dvIndex].VerteilungsElement.GetVerteilungsElement(0).Position;
				tempDistanzkorbVerteilung.PositionsBezeichnung = allDistanzkorbVerteilungen[dvIndex].VerteilungsElement.GetVerteilungsElement(0).PosBezeichnung;
				tempDistanzkorbVerteilung.ErgaenzungsText = allDistanzkorbVerteilungen[dvIndex].VerteilungsElement.GetVerteilungsElement(0).ErgaenzungsText;
				norviTec.clsMattenElement me = GetDateiMattenElement(tempDistanzkorbVerteilung.Position, dateiMatten);
				// The height is multiplied by 1000 and appended with default double formatting. A
				// height of 0.125 prints as "Typ 125".
				tempDistanzkorbVerteilung.Typ = me.MattenName + " Typ " + ( me.Hoehe * 1000.0);
				// The count is truncated, not rounded. If KORBLAENGE were 2.0, a length of 5.5
				// would give 2 baskets and drop the remaining 1.5.
				tempDistanzkorbVerteilung.Anzahl = (int)( allDistanzkorbVerteilungen[dvIndex].VerteilungsElement.GetVerteilungsElement(0).Laenge / tempDistanzkorbVerteilung.KORBLAENGE);
				double textX = allDistanzkorbVerteilungen[dvIndex].VerteilungsElement.GetVerteilungsElement(0).xText;
				double textY = allDistanzkorbVerteilungen[dvIndex].VerteilungsElement.GetVerteilungsElement(0).yText;
				tempDistanzkorbVerteilung.TextX = textX;
				tempDistanzkorbVerteilung.TextY = textY;
				#region Faktoren einstellen.
				tempDistanzkorbVerteilung.Bauteilfaktor = allDistanzkorbVerteilungen[dvIndex].VerteilungsElement.GetVerteilungsElement(0).Bauteilfaktor;
				tempDistanzkorbVerteilung.Verlegefaktor = allDistanzkorbVerteilungen[dvIndex].VerteilungsElement.GetVerteilungsElement(0).Verlegefaktor;
				#endregion Faktoren einstellen.
				tempDistanzkorbVerteilung.TextZeichnungsElemente = tempDistanzkorbVerteilung.ErstelleDistanzKorbText( textX, textY);

				// Die Verteilung wird in verschiedene Listen aufgeteilt.
				if ( tempDistanzkorbVerteilung.Name.EndsWith("_OX"))
					uKorbListeObenX.Add(tempDistanzkorbVerteilung);
				if ( tempDistanzkorbVerteilung.Name.EndsWith("_OY"))
					uKorbListeObenY.Add(tempDistanzkorbVerteilung);
				if ( tempDistanzkorbVerteilung.Name.EndsWith("_UX"))
					uKorbListeUntenX.Add(tempDistanzkorbVerteilung);
				if ( tempDistanzkorbVerteilung.Name.EndsWith("_UY"))
					uKorbListeUntenY.Add(tempDistanzkorbVerteilung);

				bool exists = false;
				foreach( int i in this.positionierung.ObjektTabelle.Values) {
					// Spacer distributions also register their position only if it is not yet in
					// the table.
					if ( tempDistanzkorbVerteilung.Position.Equals(i)) {
						exists = true;
						break;
					}
				}
				if ( !exists) {
					this.positionierung.AddObject( tempDistanzkorbVerteilung.Clone());
				}
			} // Ende der Schleife für das Einlesen der verschiedenen Distanzkorbverteilungen.
			#endregion Extrahieren der Verteilungsdaten der DistanzkorbVerteilung-Elemente.
		}

		/// <summary>
		/// Diese Funktion erstellt die Darstellung der Matte für die Anzeige im Mouse-Drag-Event.
		/// Αυτή η λειτουργία δημιουργεί την απεικόνιση της δανεικής για την εμφάνιση της Mouse-Drag-Event.
		/// </summary>
		/// <param name="me">Das Rahmenelement.
		/// Το στοιχείο πλαισίου.</param>
		/// <param name="x">Die x-Startkoordinate.
		/// Το x εκκίνησης συντεταγμένη.</param>
		/// <param name="y">Die y-Startkoordinate.
		/// Το y-αφετηρίας συντεταγμένη.</param>
		/// <param name="pos">Die Referenz-Position der Matten.
		/// Η αναφορά της θέσης των χαλιών.</param>
		/// <param name="winkel">Der Winkel der Rahmenelemente.
		/// Η γωνία των στοιχείων πλαισίου.</param>
		/// <returns></returns>
		public norreRio.clsElemente ErstelleMouseMattenElemente( norviTec.clsMattenElement me, double x, double y, int pos, double winkel) {
			norreRio.clsElemente eleList = new norreRio.clsElemente();

			double tempX = x;
			double tempY = y;
			int stift = Configuration.StiftLagerMatte;

			// Type index 0 draws with the pen for undefined list mats, and every other index uses
			// the stock-mat pen, so the initial value is always overwritten.
			if ( this.emgc.SelectedTypIndex.Equals(0)) {
				stift = Configuration.StiftListenMatteUndefiniert;
			} else {
				stift = Configuration.StiftLagerMatte;
			}

			// pos picks one of 25 reference points on a 5 by 5 grid, pos = row * 5 + column. The
			// columns are at 0, LUeb, Laenge/2, Laenge - LUeb and Laenge, and the rows at 0, QUeb,
			// Breite/2, Breite - QUeb and Breite. That point is subtracted so it lands on the
			// cursor. With Laenge 5.0, LUeb 0.3 and pos 8, x shifts by 4.7 and y by QUeb. Values
			// outside 0 to 24 leave the mat unshifted.
			switch (pos) {
				case 0: break;
				case 1: tempX -= this.emgc.LUeb;break;  // 1 Obere rechte Ecke
				case 2: tempX -= 0.5 * this.emgc.Laenge; break; // 2 Obere Mitte
				case 3: tempX -= this.emgc.Laenge - this.emgc.LUeb; break;  // 3 Obere linke Ecke
				case 4: tempX -= this.emgc.Laenge; break;  // 4 Obere linke Ecke
				case 5: tempY -= this.emgc.QUeb; break; // 5 Rechte Mitte oben
				case 6: tempX -= this.emgc.LUeb; tempY -= this.emgc.QUeb; break; // 6 Zwischen Mitte oben rechts
				case 7: tempX -= 0.5 * this.emgc.Laenge; tempY -= this.emgc.QUeb; break; // 7 Zwischen Mitte oben Mitte
				case 8: tempX -= this.emgc.Laenge - this.emgc.LUeb; tempY -= this.emgc.QUeb; break; // 8 Zwischen Mitte oben links
				case 9: tempX -= 1.0 * this.emgc.Laenge; tempY -= this.emgc.QUeb; break; // 9 Zwischen Mitte oben links
				case 10: tempY -= 0.5 * this.emgc.Breite; break; // 10 Rechte Mitte
				case 11: tempX -= this.emgc.LUeb; tempY -= 0.5 * this.emgc.Breite; break; // 11 Zwischen Mitte rechts
				case 12: tempX -= 0.5 * this.emgc.Laenge; tempY -= 0.5 * this.emgc.Breite; break; // 12 Zwischen Mitte Mitte
				case 13: tempX -= this.emgc.Laenge - this.emgc.LUeb; tempY -= 0.5 * this.emgc.Breite; break; // 13 Zwischen Mitte links
				case 14: tempX -= 1.0 * this.emgc.Laenge; tempY -= 0.5 * this.emgc.Breite; break; // 14 Zwischen Mitte links
				case 15: tempY -= this.emgc.Breite - this.emgc.QUeb; break; // 15 Rechte Mitte unten
				case 16: tempX -= this.emgc.LUeb; tempY -= this.emgc.Breite - this.emgc.QUeb; break; // 16 Zwischen Mitte unten rechts
				case 17: tempX -= 0.5*me.Laenge; tempY -= this.emgc.Breite - this.emgc.QUeb; break; // 17 Zwischen Mitte unten Mitte
				case 18: tempX -= this.emgc.Laenge - this.emgc.LUeb; tempY -= this.emgc.Breite - this.emgc.QUeb; break; // 18 Zwischen Mitte unten links 
				case 19: tempX -= 1.0 * this.emgc.Laenge; tempY -= this.emgc.Breite - this.emgc.QUeb; break; // 19 Zwischen Mitte unten links
				case 20: tempY -= 1.0 * this.emgc.Breite; break; // 20 Untere rechte Ecke
				case 21: tempX -= this.emgc.LUeb; tempY -= 1.0 * this.emgc.Breite; break; // 21 Untere Mitte
				case 22: tempX -= 0.5 * this.emgc.Laenge; tempY -= 1.0 * this.emgc.Breite; break; // 22 Untere Mitte
				case 23: tempX -= this.emgc.Laenge - this.emgc.LUeb; tempY -= 1.0 * this.emgc.Breite; break; // 23 Untere linke Ecke
				case 24: tempX -= 1.0 * this.emgc.Laenge; tempY -= 1.0 * this.emgc.Breite; break; // 24 Untere linke Ecke
			}

			// Rahmenelemente zeichnen.
			norreRio.clsElement eleLinien1 = eleList.AddLinie();
			norreRio.clsElement eleLinien2 = eleList.AddLinie();
			norreRio.clsElement eleLinien3 = eleList.AddLinie();
			norreRio.clsElement eleLinien4 = eleList.AddLinie();
			norreRio.clsElement eleLinien7 = eleList.AddLinie();
			norreRio.clsElement eleLinien8 = eleList.AddLinie();
			norreRio.clsElement eleLinien9 = eleList.AddLinie();
			norreRio.clsElement eleLinien10 = eleList.AddLinie();
			norreRio.clsElement eleLinien11 = eleList.AddLinie();

			// Vektorberechnung:
			// Im Punkt0: Für Punktdarstellung = Linie in Länge 0
			eleLinien1.x0 = tempX; eleLinien1.y0 = tempY;
			// Im Punkt1:
			eleLinien1.x1 = tempX+this.emgc.Laenge; eleLinien1.y1 = tempY;
			// Stiftstil definieren:
			eleLinien1.Stift = stift;
			eleLinien1.LinienTyp = Configuration.mattenLineTyp;
			// Vektor drehen.
			calveLio.clsVektor2D.DrehePunktXY( winkel, 0, 0, ref eleLinien1.x0, ref eleLinien1.y0);
			calveLio.clsVektor2D.DrehePunktXY( winkel, 0, 0, ref eleLinien1.x1, ref eleLinien1.y1);

			// Im Punkt0: Für Punktdarstellung = Linie in Länge 0
			eleLinien2.x0 = tempX; eleLinien2.y0 = tempY+this.emgc.Breite;
			// Im Punkt1:
			eleLinien2.x1 = tempX+this.emgc.Laenge; eleLinien2.y1 = tempY+this.emgc.Breite;
			// Stiftstil definieren:
			eleLinien2.Stift = stift;
			eleLinien2.LinienTyp = Configuration.mattenLineTyp;
			// Vektor drehen.
			calveLio.clsVektor2D.DrehePunktXY( winkel, 0, 0, ref eleLinien2.x0, ref eleLinien2.y0);
			calveLio.clsVektor2D.DrehePunktXY( winkel, 0, 0, ref eleLinien2.x1, ref eleLinien2.y1);

			// Im Punkt0: Für Punktdarstellung = Linie in Länge 0
			eleLinien3.x0 = tempX; eleLinien3.y0 = tempY;
			// Im Punkt1:
			eleLinien3.x1 = tempX; eleLinien3.y1 = tempY+this.emgc.Breite;
			// Stiftstil definieren:
			eleLinien3.Stift = stift;
			eleLinien3.LinienTyp = Configuration.mattenLineTyp;
			// Vektor drehen.
			calveLio.clsVektor2D.DrehePunktXY( winkel, 0, 0, ref eleLinien3.x0, ref eleLinien3.y0);
			calveLio.clsVektor2D.DrehePunktXY( winkel, 0, 0, ref eleLinien3.x1, ref eleLinien3.y1);

			// Im Punkt0: Für Punktdarstellung = Linie in Länge 0
			eleLinien4.x0 = tempX+this.emgc.Laenge; eleLinien4.y0 = tempY;
			// Im Punkt1:
			eleLinien4.x1 = tempX+this.emgc.Laenge; eleLinien4.y1 = tempY+this.emgc.Breite;
			// Stiftstil definieren:
			eleLinien4.Stift = stift;
			eleLinien4.LinienTyp = Configuration.mattenLineTyp;
			// Vektor drehen.
			calveLio.clsVektor2D.DrehePunktXY( winkel, 0, 0, ref eleLinien4.x0, ref eleLinien4.y0);
			calveLio.clsVektor2D.DrehePunktXY( winkel, 0, 0, ref eleLinien4.x1, ref eleLinien4.y1);

			// Im Punkt0: Für Punktdarstellung = Linie in Länge 0
			eleLinien7.x0 = tempX;
			eleLinien7.y0 = tempY + this.emgc.QUeb;
			// Im Punkt1:
			eleLinien7.x1 = tempX + this.emgc.Laenge;
			eleLinien7.y1 = tempY + this.emgc.QUeb;
			// Stiftstil definieren:
			eleLinien7.Stift = stift;
			eleLinien7.LinienTyp = Configuration.previewMattenLineTyp;
			// Vektor drehen.
			calveLio.clsVektor2D.DrehePunktXY( winkel, 0, 0, ref eleLinien7.x0, ref eleLinien7.y0);
			calveLio.clsVektor2D.DrehePunktXY( winkel, 0, 0, ref eleLinien7.x1, ref eleLinien7.y1);

			// Im Punkt0: Für Punktdarstellung = Linie in Länge 0
			eleLinien8.x0 = tempX;
			eleLinien8.y0 = tempY + this.emgc.Breite - this.emgc.QUeb;
			// Im Punkt1:
			eleLinien8.x1 = tempX + this.emgc.Laenge;
			eleLinien8.y1 = tempY + this.emgc.Breite - this.emgc.QUeb;
			// Stiftstil definieren:
			eleLinien8.Stift = stift;
			eleLinien8.LinienTyp = Configuration.previewMattenLineTyp;
			// Vektor drehen.
			calveLio.clsVektor2D.DrehePunktXY( winkel, 0, 0, ref eleLinien8.x0, ref eleLinien8.y0);
			calveLio.clsVektor2D.DrehePunktXY( winkel, 0, 0, ref eleLinien8.x1, ref eleLinien8.y1);

			// Im Punkt0: Für Punktdarstellung = Linie in Länge 0
			eleLinien9.x0 = tempX + this.emgc.LUeb;
			eleLinien9.y0 = tempY;
			// Im Punkt1:
			eleLinien9.x1 = tempX + this.emgc.LUeb;
			eleLinien9.y1 = tempY + this.emgc.Breite;
			// Stiftstil definieren:
			eleLinien9.Stift = stift;
			eleLinien9.LinienTyp = Configuration.previewMattenLineTyp;
			// Vektor drehen.
			calveLio.clsVektor2D.DrehePunktXY( winkel, 0, 0, ref eleLinien9.x0, ref eleLinien9.y0);
			calveLio.clsVektor2D.DrehePunktXY( winkel, 0, 0, ref eleLinien9.x1, ref eleLinien9.y1);

			// Im Punkt0: Für Punktdarstellung = Linie in Länge 0
			eleLinien10.x0 = tempX + this.emgc.Laenge - this.emgc.LUeb;
			eleLinien10.y0 = tempY;
			// Im Punkt1:
			eleLinien10.x1 = tempX + this.emgc.Laenge - this.emgc.LUeb;
			eleLinien10.y1 = tempY + this.emgc.Breite;
			// Stiftstil definieren:
			eleLinien10.Stift = stift;
			eleLinien10.LinienTyp = Configuration.previewMattenLineTyp;
			// Vektor drehen.
			calveLio.clsVektor2D.DrehePunktXY( winkel, 0, 0, ref eleLinien10.x0, ref eleLinien10.y0);
			calveLio.clsVektor2D.DrehePunktXY( winkel, 0, 0, ref eleLinien10.x1, ref eleLinien10.y1);

			// Referenzpunkt der diagonalen Acse.
			if ( !this.emgc.DiagonaleUmkehren) {
				eleLinien11.x0 = tempX;
				eleLinien11.y0 = tempY + this.emgc.Breite;
				eleLinien11.x1 = tempX + this.emgc.Laenge;
				eleLinien11.y1 = tempY;
			} else {
				eleLinien11.x0 = tempX;
				eleLinien11.y0 = tempY;
				eleLinien11.x1 = tempX + this.emgc.Laenge;
				eleLinien11.y1 = tempY + this.emgc.Breite;
			}
			// Stiftstil definieren:
			eleLinien11.Stift = stift;
			eleLinien11.LinienTyp = Configuration.previewMattenLineTyp;
			// Vektor drehen.
			calveLio.clsVektor2D.DrehePunktXY( winkel, 0, 0, ref eleLinien11.x0, ref eleLinien11.y0);
			calveLio.clsVektor2D.DrehePunktXY( winkel, 0, 0, ref eleLinien11.x1, ref eleLinien11.y1);

			// Das erste und das letzte Element anklicken.
			eleList.StartElement = 0;
			eleList.EndeElement = eleList.EleModell.Count - 1;

			return eleList;
		}

		/// <summary>
		/// Erstellt die Darstellung der FEM-Gitter für die Anzeige im Mouse-Drag-Event.
		/// Δημιουργεί την απεικόνιση του πλέγματος FEM για την εμφάνιση της Mouse-Drag-Event.
		/// </summary>
		/// <param name="fem">Das FEM-Element für die Darstellung.</param>
		/// <returns></returns>
		private norreRio.clsElemente ErstelleMouseFemElemente( norviTec.clsFemElement fem) {
			norreRio.clsElemente eleList = new norreRio.clsElemente();
			// For an element without nodes the minimums stay at MaxValue, but no lines are drawn.
			double minX = Double.MaxValue;
			double minY = Double.MaxValue;
			// Niedrigsten Wert für X und Y finden.
			for ( int i = 0; i < fem.GetAnzahlElemente(); i++) {
				if ( fem.GetFemElement(i).x < minX) {
					minX = fem.GetFemElement(i).x;
				}
				if ( fem.GetFemElement(i).y < minY) {
					minY = fem.GetFemElement(i).y;
				}
			}

			// Zeichnet die FEM-Punkte und erstellt FEM-Matrix.
			norreRio.clsEleLinie linienFemNet = null;
			for ( int i = 0; i < fem.GetAnzahlElemente(); i++) {
				// Netzlinie des FEM-Netzes.
				linienFemNet = eleList.AddLinie();
				// Each node becomes a cross of two strokes of 0.2 file units, scaled by Faktor.
				// The cross is shifted so the lowest x and y of all nodes sit at the origin, then
				// rotated by figc.Winkel. With Faktor 1000 each stroke is 200 long.
				linienFemNet.x0 = ( fem.GetFemElement(i).x - minX - 0.1) * this.figc.Faktor;
				linienFemNet.y0 = ( fem.GetFemElement(i).y - minY) * this.figc.Faktor;
				linienFemNet.x1 = ( fem.GetFemElement(i).x - minX + 0.1) * this.figc.Faktor;
				linienFemNet.y1 = ( fem.GetFemElement(i).y - minY) * this.figc.Faktor;

				// Element drehen.
				calveLio.clsVektor2D.DrehePunktXY( this.figc.Winkel, 0, 0, ref linienFemNet.x0, ref linienFemNet.y0);
				calveLio.clsVektor2D.DrehePunktXY( this.figc.Winkel, 0, 0, ref linienFemNet.x1, ref linienFemNet.y1);

				linienFemNet.Stift = Configuration.StiftFemNetz;
				linienFemNet.LinienTyp = Configuration.LineTypeDurchgehend;

				linienFemNet = eleList.AddLinie();
				linienFemNet.x0 = ( fem.GetFemElement(i).x - minX) * this.figc.Faktor;
				linienFemNet.y0 = ( fem.GetFemElement(i).y - minY - 0.1) * this.figc.Faktor;
				linienFemNet.x1 = ( fem.GetFemElement(i).x - minX) * this.figc.Faktor;
				linienFemNet.y1 = ( fem.GetFemElement(i).y - minY + 0.1) * this.figc.Faktor;

				// Element drehen.
				calveLio.clsVektor2D.DrehePunktXY( this.figc.Winkel, 0, 0, ref linienFemNet.x0, ref linienFemNet.y0);
				calveLio.clsVektor2D.DrehePunktXY( this.figc.Winkel, 0, 0, ref linienFemNet.x1, ref linienFemNet.y1);
				linienFemNet.Stift = Configuration.StiftFemNetz;
				linienFemNet.LinienTyp = Configuration.LineTypeDurchgehend;
			} // Ende der Schleife für die FEM-Matrixelemente

			// Das erste und das letzte Element anklicken.
			eleList.StartElement = 0;
			// The range spans both strokes of every node, 2 * node count elements in total.
			eleList.EndeElement = eleList.EleModell.Count - 1;

			return eleList;
		}

		/// <summary>
		/// Erstellt ein einfaches Symbol zur Darstellung der Mattenübernahme auf die Zeichnung.
		/// Λειτουργία που δημιουργεί ένα απλό εικονίδιο στο οποίο αντικατοπτρίζονται τα χαλιά-Παράδοση της ζωγραφικής.
		/// </summary>
		/// <returns></returns>
		private norreRio.clsElemente UebernehmeReiheMouseElemente() {
			norreRio.clsElemente elements = new norreRio.clsElemente();

			norreRio.clsElement circleElement = elements.AddKreis();
			circleElement.x0 = 0.01;
			circleElement.y0 = -0.01;
			( (norreRio.clsEleKreis)circleElement).Radius = 0.3;
			circleElement.Stift = Configuration.StiftLagerMatte;
			circleElement.LinienTyp = Configuration.LineTypeDurchgehend;

			// Das erste und das letzte Element anklicken.
			elements.StartElement = 0;
			// Only the circle is in the list, so start and end are both 0.
			elements.EndeElement = elements.EleModell.Count - 1;

			return elements;
		}

		#region Lagermatten

		/// <summary>
		/// Gibt die Namen der Lagermatten zurück.
		/// </summary>
		public string[] GetLagerMattenNames() {
			// The names keep the order of lagerMatten, so an index into this array matches an
			// index into that list.
			string[] sArray = new string[this.lagerMatten.Count];
			for ( int i = 0; i < sArray.Length; i++) {
				norviTec.clsMattenElement m = lagerMatten[i];
				sArray[i] = m.MattenName;
			}
			return sArray;
		}
		#endregion Lagermatten

		#region Spezialmatten
		/// <summary>
		/// Stellt die Spezialmatten dar aus dem aktuellem Projekt dar.
		/// Αντιπροσωπεύει τα μαξιλάρια ειδικός από το τρέχον έργο.
		/// </summary>
		public string[] GetSpezialMattenNames() {
			string[] sArray;
			// The array is never empty. Without list mats it holds a single placeholder entry.
			if ( this.listenMatten.Count == 0) {
				sArray = new string[1];
				sArray[0] = "";
			} else {
				sArray = new string[this.listenMatten.Count];
				int x = 0;
				foreach( clsMattenElement m in this.listenMatten) {
					sArray[x] = m.MattenName;
					x++;
				}
			}
			return sArray;
		}
		#endregion Spezialmatten

		#region FormMatten

		/// <summary>
		/// Extrahiert die Lagermattendaten der angegebenen rwt-Datei. Gibt null zurück, wenn ein Fehler aufgetreten ist.
		/// Εξάγει τα δεδομένα από το prefabricated στρώμα που το καθορισμένο αρχείο rwt. Μηδέν Καθιστά αν ένα σφάλμα έχει προκύψει.
		/// </summary>
		/// <param name="rwt">RuwaTec-Object /missing.
		/// RuwaTec-Object /δεν υπάρχει.</param>
		/// <returns>List containing matten from Lagermatte-File.
		/// Ο κατάλογος των υφασμάτων έχουν αυτό από το prefabricated-File δεδομένων.</returns>
		private List<norviTec.clsMattenElement> GetLagerMatten( norviTec.clsObvozoTec rwt) {
			// The file name is resolved against the application's startup folder. On a read error
			// a message is shown and null is returned, so callers must check for null.
			norviTec.ResultObvozoLesen rrl = rwt.LeseObvozoTec(Path.Combine( Application.StartupPath, lagerMattenFileName));
			if ( rrl.ErrorLesen == 0) {
				List<norviTec.clsMattenElement> lagermatten1 = new List<clsMattenElement>();
				int anzahlMatten = rrl.AnzahlMatte;
				for ( int i = 0; i < anzahlMatten; i++) {
					// Lagermatten aus der Datei extrahieren.
					var matte = new norviTec.clsMattenElement();
					rwt.GetMatte( i, matte);
					// The mat is generated from its own name before it is flagged.
					matte.GeneriereArtecMatte( matte.MattenName);
					// Every entry read from this file is flagged as a stock mat.
					matte.Lagermatte = true;
					lagermatten1.Add( matte);
				}
				return lagermatten1;
			} else {
				MessageBox.Show( "Die folgende Datei konnte nicht gelesen werde:\n\n" + lagerMattenFileName,
					"Datei nicht gefunden!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return null;
			}
		}

		/// <summary>
		/// Extrahiert die Formmattendaten der angegebenen rwt-Datei. Gibt null zurück, wenn ein Fehler aufgetreten ist.
		/// Εξάγει πρεσαρμοσμένη ματάκια του συγκεκριμένου αρχείου για rwt. Μηδέν Καθιστά αν ένα σφάλμα έχει προκύψει.
		/// </summary>
		/// <param name="rwt">RuwaTec-Object /missing.
		/// RuwaTec-Object /δεν υπάρχει.</param>
		/// <returns>List containing matten from Formmatte-File.
		/// Λίστα με ματάκια από το Formmatte-File.</returns>
		private List<norviTec.clsMattenElement> GetFormMatten( norviTec.clsObvozoTec rwt) {
			norviTec.ResultObvozoLesen rrl = rwt.LeseObvozoTec( Path.Combine( Application.StartupPath, formMattenFileName));
			if ( rrl.ErrorLesen == 0) {
				List<clsMattenElement> fassonmatten = new List<clsMattenElement>();
				int anzahlMatten = rrl.AnzahlMatte;
				for ( int i = 0; i < anzahlMatten; i++) {
					// Formmatten aus der Datei extrahieren.
					norviTec.clsMattenElement matte = new norviTec.clsMattenElement();
					rwt.GetMatte( i, matte);
					// Only mats with Anschlusssystem set are returned, and all others in the file
					// are dropped.
					if ( matte.Anschlusssystem) {
						fassonmatten.Add( matte);
					}
				}
				return fassonmatten;
			} else {
				MessageBox.Show( "Die folgende Datei konnte nicht gelesen werde:\n\n" + formMattenFileName,
					"Datei nicht gefunden!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return null;
			}
		}
		#endregion FormMatten
		#endregion Methoden
	}
}
