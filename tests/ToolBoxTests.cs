using System;
using Xunit;
using zenlalixToolBox7;

public class ToolBoxTests
{
    /// <summary>
    /// HoleElement returns the element kind (1 line, 3 arc) and fills five values.
    /// </summary>
    private static double[] Element(clsPolygonSuchen ps, int i, out int art)
    {
        double[] p = new double[5];
        art = ps.HoleElement(i, ref p[0], ref p[1], ref p[2], ref p[3], ref p[4]);
        return p;
    }

    private static void AssertLinie(clsPolygonSuchen ps, int i, double x0, double y0, double x1, double y1)
    {
        double[] p = Element(ps, i, out int art);
        Assert.Equal(1, art);
        // Rounded to six places, so float noise from joining the ends does not break equality.
        Assert.Equal(new[] { x0, y0, x1, y1 }, new[] { Math.Round(p[0], 6), Math.Round(p[1], 6), Math.Round(p[2], 6), Math.Round(p[3], 6) });
    }

    [Fact]
    public void PolygonSchliesse_OrdnetLinienUndBogenZuEinemUmriss()
    {
        // Umriss (0,6)-(8,6), Bogen um (6,3) nach (8,0), (8,0)-(0,0), (0,0)-(-2,3), (-2,3)-(0,6);
        // Linien kurz und teils verkehrt herum gezeichnet, Reihenfolge gemischt.
        double r = Math.Sqrt(13), w = Math.Atan(1.5) * 180 / Math.PI;
        clsPolygonSuchen ps = new clsPolygonSuchen();
        // The first three values are 0 here, so nothing is offset; the short line (1,6)-(7,6) must
        // be stretched to (0,6)-(8,6) when the outline is closed.
        ps.AddLinie(0, 0, 0, 1, 6, 7, 6);
        ps.AddLinie(0, 0, 0, 1, 0, 7, 0);
        ps.AddLinie(0, 0, 0, -0.5, 0.75, -1.5, 2.25);
        ps.AddBogen(0, 0, 0, 6, 3, r, 360 - w, w);
        // AddLinie returns the element count, 5 after the fifth element.
        Assert.Equal(5, ps.AddLinie(0, 0, 0, -0.5, 5.25, -1.5, 3.75));

        Assert.True(ps.PolygonSchliesse());

        AssertLinie(ps, 0, 0, 6, 8, 6);
        double[] b = Element(ps, 1, out int art);
        Assert.Equal(3, art);
        // The end angle comes back as 360 + w, so the arc runs from a start below its end across 0
        // degrees.
        Assert.Equal(new[] { 6, 3, r, 360 - w, 360 + w }, b, (p, q) => Math.Abs(p - q) < 1e-6);
        Assert.Equal(1, ps.HoleRichtung(1));   // im Uhrzeigersinn von (8,6) nach (8,0)
        AssertLinie(ps, 2, 8, 0, 0, 0);
        AssertLinie(ps, 3, 0, 0, -2, 3);
        AssertLinie(ps, 4, -2, 3, 0, 6);
    }

    [Fact]
    public void AddLinie_VersetztZurKlickseite()
    {
        clsPolygonSuchen ps = new clsPolygonSuchen();
        // A click point just outside each side and an offset of 0.25 push every line outward, so
        // the 10 x 5 rectangle becomes 10.5 x 5.5.
        ps.AddLinie(5, -0.1, 0.25, 0, 0, 10, 0);
        ps.AddLinie(10.1, 2, 0.25, 10, 0, 10, 5);
        ps.AddLinie(5, 5.1, 0.25, 10, 5, 0, 5);
        ps.AddLinie(-0.1, 2, 0.25, 0, 5, 0, 0);

        Assert.True(ps.PolygonSchliesse());

        AssertLinie(ps, 0, -0.25, -0.25, 10.25, -0.25);
        AssertLinie(ps, 2, 10.25, 5.25, -0.25, 5.25);
    }

