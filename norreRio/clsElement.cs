/*
 * Defines the drawing elements (line, circle, arc, text, insert, block, polygon, image, point) and
 * a list that holds them. Every element reuses the same base coordinate fields x0..z1, and each
 * subclass's constructors and properties decide what those fields mean. clsElemente appends
 * elements to an ArrayList and writes each element's list index back into its PtrArray. Block
 * import takes another list whose first entry must be a block, numbers the block, and records how
 * many elements follow it. Boolean flags are packed into the integers Bits and BitsTextMetrik.
 */
using calveLio;

namespace norreRio
{
	/// <summary>
	/// The element kind is stored in clsElement.lw. Values 1 to 9 are the ones the subclass
	/// constructors below pass to the base constructor.
	/// </summary>
	public enum ElementTyp
	{
		Linie = 1,
		Kreis = 2,
		Bogen = 3,
		Text = 4,
		Insert = 5,
		Block = 6,
		Polygon = 7,
		Bild = 8,
		Punkt = 9,
		// Drawing steps of zenviTix.uscEleView (switch labels there); no element carries them.
		LinieClip = 10,
		PolylinieDrehen = 11,
		TextDotNet = 12,
		TextMetrik = 13
	}

	public class clsElement
	{
		public double mfak = 1.0;
		public int Stift = 1;
		public int LinienTyp = 1;

		/// <summary>
		/// Each new element gets its own DMatrix(3), but Copy shares this reference with the
		/// original.
		/// </summary>
		public DMatrix mtx = new DMatrix(3);

		public ElementTyp lw;
		public int Pixelbreite;
		public int Folie;
		public double Winkel;
		public int Bits;
		public int tag;
		/// <summary>
		/// Holds the element's index in clsElemente.EleModell, written by AddElement and
		/// AddBlockElemente.
		/// </summary>
		public int PtrArray;
		public int[] Ptr2Ele;
		public double x0;
		public double y0;
		public double z0;
		public double x1;
		public double y1;
		public double z1;

		/// <summary>
		/// Bit 0 is Markiert, bit 1 NichtDarstellen and bit 2 IstBemassung. Each setter changes
		/// only its own bit: with Bits = 5, Markiert and IstBemassung read true, and setting
		/// NichtDarstellen to false leaves Bits at 5.
		/// </summary>
		public bool Markiert { get { return ((Bits & 1) != 0); } set { if (value == true) Bits |= 1; else Bits &= ~1; } }
		public bool NichtDarstellen { get { return ((Bits & 2) != 0); } set { if (value == true) Bits |= 2; else Bits &= ~2; } }
		public bool IstBemassung { get { return ((Bits & 4) != 0); } set { if (value == true) Bits |= 4; else Bits &= ~4; } }		//TCAD2013

		public clsElement(ElementTyp et)
		{
			lw = et;
		}

		/// <summary>
		/// MemberwiseClone makes a shallow copy, so reference fields such as mtx, Ptr2Ele and a
		/// polygon's arrays stay shared with the original. PtrArray keeps the original's index
		/// until the copy is added to a list.
		/// </summary>
		public clsElement Copy()
		{
			return (clsElement)MemberwiseClone();
		}
	}

	/// <summary>
	/// Start point goes in x0, y0, z0 and end point in x1, y1, z1. The 2D constructors leave both z
	/// values at 0.
	/// </summary>
	public class clsEleLinie : clsElement
	{
		public clsEleLinie() : base(ElementTyp.Linie)
		{
		}

		public clsEleLinie(double xA, double yA, double xE, double yE) : base(ElementTyp.Linie)
		{
			this.x0 = xA;
			this.y0 = yA;
			this.x1 = xE;
			this.y1 = yE;
		}

		public clsEleLinie(double xA, double yA, double zA, double xE, double yE, double zE)
			: base(ElementTyp.Linie)
		{
			this.x0 = xA;
			this.y0 = yA;
			this.z0 = zA;
			this.x1 = xE;
			this.y1 = yE;
			this.z1 = zE;
		}
	}

