using System;
using System.Threading;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace XA_PB4
{
    public partial class FrmMain : System.Windows.Forms.Form
    {
        public FrmMain()
        {
            // The designer-declared control fields are only usable after this call.
            InitializeComponent();
        }
        #region//Dispose
        /// <summary>
        /// Releases the component container only on an explicit dispose. When called with false,
        /// other managed objects may already be gone, so only the base class runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The container may never have been created, so it is checked for null before
                // being disposed.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Must run in both paths, or the base form's handles and resources are not released.
            base.Dispose(disposing);
        }
        #endregion

        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.MenuStrip MainMenu;
        public System.Windows.Forms.ToolStripMenuItem mnuFile;
        public System.Windows.Forms.ToolStripMenuItem mnuFileNew;
        public System.Windows.Forms.ToolStripMenuItem mnuFileOpen;
        public System.Windows.Forms.ToolStripSeparator mnuFileBar1;
        public System.Windows.Forms.ToolStripMenuItem mnuFileSave;
        public System.Windows.Forms.ToolStripMenuItem mnuFileSaveAs;
        public System.Windows.Forms.ToolStripSeparator mnuFileBar2;
        public System.Windows.Forms.ToolStripMenuItem mnuFilePageSetup;
        public System.Windows.Forms.ToolStripMenuItem mnuFilePrint;
        public System.Windows.Forms.ToolStripSeparator mnuFileBar3;
        public System.Windows.Forms.ToolStripMenuItem mnuFileExit;
        public System.Windows.Forms.ToolStripSeparator _mnuFileRecent_0;
        public System.Windows.Forms.ToolStripMenuItem mnuEdit;
        public System.Windows.Forms.ToolStripMenuItem mnuEditCopy;
        public System.Windows.Forms.ToolStripMenuItem mnuEditPaste;
        public System.Windows.Forms.ToolStripMenuItem mnuEditInsertLine;
        public System.Windows.Forms.ToolStripMenuItem mnuEditLineDelete;
        public System.Windows.Forms.ToolStripMenuItem mnuView;
        public System.Windows.Forms.ToolStripMenuItem mnuViewParameta;
        public System.Windows.Forms.ToolStripMenuItem mnuViewOption;
        public System.Windows.Forms.ToolStripMenuItem mnuPosi;
        public System.Windows.Forms.ToolStripMenuItem mnuReadPos;
        public System.Windows.Forms.ToolStripMenuItem mnuCheckPos;
        public System.Windows.Forms.ToolStripMenuItem mnuWritePos;
        public System.Windows.Forms.ToolStripMenuItem mnuCollationPos;
        public System.Windows.Forms.ToolStripMenuItem mnuCont;
        public System.Windows.Forms.ToolStripMenuItem mnuContModeReset;
        public System.Windows.Forms.ToolStripMenuItem mnuContCtversion;
        public System.Windows.Forms.ToolStripMenuItem mnuSetting;
        public System.Windows.Forms.ToolStripMenuItem mnuSettingOnline;
        private System.Windows.Forms.ToolStripMenuItem mnuWindow;
        public System.Windows.Forms.ToolStripMenuItem mnuHelp;
        public System.Windows.Forms.ToolStripMenuItem mnuHelpContents;
        public System.Windows.Forms.ToolStripSeparator mnuHelpBar1;
        public System.Windows.Forms.ToolStripMenuItem mnuHelpAbout;
        public System.Windows.Forms.ToolStripMenuItem mnuPopup;
        public System.Windows.Forms.ToolStripMenuItem mnuPopupCopy;
        public System.Windows.Forms.ToolStripMenuItem mnuPopupPaste;
        public System.Windows.Forms.ToolStripMenuItem mnuPopupLineInsert;
        public System.Windows.Forms.ToolStripMenuItem mnuPopupLineDelete;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mnuSettingDeviceOnline;
        private System.Windows.Forms.ToolStripMenuItem mnuSettingDeviceOffline;
        private System.Windows.Forms.ToolStripMenuItem mnuWindowCascade;
        private System.Windows.Forms.ToolStripMenuItem mnuWindowTileHorizontal;
        private System.Windows.Forms.ToolStripMenuItem mnuWindowTileVertical;
        public System.Windows.Forms.ToolStrip tbMainToolBar;
        public System.Windows.Forms.ToolStripButton tb1_NewPos;
        public System.Windows.Forms.ToolStripButton tb2_OpenPos;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        public System.Windows.Forms.ToolStripButton tb3_Save;
        public System.Windows.Forms.ToolStripButton tb4_SaveAs;
        public System.Windows.Forms.ToolStripSeparator _tbToolBar_Button6;
        public System.Windows.Forms.ToolStripButton tb5_InsertLine;
        public System.Windows.Forms.ToolStripButton tb6_DeleteLine;
        public System.Windows.Forms.ToolStripButton tb7_Copy;
        public System.Windows.Forms.ToolStripButton tb8_Paste;
        public System.Windows.Forms.ToolStripSeparator _tbToolBar_Button11;
        public System.Windows.Forms.ToolStripButton tb9_ReadCtPos;
        public System.Windows.Forms.ToolStripButton tb10_DataCheck;
        public System.Windows.Forms.ToolStripButton tb11_WriteCt;
        public System.Windows.Forms.ToolStripSeparator _tbToolBar_Button17;
        public System.Windows.Forms.ToolStripButton tb12_DataVerify;
        public System.Windows.Forms.ToolStripSeparator _tbToolBar_Button19;
        public System.Windows.Forms.ToolStripButton tb13_Print;
        private System.Windows.Forms.ToolStripMenuItem mnuClose;
        private System.Windows.Forms.Label lblComPort;
        public System.Windows.Forms.PictureBox imgPortGreen;
        public System.Windows.Forms.PictureBox imgAlarmLed;
        private System.Windows.Forms.Label lblAlarm;
        public System.Windows.Forms.ToolStrip tbSubToolBar;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.Timer TimerPort;
        public System.Windows.Forms.ToolStripButton btnOnline;
        public System.Windows.Forms.ToolStripButton btnAlarmReset;
        private System.Windows.Forms.PrintDialog printDialog;
        private System.Drawing.Printing.PrintDocument printDocument;
        public System.Windows.Forms.ToolStripStatusLabel lblStatus;
        private System.Windows.Forms.Timer TimerMenu;
        public System.Windows.Forms.Button btnCancel;
        public System.Windows.Forms.ProgressBar MainProgress;
        public System.Windows.Forms.Label lblProgress;
        public System.Windows.Forms.PictureBox imgAlarmGray;
        public System.Windows.Forms.PictureBox imgPortGray;
        public System.Windows.Forms.ToolStripMenuItem mnuSettingOffline;
        public System.Windows.Forms.ToolStripStatusLabel lblPulsePerMm;
        public System.Windows.Forms.ToolStripStatusLabel lblMmPerPulse;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        public System.Windows.Forms.StatusStrip statusStrip1;
        public System.Windows.Forms.ToolStripMenuItem mnuMonitor;
        public System.Windows.Forms.ToolStripButton tb14_Monitor;
        public System.Windows.Forms.ToolStripMenuItem mnuWindowDevide;
        private System.Drawing.Printing.PrintDocument printDocument1;

        /// <summary>
        /// Starts false and is not changed anywhere in this class.
        /// </summary>
        private bool m_bMainExit = false;
        /// <summary>
        /// These flags are static, so every FrmMain instance shares them and they outlive any
        /// single window. Nothing here assigns them, so they start false.
        /// </summary>
        public static bool TypeR1;

        public static bool TypeR2;
        public static bool TypeR3;
        public static bool TypeR4;

        /// <summary>
        /// These fields are not initialized here, so they start at 0 and false. Code that reads
        /// them relies on those defaults until something assigns them.
        /// </summary>
        double VerPrgCheck;
        bool FRVerError;
        bool ALTVerError;
        bool PLSVerError;
        bool PauseVerError;

        /// <summary>
        /// Public and false until set. Other classes can change it at any time, so its value here
        /// is only as current as the last writer.
        /// </summary>
        public bool ResetCompFalg;

        /// <summary>
        /// Flips each alarm picture on every tick, so whatever visibility relation the two had
        /// beforehand is kept. If they start opposite, one always shows while the other hides,
        /// giving a blink. If they start equal, they blink together. Stopping the timer leaves them
        /// in whichever state the last tick set.
        /// </summary>
        private void Timer1_Tick(object sender, System.EventArgs e)
        {
            // The order of these two lines does not matter, because neither reads the other's
            // visibility.
            imgAlarmLed.Visible = !imgAlarmLed.Visible;
            imgAlarmGray.Visible = !imgAlarmGray.Visible;
        }
  }
}
