/*
 * Declares two static integer fields, zero at start, shared by all form instances.
 */
using System.Windows.Forms;
using System.Timers;
using Microsoft.VisualBasic;

namespace WeightSysDB
{
    public partial class Frm_ComPur : Form
    {      
        private static int intPort = 0;
        private static int iRet = 0;      
    }
}