	/// <summary>
	/// Centre goes in x0, y0, z0 and the radius in x1, which the Radius property reads and writes.
	/// </summary>
	public class clsEleKreis : clsElement
	{
		public clsEleKreis() : base(ElementTyp.Kreis)
		{
		}

		public clsEleKreis(double xK, double yK, double Radius) : base(ElementTyp.Kreis)
		{
			this.x0 = xK;
			this.y0 = yK;
			this.x1 = Radius;
		}

		public clsEleKreis(double xK, double yK, double zK, double Radius) : base(ElementTyp.Kreis)
		{
			this.x0 = xK;
			this.y0 = yK;
			this.z0 = zK;
			this.x1 = Radius;
		}

		public double Radius { get { return x1; } set { x1 = value; } }
	}

	/// <summary>
	/// Centre goes in x0, y0, z0, radius in x1, start angle in y1 and end angle in z1, matching the
	/// three properties below.
	/// </summary>
	public class clsEleBogen : clsElement
	{
		public clsEleBogen()
			: base(ElementTyp.Bogen)
		{
		}

		public clsEleBogen(double xB, double yB, double Radius, double AWkl, double EWkl)
			: base(ElementTyp.Bogen)
		{
			this.x0 = xB;
			this.y0 = yB;
			this.x1 = Radius;
			this.y1 = AWkl;
			this.z1 = EWkl;
		}

		public clsEleBogen(double xB, double yB, double zB, double Radius, double AWkl, double EWkl)
			: base(ElementTyp.Bogen)
		{
			this.x0 = xB;
			this.y0 = yB;
			this.z0 = zB;
			this.x1 = Radius;
			this.y1 = AWkl;
			this.z1 = EWkl;
		}

		public double Radius { get { return x1; } set { x1 = value; } }
		public double Startwinkel { get { return y1; } set { y1 = value; } }
		public double Endwinkel { get { return z1; } set { z1 = value; } }
	}

	/// <summary>
	/// Anchor goes in x0, y0, z0, height in y1, length in x1 and width factor in z1.
	/// </summary>
	public class clsEleText : clsElement
	{
		public string Text;
		public int Fontnummer;
		public int Ausrichtung;
		public int BitsTextMetrik;
		public int StiftHintergrund = 1;
		public int StiftUmrandung = 1;
		public int ProzentUmrandung = 0x28282828;	// 28 ^= 100 %

		public clsEleText() : base(ElementTyp.Text)
		{
			z1 = 1.0;	// Breitenfaktor
		}

		public clsEleText(double xT, double yT)
			: base(ElementTyp.Text)
		{
			this.x0 = xT;
			this.y0 = yT;
			z1 = 1.0;	// Breitenfaktor
		}

		public clsEleText(double xT, double yT, double zT)
			: base(ElementTyp.Text)
		{
			this.x0 = xT;
			this.y0 = yT;
			this.z0 = zT;
			z1 = 1.0;	// Breitenfaktor
		}

		public clsEleText(double xT, double yT, double TextHoehe, string TextString)
			: base(ElementTyp.Text)
		{
			this.x0 = xT;
			this.y0 = yT;
			this.y1 = TextHoehe;
			this.Text = TextString;
			z1 = 1.0;	// Breitenfaktor
		}

		public clsEleText(double xT, double yT, double zT, double TextHoehe, string TextString)
			: base(ElementTyp.Text)
		{
			this.x0 = xT;
			this.y0 = yT;
			this.z0 = zT;
			this.y1 = TextHoehe;
			this.Text = TextString;
			z1 = 1.0;	// Breitenfaktor
		}

		public double Texthoehe { get { return (y1); } set { y1 = value; } }
		public double Textlaenge { get { return (x1); } set { x1 = value; } }
		/// <summary>
		/// Reading this property repairs a zero factor: when z1 is 0 (for example after assigning
		/// 0), the getter writes 1.0 back into z1 and returns it.
		/// </summary>
		public double Breitenfaktor { get { if (z1 == 0.0) z1 = 1.0; return (z1); } set { z1 = value; } }

