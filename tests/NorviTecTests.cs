using System.IO;
using norviTec;
using Xunit;

public class NorviTecTests
{
    /// <summary>
    /// Round trip of one outline, one mat, one distribution and one project through a .twr file,
    /// read back into a fresh object and compared.
    /// </summary>
    [Fact]
    public void SpeichernObvozoTec_WrittenTwr_IsReadBackWhole()
    {
        var alt = new clsObvozoTec();
        var u = new clsUmrissElement { UmrissName = "Decke 1" };
        u.AddUmrissElement(new UmrissObvozo { x = 0, y = 0 });
        u.AddUmrissElement(new UmrissObvozo { x = 5.25, y = 0, a = 0.5 });
        u.AddUmrissElement(new UmrissObvozo { x = 5.25, y = 4 });
        alt.AddUmriss(u);

        var m = new clsMattenElement { MattenName = "Q188A", Laenge = 6, Breite = 2.3, UeLaengs = 0.25, UeQuer = 0.2,
            Position = 3, Bits = 1, AnzahlMatten = 4, GewichtsInfo = "12.5", StahlGuete = "B500 A", Zustand = MattenZustand.Fehlerhaft };
        m.AddMattenElement(new MatteObvozo { d = "8", a = 0.1, i = 0, j = 6 });
        m.AddMattenElement(new MatteObvozo { d = "6", Bits = 3, a = 0.15, i = 0.05, j = 2.2, u = 0.1, v = 2.1 });
        m.AddKantung(new Kantung { Distanz = 1.5, Anfang = 0, Laenge = 2.3, Winkel = 90, Bits = 1 });
        alt.AddMatte(m);

        var v = new clsVerteilungsElement { VerteilungsName = "V1", Winkel = 90, TypUmriss = "Decke 1" };
        v.AddVerteilungsElement(new VerteilungObvozo { x = 1, y = 0.5, l = 6, b = 2.3, i = 3, j = 1.5, p = 3, r = 1, a = 2, v = 1, z = "Pos 3", e = "" });
        alt.AddVerteilung(v);

        alt.AddProjekt(new clsProjekt { ProjektName = "P1", ProjektObjekt1 = "Haus Meier", ProjektAuftragsNr = "A-17", ProjektBaustelle = "Ulm" });

        // A fixed file name in the temp folder, so two runs at the same time would write the same
        // file.
        string datei = Path.Combine(Path.GetTempPath(), "norvitec_test.twr");
        alt.SpeichernObvozoTec(datei);
        var neu = new clsObvozoTec();
        ResultObvozoLesen rl = neu.LeseObvozoTec(datei);
        File.Delete(datei);

        Assert.Equal(0, rl.ErrorLesen);
        // Counts in the order outline, mat, FEM, distribution, geometry, contour line; only the
        // three kinds added come back, one of each.
        Assert.Equal(new[] { 1, 1, 0, 1, 0, 0 },
            new[] { rl.AnzahlUmriss, rl.AnzahlMatte, rl.AnzahlFem, rl.AnzahlVerteilung, rl.AnzahlGeometrie, rl.AnzahlHoehenlinie });
        Assert.True(neu.IstGleich(alt));
        // Count, weight text and bend count are checked on their own as well as through IstGleich.
        Assert.Equal(4, neu.GetMatte(0).AnzahlMatten);
        Assert.Equal("12.5", neu.GetMatte(0).GewichtsInfo);
        Assert.Equal(1, neu.GetMatte(0).GetAnzahlKantung());
        clsProjekt pAlt = new clsProjekt(), pNeu = new clsProjekt();
        alt.GetProjekt(pAlt);
        neu.GetProjekt(pNeu);
        Assert.True(pNeu.IstGleich(pAlt));
    }

    [Fact]
    public void LeseObvozoTec_FileThatCannotBeRead_GivesErrorLesen()
    {
        // A path no test writes, so the read has no file and must report ErrorLesen with nothing
        // read.
        ResultObvozoLesen rl = new clsObvozoTec().LeseObvozoTec(Path.Combine(Path.GetTempPath(), "norvitec_fehlt.twr"));

        Assert.NotEqual(0, rl.ErrorLesen);
        Assert.Equal(0, rl.AnzahlMatte);
    }
}
