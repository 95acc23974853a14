/*
 * Concrete strength classes and a direction, each starting with an empty value.
 */
namespace raltaVia.Dialoge
{
	public enum Beton
	{
		NONE,
		C12_15,
		C16_20,
		C20_25,
		C25_30,
		C30_37,
		C35_45,
		C40_50,
		C45_55,
		C50_60
	}

	public enum Richtung
	{
		None,
		Quer,
		Laengs		
	}
}
