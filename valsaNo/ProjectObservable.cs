/*
 * Abstract base for project observables; subclasses implement Broadcast.
 */
namespace valsaNo
{
	public abstract class ProjectObservable
	{
		public abstract void Broadcast();
	}
}
