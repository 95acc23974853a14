using System;
using System.Runtime.InteropServices;
using norreRio;

namespace valsaNo
{
    /// <summary>
    /// P/Invoke bindings to the native CAD library, using cdecl and ANSI strings.
    /// </summary>
    public class OpenDWGWrapper
    {
        private const string dllName = "AcInOut.dll";

        [DllImport(dllName, ExactSpelling=true,CallingConvention=CallingConvention.Cdecl,CharSet=CharSet.Ansi,SetLastError=true)]
        public static extern int acad2ruwa(String pStrDatName,clsElemente eles);

        [DllImport(dllName, ExactSpelling=true,CallingConvention=CallingConvention.Cdecl,CharSet=CharSet.Ansi,SetLastError=true)]
        public static extern int DxfStart(String pStrFileName, int nFormat, int nVersion);
        [DllImport(dllName, ExactSpelling=true,CallingConvention=CallingConvention.Cdecl,CharSet=CharSet.Ansi,SetLastError=true)]
        public static extern int DxfEnde();
        [DllImport(dllName, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern int DxfLinie2D(double x1, double y1, double x2, double y2, String pStrLayer, String pStrLtyp, int stift, double dLtScale);
        [DllImport(dllName, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern int DxfLinie3D(double x1, double y1, double z1, double x2, double y2, double z2, String pStrLayer, String pStrLtyp, int stift, double dLtScale);
        [DllImport(dllName, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern int DxfCircle2D(double x, double y, double radius, String pStrLayer, [MarshalAs(UnmanagedType.LPStr)] String pStrLtyp, int stift, double dLtScale);
        [DllImport(dllName, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern int DxfArc2D(double x, double y, double radius, double startAngle, double endAngle, [MarshalAs(UnmanagedType.LPStr)] String pStrLayer, [MarshalAs(UnmanagedType.LPStr)] String pStrLtyp, int stift, double dLtScale);
        [DllImport(dllName, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern int DxfText2D(double x, double y, [MarshalAs(UnmanagedType.LPStr)] String text, int Fett, int Kursiv, int Unterstrichen, int Durchgestrichen,
                                           int Freigestellt, double angle, double height, double width, int hMode, int vMode, [MarshalAs(UnmanagedType.LPStr)] String pStrLayer, int stift);
        [DllImport(dllName, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern int DxfPutDimStyle([MarshalAs(UnmanagedType.LPStr)] String pStrName, [MarshalAs(UnmanagedType.LPStr)] String pStrBlockName1, [MarshalAs(UnmanagedType.LPStr)] String pStrBlockName2, int nTxtColor,
                                                [MarshalAs(UnmanagedType.LPStr)] String pStrTxtStyle, double dTxtHeight, double dDimasz, double dDimtvp, double dDimgap,
                                                int nDimclrd, int nDimclre, double dDimdle, double dDimexe, double dDimexo, int nDimdec);
        [DllImport(dllName, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern int DxfAlignedDim2D(double p10x, double p10y, double p13x, double p13y, double p14x, double p14y, double ptxtx, double ptxty,
                                                 [MarshalAs(UnmanagedType.LPStr)] String pStrTxt, [MarshalAs(UnmanagedType.LPStr)] String pStrLayer, [MarshalAs(UnmanagedType.LPStr)] String pStrDimStyle);
        [DllImport(dllName, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern int DxfRotatedDim2D(double p10x, double p10y, double p13x, double p13y, double p14x, double p14y, double ptxtx, double ptxty,
                                                 [MarshalAs(UnmanagedType.LPStr)] String pStrTxt, [MarshalAs(UnmanagedType.LPStr)] String pStrLayer, [MarshalAs(UnmanagedType.LPStr)] String pStrDimStyle, double dRotation);
    }
}
