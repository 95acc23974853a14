using alraNor;

namespace valsaNo
{
  public class Zeichnung
  {   /// <summary>
    /// zugrundeliegendes Projekt mit Zeichnungselementen
    /// </summary>
    Projekt _projekt = null;
    
    /// <summary>
    /// Konstruktor
    /// </summary>
    public Zeichnung (Projekt projekt)
    {
		// The project is stored as given; null is not rejected.
		this._projekt = projekt;
	}
  }
}
