/*
 * Lets an operator correct a block of taught positions by lining up two base points with where
 * they really are on the machine. On load, the stored positions for every enabled axis are copied
 * into per-axis lists of RevPosition. Two of the axes are shown in the grid and sent to the
 * FrmScreen graphic. The operator can jog, step or move to a base point, read the live position
 * into the actual-position boxes, and then press correct. The correction rotates and shifts the
 * chosen range of positions in the working copy only, marks them edited and sets PosDataEdit;
 * callers read the result through RevPosData. A background thread polls the current pulses every
 * 100 ms while frmMain.ResetCompFalg is set, and marshals each display update onto the UI thread.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace XA_PB4
{
    public partial class FrmPosRev : Form
    {
        #region 定数定義
        /// <summary>
        /// Grid row index of the first position row; rows 0 and 1 are the two fixed header rows.
        /// Every grid row is this value plus an index into the per-axis lists.
        /// </summary>
        private static int D_POS_DATA_ROW = 2;

        /// <summary>
        /// Default combo index for base point 1, the first position in the range.
        /// </summary>
        private static int D_INIT_BASE1_POSNO = 0;
        /// <summary>
        /// Default combo index for base point 2, the second position in the range, so PosNum must
        /// be at least 2 when the form loads.
        /// </summary>
        private static int D_INIT_BASE2_POSNO = 1;
        #endregion

        #region クラス定義
        /// <summary>
        /// 対象ポジションNo.の開始・終了ﾎﾟｼﾞｼｮﾝNo.を保持するクラス
        /// </summary>
        public class clTargetPos
        {
            /// <summary>
            /// Zero-based absolute position index of the first target; -1 when the combo text does
            /// not parse.
            /// </summary>
            public int nStart;
            /// <summary>
            /// Zero-based absolute position index of the last target, built the same way as nStart.
            /// </summary>
            public int nEnd;

            /// <summary>
            /// Only stores both values; it does not check that nStart is at most nEnd.
            /// </summary>
            public clTargetPos(int nStart, int nEnd)
            {
                this.nStart = nStart;
                this.nEnd = nEnd;
            }
        }
        #endregion

        #region 構造体定義
        /// <summary>
        /// Working copy of one axis value for one position. fPosition is in mm: SetPosData prints
        /// it as-is in mm mode and converts it to pulses otherwise.
        /// </summary>
        public class RevPosition
        {
            public float    fPosition;                  // 位置
            /// <summary>
            /// Set by btnRevProc_Click. ChangeBasePoint reads it from the axis-0 list to draw the
            /// row in red.
            /// </summary>
            public bool     bEdit;                      // 編集フラグ(true : 編集した) 
        }
        #endregion

        #region 列挙体定義
        /// <summary>
        /// 表示軸
        /// </summary>
        public enum Axis
        {
            /// <summary>
            /// Index into SelectAxis for the grid's X column and the X jog group.
            /// </summary>
            X,
            /// <summary>
            /// Index into SelectAxis for the grid's Y column and the Y jog group.
            /// </summary>
            Y,
            /// <summary>
            /// Number of display axes; chkServoOn_CheckedChanged builds its mask only when
            /// SelectAxis has exactly this many entries.
            /// </summary>
            Num,
        }

        /// <summary>
        /// 列
        /// </summary>
        public enum Column
        {
            /// <summary>
            /// Grid column indexes; column X shows SelectAxis[0] and column Y shows SelectAxis[1].
            /// </summary>
            No = 0,
            X,
            Y,
            Num,
        }
        #endregion

        /// <summary>
        /// Signalled by StopMonitor to make MonitorProc leave its loop.
        /// </summary>
        private ManualResetEvent m_evStop = new ManualResetEvent(false);
        /// <summary>
        /// Signalled by MonitorProc as its last step, so StopMonitor can tell the thread has
        /// finished.
        /// </summary>
        private ManualResetEvent m_evComp = new ManualResetEvent(false);

        #region メンバ変数定義
        /// <summary>
        /// Outer index is the axis number and inner index is the offset from StartIdx, both filled
        /// in FrmPosRev_Load. Example: with StartIdx 10 and PosNum 5, inner index 0..4 holds
        /// positions 10..14.
        /// </summary>
        private ArrayList
                    m_arrPosData = new ArrayList();         // 位置ﾃﾞｰﾀ
        /// <summary>
        /// Owned graphic window. It receives the target points, the selected point index and the
        /// two base indexes relative to the target start.
        /// </summary>
        private FrmScreen m_frmScreen = new FrmScreen();
        /// <summary>
        /// This same list object is handed to m_frmScreen.arrPosPoint in Load. SetGraphicData
        /// clears and refills it in place, so the graphic sees the new points without being given a
        /// new list.
        /// </summary>
        private ArrayList
                    m_arrScreenPos = new ArrayList();       // 表示用ﾃﾞｰﾀ
        /// <summary>
        /// Set in FormClosed. UpdateCurrentPos, UpdateCurrentPosDetail and both control-status
        /// methods then return without touching controls.
        /// </summary>
        private bool m_bFrmClose;                           // ｸﾛｰｽﾞﾌﾗｸﾞ
        /// <summary>
        /// Must be set by the caller before the form loads. Load copies data and fills the axis
        /// combos only for axes below this count.
        /// </summary>
        private int m_nEnableAxisNum;                       // 有効軸数
        /// <summary>
        /// Runs MonitorProc; started at the end of Load and stopped by StopMonitor when the form
        /// closes.
        /// </summary>
        private Thread m_MonitorThread;                     // 位置ﾓﾆﾀｽﾚｯﾄﾞ
        /// <summary>
        /// Becomes true once btnRevProc_Click has rewritten positions, or has thrown partway
        /// through.
        /// </summary>
        private bool m_bPosDataEdit;                        // 位置ﾃﾞｰﾀ編集ﾌﾗｸﾞ
        #endregion

        #region プロパティ
        public FrmMain frmMain { get; set; }                // ﾒｲﾝﾌｫｰﾑ
        /// <summary>
        /// Load, GetNowPos, UpdateCurrentPos and the movement checks all size or loop by this
        /// value.
        /// </summary>
        public int EnableAxisNum
        {
            get { return m_nEnableAxisNum; }
            set { m_nEnableAxisNum = value; }
        }
        /// <summary>
        /// Source of the positions copied in Load; arrPosData[axis] is cast to
        /// Common.PositionData[], so it must hold one such array per enabled axis.
        /// </summary>
        public Common.PositionInfo PosInfo { get; set; }    // 位置情報
        public string Unit { get; set; }                    // 単位
        /// <summary>
        /// Number of positions copied per axis and listed in every position combo.
        /// </summary>
        public int PosNum { get; set; }                     // 対象位置情報個数
        /// <summary>
        /// Absolute index of the first copied position. The combos show StartIdx + offset + 1.
        /// </summary>
        public int StartIdx { get; set; }                   // 対象位置情報開始Index
        public bool PosDataEdit
        {
            get { return m_bPosDataEdit; }
        }
        /// <summary>
        /// Converts the two target combos into zero-based absolute indexes by parsing their
        /// displayed numbers.
        /// </summary>
        public clTargetPos TargetPosNo                      // 対象ポジションNo.
        {
            get
            {
                int nPosNo1 = 0;
                int nPosNo2 = 0;

                int.TryParse(this.cmbTargetPosFrom.Text, out nPosNo1);
                int.TryParse(this.cmbTargetPosTo.Text, out nPosNo2);
                // Turns the shown 1-based number into a zero-based index. For example, text "11"
                // gives 10; text that does not parse leaves 0 and gives -1.
                nPosNo1--;
                nPosNo2--;

                return new clTargetPos(nPosNo1, nPosNo2);
            }
        }
        /// <summary>
        /// Holds two axis numbers, [0] for X and [1] for Y. Both handlers and the correction index
        /// it by Axis.X and Axis.Y.
        /// </summary>
        public ArrayList SelectAxis { get; set; }           // 選択されている表示軸
        /// <summary>
        /// Returns the working list itself, not a copy, so a caller sees all corrections made on
        /// this form.
        /// </summary>
        public ArrayList RevPosData                         // 補正後ﾃﾞｰﾀ
        {
            get { return m_arrPosData; }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="p_Main"></param>
        public FrmPosRev(FrmMain p_Main)
        {
            InitializeComponent();

            // ﾌﾚｰﾑ
            this.frmMain = p_Main;

            // 表示軸
            this.SelectAxis = new ArrayList();
            // Starts with axes 0 and 1 so SelectAxis has two entries before any handler indexes
            // it. Load then selects the same pair in the combos.
            this.SelectAxis.Add(0);
            this.SelectAxis.Add(1);
        }
        #endregion

        #region ﾛｰﾄﾞ
        /// <summary>
        /// ﾛｰﾄﾞ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmPosRev_Load(object sender, EventArgs e)
        {
            // ﾌｫｰﾑ初期化
            Common.InitFormDisp(this);

            #region 位置ﾃﾞｰﾀ保持
            // Copies each axis's PosNum positions from StartIdx onward into RevPosition objects.
            // Corrections therefore change only this copy and never PosInfo.
            for (int nAxisIdx = 0; nAxisIdx < m_nEnableAxisNum; nAxisIdx++)
            {
                ArrayList arrTemp = new ArrayList();
                Common.PositionData[] arrPosData = (Common.PositionData[])this.PosInfo.arrPosData[nAxisIdx];

                for (int nPosIdx = 0; nPosIdx < this.PosNum; nPosIdx++)
                {
                    RevPosition posData = new RevPosition();
                    // Narrowed from double to float; all later correction math and display work
                    // from this float.
                    posData.fPosition = (float)arrPosData[this.StartIdx + nPosIdx].dPosition;
                    posData.bEdit = false;
                    arrTemp.Add(posData);
                }

                m_arrPosData.Add(arrTemp);
            }
            #endregion 

            // 速度設定
            this.lblVel.Text = Common.g_SystemInfo.nMoveVel.ToString();
            this.lblAcc.Text = Common.g_SystemInfo.nMoveAcc.ToString();

            // ﾎﾟｼﾞｼｮﾝNo設定
            for (int nPosNoIdx = this.StartIdx; nPosNoIdx < (this.StartIdx + this.PosNum); nPosNoIdx++)
            {
                // Combo item = absolute index + 1. The four combos share one order, so a
                // SelectedIndex in any of them equals the offset into the per-axis lists.
                this.cmbBasePosNo1.Items.Add(nPosNoIdx + 1);
                this.cmbBasePosNo2.Items.Add(nPosNoIdx + 1);
                this.cmbTargetPosFrom.Items.Add(nPosNoIdx + 1);
                this.cmbTargetPosTo.Items.Add(nPosNoIdx + 1);
            }
            // Each assignment raises its SelectedIndexChanged handler. ChangeBasePoint therefore
            // runs here, but it does nothing while the grid still has only its two header rows.
            this.cmbBasePosNo1.SelectedIndex = D_INIT_BASE1_POSNO;
            this.cmbBasePosNo2.SelectedIndex = D_INIT_BASE2_POSNO;
            this.cmbTargetPosFrom.SelectedIndex = D_INIT_BASE1_POSNO;
            // Defaults the target range to the whole loaded block. Because this handler also runs,
            // SetGraphicData can now see From < To.
            this.cmbTargetPosTo.SelectedIndex = this.cmbTargetPosTo.Items.Count - 1;

            // 表示軸選定
            for (int nAxisIdx = 0; nAxisIdx < m_nEnableAxisNum; nAxisIdx++)
            {
                // One name per enabled axis, taken from resource ids 220 upward in axis order, so
                // the combo index equals the axis number.
                this.cmbAxisX.Items.Add(Common.GetResourceStr(220 + nAxisIdx));
                this.cmbAxisY.Items.Add(Common.GetResourceStr(220 + nAxisIdx));
            }
            this.cmbAxisX.SelectedIndex = 0;
            // Requires at least two enabled axes; with fewer, this index is out of range.
            this.cmbAxisY.SelectedIndex = 1;

            // セルスタイル作成
            this.CreateCellStyle();

            // ﾃﾞｰﾀｸﾞﾘｯﾄﾞ表示
            this.flgdData.SetData(0, (int)Column.X, "X");
            this.flgdData.SetData(0, (int)Column.Y, "Y");
            this.flgdData.SetData(1, (int)Column.No, "No.");
            this.flgdData.SetData(1, (int)Column.X, this.Unit);
            this.flgdData.SetData(1, (int)Column.Y, this.Unit);
            // Builds the position rows. It also calls ChangeBasePoint, which fills the
            // base-position text boxes from the new rows.
            this.SetPosData();

            this.SetGraphicData();

            // Recolours the rows and refreshes the base boxes once more now that every combo has a
            // selection.
            this.ChangeBasePoint();

            // ダイレクトティーチングボタンの表示
            DispDirectTeach();

            // 位置ﾓﾆﾀｽﾚｯﾄﾞ
            m_evStop.Reset();
            // Started only after the grid and combos are ready, because MonitorProc writes to the
            // teaching-position labels through Invoke.
            m_MonitorThread = new Thread(new ThreadStart(this.MonitorProc));
            m_MonitorThread.Start();

            // 画面ダイアログ
            this.AddOwnedForm(m_frmScreen);
            // Shares the list object so later SetGraphicData calls show up in the graphic window.
            m_frmScreen.arrPosPoint = m_arrScreenPos;
        }
        #endregion

        #region ﾌｫｰﾑｸﾛｰｽﾞ
        /// <summary>
        /// ﾌｫｰﾑｸﾛｰｽﾞ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmPosRev_FormClosed(object sender, FormClosedEventArgs e)
        {
            // ｸﾛｰｽﾞﾌﾗｸﾞON
            m_bFrmClose = true;

            // Runs after m_bFrmClose is set, so a display update still queued by the worker finds
            // the flag and leaves the controls alone.
            StopMonitor();
        }
        #endregion

        #region 表示軸-X
        /// <summary>
        /// 表示軸変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbAxisX_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Combo index equals the axis number, because the items were added in axis order.
            SelectAxis[0] = cmbAxisX.SelectedIndex;
            DispDirectTeach();
            // Rebuilds the grid for the new axis pair. Then the base combos are reset to their
            // defaults, which raises ChangeBasePoint again.
            this.SetPosData();

            this.cmbBasePosNo1.SelectedIndex = D_INIT_BASE1_POSNO;
            this.cmbBasePosNo2.SelectedIndex = D_INIT_BASE2_POSNO;

            this.SetGraphicData();
        }
        #endregion

        #region 表示軸-Y
        /// <summary>
        /// 表示軸変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbAxisY_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectAxis[1] = cmbAxisY.SelectedIndex;
            DispDirectTeach();
            this.SetPosData();

            this.cmbBasePosNo1.SelectedIndex = D_INIT_BASE1_POSNO;
            this.cmbBasePosNo2.SelectedIndex = D_INIT_BASE2_POSNO;

            this.SetGraphicData();
        }
        #endregion

        #region 基点PosNo.-1
        /// <summary>
        /// 基点PosNo.-1
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbBasePosNo1_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.ChangeBasePoint();
        }
        #endregion

        #region 基点PosNo.-2
        /// <summary>
        /// 基点PosNo.-2
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbBasePosNo2_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.ChangeBasePoint();
        }
        #endregion

        #region ﾀﾞｲﾚｸﾄﾃｨｰﾁﾝｸﾞ
        /// <summary>
        /// ﾀﾞｲﾚｸﾄﾃｨｰﾁﾝｸﾞ 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkDirectTeach_CheckedChanged(object sender, EventArgs e)
        {
            // Checking it locks jogging, moving, homing and correcting so the axes can be moved by
            // hand. Clearing it calls ChangeMode and then unlocks them.
            if (chkDirectTeach.Checked)
            {
                chkDirectTeach.BackColor = SystemColors.GradientInactiveCaption;
                this.ChangeDirectTeachStatus(false,m_nEnableAxisNum);
            }
            else
            {
                chkDirectTeach.BackColor = SystemColors.Control;
                frmMain.ChangeMode(Common.JogMode.Disable, Common.IoMode.Normal, 4);
                this.ChangeDirectTeachStatus(true, m_nEnableAxisNum);
            }

            // Only axes whose nWithPG equals PGType.PG get a drive button. Setting Checked to true
            // raises chkServoOn_CheckedChanged if the box was off, and Visible follows the
            // direct-teach state.
            for (int i = 0; i < this.SelectAxis.Count; i++)
            {
                int index = (int)this.SelectAxis[i];
                Common.DeviceData data = (Common.DeviceData)Common.g_AxisDataList[index];

                if (data.nWithPG == (int)Common.PGType.PG)
                {
                    switch (i)
                    {
                        case (int)Axis.X:
                            this.chkServoOnX.Checked = true;
                            this.chkServoOnX.Visible = this.chkDirectTeach.Checked;
                            break;
                        case (int)Axis.Y:
                            this.chkServoOnY.Checked = true;
                            this.chkServoOnY.Visible = this.chkDirectTeach.Checked;
                            break;
                        default:
                            break;
                    }
                }
            }
        }
        #endregion

        #region ﾄﾞﾗｲﾌﾞOnﾁｪｯｸ
        /// <summary>
        /// ﾄﾞﾗｲﾌﾞOnﾁｪｯｸ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkServoOn_CheckedChanged(object sender, EventArgs e)
        {
            // Bit mask of axes whose drive button is shown but unchecked, one bit per axis number.
            // For example, if X is axis 0 and unchecked and Y is axis 2 and checked, the mask is
            // 1.
            int p_nAxis = 0;
            if (this.SelectAxis.Count == (int)Axis.Num)
            {
                if (this.chkServoOnX.Visible && !this.chkServoOnX.Checked)
                {
                    p_nAxis += (1 << this.GetAxisNo(Axis.X));
                }
                if (this.chkServoOnY.Visible && !this.chkServoOnY.Checked)
                {
                    p_nAxis += (1 << this.GetAxisNo(Axis.Y));
                }
            }

            // Called even when the mask is 0, for example when both buttons are hidden or checked.
            frmMain.DirectTeach(p_nAxis, true);
        }
        #endregion

        #region JOG+-
        /// <summary>
        /// Each jog button sends its direction together with the axis number currently selected for
        /// its column.
        /// </summary>
        private void cmdJOG_FwdX_MouseDown(object sender, MouseEventArgs e)
        {
            this.MoveProc(Common.JogDir.Fwd, this.GetAxisNo(Axis.X));
        }

        private void cmdJOG_BckX_MouseDown(object sender, MouseEventArgs e)
        {
            this.MoveProc(Common.JogDir.Back, this.GetAxisNo(Axis.X));
        }

        private void cmdJOG_FwdY_MouseDown(object sender, MouseEventArgs e)
        {
            this.MoveProc(Common.JogDir.Fwd, this.GetAxisNo(Axis.Y));
        }

        private void cmdJOG_BckY_MouseDown(object sender, MouseEventArgs e)
        {
            this.MoveProc(Common.JogDir.Back, this.GetAxisNo(Axis.Y));
        }

        /// <summary>
        /// Only jog mode needs an explicit stop; the pulse modes issue a single absolute move in
        /// MoveProc.
        /// </summary>
        private void cmdJOG_MouseUp(object sender, MouseEventArgs e)
        {
            Stopwatch stopwatch = new Stopwatch();
            bool bMove = false;

            if (rdoJog.Checked == true)  // JOG送りのとき
            {
                frmMain.AxisStop();

                stopwatch.Reset();
                stopwatch.Start();

                while (true)
                {
                    // If the axes still report motion after 1 s, stop is sent a second time and
                    // the wait ends anyway, so the UI thread is never blocked longer than about a
                    // second.
                    if (stopwatch.Elapsed.TotalMilliseconds > 1000)
                    {
                        frmMain.AxisStop();
                        break;
                    }

                    // Polls every 10 ms. The wait ends as soon as the read fails or no enabled
                    // axis is moving.
                    bool bRet = frmMain.IsAxisMove(this.m_nEnableAxisNum, out bMove);
                    if (!bRet || bMove == false)
                    {
                        break;
                    }

                    System.Threading.Thread.Sleep(10);
                }
            }
        }
        #endregion

        #region 移動
        /// <summary>
        /// 移動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTeachMove_Click(object sender, EventArgs e)
        {
            bool bMove = false;

            // Does nothing when the motion state cannot be read, and returns at once if any axis
            // is already moving.
            if (true == frmMain.IsAxisMove(this.m_nEnableAxisNum, out bMove))
            {
                if (bMove == true)
                {
                    return;
                }

                this.ChangeCtrlStatus(false);

                #region 動作軸確認
                int p_nAxis = 0;
                for (int i = 0; i < this.SelectAxis.Count; i++) 
                {
                    int nAxisIdx = (int)SelectAxis[i];

                    // Adds each selected axis's bit only once. If both combos pick axis 1, the
                    // mask is 2, not 4.
                    if ((p_nAxis & (1 << nAxisIdx)) == 0)
                    {
                        p_nAxis += (1 << nAxisIdx);
                    }
                }
                #endregion

                if (p_nAxis > 0)
                {
                    int p_nPos = 0;

                    if (rdoBasePoint1.Checked)
                    {
                        // Converts the combo index to the 1-based absolute number shown in the
                        // combo. For example, StartIdx 10 and index 0 give 11.
                        p_nPos = this.StartIdx + cmbBasePosNo1.SelectedIndex + 1;
                    }
                    else
                    {
                        p_nPos = this.StartIdx + cmbBasePosNo2.SelectedIndex + 1;
                    }

                    frmMain.MoveToPosNo(p_nAxis, p_nPos);

                    // Turns position polling back on in MonitorProc, which stops polling after a
                    // failed read.
                    frmMain.ResetCompFalg = true;
                    // Waits for the move to end while pumping messages, so the monitor thread's
                    // Invoke calls keep updating the position labels. A failed read re-enables the
                    // controls and returns early.
                    do
                    {
                        if (false == frmMain.IsAxisMove(this.m_nEnableAxisNum, out bMove))
                        {
                            this.ChangeCtrlStatus(true);
                            return;
                        }
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(10);
                    } while (bMove == true);
                }

                this.ChangeCtrlStatus(true);
            }
        }
        #endregion

        #region ティーチング原点復帰処理
        /// <summary>
        /// ティーチング原点復帰処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTeachingHome_Click(object sender, EventArgs e)
        {
            this.ChangeCtrlStatus(false);

            // Home復帰完了表示を消す
            imgHomeGreenX.Visible = false;
            imgHomeGreenY.Visible = false;

            // Lets the hidden home icons repaint before MoveToHomeProc blocks the UI thread.
            Application.DoEvents();

            // 原点復帰処理
            if (frmMain.MoveToHomeProc(m_nEnableAxisNum))
            {
                // Turns position polling back on. The home icons come back only when
                // MoveToHomeProc reports success.
                frmMain.ResetCompFalg = true;

                //Home復帰完了表示
                imgHomeGreenX.Visible = true;
                imgHomeGreenY.Visible = true;
            }

            this.ChangeCtrlStatus(true);
        }
        #endregion

        #region 速度設定
        /// <summary>
        /// 速度設定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTeachSet_Click(object sender, EventArgs e)
        {
            // ZReadPos is turned off before the dialog is shown. Velocity and acceleration are
            // stored only after WriteMoveVelAcc succeeds.
            FrmJogSetting dlg = new FrmJogSetting();
            dlg.ZReadPos = false;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                int nVel = 0;
                int nAcc = 0;

                // Text that does not parse leaves 0, and that 0 is what gets written.
                int.TryParse(dlg.txtVel.Text, out nVel);
                int.TryParse(dlg.txtAcc.Text, out nAcc);

                if (frmMain.WriteMoveVelAcc(nVel, nAcc))
                {
                    Common.g_SystemInfo.nMoveVel = nVel;
                    Common.g_SystemInfo.nMoveAcc = nAcc;

                    double dpulse = 0;
                    // The ready position from the dialog is converted to pulses using the device
                    // data of axis index 2, whichever axes this form shows.
                    double.TryParse(dlg.txtReadyPos.Text, out dpulse);
                    Common.g_SystemInfo.nZWaitPos = Common.GetMmToPulse((Common.DeviceData)Common.g_AxisDataList[2], dpulse);

                    this.UpdateSpeedSetting();
                }
            }
        }
        #endregion

        #region 選択行変更
        /// <summary>
        /// 選択行変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void flgdData_SelChange(object sender, EventArgs e)
        {
            if (flgdData.RowSel > 0)
            {
                int iRow = flgdData.RowSel;

                if (D_POS_DATA_ROW <= iRow && iRow <= flgdData.Rows.Count)
                {
                    // Converts the grid row into an index within the graphic's point list, which
                    // starts at the target From index. Example: row 5 with From index 1 gives 5 -
                    // 2 - 1 = 2.
                    m_frmScreen.SelectIdx = iRow - D_POS_DATA_ROW - cmbTargetPosFrom.SelectedIndex;
                    m_frmScreen.UpdateDisplay();
                }
            }
        }


        #endregion

        #region 位置取込
        /// <summary>
        /// 位置取込
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReadPos1_Click(object sender, EventArgs e)
        {
            // Both read buttons share GetNowPos and differ only in which pair of actual-position
            // boxes they fill.
            this.GetNowPos(this.txtActBase1X, this.txtActBase1Y);
        }

        private void btnReadPos2_Click(object sender, EventArgs e)
        {
            this.GetNowPos(this.txtActBase2X, this.txtActBase2Y);
        }
        #endregion

        #region 位置補正
        /// <summary>
        /// 位置補正
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRevProc_Click(object sender, EventArgs e)
        {
            // Needs all four actual boxes filled and To after From. The taught base boxes are
            // refilled by ChangeBasePoint, so only the actual boxes can be empty here.
            try
            {
                // 実位置
                if (this.txtActBase1X.Text.Length <= 0 ||
                    this.txtActBase1Y.Text.Length <= 0 ||
                    this.txtActBase2X.Text.Length <= 0 ||
                    this.txtActBase2Y.Text.Length <= 0)
                {
                    MessageBox.Show(Common.GetResourceStr(3230), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                // 対象ﾎﾟｼﾞｼｮﾝNo
                if (cmbTargetPosTo.SelectedIndex <= cmbTargetPosFrom.SelectedIndex)
                {
                    MessageBox.Show(Common.GetResourceStr(3232), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                float fActBase1X = 0f;
                float fActBase1Y = 0f;
                float fActBase2X = 0f;
                float fActBase2Y = 0f;
                float fBasePosNo1X = 0f;
                float fBasePosNo1Y = 0f;
                float fBasePosNo2X = 0f;
                float fBasePosNo2Y = 0f;

                float.TryParse(this.txtActBase1X.Text, out fActBase1X);
                float.TryParse(this.txtActBase1Y.Text, out fActBase1Y);
                float.TryParse(this.txtActBase2X.Text, out fActBase2X);
                float.TryParse(this.txtActBase2Y.Text, out fActBase2Y);
                float.TryParse(this.txtBasePosNo1X.Text, out fBasePosNo1X);
                float.TryParse(this.txtBasePosNo1Y.Text, out fBasePosNo1Y);
                float.TryParse(this.txtBasePosNo2X.Text, out fBasePosNo2X);
                float.TryParse(this.txtBasePosNo2Y.Text, out fBasePosNo2Y);
                // The boxes show the display unit, the positions are held in mm.
                if (Common.g_SystemInfo.nDispMmUnit == (int)Common.SizeUnit.Pulse)
                {
                    Common.DeviceData devX = (Common.DeviceData)Common.g_AxisDataList[GetAxisNo(Axis.X)];
                    Common.DeviceData devY = (Common.DeviceData)Common.g_AxisDataList[GetAxisNo(Axis.Y)];
                    fActBase1X = (float)Common.GetPulseToMm(devX, (long)fActBase1X);
                    fActBase1Y = (float)Common.GetPulseToMm(devY, (long)fActBase1Y);
                    fActBase2X = (float)Common.GetPulseToMm(devX, (long)fActBase2X);
                    fActBase2Y = (float)Common.GetPulseToMm(devY, (long)fActBase2Y);
                    fBasePosNo1X = (float)Common.GetPulseToMm(devX, (long)fBasePosNo1X);
                    fBasePosNo1Y = (float)Common.GetPulseToMm(devY, (long)fBasePosNo1Y);
                    fBasePosNo2X = (float)Common.GetPulseToMm(devX, (long)fBasePosNo2X);
                    fBasePosNo2Y = (float)Common.GetPulseToMm(devY, (long)fBasePosNo2Y);
                }

                // Shift that carries taught base 1 onto actual base 1. Base 1 is the pivot for
                // both the rotation and the shift.
                double dOffsetX = fActBase1X - fBasePosNo1X;
                double dOffsetY = fActBase1Y - fBasePosNo1Y;
                double dRad = 0;

                // dRad is the angle that turns the taught base1→base2 direction onto the actual
                // base1→base2 direction. Distances are not scaled.
                CalcPosCorrection(new PointF(fActBase1X, fActBase1Y), new PointF(fActBase2X, fActBase2Y),
                                    new PointF(fBasePosNo1X, fBasePosNo1Y), new PointF(fBasePosNo2X, fBasePosNo2Y),
                                    out dRad);

                // The combo indexes are offsets into the per-axis lists, so only positions
                // From..To inclusive are changed.
                for (int i = cmbTargetPosFrom.SelectedIndex; i <= cmbTargetPosTo.SelectedIndex; i++)
                {
                    // 対象位置を抜く
                    float fXOld = ((RevPosition)(((ArrayList)m_arrPosData[(int)SelectAxis[0]])[i])).fPosition;
                    float fYOld = ((RevPosition)(((ArrayList)m_arrPosData[(int)SelectAxis[1]])[i])).fPosition;

                    // 原点合わせ
                    float fX = fXOld - fBasePosNo1X;
                    float fY = fYOld - fBasePosNo1Y;
                    // Standard rotation about the origin after base 1 has been moved there.
                    // Example with dRad = π/2: a relative point (20, 5) becomes (-5, 20).
                    float fXCalc = (float)(fX * Math.Cos(dRad) - fY * Math.Sin(dRad));
                    float fYCalc = (float)(fX * Math.Sin(dRad) + fY * Math.Cos(dRad));
                    // 原点戻し
                    fX = fXCalc + (float)(fBasePosNo1X + dOffsetX);
                    fY = fYCalc + (float)(fBasePosNo1Y + dOffsetY);

                    ((RevPosition)(((ArrayList)m_arrPosData[(int)SelectAxis[0]])[i])).fPosition = fX;
                    ((RevPosition)(((ArrayList)m_arrPosData[(int)SelectAxis[1]])[i])).fPosition = fY;
                    ((RevPosition)(((ArrayList)m_arrPosData[(int)SelectAxis[0]])[i])).bEdit = true;
                    ((RevPosition)(((ArrayList)m_arrPosData[(int)SelectAxis[1]])[i])).bEdit = true;
                }

                // Both axes of every changed position are flagged, so ChangeBasePoint draws them
                // red, and the grid and graphic are rebuilt from the new values.
                m_bPosDataEdit = true;

                this.SetPosData();
                this.SetGraphicData();
                m_frmScreen.UpdateDisplay();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
                // The loop writes in place, so positions before the failure may already be
                // rewritten; the flag is set in that case too.
                m_bPosDataEdit = true;
            }
        }
        #endregion

        #region 2点の座標を求めるためのラジアン
        /// <summary>
        /// Returns, through dRad, the signed angle from the actual base vector to the taught one,
        /// measured with Y flipped. In normal axes this is the rotation that carries taught onto
        /// actual. Example: taught bases (0,0),(10,0) and actual (0,0),(0,10) give o=(0,10),
        /// l=(-10,0), cross 100, dot 0, so dRad = π/2.
        /// </summary>
        private void CalcPosCorrection(PointF ptActBase1, PointF ptActBase2, PointF ptBase1, PointF ptBase2, out double dRad)
        {
            // Both vectors point from base 2 to base 1 with the Y difference reversed. They must
            // use the same convention so that only their relative angle matters.
            PointF o = new PointF(ptActBase1.X - ptActBase2.X, ptActBase2.Y - ptActBase1.Y);
            PointF l = new PointF(ptBase1.X - ptBase2.X, ptBase2.Y - ptBase1.Y);

            // ラジアン
            dRad = Math.Atan2((o.X * l.Y - o.Y * l.X), (o.X * l.X + o.Y * l.Y));

            // 角度
            double dDeg = dRad * 180 / Math.PI;
        }
        #endregion

        #region 対象PosNo.
        /// <summary>
        /// 対象PosNo.（始点）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbTargetPosFrom_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both target handlers refresh the base highlight, rebuild the graphic points for the
            // new range, and redraw, because the graphic's base indexes are relative to From.
            ChangeBasePoint();
            SetGraphicData();
            m_frmScreen.UpdateDisplay();
        }

        /// <summary>
        /// 対象PosNo.（終点）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbTargetPosTo_SelectedIndexChanged(object sender, EventArgs e)
        {
            ChangeBasePoint();
            SetGraphicData();
            m_frmScreen.UpdateDisplay();
        }
        #endregion

        #region ｸﾞﾗﾌｨｯｸ表示
        /// <summary>
        /// ｸﾞﾗﾌｨｯｸ表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDispGraphic_Click(object sender, EventArgs e)
        {
            // Show is called on each click; the points are already current because SetGraphicData
            // fills the shared list.
            m_frmScreen.Show();
            m_frmScreen.UpdateDisplay();
        }
        #endregion

        #region 閉じる
        /// <summary>
        /// ﾌｫｰﾑ終了ﾎﾞﾀﾝのｸﾘｯｸ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // ﾌｫｰﾑを閉じる
            this.Close();
            return;
        }
        #endregion

        #region ポジション座標取得
        /// <summary>
        /// ポジション座標取得
        /// </summary>
        /// <param name="p_TextX"></param>
        /// <param name="p_TextY"></param>
        public void GetNowPos(TextBox p_TextX, TextBox p_TextY)
        {
            // Controls stay disabled while the current position is read.
            this.ChangeCtrlStatus(false);

            Common.PositionInfo posInfo = new Common.PositionInfo();
            posInfo.arrPosData = (ArrayList)Common.g_PosInfo.arrPosData.Clone();

            // One slot per enabled axis. Only the two selected axes are shown, in mm with three
            // decimals or as raw pulses, matching the display unit.
            long[] arrNowPos = new long[m_nEnableAxisNum];

            // 現在値読み込み
            if (frmMain.ReadCurrentPos(m_nEnableAxisNum, arrNowPos))
            {
                int nAxisX = GetAxisNo(Axis.X);
                int nAxisY = GetAxisNo(Axis.Y);

                #region 表示
                // mm表示
                if (Common.g_SystemInfo.nDispMmUnit == (int)Common.SizeUnit.Millimeter)
                {
                    p_TextX.Text = Common.GetPulseToMm((Common.DeviceData)Common.g_AxisDataList[nAxisX], arrNowPos[nAxisX]).ToString("f3");
                    p_TextY.Text = Common.GetPulseToMm((Common.DeviceData)Common.g_AxisDataList[nAxisY], arrNowPos[nAxisY]).ToString("f3");
                }
                // pulse表示
                else
                {
                    p_TextX.Text = arrNowPos[nAxisX].ToString();
                    p_TextY.Text = arrNowPos[nAxisY].ToString();
                }
                #endregion
            }

            // In direct-teach mode the direct-teach lock is applied again instead of a full
            // re-enable, so jogging stays off while the read buttons and the toggle stay usable.
            if (chkDirectTeach.Checked == true)
            {
                this.ChangeDirectTeachStatus(false, m_nEnableAxisNum);
                return;
            }

            this.ChangeCtrlStatus(true);
        }
        #endregion

        #region ポジション座標モニタ
        /// <summary>
        /// ポジション座標モニタ
        /// </summary>
        private void MonitorProc()
        {
            // Starts with polling on. The flag is cleared when a read fails, and movement and
            // homing set it again.
            frmMain.ResetCompFalg = true;

            // WaitOne(0) only tests the stop event, so the loop sleeps 100 ms between polls and
            // exits within about that time after StopMonitor.
            while (!m_evStop.WaitOne(0, false))
            {
                if (frmMain.ResetCompFalg)
                {
                    if (!UpdateCurrentPos())
                    {
                        frmMain.ResetCompFalg = false;
                    }
                }

                System.Threading.Thread.Sleep(100);
            }

            // Tells StopMonitor that the loop has ended.
            m_evComp.Set();
        }

        public void StopMonitor()
        {
            // The UI thread keeps pumping messages while it waits. Without that, the worker could
            // sit forever inside Invoke in UpdateCurrentPos, because that call needs the UI thread
            // to run.
            m_evStop.Set();

            #region スレッド終了待ち
            Stopwatch sw = new Stopwatch();
            sw.Start();
            if (null != m_MonitorThread)
            {
                while (!m_evComp.WaitOne(0, false))
                {
                    Application.DoEvents();
                    if (sw.Elapsed.TotalMilliseconds > 2000)
                    {
                        // After 2 s without the completion signal, the thread is aborted instead
                        // of waited on further.
                        m_MonitorThread.Abort();
                        break;
                    }
                }
            }
            #endregion
        }
        #endregion

        #region 現在位置更新
        /// <summary>
        /// 現在位置更新
        /// </summary>
        /// <returns></returns>
        public bool UpdateCurrentPos()
        {
            // Returns true only when a read succeeded and the labels were updated. A false return
            // makes MonitorProc stop polling until ResetCompFalg is set again.
            bool bRet = false;

            if (!m_bFrmClose)
            {
                // 通信中はｽｷｯﾌﾟ
                if (Common.g_Comm.ErrNo == 0)
                {
                    long[] arrNowPos = new long[m_nEnableAxisNum];

                    // 現在値読み込み
                    if (frmMain.ReadCurrentPos(m_nEnableAxisNum, arrNowPos))
                    {
                        #region 表示
                        // Negative readings are shown as 0.
                        for (int axis = 0; axis < m_nEnableAxisNum; axis++)
                        {
                            if (arrNowPos[axis] < 0)
                            {
                                arrNowPos[axis] = 0;
                            }
                        }

                        // Windowsﾒｯｾｰｼﾞｷｭｰの中で更新
                        if (this.InvokeRequired)
                        {
                            // Invoke blocks the worker until the UI thread has drawn the labels,
                            // so updates never overlap.
                            this.Invoke(new UpdateCurrentPosDelegate(this.UpdateCurrentPosDetail), new object[] { arrNowPos });
                        }
                        else
                        {
                            this.UpdateCurrentPosDetail(arrNowPos);
                        }
                        bRet = true;
                        #endregion
                    }
                }
            }

            return bRet;
        }

        /// <summary>
        /// 現在値更新ﾒｲﾝ（Invoke用）
        /// </summary>
        /// <param name="p_nNowPulse"></param>
        private delegate void UpdateCurrentPosDelegate(long[] p_nNowPulse);

        /// <summary>
        /// Runs on the UI thread and writes the two teaching-position labels, in Axis order, for
        /// the selected axes.
        /// </summary>
        public void UpdateCurrentPosDetail(long[] p_nNowPulse)
        {
            if (!m_bFrmClose)
            {
                Control[] arrText = { this.lblTeachingPosX, this.lblTeachingPosY };

                for (int i = 0; i < this.SelectAxis.Count; i++)
                {
                    int nAxisIdx = (int)this.SelectAxis[i];
                    long nNowPulse = p_nNowPulse[nAxisIdx];

                    // Readings at or above 104800 are shown as 0.
                    if (nNowPulse >= 104800L)
                    {
                        nNowPulse = 0;
                    }

                    // mm表示
                    if (Common.g_SystemInfo.nDispMmUnit == (int)Common.SizeUnit.Millimeter)
                    {
                        double dNowMm = Common.GetPulseToMm((Common.DeviceData)Common.g_AxisDataList[nAxisIdx], nNowPulse);
                        arrText[i].Text = dNowMm.ToString("f3");
                    }
                    // pulse表示
                    else
                    {
                        arrText[i].Text = nNowPulse.ToString();
                    }
                }
            }
        }
        #endregion

        #region セルスタイル作成
        /// <summary>
        /// セルスタイル作成
        /// </summary>
        public void CreateCellStyle()
        {
            // Named styles looked up by ChangeBasePoint; they must exist before it recolours any
            // row. White rows are plain, DeepSkyBlue marks the two base rows, and red bold text
            // marks edited positions.
            C1.Win.C1FlexGrid.CellStyle nomalCell     = this.flgdData.Styles.Add("NormalCell");
            C1.Win.C1FlexGrid.CellStyle nomalColorCell = this.flgdData.Styles.Add("NormalColorCell");
            C1.Win.C1FlexGrid.CellStyle redCell       = this.flgdData.Styles.Add("RedCell");
            C1.Win.C1FlexGrid.CellStyle redColorCell  = this.flgdData.Styles.Add("RedColorCell");

            nomalCell.BackColor     = redCell.BackColor = Color.White;
            nomalColorCell.BackColor = redColorCell.BackColor = Color.DeepSkyBlue;
            redCell.ForeColor       = redColorCell.ForeColor = Color.Red;
            redCell.Font            = redColorCell.Font = new Font(flgdData.Font, FontStyle.Bold);
        }
        #endregion

        #region 基点情報変更
        /// <summary>
        /// 基点情報変更
        /// </summary>
        public void ChangeBasePoint()
        {
            // Skipped while the grid has only header rows, as during Load before SetPosData.
            // Otherwise, every row is styled by the edit flag in the axis-0 list, and the two base
            // rows are then styled again with a blue background.
            if (D_POS_DATA_ROW < this.flgdData.Rows.Count)
            {
                for (int i = D_POS_DATA_ROW; i < this.flgdData.Rows.Count; i++)
                {
                    if (((RevPosition)(((ArrayList)m_arrPosData[0])[i - D_POS_DATA_ROW])).bEdit == true)
                    {
                        this.flgdData.Rows[i].Style = this.flgdData.Styles["RedCell"];
                    }
                    else
                    {
                        this.flgdData.Rows[i].Style = this.flgdData.Styles["NormalCell"];
                    }
                }
                {
                    // Base point 1 is painted after base point 2's plain style would have been
                    // set, so when both combos pick the same row it still ends up highlighted.
                    if (((RevPosition)(((ArrayList)m_arrPosData[0])[cmbBasePosNo1.SelectedIndex ])).bEdit == true)
                    {
                        this.flgdData.Rows[D_POS_DATA_ROW + cmbBasePosNo1.SelectedIndex].Style = this.flgdData.Styles["RedColorCell"];
                    }
                    else
                    {
                        this.flgdData.Rows[D_POS_DATA_ROW + cmbBasePosNo1.SelectedIndex].Style = this.flgdData.Styles["NormalColorCell"];
                    }
                }
                {
                    if (((RevPosition)(((ArrayList)m_arrPosData[0])[cmbBasePosNo2.SelectedIndex])).bEdit == true)
                    {
                        this.flgdData.Rows[D_POS_DATA_ROW + cmbBasePosNo2.SelectedIndex].Style = this.flgdData.Styles["RedColorCell"];
                    }
                    else
                    {
                        this.flgdData.Rows[D_POS_DATA_ROW + cmbBasePosNo2.SelectedIndex].Style = this.flgdData.Styles["NormalColorCell"];
                    }
                }
                // 基点位置
                this.txtBasePosNo1X.Text = this.flgdData[D_POS_DATA_ROW + cmbBasePosNo1.SelectedIndex, (int)Column.X].ToString();
                this.txtBasePosNo1Y.Text = this.flgdData[D_POS_DATA_ROW + cmbBasePosNo1.SelectedIndex, (int)Column.Y].ToString();
                this.txtBasePosNo2X.Text = this.flgdData[D_POS_DATA_ROW + cmbBasePosNo2.SelectedIndex, (int)Column.X].ToString();
                this.txtBasePosNo2Y.Text = this.flgdData[D_POS_DATA_ROW + cmbBasePosNo2.SelectedIndex, (int)Column.Y].ToString();

                // Graphic indexes are relative to the target start and can be negative when a base
                // lies before From.
                m_frmScreen.BaseIdx1 = cmbBasePosNo1.SelectedIndex - cmbTargetPosFrom.SelectedIndex;
                m_frmScreen.BaseIdx2 = cmbBasePosNo2.SelectedIndex - cmbTargetPosFrom.SelectedIndex;
                m_frmScreen.UpdateDisplay();
            }
        }
        #endregion

        #region 位置情報表示
        /// <summary>
        /// 位置情報設定
        /// </summary>
        public void SetPosData()
        {
            // 位置情報を一度消す
            this.flgdData.Rows.RemoveRange(D_POS_DATA_ROW, (this.flgdData.Rows.Count - D_POS_DATA_ROW));

            // All data rows are removed first, so repeated calls rebuild the grid from
            // m_arrPosData without duplicates. Row n shows position StartIdx + n - 2 + 1.
            for (int nPosIdx = 0; nPosIdx < this.PosNum; nPosIdx++)
            {
                this.flgdData.Rows.Add();
                this.flgdData.SetData(D_POS_DATA_ROW + nPosIdx, (int)(Column.No), (this.StartIdx + nPosIdx +1).ToString());

                // 対象軸設定
                for (int axis = 0; axis < this.SelectAxis.Count; axis++)
                {
                    int nAxisIdx = (int)this.SelectAxis[axis];
                    ArrayList arrList = (ArrayList)this.m_arrPosData[nAxisIdx];
                    string strData = ((RevPosition)arrList[nPosIdx]).fPosition.ToString("f3");
                    double dData = 0;
                    double dCalcPos = 0;

                    // pulse表示
                    if (Common.g_SystemInfo.nDispMmUnit == (int)Common.SizeUnit.Pulse)
                    {
                        // For pulse display, the mm value is first rounded to two decimals via
                        // text, then converted and floored. For example, 12.344 mm becomes 12.34
                        // before conversion.
                        double.TryParse(((RevPosition)arrList[nPosIdx]).fPosition.ToString("f2"), out dData);
                        dCalcPos = Common.GetMmToPulse((Common.DeviceData)Common.g_AxisDataList[nAxisIdx], dData);
                        strData = Math.Floor(dCalcPos).ToString();
                    }
                    // mm表示
                    else
                    {
                        strData = ((RevPosition)arrList[nPosIdx]).fPosition.ToString("f3");
                    }

                    // SelectAxis order maps to columns: entry 0 goes to column X and entry 1 to
                    // column Y.
                    this.flgdData.SetData(D_POS_DATA_ROW + nPosIdx, axis + (int)(Column.X), strData);
                }
            }
            // Recolours rows and refills the base boxes from the rebuilt text.
            this.ChangeBasePoint();
        }

        /// <summary>
        /// グラフィック表示ﾃﾞｰﾀ設定
        /// </summary>
        public void SetGraphicData()
        {
            // The list stays empty unless 0 ≤ From < To. Points are in mm, X from SelectAxis[0]
            // and Y from SelectAxis[1].
            m_arrScreenPos.Clear();
            int nStart = cmbTargetPosFrom.SelectedIndex;
            int nEnd = cmbTargetPosTo.SelectedIndex;

            if (0 <= nStart && nStart < nEnd)
            {
                for (int i = nStart; i <= nEnd; i++)
                {
                    int axisIdx = (int)SelectAxis[0];
                    int axisIdy = (int)SelectAxis[1];

                    float x = ((RevPosition)(((ArrayList)m_arrPosData[axisIdx])[i])).fPosition;
                    float y = ((RevPosition)(((ArrayList)m_arrPosData[axisIdy])[i])).fPosition;
                    PointF posPoint = new PointF(x, y);

                    m_arrScreenPos.Add(posPoint);
                }
            }
        }
        #endregion

        #region ダイレクトティーチングボタンの有効設定
        /// <summary>
        /// ダイレクトティーチングボタンの有効設定
        /// </summary>
        public void DispDirectTeach()
        {
            // Direct teaching is offered when at least one selected axis has nWithPG equal to
            // PGType.PG.
            bool bDisplay = false;

            for (int i = 0; i < this.SelectAxis.Count; i++)
            {
                int index = (int)this.SelectAxis[i];
                Common.DeviceData data = (Common.DeviceData)Common.g_AxisDataList[index];

                if (data.nWithPG == (int)Common.PGType.PG)
                {
                    bDisplay = true;
                    break;
                }
            }

            chkDirectTeach.Enabled = bDisplay;
        }
        #endregion

        #region 選択軸取得
        /// <summary>
        /// 選択軸取得
        /// </summary>
        /// <param name="p_Axis"></param>
        /// <returns></returns>
        public int GetAxisNo(Axis p_Axis)
        {
            // Maps a display column to its axis number; Axis.Num would be out of range.
            return (int)this.SelectAxis[(int)p_Axis];
        }
        #endregion

        #region 軸移動処理
        /// <summary>
        /// 軸移動処理
        /// </summary>
        /// <param name="p_Dir"></param>
        /// <param name="p_nAxisIdx"></param>
        public void MoveProc(Common.JogDir p_Dir, int p_nAxisIdx)
        {
            // Ignored when the motion state cannot be read or any axis is moving, so a press never
            // starts a second motion.
            bool bMove = false;
            if (false == frmMain.IsAxisMove(this.m_nEnableAxisNum, out bMove))
            {
                return;
            }

            if (true == bMove)
            {
                return;
            }

            // Turns position polling back on before the motion starts.
            frmMain.ResetCompFalg = true;

            if (this.rdoJog.Checked)     // JOG送り
            {
                int jogSpeed = 0;
                // Jog speed is the percent value divided by 10 for 10–90%. Example: 50% gives 5,
                // while 100%, the default, gives 0.
                if (10 <= (int)this.numVel.Value && (int)this.numVel.Value <= 90)
                {
                    jogSpeed = (int)this.numVel.Value / 10;
                }

                frmMain.JogMove(p_Dir, p_nAxisIdx, jogSpeed);
            }
            else    // パルス送りのとき
            {
                #region 移動先ﾊﾟﾙｽ取得
                long now_pulse = 0;

                // 座標の取得に成功
                if (frmMain.ReadCurrentPos(p_nAxisIdx, out now_pulse))
                {
                    for (int i = 0; i < p_nAxisIdx; i++)
                    {
                        if (now_pulse < 0)
                        {
                            now_pulse = 0;
                        }
                    }

                    // 移動量採用
                    int data = 0;

                    if (this.rdoPulse1.Checked == true)
                    {
                        data = 1;
                    }
                    else if (this.rdoPulse10.Checked == true)
                    {
                        data = 10;
                    }
                    else if (this.rdoPulse100.Checked == true)
                    {
                        data = 100;
                    }

                    // Step is 1, 10 or 100 pulses from the checked option, negated for the back
                    // direction.
                    if (p_Dir == Common.JogDir.Back)
                    {
                        data = data * (-1);
                    }
                    now_pulse += data;

                    // 移動先の距離を制限(0補正・最大値補正)
                    Common.DeviceData deviceData = (Common.DeviceData)(Common.g_AxisDataList[p_nAxisIdx]);

                    // The target is kept within 0 to the axis's nDevMaxPulse. For example, 95
                    // pulses stepping back 100 becomes 0.
                    if (now_pulse < 0)
                    {
                        now_pulse = 0;
                    }
                    else if (deviceData.nDevMaxPulse < now_pulse)
                    {
                        now_pulse = deviceData.nDevMaxPulse;
                    }
                    #endregion

                    // 指定軸を移動
                    Common.PositionData[] posarray = (Common.PositionData[])this.PosInfo.arrPosData[p_nAxisIdx];

                    // Absolute move of only this axis to the clamped pulse target.
                    frmMain.AbsMove(p_nAxisIdx, now_pulse, 20, 30);
                }
            }
        }
        #endregion

        #region 画面制御
        /// <summary>
        /// 画面制御
        /// </summary>
        /// <param name="p_bStatus"></param>
        public void ChangeCtrlStatus(bool p_bStatus)
        {
            // Does nothing after close, since handlers still running such as btnTeachMove_Click
            // can call this late.
            if (m_bFrmClose)
            {
                return;
            }

            bool bStatus = p_bStatus;

            this.cmdJOG_FwdX.Enabled = bStatus;
            this.cmdJOG_BckX.Enabled = bStatus;
            this.cmdJOG_FwdY.Enabled = bStatus;
            this.cmdJOG_BckY.Enabled = bStatus;
            // Hiding the control box during motion removes the title-bar close while the UI thread
            // waits in loops that pump messages.
            this.ControlBox = bStatus;
            this.MaximizeBox = bStatus;
            this.MinimizeBox = bStatus;
            this.btnTeachingHome.Enabled = bStatus;
            this.chkDirectTeach.Enabled = bStatus;
            this.btnTeachMove.Enabled = bStatus;
            this.btnTeachSet.Enabled = bStatus;
            this.btnReadPos1.Enabled = bStatus;
            this.btnReadPos2.Enabled = bStatus;
            this.btnRevProc.Enabled = bStatus;
            this.cmbAxisX.Enabled = bStatus;
            this.cmbAxisY.Enabled = bStatus;
            this.cmbBasePosNo1.Enabled = bStatus;
            this.cmbBasePosNo2.Enabled = bStatus;
            // Repaints the combos at once, because the caller usually blocks the UI thread next.
            this.cmbAxisX.Refresh();
            this.cmbAxisY.Refresh();
            this.cmbBasePosNo1.Refresh();
            this.cmbBasePosNo2.Refresh();
        }
        #endregion

        #region ティーチング制御
        /// <summary>
        /// ﾃｨｰﾁﾝｸﾞ制御
        /// </summary>
        /// <param name="p_bStatus"></param>
        public void ChangeDirectTeachStatus(bool p_bStatus, int p_nAxisNum)
        {
            bool bStatus = p_bStatus;

            if (m_bFrmClose)
            {
                return;
            }

            // Same controls as ChangeCtrlStatus, except that the base combos are left alone.
            this.cmdJOG_FwdX.Enabled = bStatus;
            this.cmdJOG_BckX.Enabled = bStatus;
            this.cmdJOG_FwdY.Enabled = bStatus;
            this.cmdJOG_BckY.Enabled = bStatus;
            this.ControlBox = bStatus;
            this.MaximizeBox = bStatus;
            this.MinimizeBox = bStatus;
            this.btnTeachingHome.Enabled = bStatus;
            this.btnTeachMove.Enabled = bStatus;
            this.btnTeachSet.Enabled = bStatus;

            this.cmbAxisX.Enabled = bStatus;
            this.cmbAxisY.Enabled = bStatus;
            this.btnRevProc.Enabled = bStatus;

            // These three stay usable in both states, so positions can be read and direct teaching
            // switched off while the other controls are locked.
            this.chkDirectTeach.Enabled = true;
            this.btnReadPos1.Enabled = true;
            this.btnReadPos2.Enabled = true;
        }
        #endregion

        #region 速度設定表示更新
        /// <summary>
        /// 速度設定表示更新
        /// </summary>
        public void UpdateSpeedSetting()
        {
            // Shows the velocity and acceleration stored by btnTeachSet_Click.
            this.lblVel.Text = Common.g_SystemInfo.nMoveVel.ToString();
            this.lblAcc.Text = Common.g_SystemInfo.nMoveAcc.ToString();
        }
        #endregion
    }
}
