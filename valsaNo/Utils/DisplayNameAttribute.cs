using System;

namespace valsaNo.Utils
{
	/// <summary>
	/// Summary description for DisplayName.
	/// </summary>
	public class DisplayNameAttribute : Attribute
	{
		string name;
		/// <summary>
		/// Read-only; the name can only be set through the constructor.
		/// </summary>
		public string Name
		{
			get{ return name; }
		}
		
		public DisplayNameAttribute(string name)
		{
			this.name = name;
		}
	}
}
