/*
 * Shows and edits a table of positions for up to four axes in two matching grids, and switches the
 * form between manual editing, teaching and move-test modes. On load, both grids get the same two
 * header rows, the position data is shown, and the grid layout is set while layout is suspended.
 * Entering teaching mode runs a fixed chain of checks and controller calls. Any failure in that
 * chain checks rdoInput again, and the input handler stops the monitor and move-test threads and
 * re-enables editing. On close, the form offers to save edited data before both threads are
 * stopped.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace XA_PB4
{
	public partial class FrmPosition : System.Windows.Forms.Form
	{
		Point mousePoint;

		/// <summary>
		/// Index of the first data row in flgdData: rows 0 and 1 are the header rows filled in
		/// FrmPosition_Load, which also puts the initial selection on this row, column 1.
		/// </summary>
		private const int D_POS_DATA_ROW = 2;			// データ表示開始行(固定行数)
		private const int D_AXIS_COL_WIDTH = 45;		// 速度・加速度列の幅
		private const int D_AXIS_COL_WIDTH_VA = 75;		// 位置列の幅

		FrmMain m_pParent;
		/// <summary>
		/// Cleared in rdoTeaching_CheckedChanged just before a new MonitorProc thread starts, so
		/// each monitor run begins with this event unsignaled.
		/// </summary>
		ManualResetEvent m_evStop = new ManualResetEvent(false);
		ManualResetEvent m_evComp = new ManualResetEvent(false);
		/// <summary>
		/// A new thread is created every time teaching mode is entered successfully.
		/// </summary>
		Thread m_MonitorThread;
		/// <summary>
		/// Set to true in FrmPosition_FormClosed.
		/// </summary>
		bool m_bFrmClose = false;
		/// <summary>
		/// Written through FilePath, whose setter also rebuilds the window title.
		/// </summary>
		string m_strFilePath = "";

		/// <summary>
		/// Position table handed to the parent's CheckPos and SavePosData together with StartIdx
		/// and PosNum.
		/// </summary>
		Common.PositionInfo m_arrPosInfo;
		Common.MoveTestInfo m_ThreadInfo = new Common.MoveTestInfo();
		bool m_bEnableEdit = true;
		/// <summary>
		/// Set to true while FrmPosition_Load writes the grid headers and back to false afterwards.
		/// </summary>
		bool m_bSwap = true;
		/// <summary>
		/// When true, entering teaching mode first asks to write the table to the controller, and
		/// closing the form asks whether to save.
		/// </summary>
		bool m_bDataEdit = false;

		/// <summary>
		/// Number of positions passed with m_nStartIdx to CheckPos and SavePosData.
		/// </summary>
		int m_nPositionNum = 0;

		/// <summary>
		/// Zero-based first position; lblPosiNo shows it plus one, so index 0 is displayed as 1.
		/// </summary>
		int m_nStartIdx = 0;
		/// <summary>
		/// Starts at 4 and is replaced by GetEnableAxisNum when teaching starts, then capped to
		/// g_SystemInfo.nAxisNum; for example, 4 reported with a system axis count of 2 gives 2.
		/// </summary>
		int m_nEnableAxisNum = 4;

		Thread m_MoveTestThread;

		ArrayList m_arrMovePos = new ArrayList();
		int m_nMoveTestPosIdx = 0;
		int m_nMoveTestNowPosIdx = 0;
		Common.TmpTagPage m_tmpTabPage = new Common.TmpTagPage();

		ManualResetEvent m_evMoveTestStop = new ManualResetEvent(false);
		/// <summary>
		/// Starts signaled, unlike the other three events, which start unsignaled.
		/// </summary>
		ManualResetEvent m_evMoveTestComp = new ManualResetEvent(true);
		bool m_bOnceStop = false;

		/// <summary>
		/// When false, teaching mode cannot start until the position table has been written to the
		/// controller.
		/// </summary>
		bool m_bConnectCtrl;

		int m_Search_No;
		bool bClickHead;
		bool bClickFlex;
		int bClickFlevx;
		int bClickFlevx2;
		bool bRowin;
		bool bCommentChanged;
		bool bHOME;
		int intVal = 440;

		private System.ComponentModel.IContainer components;
		private C1.Win.C1FlexGrid.C1FlexGrid flgdData;
		private System.Windows.Forms.GroupBox framMove;
		public System.Windows.Forms.Label label3;
		public System.Windows.Forms.Label lblCompleteNo;
		public System.Windows.Forms.TabControl SSTab1;
		public System.Windows.Forms.TabPage tabPage1;
		public System.Windows.Forms.CheckBox chkTimerUse;
		public System.Windows.Forms.GroupBox frmTimer;
		public System.Windows.Forms.TextBox txtTimer;
		public System.Windows.Forms.Label lblTimer;
		public System.Windows.Forms.Button cmdTmpStop;
		public System.Windows.Forms.CheckBox chkRepeat;
		public System.Windows.Forms.RadioButton optSelectMode_Step;
		public System.Windows.Forms.RadioButton optSelectMode_Continue;
		public System.Windows.Forms.Button cmdDataClear;
		public System.Windows.Forms.Button cmdMove;
		public System.Windows.Forms.Button cmdStop;
		public System.Windows.Forms.TabPage tabPage2;
		public System.Windows.Forms.CheckBox chkTimerUse2;
		public System.Windows.Forms.Label lblRepMovEnd;
		public System.Windows.Forms.Label lblRepMovStart;
		public System.Windows.Forms.Label lblStartPosiNo;
		public System.Windows.Forms.Label lblEndPosiNo;
		private System.Windows.Forms.HScrollBar updownEndPosiNo;
		private System.Windows.Forms.HScrollBar updownStartPosiNo;
		public System.Windows.Forms.CheckBox chkRepeat2;
		public System.Windows.Forms.Button cmdSelectMove;
		public System.Windows.Forms.GroupBox framMoveWay;
		public System.Windows.Forms.RadioButton rdoMoveWay_Single;
		public System.Windows.Forms.RadioButton rdoMoveWay_Continue;
		public System.Windows.Forms.Button cmdTempStop2;
		public System.Windows.Forms.GroupBox framTimer2;
		public System.Windows.Forms.TextBox txtTimer2;
		public System.Windows.Forms.Label lblTimer2;
		public System.Windows.Forms.Button cmdStop2;
		public System.Windows.Forms.Button cmdHome;
		public System.Windows.Forms.Label lblCurrentPos1;
		private System.Windows.Forms.GroupBox groupBox2;
		public System.Windows.Forms.Label label10;
		public System.Windows.Forms.Label label9;
		public System.Windows.Forms.Label label8;
		public System.Windows.Forms.Label label6;
		public System.Windows.Forms.Label label4;
		public System.Windows.Forms.Label label1;
		public System.Windows.Forms.Label lblCurrentPos4;
		public System.Windows.Forms.Label lblCurrentPos3;
		public System.Windows.Forms.Label lblCurrentPos2;
		private System.Windows.Forms.Label lblMoveTestAcc;
		private System.Windows.Forms.Label lblMoveTestVel;
		private System.Windows.Forms.Button btnMoveTestSpeed;
		public System.Windows.Forms.Label label14;
		public System.Windows.Forms.Label label13;
		private System.Windows.Forms.GroupBox frmTeaching;
		private System.Windows.Forms.GroupBox grpAxis1;
		public System.Windows.Forms.PictureBox imgHomeGreen1;
		public System.Windows.Forms.PictureBox imgHomeWhite;
		public System.Windows.Forms.Label lblTeachingPos1;
		public System.Windows.Forms.Label label15;
		public System.Windows.Forms.Button cmdJOG_Fwd1;
		public System.Windows.Forms.Button cmdJOG_Bck1;
		private System.Windows.Forms.GroupBox grpAxis4;
		public System.Windows.Forms.Label label21;
		public System.Windows.Forms.Button cmdJOG_Fwd4;
		public System.Windows.Forms.Button cmdJOG_Bck4;
		public System.Windows.Forms.Label lblTeachingPos4;
		public System.Windows.Forms.PictureBox imgHomeGreen4;
		public System.Windows.Forms.PictureBox pictureBox6;
		private System.Windows.Forms.GroupBox grpAxis3;
		public System.Windows.Forms.Label label19;
		public System.Windows.Forms.Button cmdJOG_Fwd3;
		public System.Windows.Forms.Button cmdJOG_Bck3;
		public System.Windows.Forms.Label lblTeachingPos3;
		public System.Windows.Forms.PictureBox imgHomeGreen3;
		public System.Windows.Forms.PictureBox pictureBox4;
		private System.Windows.Forms.GroupBox grpAxis2;
		public System.Windows.Forms.Label label17;
		public System.Windows.Forms.Button cmdJOG_Fwd2;
		public System.Windows.Forms.Button cmdJOG_Bck2;
		public System.Windows.Forms.Label lblTeachingPos2;
		public System.Windows.Forms.PictureBox imgHomeGreen2;
		public System.Windows.Forms.PictureBox pictureBox2;
		public System.Windows.Forms.Label lblPosiNo;
		public System.Windows.Forms.Label label23;
		private System.Windows.Forms.GroupBox groupBox8;
		private System.Windows.Forms.NumericUpDown numVel;
		public System.Windows.Forms.Label lblPercent;
		private System.Windows.Forms.RadioButton rdoPulse100;
		private System.Windows.Forms.RadioButton rdoPulse10;
		private System.Windows.Forms.RadioButton rdoPulse1;
		private System.Windows.Forms.RadioButton rdoJog;
		private System.Windows.Forms.CheckBox chkDirectTeach;
		private System.Windows.Forms.GroupBox groupBox10;
		private System.Windows.Forms.CheckBox chkMoveAxis4;
		private System.Windows.Forms.CheckBox chkMoveAxis3;
		private System.Windows.Forms.Button btnTeachMove;
		private System.Windows.Forms.CheckBox chkMoveAxis2;
		private System.Windows.Forms.CheckBox chkZProtect;
		private System.Windows.Forms.CheckBox chkMoveAxis1;
		private System.Windows.Forms.GroupBox groupBox9;
		private System.Windows.Forms.CheckBox chkReadAxis4;
		private System.Windows.Forms.CheckBox chkReadAxis3;
		private System.Windows.Forms.Button btnReadPos;
		private System.Windows.Forms.CheckBox chkReadAxis2;
		private System.Windows.Forms.CheckBox chkReadAxis1;
		public System.Windows.Forms.Button btnTeachingHome;
		private System.Windows.Forms.GroupBox groupBox11;
		private System.Windows.Forms.Label lblReadyPos;
		private System.Windows.Forms.Label lblAcc;
		private System.Windows.Forms.Label lblVel;
		public System.Windows.Forms.Label label31;
		private System.Windows.Forms.Button btnTeachSet;
		public System.Windows.Forms.Label lblUnit;
		public System.Windows.Forms.Label label26;
		public System.Windows.Forms.Label label27;
		public System.Windows.Forms.Label label28;
		public System.Windows.Forms.Label label29;
		private System.Windows.Forms.ContextMenuStrip ctxPosEditMenu;
		private System.Windows.Forms.ToolStripMenuItem mnuCopy;
		private System.Windows.Forms.ToolStripMenuItem mnuPaste;
		private System.Windows.Forms.ToolStripMenuItem mnuInsert;
		private System.Windows.Forms.ToolStripMenuItem mnuDelete;
		private System.Windows.Forms.CheckBox chkServoOn4;
		private System.Windows.Forms.CheckBox chkServoOn3;
		private System.Windows.Forms.CheckBox chkServoOn2;
		private System.Windows.Forms.CheckBox chkServoOn1;
		private C1.Win.C1FlexGrid.C1FlexGrid flgdProgram;
		public System.Windows.Forms.RadioButton rdoInput;
		private System.Windows.Forms.Timer timerTeaching;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button btn_ComSearch;
		private System.Windows.Forms.TextBox txt_comSearch;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Button btn_NoSearch;
		private System.Windows.Forms.PictureBox pictureBox1;
		private C1.Win.C1FlexGrid.C1FlexGrid flgdData_Next;
		private System.Windows.Forms.Label lblEndSearch;
		private System.Windows.Forms.NumericUpDown numericUpDown1;
		private System.Windows.Forms.CheckBox btnDevide;
		private System.Windows.Forms.NumericUpDown txtJump;
		private System.Windows.Forms.PictureBox DrugBar;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.BindingSource c1FlexGridBindingSource;
		public System.Windows.Forms.RadioButton rdoMoveTest;
		public System.Windows.Forms.RadioButton rdoTeaching;
		public System.Windows.Forms.Button btnPosRev;

		/// <summary>
		/// The parent form is stored after InitializeComponent, and later handlers call into it for
		/// controller I/O, menus and saving.
		/// </summary>
		public FrmPosition(FrmMain p_Main)
		{
			this.InitializeComponent();

			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

			//親フォーム情報インスタンスをセットします。
			frmMain = p_Main;
		}
		public FrmMain frmMain
		{
			get
			{
				return m_pParent;
			}
			set
			{
				m_pParent = value;
			}
		}
		public Common.PositionInfo PosInfo
		{
			get
			{
				return m_arrPosInfo;
			}
			set
			{
				m_arrPosInfo = value;
			}
		}

		public int PosNum
		{
			get { return m_nPositionNum; }
			set { m_nPositionNum = value; }
		}

		public int StartIdx
		{
			get { return m_nStartIdx; }
			set { m_nStartIdx = value; }
		}
		public bool DataEdit
		{
			get { return m_bDataEdit; }
			set { m_bDataEdit = value; }
		}

		public bool ConnectCtrl
		{
			get { return m_bConnectCtrl; }
			set { m_bConnectCtrl = value; }
		}
		public bool PosDataSwap
		{
			get { return m_bSwap; }
			set { m_bSwap = value; }
		}
		public string FilePath
		{
			get { return m_strFilePath; }
			// For a path such as C:\data\pos1.pos, the last backslash is at 7 and the last dot at
			// 12, so Substring(8, 4) gives the title suffix "pos1"; the path must have a dot after
			// its last backslash or the computed length is negative.
			set
			{
				m_strFilePath = value;
				// Two specific resource strings are shown in brackets as they are, instead of
				// being cut to a file name.
				if (m_strFilePath == Common.GetResourceStr(213) || m_strFilePath == Common.GetResourceStr(374))
				{
					this.Text = Common.GetResourceStr(202) + "-[" + m_strFilePath + "]";
				}
				else if (m_strFilePath == "")
				{
					this.Text = Common.GetResourceStr(202);
				}
				else
				{
					string strTitleFileName = value.Substring(value.LastIndexOf("\\") + 1,
														value.LastIndexOf(".") - value.LastIndexOf("\\") - 1);
					this.Text = Common.GetResourceStr(202) + "-" + strTitleFileName;
				}
			}
		}
		/// <summary>
		/// Builds the headers of both grids, shows the data, refreshes device names and speed
		/// settings, starts the teaching timer, and sizes and splits the grids.
		/// </summary>
		private void FrmPosition_Load(object sender, System.EventArgs e)
		{
			Common.InitFormDisp(this);
			string wkStr;
			//各メニュースタブコンテロール設定
			foreach (ToolStripItem tabTeach in this.ctxPosEditMenu.Items)
			{
				tabTeach.Text = Common.GetTextFromTag(tabTeach.Tag, tabTeach.Text);
			}

			CreateCellStyle();

			// When the axis-name flag is not set, the four axis names are rebuilt from the first
			// four entries of g_AxisDataList, so that list must hold at least four devices.
			if (Common.D_AXISNAME_CHANGE == false) //軸フラグが立っていなかったら
			{
				Common.g_AxisNameList.Clear();
				Common.g_AxisNameList.Add(Common.GetResourceStr(220) + ":" + ((Common.DeviceData)Common.g_AxisDataList[0]).strDeviceName);
				Common.g_AxisNameList.Add(Common.GetResourceStr(221) + ":" + ((Common.DeviceData)Common.g_AxisDataList[1]).strDeviceName);
				Common.g_AxisNameList.Add(Common.GetResourceStr(222) + ":" + ((Common.DeviceData)Common.g_AxisDataList[2]).strDeviceName);
				Common.g_AxisNameList.Add(Common.GetResourceStr(223) + ":" + ((Common.DeviceData)Common.g_AxisDataList[3]).strDeviceName);
			}
			int nLoopCnt = 0;
			// The unit suffix chosen here is appended to each axis's position header in columns 3,
			// 6, 9 and 12.
			if (Common.g_SystemInfo.nDispMmUnit == 1)
			{
				wkStr = Common.GetResourceStr(230);
			}
			else
			{
				wkStr = Common.GetResourceStr(229);
			}
			PosDataSwap = true;
			// Header row 1 has column 0, three columns per axis for four axes (1 to 12), then
			// columns 13, 14 and 15; row 0 is left for merged cells.
			flgdData.Rows[nLoopCnt].Height = 20;
			nLoopCnt++;
			flgdData.Rows[nLoopCnt].Height = 20;
			flgdData.SetData(nLoopCnt, 0, Common.GetResourceStr(248));
			flgdData.SetData(nLoopCnt, 1, Common.GetResourceStr(225));
			flgdData.SetData(nLoopCnt, 2, Common.GetResourceStr(226));
			flgdData.SetData(nLoopCnt, 3, Common.GetResourceStr(228) + wkStr);
			flgdData.SetData(nLoopCnt, 4, Common.GetResourceStr(225));
			flgdData.SetData(nLoopCnt, 5, Common.GetResourceStr(226));
			flgdData.SetData(nLoopCnt, 6, Common.GetResourceStr(228) + wkStr);
			flgdData.SetData(nLoopCnt, 7, Common.GetResourceStr(225));
			flgdData.SetData(nLoopCnt, 8, Common.GetResourceStr(226));
			flgdData.SetData(nLoopCnt, 9, Common.GetResourceStr(228) + wkStr);
			flgdData.SetData(nLoopCnt, 10, Common.GetResourceStr(225));
			flgdData.SetData(nLoopCnt, 11, Common.GetResourceStr(226));
			flgdData.SetData(nLoopCnt, 12, Common.GetResourceStr(228) + wkStr);
			flgdData.SetData(nLoopCnt, 13, Common.GetResourceStr(231));
			flgdData.SetData(nLoopCnt, 14, "OUT");
			flgdData.SetData(nLoopCnt, 15, Common.GetResourceStr(234));
			//1段目の表示調整
			flgdData.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.RestrictCols;
			// With RestrictCols, only rows that allow merging are merged, so only the top header
			// row joins equal adjacent cells.
			flgdData.Rows[0].AllowMerging = true;

			nLoopCnt = 0;
			// flgdData_Next gets exactly the same header layout so the two grids line up column
			// for column.
			flgdData_Next.Rows[nLoopCnt].Height = 20;
			nLoopCnt++;
			flgdData_Next.Rows[nLoopCnt].Height = 20;
			flgdData_Next.SetData(nLoopCnt, 0, Common.GetResourceStr(248));
			flgdData_Next.SetData(nLoopCnt, 1, Common.GetResourceStr(225));
			flgdData_Next.SetData(nLoopCnt, 2, Common.GetResourceStr(226));
			flgdData_Next.SetData(nLoopCnt, 3, Common.GetResourceStr(228) + wkStr);
			flgdData_Next.SetData(nLoopCnt, 4, Common.GetResourceStr(225));
			flgdData_Next.SetData(nLoopCnt, 5, Common.GetResourceStr(226));
			flgdData_Next.SetData(nLoopCnt, 6, Common.GetResourceStr(228) + wkStr);
			flgdData_Next.SetData(nLoopCnt, 7, Common.GetResourceStr(225));
			flgdData_Next.SetData(nLoopCnt, 8, Common.GetResourceStr(226));
			flgdData_Next.SetData(nLoopCnt, 9, Common.GetResourceStr(228) + wkStr);
			flgdData_Next.SetData(nLoopCnt, 10, Common.GetResourceStr(225));
			flgdData_Next.SetData(nLoopCnt, 11, Common.GetResourceStr(226));
			flgdData_Next.SetData(nLoopCnt, 12, Common.GetResourceStr(228) + wkStr);
			flgdData_Next.SetData(nLoopCnt, 13, Common.GetResourceStr(231));
			flgdData_Next.SetData(nLoopCnt, 14, "OUT");
			flgdData_Next.SetData(nLoopCnt, 15, Common.GetResourceStr(234));
			//1段目の表示調整
			flgdData_Next.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.RestrictCols;
			flgdData_Next.Rows[0].AllowMerging = true;

			PosDataSwap = false;

			lblPosiNo.Text = (m_nStartIdx + 1).ToString();
			DispPositionData();

			//デバイス名更新処理を実行(ラジオボタンの絞り込み)
			UpdateDevice();

			// Both grids start at the top of the move-test frame with a height of 440, and
			// flgdData_Next takes flgdData's X so they stack in the same column.
			flgdData.Location = new Point(flgdData.Location.X, framMove.Location.Y);
			flgdData.Size = new Size(flgdData.Size.Width, 440);

			flgdData_Next.Location = new Point(flgdData.Location.X, framMove.Location.Y);
			flgdData_Next.Size = new Size(flgdData.Size.Width, 440);

			flgdProgram.Rows[0].Height = 23;
			flgdProgram.Rows[1].Height = 23;

			UpdateSpeedSetting();

			//教示パネルの表示更新タイマ有効化
			timerTeaching.Enabled = true;

			this.ActiveControl = flgdData;
			//FlexGridの選択箇所を変更
			flgdData.Select(D_POS_DATA_ROW, 1);

			//画面幅の調整
			DrugBar.Height = 9;
			// The drag bar is made as wide as the grid it separates.
			DrugBar.Width = flgdData.Width;

			//動かしたときに使用する割合情報
			numericUpDown1.Value = flgdData.Size.Height;

			// Layout is suspended so GridDevide and GrideDevide_Return resize the grids and bar
			// without repeated relayouts; the form resumes last, after its children.
			this.SuspendLayout();
			flgdData.SuspendLayout();
			flgdData_Next.SuspendLayout();
			DrugBar.SuspendLayout();

			GridDevide();
			GrideDevide_Return();

			flgdData.ResumeLayout();
			flgdData_Next.ResumeLayout();
			DrugBar.ResumeLayout();

			this.ResumeLayout();
		}
		/// <summary>
		/// The parent is notified first, then the axis-name flag is cleared so the next Load
		/// rebuilds the names, and the parent's online button and setting menu are enabled again.
		/// </summary>
		private void FrmPosition_FormClosed(object sender, FormClosedEventArgs e)
		{
			m_pParent.DevideOfForm();
			//親フォームに自分が閉じたことを知らせる
			m_bFrmClose = true;
			Common.D_AXISNAME_CHANGE = false;
			//教示パネルの表示更新タイマ停止
			timerTeaching.Enabled = false;

			m_pParent.btnOnline.Enabled = true;
			m_pParent.mnuSetting.Enabled = true;

			// If the table was edited and the user answers Yes, an existing file is saved in
			// place; otherwise the out overload is used, which returns the path it chose.
			if (DataEdit)
			{
				DialogResult Dlg = Common.DispMessage(394, MessageBoxButtons.YesNo);
				if (Dlg == DialogResult.Yes)
				{
					string strFilePath = FilePath;
					if (System.IO.File.Exists(strFilePath))
					{
						m_pParent.SavePosData(StartIdx, PosNum, strFilePath, PosInfo);
					}
					else
					{
						m_pParent.SavePosData(StartIdx, PosNum, out strFilePath, PosInfo);
					}
				}
			}

			//モニタスレッド
			StopMonitor();
			//移動テスト実行スレッド
			StopMoveTest();
		}
		//********************************************************
		// FormのEnter Event
		//********************************************************
		private void FrmPosition_Enter(object sender, System.EventArgs e)
		{
			// Tells the parent to enable its position menus while this form is active;
			// FrmPosition_Leave disables them again.
			m_pParent.UpdatePosMenu(true);
		}
		//********************************************************
		// FormのLeave Event
		//********************************************************
		private void FrmPosition_Leave(object sender, System.EventArgs e)
		{
			m_pParent.UpdatePosMenu(false);
		}
		//********************************************************
		// Formのラジオボタン「手動」選択時
		//********************************************************
		private void rdoInput_CheckedChanged(object sender, System.EventArgs e)
		{
			//教示ボタンとテスト運転ボタン非表示
			frmTeaching.Visible = false;
			framMove.Visible = false;
			chkDirectTeach.Checked = false;

			// Returns the grid to the top of the move-test frame; for example, a form height of
			// 600 gives a grid height of 488, and a form height of 120 or less falls back to 440.
			flgdData.Location = new Point(flgdData.Location.X, framMove.Location.Y);
			int y = this.Size.Height;
			if (y > 120) //120 equals of the size of the menu,titlebar and statusbar
			{
				flgdData.Size = new Size(flgdData.Size.Width, y - 112);
			}
			else
			{
				flgdData.Size = new Size(flgdData.Size.Width, 440);
			}

			//モニタスレッドを止める
			StopMonitor();

			//テスト運転スレッドを止める
			StopMoveTest();

			//位置表の編集を可能に
			CtrlEdit(true);

			flgdData.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Default;

			// When the second grid is shown, flgdData takes half the height, so 488 becomes 244.
			if(flgdData_Next.Visible)
			{
				flgdData.Height = (flgdData.Size.Height) / (2);
			}
			//各メニュー・コンテキストメニューの編集機能・行挿入･削除棟を使用可に
			m_pParent.mnuEdit.Enabled = true;
			m_pParent.tb5_InsertLine.Enabled = true;
			m_pParent.tb6_DeleteLine.Enabled = true;
			m_pParent.tb14_Monitor.Enabled = true;
			m_pParent.mnuMonitor.Enabled = true;

		}//rdoInput_CheckedChanged

		//********************************************************
		// Formのラジオボタン「ティーチング」選択時
		//********************************************************
		private void rdoTeaching_CheckedChanged(object sender, System.EventArgs e)
		{
			// Handles only the change to checked; unchecking returns at once.
			if (this.rdoTeaching.Checked == false)
			{
				return;
			}
			bool bWithPG = false;
			ArrayList arrRslt = new ArrayList();
			FrmCollationRst CollRstForm;


			// If position validation fails, the results are shown in a modal dialog and the form
			// goes back to input mode before any controller call.
			if (m_pParent.CheckPos(m_nStartIdx, m_nPositionNum, m_arrPosInfo, Common.g_SystemInfo.nAxisNum, arrRslt) == false)
			{
				CollRstForm = new FrmCollationRst();
				CollRstForm.EnableAxisNum = Common.g_SystemInfo.nAxisNum;
				CollRstForm.ArrRslt = arrRslt;
				CollRstForm.CollationFlg = false;
				CollRstForm.ShowDialog();

				this.rdoInput.Checked = true;
				return;
			}

			// Edited data, or a controller that has not been written to, must be written before
			// teaching; cancelling or a failed write returns to input mode.
			if (DataEdit == true || ConnectCtrl == false)
			{
				string strMsg = "";
				strMsg = strMsg + Common.GetResourceStr(81) + "\r\n\r\n";
				strMsg = strMsg + Common.GetResourceStr(82);

				if (MessageBox.Show(strMsg, Application.ProductName,
					MessageBoxButtons.OKCancel) == DialogResult.OK)
				{
					Cursor.Current = Cursors.WaitCursor;

					bool bSendResult = m_pParent.WritePosToCtrl(this);

					Cursor.Current = Cursors.Default;

					if (bSendResult == false)
					{
						this.rdoInput.Checked = true;
						return;
					}
				}
				else
				{
					this.rdoInput.Checked = true;
					return;
				}
			}

			// The enabled-axis count comes from the parent and is capped to the system axis count,
			// so later loops never go past the configured axes.
			if (m_pParent.GetEnableAxisNum(out m_nEnableAxisNum) == false)
			{
				this.rdoInput.Checked = true;
				return;
			}
			else
			{
				if (Common.g_SystemInfo.nAxisNum < m_nEnableAxisNum)
				{
					m_nEnableAxisNum = Common.g_SystemInfo.nAxisNum;
				}
			}

			//ティーチングパネルの位置設定
			frmTeaching.Location = new Point(frmTeaching.Location.X, framMove.Location.Y);

			flgdData.Location = new Point(flgdData.Location.X, framMove.Location.Y + frmTeaching.Height + 15);
			int y = this.Size.Height;
			if (y > 310) //300 equals of the size of the menu,titlebar and statusbar
			{
				flgdData.Size = new Size(flgdData.Size.Width, y - 300);
			}
			else
			{
				flgdData.Size = new Size(flgdData.Size.Width, 250);
			}

			//位置表の編集を不可に
			CtrlEdit(false);

			//ティーチング運転ボタンを表示
			frmTeaching.Visible = true;
			framMove.Visible = false;

			flgdData.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;

			// Mode change, jog acceleration and move speed with acceleration are sent in order,
			// and each step runs only if the one before it succeeded; any failure returns to input
			// mode.
			if (m_pParent.ChangeMode(Common.JogMode.Disable, Common.IoMode.Check, m_nEnableAxisNum) == false)
			{
				this.rdoInput.Checked = true;
				return;
			}

			//ジョグ加減速度のセット
			if (m_pParent.WriteJogAcc(Common.g_SystemInfo.nJogAcc) == false)
			{
				this.rdoInput.Checked = true;
				return;
			}
			//移動速度と加減速度のセット
			if (m_pParent.WriteMoveVelAcc(Common.g_SystemInfo.nMoveVel, Common.g_SystemInfo.nMoveAcc) == false)
			{
				this.rdoInput.Checked = true;
				return;
			}
			//原点復帰チェック
			bool bOrgCompFlg = false;
			// If the home check call itself fails, the form returns to input mode; if it succeeds
			// but the axes are not homed, the user must confirm a homing move, and both cancel and
			// a failed homing return to input mode.
			if (m_pParent.CheckOrgComp(m_nEnableAxisNum, out bOrgCompFlg) == true)
			{
				if (bOrgCompFlg == false)
				{
					string strMsg = "";
					strMsg = strMsg + Common.GetResourceStr(338) + "\r\n\r\n";
					strMsg = strMsg + Common.GetResourceStr(339);
					if (System.Windows.Forms.MessageBox.Show(strMsg, Application.ProductName,
												   System.Windows.Forms.MessageBoxButtons.OKCancel)
												   == System.Windows.Forms.DialogResult.OK)
					{
						if (m_pParent.MoveToHomeProc(m_nEnableAxisNum) == false)
						{
							this.rdoInput.Checked = true;
							return;
						}
					}
					else
					{
						this.rdoInput.Checked = true;
						return;
					}
				}
			}
			else
			{//CheckOrgCompが失敗
				this.rdoInput.Checked = true;
				return;
			}
			// Controls are found by name with suffixes 1 to m_nEnableAxisNum, searching child
			// containers, and element [0] is used, so a control with each suffix must exist; every
			// enabled axis gets its group, move and read boxes enabled and checked, and its home
			// picture shown.
			for (int i = 0; i < m_nEnableAxisNum; i++)
			{
				Control[] ctrlLblPos = this.Controls.Find("lblTeachingPos" + (i + 1).ToString(), true);
				Control[] ctrlGrpAxis = this.Controls.Find("grpAxis" + (i + 1).ToString(), true);
				Control[] ctrlChkMoveEnable = this.Controls.Find("chkMoveAxis" + (i + 1).ToString(), true);
				Control[] ctrlChkReadEnable = this.Controls.Find("chkReadAxis" + (i + 1).ToString(), true);
				Control[] picHome = this.Controls.Find("imgHomeGreen" + (i + 1).ToString(), true);

				//あえて必要なフォームをチェックの外にする。（絶対)
				ctrlGrpAxis[0].Enabled = true;
				ctrlChkMoveEnable[0].Enabled = true;
				ctrlChkReadEnable[0].Enabled = true;

				ctrlChkMoveEnable[0].Enabled = true;
				ctrlChkReadEnable[0].Enabled = true;

				picHome[0].Visible = true;

				((CheckBox)ctrlChkMoveEnable[0]).Checked = true;
				((CheckBox)ctrlChkReadEnable[0]).Checked = true;

				Common.DeviceData DevInfo = (Common.DeviceData)Common.g_AxisDataList[i];

				// bWithPG becomes true if any enabled axis has nWithPG equal to 1, and that alone
				// decides whether direct teaching is offered.
				if (DevInfo.nWithPG == 1)
				{
					bWithPG = true;
				}
			}
			if (bWithPG == true)
			{
				chkDirectTeach.Visible = true;
			}
			else
			{
				chkDirectTeach.Visible = false;
			}
			//移動速度・移動量をテンポラリに入れてエディットに入れる。
			UpdateSpeedSetting();

			// The stop event is cleared before the new monitor thread starts, so the thread does
			// not begin in a stopped state left over from an earlier run.
			m_evStop.Reset();

			//モニター表示スレッド起動
			m_MonitorThread = new Thread(MonitorProc);
			m_MonitorThread.Start();
		}//rdoTeaching_CheckedChanged
	}
}
