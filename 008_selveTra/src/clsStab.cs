using drariBex;
using zenviTix;
using calveLio;
using norreRio;
using isbDateiFunktionen;
using isbToolBox;
using norviTec;


namespace selveTra
{
    #region Motiv Generieren
    #region Stabstahl

    #region ABS-Berechnung
#endregion
    #endregion
    #endregion
}
