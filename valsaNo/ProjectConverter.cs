/*
 * Converts a wall project between the editor's model (Projekt, Wand, Matte) and the clsObvozoTec
 * exchange structure, in both directions. The constructor takes the form's current project and
 * creates an empty clsObvozoTec. ConvertRuwaWandToRuwaTec then rebuilds that structure from the
 * project by passing each wall's geometry, mat distributions and connection mats through the
 * private converters. The ruwaTec field is shared state: ConvertToClsGeometrie reads geometry
 * index 0 from it, and ConvertRuwaTecToRuwaWand reads whatever it last held. Bar coordinates are
 * divided by 1000 on the way out and multiplied by 1000 on the way back.
 */
using System;
using System.Collections.Generic;
using alraNor;
using norviTec;
using norreRio;
using calveLio;
using alraNor.Anschluesse;

namespace valsaNo
{
	public class ProjectConverter
	{
		#region Variablen
		/// <summary>
		/// Main form. It supplies the current project, the selected mats used to mark distribution
		/// entries, and the draw elements that become wall geometry.
		/// </summary>
		Form1 mf;
		Projekt projektIn;
		/// <summary>
		/// Project read by ConvertRuwaWandToRuwaTec. The reference is taken once at construction,
		/// so if the form later switches CurrentProjekt, this field still refers to the earlier
		/// project.
		/// </summary>
		Projekt projekt;
		/// <summary>
		/// Exchange structure built by ConvertRuwaWandToRuwaTec and read by ConvertToClsGeometrie
		/// and ConvertRuwaTecToRuwaWand. Until the first conversion it is the empty instance
		/// created in the constructor.
		/// </summary>
		clsObvozoTec ruwaTec;
		#endregion

		public ProjectConverter(Form1 mf)
		{
			this.mf = mf;
			projekt = mf.CurrentProjectElements.CurrentProjekt;
			projektIn = (Projekt)mf.CurrentProjectElements.CurrentProjekt.Clone();
			ruwaTec   = new clsObvozoTec();
		}

		#region Konvertierungsroutinen

