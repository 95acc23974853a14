using System.Linq;
using alraNor;
using Xunit;

public class AlraNorTests
{
    [Fact]
    public void ProjektClone_IsDeepAndIndependent()
    {
        var projekt = new Projekt();
        var wand = new Wand("W1", 5, 2.5, 0.24);
        wand.BetonUeberdeckungAussen = 0.03;
        wand.AddMatte(new Matte(5, 2.3, 0.3, 0.3), WandSeite.Aussen);
        wand.AddMatte(new Matte(5, 2.3, 0.3, 0.3), WandSeite.Innen);
        projekt.AddWand(wand);

        var kopie = (Projekt)projekt.Clone();
        Wand wandKopie = kopie.Waende[0];
        Matte matteKopie = wandKopie.MattenVorne[0];
        // Removing a mat from the copy must leave the original's two mats alone, and the copied
        // mats must point back to the copied wall, not to the original.
        wandKopie.RemoveMatte(matteKopie);

        Assert.Equal(2, wand.MattenWandListeGesamt.Count);
        Assert.Single(wandKopie.MattenWandListeGesamt);
        Assert.NotSame(wand, wandKopie);
        Assert.Same(wandKopie, wandKopie.MattenHinten[0].Wand);
        Assert.Equal(0.09, matteKopie.Z, 9);
    }

    [Fact]
    public void Matte_CutShorterAndNarrower_KeepsTheBarsOfTheKeptPieceAndItsRotation_BendsCountInIsEqual()
    {
        var m = new Matte(5, 2.3, 0.3, 0.3);
        m.GeneriereGrundbewehrung("B500A", 8, 150, 8, 150);
        // The rotation is set before the cut, and the cut must keep it.
        m.XRotation = 90;
        m.Laenge = 2.5;
        m.Breite = 1.2;
        // Bars lie every 150 mm from 25 mm: 17 up to 2500 mm across, 8 up to 1200 mm along.
        Assert.Equal(17, m.MattenStaebe.Count(s => s.Typ == StabTyp.Querstab));
        Assert.Equal(8, m.MattenStaebe.Count(s => s.Typ == StabTyp.Laengsstab));
        Assert.Equal(90, m.XRotation);

        var gebogen = new Matte(5, 2.3, 0.3, 0.3);
        gebogen.LaengsBiegungen.Add(new MattenBiegung(1, 90, 0.1));
        // A bend alone makes two mats of the same size unequal.
        Assert.False(gebogen.IsEqual(new Matte(5, 2.3, 0.3, 0.3)));
    }
}
