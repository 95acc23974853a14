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
        wandKopie.RemoveMatte(matteKopie);

        Assert.Equal(2, wand.MattenWandListeGesamt.Count);
        Assert.Single(wandKopie.MattenWandListeGesamt);
        Assert.NotSame(wand, wandKopie);
        Assert.Same(wandKopie, wandKopie.MattenHinten[0].Wand);
        Assert.Equal(0.09, matteKopie.Z, 9);
    }
}