		public clsObvozoTec ConvertRuwaWandToRuwaTec()
		{
			// A fresh instance is created first, so a second call does not add to entries from the
			// previous run. The project header is added before any wall.
			ruwaTec = new clsObvozoTec();
			ruwaTec.AddProjekt(ConvertToClsProjekt(projekt));
			foreach (Wand wand in projekt.Waende)
			{
				// Every entry for a wall is added BauteilFaktor times. For example, a factor of 3
				// adds three geometries and three copies of each distribution, while a factor of 0
				// or less leaves the wall out entirely.
				for (int b=0;b<wand.BauteilFaktor;b++)

				{
					//Wand-Geometrie übertragen
					ruwaTec.AddGeometrie(ConvertToClsGeometrie(wand));
					//Standardmattenliste in Projekt übernehmen
					foreach (Matte matte in wand.MattenWandListeGesamt)
					{
						// Each standard mat adds its own distribution entry without any duplicate
						// check; only the mat definitions below are deduplicated.
						clsVerteilungsElement verteilungstmp = ConvertToClsVerteilungsElement(matte);
						ruwaTec.AddVerteilung(verteilungstmp);
						clsMattenElement matteStandard = ConvertMatteToClsMattenElement(matte);
						bool schonEnthalten = false;
						// Linear scan over every stored mat using IstGleich. It does not stop at
						// the first match; the flag only records whether any stored mat is equal.
						for (int i = 0; i < ruwaTec.AnzahlMatte(); i++)
						{
							clsMattenElement tmpMatte = new clsMattenElement();
							ruwaTec.GetMatte(i,tmpMatte);
							if (tmpMatte.IstGleich(matteStandard))
							{
								schonEnthalten=true;
							}
						}
						if (!schonEnthalten)
						{
							ruwaTec.AddMatte(matteStandard);
						}
					
					}
				
					//Anschluesse des Wandbauteils übernehmen
					foreach (AnschlussBereich ab in wand.WandAnschlussBereiche)
					{
						//Anschlüsse in AnschlussbereichWand 
						foreach (Anschluss anschluss in ab.Anschluesse)
						{
							if (anschluss is MattenAnschluss)
							{
								MattenAnschluss ma = (MattenAnschluss)anschluss;
								// Connection elements that are not a Matte are skipped.
								foreach (object ob in ((Anschluss)ma).AnschlussElemente)
								{
									if (ob is Matte)
									{
										Matte m =(Matte)ob;
										clsMattenElement matteAnschluss = ConvertMatteToClsMattenElement(m);
										bool schonEnthalten = false;
										for (int i = 0; i < ruwaTec.AnzahlMatte(); i++)
										{
											clsMattenElement tmpMatte = new clsMattenElement();
											ruwaTec.GetMatte(i,tmpMatte);
											if (tmpMatte.IstGleich(matteAnschluss))
											{
												schonEnthalten=true;
											}
										}
										if (!schonEnthalten)
										{
											ruwaTec.AddMatte(matteAnschluss);
										}
									}
						}
									//Verlegeliste in ruwaTec schreiben
									foreach (Matte m in ma.VerlegteElemente.Keys)
									{
										// Each key mat's list of placed copies becomes one
										// distribution entry, and every copy gets the key's
										// position number. For example, a key with PositionsNummer
										// 4 and three placed mats gives one entry with three
										// elements, all at position 4.
										List<Matte>  liste  = ma.VerlegteElemente[m];
										int posIndex = m.PositionsNummer;
										clsVerteilungsElement verlegeElement = ConvertToClsVerteilungsElement(liste, posIndex);
										ruwaTec.AddVerteilung(verlegeElement);
									}
							}
							// Checked independently of the MattenAnschluss branch. A reinforcement
							// connection is added as a mat without the IstGleich scan, so it
							// appears once per connection and once per BauteilFaktor pass.
							if (anschluss is BewehrungsAnschluss)
							{
								BewehrungsAnschluss ba = (BewehrungsAnschluss)anschluss;
								clsMattenElement bewehrungsAnschluss = ConvertBewehrungsAnschlussToClsMattenElement(ba);
								ruwaTec.AddMatte(bewehrungsAnschluss);
							}
				
						}
					}
			
					//Anschluesse des Deckenbauteils übernehmen
					//Mattenanschluss
					if (wand.DeckenAnschluss is MattenAnschluss)
					{
						// The ceiling connection is handled like a wall-side mat connection:
						// unique mats are added, then one distribution is added per placed-mat
						// list. Other ceiling connection kinds add nothing here.
						MattenAnschluss ma = (MattenAnschluss)wand.DeckenAnschluss;
						foreach (object ob in ((Anschluss)ma).AnschlussElemente)
						{
							if (ob is Matte)
							{
								Matte m =(Matte)ob;
								clsMattenElement matteAnschluss = ConvertMatteToClsMattenElement(m);
								bool schonEnthalten = false;
								for (int i = 0; i < ruwaTec.AnzahlMatte(); i++)
								{
									clsMattenElement tmpMatte = new clsMattenElement();
									ruwaTec.GetMatte(i,tmpMatte);
									if (tmpMatte.IstGleich(matteAnschluss))
									{
										schonEnthalten=true;
									}
								}
								if (!schonEnthalten)
								{
									ruwaTec.AddMatte(matteAnschluss);
								}
							}
						}
						//Verlegeliste in ruwaTec schreiben
						foreach (Matte m in ma.VerlegteElemente.Keys)
						{
							List<Matte>  liste  = ma.VerlegteElemente[m];
							int posIndex = m.PositionsNummer;
							clsVerteilungsElement verlegeElement = ConvertToClsVerteilungsElement(liste, posIndex);
							ruwaTec.AddVerteilung(verlegeElement);
						}
					}

				}
			}
			// Returns the same instance that is stored in the ruwaTec field.
			return ruwaTec;
		}
		/// <summary>
		/// Copies header fields one to one. The only transformation is MitKranwagen: true becomes
		/// the bool's text ("True") and false becomes an empty string, which matches the length
		/// test in ConvertClsProjektToProjekt.
		/// </summary>
		public clsProjekt ConvertToClsProjekt(Projekt projekt)
		{
			clsProjekt ruwaTecProjekt = new clsProjekt();
			ruwaTecProjekt.ProjektAuftragsNr = projekt.AuftragsNummer;
			ruwaTecProjekt.ProjektBaustelle = projekt.Baustelle;
			ruwaTecProjekt.ProjektBauteil = projekt.Bauteil;
			ruwaTecProjekt.ProjektDatum = projekt.Datum;
			ruwaTecProjekt.ProjektGez = projekt.Gez;
			ruwaTecProjekt.ProjektHaendler = projekt.Haendler;
			ruwaTecProjekt.ProjektIngenieur1 = projekt.Ing1;
			ruwaTecProjekt.ProjektIngenieur2 = projekt.Ing2;
			ruwaTecProjekt.ProjektIngenieur3 = projekt.Ing3;
			ruwaTecProjekt.ProjektIngenieur4 = projekt.Ing4;
			ruwaTecProjekt.ProjektKontr = projekt.Kontrolleur;
			ruwaTecProjekt.ProjektLiefertermin = projekt.Liefertermin;
			ruwaTecProjekt.ProjektListeNr = projekt.ListeNr;
			if (projekt.MitKranwagen)
			{
				ruwaTecProjekt.ProjektMitKranwagen = projekt.MitKranwagen.ToString();
			}
			else
			{
				ruwaTecProjekt.ProjektMitKranwagen = "";
			}
			ruwaTecProjekt.ProjektName = projekt.Bezeichnung;
			ruwaTecProjekt.ProjektObjekt1 = projekt.Objekt1;
			ruwaTecProjekt.ProjektObjekt2 = projekt.Objekt2;
			ruwaTecProjekt.ProjektSeite = projekt.Seite;
			ruwaTecProjekt.ProjektUnternehmer1 = projekt.Unternehmer1;
			ruwaTecProjekt.ProjektUnternehmer2 = projekt.Unternehmer2;
			ruwaTecProjekt.ProjektUnternehmer3 = projekt.Unternehmer3;
			ruwaTecProjekt.ProjektVerlegeplan = projekt.VerlegePlan;

			return ruwaTecProjekt;
		}
		private MatteObvozo ConvertMattenStab(MattenStab mattenStab)
		{
			MatteObvozo mr;
			mr = new MatteObvozo();
			mr.Durchmesser = mattenStab.Durchmesser.ToString();
			//Werte in m umrechnen, da Projektdaten in Umgebung in mm angelegt werden
			mr.Anfang = mattenStab.Anfang/1000;
			mr.Laenge = mattenStab.Laenge/1000;
			mr.Distanz = mattenStab.Lage/1000;

			// The mapping is crossed: a Laengsstab sets Querstab to true and a Querstab sets it to
			// false, mirrored in ConvertMatteRuwaToMattenStab. Other bar types leave Querstab at
			// its default.
			if (mattenStab.Typ == StabTyp.Laengsstab)
			{
				mr.Querstab = true;
			}
			else if (mattenStab.Typ == StabTyp.Querstab)
			{
				mr.Querstab = false;
			}
			return mr;
		}
		/// <summary>
		/// Bend values are copied without the divide-by-1000 scaling that bars get; Position maps
		/// to Distanz.
		/// </summary>
		private Kantung ConvertMattenBiegungToKantung(MattenBiegung biegung)
		{
			Kantung kantung = new Kantung();
			kantung.Anfang = biegung.Anfang;
			kantung.Laenge = biegung.Laenge;
			kantung.Distanz = biegung.Position;
			kantung.Winkel = biegung.BiegeWinkel;
			return kantung;
		}
		private clsVerteilungsElement ConvertToClsVerteilungsElement(Matte matte)
		{
			// The reference point is shifted by 90 degrees and by one mat width. For example,
			// ZRotation 0, AnsichtX 500 and Breite 2300 give an angle of 90 and an xPunkt of 2800,
			// while yPunkt stays AnsichtY.
			double winkel = matte.ZRotation + 90;
			double xPunk = matte.AnsichtX + matte.Breite;
			double yPunk = matte.AnsichtY;
			clsVerteilungsElement ve = new clsVerteilungsElement();
			ve.Winkel = winkel;
			VerteilungObvozo vr;
			vr = new VerteilungObvozo();
			vr.Breite = matte.Breite;
			vr.Laenge = matte.Laenge;
			vr.Position = matte.PositionsNummer;
			vr.xPunkt = xPunk;
			vr.yPunkt = yPunk;
			vr.Verlegefaktor = matte.Verlegefaktor;
			vr.PosBezeichnung = matte.PositionsBezeichnung;
			// Markiert is only ever set to true here; unselected mats keep the default of
			// VerteilungObvozo.
			if (mf.SelectedMatten.Contains(matte))
				vr.Markiert=true;
			ve.AddVerteilungsElement(vr);
			return ve;
		}
		private clsVerteilungsElement ConvertToClsVerteilungsElement(List<Matte> matten, int pos)
		{
			clsVerteilungsElement ve = new clsVerteilungsElement();
			foreach (Matte matte in matten)
			{
				double winkel = matte.ZRotation + 90;
				double xPunk = matte.AnsichtX + matte.Breite;
				double yPunk = matte.AnsichtY;
				// Winkel is overwritten on each pass, so the entry ends with the angle of the last
				// mat in the list. An empty list leaves Winkel unset and adds no elements.
				ve.Winkel = winkel;
				VerteilungObvozo vr;
				vr = new VerteilungObvozo();
				vr.Breite = matte.Breite;
				vr.Laenge = matte.Laenge;
				vr.Position = (pos);
				vr.xPunkt = xPunk;
				vr.yPunkt = yPunk;
				vr.Verlegefaktor = matte.Verlegefaktor;
				vr.PosBezeichnung = matte.PositionsBezeichnung;
				if (mf.SelectedMatten.Contains(matte))
					vr.Markiert=true;
				ve.AddVerteilungsElement(vr);
			}
			return ve;
		}
		public clsMattenElement ConvertMatteToClsMattenElement(Matte matte)
		{
			clsMattenElement ruwaTecMatte = new clsMattenElement();
			ruwaTecMatte.Breite     = matte.Breite;
			ruwaTecMatte.Laenge     = matte.Laenge;
			ruwaTecMatte.MattenName = matte.Bezeichnung;
			ruwaTecMatte.Position   = matte.PositionsNummer;
			ruwaTecMatte.UeLaengs   = matte.MindestUebergreifungLaengs;
			ruwaTecMatte.UeQuer     = matte.MindestUebergreifungQuer;
			// Sets at most one of the three kind flags. Any other MattenArt leaves all three at
			// their defaults, and ConvertClsMattenElementToMatte reads the flags back in the same
			// order.
			if (matte.MattenArt == MattenArt.LAGERMATTE)
				ruwaTecMatte.Lagermatte = true;
			else if (matte.MattenArt == MattenArt.SPEZIALMATTE)
				ruwaTecMatte.Listenmatte = true;
			else if (matte.MattenArt == MattenArt.FORWA2000)
				ruwaTecMatte.Anschlusssystem = true;
			foreach (MattenStab stab in matte.MattenStaebe)
			{
				MatteObvozo r = ConvertMattenStab(stab);
				ruwaTecMatte.AddMattenElement(r);
			}

			// Cross bends are flagged with BiegungLD true and longitudinal bends with false; this
			// flag is the only thing that tells the two lists apart afterwards.
			foreach (MattenBiegung biegung in matte.QuerBiegungen)
			{
				Kantung ka = ConvertMattenBiegungToKantung(biegung);
				ka.BiegungLD=true;
				ruwaTecMatte.AddKantung(ka);
			}
			foreach (MattenBiegung biegung in matte.LaengsBiegungen)
			{
				Kantung ka = ConvertMattenBiegungToKantung(biegung);
				ka.BiegungLD=false;
				ruwaTecMatte.AddKantung(ka);
			}
			// Called once, after every bar and bend has been added.
			ruwaTecMatte.CheckMattenElemente();	

			return ruwaTecMatte;
		}
		private clsMattenElement ConvertBewehrungsAnschlussToClsMattenElement(BewehrungsAnschluss ba)
		{
			clsMattenElement ruwaTecMatte = new clsMattenElement();
			ruwaTecMatte.AnschlussEBEA = true;
			ruwaTecMatte.MattenName = ba.ElementBezeichnung;
			// No mat dimensions are written for a reinforcement connection; the two counts from
			// the connection are stored in the Laenge and Breite fields instead.
			ruwaTecMatte.Laenge     = ba.GetAnzahl125er();
			ruwaTecMatte.Breite     = ba.GetAnzahl80er();   		
			return ruwaTecMatte;
		}
		public clsGeometrieElement ConvertToClsGeometrie(Wand wand)
		{
			clsGeometrieElement geo = new clsGeometrieElement();
			// The element starts from whatever the current ruwaTec returns for geometry index 0,
			// so the result depends on the field's state when this is called.
			ruwaTec.GetGeometrie(0,geo);
			geo.GeometrieName = wand.Bezeichnung;

			// Reads every draw element of the form, not elements tied to the given wall; only the
			// name comes from the wall. Only elements whose tag equals 1000 are converted.
			foreach (clsElement tmpElement in mf.AllDrawElements.EleModell)
			{
				if (tmpElement.tag.Equals(1000) )
				{
					if (tmpElement.lw == ElementTyp.Linie)
					{
						GeometrieObvozo gr;
						gr = new GeometrieObvozo();
						clsEleLinie tmpLinie = (clsEleLinie)tmpElement;
						gr.xAnfang = tmpLinie.x0;
						gr.yAnfang = tmpLinie.y0;
						gr.xEnde   = tmpLinie.x1;
						gr.yEnde   = tmpLinie.y1;
						geo.AddGeometrieElement(gr);
					}
					// A full circle is split into two arcs, 0 to 180 and 180 to 360.
					// Bogen2Ausbuchtung writes the endpoints and the bulge value a through the ref
					// arguments.
					if (tmpElement.lw == ElementTyp.Kreis)
					{
						clsEleKreis tmpKreis = (clsEleKreis)tmpElement;
						double x0 = tmpKreis.x0;
						double y0 = tmpKreis.y0;
						double x1 = tmpKreis.x1;
						GeometrieObvozo gr1;
						gr1 = new GeometrieObvozo();
						clsVektor2D.Bogen2Ausbuchtung(tmpKreis.x0,tmpKreis.y0,tmpKreis.x1,0,180,0,ref gr1.x0,ref gr1.y0,ref gr1.x1,ref gr1.y1,ref gr1.a);
						geo.AddGeometrieElement(gr1);

						GeometrieObvozo gr2;
						gr2 = new GeometrieObvozo();
						clsVektor2D.Bogen2Ausbuchtung(tmpKreis.x0,tmpKreis.y0,tmpKreis.x1,180,360,0,ref gr2.x0,ref gr2.y0,ref gr2.x1,ref gr2.y1,ref gr2.a);
						geo.AddGeometrieElement(gr2);
					}
					if (tmpElement.lw == ElementTyp.Bogen)
					{
						clsEleBogen tmpBogen = (clsEleBogen)tmpElement;
						double x0 = tmpBogen.x0;
						double y0 = tmpBogen.y0;
						double x1 = tmpBogen.x1;
						double y1 = tmpBogen.y1;
						double z1 = tmpBogen.z1;
						GeometrieObvozo gr;
						gr = new GeometrieObvozo();
						// An arc becomes a single element; its y1 and z1 values are passed in the
						// argument positions where the circle branch passes its angles.
						clsVektor2D.Bogen2Ausbuchtung(tmpBogen.x0,tmpBogen.y0,tmpBogen.x1,y1,z1,0,ref gr.x0,ref gr.y0,ref gr.x1,ref gr.y1,ref gr.a);
						geo.AddGeometrieElement(gr);

					}  
				}
			}
			//Eventuelle überstehende Geoelmente
			geo.CheckGeometrieElemente();
			return (geo);
		}
		#region ruwaTec to ruwa
		/// <summary>
		/// Reads mats and distributions from the ruwaTec field, so it works on the result of the
		/// last ConvertRuwaWandToRuwaTec call, or on the empty instance if none has run.
		/// </summary>
		public void ConvertRuwaTecToRuwaWand()
		{
			List<Matte> matten = new List<Matte>();
			for (int i = 0; i < ruwaTec.AnzahlMatte(); i++)
			{
				clsMattenElement matte = new clsMattenElement();
				ruwaTec.GetMatte(i, matte);
				Matte m = new Matte();
				m = ConvertClsMattenElementToMatte(matte);
				matten.Add(m);
			}
			List<Matte> verteilung = new List<Matte>();
			for (int vcount = 0; vcount < ruwaTec.AnzahlVerteilung(); vcount ++)
			{
				clsVerteilungsElement clsVE = new clsVerteilungsElement();
				ruwaTec.GetVerteilung(vcount, clsVE);
				for (int i = 0; i < clsVE.GetAnzahlElemente(); i ++)
				{
					VerteilungObvozo vr = clsVE.GetVerteilungsElement(i);
				}

			}
		}
		public Projekt ConvertClsProjektToProjekt(clsProjekt clsProj)
		{
			Projekt ruwaWandProjekt = new Projekt();
			ruwaWandProjekt.AuftragsNummer = clsProj.ProjektAuftragsNr;
			ruwaWandProjekt.Baustelle = clsProj.ProjektBaustelle;
			ruwaWandProjekt.Bauteil = clsProj.ProjektBauteil;
			ruwaWandProjekt.Datum = clsProj.ProjektDatum;
			ruwaWandProjekt.Gez = clsProj.ProjektGez;
			ruwaWandProjekt.Haendler = clsProj.ProjektHaendler;
			ruwaWandProjekt.Ing1 = clsProj.ProjektIngenieur1;
			ruwaWandProjekt.Ing2 = clsProj.ProjektIngenieur2;
			ruwaWandProjekt.Ing3 = clsProj.ProjektIngenieur3;
			ruwaWandProjekt.Ing4 = clsProj.ProjektIngenieur4;
			ruwaWandProjekt.Kontrolleur = clsProj.ProjektKontr;
			ruwaWandProjekt.Liefertermin = clsProj.ProjektLiefertermin;
			ruwaWandProjekt.ListeNr = clsProj.ProjektListeNr;
			// Any non-empty string counts as true, so both "True" and "False" give true. The
			// string must not be null, because Length is read from it directly.
			if (clsProj.ProjektMitKranwagen.Length > 0)
			{
				ruwaWandProjekt.MitKranwagen = true;
			}
			else
			{
				ruwaWandProjekt.MitKranwagen = false;
			}
			ruwaWandProjekt.Bezeichnung = clsProj.ProjektName;
			ruwaWandProjekt.Objekt1 = clsProj.ProjektObjekt1;
			ruwaWandProjekt.Objekt2 = clsProj.ProjektObjekt2;
			ruwaWandProjekt.Seite = clsProj.ProjektSeite;
			ruwaWandProjekt.Unternehmer1 = clsProj.ProjektUnternehmer1;
			ruwaWandProjekt.Unternehmer2 = clsProj.ProjektUnternehmer2;
			ruwaWandProjekt.Unternehmer3 = clsProj.ProjektUnternehmer3;
			ruwaWandProjekt.VerlegePlan = clsProj.ProjektVerlegeplan;
			return ruwaWandProjekt;
		}
		private MattenStab ConvertMatteRuwaToMattenStab(MatteObvozo mr)
		{
			MattenStab ms;
			ms = new MattenStab();
			// Convert.ToInt32 on a string returns 0 for null and throws FormatException for text
			// that is not an integer.
			ms.Durchmesser = Convert.ToInt32(mr.Durchmesser);
			ms.Anfang = mr.Anfang*1000;
			ms.Laenge = mr.Laenge*1000;
			ms.Lage = mr.Distanz*1000;
			// Inverse of the crossed mapping in ConvertMattenStab: Querstab true gives Laengsstab.
			if (mr.Querstab) 
			{
				ms.Typ = StabTyp.Laengsstab;
			}
			else
			{
				ms.Typ = StabTyp.Querstab;
			}
			return ms;
		}
		public Matte ConvertClsMattenElementToMatte(clsMattenElement mattenElement)
		{
			Matte ruwaWandMatte = new Matte();
			ruwaWandMatte.Laenge = mattenElement.Laenge;
			ruwaWandMatte.Breite = mattenElement.Breite;
			ruwaWandMatte.Bezeichnung  = mattenElement.MattenName;
			ruwaWandMatte.PositionsNummer = mattenElement.Position;

			if (mattenElement.Lagermatte) 
				ruwaWandMatte.MattenArt = MattenArt.LAGERMATTE;
			else if (mattenElement.Listenmatte)
				ruwaWandMatte.MattenArt = MattenArt.SPEZIALMATTE;
			else if (mattenElement.Anschlusssystem)
				ruwaWandMatte.MattenArt = MattenArt.FORWA2000;
			// Existing bars of the new Matte are cleared first, so the list holds only the bars
			// read from the element. Only size, name, position, kind and bars are read back.
			ruwaWandMatte.MattenStaebe.Clear();
			for (int i = 0 ; i< mattenElement.GetAnzahlElemente(); i++ )
			{
				MatteObvozo tmpStab = mattenElement.GetMattenElement(i);
				MattenStab mattenStab = ConvertMatteRuwaToMattenStab(tmpStab);
				ruwaWandMatte.MattenStaebe.Add(mattenStab);
			}
			return ruwaWandMatte;
		}
		#endregion
		#endregion

