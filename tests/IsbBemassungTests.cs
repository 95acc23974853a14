using isbBemassung;
using Xunit;

public class IsbBemassungTests
{
    [Fact]
    public void MassLinie_Horizontal_GivesTextPositionAngleAndLength()
    {
        // Line (0,0)-(4,0), dimension line through (4,-1): it runs from (0,-1) to (4,-1).
        var ml = new MassLinie(new Point3D(0, 0), new Point3D(4, 0), new Point3D(4, -1), DimensionType.Ausgerichtet);

        Assert.Equal(4, ml.Laenge, 9);
        Assert.Equal("4.00", ml.Text);
        Assert.Equal(0, ml.TextWinkel, 9);
        Assert.Equal(2, ml.TxtP.x, 9);
        Assert.Equal(-0.95, ml.TxtP.y, 9);   // middle of the line, 0.05 above it
        Assert.Equal(0, ml.MlP1.x, 9);
        Assert.Equal(-1, ml.MlP1.y, 9);

        // turned by a quarter and updated: the text angle follows the line
        ml.Winkel = 90;
        ml.UpdateMassLinie();
        Assert.Equal(90, ml.TextWinkel, 9);
    }

    [Fact]
    public void MassLinie_Sloped_GivesTextPositionAngleAndLength()
    {
        // Line (0,0)-(3,4) (length 5, direction 53.13°), dimension line 1 off it through (3.8,3.4):
        // it runs from (0.8,-0.6) to (3.8,3.4); the text sits 0.05 off its middle (2.3,1.4).
        var ml = new MassLinie(new Point3D(0, 0), new Point3D(3, 4), new Point3D(3.8, 3.4), DimensionType.Linear);

        Assert.Equal(5, ml.Laenge, 9);
        Assert.Equal("5.00", ml.Text);
        Assert.Equal(System.Math.Atan2(4, 3) * 180 / System.Math.PI, ml.TextWinkel, 9);
        Assert.Equal(0.8, ml.MlP1.x, 9);
        Assert.Equal(-0.6, ml.MlP1.y, 9);
        Assert.Equal(2.3 - 0.05 * 0.8, ml.TxtP.x, 9);
        Assert.Equal(1.4 + 0.05 * 0.6, ml.TxtP.y, 9);
    }
}
