using System;

namespace selveTra
{
	/// <summary>
	/// Summary description for LineareBemassung.
	/// </summary>
	public class LineareBemassung
	{
		// Vertikale Konstanten
		private Double hoeheMasslinienText = 0.18;

		/// <summary>
		/// Holds only a text height constant; it has no behaviour.
		/// </summary>
		public LineareBemassung()
		{}
	}
}
