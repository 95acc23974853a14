namespace raltaVia
{
    using raltaVia.States.Selection;
    using Dialoge;

    /// <summary>
    /// None is value zero, so a default-initialised field reads as None, not a direction.
    /// </summary>
    public enum Richtung
    {
        None,
        Quer,
        Laengs
    }

    /// <summary>
    /// None comes first, so an unassigned group defaults to None.
    /// </summary>
    public enum MattenGruppe
    {
        None,
        Lagermatten,
        Listenmatten
    }
}
