/*
 * Handles the position form's teaching and test-run controls, driving the axes through the parent
 * form m_pParent. Switching to move-test mode checks the position table, may write edited data to
 * the controller, locks editing and shows the move panel. Jog buttons start a move on mouse down,
 * and mouse up stops it and waits about a second for motion to end. Direct teaching switches servo
 * and jog modes, and the read button copies current axis pulses into one position number and
 * writes that back. Both test-run paths fill m_arrMovePos and m_ThreadInfo, start a run thread and
 * hide their tab page; the stop buttons signal that thread through m_evMoveTestStop, with
 * m_bOnceStop telling a pause from a stop.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace XA_PB4
{
    public partial class FrmPosition : Form
    {
        #region "ダイレクトティーチング処理"
        /// <summary>
        /// Runs on both check and uncheck; monitoring is stopped either way, but the setup below
        /// runs only when move-test mode is being selected.
        /// </summary>
        private void rdoMoveTest_CheckedChanged(object sender, EventArgs e)
        {
            // モニタリング中ならストップする
            StopMonitor();

            if (!this.rdoMoveTest.Checked)
            {
                return;
            }

            // 位置範囲チェック
            ArrayList arrRslt = new ArrayList();
            // CheckPos fills arrRslt with per-axis results; on failure they are shown in the
            // result dialog and the mode falls back to input.
            if (!m_pParent.CheckPos(m_nStartIdx, m_nPositionNum, m_arrPosInfo, Common.g_SystemInfo.nAxisNum, arrRslt))
            {
                FrmCollationRst pRst = new FrmCollationRst();
                pRst.EnableAxisNum = Common.g_SystemInfo.nAxisNum;
                pRst.ArrRslt = arrRslt;
                pRst.CollationFlg = false;
                pRst.ShowDialog();
                this.rdoInput.Checked = true;
                return;
            }

            // Unsaved edits or no controller connection require the whole table to be written to
            // the controller first; a cancelled prompt or a failed write returns to input mode.
            if (this.DataEdit || !this.ConnectCtrl)
            {
                string strMessage = "";
                strMessage = strMessage + Common.GetResourceStr(81) + "\r\n\r\n" + Common.GetResourceStr(82);
                if (MessageBox.Show(strMessage, Application.ProductName, MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.OK)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    bool bRet = m_pParent.WritePosToCtrl(this);
                    Cursor.Current = Cursors.Default;
                    if (!bRet)
                    {
                        this.rdoInput.Checked = true;
                        return;
                    }
                }
                else {
                    this.rdoInput.Checked = true;
                    return;
                }
            }

            CtrlEdit(false);
            this.flgdData.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.RowRange;

            // m_nEnableAxisNum is the axis count used later by jog stop polling, the position read
            // and the test runs; it is capped at the configured count, so a controller reporting 4
            // with nAxisNum 3 gives 3.
            if (!m_pParent.GetEnableAxisNum(out m_nEnableAxisNum))
            {
                this.rdoInput.Checked = true;
                return;
            }
            if (Common.g_SystemInfo.nAxisNum < m_nEnableAxisNum)
            {
                m_nEnableAxisNum = Common.g_SystemInfo.nAxisNum;
            }


            // The grid sits 15 px below the move frame; its height is the form height minus 300
            // when the form is taller than 310, else 250, so a 600 px form gives a 300 px grid.
            this.flgdData.Location = new Point(this.flgdData.Location.X, this.framMove.Location.Y + this.framMove.Height + 15);
            int nSizeH = this.Size.Height;
            if (nSizeH > 310) {
                this.flgdData.Size = new Size(this.flgdData.Size.Width, nSizeH - 300);
            } else {
                this.flgdData.Size = new Size(this.flgdData.Size.Width, 250);
            }
            this.framMove.Visible = true;
            this.frmTeaching.Visible = false;
        }

        private void btnTeachingHome_Click(object sender, EventArgs e)
        {
            MoveHomeProc();
        }

        private void btnTeachMove_Click(object sender, EventArgs e)
        {
            PosNoMoveProc();
        }

        /// <summary>
        /// Each jog button pair maps to a 0-based axis index: pair 1 is axis 0, pair 4 is axis 3.
        /// </summary>
        private void cmdJOG_Fwd1_MouseDown(object sender, MouseEventArgs e)
        {
            MoveProc(Common.JogDir.Fwd, 0);
        }

        private void cmdJOG_Bck1_MouseDown(object sender, MouseEventArgs e)
        {
            MoveProc(Common.JogDir.Back, 0);
        }

        private void cmdJOG_Fwd2_MouseDown(object sender, MouseEventArgs e)
        {
            MoveProc(Common.JogDir.Fwd, 1);
        }

        private void cmdJOG_Bck2_MouseDown(object sender, MouseEventArgs e)
        {
            MoveProc(Common.JogDir.Back, 1);
        }

        private void cmdJOG_Fwd3_MouseDown(object sender, MouseEventArgs e)
        {
            MoveProc(Common.JogDir.Fwd, 2);
        }

        private void cmdJOG_Bck3_MouseDown(object sender, MouseEventArgs e)
        {
            MoveProc(Common.JogDir.Back, 2);
        }

        private void cmdJOG_Fwd4_MouseDown(object sender, MouseEventArgs e)
        {
            MoveProc(Common.JogDir.Fwd, 3);
        }

        private void cmdJOG_Bck4_MouseDown(object sender, MouseEventArgs e)
        {
            MoveProc(Common.JogDir.Back, 3);
        }

        /// <summary>
        /// Acts only in jog mode. After the stop command it polls every 10 ms until IsAxisMove
        /// fails or reports no motion; after 1000 ms it sends the stop once more and gives up. The
        /// UI thread is blocked for the whole wait.
        /// </summary>
        private void cmdJOG_MouseUp(object sender, MouseEventArgs e)
        {
            // 停止を命令してから，停止していることを確認するまで 1秒間くらいスレッドを停止させる
            System.Diagnostics.Stopwatch pSW = new System.Diagnostics.Stopwatch();
            bool bMove = false;

            if (rdoJog.Checked)
            {
                m_pParent.AxisStop();
                pSW.Reset();
                pSW.Start();
                while (true) {
                    if (pSW.Elapsed.TotalMilliseconds > 1000) {
                        m_pParent.AxisStop();
                        break;
                    }
                    if (!m_pParent.IsAxisMove(m_nEnableAxisNum, out bMove) || !bMove)
                    {
                        break;
                    }

                    System.Threading.Thread.Sleep(10); // スレッドを止める
                }
            }
        }

        /// <summary>
        /// Checking highlights the box and locks the normal controls for direct teaching;
        /// unchecking sets jog-disabled, normal-IO mode before the controls are unlocked.
        /// </summary>
        private void chkDirectTeach_CheckedChanged(object sender, EventArgs e)
        {
            bool bChkFlg = false;
            if (this.chkDirectTeach.Checked)
            {
                bChkFlg = true;
                this.chkDirectTeach.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                this.ChangeDirectTeachStatus(false, m_nEnableAxisNum);
            }
            else
            {
                this.chkDirectTeach.BackColor = System.Drawing.SystemColors.Control;
                m_pParent.ChangeMode(Common.JogMode.Disable, Common.IoMode.Normal, 4);
                this.ChangeDirectTeachStatus(true, m_nEnableAxisNum);
                bChkFlg = false;
            }
            // Walks every possible axis, not just the enabled ones, and indexes ctrlArray[0]
            // unchecked, so a chkServoOnN control must exist for each axis whose nWithPG is 1.
            for (int i = 0; i < Common.D_MAX_AXIS_NUM; i++)
            {
                Control[] ctrlArray = this.Controls.Find("chkServoOn" + (i + 1).ToString(), true);
                Common.DeviceData axisData = (Common.DeviceData)Common.g_AxisDataList[i];
                
                // Only axes with nWithPG equal to 1 are touched: their servo box is forced on and
                // shown only while direct teaching is checked. Changing Checked can raise
                // chkServoOn_CheckedChanged and so call ChangeServo.
                if (axisData.nWithPG == 1)
                {
                    ((CheckBox)ctrlArray[0]).Checked = true;
                    ((CheckBox)ctrlArray[0]).Visible = bChkFlg; // サーボオンボタンはダイレクトティーチング中にだけ表示する
                }
            }
        }

        private void chkServoOn_CheckedChanged(object sender, EventArgs e)
        {
            ChangeServo();
        }

        /// <summary>
        /// Text that fails to parse becomes 0 and is still sent. The globals change only if the
        /// controller accepts the velocity and acceleration.
        /// </summary>
        private void btnTeachSet_Click(object sender, EventArgs e)
        {
            FrmJogSetting pSetting = new FrmJogSetting();
            if (pSetting.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                int nVel = 0;
                int nAcc = 0;

                int.TryParse(pSetting.txtVel.Text, out nVel);
                int.TryParse(pSetting.txtAcc.Text, out nAcc);

                if (m_pParent.WriteMoveVelAcc(nVel, nAcc) == true)
                {
                    Common.g_SystemInfo.nMoveVel = nVel;
                    Common.g_SystemInfo.nMoveAcc = nAcc;

                    // In mm display mode the waiting position is converted to pulses using the
                    // data of axis index 2; otherwise the text is taken as pulses, and a failed
                    // long.TryParse leaves nZWaitPos at 0.
                    if (Common.g_SystemInfo.nDispMmUnit == 1)  // 現在の表示単位=mmの場合
                    {
                        double dPos = 0.0;

                        double.TryParse(pSetting.txtReadyPos.Text, out dPos);

                        Common.g_SystemInfo.nZWaitPos = Common.GetMmToPulse((Common.DeviceData)Common.g_AxisDataList[2], dPos);
                    }
                    else
                    {
                        long.TryParse(pSetting.txtReadyPos.Text, out Common.g_SystemInfo.nZWaitPos);
                    }

                    UpdateSpeedSetting();
                }
            }
        }

        /// <summary>
        /// The label holds a 1-based position number, so "5" becomes index 4; unreadable text gives
        /// -1, which the range check skips, though the controls are still restored.
        /// </summary>
        private void btnReadPos_Click(object sender, EventArgs e)
        {
            bool bIsRead = false;
            if (MessageBox.Show(Common.GetResourceStr(82), "", MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.OK)
            {
                m_pParent.DispMenu_Pos(false); // 読込・書込・確認・初期化メニューを非表示

                int nPosNo = 0;
                int.TryParse(this.lblPosiNo.Text, out nPosNo);
                nPosNo--;

                // Controls stay disabled during the read and are restored below according to the
                // direct-teach state.
                this.ChangeCtrlStatus(false, m_nEnableAxisNum);

                if (0 <= nPosNo && nPosNo < Common.D_POS_MAX)
                {
                    Common.PositionInfo tPosInfo = new Common.PositionInfo();
                    // ArrayList.Clone is shallow, so the PositionData[] arrays edited below are
                    // the same arrays held by g_PosInfo.
                    tPosInfo.arrPosData = (ArrayList)Common.g_PosInfo.arrPosData.Clone();

                    long[] plCurrentPos = new long[m_nEnableAxisNum];
                    if (m_pParent.ReadCurrentPos(m_nEnableAxisNum, plCurrentPos))
                    {
                        for (int i = 0; i < m_nEnableAxisNum; i++)
                        {
                            Control[] ctrlArray = this.Controls.Find("chkReadAxis" + (i + 1).ToString(), true);
                            // Only enabled, checked chkReadAxisN boxes take the current pulse;
                            // nWay is set to 1 and the mm value is recomputed from the pulse.
                            if (ctrlArray[0].Enabled && ((CheckBox)ctrlArray[0]).Checked)
                            {
                                Common.PositionData[] arrData = (Common.PositionData[])tPosInfo.arrPosData[i];
                                arrData[nPosNo].nPulse = plCurrentPos[i];
                                arrData[nPosNo].nWay = 1;
                                arrData[nPosNo].dPosition = Common.GetPulseToMm((Common.DeviceData)Common.g_AxisDataList[i], arrData[nPosNo].nPulse);
                                bIsRead = true;
                            }
                        }
                        // The controller is written only when at least one axis was read, and only
                        // for this position number; on success the list is installed globally and
                        // the grid refreshed.
                        if (bIsRead)
                        {
                            if (m_pParent.WritePosToCtrl(this, Common.g_PosInfo, nPosNo, 1))
                            {
                                Common.g_PosInfo.arrPosData = (ArrayList)tPosInfo.arrPosData.Clone();
                                UpdatePosData();
                            }
                        }
                    }
                }

                if (this.chkDirectTeach.Checked)
                {
                    this.ChangeDirectTeachStatus(false, m_nEnableAxisNum);
                }
                else
                {
                    this.ChangeCtrlStatus(true, m_nEnableAxisNum);
                }

                m_pParent.DispMenu_Pos(true); 
            }




        }
        #endregion


        #region "自由選択（位置No）処理"
        /// <summary>
        /// Homes, then runs CurrentPosMoveTest and marks the home position as the completed number.
        /// </summary>
        private void cmdHome_Click(object sender, EventArgs e)
        {
            MoveHomeProc();
            CurrentPosMoveTest();
            lblCompleteNo.Text = "H0";
        }

        /// <summary>
        /// Runs the position numbers typed into the program grid. Controls are disabled until the
        /// run thread starts; if it doesn't, finally re-enables them.
        /// </summary>
        private void cmdMove_Click(object sender, EventArgs e)
        {
            int nTime = 0;
            bool bRunFlg = false;
            MoveEnableContorl(false);
            try
            {
                bool bOrg;
                // A failed origin check skips the run without a message; an unhomed axis is homed
                // first, and a failed home throws into the empty catch.
                if (m_pParent.CheckOrgComp(m_nEnableAxisNum, out bOrg))
                {
                    if (!bOrg)
                    {
                        if (!m_pParent.MoveToHomeProc(m_nEnableAxisNum)) throw (new Exception());
                    }

                    int.TryParse(this.txtTimer.Text, out nTime);
                    m_arrMovePos.Clear();
                    // Reads row 1 from column 1 and stops at the first blank, non-numeric or zero
                    // cell, so cells 3, 7, "", 9 give [3, 7].
                    for (int i = 1; i < this.flgdProgram.Cols.Count; i++)
                    {
                        int nPosNo = 0;
                        int.TryParse((string)this.flgdProgram[1, i], out nPosNo);
                        if (nPosNo == 0)
                        {
                            break;
                        }
                        m_arrMovePos.Add(Convert.ToInt32(this.flgdProgram[1, i].ToString()));
                    }
                    m_ThreadInfo.bThreadStep = this.optSelectMode_Step.Checked;
                    m_ThreadInfo.bThreadRepeatFlg = this.chkRepeat.Checked;
                    m_ThreadInfo.bThreadTimerFlg = this.chkTimerUse.Checked;
                    // The timer text is stored multiplied by 100, so "5" becomes 500.
                    m_ThreadInfo.nThreadTime = nTime * 100;
                    // On success the tab page is removed and saved in m_tmpTabPage, so it cannot
                    // be used while the run goes on, and the controls stay disabled here.
                    if (MoveTestStartThread())  // ★実行スレッド
                    {
                        bRunFlg = true;
                        m_tmpTabPage.nIndex = 0;
                        m_tmpTabPage.Page = this.SSTab1.TabPages[0];
                        this.SSTab1.TabPages.RemoveAt(0);
                        Application.DoEvents();
                    }                    
                }
                
            }
            catch
            {
            }
            finally
            {
                if (bRunFlg == false) // 実行スレッドが起動されなかった場合
                {
                    MoveEnableContorl(true);
                }
            }
        }

        /// <summary>
        /// Both stop buttons set the same event; only m_bOnceStop differs, true here and false in
        /// cmdStop_Click, for the run thread to read.
        /// </summary>
        private void cmdTmpStop_Click(object sender, EventArgs e)
        {
            m_bOnceStop = true;
            m_evMoveTestStop.Set();
        }

        private void cmdStop_Click(object sender, EventArgs e)
        {
            m_bOnceStop = false;
            m_evMoveTestStop.Set();
        }

        /// <summary>
        /// Empties the program row so the next run reads no positions.
        /// </summary>
        private void cmdDataClear_Click(object sender, EventArgs e)
        {
            for (int i = 1; i < this.flgdProgram.Cols.Count; i++)
            {
                this.flgdProgram[1, i] = "";
            }
        }

        private void chkTimerUse_CheckedChanged(object sender, EventArgs e)
        {
            this.frmTimer.Enabled = this.chkTimerUse.Checked;
            if (this.frmTimer.Enabled)
            {
                this.txtTimer.BackColor = System.Drawing.Color.White;
            }
            else
            {
                this.txtTimer.BackColor = System.Drawing.SystemColors.ScrollBar;
            }
        }

        private void flgdProgram_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                // Clears the current cell unless both row and column are 0.
                if (flgdProgram.Row > 0 || flgdProgram.Col > 0)
                {
                    flgdProgram[flgdProgram.Row, flgdProgram.Col] = "";
                }
            }
        }

        /// <summary>
        /// Lets through only digits, Backspace and '.'; every other key is swallowed. A '.' still
        /// fails ValidateEdit, since "12.5" does not parse as int.
        /// </summary>
        private void flgdProgram_KeyPressEdit(object sender, C1.Win.C1FlexGrid.KeyPressEditEventArgs e)
        {
            int asKey = e.KeyChar;
            e.Handled = true;
            if (48 <= asKey && asKey <= 57)
            {
                e.Handled = false;
            }
            else if (asKey == 8) // "BackSpace"キー
            {
                e.Handled = false;
            }
            else if (asKey == 46) // "."キー
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// Non-empty text must parse to 1..D_POS_MAX; 0, unparsable or too-large input restores the
        /// cell's previous text and cancels the edit. Empty text is accepted and clears the cell.
        /// </summary>
        private void flgdProgram_ValidateEdit(object sender, C1.Win.C1FlexGrid.ValidateEditEventArgs e)
        {
            if (this.flgdProgram.Editor.Text != "")
            {
                int nNo = 0;
                int.TryParse(flgdProgram.Editor.Text, out nNo);
                if (nNo > Common.D_POS_MAX || nNo == 0)
                {
                    if (this.flgdProgram[e.Row, e.Col] != null)
                    {
                        this.flgdProgram.Editor.Text = this.flgdProgram[e.Row, e.Col].ToString();
                    }
                    else
                    {
                        this.flgdProgram.Editor.Text = "";
                    }
                    e.Cancel = true;
                }
            }
        }
        #endregion


        #region "初期化・更新処理"
        /// <summary>
        /// Clamps to 1..3000. A start above the end, or single mode, pulls the end up to the start,
        /// and the run index m_nMoveTestPosIdx is reset.
        /// </summary>
        private void updownStartPosiNo_ValueChanged(object sender, EventArgs e)
        {
            if (updownStartPosiNo.Value < 1)
            {
                updownStartPosiNo.Value = 1;
            }
            if (updownStartPosiNo.Value > 3000)
            {
                updownStartPosiNo.Value = 3000;
            }

            lblStartPosiNo.Text = updownStartPosiNo.Value.ToString();
            if (updownStartPosiNo.Value > updownEndPosiNo.Value || rdoMoveWay_Single.Checked==true)
            {
                updownEndPosiNo.Value = updownStartPosiNo.Value;
            }
            m_nMoveTestPosIdx = 0;
        }

        private void updownEndPosiNo_ValueChanged(object sender, EventArgs e)
        {
            if (updownEndPosiNo.Value < 1)
            {
                updownEndPosiNo.Value = 1;
            }
            if (updownEndPosiNo.Value > 3000)
            {
                updownEndPosiNo.Value = 3000;
            }

            lblEndPosiNo.Text = updownEndPosiNo.Value.ToString();
            // Keeps start at or below end: lowering the end from 10 to 5 with start 10 moves the
            // start to 5.
            if (updownStartPosiNo.Value > updownEndPosiNo.Value)
            {
                updownStartPosiNo.Value = updownEndPosiNo.Value;
            }
        }

        private void chkTimerUse2_CheckedChanged(object sender, EventArgs e)
        {
            this.framTimer2.Enabled = this.chkTimerUse2.Checked;
            if (this.framTimer2.Enabled)
            {
                this.txtTimer2.BackColor = System.Drawing.Color.White;
            }
            else
            {
                this.txtTimer2.BackColor = System.Drawing.SystemColors.ScrollBar;
            }
        }

        /// <summary>
        /// Single mode locks the end to the start, so a run covers one position.
        /// </summary>
        private void rdoMoveWay_Single_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoMoveWay_Single.Checked == true)
            {
                updownEndPosiNo.Value = updownStartPosiNo.Value;
                lblEndPosiNo.Enabled = false;
                updownEndPosiNo.Enabled = false;
            }
            else
            {
                lblEndPosiNo.Enabled = true;
                updownEndPosiNo.Enabled = true;
            }
        }
        #endregion


        #region "連続移動（位置No範囲）処理"
        private void cmdSelectMove_Click(object sender, EventArgs e)
        {
            int nTime = 0;
            bool bRunFlg = false;
            // While bHOME is set the click is ignored.
            if (bHOME)
            {
                Application.DoEvents();
                return;
            }
            MoveEnableContorl(false);
            try
            {
                bool bOrg = false;
                if (m_pParent.CheckOrgComp(m_nEnableAxisNum, out bOrg))
                {
                    if (!bOrg)
                    {
                        if (!m_pParent.MoveToHomeProc(m_nEnableAxisNum)) throw (new Exception());
                    }

                    int.TryParse(this.txtTimer2.Text, out nTime);
                    this.m_arrMovePos.Clear();
                    // The range is inclusive, so start 3 and end 6 give 3, 4, 5, 6; step mode is
                    // always off for this path.
                    for (int i = updownStartPosiNo.Value; i <= updownEndPosiNo.Value; i++)
                    {
                        this.m_arrMovePos.Add(i);
                    }
                    m_ThreadInfo.bThreadStep = false;
                    m_ThreadInfo.bThreadRepeatFlg = this.chkRepeat2.Checked;
                    m_ThreadInfo.bThreadTimerFlg = this.chkTimerUse2.Checked;
                    m_ThreadInfo.nThreadTime = nTime * 100;
                    if (MoveTestStartThread())  // ★実行スレッド
                    {
                        bRunFlg = true;
                        // Saves and removes tab page 1, the range tab, rather than tab 0.
                        m_tmpTabPage.nIndex = 1;
                        m_tmpTabPage.Page = this.SSTab1.TabPages[1];
                        this.SSTab1.TabPages.RemoveAt(1);
                        Application.DoEvents();
                    }
                }
            }
            catch
            {
            }
            finally
            {
                if (bRunFlg == false) // 実行スレッドが起動されなかった場合
                {
                    MoveEnableContorl(true);
                }
            }
        }

        private void cmdTempStop2_Click(object sender, EventArgs e)
        {
            m_bOnceStop = true;
            m_evMoveTestStop.Set();
        }

        private void cmdStop2_Click(object sender, EventArgs e)
        {
            m_bOnceStop = false;
            m_evMoveTestStop.Set();
        }
        #endregion

        #region "ロボット速度変更"
        /// <summary>
        /// Works like btnTeachSet_Click, but sets ZReadPos to false on the dialog before showing
        /// it; the waiting position is still read from txtReadyPos afterwards.
        /// </summary>
        private void btnMoveTestSpeed_Click(object sender, EventArgs e)
        {
            FrmJogSetting pSetting = new FrmJogSetting();
            pSetting.ZReadPos = false;
            if (pSetting.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                int nVel = 0;
                int nAcc = 0;

                int.TryParse(pSetting.txtVel.Text, out nVel);
                int.TryParse(pSetting.txtAcc.Text, out nAcc);

                if (m_pParent.WriteMoveVelAcc(nVel, nAcc) == true)
                {
                    Common.g_SystemInfo.nMoveVel = nVel;
                    Common.g_SystemInfo.nMoveAcc = nAcc;

                    if (Common.g_SystemInfo.nDispMmUnit == 1)  // 現在の表示単位=mmの場合
                    {
                        double dPos = 0.0;

                        double.TryParse(pSetting.txtReadyPos.Text, out dPos);

                        Common.g_SystemInfo.nZWaitPos = Common.GetMmToPulse((Common.DeviceData)Common.g_AxisDataList[2], dPos);
                    }
                    else
                    {
                        long.TryParse(pSetting.txtReadyPos.Text, out Common.g_SystemInfo.nZWaitPos);
                    }

                    UpdateSpeedSetting();
                }
            }
        }
        #endregion
    }
}
