/*
 * Runs the positioning screen's motion side: jog and pulse-step moves, homing, moving to a
 * numbered position with an optional Z-axis retract, a background thread that polls current
 * positions, and a threaded test run that steps through a list of position numbers. Every hardware
 * action goes through m_pParent, and most of them set frmMain.ResetCompFalg to true, which is the
 * flag MonitorProc checks before it reads positions. The two worker threads end in handshakes:
 * m_evStop is answered by m_evComp, and m_evMoveTestStop is answered by m_evMoveTestComp. Those
 * threads reach the UI only through Invoke, so the UI-thread stop methods keep pumping messages
 * while they wait. Controls for each axis are looked up by name plus a 1-based axis number, so the
 * designer must provide every such control.
 */
#pragma warning disable 1591

//******************************************************************************
// <summary>
//  位置決め画面(FrmPosition)
// </summary>
// <remarks>
//【作成日】
//  2012/10/10
//*****************************************************************************

#region using
using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using C1.Win.C1FlexGrid;
#endregion

namespace XA_PB4
{
    public partial class FrmPosition : Form
    {
        #region delegate 宣言

        /// <summary>データ表示画面更新</summary>
        public delegate void UpdateCurrentPosDelegate(long[] p_nNowPulse, int p_AxisNum);

        /// <summary>位置決め動作テスト時のポジション表示更新デリゲート</summary>
        public delegate void UpdateMoveTestPosDispDelegate(long[] p_nNowPulse, int p_AxisNum);

        /// <summary>動作テスト終了後の画面制御更新デリゲート</summary>
        public delegate void UpdateControlDispDelegate();

        #endregion

        #region メソッド

        /// <summary>
        /// 位置決め用データ情報入力モード確認
        /// </summary>
        /// <returns>true:OK, false:NG</returns>
        public bool IsPositionInput()
        {
            // Returns true only when flgdData has more rows than D_POS_DATA_ROW, which means at
            // least one data row exists below the fixed top rows; an empty table gives false.
            bool bRet = true;

            // 行数
            if (flgdData.Rows.Count <= D_POS_DATA_ROW)
            {
                bRet = false;
            }

            return bRet;
        }

        /// <summary>
        /// 位置決め用読み込みデータ編集可能
        /// </summary>
        /// <param name="p_bEnable">編集可能なら true</param>
        public void CtrlEdit(bool p_bEnable)
        {
            // 編集モード
            m_bEnableEdit = p_bEnable;

            // Both grids follow the same flag, so the second grid can never stay editable while
            // the first is locked.
            flgdData.AllowEditing = p_bEnable;
            flgdData_Next.AllowEditing = p_bEnable;
        }
 
        /// <summary>
        /// 原点復帰実行
        /// </summary>
        public void MoveHomeProc()
        {
            // bHOME stays true for the whole homing call and is cleared only after the pending
            // messages have been pumped below.
            bHOME = true;
            // Disables the jog buttons and teaching buttons so no other move can start while
            // homing is under way.
            ChangeCtrlStatus(false, m_nEnableAxisNum);

            for (int nAxisIdx = 0; nAxisIdx < m_nEnableAxisNum; nAxisIdx++)
            {

                // Controls.Find searches child containers as well, and element [0] is used without
                // a check, so an imgHomeGreenN control must exist for every enabled axis.
                Control[] ctlFind = this.Controls.Find("imgHomeGreen" + (nAxisIdx + 1).ToString(), true);
                ctlFind[0].Visible = false;
            }

            // Only a successful homing call shows the green lamps again and sets "H0"; after a
            // failure the lamps stay hidden.
            if (m_pParent.MoveToHomeProc(m_nEnableAxisNum))
            {
                // 要求完了フラグをＯＦＦにする。
                frmMain.ResetCompFalg = true;

                // 完了番号表示
                lblCompleteNo.Text = "H0";

                for (int nAxisIdx = 0; nAxisIdx < m_nEnableAxisNum; nAxisIdx++)
                {
                    Control[] ctlFind = this.Controls.Find("imgHomeGreen" + (nAxisIdx + 1).ToString(), true);
                    ctlFind[0].Visible = true;
                }
            }

            // Lets queued UI events run while bHOME is still true, before the flag is cleared and
            // the controls are re-enabled.
            Application.DoEvents();
            bHOME = false;

            ChangeCtrlStatus(true, m_nEnableAxisNum);
        }

