/*
 * Base for the layer view states; every method is an empty virtual, so a state without an override
 * ignores that call.
 */
using norreRio;

namespace raltaVia.States.Views
{
	public abstract class ViewState
	{
		

		public virtual void SetFemViewGridControllerHlWerte(int index, double val) {}
		
		public virtual void SetFemViewGridControllerRaster() {}
		
		public virtual void WechselIsoLinie(int index, clsElemente iso) {}
		
		public virtual void RegeneriereIsoLinien() {}

	}
}
