#pragma warning disable 169
#pragma warning disable 414

using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System;
using System.Diagnostics;
using System.Threading;

namespace XA_PB4
{
	public partial class FrmMain : System.Windows.Forms.Form
	{
		#region  Windows フォーム デザイナにより生成されたコード

		// フォームは抹消の上書きを実行して、コンポーネントの一覧をクリーンアップします。
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool Disposing)
		{
			// The container owns TimerMenu and TimerPort, so disposing it here also stops their
			// Tick events once the form is closed.
			if (Disposing) {
				if ((components != null)) {
					components.Dispose();
				}
			}
			// Call the base class last, after the components this form owns have been released.
			base.Dispose(Disposing);
		}

		// Windows フォーム デザイナで必要です。
		private System.ComponentModel.IContainer components;
		public System.Windows.Forms.MenuStrip MainMenu;
		public System.Windows.Forms.ToolStrip tbMainToolBar;
		public System.Windows.Forms.ToolStripSeparator _tbToolBar_Button6;
		public System.Windows.Forms.ToolStripSeparator _tbToolBar_Button11;
		public System.Windows.Forms.ToolStripSeparator _tbToolBar_Button17;
		public System.Windows.Forms.ToolStripSeparator _tbToolBar_Button19;
		public System.Windows.Forms.Label lblComPort;
		internal System.Windows.Forms.ToolStripMenuItem mnuFile;
		public System.Windows.Forms.ToolStripMenuItem mnuFileNew;
		public System.Windows.Forms.ToolStripMenuItem mnuFileOpen;
		public System.Windows.Forms.ToolStripMenuItem mnuClose;
		internal System.Windows.Forms.ToolStripSeparator mnuFileBar1;
		public System.Windows.Forms.ToolStripMenuItem mnuFileSave;
		public System.Windows.Forms.ToolStripMenuItem mnuFileSaveAs;
		internal System.Windows.Forms.ToolStripSeparator mnuFileBar2;
		public System.Windows.Forms.ToolStripMenuItem mnuFilePageSetup;
		public System.Windows.Forms.ToolStripMenuItem mnuFilePrint;
		internal System.Windows.Forms.ToolStripSeparator mnuFileBar3;
		public System.Windows.Forms.ToolStripMenuItem mnuFileExit;
		internal System.Windows.Forms.ToolStripSeparator _mnuFileRecent_0;
		internal System.Windows.Forms.ToolStripMenuItem mnuEdit;
		public System.Windows.Forms.ToolStripMenuItem mnuEditCopy;
		public System.Windows.Forms.ToolStripMenuItem mnuEditPaste;
		public System.Windows.Forms.ToolStripMenuItem mnuEditInsertLine;
		public System.Windows.Forms.ToolStripMenuItem mnuEditLineDelete;
		internal System.Windows.Forms.ToolStripMenuItem mnuView;
		public System.Windows.Forms.ToolStripMenuItem mnuViewParameta;
		public System.Windows.Forms.ToolStripMenuItem mnuViewOption;
		internal System.Windows.Forms.ToolStripMenuItem mnuPosi;
		public System.Windows.Forms.ToolStripMenuItem mnuReadPos;
		public System.Windows.Forms.ToolStripMenuItem mnuCheckPos;
		public System.Windows.Forms.ToolStripMenuItem mnuWritePos;
		public System.Windows.Forms.ToolStripMenuItem mnuCollationPos;
		internal System.Windows.Forms.ToolStripMenuItem mnuCont;
		public System.Windows.Forms.ToolStripMenuItem mnuContCtversion;
		public System.Windows.Forms.ToolStripMenuItem mnuContModeReset;
		internal System.Windows.Forms.ToolStripMenuItem mnuSetting;
		public System.Windows.Forms.ToolStripMenuItem mnuSettingOnline;
		public System.Windows.Forms.ToolStripMenuItem mnuSettingOffline;
		internal System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		public System.Windows.Forms.ToolStripMenuItem mnuSettingDeviceOnline;
		public System.Windows.Forms.ToolStripMenuItem mnuSettingDeviceOffline;
		internal System.Windows.Forms.ToolStripMenuItem mnuMonitor;
		internal System.Windows.Forms.ToolStripMenuItem mnuWindow;
		public System.Windows.Forms.ToolStripMenuItem mnuWindowCascade;
		public System.Windows.Forms.ToolStripMenuItem mnuWindowTileHorizontal;
		public System.Windows.Forms.ToolStripMenuItem mnuWindowTileVertical;
		public System.Windows.Forms.ToolStripMenuItem mnuWindowDevide;
		internal System.Windows.Forms.ToolStripMenuItem mnuHelp;
		public System.Windows.Forms.ToolStripMenuItem mnuHelpContents;
		internal System.Windows.Forms.ToolStripSeparator mnuHelpBar1;
		public System.Windows.Forms.ToolStripMenuItem mnuHelpAbout;
		/// <summary>
		/// This item is hidden in the main menu and only holds the context menu entries. The Text
		/// of each entry is a numeric string equal to the Tag of the matching Edit menu item, not a
		/// caption that is shown as it stands.
		/// </summary>
		public System.Windows.Forms.ToolStripMenuItem mnuPopup;
		public System.Windows.Forms.ToolStripMenuItem mnuPopupCopy;
		public System.Windows.Forms.ToolStripMenuItem mnuPopupPaste;
		public System.Windows.Forms.ToolStripMenuItem mnuPopupLineInsert;
		public System.Windows.Forms.ToolStripMenuItem mnuPopupLineDelete;
		/// <summary>
		/// Toolbar buttons carry numeric string Tags that do not always match the menu item for the
		/// same action. For example, tb7_Copy has "3029" while mnuEditCopy has "3010", so the two
		/// cannot be looked up by a shared Tag.
		/// </summary>
		public System.Windows.Forms.ToolStripButton tb1_NewPos;
		public System.Windows.Forms.ToolStripButton tb2_OpenPos;
		internal System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		public System.Windows.Forms.ToolStripButton tb3_Save;
		public System.Windows.Forms.ToolStripButton tb4_SaveAs;
		public System.Windows.Forms.ToolStripButton tb13_Print;
		public System.Windows.Forms.ToolStripButton tb5_InsertLine;
		public System.Windows.Forms.ToolStripButton tb6_DeleteLine;
		public System.Windows.Forms.ToolStripButton tb7_Copy;
		public System.Windows.Forms.ToolStripButton tb8_Paste;
		public System.Windows.Forms.ToolStripButton tb9_ReadCtPos;
		public System.Windows.Forms.ToolStripButton tb10_DataCheck;
		public System.Windows.Forms.ToolStripButton tb11_WriteCt;
		public System.Windows.Forms.ToolStripButton tb12_DataVerify;
		public System.Windows.Forms.ToolStripButton tb14_Monitor;
		public System.Windows.Forms.StatusStrip statusStrip1;
		public System.Windows.Forms.ToolStripStatusLabel lblStatus;
		public System.Windows.Forms.ToolStripStatusLabel lblPulsePerMm;
		public System.Windows.Forms.ToolStripStatusLabel lblMmPerPulse;
		/// <summary>
		/// imgPortGreen has the same location and size as imgPortGray, and it starts hidden so the
		/// gray image shows. Toggle the two together, or both images will overlap.
		/// </summary>
		public System.Windows.Forms.PictureBox imgPortGreen;
		/// <summary>
		/// imgAlarmLed covers imgAlarmGray in the same way and also starts hidden. Keep exactly one
		/// of the pair visible.
		/// </summary>
		public System.Windows.Forms.PictureBox imgAlarmLed;
		public System.Windows.Forms.Label lblAlarm;
		internal System.Windows.Forms.PictureBox imgAlarmGray;
		internal System.Windows.Forms.PictureBox imgPortGray;
		public System.Windows.Forms.ToolStrip tbSubToolBar;
		/// <summary>
		/// Its Tag is "2", unlike the other numeric Tags. It starts with a pink background and the
		/// offline-side text.
		/// </summary>
		public System.Windows.Forms.ToolStripButton btnOnline;
		internal System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		internal System.Windows.Forms.ToolStripLabel toolStripLabel1;
		public System.Windows.Forms.ToolStripButton btnAlarmReset;
		internal System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		/// <summary>
		/// MainProgress, lblProgress and btnCancel all start hidden and share the area to the right
		/// of the sub toolbar. Show and hide them as a group during serial transfers.
		/// </summary>
		public System.Windows.Forms.ProgressBar MainProgress;
		public System.Windows.Forms.Label lblProgress;
		/// <summary>
		/// Ticks every 300 ms but is not enabled at construction, so it runs only after code turns
		/// it on.
		/// </summary>
		public System.Windows.Forms.Timer TimerPort;
		/// <summary>
		/// Bound to printDocument, whose PrintPage event is handled by printDocument_PrintPage.
		/// </summary>
		public System.Windows.Forms.PrintDialog printDialog;
		public System.Drawing.Printing.PrintDocument printDocument;
		public System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		/// <summary>
		/// Enabled from construction with a 500 ms interval, so TimerMenu_Tick keeps running for
		/// the whole life of the form.
		/// </summary>
		public System.Windows.Forms.Timer TimerMenu;
		public System.Windows.Forms.Button btnCancel;
		internal System.Drawing.Printing.PrintDocument printDocument1;
		//NOTE: 以下のプロシージャは Windows フォーム デザイナで必要です。
		//Windows フォーム デザイナを使用して変更できます。  
		//コード エディタを使って変更しないで下さい。
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
			this.mnuPopup = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuPopupCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuPopupPaste = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuPopupLineInsert = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuPopupLineDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.printDialog = new System.Windows.Forms.PrintDialog();
			this.printDocument = new System.Drawing.Printing.PrintDocument();
			this.TimerMenu = new System.Windows.Forms.Timer(this.components);
			this.MainMenu = new System.Windows.Forms.MenuStrip();
			this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuFileNew = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuFileOpen = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuClose = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuFileBar1 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuFileSave = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuFileSaveAs = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuFileBar2 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuFilePageSetup = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuFilePrint = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuFileBar3 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuFileExit = new System.Windows.Forms.ToolStripMenuItem();
			this._mnuFileRecent_0 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuEdit = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuEditCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuEditPaste = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuEditInsertLine = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuEditLineDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuView = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuViewParameta = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuViewOption = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuPosi = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuReadPos = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuCheckPos = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuWritePos = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuCollationPos = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuCont = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuContCtversion = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuContModeReset = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSetting = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSettingOnline = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSettingOffline = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuSettingDeviceOnline = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSettingDeviceOffline = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuMonitor = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuWindow = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuWindowCascade = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuWindowTileHorizontal = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuWindowTileVertical = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuWindowDevide = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuHelpContents = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuHelpBar1 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
			this.tbMainToolBar = new System.Windows.Forms.ToolStrip();
			this.tb1_NewPos = new System.Windows.Forms.ToolStripButton();
			this.tb2_OpenPos = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.tb3_Save = new System.Windows.Forms.ToolStripButton();
			this.tb4_SaveAs = new System.Windows.Forms.ToolStripButton();
			this.tb13_Print = new System.Windows.Forms.ToolStripButton();
			this._tbToolBar_Button6 = new System.Windows.Forms.ToolStripSeparator();
			this.tb5_InsertLine = new System.Windows.Forms.ToolStripButton();
			this.tb6_DeleteLine = new System.Windows.Forms.ToolStripButton();
			this.tb7_Copy = new System.Windows.Forms.ToolStripButton();
			this.tb8_Paste = new System.Windows.Forms.ToolStripButton();
			this._tbToolBar_Button11 = new System.Windows.Forms.ToolStripSeparator();
			this.tb9_ReadCtPos = new System.Windows.Forms.ToolStripButton();
			this.tb10_DataCheck = new System.Windows.Forms.ToolStripButton();
			this._tbToolBar_Button17 = new System.Windows.Forms.ToolStripSeparator();
			this.tb11_WriteCt = new System.Windows.Forms.ToolStripButton();
			this.tb12_DataVerify = new System.Windows.Forms.ToolStripButton();
			this._tbToolBar_Button19 = new System.Windows.Forms.ToolStripSeparator();
			this.tb14_Monitor = new System.Windows.Forms.ToolStripButton();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
			this.lblPulsePerMm = new System.Windows.Forms.ToolStripStatusLabel();
			this.lblMmPerPulse = new System.Windows.Forms.ToolStripStatusLabel();
			this.lblComPort = new System.Windows.Forms.Label();
			this.imgPortGreen = new System.Windows.Forms.PictureBox();
			this.imgAlarmLed = new System.Windows.Forms.PictureBox();
			this.lblAlarm = new System.Windows.Forms.Label();
			this.tbSubToolBar = new System.Windows.Forms.ToolStrip();
			this.btnOnline = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.btnAlarmReset = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.MainProgress = new System.Windows.Forms.ProgressBar();
			this.lblProgress = new System.Windows.Forms.Label();
			this.TimerPort = new System.Windows.Forms.Timer(this.components);
			this.btnCancel = new System.Windows.Forms.Button();
			this.imgAlarmGray = new System.Windows.Forms.PictureBox();
			this.imgPortGray = new System.Windows.Forms.PictureBox();
			this.printDocument1 = new System.Drawing.Printing.PrintDocument();
			this.MainMenu.SuspendLayout();
			this.tbMainToolBar.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.imgPortGreen).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.imgAlarmLed).BeginInit();
			this.tbSubToolBar.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.imgAlarmGray).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.imgPortGray).BeginInit();
			this.SuspendLayout();
			//
			//mnuPopup
			//
			this.mnuPopup.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mnuPopupCopy,
				this.mnuPopupPaste,
				this.mnuPopupLineInsert,
				this.mnuPopupLineDelete
			});
			this.mnuPopup.Name = "mnuPopup";
			this.mnuPopup.Size = new System.Drawing.Size(55, 22);
			this.mnuPopup.Text = "Popup";
			this.mnuPopup.Visible = false;
			//
			//mnuPopupCopy
			//
			this.mnuPopupCopy.Name = "mnuPopupCopy";
			this.mnuPopupCopy.Size = new System.Drawing.Size(104, 22);
			this.mnuPopupCopy.Text = "3010";
			//
			//mnuPopupPaste
			//
			this.mnuPopupPaste.Name = "mnuPopupPaste";
			this.mnuPopupPaste.Size = new System.Drawing.Size(104, 22);
			this.mnuPopupPaste.Text = "3011";
			//
			//mnuPopupLineInsert
			//
			this.mnuPopupLineInsert.Name = "mnuPopupLineInsert";
			this.mnuPopupLineInsert.Size = new System.Drawing.Size(104, 22);
			this.mnuPopupLineInsert.Text = "208";
			//
			//mnuPopupLineDelete
			//
			this.mnuPopupLineDelete.Name = "mnuPopupLineDelete";
			this.mnuPopupLineDelete.Size = new System.Drawing.Size(104, 22);
			this.mnuPopupLineDelete.Text = "209";
			//
			//TimerMenu
			//
			this.TimerMenu.Enabled = true;
			this.TimerMenu.Interval = 500;
			this.TimerMenu.Tick += new System.EventHandler(this.TimerMenu_Tick);
			//
			//MainMenu
			//
			this.MainMenu.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.MainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mnuFile,
				this.mnuEdit,
				this.mnuView,
				this.mnuPosi,
				this.mnuCont,
				this.mnuSetting,
				this.mnuMonitor,
				this.mnuWindow,
				this.mnuHelp,
				this.mnuPopup
			});
			this.MainMenu.Location = new System.Drawing.Point(0, 0);
			this.MainMenu.MdiWindowListItem = this.mnuWindow;
			this.MainMenu.Name = "MainMenu";
			this.MainMenu.Size = new System.Drawing.Size(995, 26);
			this.MainMenu.TabIndex = 89;
			//
			//mnuFile
			//
			this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mnuFileNew,
				this.mnuFileOpen,
				this.mnuClose,
				this.mnuFileBar1,
				this.mnuFileSave,
				this.mnuFileSaveAs,
				this.mnuFileBar2,
				this.mnuFilePageSetup,
				this.mnuFilePrint,
				this.mnuFileBar3,
				this.mnuFileExit,
				this._mnuFileRecent_0
			});
			this.mnuFile.Name = "mnuFile";
			this.mnuFile.Size = new System.Drawing.Size(85, 22);
			this.mnuFile.Tag = "250";
			this.mnuFile.Text = "ファイル(&F)";
			//
			//mnuFileNew
			//
			this.mnuFileNew.Name = "mnuFileNew";
			this.mnuFileNew.Size = new System.Drawing.Size(201, 22);
			this.mnuFileNew.Tag = "251";
			this.mnuFileNew.Text = "新規作成(&N)";
			this.mnuFileNew.Click += new System.EventHandler(this.mnuFileNew_Click);
			//
			//mnuFileOpen
			//
			this.mnuFileOpen.Name = "mnuFileOpen";
			this.mnuFileOpen.Size = new System.Drawing.Size(201, 22);
			this.mnuFileOpen.Tag = "252";
			this.mnuFileOpen.Text = "開く(&O)";
			this.mnuFileOpen.Click += new System.EventHandler(this.mnuFileOpen_Click);
			//
			//mnuClose
			//
			this.mnuClose.Name = "mnuClose";
			this.mnuClose.Size = new System.Drawing.Size(201, 22);
			this.mnuClose.Tag = "3003";
			this.mnuClose.Text = "閉じる";
			this.mnuClose.Click += new System.EventHandler(this.mnuClose_Click);
			//
			//mnuFileBar1
			//
			this.mnuFileBar1.Name = "mnuFileBar1";
			this.mnuFileBar1.Size = new System.Drawing.Size(198, 6);
			//
			//mnuFileSave
			//
			this.mnuFileSave.Name = "mnuFileSave";
			this.mnuFileSave.ShortcutKeys = (System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S));
			this.mnuFileSave.Size = new System.Drawing.Size(201, 22);
			this.mnuFileSave.Tag = "254";
			this.mnuFileSave.Text = "上書き保存(&S)";
			this.mnuFileSave.Click += new System.EventHandler(this.mnuFileSave_Click);
			//
			//mnuFileSaveAs
			//
			this.mnuFileSaveAs.Name = "mnuFileSaveAs";
			this.mnuFileSaveAs.Size = new System.Drawing.Size(201, 22);
			this.mnuFileSaveAs.Tag = "255";
			this.mnuFileSaveAs.Text = "名前を付けて保存(&A)";
			this.mnuFileSaveAs.Click += new System.EventHandler(this.mnuFileSaveAs_Click);
			//
			//mnuFileBar2
			//
			this.mnuFileBar2.Name = "mnuFileBar2";
			this.mnuFileBar2.Size = new System.Drawing.Size(198, 6);
			//
			//mnuFilePageSetup
			//
			this.mnuFilePageSetup.Name = "mnuFilePageSetup";
			this.mnuFilePageSetup.Size = new System.Drawing.Size(201, 22);
			this.mnuFilePageSetup.Tag = "260";
			this.mnuFilePageSetup.Text = "プリンター設定(&U)";
			this.mnuFilePageSetup.Click += new System.EventHandler(this.mnuFilePageSetup_Click);
			//
			//mnuFilePrint
			//
			this.mnuFilePrint.Name = "mnuFilePrint";
			this.mnuFilePrint.ShortcutKeys = (System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P));
			this.mnuFilePrint.Size = new System.Drawing.Size(201, 22);
			this.mnuFilePrint.Tag = "261";
			this.mnuFilePrint.Text = "印刷(&P)";
			this.mnuFilePrint.Click += new System.EventHandler(this.mnuFilePrint_Click);
			//
			//mnuFileBar3
			//
			this.mnuFileBar3.Name = "mnuFileBar3";
			this.mnuFileBar3.Size = new System.Drawing.Size(198, 6);
			//
			//mnuFileExit
			//
			this.mnuFileExit.Name = "mnuFileExit";
			this.mnuFileExit.Size = new System.Drawing.Size(201, 22);
			this.mnuFileExit.Tag = "262";
			this.mnuFileExit.Text = "終了(&X)";
			this.mnuFileExit.Click += new System.EventHandler(this.mnuFileExit_Click);
			//
			//_mnuFileRecent_0
			//
			this._mnuFileRecent_0.Name = "_mnuFileRecent_0";
			this._mnuFileRecent_0.Size = new System.Drawing.Size(198, 6);
			this._mnuFileRecent_0.Visible = false;
			//
			//mnuEdit
			//
			this.mnuEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mnuEditCopy,
				this.mnuEditPaste,
				this.mnuEditInsertLine,
				this.mnuEditLineDelete
			});
			this.mnuEdit.Name = "mnuEdit";
			this.mnuEdit.Size = new System.Drawing.Size(61, 22);
			this.mnuEdit.Tag = "265";
			this.mnuEdit.Text = "編集(&E)";
			//
			//mnuEditCopy
			//
			this.mnuEditCopy.Enabled = false;
			this.mnuEditCopy.Name = "mnuEditCopy";
			this.mnuEditCopy.ShortcutKeys = (System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C));
			this.mnuEditCopy.Size = new System.Drawing.Size(207, 22);
			this.mnuEditCopy.Tag = "3010";
			this.mnuEditCopy.Text = "コピー(&C)";
			this.mnuEditCopy.Click += new System.EventHandler(this.mnuEditCopy_Click);
			//
			//mnuEditPaste
			//
			this.mnuEditPaste.Enabled = false;
			this.mnuEditPaste.Name = "mnuEditPaste";
			this.mnuEditPaste.ShortcutKeys = (System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V));
			this.mnuEditPaste.Size = new System.Drawing.Size(207, 22);
			this.mnuEditPaste.Tag = "3011";
			this.mnuEditPaste.Text = "貼り付け(&P)";
			this.mnuEditPaste.Click += new System.EventHandler(this.mnuEditPaste_Click);
			//
			//mnuEditInsertLine
			//
			this.mnuEditInsertLine.Enabled = false;
			this.mnuEditInsertLine.Name = "mnuEditInsertLine";
			this.mnuEditInsertLine.ShortcutKeys = (System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton)
					| System.Windows.Forms.Keys.Back)
					| System.Windows.Forms.Keys.Space)
					| System.Windows.Forms.Keys.Control);
			this.mnuEditInsertLine.Size = new System.Drawing.Size(207, 22);
			this.mnuEditInsertLine.Tag = "208";
			this.mnuEditInsertLine.Text = "行の挿入(&I)";
			this.mnuEditInsertLine.Click += new System.EventHandler(this.mnuEditInsertLine_Click);
			//
			//mnuEditLineDelete
			//
			this.mnuEditLineDelete.Enabled = false;
			this.mnuEditLineDelete.Name = "mnuEditLineDelete";
			this.mnuEditLineDelete.ShortcutKeys = (System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.MButton)
							| System.Windows.Forms.Keys.Back)
							| System.Windows.Forms.Keys.Space)
							| System.Windows.Forms.Keys.Shift);
			this.mnuEditLineDelete.Size = new System.Drawing.Size(207, 22);
			this.mnuEditLineDelete.Tag = "209";
			this.mnuEditLineDelete.Text = "行の削除(&D)";
			this.mnuEditLineDelete.Click += new System.EventHandler(this.mnuEditLineDelete_Click);
			//
			//mnuView
			//
			this.mnuView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mnuViewParameta,
				this.mnuViewOption
			});
			this.mnuView.Name = "mnuView";
			this.mnuView.Size = new System.Drawing.Size(62, 22);
			this.mnuView.Tag = "270";
			this.mnuView.Text = "表示(&V)";
			//
			//mnuViewParameta
			//
			this.mnuViewParameta.Name = "mnuViewParameta";
			this.mnuViewParameta.Size = new System.Drawing.Size(155, 22);
			this.mnuViewParameta.Tag = "3000";
			this.mnuViewParameta.Text = "パラメータ(&P)";
			this.mnuViewParameta.Click += new System.EventHandler(this.mnuViewParameta_Click);
			//
			//mnuViewOption
			//
			this.mnuViewOption.Name = "mnuViewOption";
			this.mnuViewOption.Size = new System.Drawing.Size(155, 22);
			this.mnuViewOption.Tag = "278";
			this.mnuViewOption.Text = "オプション(&O)";
			this.mnuViewOption.Click += new System.EventHandler(this.mnuViewOption_Click);
			//
			//mnuPosi
			//
			this.mnuPosi.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mnuReadPos,
				this.mnuCheckPos,
				this.mnuWritePos,
				this.mnuCollationPos
			});
			this.mnuPosi.Name = "mnuPosi";
			this.mnuPosi.Size = new System.Drawing.Size(80, 22);
			this.mnuPosi.Tag = "263";
			this.mnuPosi.Text = "位置データ";
			//
			//mnuReadPos
			//
			this.mnuReadPos.Name = "mnuReadPos";
			this.mnuReadPos.Size = new System.Drawing.Size(124, 22);
			this.mnuReadPos.Tag = "3008";
			this.mnuReadPos.Text = "読み込み";
			this.mnuReadPos.Click += new System.EventHandler(this.mnuReadPos_Click);
			//
			//mnuCheckPos
			//
			this.mnuCheckPos.Enabled = false;
			this.mnuCheckPos.Name = "mnuCheckPos";
			this.mnuCheckPos.Size = new System.Drawing.Size(124, 22);
			this.mnuCheckPos.Tag = "141";
			this.mnuCheckPos.Text = "チェック";
			this.mnuCheckPos.Click += new System.EventHandler(this.mnuCheckPos_Click);
			//
			//mnuWritePos
			//
			this.mnuWritePos.Enabled = false;
			this.mnuWritePos.Name = "mnuWritePos";
			this.mnuWritePos.Size = new System.Drawing.Size(124, 22);
			this.mnuWritePos.Tag = "3009";
			this.mnuWritePos.Text = "書き込み";
			this.mnuWritePos.Click += new System.EventHandler(this.mnuWritePos_Click);
			//
			//mnuCollationPos
			//
			this.mnuCollationPos.Enabled = false;
			this.mnuCollationPos.Name = "mnuCollationPos";
			this.mnuCollationPos.Size = new System.Drawing.Size(124, 22);
			this.mnuCollationPos.Tag = "205";
			this.mnuCollationPos.Text = "照合";
			this.mnuCollationPos.Click += new System.EventHandler(this.mnuCollationPos_Click);
			//
			//mnuCont
			//
			this.mnuCont.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mnuContCtversion,
				this.mnuContModeReset
			});
			this.mnuCont.Name = "mnuCont";
			this.mnuCont.Size = new System.Drawing.Size(92, 22);
			this.mnuCont.Tag = "285";
			this.mnuCont.Text = "コントローラ";
			//
			//mnuContCtversion
			//
			this.mnuContCtversion.Name = "mnuContCtversion";
			this.mnuContCtversion.Size = new System.Drawing.Size(178, 22);
			this.mnuContCtversion.Tag = "287";
			this.mnuContCtversion.Text = "バージョン照会(&V)";
			this.mnuContCtversion.Click += new System.EventHandler(this.mnuContCtversion_Click);
			//
			//mnuContModeReset
			//
			this.mnuContModeReset.Name = "mnuContModeReset";
			this.mnuContModeReset.Size = new System.Drawing.Size(178, 22);
			this.mnuContModeReset.Tag = "286";
			this.mnuContModeReset.Text = "アラームリセット";
			this.mnuContModeReset.Click += new System.EventHandler(this.mnuContModeReset_Click);
			//
			//mnuSetting
			//
			this.mnuSetting.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mnuSettingOnline,
				this.mnuSettingOffline,
				this.toolStripSeparator1,
				this.mnuSettingDeviceOnline,
				this.mnuSettingDeviceOffline
			});
			this.mnuSetting.Name = "mnuSetting";
			this.mnuSetting.Size = new System.Drawing.Size(44, 22);
			this.mnuSetting.Tag = "280";
			this.mnuSetting.Text = "設定";
			this.mnuSetting.Click += new System.EventHandler(this.mnuSetting_Click);
			//
			//mnuSettingOnline
			//
			this.mnuSettingOnline.Name = "mnuSettingOnline";
			this.mnuSettingOnline.Size = new System.Drawing.Size(184, 22);
			this.mnuSettingOnline.Tag = "293";
			this.mnuSettingOnline.Text = "オンライン";
			this.mnuSettingOnline.Click += new System.EventHandler(this.mnuSettingOnline_Click);
			//
			//mnuSettingOffline
			//
			this.mnuSettingOffline.Name = "mnuSettingOffline";
			this.mnuSettingOffline.Size = new System.Drawing.Size(184, 22);
			this.mnuSettingOffline.Tag = "294";
			this.mnuSettingOffline.Text = "オフライン";
			this.mnuSettingOffline.Click += new System.EventHandler(this.mnuSettingOffline_Click);
			//
			//toolStripSeparator1
			//
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(181, 6);
			//
			//mnuSettingDeviceOnline
			//
			this.mnuSettingDeviceOnline.Name = "mnuSettingDeviceOnline";
			this.mnuSettingDeviceOnline.Size = new System.Drawing.Size(184, 22);
			this.mnuSettingDeviceOnline.Tag = "281";
			this.mnuSettingDeviceOnline.Text = "オンライン機種設定";
			this.mnuSettingDeviceOnline.Click += new System.EventHandler(this.mnuSettingDeviceOnline_Click);
			//
			//mnuSettingDeviceOffline
			//
			this.mnuSettingDeviceOffline.Name = "mnuSettingDeviceOffline";
			this.mnuSettingDeviceOffline.Size = new System.Drawing.Size(184, 22);
			this.mnuSettingDeviceOffline.Tag = "282";
			this.mnuSettingDeviceOffline.Text = "オフライン機種変更";
			this.mnuSettingDeviceOffline.Click += new System.EventHandler(this.mnuSettingDeviceOffline_Click);
			//
			//mnuMonitor
			//
			this.mnuMonitor.Name = "mnuMonitor";
			this.mnuMonitor.Size = new System.Drawing.Size(80, 22);
			this.mnuMonitor.Tag = "2121";
			this.mnuMonitor.Text = "モニタ実行";
			this.mnuMonitor.Click += new System.EventHandler(this.mnuMonitor_Click);
			//
			//mnuWindow
			//
			this.mnuWindow.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mnuWindowCascade,
				this.mnuWindowTileHorizontal,
				this.mnuWindowTileVertical,
				this.mnuWindowDevide
			});
			this.mnuWindow.Name = "mnuWindow";
			this.mnuWindow.Size = new System.Drawing.Size(102, 22);
			this.mnuWindow.Tag = "3016";
			this.mnuWindow.Text = "ウィンドウ(&W)";
			this.mnuWindow.Click += new System.EventHandler(this.mnuWindow_Click);
			//
			//mnuWindowCascade
			//
			this.mnuWindowCascade.Name = "mnuWindowCascade";
			this.mnuWindowCascade.Size = new System.Drawing.Size(191, 22);
			this.mnuWindowCascade.Tag = "3017";
			this.mnuWindowCascade.Text = "重ねて表示(&C)";
			this.mnuWindowCascade.Visible = false;
			this.mnuWindowCascade.Click += new System.EventHandler(this.mnuWindowCascade_Click);
			//
			//mnuWindowTileHorizontal
			//
			this.mnuWindowTileHorizontal.Name = "mnuWindowTileHorizontal";
			this.mnuWindowTileHorizontal.Size = new System.Drawing.Size(191, 22);
			this.mnuWindowTileHorizontal.Tag = "3018";
			this.mnuWindowTileHorizontal.Text = "上下に並べて表示(&H)";
			this.mnuWindowTileHorizontal.Visible = false;
			this.mnuWindowTileHorizontal.Click += new System.EventHandler(this.mnuWindowTileHorizontal_Click);
			//
			//mnuWindowTileVertical
			//
			this.mnuWindowTileVertical.Name = "mnuWindowTileVertical";
			this.mnuWindowTileVertical.Size = new System.Drawing.Size(191, 22);
			this.mnuWindowTileVertical.Tag = "3019";
			this.mnuWindowTileVertical.Text = "左右に並べて表示(&V)";
			this.mnuWindowTileVertical.Visible = false;
			this.mnuWindowTileVertical.Click += new System.EventHandler(this.mnuWindowTileVertical_Click);
			//
			//mnuWindowDevide
			//
			this.mnuWindowDevide.CheckOnClick = true;
			this.mnuWindowDevide.Name = "mnuWindowDevide";
			this.mnuWindowDevide.Size = new System.Drawing.Size(191, 22);
			this.mnuWindowDevide.Tag = "2323";
			this.mnuWindowDevide.Text = "分割";
			this.mnuWindowDevide.Click += new System.EventHandler(this.mnuWindowDevide_Click);
			//
			//mnuHelp
			//
			this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mnuHelpContents,
				this.mnuHelpBar1,
				this.mnuHelpAbout
			});
			this.mnuHelp.Name = "mnuHelp";
			this.mnuHelp.Size = new System.Drawing.Size(75, 22);
			this.mnuHelp.Tag = "3020";
			this.mnuHelp.Text = "ヘルプ(&H)";
			//
			//mnuHelpContents
			//
			this.mnuHelpContents.Name = "mnuHelpContents";
			this.mnuHelpContents.ShortcutKeys = System.Windows.Forms.Keys.F1;
			this.mnuHelpContents.Size = new System.Drawing.Size(178, 22);
			this.mnuHelpContents.Tag = "3021";
			this.mnuHelpContents.Text = "目次(&C)";
			this.mnuHelpContents.Click += new System.EventHandler(this.mnuHelpContents_Click);
			//
			//mnuHelpBar1
			//
			this.mnuHelpBar1.Name = "mnuHelpBar1";
			this.mnuHelpBar1.Size = new System.Drawing.Size(175, 6);
			//
			//mnuHelpAbout
			//
			this.mnuHelpAbout.Name = "mnuHelpAbout";
			this.mnuHelpAbout.Size = new System.Drawing.Size(178, 22);
			this.mnuHelpAbout.Tag = "3023";
			this.mnuHelpAbout.Text = "バージョン情報(&A)";
			this.mnuHelpAbout.Click += new System.EventHandler(this.mnuHelpAbout_Click);
			//
			//tbMainToolBar
			//
			this.tbMainToolBar.BackColor = System.Drawing.SystemColors.Control;
			this.tbMainToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.tb1_NewPos,
				this.tb2_OpenPos,
				this.toolStripSeparator3,
				this.tb3_Save,
				this.tb4_SaveAs,
				this.tb13_Print,
				this._tbToolBar_Button6,
				this.tb5_InsertLine,
				this.tb6_DeleteLine,
				this.tb7_Copy,
				this.tb8_Paste,
				this._tbToolBar_Button11,
				this.tb9_ReadCtPos,
				this.tb10_DataCheck,
				this._tbToolBar_Button17,
				this.tb11_WriteCt,
				this.tb12_DataVerify,
				this._tbToolBar_Button19,
				this.tb14_Monitor
			});
			this.tbMainToolBar.Location = new System.Drawing.Point(0, 26);
			this.tbMainToolBar.Name = "tbMainToolBar";
			this.tbMainToolBar.Size = new System.Drawing.Size(995, 42);
			this.tbMainToolBar.TabIndex = 97;
			this.tbMainToolBar.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tbMainToolBar_ItemClicked);
			//
			//tb1_NewPos
			//
			this.tb1_NewPos.AutoSize = false;
			this.tb1_NewPos.Image = (Image)resources.GetObject("tb1_NewPos.Image");
			this.tb1_NewPos.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tb1_NewPos.Name = "tb1_NewPos";
			this.tb1_NewPos.Size = new System.Drawing.Size(40, 39);
			this.tb1_NewPos.Tag = "3065";
			this.tb1_NewPos.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.tb1_NewPos.Click += new System.EventHandler(this.tb1_NewPos_Click);
			//
			//tb2_OpenPos
			//
			this.tb2_OpenPos.AutoSize = false;
			this.tb2_OpenPos.Image = (Image)resources.GetObject("tb2_OpenPos.Image");
			this.tb2_OpenPos.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tb2_OpenPos.Name = "tb2_OpenPos";
			this.tb2_OpenPos.Size = new System.Drawing.Size(40, 39);
			this.tb2_OpenPos.Tag = "3066";
			this.tb2_OpenPos.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.tb2_OpenPos.Click += new System.EventHandler(this.tb2_OpenPos_Click);
			//
			//toolStripSeparator3
			//
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 42);
			//
			//tb3_Save
			//
			this.tb3_Save.AutoSize = false;
			this.tb3_Save.Image = (Image)resources.GetObject("tb3_Save.Image");
			this.tb3_Save.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tb3_Save.Name = "tb3_Save";
			this.tb3_Save.Size = new System.Drawing.Size(40, 39);
			this.tb3_Save.Tag = "3026";
			this.tb3_Save.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.tb3_Save.Click += new System.EventHandler(this.tb3_Save_Click);
			//
			//tb4_SaveAs
			//
			this.tb4_SaveAs.AutoSize = false;
			this.tb4_SaveAs.Image = (Image)resources.GetObject("tb4_SaveAs.Image");
			this.tb4_SaveAs.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tb4_SaveAs.Name = "tb4_SaveAs";
			this.tb4_SaveAs.Size = new System.Drawing.Size(40, 39);
			this.tb4_SaveAs.Tag = "75";
			this.tb4_SaveAs.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.tb4_SaveAs.Click += new System.EventHandler(this.tb4_SaveAs_Click);
			//
			//tb13_Print
			//
			this.tb13_Print.AutoSize = false;
			this.tb13_Print.Image = (Image)resources.GetObject("tb13_Print.Image");
			this.tb13_Print.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tb13_Print.Name = "tb13_Print";
			this.tb13_Print.Size = new System.Drawing.Size(40, 39);
			this.tb13_Print.Tag = "3027";
			this.tb13_Print.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.tb13_Print.Click += new System.EventHandler(this.tb13_Print_Click);
			//
			//_tbToolBar_Button6
			//
			this._tbToolBar_Button6.Name = "_tbToolBar_Button6";
			this._tbToolBar_Button6.Size = new System.Drawing.Size(6, 42);
			//
			//tb5_InsertLine
			//
			this.tb5_InsertLine.AutoSize = false;
			this.tb5_InsertLine.Enabled = false;
			this.tb5_InsertLine.Image = (Image)resources.GetObject("tb5_InsertLine.Image");
			this.tb5_InsertLine.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tb5_InsertLine.Name = "tb5_InsertLine";
			this.tb5_InsertLine.Size = new System.Drawing.Size(40, 39);
			this.tb5_InsertLine.Tag = "208";
			this.tb5_InsertLine.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.tb5_InsertLine.Click += new System.EventHandler(this.tb5_InsertLine_Click);
			//
			//tb6_DeleteLine
			//
			this.tb6_DeleteLine.AutoSize = false;
			this.tb6_DeleteLine.Enabled = false;
			this.tb6_DeleteLine.Image = (Image)resources.GetObject("tb6_DeleteLine.Image");
			this.tb6_DeleteLine.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tb6_DeleteLine.Name = "tb6_DeleteLine";
			this.tb6_DeleteLine.Size = new System.Drawing.Size(40, 39);
			this.tb6_DeleteLine.Tag = "209";
			this.tb6_DeleteLine.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.tb6_DeleteLine.Click += new System.EventHandler(this.tb6_DeleteLine_Click);
			//
			//tb7_Copy
			//
			this.tb7_Copy.AutoSize = false;
			this.tb7_Copy.Enabled = false;
			this.tb7_Copy.Image = (Image)resources.GetObject("tb7_Copy.Image");
			this.tb7_Copy.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tb7_Copy.Name = "tb7_Copy";
			this.tb7_Copy.Size = new System.Drawing.Size(40, 39);
			this.tb7_Copy.Tag = "3029";
			this.tb7_Copy.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.tb7_Copy.Click += new System.EventHandler(this.tb7_Copy_Click);
			//
			//tb8_Paste
			//
			this.tb8_Paste.AutoSize = false;
			this.tb8_Paste.Enabled = false;
			this.tb8_Paste.Image = (Image)resources.GetObject("tb8_Paste.Image");
			this.tb8_Paste.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tb8_Paste.Name = "tb8_Paste";
			this.tb8_Paste.Size = new System.Drawing.Size(40, 39);
			this.tb8_Paste.Tag = "3030";
			this.tb8_Paste.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.tb8_Paste.Click += new System.EventHandler(this.tb8_Paste_Click);
			//
			//_tbToolBar_Button11
			//
			this._tbToolBar_Button11.Name = "_tbToolBar_Button11";
			this._tbToolBar_Button11.Size = new System.Drawing.Size(6, 42);
			//
			//tb9_ReadCtPos
			//
			this.tb9_ReadCtPos.AutoSize = false;
			this.tb9_ReadCtPos.Image = (Image)resources.GetObject("tb9_ReadCtPos.Image");
			this.tb9_ReadCtPos.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tb9_ReadCtPos.Name = "tb9_ReadCtPos";
			this.tb9_ReadCtPos.Size = new System.Drawing.Size(40, 39);
			this.tb9_ReadCtPos.Tag = "3069";
			this.tb9_ReadCtPos.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.tb9_ReadCtPos.Click += new System.EventHandler(this.tb9_ReadCtPos_Click);
			//
			//tb10_DataCheck
			//
			this.tb10_DataCheck.AutoSize = false;
			this.tb10_DataCheck.Image = (Image)resources.GetObject("tb10_DataCheck.Image");
			this.tb10_DataCheck.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tb10_DataCheck.Name = "tb10_DataCheck";
			this.tb10_DataCheck.Size = new System.Drawing.Size(40, 39);
			this.tb10_DataCheck.Tag = "732";
			this.tb10_DataCheck.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.tb10_DataCheck.Click += new System.EventHandler(this.tb10_DataCheck_Click);
			//
			//_tbToolBar_Button17
			//
			this._tbToolBar_Button17.Name = "_tbToolBar_Button17";
			this._tbToolBar_Button17.Size = new System.Drawing.Size(6, 42);
			//
			//tb11_WriteCt
			//
			this.tb11_WriteCt.AutoSize = false;
			this.tb11_WriteCt.Image = (Image)resources.GetObject("tb11_WriteCt.Image");
			this.tb11_WriteCt.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tb11_WriteCt.Name = "tb11_WriteCt";
			this.tb11_WriteCt.Size = new System.Drawing.Size(40, 39);
			this.tb11_WriteCt.Tag = "240";
			this.tb11_WriteCt.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.tb11_WriteCt.Click += new System.EventHandler(this.tb11_WriteCt_Click);
			//
			//tb12_DataVerify
			//
			this.tb12_DataVerify.AutoSize = false;
			this.tb12_DataVerify.Image = (Image)resources.GetObject("tb12_DataVerify.Image");
			this.tb12_DataVerify.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tb12_DataVerify.Name = "tb12_DataVerify";
			this.tb12_DataVerify.Size = new System.Drawing.Size(40, 39);
			this.tb12_DataVerify.Tag = "241";
			this.tb12_DataVerify.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.tb12_DataVerify.Click += new System.EventHandler(this.tb12_DataVerify_Click);
			//
			//_tbToolBar_Button19
			//
			this._tbToolBar_Button19.Name = "_tbToolBar_Button19";
			this._tbToolBar_Button19.Size = new System.Drawing.Size(6, 42);
			//
			//tb14_Monitor
			//
			this.tb14_Monitor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tb14_Monitor.Image = (Image)resources.GetObject("tb14_Monitor.Image");
			this.tb14_Monitor.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tb14_Monitor.ImageTransparentColor = Color.Magenta;
			this.tb14_Monitor.Name = "tb14_Monitor";
			this.tb14_Monitor.Size = new System.Drawing.Size(36, 39);
			this.tb14_Monitor.Tag = "2121";
			this.tb14_Monitor.Text = "toolStripButton1";
			this.tb14_Monitor.Click += new System.EventHandler(this.tb14_Monitor_Click);
			//
			//statusStrip1
			//
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.lblStatus,
				this.lblPulsePerMm,
				this.lblMmPerPulse
			});
			this.statusStrip1.Location = new System.Drawing.Point(0, 693);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(995, 22);
			this.statusStrip1.TabIndex = 99;
			this.statusStrip1.Text = "statusStrip1";
			//
			//lblStatus
			//
			this.lblStatus.AutoSize = false;
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(800, 17);
			this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//lblPulsePerMm
			//
			this.lblPulsePerMm.AutoSize = false;
			this.lblPulsePerMm.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
			this.lblPulsePerMm.Name = "lblPulsePerMm";
			this.lblPulsePerMm.Size = new System.Drawing.Size(200, 17);
			//
			//lblMmPerPulse
			//
			this.lblMmPerPulse.AutoSize = false;
			this.lblMmPerPulse.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
			this.lblMmPerPulse.Name = "lblMmPerPulse";
			this.lblMmPerPulse.Size = new System.Drawing.Size(200, 17);
			//
			//lblComPort
			//
			this.lblComPort.AutoSize = true;
			this.lblComPort.BackColor = System.Drawing.SystemColors.Control;
			this.lblComPort.Location = new System.Drawing.Point(89, 70);
			this.lblComPort.Name = "lblComPort";
			this.lblComPort.Size = new System.Drawing.Size(49, 12);
			this.lblComPort.TabIndex = 103;
			this.lblComPort.Tag = "3221";
			this.lblComPort.Text = "ComPort";
			//
			//imgPortGreen
			//
			this.imgPortGreen.Cursor = System.Windows.Forms.Cursors.Default;
			this.imgPortGreen.Image = (Image)resources.GetObject("imgPortGreen.Image");
			this.imgPortGreen.Location = new System.Drawing.Point(102, 85);
			this.imgPortGreen.Name = "imgPortGreen";
			this.imgPortGreen.Size = new System.Drawing.Size(18, 18);
			this.imgPortGreen.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.imgPortGreen.TabIndex = 104;
			this.imgPortGreen.TabStop = false;
			this.imgPortGreen.Visible = false;
			//
			//imgAlarmLed
			//
			this.imgAlarmLed.Cursor = System.Windows.Forms.Cursors.Default;
			this.imgAlarmLed.Image = (Image)resources.GetObject("imgAlarmLed.Image");
			this.imgAlarmLed.Location = new System.Drawing.Point(151, 85);
			this.imgAlarmLed.Name = "imgAlarmLed";
			this.imgAlarmLed.Size = new System.Drawing.Size(18, 18);
			this.imgAlarmLed.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.imgAlarmLed.TabIndex = 106;
			this.imgAlarmLed.TabStop = false;
			this.imgAlarmLed.Visible = false;
			//
			//lblAlarm
			//
			this.lblAlarm.AutoSize = true;
			this.lblAlarm.BackColor = System.Drawing.SystemColors.Control;
			this.lblAlarm.Location = new System.Drawing.Point(141, 70);
			this.lblAlarm.Name = "lblAlarm";
			this.lblAlarm.Size = new System.Drawing.Size(44, 12);
			this.lblAlarm.TabIndex = 103;
			this.lblAlarm.Tag = "3222";
			this.lblAlarm.Text = "ALARM";
			//
			//tbSubToolBar
			//
			this.tbSubToolBar.AutoSize = false;
			this.tbSubToolBar.BackColor = System.Drawing.SystemColors.Control;
			this.tbSubToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.btnOnline,
				this.toolStripSeparator4,
				this.toolStripLabel1,
				this.toolStripSeparator5,
				this.btnAlarmReset,
				this.toolStripSeparator2
			});
			this.tbSubToolBar.Location = new System.Drawing.Point(0, 68);
			this.tbSubToolBar.Name = "tbSubToolBar";
			this.tbSubToolBar.Size = new System.Drawing.Size(995, 44);
			this.tbSubToolBar.TabIndex = 112;
			//
			//btnOnline
			//
			this.btnOnline.AutoSize = false;
			this.btnOnline.BackColor = System.Drawing.Color.Pink;
			this.btnOnline.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.btnOnline.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.btnOnline.Image = (Image)resources.GetObject("btnOnline.Image");
			this.btnOnline.ImageTransparentColor = Color.Magenta;
			this.btnOnline.Name = "btnOnline";
			this.btnOnline.Size = new System.Drawing.Size(65, 42);
			this.btnOnline.Tag = "2";
			this.btnOnline.Text = "オンライン";
			this.btnOnline.Click += new System.EventHandler(this.btnOnline_Click);
			//
			//toolStripSeparator4
			//
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 44);
			//
			//toolStripLabel1
			//
			this.toolStripLabel1.AutoSize = false;
			this.toolStripLabel1.Name = "toolStripLabel1";
			this.toolStripLabel1.Size = new System.Drawing.Size(115, 42);
			this.toolStripLabel1.Text = "                           ";
			//
			//toolStripSeparator5
			//
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(6, 44);
			//
			//btnAlarmReset
			//
			this.btnAlarmReset.AutoSize = false;
			this.btnAlarmReset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.btnAlarmReset.Image = (Image)resources.GetObject("btnAlarmReset.Image");
			this.btnAlarmReset.ImageTransparentColor = Color.Magenta;
			this.btnAlarmReset.Name = "btnAlarmReset";
			this.btnAlarmReset.Size = new System.Drawing.Size(100, 42);
			this.btnAlarmReset.Tag = "970";
			this.btnAlarmReset.Text = "アラームリセット";
			this.btnAlarmReset.Click += new System.EventHandler(this.btnAlarmReset_Click);
			//
			//toolStripSeparator2
			//
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 44);
			//
			//MainProgress
			//
			this.MainProgress.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.MainProgress.Location = new System.Drawing.Point(334, 68);
			this.MainProgress.MarqueeAnimationSpeed = 25;
			this.MainProgress.Name = "MainProgress";
			this.MainProgress.Size = new System.Drawing.Size(637, 17);
			this.MainProgress.TabIndex = 114;
			this.MainProgress.Visible = false;
			//
			//lblProgress
			//
			this.lblProgress.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.lblProgress.BackColor = System.Drawing.Color.Silver;
			this.lblProgress.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			this.lblProgress.Location = new System.Drawing.Point(334, 89);
			this.lblProgress.Name = "lblProgress";
			this.lblProgress.Size = new System.Drawing.Size(547, 18);
			this.lblProgress.TabIndex = 116;
			this.lblProgress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblProgress.Visible = false;
			//
			//TimerPort
			//
			this.TimerPort.Interval = 300;
			this.TimerPort.Tick += new System.EventHandler(this.TimerPort_Tick);
			//
			//printDialog
			//
			this.printDialog.Document = this.printDocument;
			//
			//printDocument
			//
			this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
			//
			//btnCancel
			//
			this.btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.btnCancel.Location = new System.Drawing.Point(885, 88);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(96, 19);
			this.btnCancel.TabIndex = 118;
			this.btnCancel.Tag = "1404";
			this.btnCancel.Text = "キャンセル";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Visible = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			//
			//imgAlarmGray
			//
			this.imgAlarmGray.Cursor = System.Windows.Forms.Cursors.Default;
			this.imgAlarmGray.Image = (Image)resources.GetObject("imgAlarmGray.Image");
			this.imgAlarmGray.Location = new System.Drawing.Point(151, 85);
			this.imgAlarmGray.Name = "imgAlarmGray";
			this.imgAlarmGray.Size = new System.Drawing.Size(18, 18);
			this.imgAlarmGray.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.imgAlarmGray.TabIndex = 107;
			this.imgAlarmGray.TabStop = false;
			//
			//imgPortGray
			//
			this.imgPortGray.Cursor = System.Windows.Forms.Cursors.Default;
			this.imgPortGray.Image = (Image)resources.GetObject("imgPortGray.Image");
			this.imgPortGray.Location = new System.Drawing.Point(102, 85);
			this.imgPortGray.Name = "imgPortGray";
			this.imgPortGray.Size = new System.Drawing.Size(18, 18);
			this.imgPortGray.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.imgPortGray.TabIndex = 105;
			this.imgPortGray.TabStop = false;
			//
			//FrmMain
			//
			this.AllowDrop = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(995, 715);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.lblProgress);
			this.Controls.Add(this.MainProgress);
			this.Controls.Add(this.lblAlarm);
			this.Controls.Add(this.lblComPort);
			this.Controls.Add(this.imgAlarmLed);
			this.Controls.Add(this.imgPortGreen);
			this.Controls.Add(this.imgAlarmGray);
			this.Controls.Add(this.imgPortGray);
			this.Controls.Add(this.tbSubToolBar);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.tbMainToolBar);
			this.Controls.Add(this.MainMenu);
			this.Icon = (Icon)resources.GetObject("$this.Icon");
			this.IsMdiContainer = true;
			this.MainMenuStrip = this.MainMenu;
			this.MinimumSize = new System.Drawing.Size(889, 725);
			this.Name = "FrmMain";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "XA-PB4";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMain_FormClosed);
			this.Load += new System.EventHandler(this.FrmMain_Load);
			this.DragDrop += new System.Windows.Forms.DragEventHandler(this.FrmMain_DragDrop);
			this.DragEnter += new System.Windows.Forms.DragEventHandler(this.FrmMain_DragEnter);
			this.MainMenu.ResumeLayout(false);
			this.MainMenu.PerformLayout();
			this.tbMainToolBar.ResumeLayout(false);
			this.tbMainToolBar.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.imgPortGreen).EndInit();
			((System.ComponentModel.ISupportInitialize)this.imgAlarmLed).EndInit();
			this.tbSubToolBar.ResumeLayout(false);
			this.tbSubToolBar.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.imgAlarmGray).EndInit();
			((System.ComponentModel.ISupportInitialize)this.imgPortGray).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		
		#endregion

	}
}
