/*
 * Part of the main form that declares boolean and double fields and a timer handler that flips two
 * alarm images' visibility on every tick.
 */
using System;
using System.Threading;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace XA_PB4
{
    public partial class FrmMain : System.Windows.Forms.Form
    {

        private bool m_bMainExit = false;
        public static bool TypeR1;

        public static bool TypeR2;
        public static bool TypeR3;
        public static bool TypeR4;

        double VerPrgCheck;
        bool FRVerError;
        bool ALTVerError;
        bool PLSVerError;
        bool PauseVerError;

        public bool ResetCompFalg;

        private void Timer1_Tick(object sender, System.EventArgs e)
        {
            // The two images alternate only if they start in opposite visibility states; otherwise
            // they blink together.
            imgAlarmLed.Visible = !imgAlarmLed.Visible;
            imgAlarmGray.Visible = !imgAlarmGray.Visible;
        }
  }
}