		/// <summary>
		/// The low four bits of BitsTextMetrik are flags (0x01 Kursiv, 0x02 Unterstrichen, 0x04
		/// Durchgestrichen, 0x08 Freigestellt). Bits 4 and up hold the weight used by Fett.
		/// </summary>
		public bool Kursiv { get { return ((BitsTextMetrik & 0x01) != 0); } set { if (value == true) BitsTextMetrik |= 0x0001; else BitsTextMetrik &= ~0x0001; } }
		public bool Unterstrichen { get { return ((BitsTextMetrik & 0x02) != 0); } set { if (value == true) BitsTextMetrik |= 0x0002; else BitsTextMetrik &= ~0x0002; } }
		public bool Durchgestrichen { get { return ((BitsTextMetrik & 0x04) != 0); } set { if (value == true) BitsTextMetrik |= 0x0004; else BitsTextMetrik &= ~0x0004; } }
		public bool Freigestellt { get { return ((BitsTextMetrik & 0x08) != 0); } set { if (value == true) BitsTextMetrik |= 0x0008; else BitsTextMetrik &= ~0x0008; } }
		/// <summary>
		/// Weight is stored as value / 100 in bits 4 to 7. Setting 700 stores 7 (0x70) and reading
		/// returns 700. Remainders are dropped, so 650 reads back as 600. The value wraps at 16, so
		/// 1600 stores 0. The getter masks eight bits, but the setter clears and writes only four.
		/// </summary>
		public int Fett
		{
			get { return (((BitsTextMetrik >> 4) & 0x00FF) * 100); }
			set { BitsTextMetrik &= ~(0x000F << 4); BitsTextMetrik |= ((value / 100) & 0x000F) << 4; }
		}
	}

	public class clsEleInsert : clsElement
	{
		public int BlockNmr;

		public clsEleInsert() : base(ElementTyp.Insert)
		{
		}

		public clsEleInsert(int BlockNummer) : base(ElementTyp.Insert)
		{
			this.BlockNmr = BlockNummer;
		}

		public clsEleInsert(double xE, double yE) : base(ElementTyp.Insert)
		{
			this.x0 = xE;
			this.y0 = yE;
		}

		public clsEleInsert(double xE, double yE, double zE) : base(ElementTyp.Insert)
		{
			this.x0 = xE;
			this.y0 = yE;
			this.z0 = zE;
		}
	}

	/// <summary>
	/// PtrBlock receives the block number and AnzElemente the count of following elements, both set
	/// by AddBlockElemente.
	/// </summary>
	public class clsEleBlock : clsElement
	{
		public int PtrBlock;
		public int AnzElemente;

		public clsEleBlock() : base(ElementTyp.Block)
		{
		}

		public clsEleBlock(double xE, double yE)
			: base(ElementTyp.Block)
		{
			this.x0 = xE;
			this.y0 = yE;
		}

		public clsEleBlock(double xE, double yE, double zE)
			: base(ElementTyp.Block)
		{
			this.x0 = xE;
			this.y0 = yE;
			this.z0 = zE;
		}
	}

	/// <summary>
	/// xP, yP and Ab are parallel arrays of the same length. The parameterless and single-point
	/// constructors leave them null.
	/// </summary>
	public class clsElePolygon : clsElement
	{
		public double[] xP;
		public double[] yP;
		public double[] Ab;
		public int FarbeRGB = -1;

		public clsElePolygon() : base(ElementTyp.Polygon)
		{
		}

		public clsElePolygon(int AnzahlPunkte) : base(ElementTyp.Polygon)
		{
			this.xP = new double[AnzahlPunkte];
			this.yP = new double[AnzahlPunkte];
			this.Ab = new double[AnzahlPunkte];
		}

		/// <summary>
		/// Ab takes each point's z0. A null array throws at Punkte.Length.
		/// </summary>
		public clsElePolygon(DPoint[] Punkte) : base(ElementTyp.Polygon)
		{
			int Anz = Punkte.Length;
			this.xP = new double[Anz];
			this.yP = new double[Anz];
			this.Ab = new double[Anz];
			for (int i = 0; i < Anz; i++)
			{
				this.xP[i] = Punkte[i].x0;
				this.yP[i] = Punkte[i].y0;
				this.Ab[i] = Punkte[i].z0;
			}
		}

