namespace selveTra
{
	/// <summary>
	/// Summary description for LagenVermassung.
	/// </summary>
	public class LagenVermassung
	{
		/// <summary>
		/// Has no members.
		/// </summary>
		public LagenVermassung()
		{
		}
	}
}
