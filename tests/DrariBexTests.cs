using calveLio;
using drariBex;
using norreRio;
using Xunit;

public class DrariBexTests
{
    [Fact]
    public void HoleEleMinMax_GivesExtentsOfLineArcAndText()
    {
        var ele = new clsElemente();
        ele.EleModell.Add(new clsEleLinie(0, 0, 10, 5));
        ele.EleModell.Add(new clsEleBogen(20, 0, 2, 45, 135));   // crosses 90°: top at (20, 2)
        ele.EleModell.Add(new clsEleText(-3, 7, 0.5, "A"));
        // Each limit starts at the opposite extreme, so the first element sets all four.
        double xMin = double.MaxValue, yMin = double.MaxValue, xMax = double.MinValue, yMax = double.MinValue;

        new clsToolsElemente().HoleEleMinMax(ele, new DMatrix(4), 0, 2, ref xMin, ref yMin, ref xMax, ref yMax);

        Assert.Equal(-3, xMin, 6);
        Assert.Equal(0, yMin, 6);
        // The arc's right end lies at 45°: 20 + 2 · cos 45° ≈ 21.414, which is beyond the line's
        // 10.
        Assert.Equal(20 + 2 * System.Math.Cos(System.Math.PI / 4), xMax, 6);
        Assert.Equal(7, yMax, 6);
    }
}