    private static double[] Matte(clsMattenVerteilung mv, int j)
    {
        double x = 0, y = 0, l = 0, b = 0;
        int spalte = 0, reihe = 0;
        mv.HoleMattenPunkt(j, ref x, ref y, ref l, ref b, ref spalte, ref reihe);
        return new[] { Math.Round(x, 6), Math.Round(y, 6), Math.Round(l, 6), Math.Round(b, 6), spalte, reihe };
    }

    [Fact]
    public void MattenEinteilung_SchneidetLetzteReiheUndSpalteZu()
    {
        // 20 x 6, Matten 9 x 2.5, Uebergreifung laengs 0.25, quer 0.2:
        // Spalten 0-9, 8.75-17.75, 17.5-20 (2.5); Reihen 0-2.5, 2.3-4.8, 4.6-6 (1.4)
        clsMattenVerteilung mv = new clsMattenVerteilungClass();
        mv.Clear();
        mv.AddEckPunkt(0, 0, 0);
        mv.AddEckPunkt(20, 0, 0);
        mv.AddEckPunkt(20, 6, 0);
        mv.AddEckPunkt(0, 6, 0);

        // Three columns times three rows give 9 mats.
        Assert.Equal(9, mv.MattenEinteilung(0, 9, 2.5, 2.5, 0.25, 0.2, 1, 0));
        Assert.Equal(new double[] { 0, 0, 9, 2.5, 1, 1 }, Matte(mv, 0));
        Assert.Equal(new double[] { 8.75, 2.3, 9, 2.5, 2, 2 }, Matte(mv, 4));
        // The cut last column is 20 - 17.5 = 2.5 wide; the cut last row is 6 - 4.6 = 1.4 high.
        Assert.Equal(new double[] { 17.5, 4.6, 2.5, 1.4, 3, 3 }, Matte(mv, 8));

        // rechts oben: erste Matte oben rechts, zugeschnitten wird unten links
        Assert.Equal(9, mv.MattenEinteilung(0, 9, 2.5, 2.5, 0.25, 0.2, 4, 0));
        // The first mat sits at the top right: 20 - 9 = 11 and 6 - 2.5 = 3.5.
        Assert.Equal(new double[] { 11, 3.5, 9, 2.5, 1, 1 }, Matte(mv, 0));
        Assert.Equal(new double[] { 0, 0, 2.5, 1.4, 3, 3 }, Matte(mv, 8));
    }

    [Fact]
    public void RechneHoehenLinie_GleichmaessigSteigendGibtGerade()
    {
        // Raster 1 um 30 Grad gedreht, 5 x 4 Punkte, Hoehe = Abstand u entlang der Rasterrichtung
        double c = Math.Cos(Math.PI / 6), s = Math.Sin(Math.PI / 6);
        clsHoehenLinien hl = new clsHoehenLinien();
        hl.Clear();
        hl.Winkel = 30;
        hl.RasterHoehe = 1.0;
        for (int i = 0; i <= 4; i++)
            for (int j = 0; j <= 3; j++)
                hl.AddHoehenPunkt(i * c - j * s, i * s + j * c, i);

        foreach (double hoehe in new[] { 1.5, 3.25 })
        {
            hl.RechneHoehenLinie(hoehe);
            Assert.Equal(1, hl.MaxPolygone());
            Assert.Equal(3, hl.AnzahlPolygonLinie(0));
            double laenge = 0;
            for (int m = 0; m < 3; m++)
            {
                double x0 = 0, y0 = 0, x1 = 0, y1 = 0;
                hl.HolePolygonLinie(m, ref x0, ref y0, ref x1, ref y1);
                // x cos + y sin turns a point back into its u, which must equal the height.
                Assert.Equal(hoehe, x0 * c + y0 * s, 6);
                Assert.Equal(hoehe, x1 * c + y1 * s, 6);
                laenge += Math.Sqrt((x1 - x0) * (x1 - x0) + (y1 - y0) * (y1 - y0));
            }
            Assert.Equal(3, laenge, 6);
        }
    }
}
