// Stand-in for MapiMailMessage, a wrapper of a MAPI mail message from outside the project. Only the
// part that raltaVia's Utilities/RecipentCollection.cs builds on: the recipient kinds and the MAPI
// recipient record (MapiRecipDesc) it marshals into unmanaged memory. Written from that caller.
using System;
using System.Runtime.InteropServices;

public class MapiMailMessage
{
    /// <summary>
    /// Empfängerart, mit den Werten von MAPI (MAPI_TO, MAPI_CC, MAPI_BCC).
    /// </summary>
    public enum RecipientType
    {
        To = 1,
        CC = 2,
        BCC = 3
    }

    public class MAPIHelperInterop
    {
        /// <summary>
        /// Ein Empfänger in der Form von MAPI (MapiRecipDesc).
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public class MapiRecipDesc
        {
            public int Reserved;
            public int RecipientClass;
            public string Name;
            public string Address;
            public int eIDSize;
            public IntPtr EntryID;
        }
    }
}
