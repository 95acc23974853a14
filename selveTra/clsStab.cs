namespace selveTra
{
    #region Motiv Generieren
    #region Stabstahl

    #region ABS-Berechnung
#endregion
    #endregion
    #endregion
}
