
/*
 * Holds application-wide display settings as static fields: pen numbers, line type numbers, text
 * sizes, raster bounds and the numbers of the Folie groups. Being static, every value is shared by
 * all code that reads or writes it.
 */
namespace raltaVia {
  public class Configuration {
    //Darstellungsdaten
    public static int StiftBG = 0xFF;
    /// <summary>
    /// StiftGeo can also be reached through the instance property Geometrie, whose setter changes
    /// this static value for every user.
    /// </summary>
    public static int StiftGeo = 0xFA;
    public static int StiftLagerMatte = 0x99;
    public static int StiftListenMatteUndefiniert = 0x1;
    public static int StiftListenMatteDefiniert = 0x5e;
    public static int StiftMatteDetail = 0x67;
    public static int StiftMatteFehler = 0xfa;
    public static int StiftAnschlussSenkrechte = 406;
    public static int StiftAnschlussMatte = 150;
    public static int StiftUmriss = 552;
    public static int StiftUKorbFlaeche = 596;
    public static int StiftUKorbText = 84;

    public static int StiftSelektion = 268;
    public static int StiftMessPunktKreis = 257;
    public static int StiftMessPunktKreuz = 388;
    public static int StiftRandMarkierung = 257;

    /// <summary>
    /// Pens for the FEM contour levels, indexed by level. FemViewGridController uses at most ten
    /// levels, which matches the ten entries here, and its stifte field refers to this same array.
    /// </summary>
    public static int[] StifteFemIsoLinien = new int[] { 200, 160, 140, 120, 90, 60, 50, 30, 10, 16 };
    public static int StiftFemNetz = 253;
    public static int StifteFemBreite = 2;

    public static int LineTypIso = 0;
    public static double mattenTextSize = 0.2;
    public static double mattenBezTextSize = 0.15;
    public static double mattenFaktorenTextSize = 0.08;

    public static int mattenLineTyp = 0;
    public static int previewMattenLineTyp = 1;

    public static int LineTypeDurchgehend = 0;
    public static int LineTypeGestrichelt = 1;
    public static int LineTypeGepunktet = 3;

    const int dicke = 1;

    /// <summary>
    /// The raster bounds get no initial value here, so they start at 0.
    /// </summary>
    public static double RasterOX;
    public static double RasterOY;
    public static double RasterUX;
    public static double RasterUY;

    // zenviTix
    public int Geometrie { get { return StiftGeo; } set { StiftGeo = value; } }

    public static int BEMASSUNGS_FOLIE = 10;
    public static int HILFSELEMENTE_FOLIE = 11;

    public static int FolieGeometrie = 0;
    public static int FolieUmriss = 1;
    public static int FolieMatten = 2;
    public static int FolieFem = 3;
    public static int FolieFemText = 4;
    public static int FolieAnschlussMatten = 5;
    public static int FolieUKorb = 6;
  }
}
