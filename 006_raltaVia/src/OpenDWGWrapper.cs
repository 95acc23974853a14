using System;
using System.Runtime.InteropServices;
using norreRio;

namespace raltaVia
{
    //c# wrapper für den OpenDWG-Importexport
    public class OpenDWGWrapper
    {
        /// <summary>
        /// Every import below binds by exact name with the C calling convention and marshals .NET
        /// strings as ANSI strings; these must match the native library's exports.
        /// </summary>
        const string dllName = "AcInOut.dll";

        /// <summary>
        /// Passes the drawing file name and the element collection; the native side is expected to
        /// fill the collection with what it reads. The int result is the native return code.
        /// </summary>
        [DllImport(dllName, ExactSpelling = true, SetLastError = true, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern int acad2ruwa(string pStrDatName, clsElemente eles);

        /// <summary>
        /// Opens the output file. This must be called before any of the Dxf drawing calls below,
        /// and DxfEnde closes it.
        /// </summary>
        [DllImport(dllName, ExactSpelling = true, SetLastError = true, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern int DxfStart(string pStrFileName, int nFormat, int nVersion);

        /// <summary>
        /// Finishes and writes the file opened by DxfStart. Call it once, after the last entity.
        /// </summary>
        [DllImport(dllName, ExactSpelling = true, SetLastError = true, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern int DxfEnde();

        /// <summary>
        /// Layer and line type are passed by name; stift is the pen number and dLtScale scales the
        /// line type pattern.
        /// </summary>
        [DllImport(dllName, ExactSpelling = true, SetLastError = true, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern int DxfLinie2D(double x1, double y1,double x2, double y2, String pStrLayer,String pStrLtyp,int stift, double dLtScale);

        [DllImport(dllName, ExactSpelling = true, SetLastError = true, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern int DxfLinie3D(double x1, double y1, double z1, double x2, double y2, double z2, String pStrLayer, String pStrLtyp, int stift, double dLtScale);

        [DllImport(dllName, ExactSpelling = true, SetLastError = true, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern int DxfCircle2D( double x, double y, double radius, string pStrLayer,
		        [MarshalAs(UnmanagedType.LPStr)]string pStrLtyp, int stift, double dLtScale);

        /// <summary>
        /// The start and end angles go to the native library unchanged, so they must use the unit
        /// it expects.
        /// </summary>
        [DllImport(dllName, ExactSpelling = true, SetLastError = true, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern int DxfArc2D(double x, double y, double radius, double startAngle, double endAngle,
              [MarshalAs(UnmanagedType.LPStr)]string pStrLayer, [MarshalAs(UnmanagedType.LPStr)]string pStrLtyp, int stift, double dLtScale);

        /// <summary>
        /// The style flags are ints, used as 0 or 1. hMode and vMode select the text alignment the
        /// native library applies.
        /// </summary>
        [DllImport(dllName, ExactSpelling = true, SetLastError = true, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern int DxfText2D(double x, double y,  [MarshalAs(UnmanagedType.LPStr)]string text, int Fett, int Kursiv,
          int Unterstrichen, int Durchgestrichen, int Freigestellt, double angle, double height,
          double width, int hMode, int vMode, [MarshalAs(UnmanagedType.LPStr)]string pStrLayer, int stift);


		/// <summary>
		/// Defines a named dimension style. The Dim* parameters follow the DXF dimension variables
		/// they are named after. Define the style before any dimension that refers to it by name.
		/// </summary>
		[DllImport(dllName, ExactSpelling = true, SetLastError = true, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
  		public static extern int DxfPutDimStyle( [MarshalAs(UnmanagedType.LPStr)]string pStrName,
            [MarshalAs(UnmanagedType.LPStr)]string pStrBlockName1, [MarshalAs(UnmanagedType.LPStr)]string pStrBlockName2, 
            int nTxtColor, [MarshalAs(UnmanagedType.LPStr)]string pStrTxtStyle, double dTxtHeight, double dDimasz, double dDimtvp, double dDimgap, int nDimclrd, int nDimclre,double dDimdle, double dDimexe,double dDimexo, int nDimdec);

	    /// <summary>
	    /// p10, p13 and p14 follow DXF group codes: the dimension line point and the two extension
	    /// line origins. ptxt places the text.
	    /// </summary>
	    [DllImport(dllName, ExactSpelling = true, SetLastError = true, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)] 
		public static extern int DxfAlignedDim2D(double p10x, double p10y, double p13x, double p13y, double p14x, double p14y,
          double ptxtx, double ptxty, [MarshalAs(UnmanagedType.LPStr)]string pStrTxt, [MarshalAs(UnmanagedType.LPStr)]string pStrLayer, [MarshalAs(UnmanagedType.LPStr)]string pStrDimStyle);
      
       /// <summary>
       /// Same points as the aligned dimension. dRotation sets the direction of the dimension line,
       /// so the measured value is the projection onto that direction.
       /// </summary>
       [DllImport(dllName, ExactSpelling = true, SetLastError = true, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]   
       public static extern int DxfRotatedDim2D(double p10x, double p10y, double p13x, double p13y,double p14x, double p14y, 
          double ptxtx, double ptxty, [MarshalAs(UnmanagedType.LPStr)]string pStrTxt, [MarshalAs(UnmanagedType.LPStr)]string pStrLayer,
          [MarshalAs(UnmanagedType.LPStr)]string pStrDimStyle, double dRotation);
     
       
      

       

    }
}
