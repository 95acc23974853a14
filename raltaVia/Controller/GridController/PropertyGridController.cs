/*
 * Fills a property grid with three colour rows, one each for the geometry, outline and mat
 * categories. Each row takes its first value from a Configuration setting and has an ellipsis
 * button.
 */
using FLPROPLIST_Ellelor;
using AxFLPROPLIST_Ellelor;

namespace raltaVia.Controller.GridController
{
	public class PropertyGridController
	{
		private AxFLPropList grid;

		#region Item-IDs und Kategorienamen
		// Kategorienamen
		const string    catGeo          =   "Geometrie";
		const string    catUmrisse      =   "Umrisse";
		const string	catMatten		=	"Matten";

		// definiert, welche ItemID's es im Grid "PropList" gibt
		public const int	idGeoColor			=	1;
		public const int	idUmrissColor		=	2;
        public const int	idMattenColor		=	3;
        public const int	idHilfen			=	4;

		#endregion

		/// <summary>
		/// Clears the grid first, so any rows already there are replaced; the rows are filled only
		/// here, and nothing in this class updates them later.
		/// </summary>
		public PropertyGridController(AxFLPropList grid)
		{
			this.grid = grid;
			this.grid.Clear();

			// von Configuration.cs
            this.grid.AddProperty(idGeoColor,        catGeo,      "Farbe",        Configuration.StiftGeo,            "", 0, PropAlignment.AlignRight, eButtonType.ButtonElipsis, true);
            this.grid.AddProperty(idUmrissColor,     catUmrisse,  "Farbe",        Configuration.StiftUmriss,         "", 0, PropAlignment.AlignRight, eButtonType.ButtonElipsis, true);
			this.grid.AddProperty(idMattenColor,	catMatten,	"Farbe",		Configuration.StiftLagerMatte,	"", 0, PropAlignment.AlignRight, eButtonType.ButtonElipsis, true);
	   }
	}
}
