// Stand-in for the native cinst.dll (exports SetProcessID and UserPath) that both programs call in
// their Load handler. Nothing native loads here; the programs' externs hand on to this class.
// Written from the callers: SetProcessID registers the calling product, UserPath names the folder
// in which the programs expect the user's licence file.
using System;
using System.Text;

namespace cinst
{
    public static class Cinst
    {
        private static int processID;

        /// <summary>
        /// Merkt sich die Kennung des aufrufenden Programms; gibt die vorherige zurück.
        /// </summary>
        public static int SetProcessID(int callerID)
        {
            int vorher = processID;
            processID = callerID;
            return vorher;
        }

        /// <summary>
        /// Schreibt den Anwendungsdaten-Ordner des Benutzers in path und gibt die Zahl der
        /// geschriebenen Zeichen zurück.
        /// </summary>
        public static int UserPath(StringBuilder path)
        {
            string ordner = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            path.Clear();
            path.Append(ordner);
            return ordner.Length;
        }
    }
}
