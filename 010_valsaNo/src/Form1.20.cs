using TaskbarNotifier;
using AxFLPROPLIST_Ellelor;
using FLPROPLIST_Ellelor;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using alraNor;
using drariBex;
using valsaNo.GridController;

namespace valsaNo
{
	public partial class Form1 : System.Windows.Forms.Form
	{
        /// <summary>
        /// These fields are static, so every Form1 instance shares one value of each.
        /// </summary>
        public static bool g_BustIt = false;
        public static bool g_BustIt2 = false;
        public static int g_nTagValue = 5000;
	}
}// end of namespace valsaNo
