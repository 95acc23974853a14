using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
using norreRio;

namespace zenlalixPrinting
{
    /// <summary>
    /// Printer access of the mat editor. Printers are numbered from 1 in the order of the
    /// installed printers; 0 means none. Sizes are in centimetres, HochQuer is 1 for portrait and
    /// 2 for landscape.
    /// </summary>
    public interface clsPrinting
    {
        int AnzahlDrucker();
        string DruckerName(int Drucker);
        int DruckerDefault();
        void HoleEinstellungen(int Drucker, ref double xPlot, ref double yPlot, ref int Exemplare, ref int HochQuer,
            ref string Port, ref double xPapier, ref double yPapier, ref int MaxExemplare, ref int HatHochQuer);
        void HoleUserSize(int Drucker, int HochQuer, ref double xPlot, ref double yPlot, ref double xPapier, ref double yPapier);
        int ShowProperties(int Drucker, int hWnd, ref int Exemplare, ref int HochQuer);
        int DruckeSeiten(int Drucker, int HochQuer, int Exemplare, string Dokument, clsElemente[] Seiten, int[] StiftFarben, string FontName);
    }

    public class clsPrintingClass : clsPrinting
    {
        // One settings object per printer, so that changes made in the properties dialog last.
        private PrinterSettings[] Einstellungen = new PrinterSettings[0];

        /// <summary>
        /// Returns the cached settings of printer Drucker, counted from 1. Each printer's settings
        /// are created on first use. Any number outside 1 to the printer count gives null.
        /// </summary>
        private PrinterSettings HoleDrucker(int Drucker)
        {
            int anzahl = AnzahlDrucker();
            // A change in the number of installed printers drops every cached setting, including
            // those changed in the properties dialog.
            if (Einstellungen.Length != anzahl)
                Einstellungen = new PrinterSettings[anzahl];
            if (Drucker < 1 || Drucker > anzahl)
                return null;
            if (Einstellungen[Drucker - 1] == null)
            {
                Einstellungen[Drucker - 1] = new PrinterSettings();
                Einstellungen[Drucker - 1].PrinterName = PrinterSettings.InstalledPrinters[Drucker - 1];
            }
            return Einstellungen[Drucker - 1];
        }

        public int AnzahlDrucker()
        {
            return PrinterSettings.InstalledPrinters.Count;
        }

        public string DruckerName(int Drucker)
        {
            if (Drucker < 1 || Drucker > AnzahlDrucker())
                return "";
            return PrinterSettings.InstalledPrinters[Drucker - 1];
        }

        public int DruckerDefault()
        {
            // A new PrinterSettings starts on the system default printer. The result is 0 when no
            // installed printer carries that name.
            string name = new PrinterSettings().PrinterName;
            for (int i = 1; i <= AnzahlDrucker(); i++)
            {
                if (DruckerName(i) == name)
                    return i;
            }
            return 0;
        }

        public void HoleEinstellungen(int Drucker, ref double xPlot, ref double yPlot, ref int Exemplare, ref int HochQuer,
            ref string Port, ref double xPapier, ref double yPapier, ref int MaxExemplare, ref int HatHochQuer)
        {
            PrinterSettings ps = HoleDrucker(Drucker);
            if (ps == null)
                return;
            // A copy count of 0 from the driver is reported as one copy.
            Exemplare = Math.Max(1, (int)ps.Copies);
            HochQuer = ps.DefaultPageSettings.Landscape ? 2 : 1;
            Port = ps.PrinterName;
            MaxExemplare = ps.MaximumCopies;
            // LandscapeAngle is 0 when the printer cannot turn the page, so HatHochQuer is 1 only
            // for printers with a landscape orientation.
            HatHochQuer = ps.LandscapeAngle != 0 ? 1 : 0;
            HoleUserSize(Drucker, HochQuer, ref xPlot, ref yPlot, ref xPapier, ref yPapier);
        }

        public void HoleUserSize(int Drucker, int HochQuer, ref double xPlot, ref double yPlot, ref double xPapier, ref double yPapier)
        {
            PrinterSettings ps = HoleDrucker(Drucker);
            if (ps == null)
                return;
            PageSettings seite = ps.DefaultPageSettings;
            // PaperSize and PrintableArea come in hundredths of an inch, in portrait.
            xPapier = seite.PaperSize.Width * 0.0254;
            yPapier = seite.PaperSize.Height * 0.0254;
            xPlot = seite.PrintableArea.Width * 0.0254;
            yPlot = seite.PrintableArea.Height * 0.0254;
            // A driver that reports no printable area gets the whole sheet as plot area.
            if (xPlot <= 0 || yPlot <= 0)
            {
                xPlot = xPapier;
                yPlot = yPapier;
            }
            // In landscape both pairs are swapped, so x is always the width across the sheet as
            // printed.
            if (HochQuer == 2)
            {
                double t = xPapier; xPapier = yPapier; yPapier = t;
                t = xPlot; xPlot = yPlot; yPlot = t;
            }
        }

