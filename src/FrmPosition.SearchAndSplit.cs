/*
 * Handles the position table form's switch into teaching mode, the position confirmation test, and
 * the split two-grid view with search by point number and by comment. Entering teaching and
 * starting the test share a gate: positions are checked through m_pParent.CheckPos, red-marked
 * edits may be written to the controller, the enabled axis count is read and clamped to the system
 * axis count, the controller is put into Check I/O mode, jog acceleration is written, and homing
 * is confirmed or run. Teaching then enables the per-axis controls and starts a monitor thread.
 * The test opens FrmPosRev and writes accepted positions back. bClickFlex, which flgdData_Click
 * clears, picks which grid the searches act on, and m_Search_No carries comment-search progress
 * between presses. The drag bar, numericUpDown1 and intVal together hold the upper grid's height
 * in split view.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using System.Threading;

namespace XA_PB4
{
    public partial class FrmPosition : Form
    {
        #region イベントプロシージャ
        /**********************************************************************
        * 機　能：教示設定モードの前に教示設定値を登録する
        **********************************************************************/
        private void rdoTeaching_CheckedChanged_1(object sender, EventArgs e)
        {
            // The setup below runs only when the teaching button becomes checked, and the else
            // branch handles leaving it. Every failure or cancel below unchecks teaching and
            // checks rdoInput before returning, so the form falls back to input mode.
            if (rdoTeaching.Checked)
            {
                //初期化対策用フラグ
                bool bCheckDeviceInf = false;

                ArrayList arrRslt = new ArrayList();
                // CheckPos checks m_nPositionNum points from m_nStartIdx and fills arrRslt. On
                // failure those results are shown in FrmCollationRst as a non-collation check, and
                // teaching is refused.
                if (!m_pParent.CheckPos(m_nStartIdx,m_nPositionNum,m_arrPosInfo, Common.g_SystemInfo.nAxisNum, arrRslt))
                {
                    FrmCollationRst frmPosChk = new FrmCollationRst();
                    frmPosChk.EnableAxisNum = Common.g_SystemInfo.nAxisNum;
                    frmPosChk.ArrRslt = arrRslt;
                    frmPosChk.CollationFlg = false;
                    frmPosChk.ShowDialog();
                    rdoTeaching.Checked = false;
                    rdoInput.Checked = true;
                    return;
                }

                // Scans every data row, columns 1 to 14, for the red cell styles that mark edits.
                // Any hit sets bCommentChanged. The flag is only set here, never cleared.
                for (int i = D_POS_DATA_ROW; i < flgdData.Rows.Count; i++)
                {
                    for (int j = 1; j <= 14; j++) 
                    {
                        CellStyle cs = flgdData.GetCellStyle(i, j);
                        if (cs.Name == "NormalRedCell" || cs.Name == "NormalRedColorCell")
                        {
                            bCommentChanged = true;
                        }
                    }
                }
                // The save prompt appears only when DataEdit is set or ConnectCtrl is false, and a
                // red-marked cell exists. Both Cancel and a failed WritePosToCtrl abort the
                // switch.
                if (DataEdit || ConnectCtrl == false)
                {
                    if (bCommentChanged)
                    {
                        String strMessage = "";
                        strMessage = strMessage + Common.GetResourceStr(81) + "\r\n\r\n";
                        strMessage += Common.GetResourceStr(82);
                        if (MessageBox.Show(strMessage, Application.ProductName, MessageBoxButtons.OKCancel) == DialogResult.OK)
                        {
                            Cursor.Current = Cursors.WaitCursor;

                            bool bRetVal = m_pParent.WritePosToCtrl(this);

                            Cursor.Current = Cursors.Default;
                            if (bRetVal == false)
                            {
                                rdoTeaching.Checked = false;
                                rdoInput.Checked = true;
                                return;
                            }
                        }
                        else
                        {
                            rdoTeaching.Checked = false;
                            rdoInput.Checked = true;
                            return;
                        }
                    }
                }

                //有効な軸数を読込む
                if (!m_pParent.GetEnableAxisNum(out m_nEnableAxisNum))
                {
                    rdoTeaching.Checked = false;
                    rdoInput.Checked = true;
                    return;
                }

                //装置の干渉防止
                if (Common.g_SystemInfo.nAxisNum < m_nEnableAxisNum) 
                {	
                    // Clamps to the axes the screen supports. For example, a controller reporting
                    // 4 enabled axes on a 3-axis system gives 3, so the per-axis loop below
                    // touches at most nAxisNum axes.
                    m_nEnableAxisNum = Common.g_SystemInfo.nAxisNum;
                }

                //コントロール画面の位置を移動
                frmTeaching.Location = new Point(frmTeaching.Location.X, framMove.Location.Y);
                // The teaching panel takes framMove's vertical position, and the grid starts 15 px
                // below the panel.
                flgdData.Location = new Point(flgdData.Location.X, framMove.Location.Y + frmTeaching.Height + 15);
               
                //ベース画面の大きさを変更
                int nPos = this.Size.Height;
                // Grid height follows the form. A 700 px form gives 400, while any form of 310 px
                // or less gets a fixed 250.
                if (nPos > 310)
                {
                    flgdData.Size = new Size(flgdData.Size.Width, nPos - 300);
                }
                else 
                {
                    flgdData.Size = new Size(flgdData.Size.Width, 250);
                }

                // 分割もされていた場合
                if (flgdData_Next.Visible)
                {
                    // When the second grid is visible, the upper grid gets half that height, for
                    // example 400 becomes 200.
                    flgdData.Height = flgdData.Size.Height / 2;
                }

                CtrlEdit(false);

                //コントローラのコントロールを表示
                frmTeaching.Visible = true;
                //コントローラのコントロールを非表示
                framMove.Visible = false;
                flgdData.SelectionMode = SelectionModeEnum.Row;

                //パーソナルにして軸をイネーブルにし、状態をチェックボックスに反映する
                if (!m_pParent.ChangeMode(Common.JogMode.Disable, Common.IoMode.Check,m_nEnableAxisNum))
                {
                    // ChangeMode failed, so the form returns to input mode without starting
                    // teaching.
                    rdoTeaching.Checked = false;
                    rdoInput.Checked = true;
                    return;
                }

                //ジョグ速度のアクセラを設定
                if (!m_pParent.WriteJogAcc(Common.g_SystemInfo.nJogAcc))
                {
                    rdoTeaching.Checked = false;
                    rdoInput.Checked = true;
                    return;
                }

                //原点復帰が済んでいるかチェック
                bool bTmpOrgComp = false; ;
                // A false return from CheckOrgComp means the check itself failed and teaching is
                // abandoned. A true return with bTmpOrgComp false means homing is needed and the
                // user is asked.
                if (m_pParent.CheckOrgComp(m_nEnableAxisNum, out bTmpOrgComp)) 
                {
                    if (!bTmpOrgComp)
                    {
                        //原点復帰開始
                        String strMessage = "";
                        strMessage = strMessage + Common.GetResourceStr(338) + "\r\n\r\n";
                        strMessage += Common.GetResourceStr(339);
                        if (MessageBox.Show(strMessage, Application.ProductName, MessageBoxButtons.OKCancel) == DialogResult.OK)
                        {
                            if (!m_pParent.MoveToHomeProc(m_nEnableAxisNum))
                            {
                                rdoTeaching.Checked = false;
                                rdoInput.Checked = true;
                                return;
                            }
                        }
                        else
                        {
                            rdoTeaching.Checked = false;
                            rdoInput.Checked = true;
                            return;
                        }
                    }
                }
                else 
                {
                    rdoTeaching.Checked = false;
                    rdoInput.Checked = true;
                    return;
                }

                // Control names are 1-based while i is 0-based, so axis index 0 maps to
                // "grpAxis1", "chkMoveAxis1" and so on. Find searches nested containers too.
                for (int i = 0; i < m_nEnableAxisNum; i++)
                {
                    Control[] arrTChecker = this.Controls.Find("lblTeachingPos" + (i + 1).ToString(), true);

                    Control[] arrGrpAxis = this.Controls.Find("grpAxis" + (i+1).ToString(), true);
                    // チェックボタン
                    Control[] arrMoveAxis = this.Controls.Find("chkMoveAxis" + (i + 1).ToString(), true);
                    Control[] arrReadAxis = this.Controls.Find("chkReadAxis" + (i + 1).ToString(), true);
                    Control[] arrHomeGreen = this.Controls.Find("imgHomeGreen" + (i + 1).ToString(), true);

                    arrGrpAxis[0].Enabled = true;
                    // チェックボタン配置
                    arrMoveAxis[0].Enabled = true;
                    arrReadAxis[0].Enabled = true;
                    arrMoveAxis[0].Enabled = true;
                    arrReadAxis[0].Enabled = true;
                    arrHomeGreen[0].Visible = true;

                    ((CheckBox)arrMoveAxis[0]).Checked = true;
                    ((CheckBox)arrReadAxis[0]).Checked = true;

                    // g_AxisDataList is indexed by the same 0-based axis index as the loop.
                    Common.DeviceData DevData = (Common.DeviceData)Common.g_AxisDataList[i];
                    if (1 == DevData.nWithPG)
                    {
                        bCheckDeviceInf = true;
                    }

                }
                if (bCheckDeviceInf)
                {
                    chkDirectTeach.Visible = true;
                }
                else
                {
                    chkDirectTeach.Visible = false;
                }


                //現在位置表示更新設定
                UpdateSpeedSetting();

                //監視スレッド起動
                m_evStop.Reset();
                // m_evStop is reset before the thread starts, so the event is unsignalled when
                // MonitorProc begins.
                m_MonitorThread = new Thread(new ThreadStart(MonitorProc));
                m_MonitorThread.Start();
            }
            else
            {
                // Pgia対応 外部コントロールと通信している場合は全軸使用終了イベントは発行しない
                if (Common.g_Comm.IsOpen && Common.g_Comm.ErrNo == 0 ) 
                {
                    // On leaving teaching, Normal I/O mode with 4 axes is restored only while the
                    // port is open and ErrNo is 0.
                    m_pParent.ChangeMode(Common.JogMode.Disable, Common.IoMode.Normal, 4);
                }
            }
        }
        /**********************************************************************
        * 機　能：位置確認試験ボタン
        **********************************************************************/
        private void btnPosRev_Click(object sender, EventArgs e)
        {
            // The test runs from input mode with direct teaching off.
            rdoInput.Checked = true;
            chkDirectTeach.Checked = false;
            //有効な軸数を読込む
            if (!m_pParent.GetEnableAxisNum(out m_nEnableAxisNum))
            {
                return;
            }

            ///////////////////////////////////////////////////////////////////
            // 全軸、全ポイントチェック
            ///////////////////////////////////////////////////////////////////
            if (m_nEnableAxisNum < 2 || m_nPositionNum < 2)
            {
                //使用可能な軸が２軸以上あってポイントが２ポイント以上設定されていないときはエラー
                MessageBox.Show(Common.GetResourceStr(3228), Application.ProductName,MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The test needs at least two enabled axes and at least two points. One axis or
                // one point shows message 3228 and stops.
                return;
            }

            ArrayList arrRslt = new ArrayList();
            // Same position check as entering teaching. A failure shows the results and ends the
            // test before any mode change.
            if (!m_pParent.CheckPos(m_nStartIdx, m_nPositionNum, m_arrPosInfo, Common.g_SystemInfo.nAxisNum, arrRslt))
            {
                FrmCollationRst frmPosChk = new FrmCollationRst();
                frmPosChk.EnableAxisNum = Common.g_SystemInfo.nAxisNum;
                frmPosChk.ArrRslt = arrRslt;
                frmPosChk.CollationFlg = false;
                frmPosChk.ShowDialog();
                return;
            }

            for (int i = D_POS_DATA_ROW; i < flgdData.Rows.Count; i++)
			{
                for (int j = 1; j <= 14; j++)
                {
                    CellStyle cs = flgdData.GetCellStyle(i, j);
                    if (cs.Name == "NormalRedCell" || cs.Name == "NormalRedColorCell")
                    {
                        bCommentChanged = true;
                    }
                }
            }

            // Same save prompt as teaching entry. Cancel or a failed write also forces input mode
            // and ends the test.
            if (DataEdit || ConnectCtrl == false)
            {
                if (bCommentChanged)
                {

                    String strMessage = "";
                    strMessage = strMessage + Common.GetResourceStr(81) + "\r\n\r\n";
                    strMessage += Common.GetResourceStr(82);
                    if (MessageBox.Show(strMessage, Application.ProductName, MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        Cursor.Current = Cursors.WaitCursor;

                        bool bRetVal = m_pParent.WritePosToCtrl(this);

                        Cursor.Current = Cursors.Default;
                        if (bRetVal == false)
                        {
                            rdoTeaching.Checked = false;
                            rdoInput.Checked = true;
                            return;
                        }
                    }
                    else
                    {
                        rdoTeaching.Checked = false;
                        rdoInput.Checked = true;
                        return;
                    }
                }
            }

            // 画面で指定できる最大軸数が有効軸数を超えたらIFでエラーが発生するのを回避
            if (Common.g_SystemInfo.nAxisNum < m_nEnableAxisNum) 
            {
                // Clamped so the enabled axis count never exceeds the axes the screen can address.
                m_nEnableAxisNum = Common.g_SystemInfo.nAxisNum;
            }

            //パーソナルにして軸をイネーブルにし、状態をチェックボックスに反映する
            if (!m_pParent.ChangeMode(Common.JogMode.Disable, Common.IoMode.Check, m_nEnableAxisNum))
            {
                return;
            }
            //ジョグ速度のアクセラを設定
            if (!m_pParent.WriteJogAcc(Common.g_SystemInfo.nJogAcc))
            {
                // From here on ChangeMode has switched to Check mode, so each early exit first
                // restores Normal mode with 4 axes.
                m_pParent.ChangeMode(Common.JogMode.Disable, Common.IoMode.Normal, 4);
                return;
            }

            //原点復帰が済んでいるかチェック
            bool bTmpOrgComp = false;

            if (m_pParent.CheckOrgComp(m_nEnableAxisNum, out bTmpOrgComp))
            {
                if (!bTmpOrgComp)
                {
                    //原点復帰開始
                    String strMessage = "";
                    strMessage = strMessage + Common.GetResourceStr(338) + "\r\n\r\n";
                    strMessage += Common.GetResourceStr(339);
                    if (MessageBox.Show(strMessage, Application.ProductName, MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        if (!m_pParent.MoveToHomeProc(m_nEnableAxisNum))
                        {
                            m_pParent.ChangeMode(Common.JogMode.Disable, Common.IoMode.Normal, 4);
                            return;
                        }
                    }
                    else
                    {
                        m_pParent.ChangeMode(Common.JogMode.Disable, Common.IoMode.Normal, 4);
                        return;
                    }
                }
            }
            else 
            {
                m_pParent.ChangeMode(Common.JogMode.Disable, Common.IoMode.Normal, 4);
                return;
            }

            //座標前進動作

            bool bHome = true;

            // 始点以降の座標の位置決め方式が1でない場合は、エラーメッセージを出して終了
            for (int idx = 0; idx < PosNum && bHome != false; idx++)
            {
                // Walks PosNum points from m_nStartIdx on each enabled axis. The first point whose
                // nWay is not 1 clears bHome, and both loops stop.
                for (int i = 0; i < m_nEnableAxisNum; i++)
                {
                    Common.PositionData[] PD = (Common.PositionData[])PosInfo.arrPosData[i];
                    String strPos = PD[m_nStartIdx + idx].dPosition.ToString("f3");
                   
                    if (PD[m_nStartIdx + idx].nWay != 1)
                    {
                        bHome = false;
                        break;
                    }
                }
            }

            // Any point with another positioning method blocks the test with message 3231, and
            // normal mode is restored.
            if (bHome == false)
            {
                MessageBox.Show(Common.GetResourceStr(3231), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_pParent.ChangeMode(Common.JogMode.Disable, Common.IoMode.Normal, 4);
                return;
            }

            //画面座標位置確認試験
            FrmPosRev FrmPop = new FrmPosRev(frmMain);

            //設定されている情報の移行
            FrmPop.EnableAxisNum = m_nEnableAxisNum;

            //単位
            FrmPop.Unit = flgdData[D_POS_DATA_ROW - 1, 3].ToString();
            // FrmPosRev receives the point count, the start index and m_arrPosInfo itself.
            FrmPop.PosNum = m_nPositionNum;
            FrmPop.StartIdx = m_nStartIdx;
            FrmPop.PosInfo = m_arrPosInfo;

            // The button and both grids stay disabled while the dialog is open and are re-enabled
            // at the end of the method.
            btnPosRev.Enabled = false;
            flgdData.Enabled = false;
            flgdData_Next.Enabled = false;

            FrmPop.ShowDialog();

            //教示内容の反映を確認
            if (true == FrmPop.PosDataEdit)
            {
                // Only runs when the dialog reports edited positions and the user answers Yes.
                if (MessageBox.Show(Common.GetResourceStr(3229) + "\r\n\r\n" + Common.GetResourceStr(339), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    //座標データベースの変更，表示を行う

                    int nCnt = 0;
                    bool boolChange = false;
                    // TargetPosNo holds the absolute range nStart..nEnd that was taught.
                    FrmPosRev.clTargetPos stTargetPos = FrmPop.TargetPosNo;
                    // RevPosData starts at StartIdx, the range at nStart.
                    nCnt = stTargetPos.nStart - m_nStartIdx;
                    // 教示の対象になった軸
                    ArrayList alTargetAxisNo = FrmPop.SelectAxis;

                    ArrayList arrRslt2 = new ArrayList();
                    // This CheckPos overload checks the revised data only for the selected axes.
                    // On failure nothing is copied and the results dialog is shown instead.
                    if (m_pParent.CheckPos(FrmPop.RevPosData,m_nStartIdx, alTargetAxisNo, arrRslt2))
                    {
                        //座標データベースの変更
                        for (int i = stTargetPos.nStart; i <= stTargetPos.nEnd && i < Common.D_POS_MAX; i++)
                        {
                            // For each point in the range (capped below D_POS_MAX), each selected
                            // axis gets the revised position and a pulse count recomputed by
                            // GetMmToPulse. For example, StartIdx 10 and nStart 12 make nCnt start
                            // at 2, so point 12 reads revised element 2.
                            for (int j = 0; j < alTargetAxisNo.Count; j++)
                            {
                                int nTargetAxis = (int)alTargetAxisNo[j];
                                Common.PositionData[] arrPosData = (Common.PositionData[])PosInfo.arrPosData[nTargetAxis];

                                arrPosData[i].dPosition = ((FrmPosRev.RevPosition)((ArrayList)FrmPop.RevPosData[nTargetAxis])[nCnt]).fPosition;
                                arrPosData[i].nPulse = Common.GetMmToPulse((Common.DeviceData)Common.g_AxisDataList[nTargetAxis], arrPosData[i].dPosition);
                            }
                            // nCnt advances in step with i, so each point reads the next revised
                            // entry.
                            nCnt++;
                            boolChange = true;
                        }

                        // ArrayList.Clone is shallow: the global gets a new list whose elements
                        // are the same per-axis arrays just updated.
                        Common.g_PosInfo.arrPosData = (ArrayList)(PosInfo.arrPosData.Clone());
                        //変更された座標表示を行う
                        UpdatePosData();
                    }
                    else 
                    {
                        FrmCollationRst frmPosChk = new FrmCollationRst();
                        frmPosChk.EnableAxisNum = Common.g_SystemInfo.nAxisNum;
                        frmPosChk.ArrRslt = arrRslt2;
                        frmPosChk.CollationFlg = false;
                        frmPosChk.ShowDialog();
                    }
                    // Only the taught range is written, with count nEnd - nStart + 1, for example
                    // points 12 to 15 give 4.
                    if (boolChange)
                    {
                        //局データを書き込む
                        m_pParent.WritePosToCtrl(this, PosInfo, stTargetPos.nStart, stTargetPos.nEnd - stTargetPos.nStart + 1);
                    }
                }
            }
            // Every path that passes the nWay check reaches here, so normal mode is restored and
            // the controls are re-enabled.
            m_pParent.ChangeMode(Common.JogMode.Disable, Common.IoMode.Normal, 4);
            btnPosRev.Enabled = true;
            flgdData.Enabled = true;
            flgdData_Next.Enabled = true ;

        }

        /// <summary>
        /// Toggles the split view. Splitting sizes the upper grid from intVal and maximizes the
        /// form. Unsplitting hides the lower grid and refits the upper one.
        /// </summary>
        private void GridCopy_Click(object sender, EventArgs e)
        {
            if (!flgdData_Next.Visible)
            {
                flgdData_Next.Visible = true;                
                flgdData.Location = new Point(flgdData.Location.X,framMove.Location.Y);
                // intVal is the split height that numericUpDown1_ValueChanged keeps.
                flgdData.Size = new Size(flgdData.Size.Width, intVal);
                flgdData_Next.Location = new Point(flgdData.Location.X, flgdData.Height + 50); 
                // The lower grid's height moves opposite to the upper one. intVal 200 gives 350 +
                // 241 = 591.
                flgdData_Next.Size = new Size(flgdData.Size.Width, 350 + (441 - intVal));
                this.WindowState = FormWindowState.Maximized;

            }
            else 
            {
                flgdData_Next.Visible = false;
                flgdData.Location = new Point(flgdData.Location.X, framMove.Location.Y);
                // Unsplitting narrows the grid by 50 px and fits its height to the form minus 125
                // px.
                flgdData.Size = new Size(flgdData.Size.Width - 50, this.Height - 125);
            }

        }

        /// <summary>
        /// Only digits and backspace (char 8) pass to the box. Every other typed key is marked
        /// handled and dropped.
        /// </summary>
        private void txtJump_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ('0' > e.KeyChar || '9' < e.KeyChar)
            {
                if (e.KeyChar == (char)8)
                {
                }
                else
                {
                    e.Handled = true;
                }
            }
        }

        private void btn_NoSearch_Click(object sender, EventArgs e)
        {

            // Clears the search-end label with full-width spaces.
            lblEndSearch.Text = "　　　　　　";

            int nVal = 0;
            // Non-numeric text and numbers outside txtJump's Minimum..Maximum both show message
            // 2929.
            if (int.TryParse(txtJump.Text, out nVal))
            {
                if (txtJump.Minimum <= nVal && nVal <= txtJump.Maximum)
                {
                    if (!bClickFlex)
                    {
                        flgdData.SelectionMode = SelectionModeEnum.Row;
                        // Matches the number against column 0 of each data row and selects the
                        // first hit. When no row matches, nothing is selected and no message
                        // appears.
                        for (int i = D_POS_DATA_ROW; i < m_nPositionNum + D_POS_DATA_ROW; i++)
                        {
                            if (int.Parse(flgdData[i, 0].ToString()) == nVal)
                            {
                                flgdData.Row = i;
                                flgdData.Select();                              
                                break;
                            }
                        }
                    }
                    else if (bClickFlex)
                    {
                        // Same lookup on the lower grid when bClickFlex is set.
                        flgdData_Next.SelectionMode = SelectionModeEnum.Row;
                        for (int i = D_POS_DATA_ROW; i < m_nPositionNum + D_POS_DATA_ROW; i++)
                        {
                            if (int.Parse(flgdData_Next[i, 0].ToString()) == nVal)
                            {
                                flgdData_Next.Row = i;
                                flgdData_Next.Select();             
                                break;
                            }
                        }
                    }
                }
                else
                {
                    MessageBox.Show(Common.GetResourceStr(2929));
                }
            }
            else 
            {
                MessageBox.Show(Common.GetResourceStr(2929));
            }
            // Focus returns to the box so another number can be typed at once.
            txtJump.Focus();
        }

        private void txtJump_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter in the number box runs the same search as the button.
                btn_NoSearch_Click(sender, e); 
            }
        }

        private void txt_comSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the comment box runs the comment search.
            if (e.KeyCode == Keys.Enter)
                btn_ComSearch_Click(sender, e);
        }

        private void btn_ComSearch_Click(object sender, EventArgs e)
        {
            // Stays false unless a match is found. Empty search text in the upper-grid branch also
            // leaves it false, which triggers the message below.
            bool bStat = false;
            if (!bClickFlex)
            {
                if (txt_comSearch.Text!="" && txt_comSearch.Text != null)
                {
                    // m_Search_No carries on from the row after the last hit, so pressing Enter
                    // again finds the next match. With no further match it is reset to 0 and a
                    // message is shown. The header rows are never searched.
                    for (int i = Math.Max(m_Search_No, D_POS_DATA_ROW); i < m_nPositionNum + D_POS_DATA_ROW; i++)
                    {
                        // The upper grid matches any comment in column 15 that contains the search
                        // text.
                        if (flgdData[i, 15] != null && flgdData[i, 15].ToString().Contains(txt_comSearch.Text))
                        {

                            flgdData.SelectionMode = SelectionModeEnum.Row;
                            flgdData.Select(i, 15);
                            m_Search_No = i + 1;
                            bStat = true;
                            break;
                        }
                    }
                }
            }
            else if (bClickFlex)
            {
                for (int i = Math.Max(m_Search_No, D_POS_DATA_ROW); i < m_nPositionNum + D_POS_DATA_ROW; i++)
                {
                    // The lower grid needs the comment in column 15 to equal the search text
                    // exactly, not just contain it.
                    if ((string)flgdData_Next[i, 15] == txt_comSearch.Text)
                    {

                        flgdData_Next.SelectionMode = SelectionModeEnum.Row;
                        flgdData_Next.Select(i, 15);
                        m_Search_No = i + 1;
                        bStat = true;
                        break;
                    }
                }

            }

            if (!bStat)
            {
                // With no further match, the next search starts again from the first data row.
                m_Search_No = 0;
                MessageBox.Show(Common.GetResourceStr(1331));
            }
            txt_comSearch.Focus();
        }

        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            // Only acts in split view. The value is kept in intVal for GridCopy_Click.
            if (flgdData_Next.Visible)
            {
                intVal = Decimal.ToInt32(numericUpDown1.Value);
                flgdData.Size = new Size(flgdData.Size.Width, intVal);          //上部分の大きさの設定
                // The drag bar sits right under the upper grid, and the lower grid starts just
                // below the bar.
                DrugBar.Top = flgdData.Height + flgdData.Location.Y;   //分割移動バーの位置設定
                
                flgdData_Next.Location = new Point(flgdData.Location.X,flgdData.Location.Y + flgdData.Height + DrugBar.Height);
                // The lower grid fills the rest of the form, leaving room for twice the parent's
                // status strip height.
                flgdData_Next.Height = this.Height - flgdData_Next.Location.Y - (m_pParent.statusStrip1.Height * 2);
            }
        }

        private void flgdData_AfterScroll(object sender, RangeEventArgs e)
        {
        }

        private void flgdData_DoubleClick(object sender, EventArgs e)
        {
            // Only header columns 1 to 12 react, the same range that flgdData_MouseMove marks with
            // a hand cursor.
            int nCol = flgdData.MouseCol;
            if (nCol > 0 && nCol < 13)
            {
                flgdData.Styles.Add("CustomStyle2");
                flgdData.Styles["CustomStyle2"].BackColor = Color.Gainsboro;
                CellRange crg = flgdData.GetCellRange(0, 1);
                // Header cells in columns 1 to 12 get the grey CustomStyle2 background.
                for (int i = 1; i < 13; i++)
                {
                    crg = flgdData.GetCellRange(0, i);
                    crg.Style = flgdData.Styles["CustomStyle2"];
                }
                bClickHead = false;

                String AxisNo = "";
                if (flgdData.MouseRow == 0)
                {
                    FrmAxisName frmAxis = new FrmAxisName(this);

                    // Each axis takes three columns. Columns 4 to 6, for example, open FrmAxisName
                    // for Axis2.
                    switch (flgdData.MouseCol)
                    {
                        case 1:
                        case 2:
                        case 3:
                            AxisNo = Common.AxisNo.Axis1.ToString();
                            break;
                        case 4:
                        case 5:
                        case 6:
                            AxisNo = Common.AxisNo.Axis2.ToString();
                            break;
                        case 7:
                        case 8:
                        case 9:
                            AxisNo = Common.AxisNo.Axis3.ToString();
                            break;
                        case 10:
                        case 11:
                        case 12:
                            AxisNo = Common.AxisNo.Axis4.ToString();
                            break;
                    }
                    frmAxis.strParam = AxisNo;
                    frmAxis.ShowDialog();

                }
            }
        }
        private void DrugBar_MouseDown(object sender, MouseEventArgs e)
        {
            //マウスの位置情報を取得
            bClickHead = true;
            // The press point is kept in bar coordinates so DrugBar_MouseMove can move the bar by
            // the mouse's offset from it.
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                mousePoint = new Point(e.X, e.Y);
            }
            // Layout on both grids and the bar is suspended until DrugBar_MouseUp resumes it.
            flgdData.SuspendLayout();
            flgdData_Next.SuspendLayout();
            DrugBar.SuspendLayout();

        }

        private void DrugBar_MouseMove(object sender, MouseEventArgs e)
        {
            double dMoveHeight = 0;

            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                //分割移動バーの移動可能な範囲を設定したRectangleオブジェクトを取得する
                Rectangle gridRect = flgdData.GetCellRect(0, 0, true);

                //Gridのクライアント領域からスクリーン領域へ座標変換して設定する

                gridRect = flgdData.RectangleToScreen(gridRect);
               
                // Bottom-left corner, in screen coordinates, of the fixed top-left cell. The
                // cursor clip starts from here.
                Point menuPoint = new Point(gridRect.Left, gridRect.Bottom);

                // When the controller panel is shown (move test or teaching), twice framMove's
                // height is kept out of the drag area.
                if (rdoMoveTest.Checked == false && rdoTeaching.Checked == false)
                {
                    dMoveHeight = framMove.Height;
                }
                else
                {
                    dMoveHeight = framMove.Height * 2;
                }


                // The cursor is held to the grid's width, starting 50 px below the header cell.
                Cursor.Clip = new Rectangle(menuPoint.X, menuPoint.Y + 50, flgdData.Width, DesktopBounds.Bottom - (int)dMoveHeight);

                if (numericUpDown1.Value >= numericUpDown1.Minimum && numericUpDown1.Value <= numericUpDown1.Maximum)
                {
                    //移動可能な範囲でグリッドの位置を設定する
                    if (mousePoint.Y < flgdData.Location.Y)
                    {
                        // Moves the bar by the mouse's vertical offset from where it was pressed.
                        DrugBar.Top += e.Y - mousePoint.Y;
                        // The bar follows the mouse only while the resulting height stays above
                        // the box minimum and within its maximum. Otherwise it snaps back to the
                        // current split height.
                        if ((DrugBar.Top - flgdData.Location.Y) > numericUpDown1.Minimum && (DrugBar.Top - flgdData.Location.Y) <= numericUpDown1.Maximum)
                        {
                            // Setting Value raises ValueChanged, and numericUpDown1_ValueChanged
                            // then resizes and repositions both grids.
                            numericUpDown1.Value = DrugBar.Top - flgdData.Location.Y;
                        }
                        else
                        {
                            DrugBar.Top = flgdData.Location.Y + (int)numericUpDown1.Value;
                        }
                    }
                }
            }

        }

        private void flgdData_MouseMove(object sender, MouseEventArgs e)
        {
            // A hand cursor shows over header columns 1 to 12, the columns a double-click responds
            // to.
            if (flgdData.MouseRow == 0)
            {
                if (flgdData.MouseCol > 0 && flgdData.MouseCol < 13)
                {
                    flgdData.Cursor = Cursors.Hand;
                }
                else
                {
                    flgdData.Cursor = Cursors.Default;
                }
            }
            else
            {
                flgdData.Cursor = Cursors.Default;
            }
        }

        private void flgdData_Click(object sender, EventArgs e)
        {
            // Clicking the upper grid makes it the target of both searches.
            bClickFlex = false;
            // Redraw is off on both grids while the selection moves, and turned back on at the
            // end.
            flgdData.Redraw = false;
            flgdData_Next.Redraw = false;
            if (flgdData.MouseRow == 0)
            {
                // A header click moves the selection to row 2 of the clicked column and clears the
                // parent's status and unit labels.
                flgdData.Row = 2;
                flgdData.Col = flgdData.MouseCol;
                flgdData.Select(2, flgdData.MouseCol);

                m_pParent.lblStatus.Text = "";
                m_pParent.lblPulsePerMm.Text = "";
                m_pParent.lblMmPerPulse.Text = "";

            }
            flgdData.Redraw = true;
            flgdData_Next.Redraw = true;
        }

        #endregion


        #region メソッド宣言
        /**********************************************************************
        * 機　能：表示を分割状態にする
        *引　数：なし
        *戻り値：なし
        **********************************************************************/
        public void GridDevide()
        {
            //分割状態にする
            flgdData_Next.Visible = true;
            // The lower grid hides its header rows (0 up to D_POS_DATA_ROW - 1), so only data rows
            // show under the upper grid's header.
            for (int i = 0; i < D_POS_DATA_ROW; i++)
            {
                flgdData_Next.Rows[i].Visible = false;
            }
            DrugBar.Visible = true;
            // The form is maximized only when the parent's split-window menu item is checked.
            if (m_pParent.mnuWindowDevide.Checked == true)
            {
                this.WindowState = FormWindowState.Maximized;
            }
            // The upper grid takes half its current height, and the lower grid takes its width.
            flgdData.Height = flgdData.Size.Height / 2;
            flgdData_Next.Width = flgdData.Width;
        }
        /**********************************************************************
        * 機　能：分割状態から戻す
        *引　数：なし
        *戻り値：なし
        **********************************************************************/
        public void GrideDevide_Return()
        {
            //一つの状態に戻す
            DrugBar.Visible = false;

            // Hides the lower grid and the bar, then refits the upper grid to the mode.
            flgdData_Next.Visible = false;

            //ベース画面の大きさを変更
            int nPos = this.Size.Height;

            //コントローラを表示するモードの場合
            if (rdoMoveTest.Checked || rdoTeaching.Checked)
            {
                // With the controller panel shown, 300 px are reserved (minimum 250). Otherwise
                // 110 px are reserved, so a 600 px form gives 490, and forms of 120 px or less get
                // 400.
                if (nPos > 310)
                {
                    flgdData.Size = new Size(flgdData.Size.Width, nPos - 300);
                }
                else
                {
                    flgdData.Size = new Size(flgdData.Size.Width, 250);
                }
            }
            else
            {
                if (nPos > 120)
                {
                    flgdData.Size = new Size(flgdData.Size.Width, nPos - 110);
                }
                else
                {
                    flgdData.Size = new Size(flgdData.Size.Width, 400);
                }
            }
        }
        #endregion 

        private void button1_Click(object sender, EventArgs e)
        {
            // Selects the upper-grid row stored in bClickFlevx.
            flgdData.Row = bClickFlevx;
            flgdData.Select();
        }

        private void DrugBar_MouseUp(object sender, MouseEventArgs e)
        {
            //移動可能な範囲を解放する
            Cursor.Clip = Rectangle.Empty;
            // Releases the cursor clip set during the drag and resumes the layout suspended in
            // DrugBar_MouseDown.
            bClickHead = false;
            flgdData.ResumeLayout();
            DrugBar.ResumeLayout();
            flgdData_Next.ResumeLayout();
        }

    }
}