		/// <summary>
		/// Alle Projektdaten im Projekt sind anzupassen !!
		/// </summary>
		public void ConvertProjektDaten(clsProjekt fromProject, Projekt toProject)
		{
			
			// Writes into an existing project rather than creating one, so fields not assigned
			// below keep their current values. MitKranwagen uses the same length test as
			// ConvertClsProjektToProjekt.
			toProject.AuftragsNummer  =fromProject.ProjektAuftragsNr;
			toProject.Baustelle   = fromProject.ProjektBaustelle;
			toProject.Bauteil     = fromProject.ProjektBauteil;
			toProject.Datum       = fromProject.ProjektDatum;
			toProject.Gez         = fromProject.ProjektGez;
			toProject.Haendler    = fromProject.ProjektHaendler;
			toProject.Ing1        = fromProject.ProjektIngenieur1;
			toProject.Ing2        = fromProject.ProjektIngenieur2;
			toProject.Ing3        = fromProject.ProjektIngenieur3;
			toProject.Ing4        = fromProject.ProjektIngenieur4;
			toProject.Kontrolleur = fromProject.ProjektKontr;
			toProject.Liefertermin= fromProject.ProjektLiefertermin;
			toProject.ListeNr     = fromProject.ProjektListeNr;
			if (fromProject.ProjektMitKranwagen.Length > 0)
			{
				toProject.MitKranwagen = true;
			}
			else
			{
				toProject.MitKranwagen = false;
			}
			toProject.Bezeichnung     = fromProject.ProjektName;
			toProject.Objekt1     = fromProject.ProjektObjekt1;
			toProject.Objekt2     = fromProject.ProjektObjekt2;
			toProject.Seite       = fromProject.ProjektSeite;
			toProject.Unternehmer1= fromProject.ProjektUnternehmer1;
			toProject.Unternehmer2= fromProject.ProjektUnternehmer2;
			toProject.Unternehmer3= fromProject.ProjektUnternehmer3;
			toProject.VerlegePlan = fromProject.ProjektVerlegeplan;
			
		}
	}
}