		public clsElePolygon(double xS, double yS) : base(ElementTyp.Polygon)
		{
			this.x0 = xS;
			this.y0 = yS;
		}

		public clsElePolygon(double xS, double yS, double zS) : base(ElementTyp.Polygon)
		{
			this.x0 = xS;
			this.y0 = yS;
			this.z0 = zS;
		}
	}

	/// <summary>
	/// Position goes in x0, y0, z0, width in x1, height in y1 and angle in z1.
	/// </summary>
	public class clsEleBild : clsElement
	{
		public string BildName = "";

		public clsEleBild()
			: base(ElementTyp.Bild)
		{
		}

		public clsEleBild(double xB, double yB, double xBreite, double yHoehe, double Winkel)
			: base(ElementTyp.Bild)
		{
			this.x0 = xB;
			this.y0 = yB;
			this.x1 = xBreite;
			this.y1 = yHoehe;
			// The parameter Winkel hides the inherited field, so the angle goes into z1 and the
			// base field Winkel stays unchanged.
			this.z1 = Winkel;
		}

		public clsEleBild(double xB, double yB, double zB, double xBreite, double yHoehe, double Winkel)
			: base(ElementTyp.Bild)
		{
			this.x0 = xB;
			this.y0 = yB;
			this.z0 = zB;
			this.x1 = xBreite;
			this.y1 = yHoehe;
			this.z1 = Winkel;
		}
	}

	public class clsElePunkt : clsElement
	{
		public clsElePunkt() : base(ElementTyp.Punkt)
		{
		}

		public clsElePunkt(double xA, double yA) : base(ElementTyp.Punkt)
		{
			this.x0 = xA;
			this.y0 = yA;
		}

		public clsElePunkt(double xA, double yA, double zA) : base(ElementTyp.Punkt)
		{
			this.x0 = xA;
			this.y0 = yA;
			this.z0 = zA;
		}
	}

	/// <summary>
	/// Keeps elements in the order they were added. An element's PtrArray equals its position in
	/// EleModell at the time it was appended.
	/// </summary>
	public class clsElemente
	{
		/// <summary>
		/// Counts blocks imported through AddBlockElemente. The first block gets number 1, and
		/// MaxBlockCount reports the last number given out.
		/// </summary>
		private int IdxBlock;			//TCAD2013 für Zuordnung der Blöcke
		public int[] Ptr2EleBlock;		//TCAD2013 für Zuordnung der Blöcke
		public int StartElement;
		public System.Collections.ArrayList EleModell = new System.Collections.ArrayList();
		/// <summary>
		/// The constructor and ClearElemente set StartElement to 0 and EndeElement to -1. No other
		/// code in this class touches them.
		/// </summary>
		public int EndeElement = -1;

		#region Konstruktoren
		public clsElemente()
		{
			IdxBlock = 0;
			this.StartElement = 0;
			EndeElement = -1;
		}
		#endregion

		#region Funktionen
		public int MaxBlockCount
		{
			get
			{
				return IdxBlock;
			}
		}

		/// <summary>
		/// Also resets block numbering, so the next imported block is numbered 1 again.
		/// Ptr2EleBlock is left as it is.
		/// </summary>
		public void ClearElemente()
		{
			IdxBlock = 0;
			this.StartElement = 0;
			this.EndeElement = -1;
			this.EleModell.Clear();
		}

		/// <summary>
		/// Returns the highest valid index, which is -1 for an empty list.
		/// </summary>
		public int MaxElementCount
		{
			get
			{
				return this.EleModell.Count - 1;
			}
		}
		#endregion

		#region Block anlegen, Elemente einfuegen

