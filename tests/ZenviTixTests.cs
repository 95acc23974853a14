using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using drariBex;
using norreRio;
using Xunit;
using zenviTix;

// Reads the screen: tests of this collection run one after the other.
[Collection("Bildschirm")]
public class ZenviTixTests
{
    // A view set up as the programs do: pen and font tables, InitElemente, SetElemente, SetZoomZurueck.
    static uscEleView ZeigeAnsicht(Form f, clsElemente ele)
    {
        var v = new uscEleView { Dock = DockStyle.Fill, BackColor = Color.White };
        f.Controls.Add(v);
        f.Show();
        var stifte = new clsStiftTabelle(4);
        stifte.SetPen(1, 0x0000FF, 1);   // red (colours are 0x00BBGGRR)
        stifte.SetPen(2, 0x00FF00, 1);   // green
        stifte.SetPen(3, 0xFF0000, 1);   // blue
        stifte.SetPen(4, 0x00FFFF, 1);   // yellow
        v.SetStiftTabelle(stifte);
        var fonts = new clsFontTabelle(0);
        fonts.SetFont(0, "Arial", false, false);
        v.SetFontTabelle(fonts);
        new clsToolsElemente().InitElemente(ele);
        v.SetElemente(ele);
        v.SetZoomZurueck();
        return v;
    }

    static Bitmap Bildschirm(Control c)
    {
        for (int i = 0; i < 10; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
        var b = new Bitmap(c.Width, c.Height);
        using (var g = Graphics.FromImage(b)) g.CopyFromScreen(c.PointToScreen(Point.Empty), Point.Empty, c.Size);
        return b;
    }

    // Bounding box of the pixels of one colour.
    static Rectangle Pixel(Bitmap b, Color c)
    {
        int x0 = int.MaxValue, y0 = int.MaxValue, x1 = -1, y1 = -1;
        for (int y = 0; y < b.Height; y++)
            for (int x = 0; x < b.Width; x++)
                if (b.GetPixel(x, y).ToArgb() == c.ToArgb()) { x0 = System.Math.Min(x0, x); y0 = System.Math.Min(y0, y); x1 = System.Math.Max(x1, x); y1 = y; }
        return x1 < 0 ? Rectangle.Empty : Rectangle.FromLTRB(x0, y0, x1 + 1, y1 + 1);
    }

    static void Maus(Control c, string Ereignis, MouseButtons Taste, int x, int y)
    {
        typeof(Control).GetMethod(Ereignis, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { new MouseEventArgs(Taste, 1, x, y, 0) });
    }

    [Fact]
    public void UscEleView_DrawsLineArcFrameAndTextEachInItsPenColourAndNothingElse()
    {
        var ele = new clsElemente();
        ele.EleModell.Add(new clsEleLinie(0, 0, 10, 0) { Stift = 1 });
        ele.EleModell.Add(new clsEleBogen(2, 3, 1, 0, 180) { Stift = 2 });
        // a framed text: a polygon filled with the background pen, outlined with the frame pen
        ele.EleModell.Add(new clsEleText(6, 3, 1, "HH") { Stift = 3, Freigestellt = true, StiftHintergrund = 4, StiftUmrandung = 3 });
        using (var f = new Form { ClientSize = new Size(400, 300) })
        {
            Bitmap b = Bildschirm(ZeigeAnsicht(f, ele));
            Rectangle linie = Pixel(b, Color.Red), bogen = Pixel(b, Color.Lime), text = Pixel(b, Color.Blue), feld = Pixel(b, Color.Yellow);
            double s = linie.Width / 10.0;   // pixels per unit
            Assert.Equal(1, linie.Height);
            // upper half of the circle about (2, 3) with radius 1
            Assert.InRange(bogen.Left - linie.Left, s - 2, s + 2);
            Assert.InRange(bogen.Right - linie.Left, 3 * s - 2, 3 * s + 2);
            Assert.InRange(linie.Top - bogen.Bottom, 3 * s - 2, 3 * s + 2);
            Assert.InRange(linie.Top - bogen.Top, 4 * s - 2, 4 * s + 2);
            // the filled frame inside its outline, the letters on the fill; the frame stands 40 % of the height off the text
            Assert.True(text.Contains(feld) && feld.Width > s && feld.Height > s);
            Assert.InRange(feld.Left - linie.Left, 5.6 * s - 2, 5.6 * s + 2);
            int buchstaben = 0;
            for (int x = feld.Left; x < feld.Right; x++)
                if (b.GetPixel(x, feld.Top + (int)(0.6 * s)).ToArgb() == Color.Blue.ToArgb()) buchstaben++;
            Assert.InRange(buchstaben, 4, feld.Width / 2);   // the four stems of "HH" above their bars
            // nothing elsewhere
            for (int y = 0; y < b.Height; y++)
                for (int x = 0; x < b.Width; x++)
                    if (!linie.Contains(x, y) && !bogen.Contains(x, y) && !text.Contains(x, y))
                        Assert.Equal(Color.White.ToArgb(), b.GetPixel(x, y).ToArgb());
        }
    }

    [Fact]
    public void RubberBand_DrawnTwiceInXor_LeavesTheViewAsItWas()
    {
        var ele = new clsElemente();
        ele.EleModell.Add(new clsEleLinie(0, 0, 10, 5) { Stift = 1 });
        using (var f = new Form { ClientSize = new Size(400, 300) })
        {
            uscEleView v = ZeigeAnsicht(f, ele);
            v.ZoomSteuerung = true;
            v.SetzeZoomClassicAktiv();
            Control p = v.Controls["panAnzeige"];
            Bitmap vorher = Bildschirm(p);
            Maus(p, "OnMouseDown", MouseButtons.Left, 50, 50);
            Maus(p, "OnMouseMove", MouseButtons.Left, 300, 200);   // band from (50, 50) to (300, 200)
            Bitmap band = Bildschirm(p);
            Maus(p, "OnMouseMove", MouseButtons.Left, 50, 50);     // that band again, and an empty one
            Bitmap nachher = Bildschirm(p);

            // on the white ground the band shows in the view's foreground colour
            Assert.Equal(Color.White.ToArgb(), vorher.GetPixel(150, 50).ToArgb());
            Assert.Equal(Color.Black.ToArgb(), band.GetPixel(150, 50).ToArgb());
            Assert.Equal(Color.Black.ToArgb(), band.GetPixel(300, 150).ToArgb());
            for (int y = 0; y < vorher.Height; y++)
                for (int x = 0; x < vorher.Width; x++)
                    Assert.Equal(vorher.GetPixel(x, y).ToArgb(), nachher.GetPixel(x, y).ToArgb());
        }
    }
}
