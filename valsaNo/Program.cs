using System;
using System.Windows.Forms;

namespace valsaNo
{
	static class Program
	{
		/// <summary>
		/// Der Haupteinstiegspunkt für die Anwendung.
		/// </summary>
		[STAThread]
		static void Main(String[] args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			if (args.Length > 0)
			{
				#region Order zugewiesen	
				// Only the first argument ending in .rtw is used. If none matches, an empty string
				// is passed to Form1.
				string file = GetUebergebeneDatei(args);
				Application.Run(new Form1(file));
				#endregion
			}
			else
			{
				Application.Run(new Form1());
			}
		}

		/// <summary>
		/// Die Datei die zu öffnen ist, wird hierfür gesetzt.
		/// </summary>
		private static string GetUebergebeneDatei(string[] args)
		{
			string file = "";
			for (int i = 0; i < args.Length; i++)
			{
				// The argument is lowered first, so the extension match ignores case, and the
				// returned path is in lower case.
				string arg = args[i].ToLower();
				if (arg.EndsWith(".rtw"))
				{
					file = arg;
					return file;
				}
			}
			return file;
		}
	}
}