        /// <summary>
        /// Shows the print dialog for the printer; returns 1 when it was confirmed, with the chosen
        /// copies and orientation, else 0.
        /// </summary>
        public int ShowProperties(int Drucker, int hWnd, ref int Exemplare, ref int HochQuer)
        {
            PrinterSettings ps = HoleDrucker(Drucker);
            if (ps == null)
                return 0;
            // These values stay in the cached settings even when the dialog is cancelled.
            ps.Copies = (short)Math.Max(1, Exemplare);
            ps.DefaultPageSettings.Landscape = HochQuer == 2;
            using (PrintDialog dlg = new PrintDialog())
            {
                dlg.PrinterSettings = ps;
                if (dlg.ShowDialog(Control.FromHandle(new IntPtr(hWnd))) != DialogResult.OK)
                    return 0;
            }
            Exemplare = ps.Copies;
            HochQuer = ps.DefaultPageSettings.Landscape ? 2 : 1;
            return 1;
        }

        /// <summary>
        /// Prints each element list as one page. Coordinates are centimetres on the paper with the
        /// origin at its lower left corner; StiftFarben gives the colour (0x00BBGGRR) of each pen.
        /// Returns 0 when the job was handed to the printer, -1 otherwise.
        /// </summary>
        public int DruckeSeiten(int Drucker, int HochQuer, int Exemplare, string Dokument, clsElemente[] Seiten, int[] StiftFarben, string FontName)
        {
            PrinterSettings ps = HoleDrucker(Drucker);
            // An empty page list prints nothing and returns -1.
            if (ps == null || Seiten.Length == 0)
                return -1;
            try
            {
                using (PrintDocument doc = new PrintDocument())
                {
                    doc.PrinterSettings = ps;
                    doc.PrinterSettings.Copies = (short)Math.Max(1, Exemplare);
                    doc.DefaultPageSettings.Landscape = HochQuer == 2;
                    doc.DocumentName = Dokument;
                    // Page counter shared by the PrintPage calls. Each call draws one list and
                    // asks for another page while lists remain.
                    int seite = 0;
                    doc.PrintPage += delegate (object sender, PrintPageEventArgs e)
                    {
                        ZeichneSeite(e.Graphics, e.PageSettings, Seiten[seite], StiftFarben, FontName);
                        seite++;
                        e.HasMorePages = seite < Seiten.Length;
                    };
                    // Any exception while printing or drawing ends the job with -1, for example a
                    // font name that cannot be found.
                    doc.Print();
                }
            }
            catch (Exception)
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Draws one list in millimetres. X and Y turn centimetres measured from the lower left
        /// into millimetres measured down from the top.
        /// </summary>
        private void ZeichneSeite(Graphics g, PageSettings seite, clsElemente ele, int[] StiftFarben, string FontName)
        {
            g.PageUnit = GraphicsUnit.Millimeter;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // Paper height in mm; the graphics origin sits at the printer's hard margins.
            double hoehe = (seite.Landscape ? seite.PaperSize.Width : seite.PaperSize.Height) * 0.254;
            // Shifting back by the hard margins puts the origin on the sheet corner, so
            // coordinates count from the paper edge, not from the printable area.
            g.TranslateTransform(-seite.HardMarginX * 0.254f, -seite.HardMarginY * 0.254f);
            foreach (clsElement e in ele.EleModell)
            {
                if (e.NichtDarstellen)
                    continue;
                Color farbe = Farbe(StiftFarben, e.Stift);
                using (Pen stift = new Pen(farbe, 0.2f))
                {
                    switch (e.lw)
                    {
                        case ElementTyp.Linie:
                        case ElementTyp.Punkt:
                            g.DrawLine(stift, X(e.x0), Y(hoehe, e.y0), X(e.lw == ElementTyp.Punkt ? e.x0 : e.x1), Y(hoehe, e.lw == ElementTyp.Punkt ? e.y0 : e.y1));
                            break;
                        case ElementTyp.Kreis:
                            // x1 is the radius. Because y is flipped, the top of the box is at y0
                            // + radius. A circle at (5, 5) with radius 1 gets a 20 mm box whose
                            // left side is at 40 mm.
                            g.DrawEllipse(stift, X(e.x0 - e.x1), Y(hoehe, e.y0 + e.x1), X(2 * e.x1), X(2 * e.x1));
                            break;
                        case ElementTyp.Bogen:
                            // y1 is the start angle and z1 the end angle in degrees. The sweep is
                            // brought into (0, 360], so equal angles give a full circle and 350 to
                            // 10 gives 20.
                            double sweep = e.z1 - e.y1;
                            while (sweep <= 0) sweep += 360;
                            while (sweep > 360) sweep -= 360;
                            // Counter-clockwise angles on the paper run clockwise on the flipped
                            // page, so the arc starts at -z1 and sweeps back to -y1.
                            g.DrawArc(stift, X(e.x0 - e.x1), Y(hoehe, e.y0 + e.x1), X(2 * e.x1), X(2 * e.x1), (float)-e.z1, (float)sweep);
                            break;
                        case ElementTyp.Polygon:
                            clsElePolygon pol = (clsElePolygon)e;
                            if (pol.xP == null || pol.xP.Length < 2)
                                break;
                            PointF[] punkte = new PointF[pol.xP.Length];
                            for (int i = 0; i < punkte.Length; i++)
                                punkte[i] = new PointF(X(pol.xP[i]), Y(hoehe, pol.yP[i]));
                            // A negative FarbeRGB means no fill. The outline is drawn after the
                            // fill, so it stays on top.
                            if (pol.FarbeRGB >= 0)
                                using (Brush b = new SolidBrush(Farbe(pol.FarbeRGB)))
                                    g.FillPolygon(b, punkte);
                            g.DrawPolygon(stift, punkte);
                            break;
                        case ElementTyp.Text:
                            ZeichneText(g, hoehe, (clsEleText)e, farbe, Farbe(StiftFarben, ((clsEleText)e).StiftHintergrund), FontName);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Ausrichtung: value % 3 is the horizontal anchor (0 left, 1 centre, 2 right), value / 3
        /// the vertical one (0 base line, 1 middle, 2 top); Winkel turns the text about its anchor.
        /// </summary>
        private void ZeichneText(Graphics g, double hoehe, clsEleText t, Color farbe, Color hintergrund, string FontName)
        {
            if (string.IsNullOrEmpty(t.Text) || t.Texthoehe <= 0)
                return;
            FontStyle stil = FontStyle.Regular;
            if (t.Fett >= 600) stil |= FontStyle.Bold;
            if (t.Kursiv) stil |= FontStyle.Italic;
            if (t.Unterstrichen) stil |= FontStyle.Underline;
            // Texthoehe is the height of the capitals: the "H" of the font sets the em size, and
            // its lower edge is the base line. The text is filled as an outline in page units, so
            // its size does not depend on the printer's resolution.
            float h = X(t.Texthoehe);
            StringFormat sf = StringFormat.GenericTypographic;
            using (FontFamily ff = new FontFamily(FontName))
            using (GraphicsPath versal = new GraphicsPath())
            using (GraphicsPath pfad = new GraphicsPath())
            using (Font f1000 = new Font(ff, 1000, stil, GraphicsUnit.Pixel))
            using (Bitmap bmp = new Bitmap(1, 1))
            using (Graphics messen = Graphics.FromImage(bmp))
            {
                versal.AddString("H", ff, (int)stil, 1000, PointF.Empty, sf);
                RectangleF hBox = versal.GetBounds();
                // The em is chosen so the "H" is h high: h of 5 mm and an "H" 716 high at size
                // 1000 give an em of about 6.98 mm.
                float em = h * 1000 / hBox.Height;
                float breite = messen.MeasureString(t.Text, f1000, PointF.Empty, sf).Width * em / 1000;
                // hBox.Bottom is the base line's distance below the layout top. Moving up by it
                // puts the base line on the anchor.
                float oberlaenge = hBox.Bottom * em / 1000;
                float dx = 0, dy = -oberlaenge;
                int a = t.Ausrichtung % 3;
                if (a == 1) dx = -breite / 2;
                else if (a == 2) dx = -breite;
                a = t.Ausrichtung / 3;
                // Adding h / 2 or h lowers the text so the anchor sits at half or at full capital
                // height.
                if (a == 1) dy = -oberlaenge + h / 2;
                else if (a == 2) dy = -oberlaenge + h;
                GraphicsState zustand = g.Save();
                g.TranslateTransform(X(t.x0), Y(hoehe, t.y0));
                // Winkel is counter-clockwise on the paper, so the flipped page needs the opposite
                // sign.
                g.RotateTransform((float)-t.Winkel);
                // The width factor comes after the rotation. It stretches along the text direction
                // and also widens the background box.
                g.ScaleTransform((float)t.Breitenfaktor, 1);
                if (t.Freigestellt)
                    using (Brush b = new SolidBrush(hintergrund))
                        g.FillRectangle(b, dx - h * 0.2f, dy + oberlaenge - h * 1.2f, breite + h * 0.4f, h * 1.4f);
                // Laid out at size 1000 and scaled down: small sizes lose their letter spacing.
                pfad.AddString(t.Text, ff, (int)stil, 1000, PointF.Empty, sf);
                using (Matrix m = new Matrix(em / 1000, 0, 0, em / 1000, dx, dy))
                    pfad.Transform(m);
                using (Brush b = new SolidBrush(farbe))
                    g.FillPath(b, pfad);
                g.Restore(zustand);
            }
        }

        private static float X(double cm)
        {
            return (float)(cm * 10.0);
        }

        private static float Y(double hoehe, double cm)
        {
            return (float)(hoehe - cm * 10.0);
        }

        private static Color Farbe(int[] StiftFarben, int Stift)
        {
            if (Stift < 0 || Stift >= StiftFarben.Length)
                return Color.Black;
            return Farbe(StiftFarben[Stift]);
        }

        private static Color Farbe(int rgb)
        {
            // The int holds 0x00BBGGRR, so 0x0000FF is red.
            return Color.FromArgb(rgb & 0xFF, (rgb >> 8) & 0xFF, (rgb >> 16) & 0xFF);
        }
    }
}
