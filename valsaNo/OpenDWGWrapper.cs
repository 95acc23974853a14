/*
 * Static pass-throughs to the AcInOut.AcInOut class, covering one import call that reads a named
 * file into a clsElemente and a set of DXF output calls for lines, circles, arcs, text and
 * dimensions. Every method forwards its arguments unchanged, in the same order, and returns the
 * callee's int result as is. The wrapper keeps no state and checks no argument, so any rule about
 * call order or valid values is left to AcInOut.
 */
using System;
using norreRio;

namespace valsaNo
{
    /// <summary>
    /// Bindings to the native CAD library AcInOut.dll; the calls go to its stand-in in stubs/AcInOut.
    /// </summary>
    public class OpenDWGWrapper
    {
        /// <summary>
        /// The file name and the element collection are handed over as given, and the returned int
        /// is passed back without interpretation.
        /// </summary>
        public static int acad2ruwa(String pStrDatName,clsElemente eles) { return AcInOut.AcInOut.acad2ruwa(pStrDatName, eles); }

        /// <summary>
        /// nFormat and nVersion reach the callee unchanged; no range check happens here.
        /// </summary>
        public static int DxfStart(String pStrFileName, int nFormat, int nVersion) { return AcInOut.AcInOut.DxfStart(pStrFileName, nFormat, nVersion); }
        public static int DxfEnde() { return AcInOut.AcInOut.DxfEnde(); }
        /// <summary>
        /// The 2D and 3D line calls differ only in the z coordinates; layer, line type, pen number
        /// and line-type scale follow in the same positions.
        /// </summary>
        public static int DxfLinie2D(double x1, double y1, double x2, double y2, String pStrLayer, String pStrLtyp, int stift, double dLtScale) { return AcInOut.AcInOut.DxfLinie2D(x1, y1, x2, y2, pStrLayer, pStrLtyp, stift, dLtScale); }
        public static int DxfLinie3D(double x1, double y1, double z1, double x2, double y2, double z2, String pStrLayer, String pStrLtyp, int stift, double dLtScale) { return AcInOut.AcInOut.DxfLinie3D(x1, y1, z1, x2, y2, z2, pStrLayer, pStrLtyp, stift, dLtScale); }
        public static int DxfCircle2D(double x, double y, double radius, String pStrLayer, String pStrLtyp, int stift, double dLtScale) { return AcInOut.AcInOut.DxfCircle2D(x, y, radius, pStrLayer, pStrLtyp, stift, dLtScale); }
        public static int DxfArc2D(double x, double y, double radius, double startAngle, double endAngle, String pStrLayer, String pStrLtyp, int stift, double dLtScale) { return AcInOut.AcInOut.DxfArc2D(x, y, radius, startAngle, endAngle, pStrLayer, pStrLtyp, stift, dLtScale); }
        /// <summary>
        /// The text style options are plain int parameters, not bool, and are forwarded without
        /// conversion.
        /// </summary>
        public static int DxfText2D(double x, double y, String text, int Fett, int Kursiv, int Unterstrichen, int Durchgestrichen,
                                           int Freigestellt, double angle, double height, double width, int hMode, int vMode, String pStrLayer, int stift) { return AcInOut.AcInOut.DxfText2D(x, y, text, Fett, Kursiv, Unterstrichen, Durchgestrichen, Freigestellt, angle, height, width, hMode, vMode, pStrLayer, stift); }
        /// <summary>
        /// Many adjacent parameters share a type, so swapping two doubles or two ints still
        /// compiles but sends wrong values to the callee.
        /// </summary>
        public static int DxfPutDimStyle(String pStrName, String pStrBlockName1, String pStrBlockName2, int nTxtColor,
                                                String pStrTxtStyle, double dTxtHeight, double dDimasz, double dDimtvp, double dDimgap,
                                                int nDimclrd, int nDimclre, double dDimdle, double dDimexe, double dDimexo, int nDimdec) { return AcInOut.AcInOut.DxfPutDimStyle(pStrName, pStrBlockName1, pStrBlockName2, nTxtColor, pStrTxtStyle, dTxtHeight, dDimasz, dDimtvp, dDimgap, nDimclrd, nDimclre, dDimdle, dDimexe, dDimexo, nDimdec); }
        public static int DxfAlignedDim2D(double p10x, double p10y, double p13x, double p13y, double p14x, double p14y, double ptxtx, double ptxty,
                                                 String pStrTxt, String pStrLayer, String pStrDimStyle) { return AcInOut.AcInOut.DxfAlignedDim2D(p10x, p10y, p13x, p13y, p14x, p14y, ptxtx, ptxty, pStrTxt, pStrLayer, pStrDimStyle); }
        /// <summary>
        /// Takes the same arguments as DxfAlignedDim2D plus a trailing rotation.
        /// </summary>
        public static int DxfRotatedDim2D(double p10x, double p10y, double p13x, double p13y, double p14x, double p14y, double ptxtx, double ptxty,
                                                 String pStrTxt, String pStrLayer, String pStrDimStyle, double dRotation) { return AcInOut.AcInOut.DxfRotatedDim2D(p10x, p10y, p13x, p13y, p14x, p14y, ptxtx, ptxty, pStrTxt, pStrLayer, pStrDimStyle, dRotation); }
    }
}
