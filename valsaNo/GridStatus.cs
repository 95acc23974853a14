
namespace valsaNo
{
	/// <summary>
	/// Diese Enum-Typen beschreibt den Status des RuwaWandGrids.
	/// </summary>
	public enum GridStatus 
	{ 
		/// <summary>
		/// Projekt-Status. Beschreibt das Verhalten des RuwaWandGrids, wenn ein neues Projekt angelegt wird.
		/// </summary>
		Projekt, 

		/// <summary>
		/// Wand-Status. Beschreibt das Verhalten des RuwaWandGrids, wenn ein neue Wand angelegt wird.
		/// </summary>
		Wand, 

		/// <summary>
		/// Aussparung-Status. Beschreibt das Verhalten des RuwaWandGrids, wenn eine neue Aussparung angelegt wird.
		/// </summary>
		Aussparung, 

		/// <summary>
		/// Schlitz-Status. Beschreibt das Verhalten des RuwaWandGrids, wenn ein neuer Schlitz angelegt wird.
		/// </summary>
		Schlitz, 

		/// <summary>
		/// Members are numbered implicitly from 0, so Projekt is the default value. Inserting a
		/// member shifts every later number, such as Matte from 6 to 7.
		/// </summary>
		AbgehendeWand, 

		/// <summary>
		/// Code that stores or compares a status as a number depends on this order staying fixed.
		/// </summary>
		Schnitt, 

		/// <summary>
		/// Matte-Status. Beschreibt das Verhalten des RuwaWandGrids, wenn Mattenauslegung durchgeführt wird.
		/// </summary>
		Matte, 

		/// <summary>
		/// VerlegeBereich-Status. Beschreibt das Verhalten des RuwaWandGrids, beim Aufzeichnen „verbotener“ Zonen. Auf diesen Bereich soll später keine Matte grplatziert werden.
		/// </summary>
		VerlegeBereich, 

		/// <summary>
		/// Enthält der Status bei definierten Anschlussbewehrungen, die vom Querstab überwunden werden müssen.
		/// </summary>
		Anschluss, 

		/// <summary>
		/// Status bei definierten Anschlussbewehrungen, die von der Matte erst geschnitten werden müssen.
		/// </summary>
		BewehrungsAnschluss, 

		/// <summary>
		/// Selektions-Modus. Man kann weder neue Elemente anlegen, noch verändern – nur selektieren.
		/// </summary>
		Positionierung 
	};
}