		//TCAD2013 Block einfuegen ===================================================================
		public int AddBlockElemente(clsElemente cEle)	// Importieren von DXF
		{
			// Pi is the index of the current source element, so after the loop it equals the
			// number of elements that follow the block. Elements are added by reference, and their
			// PtrArray is overwritten with their index in this list.
			int Pi = -1;
			int Po = 0;
			int Anz = 0;
			if (cEle != null)
			{
				foreach (clsElement e1 in cEle.EleModell)
				{
					Pi++;
					if (Pi == 0)
					{
						// When the first entry is not a block, the method returns 0 before
						// anything has been added.
						if (ElementTyp.Block != e1.lw) return 0;
						IdxBlock++;
						Anz = IdxBlock;
						// Example: with 10 entries already in the list and IdxBlock at 2, the
						// block lands at index 10 and gets PtrBlock 3. Three following lines land
						// at indices 11 to 13, AnzElemente becomes 3, and the method returns 3.
						Po = EleModell.Add(e1);
						e1.PtrArray = Po;
						((clsEleBlock)e1).PtrBlock = Anz;
					}
					else
						e1.PtrArray = EleModell.Add(e1);
				}
				// Pi stays -1 only when the source list is empty; in that case nothing is changed
				// and the method returns 0.
				if (Pi >= 0)
					((clsEleBlock)EleModell[Po]).AnzElemente = Pi;
			}
			return Anz;
		} // AddBlockElemente()

		public clsElement AddElement(clsElement e)
		{
			// ArrayList.Add returns the index of the new entry. Adding the same element twice
			// leaves PtrArray at the later index.
			e.PtrArray = (int)EleModell.Add(e);
			return e;
		}

		/// <summary>
		/// Each parameterless overload appends an empty element and returns it so the caller can
		/// fill in its fields afterwards.
		/// </summary>
		public clsEleLinie AddLinie()
		{
			return AddLinie(new clsEleLinie());
		}
		public clsEleLinie AddLinie(clsEleLinie e)
		{
			return (clsEleLinie)AddElement(e);
		}

		public clsEleKreis AddKreis()
		{
			return AddKreis(new clsEleKreis());
		}
		public clsEleKreis AddKreis(clsEleKreis e)
		{
			return (clsEleKreis)AddElement(e);
		}

		public clsEleBogen AddBogen()
		{
			return AddBogen(new clsEleBogen());
		}

		public clsEleBogen AddBogen(clsEleBogen e)
		{
			return (clsEleBogen)AddElement(e);
		}

		public clsEleInsert AddInsert()
		{
			return AddInsert(new clsEleInsert());
		}

		public clsEleInsert AddInsert(int BlockNummer)
		{
			return AddInsert(new clsEleInsert(BlockNummer));
		}

		public clsEleInsert AddInsert(clsEleInsert e)
		{
			return (clsEleInsert)AddElement(e);
		}

		public clsEleBlock AddBlock()
		{
			return AddBlock(new clsEleBlock());
		}

		public clsEleBlock AddBlock(clsEleBlock e)
		{
			return (clsEleBlock)AddElement(e);
		}

		public clsEleText AddText()
		{
			return AddText(new clsEleText());
		}

		public clsEleText AddText(clsEleText e)
		{
			return (clsEleText)AddElement(e);
		}

		public clsElePolygon AddPolygon()
		{
			return AddPolygon(new clsElePolygon());
		}
		public clsElePolygon AddPolygon(int AnzahlPunkte)
		{
			return AddPolygon(new clsElePolygon(AnzahlPunkte));
		}
		public clsElePolygon AddPolygon(DPoint[] Punkte)
		{
			return AddPolygon(new clsElePolygon(Punkte));
		}
		public clsElePolygon AddPolygon(clsElePolygon e)
		{
			return (clsElePolygon)AddElement(e);
		}

		public clsElePunkt AddPunkt()
		{
			return AddPunkt(new clsElePunkt());
		}
		public clsElePunkt AddPunkt(clsElePunkt e)
		{
			return (clsElePunkt)AddElement(e);
		}

		public clsEleBild AddBild()
		{
			return AddBild(new clsEleBild());
		}
		public clsEleBild AddBild(clsEleBild e)
		{
			return (clsEleBild)AddElement(e);
		}
		#endregion
	}
}
