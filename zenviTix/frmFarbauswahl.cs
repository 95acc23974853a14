/*
 * Shows a modal tool window with a grid of coloured cells and reports which cell the user clicked.
 * The colours come from one of two tables on clsFarbauswahl, chosen by a constructor flag, and the
 * cell size can also be set there. Zeige copies the chosen table into myRGB, BerechnePosition
 * computes each cell's top-left pixel into myXrgb/myYrgb, and then ShowDialog blocks. Paint,
 * MouseMove and MouseUp all use these three parallel arrays. Colours are packed with red in the
 * low byte, green in the next and blue in the third.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace zenviTix
{
	/// <summary>
	/// Verwaltung der Farben-Palette
	/// </summary>
	public class frmFarbauswahl : System.Windows.Forms.Form
	{
		/// <summary>
		/// 1 for the .NET table, 0 otherwise; loops start at 1 - NetTabelle, so index 0 is drawn
		/// and hit-tested only for the .NET table.
		/// </summary>
		private int NetTabelle;

		private System.Windows.Forms.Panel panPalette;
		private System.Windows.Forms.ToolTip ttpAnzeige;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private bool myIsSelect;
		private int PixelQuadrat = 16;

		private int myAbst;
		private int myZaeX;
		private int myZaeY;

		/// <summary>
		/// Index of the highlighted cell, which is drawn as a circle; it is seeded from the
		/// caller's index and overwritten by a pick.
		/// </summary>
		private int myPtrSelect = -1;
		private int[] myXrgb = new int[0];
		private int[] myYrgb = new int[0];
		private int[] myRGB = new int[0];

		#region Konstruktor

		/// <summary>
		/// Initialisierung
		/// </summary>
		public frmFarbauswahl()
		{
			InitializeComponent();
			InitZeige();
		}

		/// <summary>
		/// Initialisierung
		/// </summary>
		public frmFarbauswahl(int Pixel2Quadrat, bool FarbeNetTabelle)
		{
			InitializeComponent();
			PixelQuadrat = Pixel2Quadrat;
			NetTabelle = FarbeNetTabelle ? 1 : 0;
			InitZeige();
		}

		/// <summary>
		/// Initialisierung
		/// </summary>
		public frmFarbauswahl(int Pixel2Quadrat)
		{
			InitializeComponent();
			PixelQuadrat = Pixel2Quadrat;
			InitZeige();
		}

		/// <summary>
		/// Initialisierung
		/// </summary>
		public frmFarbauswahl(bool FarbeNetTabelle)
		{
			InitializeComponent();
			NetTabelle = FarbeNetTabelle ? 1 : 0;
			InitZeige();
		}

		#endregion knstruktor

		#region Erzeugter Code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.panPalette = new System.Windows.Forms.Panel();
			this.ttpAnzeige = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// panPalette
			// 
			this.panPalette.BackColor = System.Drawing.Color.Black;
			this.panPalette.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panPalette.Location = new System.Drawing.Point(0, 0);
			this.panPalette.Name = "panPalette";
			this.panPalette.Size = new System.Drawing.Size(124, 83);
			this.panPalette.TabIndex = 0;
			this.panPalette.Paint += new System.Windows.Forms.PaintEventHandler(this.panPalette_Paint);
			this.panPalette.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panPalette_MouseMove);
			this.panPalette.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panPalette_MouseUp);
			// 
			// frmFarbauswahl
			// 
			this.ClientSize = new System.Drawing.Size(124, 83);
			this.ControlBox = false;
			this.Controls.Add(this.panPalette);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.KeyPreview = true;
			this.Name = "frmFarbauswahl";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.clsFarbauswahl_KeyPress);
			this.ResumeLayout(false);
		}
		#endregion

		private void InitZeige()
		{
			myZaeX = 24;
			myZaeY = 11;
			myAbst = 16;
			// Cell sizes outside 5 to 99 keep the default of 16 pixels.
			if (PixelQuadrat > 4 && PixelQuadrat < 100)
				myAbst = PixelQuadrat;
			if (NetTabelle != 0)
			{
				myZaeX = 14;
				myZaeY = 10;
			}
			// The grid's pixel size plus the frame difference between form and panel; for example,
			// 24 x 11 cells of 16 pixels need a 384 x 176 panel area.
			Size = new System.Drawing.Size((myAbst * myZaeX) + (Size.Width - panPalette.Size.Width),
				(myAbst * myZaeY) + (Size.Height - panPalette.Size.Height));
		}

		/// <summary>
		/// Farbe wählen
		/// </summary>
		/// <param name="PtrFarbe">Farbpaltetten-Index</param>
		/// <param name="FarbeRGB">Wert der Farbe RGB </param>
		/// <returns>True => Farbe ausgewählt</returns>
		public bool Zeige(ref int PtrFarbe, ref int FarbeRGB)
		{
			int[] FarbeRGBNET = clsFarbauswahl.FarbeNET;
			int[] FarbeRGBACAD = clsFarbauswahl.FarbeAC;
			myIsSelect = false;
			myPtrSelect = PtrFarbe;
			if (NetTabelle != 0)
			{
				int n = FarbeRGBNET.Length;
				myXrgb = new int[n];
				myYrgb = new int[n];
				myRGB = new int[n];
				Array.Copy(FarbeRGBNET, myRGB, n);
			}
			else
			{
				int n = FarbeRGBACAD.Length;
				myXrgb = new int[n];
				myYrgb = new int[n];
				myRGB = new int[n];
				Array.Copy(FarbeRGBACAD, myRGB, n);
			}
			BerechnePosition();
			// Blocks until a key or mouse handler calls Close; myIsSelect separates a pick from
			// Escape.
			ShowDialog();
			if (myIsSelect == true)
			{
				PtrFarbe = myPtrSelect;
				FarbeRGB = myRGB[myPtrSelect];
				return true;
			}
			return false;
		}

		/// <summary>
		/// Farbe wählen
		/// </summary>
		/// <param name="PtrFarbe">Farbpaltetten-Index</param>
		/// <param name="FarbeRGB">Wert der Farbe RGB </param>
		/// <returns>True => Farbe ausgewählt</returns>
		public bool Zeige(ref int PtrFarbe, ref int FarbeRGB, System.Drawing.Point Point2Screen)
		{
			// StartPosition is Manual, so the given screen point is kept.
			Location = Point2Screen;
			return Zeige(ref PtrFarbe, ref FarbeRGB);
		}

		private void panPalette_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			System.Drawing.Graphics g = panPalette.CreateGraphics();
			for (int i = 1 - NetTabelle; i < myRGB.Length; i++)
			{
				if (i != myPtrSelect)
				{
					// Unpacks the channels low byte first, so 0x0000FF paints pure red; the
					// selected cell becomes an ellipse one pixel smaller.
					g.FillRectangle(new SolidBrush(Color.FromArgb(((myRGB[i] & 0xFF)),
						((myRGB[i] & 0xFF00) >> 8), ((myRGB[i] & 0xFF0000) >> 16))),
						new Rectangle(myXrgb[i], myYrgb[i], myAbst, myAbst));
				}
				else
				{
					g.FillEllipse(new SolidBrush(Color.FromArgb(((myRGB[i] & 0xFF)),
						((myRGB[i] & 0xFF00) >> 8), ((myRGB[i] & 0xFF0000) >> 16))),
						new Rectangle(myXrgb[i], myYrgb[i], myAbst - 1, myAbst - 1));
				}
			}
			g.Dispose();
		}

		private void BerechnePosition()
		{
			if (NetTabelle != 0)
			{
				int x = 0;
				int y = -myAbst;
				for (int i = 0; i < myRGB.Length; i++)
				{
					// The .NET table is laid out row by row, 14 cells per row; y starts one row
					// above 0 so that index 0 lands in row 0. For example, i = 15 gives row 1,
					// column 1.
					if ((i % 14) == 0) { x = 0; y += myAbst; }
					else { x += myAbst; }
					myXrgb[i] = x; myYrgb[i] = y;
				}
			}
			else
			{
				// Indices 1 to 9 fill the top row from column 0, and 250 and above continue it
				// from column 9. Every other index goes into column (i/10)-1: even ones step
				// upward from row 5, odd ones downward from row 6. For example, 12 goes to row 4
				// and 13 to row 7.
				for (int i = 1; i < myRGB.Length; i++)
				{
					if (i <= 9)
					{ myXrgb[i] = (i - 1) * myAbst; myYrgb[i] = 0; }
					else if (i >= 250)
					{ myXrgb[i] = (i - (256 - 15)) * myAbst; myYrgb[i] = 0; }
					else
					{
						myXrgb[i] = ((i / 10) - 1) * myAbst;
						if ((i % 2) == 0) { myYrgb[i] = (5 - ((i % 10) / 2)) * myAbst; }
						else { myYrgb[i] = (6 + ((i % 10) / 2)) * myAbst; }
					}
				}
			}
		}

		/// <summary>
		/// Linear hit test over the cell rectangles; returns 0 when no cell contains the point.
		/// </summary>
		private int SuchePosition(int xPos, int yPos)
		{
			for (int i = 1 - NetTabelle; i < myRGB.Length; i++)
			{
				if ((xPos >= myXrgb[i]) && (xPos < (myXrgb[i] + myAbst)) &&
					(yPos >= myYrgb[i]) && (yPos < (myYrgb[i] + myAbst)))
				{
					return i;
				}
			}
			return 0;
		}
		#region Events

		private void clsFarbauswahl_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Character 27 is Escape; KeyPreview routes it here, and closing without myIsSelect
			// makes Zeige return false.
			if (e.KeyChar == 27)
			{
				e.Handled = true;
				Close();
			}
		}

		private void panPalette_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			int i = SuchePosition(e.X, e.Y);
			int ColR = myRGB[i] & 0xFF;
			int ColG = ((myRGB[i] & 0xFF00) >> 8);
			int ColB = ((myRGB[i] & 0xFF0000) >> 16);
			string strToolTip = i + "  r" + ColR + " g" + ColG + " b" + ColB;
			// Adds the raw table value for the .NET table.
			if (NetTabelle != 0) { strToolTip = strToolTip + "  " + clsFarbauswahl.FarbeNET[i]; }
			ttpAnzeige.SetToolTip(panPalette, strToolTip);
		}

		private void panPalette_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			int i = SuchePosition(e.X, e.Y);
			// A mouse release counts as a pick only inside a colour cell.
			if ((e.X < myXrgb[i]) || (e.X >= (myXrgb[i] + myAbst)) ||
				(e.Y < myYrgb[i]) || (e.Y >= (myYrgb[i] + myAbst))) return;
			myPtrSelect = i;
			myIsSelect = true;
			Close();
		}
		#endregion Events
	}
}