        /// <summary>
        /// 軸移動
        /// </summary>
        /// <param name="p_Dir">移動方向</param>
        /// <param name="p_nAxisIdx">軸ＩＤＸ</param>
        public void MoveProc(Common.JogDir p_Dir, int p_nAxisIdx)
        {
            // Any exception from the jog or step path is shown in a message box rather than passed
            // to the caller.
            try
            {
                bool bMove = false;
                // Does nothing if the axis status cannot be read or any axis is still moving, so a
                // second move is never queued on top of a running one.
                if (!m_pParent.IsAxisMove(m_nEnableAxisNum, out bMove) || bMove)
                {
                    return;
                }

                // 要求完了フラグをＯＦＦにする。
                frmMain.ResetCompFalg = true;

                // ＪＯＧ送りの場合
                if (rdoJog.Checked)
                {
                    // Stays 0 unless the speed box is between 10 and 90; for example 35 gives 35 /
                    // 10 = 3 through integer division, and 5 or 100 gives 0.
                    int nVelRatio = 0; // ＪＯＧ速度率

                    if ((int)numVel.Value >= 10 && (int)numVel.Value <= 90)
                    {
                        nVelRatio = (int)numVel.Value / 10;
                    }

                    m_pParent.JogMove(p_Dir, p_nAxisIdx, nVelRatio);
                }
                // パルス送りの場合
                else
                {
                    // Pulse-step mode reuses the speed and acceleration stored for the selected
                    // position number.
                    int nPosNo = 0;
                    int.TryParse(lblPosiNo.Text, out nPosNo);
                    // The label holds a 1-based position number, and this converts it to a 0-based
                    // index into that axis's PositionData array; if the label does not parse, the
                    // result is -1.
                    nPosNo--;

                    // 現在位置取得
                    long nCurrentPos = 0;
                    if (m_pParent.ReadCurrentPos(p_nAxisIdx, out nCurrentPos))
                    {
                        // A negative reading is treated as 0 before the step is added.
                        if (nCurrentPos < 0)
                        {
                            nCurrentPos = 0;
                        }

                        // If no step radio button is checked, the step stays 0 and the axis is
                        // sent back to the position it already has.
                        int nPulse = 0;
                        if (rdoPulse1.Checked)
                        {
                            nPulse = 1;
                        }
                        else if (rdoPulse10.Checked)
                        {
                            nPulse = 10;
                        }
                        else if (rdoPulse100.Checked)
                        {
                            nPulse = 100;
                        }

                        //バック方向押下時は、－方向に移動
                        if (p_Dir == Common.JogDir.Back)
                        {
                            nPulse = nPulse * -1;
                        }

                        // Worked example: a current position of 5 with a Back step of 10 gives -5,
                        // which the check below clamps to 0. A result above nDevMaxPulse is
                        // clamped to that maximum instead.
                        nCurrentPos += nPulse;
                        Common.DeviceData pAxisData = (Common.DeviceData)Common.g_AxisDataList[p_nAxisIdx];

                        // 移動下限確認
                        if (nCurrentPos < 0)
                        {
                            nCurrentPos = 0;
                        }
                        else
                        {
                            if (pAxisData.nDevMaxPulse < nCurrentPos)
                            {
                                nCurrentPos = pAxisData.nDevMaxPulse;
                            }
                        }

                        Common.PositionData[] pPosData = (Common.PositionData[])PosInfo.arrPosData[p_nAxisIdx];
                        // Sends an absolute move to the clamped target rather than a relative
                        // move, so the result always stays inside 0..nDevMaxPulse.
                        m_pParent.AbsMove(p_nAxisIdx, nCurrentPos, pPosData[nPosNo].nVel, pPosData[nPosNo].nAcc);
                    }
                }
            }
            catch (Exception ex)
            {
                // JOG送りエラー
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 位置決め実行
        /// </summary>
        public void PosNoMoveProc()
        {
            try
            {
                // Set when the Z axis must be held back from the first move and moved on its own
                // once the other axes have finished.
                bool bRet = false;                 // Ｚ軸後移動フラグ
                // Set when a status poll fails; it skips the remaining moves, because the controls
                // have already been re-enabled at that point.
                bool bSkip = false;
                //非表示やチェックされていない軸情報を０にする。
                int nAxisData = 0;
                int nPosNo = 0;

                // The label value is used 1-based for MoveToPosNo, and as nPosNo - 1 when indexing
                // PositionData for the retract speed.
                int.TryParse(lblPosiNo.Text, out nPosNo);

                bool bMove = false;
                // Refuses to start while any axis is moving or the status cannot be read, and
                // returns before any control is disabled.
                if (!m_pParent.IsAxisMove(m_nEnableAxisNum, out bMove) || bMove)
                {
                    return;
                }
                ChangeCtrlStatus(false, m_nEnableAxisNum);

                // Ｚ軸退避使用
                if (m_nEnableAxisNum > 2 && chkZProtect.Checked)
                {
                    // Ｚ軸位置取得
                    long nAxisZpos = 0;
                    if (m_pParent.ReadCurrentPos(2, out nAxisZpos))
                    {
                        if (nAxisZpos < 0)
                        {
                            nAxisZpos = 0;
                        }

                        // Z is first raised to nZWaitPos only when it currently sits beyond that
                        // position; otherwise the retract step is skipped.
                        if (Common.g_SystemInfo.nZWaitPos < nAxisZpos)
                        {
                            Common.PositionData[] pPosData = (Common.PositionData[])PosInfo.arrPosData[2];
                            m_pParent.AbsMove(2, Common.g_SystemInfo.nZWaitPos, pPosData[nPosNo - 1].nVel, pPosData[nPosNo - 1].nAcc);

                            // Busy-waits in 10 ms steps until the status call reports no motion;
                            // this status call passes 7 instead of the enabled-axis count.
                            do
                            {
                                if (!m_pParent.IsAxisMove(7, out bMove))
                                {
                                    ChangeCtrlStatus(true, m_nEnableAxisNum);

                                    bSkip = true;
                                    System.Threading.Thread.Sleep(60);

                                    break;

                                }

                                System.Threading.Thread.Sleep(10);
                            }
                            while (bMove);
                        }
                    }
                }

                if (!bSkip)
                {
                    // 移動チェックボックスに入力された値を移動データとして格納
                    for (int nAxisIdx = 0; nAxisIdx < m_nEnableAxisNum; nAxisIdx++)
                    {
                        // Builds a bit mask from the checked move boxes, with bit n standing for
                        // axis n+1. For example, axes 1 and 3 checked gives 1 + 4 = 5.
                        Control[] ctlFind = this.Controls.Find("chkMoveAxis" + (nAxisIdx + 1).ToString(), true);
                        if (((CheckBox)(ctlFind[0])).Checked)
                        {
                            nAxisData += (1 << nAxisIdx);
                        }
                    }

                    // Keeps the full mask, Z included, for the completion poll of the first move.
                    int nAxisNo2 = nAxisData;

                    //移動時にＺ軸動作に関係なく他の軸を移動・・・仕様
                    string data = Convert.ToString(nAxisData, 2);
                    // Pads the binary text to four digits. For example, mask 7 gives "111", which
                    // becomes "0111", so character index 1 always stands for bit 2 (the Z axis).
                    data = int.Parse(data).ToString("D4");

                    StringBuilder sb;

                    // Ｚ軸退避使用
                    if (chkZProtect.Checked && (nAxisData & 4) != 0)
                    {
                        sb = new StringBuilder(data);
                        // Turns the Z digit to "0" so the first move leaves Z out. For example,
                        // "0111" becomes "0011", which parses back to mask 3.
                        sb.Replace("1", "0", 1, 1);
                        data = sb.ToString();
                        nAxisData = System.Convert.ToInt32(data, 2);
                        bRet = true;
                    }

                    // If Z was the only axis checked, the mask is now 0, so no move is sent at all
                    // and the later Z-only move is skipped as well.
                    if (nAxisData > 0)
                    {
                        nPosNo = 0;
                        int.TryParse(lblPosiNo.Text, out nPosNo);
                        m_pParent.MoveToPosNo(nAxisData, nPosNo);

                        // 要求完了フラグをＯＦＦにする。
                        frmMain.ResetCompFalg = true;

                        bMove = true;

                        do
                        {
                            // Polls with the original mask, pumping messages and sleeping 10 ms
                            // each round, until no axis is moving or the status read fails.
                            if (!m_pParent.IsAxisMove(nAxisNo2, out bMove))
                            {
                                ChangeCtrlStatus(true, m_nEnableAxisNum);

                                bSkip = true;
                                System.Threading.Thread.Sleep(60);

                                break;

                            }

                            Application.DoEvents();
                            System.Threading.Thread.Sleep(10);
                        }
                        while (bMove);

                        bMove = true;

                        // Ｚ軸退避使用
                        if (!bSkip && bRet)
                        {
                            System.Threading.Thread.Sleep(30);

                            m_pParent.MoveToPosNo(4, nPosNo);

                            System.Threading.Thread.Sleep(30);

                            // 要求完了フラグをＯＦＦにする。
                            frmMain.ResetCompFalg = true;

                            do
                            {
                                if (!m_pParent.IsAxisMove(7, out bMove))
                                {
                                    ChangeCtrlStatus(true, m_nEnableAxisNum);

                                    System.Threading.Thread.Sleep(60);

                                    break;

                                }

                                Application.DoEvents();
                                System.Threading.Thread.Sleep(10);

                            }
                            while (bMove);
                        }
                    }
                }
                // Re-enables the controls on every path that gets this far; a failed poll may
                // already have done so, and repeating it has no further effect.
                ChangeCtrlStatus(true, m_nEnableAxisNum);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                // After an exception the controls are also re-enabled, so the screen is not left
                // locked.
                ChangeCtrlStatus(true, m_nEnableAxisNum);
            }
        }

        /// <summary>
        /// ボタン制御
        /// </summary>
        /// <param name="p_bStatus">true:有効 / false:無効</param>
        /// <param name="p_nAxisNum">軸数</param>
        public void ChangeCtrlStatus(bool p_bStatus, int p_nAxisNum)
        {
            // Once the form is closing, nothing is touched, because the named controls may no
            // longer be usable.
            if (this.m_bFrmClose == true) return; ;

            bool bStatus = p_bStatus;
            // Looks up the forward and back jog buttons for axes 1 to p_nAxisNum by name; each
            // pair must exist, or indexing [0] throws.
            for (int nAxisIdx = 0; nAxisIdx < p_nAxisNum; nAxisIdx++)
            {
                Control[] ctlFindFwd = this.Controls.Find("cmdJOG_Fwd" + (nAxisIdx + 1).ToString(), true);
                Control[] ctlFindBck = this.Controls.Find("cmdJOG_Bck" + (nAxisIdx + 1).ToString(), true);

                // Pumps messages on every axis so the UI stays responsive while the controls are
                // switched.
                Application.DoEvents();

                ctlFindFwd[0].Enabled = bStatus;
                ctlFindBck[0].Enabled = bStatus;

            }

            this.ControlBox = bStatus;      // コントロール ボックス
            this.MaximizeBox = bStatus;     // 最大化ボックス
            this.MinimizeBox = bStatus;     // 最小化ボックス

            // Unlike ChangeDirectTeachStatus, this also switches chkDirectTeach, so during a move
            // the direct-teach mode cannot be toggled.
            btnTeachingHome.Enabled = bStatus;     // サーボＯＦＦ
            chkDirectTeach.Enabled = bStatus;
            btnTeachMove.Enabled = bStatus;        // 指定移動
            btnTeachSet.Enabled = bStatus;         // 置き換え
            btnReadPos.Enabled = bStatus;          // 現在位置読込み

        }

        /// <summary>
        /// 直接教示ボタン制御
        /// </summary>
        /// <param name="p_bStatus">true:有効 / false:無効</param>
        /// <param name="p_nAxisNum">軸数</param>
        public void ChangeDirectTeachStatus(bool p_bStatus, int p_nAxisNum)
        {
            // Has the same effect as ChangeCtrlStatus, except that chkDirectTeach and btnReadPos
            // are forced on so direct teach can still be turned off and positions read while the
            // other buttons are disabled.
            bool bStatus = p_bStatus;
            if (this.m_bFrmClose == true) return; ;

            for (int nAxisIdx = 0; nAxisIdx < p_nAxisNum; nAxisIdx++)
            {
                Control[] ctlFindFwd = this.Controls.Find("cmdJOG_Fwd" + (nAxisIdx + 1).ToString(), true);
                Control[] ctlFindBck = this.Controls.Find("cmdJOG_Bck" + (nAxisIdx + 1).ToString(), true);
                ctlFindFwd[0].Enabled = bStatus;
                ctlFindBck[0].Enabled = bStatus;

            }

            this.ControlBox = bStatus;      // コントロール ボックス
            this.MaximizeBox = bStatus;     // 最大化ボックス
            this.MinimizeBox = bStatus;     // 最小化ボックス

            btnTeachingHome.Enabled = bStatus;     // サーボＯＦＦ
            btnTeachMove.Enabled = bStatus;        // 指定移動
            btnTeachSet.Enabled = bStatus;         // 置き換え
            chkDirectTeach.Enabled = true;
            btnReadPos.Enabled = true;          // 現在位置読込み

        }

        /// <summary>
        /// 位置監視スレッド処理
        /// </summary>
        private void MonitorProc()
        {
            // 要求完了フラグをＯＦＦにする。
            frmMain.ResetCompFalg = true;

            // Runs on the monitor thread, checking the stop event without blocking and sleeping
            // 100 ms each pass.
            while (!m_evStop.WaitOne(0, false))
            {
                // Positions are read only while the flag is true; a failed read clears it, so
                // polling pauses until a move, jog or homing sets it true again.
                if (frmMain.ResetCompFalg)
                {
                    // 位置情報読込み
                    if (!UpdateCurrentPos())
                    {
                        frmMain.ResetCompFalg = false;
                    }
                }

                System.Threading.Thread.Sleep(100);
            }

            // Signals StopMonitor that the loop has ended; m_evComp is set only on this exit path.
            m_evComp.Set();
        }

        /// <summary>
        /// 現在位置読込み
        /// </summary>
        public bool UpdateCurrentPos()
        {
            // Returns true only when the form is open, the communication error number is 0 and the
            // position read succeeded.
            bool bRet = false;

            if (!m_bFrmClose)
            {
                if (Common.g_Comm.ErrNo == 0)
                {
                    // 現在位置取得
                    long[] nCurPos = new long[m_nEnableAxisNum];
                    // The array has one slot for each enabled axis and is filled by
                    // ReadCurrentPos.
                    if (m_pParent.ReadCurrentPos(m_nEnableAxisNum, nCurPos))
                    {
                        // From the monitor thread the label update is marshalled onto the UI
                        // thread with Invoke, which blocks until the UI thread has run it.
                        if (this.InvokeRequired)
                        {
                            try
                            {
                                UpdateCurrentPosDelegate d = new UpdateCurrentPosDelegate(UpdateCurrentPosDetail);
                                this.Invoke(d, new object[] { nCurPos, m_nEnableAxisNum });
                            }
                            catch (Exception ex)
                            {
                                // A failed Invoke, for example while the form is being torn down,
                                // is only shown in a message box; the method still returns true
                                // because the read itself succeeded.
                                MessageBox.Show(ex.Message);
                            }

                        }
                        else
                        {
                            UpdateCurrentPosDetail(nCurPos, m_nEnableAxisNum);
                        }

                        bRet = true;
                    }
                }
            }

            return bRet;
        }

        /// <summary>
        /// 現在位置描画処理
        /// </summary>
        public void UpdateCurrentPosDetail(long[] p_nNowPulse, int p_nTeachAxisNum)
        {
            if (!m_bFrmClose)
            {
                for (int nIdx = 0; nIdx < p_nTeachAxisNum; nIdx++)
                {
                    // Each axis writes to its own lblTeachingPosN label, where N is the 1-based
                    // axis number.
                    Control[] ctlFind = this.Controls.Find("lblTeachingPos" + (nIdx + 1).ToString(), true);

                    // パルスをmmへ変換するか
                    long nPos = p_nNowPulse[nIdx];
                    // Readings of 1048000 or more are displayed as 0; for example 1048500 shows as
                    // "0".
                    if (nPos >= 1048000)
                    {
                        nPos = 0;
                    }

                    // When nDispMmUnit is 1, the pulses are converted with that axis's DeviceData
                    // and shown to three decimals; otherwise the raw pulse count is shown.
                    if (Common.g_SystemInfo.nDispMmUnit == 1)
                    {
                        double dVal = Common.GetPulseToMm((Common.DeviceData)Common.g_AxisDataList[nIdx], nPos);
                        ctlFind[0].Text = dVal.ToString("f3");
                    }
                    else
                    {
                        ctlFind[0].Text = nPos.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// 監視スレッド停止
        /// </summary>
        public void StopMonitor()
        {
            // モニタ用スレッド開放
            m_evStop.Set();

            // Gives the monitor thread 2000 ms to finish before it is aborted.
            Stopwatch sw = new Stopwatch();
            sw.Start();

            // If no monitor thread exists, the method only sets the stop event and returns without
            // waiting.
            if (m_MonitorThread != null)
            {
                // Pumps messages while waiting, because MonitorProc may be blocked in Invoke on
                // this UI thread; a plain blocking wait here could deadlock.
                while (!m_evComp.WaitOne(0, false))
                {
                    Application.DoEvents();

                    if (sw.Elapsed.TotalMilliseconds > 2000)
                    {
                        m_MonitorThread.Abort();

                        return;
                    }
                }

            }

        }

        /// <summary>
        /// 移動速度等情報更新
        /// </summary>
        public void UpdateSpeedSetting()
        {
            // Both the teaching speed labels and the test speed labels show the same system-wide
            // speed and acceleration values.
            this.lblVel.Text = Common.g_SystemInfo.nMoveVel.ToString();            // 単速度
            this.lblAcc.Text = Common.g_SystemInfo.nMoveAcc.ToString();            // 加速度
            this.lblMoveTestVel.Text = Common.g_SystemInfo.nMoveVel.ToString();    // 動作テスト用単速度
            this.lblMoveTestAcc.Text = Common.g_SystemInfo.nMoveAcc.ToString();    // 動作テスト用加速度

            if (Common.g_SystemInfo.nDispMmUnit == 1)
            {
                // The Z wait position is converted using the DeviceData of axis index 2, the axis
                // treated as Z elsewhere in this code.
                this.lblReadyPos.Text = Common.GetPulseToMm((Common.DeviceData)Common.g_AxisDataList[2], Common.g_SystemInfo.nZWaitPos).ToString();
                lblUnit.Text = "mm";
            }
            else
            {
                this.lblReadyPos.Text = Common.g_SystemInfo.nZWaitPos.ToString();
                lblUnit.Text = "pulse";
            }

        }

        /// <summary>
        /// サーボモニタチェックボックスの状態変更
        /// </summary>
        public void ChangeServo()
        {
            // Bit n is set for each axis whose servo box is visible but unchecked. For example, if
            // axes 1 and 3 are visible and unchecked, the mask is 1 + 4 = 5; hidden axes never add
            // a bit.
            int nAxisData = 0;

            //非表示やチェックされていない軸情報を０にする。
            for (int nAxisIdx = 0; nAxisIdx < Common.D_MAX_AXIS_NUM; nAxisIdx++)
            {
                // Walks all D_MAX_AXIS_NUM axes, not only the enabled ones, so a chkServoOnN
                // control must exist for every axis up to that maximum.
                Control[] ctlFind = this.Controls.Find("chkServoOn" + (nAxisIdx + 1).ToString(), true);
                if (((CheckBox)(ctlFind[0])).Visible)
                {
                    if (!((CheckBox)(ctlFind[0])).Checked)
                    {
                        nAxisData += (1 << nAxisIdx);
                    }
                }
            }
            // Passes the mask together with true to the parent's direct-teach call.
            m_pParent.DirectTeach(nAxisData, true);

        }

        /// <summary>
        /// 移動制御切替え
        /// </summary>
        /// <param name="p_bFlg"></param>
        public void MoveEnableContorl(bool p_bFlg)
        {
            // Locks or unlocks everything that could start another action during a test run,
            // including the parent's menu, its toolbar and two of its buttons.
            if (m_bFrmClose == true) return; ;
            Application.DoEvents();

            this.ControlBox = p_bFlg;      // コントロール ボックス
            this.MaximizeBox = p_bFlg;     // 最大化ボックス
            this.MinimizeBox = p_bFlg;     // 最小化ボックス

            // 動作確認 ～ 位置データグリッド有効化
            cmdMove.Enabled = p_bFlg;
            m_pParent.MainMenu.Enabled = p_bFlg;
            m_pParent.btnOnline.Enabled = p_bFlg;
            m_pParent.btnAlarmReset.Enabled = p_bFlg;
            m_pParent.tbMainToolBar.Enabled = p_bFlg;
            cmdHome.Enabled = p_bFlg;
            optSelectMode_Continue.Enabled = p_bFlg;
            optSelectMode_Step.Enabled = p_bFlg;
            chkRepeat.Enabled = p_bFlg;
            cmdDataClear.Enabled = p_bFlg;
            chkTimerUse.Enabled = p_bFlg;
            txtTimer.Enabled = p_bFlg;
            flgdProgram.Enabled = p_bFlg;
            btnMoveTestSpeed.Enabled = p_bFlg;
            rdoInput.Enabled = p_bFlg;
            rdoTeaching.Enabled = p_bFlg;
            rdoMoveTest.Enabled = p_bFlg;
            btnPosRev.Enabled = p_bFlg;
            groupBox1.Enabled = p_bFlg;

            // 選択移動
            rdoMoveWay_Continue.Enabled = p_bFlg;
            rdoMoveWay_Single.Enabled = p_bFlg;
            chkRepeat2.Enabled = p_bFlg;
            updownStartPosiNo.Enabled = p_bFlg;
            updownEndPosiNo.Enabled = p_bFlg;
            chkTimerUse2.Enabled = p_bFlg;
            txtTimer2.Enabled = p_bFlg;
            cmdSelectMove.Enabled = p_bFlg;

            flgdData.Enabled = p_bFlg;
            flgdData_Next.Enabled = p_bFlg;

            // The pause and stop buttons are switched only in step mode; in any other mode they
            // keep their current state.
            if (optSelectMode_Step.Checked == true)
            {
                // 一旦停止・中止はＯＦＦ
                cmdTmpStop.Enabled = p_bFlg;
                cmdStop.Enabled = p_bFlg;
            }

            // Comes after the general assignment so that single-move mode keeps the end-position
            // spinner disabled even when p_bFlg is true.
            if (rdoMoveWay_Single.Checked == true)
            {
                // ポジションＮｏ終了はＯＦＦ
                updownEndPosiNo.Enabled = false;
            }

        }

        /// <summary>
        /// 位置決め動作テストスレッド起動
        /// </summary>
        private bool MoveTestStartThread()
        {
            // Returns false without starting anything if the previous test thread has not yet set
            // m_evMoveTestComp.
            bool bRet = false;
            // The stop event is cleared before the start check, so a stop request left over from
            // an earlier run cannot end the new run at once.
            m_evMoveTestStop.Reset();

            if (m_evMoveTestComp.WaitOne(0, false))
            {
                m_MoveTestThread = new Thread(new ThreadStart(MoveTestProc));
                m_MoveTestThread.Start();
                bRet = true;
            }

            return bRet;
        }

        /// <summary>
        /// 位置決め動作テスト実行（スレッド起動）
        /// </summary>
        private void MoveTestProc()
        {
            // The loop below moves to the next state with ++, so it relies on Move, Wait and Timer
            // being consecutive enum values in that order.
            Common.MoveTestStep nMoveTestStep = Common.MoveTestStep.Move;     // 動作テスト実行ステップ
            bool bCommErr = false;                              // 通信エラー発生フラグ
            bool bStopFlg = false;                              // 動作テスト終了フラグ

            bool bThreadStepFlg = false;                        // ステップ動作フラグ
            bool bMove = false;

            // タイマータイムアウト処理用時間計測用
            Stopwatch sw = new Stopwatch();
            Stopwatch waitSw = new Stopwatch();

            // Counts passes through the Wait state. While the axes move, the position display is
            // refreshed on the third pass and then on every second pass after that.
            int nCount = 0;                      // 残りパルス表示の間隔調整用
            int nAxisData = 0;

            // 有効軸を全て移動データとして格納
            for (int nAxisIdx = 0; nAxisIdx < m_nEnableAxisNum; nAxisIdx++)
            {
                // Builds a mask of all enabled axes; for example, 3 enabled axes give 1 + 2 + 4 =
                // 7.
                nAxisData += (1 << nAxisIdx);
            }

            // With an empty position list, the completion event is never reset and the method goes
            // straight to the completion handling below.
            if (m_arrMovePos.Count > 0)
            {
                m_evMoveTestComp.Reset();

                // A resume index left beyond the end of the list, for example after the list got
                // shorter, starts the run again from the first entry.
                if (m_nMoveTestPosIdx >= m_arrMovePos.Count)
                {
                    m_nMoveTestPosIdx = 0;
                }

                do
                {
                    while (!m_evMoveTestStop.WaitOne(0, false))
                    {
                        // ポジションテーブルの動作位置の最後であれば最出力位置まで戻す。
                        if (nMoveTestStep == Common.MoveTestStep.Timer && m_nMoveTestPosIdx >= m_arrMovePos.Count)
                        {
                            m_nMoveTestPosIdx = 0;
                            bStopFlg = true;
                            break;
                        }

                        // 動作テスト状態
                        switch (nMoveTestStep)
                        {
                            // 移動開始
                            case Common.MoveTestStep.Move:

                                // 設定されたポジションNOを取得
                                int nPosNo = (int)m_arrMovePos[m_nMoveTestPosIdx];

                                // ポジションNO移動
                                if (m_pParent.MoveToPosNo(nAxisData, nPosNo))
                                {
                                    waitSw.Reset();
                                    waitSw.Start();

                                    // 位置決め画面表示更新
                                    m_nMoveTestNowPosIdx = m_nMoveTestPosIdx++;

                                    nMoveTestStep++;
                                }
                                else
                                {  //モーション生成NG
                                    bCommErr = true;
                                    bStopFlg = true;
                                }
                                break;

                            // 移動完了待ち
                            case Common.MoveTestStep.Wait:

                                bMove = false;
                                // The move-complete timeout is 700000 ms.
                                int nWaitTime = 700000;

                                if (m_pParent.IsAxisMove(m_nEnableAxisNum, out bMove))
                                {
                                    // 移動完了
                                    if (!bMove)
                                    {
                                        // 現在位置表示更新
                                        CurrentPosMoveTest();

                                        sw.Reset();
                                        sw.Start();

                                        // 単発チェック
                                        bThreadStepFlg = m_ThreadInfo.bThreadStep;

                                        nMoveTestStep++;
                                    }
                                    else
                                    {
                                        if (nCount > 1)
                                        {
                                            // 現在位置表示更新
                                            CurrentPosMoveTest();

                                            nCount = 0;
                                        }

                                        // 移動完了タイムアウト
                                        TimeSpan useTime = waitSw.Elapsed;
                                        if (useTime.TotalMilliseconds > nWaitTime)
                                        {
                                            // タイムアウトエラー
                                            Common.DispMessage(3079);

                                            bCommErr = true;

                                            // タイムアウトエラー
                                            bStopFlg = true;
                                        }
                                    }
                                    nCount++; // 表示確認用
                                }
                                else
                                {
                                    // 軸状態確認に失敗
                                    bCommErr = true;

                                    // モーション生成エラー
                                    bStopFlg = true;
                                }

                                break;

                            // タイマー待ち
                            case Common.MoveTestStep.Timer:

                                // タイマー使用
                                if (m_ThreadInfo.bThreadTimerFlg)
                                {
                                    // With the timer enabled, the next move waits until
                                    // nThreadTime milliseconds have passed since the previous move
                                    // finished.
                                    if (sw.Elapsed.TotalMilliseconds > m_ThreadInfo.nThreadTime)
                                    {
                                        nMoveTestStep = Common.MoveTestStep.Move;
                                    }
                                }
                                else
                                {
                                    nMoveTestStep = Common.MoveTestStep.Move;
                                }
                                break;
                        }

                        // エラー or 単発かどうか
                        if (bCommErr || bThreadStepFlg)
                        {
                            bStopFlg = true;
                            break;
                        }
                    }


                    // 移動完了チェック
                    if (!bCommErr)
                    {
                        // 移動完了待ち状態の場合は移動完了待ちを実施する
                        if (nMoveTestStep == Common.MoveTestStep.Wait)
                        {
                            int nWaitTime = 700000;

                            // 移動完了ＯＫ
                            WaitMoveComplete(nWaitTime);
                            CurrentPosMoveTest();
                        }
                        // 単発移動ではない場合
                        if (!m_ThreadInfo.bThreadStep)
                        {
                            // リピート指定であれば継続
                            if (m_ThreadInfo.bThreadRepeatFlg)
                            {
                                bStopFlg = false;
                            }

                            if (m_evMoveTestStop.WaitOne(0, false))
                            {
                                // When m_bOnceStop is false, a stop request resets the index so
                                // the next run starts from the first position; otherwise the index
                                // is kept so the run can resume.
                                if (m_bOnceStop == false)
                                {
                                    m_nMoveTestPosIdx = 0;
                                }

                                bStopFlg = true;
                            }

                        }
                    }
                }
                while (!bStopFlg);

                // Lets MoveTestStartThread start another run; this is only reached when the
                // position list was not empty.
                m_evMoveTestComp.Set();
            }
            // Restores the UI on every exit, including an empty list and an error stop.
            CompleteMoveTest();

        }

        /// <summary>
        /// 動作テスト中のポジション表示更新
        /// </summary>
        public void CurrentPosMoveTest()
        {
            // Any exception during the read or the display update is ignored, so a failed refresh
            // never ends the test thread.
            try
            {
                if (!m_bFrmClose)
                {
                    // 現在位置取得
                    long[] nCurPossitionInput = new long[m_nEnableAxisNum];
                    if (m_pParent.ReadCurrentPos(m_nEnableAxisNum, nCurPossitionInput))
                    {
                        if (this.InvokeRequired)
                        {
                            try
                            {
                                UpdateMoveTestPosDispDelegate d = new UpdateMoveTestPosDispDelegate(UpdateMoveTestPos);
                                this.Invoke(d, new object[] { nCurPossitionInput, m_nEnableAxisNum });
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message);
                            }

                        }
                        else
                        {
                            UpdateMoveTestPos(nCurPossitionInput, m_nEnableAxisNum);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 動作テスト中のポジション表示更新
        /// </summary>
        /// <param name="p_nNowPulse"></param>
        /// <param name="p_nTeachAxisNum"></param>
        public void UpdateMoveTestPos(long[] p_nNowPulse, int p_nTeachAxisNum)
        {
            if (!m_bFrmClose)
            {
                // The display is updated only when the current index points inside the position
                // list.
                if (m_nMoveTestNowPosIdx < m_arrMovePos.Count)
                {
                    // Shows the position number just commanded, not its index in the list.
                    lblCompleteNo.Text = m_arrMovePos[m_nMoveTestNowPosIdx].ToString();

                    // At most four lblCurrentPosN labels are updated, even if the array holds more
                    // axes.
                    for (int nAxisIdx = 0; (nAxisIdx < 4) && (nAxisIdx < p_nNowPulse.Length); nAxisIdx++)
                    {
                        Control[] ctlFind = this.Controls.Find("lblCurrentPos" + (nAxisIdx + 1).ToString(), true);

                        // パルスをmmへ変換するか
                        long nPos = p_nNowPulse[nAxisIdx];

                        // Uses the same 1048000 cutoff and the same mm-or-pulse choice as
                        // UpdateCurrentPosDetail.
                        if (nPos >= 1048000)
                        {
                            nPos = 0;
                        }
                        if (Common.g_SystemInfo.nDispMmUnit == 1)
                        {
                            double dVal = Common.GetPulseToMm((Common.DeviceData)Common.g_AxisDataList[nAxisIdx], nPos);
                            ctlFind[0].Text = dVal.ToString("f3");
                        }
                        else
                        {
                            ctlFind[0].Text = nPos.ToString();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 移動完了待ち
        /// </summary>
        public bool WaitMoveComplete(int p_nTimeout)
        {
            // Returns false when the status read fails or the timeout passes, and true once every
            // axis has stopped.
            bool bRet = true;
            bool bMove = false;

            //移動完了時間計測開始
            Stopwatch sw = new Stopwatch();
            sw.Reset();
            sw.Start();

            // Polls in a tight loop with no sleep, on whatever thread calls this method.
            do
            {
                if (!m_pParent.IsAxisMove(m_nEnableAxisNum, out bMove))
                {
                    // モーション生成エラー
                    bRet = false;
                    break;
                }

                if (bMove)
                {
                    TimeSpan ts = sw.Elapsed;

                    // タイムアウト確認
                    if (ts.TotalMilliseconds > p_nTimeout)
                    {
                        // タイムアウトエラー
                        Common.DispMessage(3079);

                        bRet = false;
                        break;
                    }
                }
            }
            while (bMove);

            return bRet;
        }

        /// <summary>
        /// 動作テスト終了後の後処理
        /// </summary>
        public void CompleteMoveTest()
        {
            if (!m_bFrmClose)
            {
                // Called at the end of the test thread, so the UI work is marshalled back to the
                // UI thread.
                if (this.InvokeRequired)
                {
                    UpdateControlDispDelegate del = UpdateControlDisp;
                    this.Invoke(del);
                }
                else
                {
                    UpdateControlDisp();
                }
            }
        }

        /// <summary>
        /// 動作テスト終了後の他画面制御切替え
        /// </summary>
        public void UpdateControlDisp()
        {
            // Puts back the tab page stored in m_tmpTabPage at its saved index; calling this twice
            // without removing the page in between would insert it a second time.
            SSTab1.TabPages.Insert(m_tmpTabPage.nIndex, m_tmpTabPage.Page);

            MoveEnableContorl(true);
        }

        /// <summary>
        /// 動作テスト強制終了処理
        /// </summary>
        public void StopMoveTest()
        {
            // Asks MoveTestProc to stop; the thread notices this between state steps.
            m_evMoveTestStop.Set();

            Stopwatch sw = new Stopwatch();
            sw.Start();

            // If no test thread has ever been created, the method skips the wait and only
            // re-enables the controls.
            if (m_MoveTestThread != null)
            {
                // Pumps messages while waiting, because the test thread may be blocked in Invoke
                // on this UI thread.
                while (!m_evMoveTestComp.WaitOne(0, false))
                {
                    Application.DoEvents();

                    if (sw.Elapsed.TotalMilliseconds > 2000)
                    {
                        m_MoveTestThread.Abort();
                        // After an abort, the completion event is set by hand so that
                        // MoveTestStartThread can start a new run later.
                        m_evMoveTestComp.Set();

                        break;
                    }
                }
            }

            // Re-enables the controls here as well; if the thread finished normally,
            // CompleteMoveTest may already have done so.
            MoveEnableContorl(true);

        }

        /// <summary>
        /// 入力データ入力設定
        /// </summary>
        public void ChangeInputData()
        {
            // Switches the screen back to the data-input mode radio button.
            rdoInput.Checked = true;
        }

        #endregion

        #region イベント

        private void FrmPosition_SizeChanged(object sender, EventArgs e)
        {
            // 読込行 バー を 親画面に合わせる
            this.DrugBar.Width = this.flgdData.Width;

            // サイズ可変の場合、読込データの移動しない行を基準に
            // 各項目の縦位置を移動させる。
            if (this.WindowState.ToString() == "Maximized" || this.WindowState.ToString() == "Normal")
            {
                int nPanelHight;

                // 移動データ入力設定
                if (rdoInput.Checked)
                {
                    // In input mode the grid starts level with framMove and fills the form height
                    // minus 112. For example, a 600-pixel form gives 488; forms of 120 pixels or
                    // less fall back to 440.
                    this.flgdData.Location = new System.Drawing.Point(this.flgdData.Location.X, this.framMove.Location.Y);

                    nPanelHight = this.Size.Height;

                    if (nPanelHight > 120)
                    {
                        this.flgdData.Size = new System.Drawing.Size(this.flgdData.Size.Width, nPanelHight - 112);
                    }
                    else
                    {
                        this.flgdData.Size = new System.Drawing.Size(this.flgdData.Size.Width, 440);
                    }
                }
                else
                {
                    // In the other modes the grid sits 15 pixels below framMove and gets the form
                    // height minus 300. For example, 600 gives 300; forms of 310 pixels or less
                    // fall back to 250.
                    this.flgdData.Location = new System.Drawing.Point(this.flgdData.Location.X, this.framMove.Location.Y + this.framMove.Height + 15);

                    nPanelHight = this.Size.Height;

                    if (nPanelHight > 310)
                    {
                        this.flgdData.Size = new System.Drawing.Size(this.flgdData.Size.Width, nPanelHight - 300);
                    }
                    else
                    {
                        this.flgdData.Size = new System.Drawing.Size(this.flgdData.Size.Width, 250);
                    }

                }


            }

            // 教示データ次画面がある場合、全ての高さを約半分に調整する
            if (flgdData_Next.Visible)
            {
                this.flgdData.Size = new System.Drawing.Size(this.flgdData.Size.Width, flgdData.Size.Height / 2);
                this.flgdData_Next.Location = new System.Drawing.Point(this.flgdData.Location.X, this.flgdData.Height + this.flgdData.Location.Y + 10);
                this.flgdData_Next.Size = new System.Drawing.Size(this.flgdData.Size.Width, this.flgdData.Size.Height);
                DrugBar.Top = this.flgdData.Height + this.flgdData.Location.Y;
            }

        }

        private void rdoMoveTest_CheckedChanged_1(object sender, EventArgs e)
        {
            // The handler also fires when the radio button becomes unchecked, so it returns unless
            // test mode was just selected.
            if (!rdoMoveTest.Checked)
            {
                return;
            }

            // 直接教示モードオフ
            chkDirectTeach.Checked = false;

            // 位置監視スレッド停止
            StopMonitor();

            ArrayList arrRslt = new ArrayList();
            // If the screen's positions do not match the controller's, the comparison dialog is
            // shown and the screen falls back to input mode.
            if (!m_pParent.CheckPos(m_nStartIdx, m_nPositionNum, m_arrPosInfo, Common.g_SystemInfo.nAxisNum, arrRslt))
            {
                FrmCollationRst frmCollationRst = new FrmCollationRst();
                frmCollationRst.EnableAxisNum = Common.g_SystemInfo.nAxisNum;
                frmCollationRst.ArrRslt = arrRslt;
                frmCollationRst.CollationFlg = false;
                frmCollationRst.ShowDialog();

                rdoInput.Checked = true;
                return;
            }

            for (int nRow = D_POS_DATA_ROW; nRow < flgdData.Rows.Count; nRow++)
            {
                // Any cell in columns 1 to 14 with a red style marks the data as changed.
                for (int nCol = 1; nCol <= 14; nCol++)
                {
                    CellStyle style = flgdData.GetCellStyle(nRow, nCol);
                    if (style.Name == "NormalRedCell" || style.Name == "NormalRedColorCell")
                    {
                        bCommentChanged = true;
                    }
                }
            }

            // 表示データと読込データが異なる場合
            if (DataEdit || !ConnectCtrl)
            {
                // Writing to the controller is offered only when data differs or there is no
                // connection, and red cells exist; choosing Cancel still continues into test mode
                // without writing.
                if (bCommentChanged == true)
                {
                    // メッセージ表示
                    string sMessage = "";
                    sMessage += Common.GetResourceStr(81) + "\r\n\r\n";
                    sMessage += Common.GetResourceStr(82);
                    if (MessageBox.Show(sMessage, Application.ProductName, MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        bool bRet = m_pParent.WritePosToCtrl(this);;
                        Cursor.Current = Cursors.Default;

                        // If writing fails, the screen returns to input mode and test mode is not
                        // entered.
                        if (!bRet)
                        {
                            rdoInput.Checked = true;
                            return;
                        }
                    }
                }
            }

            // 編集不可
            CtrlEdit(false);

            // 位置決めデータ一括選択設定
            this.flgdData.SelectionMode = SelectionModeEnum.RowRange;

            // システム時有効軸数を取得
            if (!m_pParent.GetEnableAxisNum(out m_nEnableAxisNum))
            {
                // If the enabled-axis count cannot be read, the screen returns to input mode.
                rdoInput.Checked = true;
                return;
            }

            // The enabled-axis count is capped at the system's configured axis count; for example,
            // 4 reported with 3 configured gives 3.
            if (Common.g_SystemInfo.nAxisNum < m_nEnableAxisNum)
            {
                m_nEnableAxisNum = Common.g_SystemInfo.nAxisNum;
            }


            // 動作テスト設定ラジオボタン制御
            this.flgdData.Location = new System.Drawing.Point(this.flgdData.Location.X, this.framMove.Location.Y + this.framMove.Height + 15);

            int nPanelHight = this.Size.Height;

            if (nPanelHight > 310)
            {
                this.flgdData.Size = new System.Drawing.Size(this.flgdData.Size.Width, nPanelHight - 300);
            }
            else
            {
                this.flgdData.Size = new System.Drawing.Size(this.flgdData.Size.Width, 250);
            }

            // Data_Next の有効時、サイズをDataを基準とする。
            if (flgdData_Next.Visible)
            {
                // Halves the first grid's height when the second grid is shown, matching the split
                // done on resize.
                this.flgdData.Height = this.flgdData.Size.Height / 2;
            }

            // ポジション決め動作テスト用の移動数による指定なし画面を表示させる
            framMove.Visible = true;
            frmTeaching.Visible = false;

        }
        #endregion
    }
}

#pragma warning restore 1591
