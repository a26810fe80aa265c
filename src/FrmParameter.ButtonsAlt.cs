/*
 * Runs the parameter maintenance screen's buttons and toggles, working on either the controller or
 * a parameter file depending on which radio button is checked. Read, write, compare and print all
 * begin the same way: IsExistEmpty checks for blank fields, GetParamFromCtrl copies the inputs
 * into a Common.Parameter, and CheckParamValue validates it. Only after that do they call the
 * parent form, ReadParamFile or SaveParamData. m_nAxisNum is the form's current axis count and is
 * shared by every handler, and ChangeEnableAxis must run after it changes so that each axis
 * column's enabled state matches. Some paths also change the globals Common.g_SystemInfo,
 * Common.g_AxisDataList and Common.g_AxisNameList and then refresh the position form.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace XA_PB4
{
    /// <summary>
    /// パラメータメンテナンスのフォーム
    /// </summary>
    public partial class FrmParameter : System.Windows.Forms.Form
    {
        //===========================================================================
        //
        //   イベント関連
        //
        //===========================================================================
        #region イベント関連

        /// <summary>
        /// 特殊パラメータ編集のチェック状態が変更されたときのイベント
        /// </summary>
        private void chkSpecialParam_CheckedChanged(object sender, System.EventArgs e)
        {
            // Holds the requested state. It is set back to false below if the user declines the
            // warning, and the controls are then disabled instead of enabled.
            bool Enabled = chkSpecialParam.Checked;

            // 特殊パラメータを編集可能にすると
            // パラメータを実行したときに制御エラーが発生する可能性があるので
            if (Enabled == true)
            {
                // The two resource strings are joined with CRLF so the warning shows as two lines.
                string message  = "";
                message += Common.GetResourceStr(HandyTerminal.RS_ID.RS_ID_671) + "\r\n";
                message += Common.GetResourceStr(HandyTerminal.RS_ID.RS_ID_672);

                // Answering No sets Checked back to false. That raises CheckedChanged again, and
                // the nested call skips this prompt and disables the controls. This outer call
                // then continues with Enabled false and disables them again.
                if (MessageBox.Show(message, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    chkSpecialParam.Checked = false;
                    Enabled = false;
                }
            }

            // These form-wide controls follow the checkbox whatever the axis count is.
            this.txtAutoPrg.Enabled = Enabled;
            this.txtHomeOut.Enabled = Enabled;
            this.cmbAxis.Enabled = Enabled;
            this.pnlEmgLogic.Enabled = Enabled;
            this.pnlAlmClear.Enabled = Enabled;
            this.pnlPputWrite.Enabled = Enabled;
            this.pnlOutmode.Enabled = Enabled;
            this.pnlAutoHome.Enabled = Enabled;
            this.pnlNoHome.Enabled = Enabled;
            this.pnlZenjiku.Enabled = Enabled;
            this.label65.Enabled = Enabled;
            this.label43.Enabled = Enabled;

            // There are four axis columns, and each is found by a name ending in 1 to 4; the true
            // argument also searches nested containers. Only columns below m_nAxisNum are changed.
            // For example, with m_nAxisNum 2, columns 1 and 2 follow the checkbox and columns 3
            // and 4 keep their state.
            for (int nPos = 0; nPos < 4; nPos++)
            {
                Control[] tmpInposw = this.Controls.Find("txtInpWID" + (nPos + 1).ToString(), true);
                Control[] tmpPgTimer = this.Controls.Find("txtPgTimer" + (nPos + 1).ToString(), true);
                Control[] tmpLsTimer = this.Controls.Find("txtLsTimer" + (nPos + 1).ToString(), true);
                Control[] tmpSoftLimit = this.Controls.Find("cmbSoftLimit" + (nPos + 1).ToString(), true);

                if (nPos < this.m_nAxisNum)
                {
                    // Each lookup is length-checked, so a name with no matching control is skipped
                    // and does not throw.
                    if (0 < tmpInposw.Length)
                    {
                        tmpInposw[0].Enabled = Enabled;
                    }
                    if (0 < tmpPgTimer.Length)
                    {
                        tmpPgTimer[0].Enabled = Enabled;
                    }
                    if (0 < tmpLsTimer.Length)
                    {
                        tmpLsTimer[0].Enabled = Enabled;
                    }
                    if (0 < tmpSoftLimit.Length)
                    {
                        tmpSoftLimit[0].Enabled = Enabled;
                    }
                }
            }
        }

        /// <summary>
        /// 有効軸数を変更したときのイベント
        /// </summary>
        private void cmbAxis_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // While m_bSetData is true this handler does nothing. Only with it false is the user
            // asked to confirm the new axis count.
            if (this.m_bSetData == false)
            {
                if (MessageBox.Show(Common.GetResourceStr(HandyTerminal.RS_ID.RS_ID_630), Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    // SelectedIndex counts from zero, so index 0 means one axis and index 3 means
                    // four.
                    this.m_nAxisNum = this.cmbAxis.SelectedIndex + 1;
                    ChangeEnableAxis(this.m_nAxisNum);
                }
            }
        }

        /// <summary>
        /// Switches the captions of the read and write buttons between controller wording and file
        /// wording. CheckedChanged fires on both check and uncheck.
        /// </summary>
        private void rdoController_CheckedChanged(object sender, System.EventArgs e)
        {
            // Any state other than checked is treated as file mode.
            if (this.rdoController.Checked == true)
            {
                this.SetButtonDisp(Common.ParamOpeObject.Controller);
            }
            else
            {
                this.SetButtonDisp(Common.ParamOpeObject.File);
            }
        }

        /// <summary>
        /// 初期化ボタンのイベント
        /// </summary>
        private void btnInit_Click(object sender, System.EventArgs e)
        {
            // The device selection dialog starts from the global axis list and axis count, not
            // from the form's m_nAxisNum.
            FrmDeviceSelect frmDeviceSel = new FrmDeviceSelect();
            frmDeviceSel.ArrInitAxis = Common.g_AxisDataList;
            frmDeviceSel.InitAxisNum = Common.g_SystemInfo.nAxisNum;
            if (frmDeviceSel.ShowDialog() == DialogResult.OK)
            {
                ArrayList arrDeviceData = new ArrayList();
                ArrayList arrParamData = new ArrayList();
                frmDeviceSel.GetDeviceData(arrDeviceData);
                // The user may pick a different number of devices than the form currently has
                // axes.
                if (arrDeviceData.Count != this.m_nAxisNum)
                {
                    string strMessage = Common.GetResourceStr(HandyTerminal.RS_ID.RS_ID_1151) + "\r\n" + Common.GetResourceStr(HandyTerminal.RS_ID.RS_ID_1152);
                    // Yes keeps the selected count, and m_nAxisNum is later set to it. No trims or
                    // pads the device list to m_nAxisNum. For example, with m_nAxisNum 2 and 4
                    // devices, the last two are removed. With m_nAxisNum 4 and 3 devices, one
                    // empty DeviceData is added.
                    if (MessageBox.Show(strMessage, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        // メインフォームのアクチュエータ数に合わせて、配列を調整する
                        int nDeviceCount = arrDeviceData.Count;
                        if (this.m_nAxisNum < arrDeviceData.Count)
                        {
                            // nDeviceCount is taken before the loop because each RemoveAt shrinks
                            // Count. Looping against the live Count would remove too few.
                            for (int nPos = 0; nPos < nDeviceCount - this.m_nAxisNum; nPos++)
                            {
                                arrDeviceData.RemoveAt(arrDeviceData.Count - 1);
                            }
                        }
                        else
                        {
                            for (int nPos = 0; nPos < this.m_nAxisNum - nDeviceCount; nPos++)
                            {
                                arrDeviceData.Add(new Common.DeviceData());
                            }
                        }
                    }
                }

                // Builds a new parameter set from the defaults. The common settings come from the
                // first default entry, and the per-axis detail comes from the default that matches
                // each device.
                Common.Parameter parameter = new Common.Parameter();
                // If GetDefaultParam fails, nothing on the form changes, not even the axis count.
                if (this.GetDefaultParam(arrParamData) == true)
                {
                    if (arrParamData.Count > 0)
                    {
                        Common.Parameter tmpParam = (Common.Parameter)arrParamData[0];
                        parameter.nAutoPrg = tmpParam.nAutoPrg;
                        // nAxis starts at zero and counts only the devices that matched a default.
                        // Unmatched devices still get a slot in arrDetail.
                        parameter.nAxis = 0;
                        parameter.nEMGLogic = tmpParam.nEMGLogic;
                        parameter.nAlarmClear = tmpParam.nAlarmClear;
                        parameter.nPputWrite = tmpParam.nPputWrite;
                        parameter.nOutMode = tmpParam.nOutMode;
                        parameter.nHomeOut = tmpParam.nHomeOut;
                        parameter.nAutoHome = tmpParam.nAutoHome;
                        parameter.nNoMoveErr = tmpParam.nNoMoveErr;
                        parameter.nHomeUnCompErr = tmpParam.nHomeUnCompErr;
                    }

                    for (int nPos = 0; nPos < arrDeviceData.Count; nPos++)
                    {
                        bool bExist = false;
                        Common.DeviceData deviceData = (Common.DeviceData)arrDeviceData[nPos];
                        // Scans the defaults in order, and the first entry whose first detail has
                        // the same size, speed and stroke as the device is used.
                        for (int nCount = 0; nCount < arrParamData.Count; nCount++)
                        {
                            Common.Parameter tmpParam = (Common.Parameter)arrParamData[nCount];
                            if (tmpParam.arrDetail.Count > 0)
                            {
                                // The detail is copied into a new DetailParam, so the PG and
                                // wide-slider flags set below go on that object and not on the
                                // entry in arrParamData.
                                Common.DetailParam   detail = new Common.DetailParam();
                                detail.Copy((Common.DetailParam)tmpParam.arrDetail[0]);

                                if (  (detail.nActuatorSize == deviceData.nDevSize)
                                   && (detail.nActuatorSpeed == deviceData.nDevSpeed)
                                   && (detail.nActuatorStroke == deviceData.nDevStroke))
                                {
                                    // These two flags are only ever switched on. If the matched
                                    // default already holds 1, it stays 1 even when the device
                                    // reports something else.
                                    if (deviceData.nWithPG == 1)
                                    {
                                        detail.nPgFunc = 1;
                                    }
                                    if (deviceData.nWideSlider == 1)
                                    {
                                        detail.nWideSlider = 1;
                                    }

                                    // arrDetail gets one entry per device, in device order. A
                                    // device without a match adds null below, which
                                    // SetParamToCtrl skips, so each entry stays at its axis.
                                    parameter.arrDetail.Add(detail);
                                    parameter.nAxis++;

                                    bExist = true;
                                    break;
                                }
                            }
                        }

                        // For an unmatched device, the message starts with the one-based axis
                        // number, that axis's controls are cleared, and a null placeholder keeps
                        // the later details at their axis positions.
                        if (bExist == false)
                        {
                            MessageBox.Show((nPos + 1).ToString() + Common.GetResourceStr(HandyTerminal.RS_ID.RS_ID_593) + " : " + Common.GetResourceStr(HandyTerminal.RS_ID.RS_ID_3209), Application.ProductName);
                            this.ClearCtrl(nPos);
                            parameter.arrDetail.Add(null);
                        }
                    }

                    // When no device matched, nAxis is 0 and the controls are not refilled. Only
                    // the per-axis clears above take effect.
                    if (parameter.nAxis > 0)
                    {
                        this.SetParamToCtrl(parameter);
                    }

                    // 選択したアクチュエータ数に軸数を合わせる
                    this.m_nAxisNum = arrDeviceData.Count;
                    // The axis count follows the selected device list even when some axes had no
                    // match. For example, with 3 devices of which 1 is unmatched, nAxis is 2,
                    // arrDetail has 3 entries and m_nAxisNum becomes 3.
                    this.ChangeEnableAxis(this.m_nAxisNum);
                }
            }
        }

        /// <summary>
        /// リード/オープンボタンのイベント
        /// </summary>
        private void btnReadOpen_Click(object sender, System.EventArgs e)
        {
            // Controller branch: the form may offer to save its input, then checks the device
            // list, and finally reads the parameters from the controller.
            if (rdoController.Checked == true)
            {
                // A throwaway list is passed because only the result matters here. If every field
                // is filled, the user is asked whether to save the current input before the read
                // overwrites it. If any field is blank, the read goes ahead without asking.
                if (this.IsExistEmpty(new ArrayList()) == false)
                {
                    DialogResult retDialog = MessageBox.Show(Common.GetResourceStr(HandyTerminal.RS_ID.RS_ID_355), Application.ProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                    switch (retDialog)
                    {
                    case DialogResult.Cancel:
                        return;

                    // Yes saves only if validation passes. If validation fails, the errors are
                    // listed and the read is cancelled, so unsaved input is never silently
                    // discarded.
                    case DialogResult.Yes:
                        Common.Parameter tmpParam = new Common.Parameter();
                        ArrayList tmpList = new ArrayList();

                        // 入力値の取得
                        this.GetParamFromCtrl(tmpParam);
                        // データのチェック
                        if (CheckParamValue(tmpParam, tmpList) == true)
                        {
                            // 入力値のセーブ
                            this.SaveParamData(tmpParam);
                        }
                        else
                        {
                            string strMessage = Common.GetResourceStr(HandyTerminal.RS_ID.RS_ID_9) + "\r\n" + Common.GetResourceStr(HandyTerminal.RS_ID.RS_ID_10) + "\r\n\r\n";

                            for (int nPos = 0; nPos < tmpList.Count; nPos++)
                            {
                                strMessage += (string)tmpList[nPos] + "\r\n";
                            }

                            MessageBox.Show(strMessage, Application.ProductName);
                            return;
                        }
                        break;

                    // No goes on to read without saving.
                    case DialogResult.No:
                        break;
                    }
                }

                // 有効軸数
                int nMainFrmAxisNum = 0;
                // If the parent cannot report its axis count, nothing is read and the form stays
                // as it was.
                if (m_pParent.GetEnableAxisNum(out nMainFrmAxisNum) == true)
                {
                    m_nAxisNum = nMainFrmAxisNum;
                    ChangeEnableAxis(m_nAxisNum);

                    bool bExistPosFrm = false;
                    // The device comparison runs only when a position form exists. Without one,
                    // the parameters are read directly.
                    FrmPosition frmPos = m_pParent.GetPositionFrm(out bExistPosFrm);

                    if (bExistPosFrm == true)
                    {
                        // アクチュエータ情報を取得する
                        ArrayList arrAxisDataList = new ArrayList();
                        bool bDeviceChange = false;

                        // If device info cannot be read, the handler returns. By then m_nAxisNum
                        // and the enabled columns have already been changed to the controller's
                        // count.
                        if (m_pParent.GetDeviceInfo(arrAxisDataList, m_nAxisNum) == true)
                        {
                            // Devices are compared position by position, so the same devices in a
                            // different axis order also count as a change.
                            if (Common.g_SystemInfo.nAxisNum == m_nAxisNum)
                            {
                                // アクチュエータ情報が同じかどうかを比較する
                                for (int nPos = 0; nPos < Common.g_SystemInfo.nAxisNum; nPos++)
                                {
                                    Common.DeviceData deviceData = (Common.DeviceData)Common.g_AxisDataList[nPos];
                                    Common.DeviceData tmpDevieData = (Common.DeviceData)arrAxisDataList[nPos];

                                    // 違う場合は、画面に変更を通知をする
                                    if (deviceData.Compare(tmpDevieData) == false)
                                    {
                                        bDeviceChange = true;
                                        break;
                                    }
                                }

                            }
                            else
                            {
                                // 有効軸数が違うのも、アクチュエータが違うとみなす
                                bDeviceChange = true;
                            }
                        }
                        else
                        {
                            return;
                        }


                        if (bDeviceChange == true)
                        {
                            string strMessage = Common.GetResourceStr(HandyTerminal.RS_ID.RS_ID_357) + "\r\n" + Common.GetResourceStr(HandyTerminal.RS_ID.RS_ID_358);
                            // OK adopts the controller's devices globally, setting the axis count
                            // and a copy of the list, and refreshes the position form.
                            // ArrayList.Clone is shallow, so the DeviceData objects themselves are
                            // shared. Cancel returns before any parameters are read.
                            if (MessageBox.Show(strMessage, Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                            {
                                Common.g_SystemInfo.nAxisNum = this.m_nAxisNum;
                                Common.g_AxisDataList = (ArrayList)arrAxisDataList.Clone();
                                frmPos.UpdateDevice();
                                frmPos.UpdatePosData();
                            }
                            else
                            {
                                return;
                            }
                        }
                    }

                    Common.Parameter parameter = new Common.Parameter();
                    // コントローラのパラメータ情報を読み込む
                    if (m_pParent.ReadParamater(m_nAxisNum, parameter) == true)
                    {
                        if (parameter.arrDetail.Count > 0)
                        {
                            SetParamToCtrl(parameter);
                        }
                    }
                }

            }
            else
            {
                // File branch: the file is read into the m_Paramater field, so it persists on the
                // form after loading.
                if (ReadParamFile(m_Paramater) == true)
                {
                    // m_nAxisNum is zero while SetParamToCtrl runs. It takes the file's nAxis only
                    // afterwards, and then the axis columns are re-enabled to match.
                    this.m_nAxisNum = 0;
                    this.SetParamToCtrl(m_Paramater);
                    this.m_nAxisNum = (int)m_Paramater.nAxis;
                    this.ChangeEnableAxis(this.m_nAxisNum);
                }
            }
        }

        /// <summary>
        /// ライト/セーブボタンのイベント
        /// </summary>
        private void btnWriteSave_Click(object sender, System.EventArgs e)
        {
            // The same list first collects the names of blank fields and is then cleared to
            // collect validation errors.
            ArrayList arrCheckData = new ArrayList();

            // 空白値のチェック
            if (IsExistEmpty(arrCheckData) == true)
            {
                string errorMessage = Common.GetResourceStr(HandyTerminal.RS_ID.RS_ID_7) + "\r\n" + Common.GetResourceStr(HandyTerminal.RS_ID.RS_ID_8) + "\r\n\r\n";

                for (int i = 0;i < arrCheckData.Count; i++)
                {
                    errorMessage += (string)arrCheckData[i] + "\r\n";
                }

                MessageBox.Show(errorMessage, Application.ProductName);
                return;
            }

            Common.Parameter       tmpParam = new Common.Parameter();
            GetParamFromCtrl(tmpParam);
            // データのチェック
            arrCheckData.Clear();

            if (CheckParamValue(tmpParam, arrCheckData) == true)
            {
                // In controller mode the write needs confirmation plus the checks below. In file
                // mode the validated input is simply saved.
                if (rdoController.Checked == true)
                {
                    if (MessageBox.Show(Common.GetResourceStr(HandyTerminal.RS_ID.RS_ID_470), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        bool        bEnableAxisNumSave = false;        // 有効軸数書き换えフラグ
                        //---------------------------------------------
                        //  制御コントローラのシステムパラメータ読込み
                        //---------------------------------------------
                        if (false == m_pParent.ReadSystemParam(Common.g_SystemParam))
                        {
                            return;
                        }
                        //---------------------------------------------
                        // メインフォームの有効軸数
                        //---------------------------------------------
                        int         nEnableAxisNum = 0;
                        // When the parent's axis count differs from the form's, FrmSelectSetting
                        // decides. rdoPcSoft writes the form's count to the controller and flags
                        // it for the closing message; the other choice makes the form adopt the
                        // controller's count. Cancel aborts. If GetEnableAxisNum fails,
                        // nEnableAxisNum stays 0 and no choice is offered.
                        if (m_pParent.GetEnableAxisNum(out nEnableAxisNum) == true)
                        {
                            if (nEnableAxisNum != m_nAxisNum)
                            {
                                // 有効軸数の書き換え確認
                                FrmSelectSetting frmSelect = new FrmSelectSetting();

                                if (frmSelect.ShowDialog() == DialogResult.OK)
                                {
                                    if (frmSelect.rdoPcSoft.Checked == true)
                                    {
                                        if (!m_pParent.WriteEnableAxisNum(m_nAxisNum)) return;

                                        bEnableAxisNumSave = true;
                                    }
                                    else
                                    {
                                        this.m_nAxisNum = nEnableAxisNum;
                                        this.ChangeEnableAxis(this.m_nAxisNum);
                                    }
                                }
                                else
                                {
                                    return;
                                }
                            }
                        }

                        // Starts at 1 and is compared only when GetCtrlEnableAxisNum succeeds. If
                        // the controller allows fewer axes than the form uses, the user must
                        // confirm before writing.
                        int nCtrlEnableAxisnNum = 1;
                        if (m_pParent.GetCtrlEnableAxisNum(out nCtrlEnableAxisnNum) && nCtrlEnableAxisnNum < m_nAxisNum)
                        {
                            string message = Common.GetResourceStr(HandyTerminal.RS_ID.RS_ID_631) + "\r\n"
                                           + Common.GetResourceStr(HandyTerminal.RS_ID.RS_ID_632) + "\r\n"
                                           + Common.GetResourceStr(HandyTerminal.RS_ID.RS_ID_633);

                            if (MessageBox.Show(message, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            {
                                return;
                            }
                        }

                        // IsAxisMove's return value says whether the query worked, and bMove says
                        // whether an actuator is moving. The parameters are written only when the
                        // query succeeds and nothing moves.
                        bool        bMove = false;
                        //---------------------------------------------
                        //  アクチュエータ移動判定
                        //---------------------------------------------
                        if (m_pParent.IsAxisMove(nEnableAxisNum, out bMove))
                        {
                            if (!bMove)
                            {
                                //---------------------------------------------
                                //  チッキングモードをモニタモード（チッキング不可）へ切替える
                                //      条件：無条件
                                //---------------------------------------------
                                if (!m_pParent.ChangeMode(Common.JogMode.Disable, Common.IoMode.Check, m_nAxisNum))
                                {
                                    return;
                                }

                                //---------------------------------------------
                                //  パラメータ読込み＆書込み
                                //---------------------------------------------
                                if (false == m_pParent.WriteParamater(m_nAxisNum, tmpParam, Common.g_SystemParam))
                                {
                                    return;
                                }

                                //---------------------------------------------
                                //  I/O Handyのモードを通常モードに戻す
                                //（ここではJOGモードは変更しない）
                                //---------------------------------------------
                                if (!m_pParent.ChangeMode(Common.JogMode.Disable, Common.IoMode.Normal, m_nAxisNum))
                                {
                                    return;
                                }
                            }
                            else
                            {
                                // 移動中は変更できないので
                                Common.DispMessage(HandyTerminal.RS_ID.RS_ID_424);
                                return;
                            }
                        }
                        else
                        {
                            return;
                        }

                        // After a successful write, the user may also update the global device
                        // data from the written parameters. This overwrites the axis count and
                        // device list and rebuilds the axis names.
                        if (System.Windows.Forms.MessageBox.Show(Common.GetResourceStr(685), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            this.SetParamToDeviceData(tmpParam, Common.g_AxisDataList, out Common.g_SystemInfo.nAxisNum);
                            // アクチュエータ名の変更
                            bool bExistPosFrm = false;
                            FrmPosition frmPos = m_pParent.GetPositionFrm(out bExistPosFrm);
                            // Axis names use consecutive resource IDs starting at RS_ID_220, one
                            // per axis. Axis 0 uses RS_ID_220 and axis 1 uses RS_ID_220 plus one,
                            // each followed by ":" and the device name.
                            int nNameID = (int)HandyTerminal.RS_ID.RS_ID_220;
                            for (int nIndex = 0; nIndex < Common.g_SystemInfo.nAxisNum; nIndex++)
                            {
                                Common.g_AxisNameList[nIndex] = Common.GetResourceStr(nNameID) + ":" + ((Common.DeviceData)Common.g_AxisDataList[nIndex]).strDeviceName;
                                nNameID++;
                            }

                            // The position form is refreshed only if it exists. The globals above
                            // are updated either way.
                            if (bExistPosFrm == true)
                            {
                                frmPos.UpdateDevice();
                                frmPos.UpdatePosData();
                            }
                        }

                        // The extra notice appears only when the form's axis count was written to
                        // the controller above.
                        if (bEnableAxisNumSave == true)
                        {
                            Common.DispMessage(HandyTerminal.RS_ID.RS_ID_3202);
                        }
                    }
                }
                else
                {
                    // File mode: the validated input is saved with no further prompts.
                    this.SaveParamData(tmpParam);
                }
            }
            else
            {
                // Each validation error from CheckParamValue is appended on its own line below the
                // two header lines.
                string strMessage = Common.GetResourceStr(HandyTerminal.RS_ID.RS_ID_9) + "\r\n" + Common.GetResourceStr(HandyTerminal.RS_ID.RS_ID_10) + "\r\n\r\n";

                for (int nPos = 0; nPos < arrCheckData.Count; nPos++)
                {
                    strMessage += (string)arrCheckData[nPos] + "\r\n";
                }

                MessageBox.Show(strMessage, Application.ProductName);
            }
        }

        /// <summary>
        /// コントローラもしくはパラメータファイルとの照合ボタンのイベント
        /// </summary>
        private void btnCollation_Click(object sender, System.EventArgs e)
        {
            // Comparing uses the same blank-check and validation front as writing. Only valid
            // input is compared.
            ArrayList arrCheckData = new ArrayList();

            // 空白値のチェック
            if (IsExistEmpty(arrCheckData) == true)
            {
                string errorMessage = Common.GetResourceStr(HandyTerminal.RS_ID.RS_ID_7) + "\r\n" + Common.GetResourceStr(HandyTerminal.RS_ID.RS_ID_8) + "\r\n\r\n";

                for (int i = 0;i < arrCheckData.Count; i++)
                {
                    errorMessage += (string)arrCheckData[i] + "\r\n";
                }

                MessageBox.Show(errorMessage, Application.ProductName);
                return;
            }

            Common.Parameter tmpParam = new Common.Parameter();
            GetParamFromCtrl(tmpParam);
            // データのチェック
            arrCheckData.Clear();

            if (CheckParamValue(tmpParam, arrCheckData) == true)
            {
                if (rdoController.Checked == true)
                {
                    // The input is compared against parameters read from the controller using the
                    // controller's own axis count. If GetEnableAxisNum or ReadParamater fails, the
                    // handler ends without a message.
                    int nEnableAxisNum = 0;
                    if (m_pParent.GetEnableAxisNum(out nEnableAxisNum) == true)
                    {
                        Common.Parameter resultParam = new Common.Parameter();
                        if (m_pParent.ReadParamater(nEnableAxisNum, resultParam) == true)
                        {
                            // 照合を行う
                            if (CollationParam(tmpParam, resultParam, arrCheckData) == true)
                            {
                                Common.DispMessage(HandyTerminal.RS_ID.RS_ID_826);
                            }
                            else
                            {
                                string strMessage = Common.GetResourceStr(HandyTerminal.RS_ID.RS_ID_823) + "\r\n" + "\r\n";

                                for (int nPos = 0; nPos < arrCheckData.Count; nPos++)
                                {
                                    strMessage += (string)arrCheckData[nPos] + "\r\n";
                                }

                                MessageBox.Show(strMessage, Application.ProductName);
                            }
                            return;
                        }
                    }
                }
                else
                {
                    // The file is read into a new object, so comparing leaves m_Paramater and the
                    // form's controls untouched.
                    Common.Parameter resultParam = new Common.Parameter();
                    arrCheckData.Clear();
                    // データ読込み
                    if (ReadParamFile(resultParam) == true)
                    {
                        // 照合を行う
                        if (CollationParam(tmpParam, resultParam, arrCheckData) == true)
                        {
                            Common.DispMessage(HandyTerminal.RS_ID.RS_ID_826);
                        }
                        else
                        {
                            string strMessage = Common.GetResourceStr(HandyTerminal.RS_ID.RS_ID_823) + "\r\n" + "\r\n";

                            for (int nPos = 0; nPos < arrCheckData.Count; nPos++)
                            {
                                strMessage += (string)arrCheckData[nPos] + "\r\n";
                            }

                            MessageBox.Show(strMessage, Application.ProductName);
                        }
                        return;
                    }
                }
            }
            else
            {

                string strMessage = Common.GetResourceStr(HandyTerminal.RS_ID.RS_ID_9) + "\r\n" + Common.GetResourceStr(HandyTerminal.RS_ID.RS_ID_10) + "\r\n\r\n";

                for (int nPos = 0; nPos < arrCheckData.Count; nPos++)
                {
                    strMessage += (string)arrCheckData[nPos] + "\r\n";
                }

                MessageBox.Show(strMessage, Application.ProductName);
            }
        }

        /// <summary>
        /// ドキュメントの印刷のボタンイベント
        /// </summary>
        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            // Controller mode prints the current input, but only after the blank check and
            // validation pass. File mode prints a parameter file read afresh, and the form's input
            // is not checked.
            if (rdoController.Checked == true)
            {
                ArrayList arrCheckData = new ArrayList();
                // 空白値のチェック
                if (IsExistEmpty(arrCheckData) == false)
                {
                    Common.Parameter tmpParam = new Common.Parameter();
                    GetParamFromCtrl(tmpParam);
                    // データのチェック
                    arrCheckData.Clear();
                    if (CheckParamValue(tmpParam, arrCheckData) == true)
                    {
                        if (Common.DispMessage(HandyTerminal.RS_ID.RS_ID_684, MessageBoxButtons.OKCancel) == DialogResult.OK)
                        {
                            // m_PrintInfo is filled before the print dialog opens. Print is called
                            // only when both the confirmation and the dialog return OK.
                            m_PrintInfo.Parameter = tmpParam;
                            m_PrintInfo.strFile = "";
                            if (printDialog.ShowDialog() == DialogResult.OK)
                            {
                                printDialog.Document.Print();
                            }
                        }
                    }
                    else
                    {
                        string strMessage = Common.GetResourceStr(HandyTerminal.RS_ID.RS_ID_9) + "\r\n" + Common.GetResourceStr(HandyTerminal.RS_ID.RS_ID_10) + "\r\n\r\n";

                        for (int nPos = 0; nPos < arrCheckData.Count; nPos++)
                        {
                            strMessage += (string)arrCheckData[nPos] + "\r\n";
                        }

                        MessageBox.Show(strMessage, Application.ProductName);
                        return;
                    }
                }
                else
                {
                    string strMessage = Common.GetResourceStr(HandyTerminal.RS_ID.RS_ID_7) + "\r\n" + Common.GetResourceStr(HandyTerminal.RS_ID.RS_ID_8) + "\r\n\r\n";

                    for (int nPos = 0; nPos < arrCheckData.Count; nPos++)
                    {
                        strMessage += (string)arrCheckData[nPos] + "\r\n";
                    }

                    MessageBox.Show(strMessage, Application.ProductName);
                    return;
                }
            }
            else
            {
                Common.Parameter tmpParam = new Common.Parameter();
                string    strFilePath = "";

                if (Common.DispMessage(HandyTerminal.RS_ID.RS_ID_682, MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    // If ReadParamFile returns false, nothing is printed and m_PrintInfo is left
                    // unchanged.
                    if (ReadParamFile(tmpParam) == true)
                    {
                        m_PrintInfo.Parameter = tmpParam;
                        m_PrintInfo.strFile = strFilePath;
                        if (printDialog.ShowDialog() == DialogResult.OK)
                        {
                            printDialog.Document.Print();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 閉じるボタンのイベント
        /// </summary>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            // When this form is shown modally, setting DialogResult closes it and returns OK to
            // the caller.
            this.DialogResult = DialogResult.OK;
        }
        #endregion

        //===========================================================================
        //
        //   メソッド関連
        //
        //===========================================================================
        #region メソッド関連

        /// <summary>
        /// 操作対象によるボタン表示の設定
        /// </summary>
        /// <param name="p_Object">操作対象</param>
        public void SetButtonDisp(Common.ParamOpeObject p_Object)
        {
            // Controller mode uses RS_ID_984 and RS_ID_985 for the read and write captions, and
            // file mode uses RS_ID_981 and RS_ID_982. Any other value leaves both captions
            // unchanged.
            Common.ParamOpeObject ope_Object = p_Object;
            switch (ope_Object)
            {
            case Common.ParamOpeObject.Controller :
                btnReadOpen.Text = Common.GetResourceStr(HandyTerminal.RS_ID.RS_ID_984);
                btnWriteSave.Text = Common.GetResourceStr(HandyTerminal.RS_ID.RS_ID_985);
                break;

            case Common.ParamOpeObject.File :
                btnReadOpen.Text = Common.GetResourceStr(HandyTerminal.RS_ID.RS_ID_981);
                btnWriteSave.Text = Common.GetResourceStr(HandyTerminal.RS_ID.RS_ID_982);
                break;
            }
        }
        /// <summary>
        /// 有効軸数による入力可能の切替
        /// </summary>
        /// <param name="p_nAxisNum">有効軸数</param>
        public void ChangeEnableAxis(int p_nAxisNum)
        {
            // Enables axis columns 1 to 4 whose index is below p_nAxisNum and disables the rest.
            // For example, with p_nAxisNum 3, columns 1 to 3 are enabled and column 4 is disabled.
            // A value of 4 or more enables all of them, and 0 or less disables all of them.
            bool Enabled = true;
            for (int nPos = 0; nPos < 4; nPos++)
            {
                Control[] tmpOffsetL = this.Controls.Find("txtOffset" + (nPos + 1).ToString(), true);
                Control[] tmpPush = this.Controls.Find("txtPush" + (nPos + 1).ToString(), true);
                Control[] tmpVel = this.Controls.Find("txtVel" + (nPos + 1).ToString(), true);
                Control[] tmpOfsVel = this.Controls.Find("txtOfsVel" + (nPos + 1).ToString(), true);
                Control[] tmpPushVel = this.Controls.Find("txtPushVel" + (nPos + 1).ToString(), true);
                Control[] tmpSeq = this.Controls.Find("txtSeq" + (nPos + 1).ToString(), true);
                Control[] tmpStroke = this.Controls.Find("txtStroke" + (nPos + 1).ToString(), true);
                Control[] tmpLead = this.Controls.Find("txtLead" + (nPos + 1).ToString(), true);
                Control[] tmpPulse = this.Controls.Find("txtPulse" + (nPos + 1).ToString(), true);
                Control[] tmpJogVel = this.Controls.Find("txtJogVel" + (nPos + 1).ToString(), true);
                Control[] tmpAutoMode = this.Controls.Find("cmbAutoDrive" + (nPos + 1).ToString(), true);
                Control[] tmpType = this.Controls.Find("cmbType" + (nPos + 1).ToString(), true);
                Control[] tmpActSize = this.Controls.Find("cmbActSize" + (nPos + 1).ToString(), true);
                Control[] tmpActSpeed = this.Controls.Find("cmbActSpeed" + (nPos + 1).ToString(), true);
                Control[] tmpActStroke = this.Controls.Find("cmbActStroke" + (nPos + 1).ToString(), true);
                Control[] tmpWideSlider = this.Controls.Find("chkWideSlider" + (nPos + 1).ToString(), true);
                Control[] tmpFinger = this.Controls.Find("cmbFunction" + (nPos + 1).ToString(), true);
                Control[] tmpAlarmPulse = this.Controls.Find("txtAlarm" + (nPos + 1).ToString(), true);
                Control[] tmpInposw = this.Controls.Find("txtInpWID" + (nPos + 1).ToString(), true);
                Control[] tmpPgTimer = this.Controls.Find("txtPgTimer" + (nPos + 1).ToString(), true);
                Control[] tmpLsTimer = this.Controls.Find("txtLsTimer" + (nPos + 1).ToString(), true);
                Control[] tmpSoftLimit = this.Controls.Find("cmbSoftLimit" + (nPos + 1).ToString(), true);

                if (nPos < p_nAxisNum)
                {
                    Enabled = true;
                }
                else
                {
                    Enabled = false;
                }

                // These lookups take element [0] with no length check, so every one of these names
                // must match a control on the form. Only the four special-parameter lookups below
                // are length-checked.
                tmpOffsetL[0].Enabled = Enabled;
                tmpPush[0].Enabled = Enabled;
                tmpVel[0].Enabled = Enabled;
                tmpOfsVel[0].Enabled = Enabled;
                tmpPushVel[0].Enabled = Enabled;
                tmpSeq[0].Enabled = Enabled;
                tmpStroke[0].Enabled = Enabled;
                tmpLead[0].Enabled = Enabled;
                tmpPulse[0].Enabled = Enabled;
                tmpJogVel[0].Enabled = Enabled;
                tmpAutoMode[0].Enabled = Enabled;
                tmpType[0].Enabled = Enabled;
                tmpActSize[0].Enabled = Enabled;
                tmpActSpeed[0].Enabled = Enabled;
                tmpActStroke[0].Enabled = Enabled;
                tmpWideSlider[0].Enabled = Enabled;
                tmpFinger[0].Enabled = Enabled;
                tmpAlarmPulse[0].Enabled = Enabled;
                // The special-parameter controls follow the axis count only while special editing
                // is on. When it is off, this method leaves them alone, and
                // chkSpecialParam_CheckedChanged controls them instead.
                if (chkSpecialParam.Checked == true)
                {
                    if (0 < tmpInposw.Length)
                    {
                        tmpInposw[0].Enabled = Enabled;
                    }
                    if (0 < tmpPgTimer.Length)
                    {
                        tmpPgTimer[0].Enabled = Enabled;
                    }
                    if (0 < tmpLsTimer.Length)
                    {
                        tmpLsTimer[0].Enabled = Enabled;
                    }
                    if (0 < tmpSoftLimit.Length)
                    {
                        tmpSoftLimit[0].Enabled = Enabled;
                    }
                }
            }
        }
        #endregion

    }
}
