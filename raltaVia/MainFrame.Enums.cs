/*
 * Nested enums and static members shared by MainFrame's partial parts; the view states set
 * MattenLage to a BewehrungsLage value, and the edit modes pass ActiveGridPanel and
 * PolyMattenModus values to MainFrame.
 */
namespace raltaVia
{
	public partial class MainFrame : System.Windows.Forms.Form
	{
		public enum ActivatedViewButtons
		{
			NONE,
			UX,
			UY,
			OX,
			OY,
			ALL
		}

		public enum BewehrungsLage
		{
			OBEN_X,
			OBEN_Y,
			UNTEN_X,
			UNTEN_Y
		}

		public enum ActiveGridPanel
		{
			FEM_IMPORT,
			FEM_VIEW,
			EINZEL_MATTE,
			POLY_MATTE,
			SELECTION,
			ANSCHLUSS_BEW,
			UKORB,
            POSITIONIERUNG,
            MATTENATTRIBUTE
		}

		public enum PolyMattenModus
		{
			UMRISS_EINGABE,
			MATTEN_EINGABE_LAGERMATTE,
			MATTEN_EINGABE_LISTENMATTE
		}

		public enum AnschlussMode
		{
			OFF,
			STARTPUNKT,
			ENDPUNKT,
			TEXT
		}

		public enum DistanzkorbMode
		{
			OFF,
			POLYGON_CLOSED,
			TEXT
		}

		public enum UmrissMode
		{
			ON,
			OFF
		}

		public static bool g_BustIt = false;
		public static bool g_BustIt2 = false;
		public static int g_nTagValue = 5000;
		/// <summary>
		/// Created once when the type is initialized and shared by every MainFrame instance.
		/// </summary>
		public static Configuration configuration = new Configuration();
	}
}
