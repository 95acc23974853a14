/*
 * Passes each call straight to AcInOut.AcInOut with the same arguments in the same order, and
 * returns its int result unchanged. The wrapper keeps no state and checks no arguments. acad2ruwa
 * hands on a file name and a clsElemente object. The Dxf methods hand on file settings (DxfStart),
 * then lines, circles, arcs, text, a dimension style and dimensions; DxfEnde takes no arguments.
 * Any order these calls need and the meaning of the return codes are decided by AcInOut, not here.
 */
using System;
using System.Runtime.InteropServices;
using norreRio;

namespace raltaVia
{
    //c# wrapper für den OpenDWG-Importexport
    public class OpenDWGWrapper
    {
        /// <summary>
        /// Each call below hands on to the stand-in for the native AcInOut.dll (stubs/AcInOut).
        /// </summary>

        public static int acad2ruwa(string pStrDatName, clsElemente eles) { return AcInOut.AcInOut.acad2ruwa(pStrDatName, eles); }

        /// <summary>
        /// nFormat and nVersion go through as plain ints; which values are allowed is decided by
        /// AcInOut.
        /// </summary>
        public static int DxfStart(string pStrFileName, int nFormat, int nVersion) { return AcInOut.AcInOut.DxfStart(pStrFileName, nFormat, nVersion); }

        public static int DxfEnde() { return AcInOut.AcInOut.DxfEnde(); }

        /// <summary>
        /// stift and dLtScale go along unchanged with the layer and line type names. The 3D form
        /// below differs only by the two z values.
        /// </summary>
        public static int DxfLinie2D(double x1, double y1,double x2, double y2, String pStrLayer,String pStrLtyp,int stift, double dLtScale) { return AcInOut.AcInOut.DxfLinie2D(x1, y1, x2, y2, pStrLayer, pStrLtyp, stift, dLtScale); }

        public static int DxfLinie3D(double x1, double y1, double z1, double x2, double y2, double z2, String pStrLayer, String pStrLtyp, int stift, double dLtScale) { return AcInOut.AcInOut.DxfLinie3D(x1, y1, z1, x2, y2, z2, pStrLayer, pStrLtyp, stift, dLtScale); }

        /// <summary>
        /// The MarshalAs attribute on a parameter of this managed method only acts where a call
        /// reaches native code. Here pStrLtyp is passed on as an ordinary string, like pStrLayer.
        /// </summary>
        public static int DxfCircle2D( double x, double y, double radius, string pStrLayer,
		        [MarshalAs(UnmanagedType.LPStr)]string pStrLtyp, int stift, double dLtScale) { return AcInOut.AcInOut.DxfCircle2D(x, y, radius, pStrLayer, pStrLtyp, stift, dLtScale); }

        /// <summary>
        /// Both angles are forwarded as given; no unit conversion happens here.
        /// </summary>
        public static int DxfArc2D(double x, double y, double radius, double startAngle, double endAngle,
              [MarshalAs(UnmanagedType.LPStr)]string pStrLayer, [MarshalAs(UnmanagedType.LPStr)]string pStrLtyp, int stift, double dLtScale) { return AcInOut.AcInOut.DxfArc2D(x, y, radius, startAngle, endAngle, pStrLayer, pStrLtyp, stift, dLtScale); }

        /// <summary>
        /// The style flags Fett through Freigestellt are ints, not bools. They go through
        /// unchanged, together with hMode and vMode.
        /// </summary>
        public static int DxfText2D(double x, double y,  [MarshalAs(UnmanagedType.LPStr)]string text, int Fett, int Kursiv,
          int Unterstrichen, int Durchgestrichen, int Freigestellt, double angle, double height,
          double width, int hMode, int vMode, [MarshalAs(UnmanagedType.LPStr)]string pStrLayer, int stift) { return AcInOut.AcInOut.DxfText2D(x, y, text, Fett, Kursiv, Unterstrichen, Durchgestrichen, Freigestellt, angle, height, width, hMode, vMode, pStrLayer, stift); }


  		/// <summary>
  		/// pStrName is passed on with the two block names, the text colour and style, and the size
  		/// and colour values, in the same order.
  		/// </summary>
  		public static int DxfPutDimStyle( [MarshalAs(UnmanagedType.LPStr)]string pStrName,
            [MarshalAs(UnmanagedType.LPStr)]string pStrBlockName1, [MarshalAs(UnmanagedType.LPStr)]string pStrBlockName2, 
            int nTxtColor, [MarshalAs(UnmanagedType.LPStr)]string pStrTxtStyle, double dTxtHeight, double dDimasz, double dDimtvp, double dDimgap, int nDimclrd, int nDimclre,double dDimdle, double dDimexe,double dDimexo, int nDimdec) { return AcInOut.AcInOut.DxfPutDimStyle(pStrName, pStrBlockName1, pStrBlockName2, nTxtColor, pStrTxtStyle, dTxtHeight, dDimasz, dDimtvp, dDimgap, nDimclrd, nDimclre, dDimdle, dDimexe, dDimexo, nDimdec); }

		/// <summary>
		/// Takes three point pairs (p10, p13, p14), then the text position, the text, the layer and
		/// the dimension style name.
		/// </summary>
		public static int DxfAlignedDim2D(double p10x, double p10y, double p13x, double p13y, double p14x, double p14y,
          double ptxtx, double ptxty, [MarshalAs(UnmanagedType.LPStr)]string pStrTxt, [MarshalAs(UnmanagedType.LPStr)]string pStrLayer, [MarshalAs(UnmanagedType.LPStr)]string pStrDimStyle) { return AcInOut.AcInOut.DxfAlignedDim2D(p10x, p10y, p13x, p13y, p14x, p14y, ptxtx, ptxty, pStrTxt, pStrLayer, pStrDimStyle); }
      
       /// <summary>
       /// Takes the same arguments as DxfAlignedDim2D, with dRotation added last.
       /// </summary>
       public static int DxfRotatedDim2D(double p10x, double p10y, double p13x, double p13y,double p14x, double p14y, 
          double ptxtx, double ptxty, [MarshalAs(UnmanagedType.LPStr)]string pStrTxt, [MarshalAs(UnmanagedType.LPStr)]string pStrLayer,
          [MarshalAs(UnmanagedType.LPStr)]string pStrDimStyle, double dRotation) { return AcInOut.AcInOut.DxfRotatedDim2D(p10x, p10y, p13x, p13y, p14x, p14y, ptxtx, ptxty, pStrTxt, pStrLayer, pStrDimStyle, dRotation); }
     
       
      

       

    }
}
