namespace zenlalixToolBox7.Memento
{
	/// <summary>
	/// Kennzeichnet einen gespeicherten Zustand fuer Rueckgaengig/Wiederholen.
	/// </summary>
	public interface IMemento
	{
	}
}
