/*
 * Handles the device-setting, window, help and toolbar commands of the main window, and holds the
 * query methods that talk to the controller over Common.g_Comm. The online and offline device
 * handlers match each chosen device to a default parameter set by actuator size, speed and stroke.
 * The online handler writes the result to the controller. The offline handler writes it into
 * Common.g_AxisDataList and Common.g_SystemInfo.nAxisNum. Toolbar buttons forward to the matching
 * menu handlers, while btnOnline_Click and TimerPort_Tick keep the port state and the on-screen
 * indicators in step. Each query method locks Common.g_Comm, opens the port if needed, sends one
 * command and reads fields at fixed offsets in the reply. On success it calls ClearErrContents
 * after releasing the lock.
 */
namespace XA_PB4
{
    using System;
    using System.Collections;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;

    public partial class FrmMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Sends the devices the user picks to the controller as a new parameter set. If a position
        /// window is open, it then offers to replace the PC's device list with the controller's.
        /// </summary>
        private void mnuSettingDeviceOnline_Click(System.Object sender, System.EventArgs e)
        {
            int nAxisNum = 0;
            // The write block runs only when both CTKidoutyu() and GetEnableAxisNum succeed. If
            // either fails, the handler does not return: it drops through to the position-window
            // comparison at the end.
            if (this.CTKidoutyu() && this.GetEnableAxisNum(out nAxisNum))
            {
                Common.Parameter param = new Common.Parameter();
                // p_paramNew gathers the common settings from the first default parameter plus one
                // DetailParam per matched device; it is the object that WriteParamater sends.
                Common.Parameter p_paramNew = new Common.Parameter();
                FrmParameter frmParameter = new FrmParameter(this);
                if (this.ReadParamater(nAxisNum, param))
                {
                    // Scratch list with one DeviceData per possible axis slot.
                    // SetParamToDeviceData fills it from the controller's parameters so the device
                    // dialog opens preset to what the controller holds; the global lists are not
                    // touched here.
                    ArrayList arrAxisData = new ArrayList();
                    for (int i = 0; i < Common.D_MAX_AXIS_NUM; i++)
                    {
                        arrAxisData.Add(new Common.DeviceData(i));
                    }
                    // SetParamToDeviceData overwrites nAxisNum through its out parameter. The
                    // later comparison with the matched count therefore uses this value, not the
                    // one from GetEnableAxisNum.
                    if (frmParameter.SetParamToDeviceData(param, arrAxisData, out nAxisNum))
                    {
                        FrmDeviceSelect frmDeviceSelect = new FrmDeviceSelect();
                        frmDeviceSelect.DispBtnBack = false;
                        frmDeviceSelect.ArrInitAxis = arrAxisData;
                        frmDeviceSelect.InitAxisNum = nAxisNum;
                        if (frmDeviceSelect.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            ArrayList arrDevice = new ArrayList();
                            ArrayList arrDefaultParam = new ArrayList();
                            frmDeviceSelect.GetDeviceData(arrDevice);
                            if (frmParameter.GetDefaultParam(arrDefaultParam))
                            {
                                // Common settings come only from the first default parameter.
                                // nAxis restarts at zero and counts matched axes below. If
                                // arrDefaultParam is empty, no device can match, so nothing is
                                // written.
                                if (arrDefaultParam.Count > 0)
                                {
                                    Common.Parameter parameter = (Common.Parameter)arrDefaultParam[0];
                                    p_paramNew.nAutoPrg = parameter.nAutoPrg;
                                    p_paramNew.nAxis = 0L;
                                    p_paramNew.nEMGLogic = parameter.nEMGLogic;
                                    p_paramNew.nAlarmClear = parameter.nAlarmClear;
                                    p_paramNew.nPputWrite = parameter.nPputWrite;
                                    p_paramNew.nOutMode = parameter.nOutMode;
                                    p_paramNew.nHomeOut = parameter.nHomeOut;
                                    p_paramNew.nAutoHome = parameter.nAutoHome;
                                    p_paramNew.nNoMoveErr = parameter.nNoMoveErr;
                                    p_paramNew.nHomeUnCompErr = parameter.nHomeUnCompErr;
                                }
                                // For each selected device, the first default parameter whose
                                // first detail has the same size, speed and stroke is taken; the
                                // break skips later candidates.
                                for (int j = 0; j < arrDevice.Count; j++)
                                {
                                    bool bMatch = false;
                                    Common.DeviceData deviceData = (Common.DeviceData)arrDevice[j];
                                    for (int k = 0; k < arrDefaultParam.Count; k++)
                                    {
                                        Common.Parameter defaultParam = (Common.Parameter)arrDefaultParam[k];
                                        if (defaultParam.arrDetail.Count > 0)
                                        {
                                            // A new DetailParam is filled through Copy and
                                            // changed, rather than the entry held in
                                            // arrDefaultParam, so the PG and wide-slider flags set
                                            // below land on this axis's own object.
                                            Common.DetailParam detailParam = new Common.DetailParam();
                                            detailParam.Copy((Common.DetailParam)defaultParam.arrDetail[0]);
                                            if (detailParam.nActuatorSize == deviceData.nDevSize && detailParam.nActuatorSpeed == deviceData.nDevSpeed && detailParam.nActuatorStroke == deviceData.nDevStroke)
                                            {
                                                // The flags are only ever set to 1 here, never
                                                // cleared, so a detail that already carries them
                                                // keeps them.
                                                if (deviceData.nWithPG == 1)
                                                {
                                                    detailParam.nPgFunc = 1L;
                                                }
                                                if (deviceData.nWideSlider == 1)
                                                {
                                                    detailParam.nWideSlider = 1L;
                                                }
                                                p_paramNew.arrDetail.Add(detailParam);
                                                p_paramNew.nAxis += 1L;
                                                bMatch = true;
                                                break;
                                            }
                                        }
                                    }
                                    // An unmatched device is reported by its 1-based position
                                    // (j+1) followed by resource strings 593 and 3209, and is left
                                    // out of p_paramNew. For example, 3 devices with 1 unmatched
                                    // give 2 axes to write.
                                    if (!bMatch)
                                    {
                                        System.Windows.Forms.MessageBox.Show(j + 1 + Common.GetResourceStr(593) + " : " + Common.GetResourceStr(3209), Application.ProductName);
                                    }
                                }
                                if (p_paramNew.arrDetail.Count > 0)
                                {
                                    bool p_bIOChange = false;
                                    // System parameters are read into Common.g_SystemParam first
                                    // because WriteParamater below takes them as an argument. A
                                    // failure here returns and also skips the position-window
                                    // check.
                                    if (!this.ReadSystemParam(Common.g_SystemParam))
                                    {
                                        return;
                                    }
                                    // The enable axis count is rewritten only when the matched
                                    // count differs from the controller's. p_bIOChange remembers
                                    // this so message 3202 appears after a successful write.
                                    if (nAxisNum != p_paramNew.arrDetail.Count)
                                    {
                                        if (!this.WriteEnableAxisNum(p_paramNew.arrDetail.Count))
                                        {
                                            return;
                                        }
                                        p_bIOChange = true;
                                    }
                                    bool bMove = false;
                                    // Parameters are written only while the axes are stopped. If
                                    // IsAxisMove itself fails, nothing is written, no message is
                                    // shown here, and flow continues to the position-window check.
                                    if (this.IsAxisMove(p_paramNew.arrDetail.Count, out bMove))
                                    {
                                        if (!bMove)
                                        {
                                            // Order matters: switch to IoMode.Check with jog
                                            // disabled, write the parameters, then switch back to
                                            // IoMode.Normal. Any failing step returns at once,
                                            // without running the steps after it.
                                            if (!this.ChangeMode(Common.JogMode.Disable, Common.IoMode.Check, p_paramNew.arrDetail.Count))
                                            {
                                                return;
                                            }
                                            if (!this.WriteParamater(p_paramNew.arrDetail.Count, p_paramNew, Common.g_SystemParam))
                                            {
                                                return;
                                            }
                                            if (!this.ChangeMode(Common.JogMode.Disable, Common.IoMode.Normal, p_paramNew.arrDetail.Count))
                                            {
                                                return;
                                            }
                                            if (p_bIOChange)
                                            {
                                                Common.DispMessage(3202);
                                            }
                                        }
                                        else
                                        {
                                            // The axes are moving: message 424 is shown and the
                                            // handler returns, skipping the position-window
                                            // comparison as well.
                                            Common.DispMessage(424);
                                            return;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Reached after a successful write, or when an earlier check failed without returning.
            // The controller's devices are compared with the PC copy only when a position window
            // exists.
            bool bExist = false;
            FrmPosition positionFrm = this.GetPositionFrm(out bExist);
            if (bExist)
            {
                bool bSame = true;
                int nCtrlAxisNum = 1;
                ArrayList arrCtrlDevice = new ArrayList();
                // The choice dialog appears only when the comparison succeeds and reports a
                // difference. Only choosing rdoReadControl replaces the PC device data.
                if (this.ComparePcWithCtrl(out bSame, arrCtrlDevice, out nCtrlAxisNum) && !bSame)
                {
                    FrmOnlineSelDevice frmOnlineSelDevice = new FrmOnlineSelDevice();
                    if (frmOnlineSelDevice.ShowDialog() == System.Windows.Forms.DialogResult.OK && frmOnlineSelDevice.rdoReadControl.Checked)
                    {
                        // ArrayList.Clone is shallow: the global list becomes a separate ArrayList
                        // holding the same DeviceData objects as arrCtrlDevice.
                        Common.g_AxisDataList = (ArrayList)arrCtrlDevice.Clone();
                        Common.g_SystemInfo.nAxisNum = nCtrlAxisNum;
                        // Axis labels use consecutive resource ids starting at 220, each followed
                        // by ":" and the device name. Axis 0 uses string 220, axis 1 uses 221, and
                        // so on.
                        int nAxisNameResId = 220;
                        for (int l = 0; l < Common.g_SystemInfo.nAxisNum; l++)
                        {
                            Common.g_AxisNameList[l] = Common.GetResourceStr(nAxisNameResId) + ":" + ((Common.DeviceData)Common.g_AxisDataList[l]).strDeviceName;
                            nAxisNameResId++;
                        }
                        positionFrm.UpdateDevice();
                        positionFrm.UpdatePosData();
                    }
                }
            }
        }

        /// <summary>
        /// Changes the PC's device list without talking to the controller. The devices come either
        /// from the device dialog, matched against default parameters, or from a parameter file.
        /// </summary>
        private void mnuSettingDeviceOffline_Click(System.Object sender, System.EventArgs e)
        {
            FrmDeviceFileSel frmDeviceFileSel = new FrmDeviceFileSel();
            frmDeviceFileSel.CancelMode = true;
            if (frmDeviceFileSel.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                bool bExist = false;
                FrmPosition positionFrm = this.GetPositionFrm(out bExist);
                // DefaultFile selects the device-dialog path, which starts from the current global
                // devices; the else branch loads a parameter file instead.
                if (frmDeviceFileSel.DefaultFile)
                {
                    FrmDeviceSelect frmDeviceSelect = new FrmDeviceSelect();
                    frmDeviceSelect.DispBtnBack = false;
                    frmDeviceSelect.ArrInitAxis = Common.g_AxisDataList;
                    frmDeviceSelect.InitAxisNum = Common.g_SystemInfo.nAxisNum;
                    DialogResult dialogResult = frmDeviceSelect.ShowDialog();
                    if (dialogResult == System.Windows.Forms.DialogResult.OK)
                    {
                        ArrayList arrDevice = new ArrayList();
                        ArrayList arrDefaultParam = new ArrayList();
                        frmDeviceSelect.GetDeviceData(arrDevice);
                        // When the chosen count differs from the current axis count, the user is
                        // asked. Yes keeps the new count; No forces the list back to
                        // Common.g_SystemInfo.nAxisNum.
                        if (arrDevice.Count != Common.g_SystemInfo.nAxisNum)
                        {
                            string str = Common.GetResourceStr(1151) + "\r\n" + Common.GetResourceStr(1152);
                            if (System.Windows.Forms.MessageBox.Show(str, Application.ProductName, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.No)
                            {
                                // count is captured before the loops because RemoveAt shrinks
                                // arrDevice.Count on each pass. For example, with nAxisNum 2 and 5
                                // devices, 3 are removed from the end; with nAxisNum 4 and 1
                                // device, 3 blank DeviceData are appended.
                                int count = arrDevice.Count;
                                if (Common.g_SystemInfo.nAxisNum < arrDevice.Count)
                                {
                                    for (int i = 0; i < count - Common.g_SystemInfo.nAxisNum; i++)
                                    {
                                        arrDevice.RemoveAt(arrDevice.Count - 1);
                                    }
                                }
                                else
                                {
                                    for (int j = 0; j < Common.g_SystemInfo.nAxisNum - count; j++)
                                    {
                                        arrDevice.Add(new Common.DeviceData());
                                    }
                                }
                            }
                        }
                        FrmParameter frmParameter = new FrmParameter(this);
                        if (frmParameter.GetDefaultParam(arrDefaultParam))
                        {
                            // bCheckArray records, per chosen device, whether a default parameter
                            // matched; nValidAxis counts the matches.
                            bool[] bCheckArray = new bool[arrDevice.Count];
                            int nValidAxis = 0;
                            // Walks every global axis slot. Slots inside arrDevice are filled on a
                            // match, and slots beyond it are reset to DeviceData(k). A slot inside
                            // the range that finds no match keeps its previous global content.
                            for (int k = 0; k < Common.D_MAX_AXIS_NUM; k++)
                            {
                                if (k < arrDevice.Count)
                                {
                                    bCheckArray[k] = false;
                                    Common.DeviceData deviceData = (Common.DeviceData)arrDevice[k];
                                    for (int l = 0; l < arrDefaultParam.Count; l++)
                                    {
                                        Common.Parameter parameter = (Common.Parameter)arrDefaultParam[l];
                                        if (parameter.arrDetail.Count > 0)
                                        {
                                            Common.DetailParam detailParam = new Common.DetailParam();
                                            detailParam.Copy((Common.DetailParam)parameter.arrDetail[0]);
                                            if (detailParam.nActuatorSize == deviceData.nDevSize && detailParam.nActuatorSpeed == deviceData.nDevSpeed && detailParam.nActuatorStroke == deviceData.nDevStroke)
                                            {
                                                // The name is a fixed prefix, the first four
                                                // characters of strAxisActuator, a dash and the next
                                                // three, then "E" with PG or "_" without, plus "W"
                                                // for a wide slider. Actuator text starting
                                                // "ABCD123" with PG and a wide slider ends in
                                                // "ABCD-123EW". Substring needs at least seven
                                                // characters.
                                                string strDeviceName = "XA-" + detailParam.strAxisActuator.Substring(0, 4) + "-" + detailParam.strAxisActuator.Substring(4, 3);
                                                if (deviceData.nWithPG == 1)
                                                {
                                                    strDeviceName += "E";
                                                }
                                                else
                                                {
                                                    strDeviceName += "_";
                                                }
                                                if (deviceData.nWideSlider == 1)
                                                {
                                                    strDeviceName += "W";
                                                }
                                                deviceData.strDeviceName = strDeviceName;
                                                // Lead, pulse and stroke values from the matched
                                                // detail are set on deviceData before the
                                                // SetMax...Ct calls run on that same object.
                                                deviceData.nDevLead = (int)detailParam.nAxisLead;
                                                deviceData.nDevPPR = (int)detailParam.nAxisPulse;
                                                deviceData.nDevMaxPulse = detailParam.nAxisStroke;
                                                this.SetMaxStrokeCt(deviceData);
                                                this.SetMaxVelCt(deviceData);
                                                this.SetMaxAccCt(deviceData);
                                                this.SetMaxMethodCt(deviceData);
                                                this.SetMaxHCt(deviceData);
                                                this.SetMaxOUTCt(deviceData);
                                                // The global slot is replaced in place as each match
                                                // is found, so earlier slots stay updated even if a
                                                // later device fails to match.
                                                Common.g_AxisDataList[k] = deviceData;
                                                nValidAxis++;
                                                bCheckArray[k] = true;
                                                break;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    Common.g_AxisDataList[k] = new Common.DeviceData(k);
                                }
                            }
                            // Unmatched positions collect as a 1-based list such as
                            // "2<593>,4<593>,". The Substring below drops the trailing comma
                            // before the list is shown.
                            bool bAllMatch = true;
                            string strUnmatchAxis = "";
                            for (int m = 0; m < bCheckArray.Length; m++)
                            {
                                if (!bCheckArray[m])
                                {
                                    strUnmatchAxis = strUnmatchAxis + (m + 1).ToString() + Common.GetResourceStr(593) + ",";
                                    bAllMatch = false;
                                }
                            }
                            // The axis count is committed only when every chosen device matched.
                            // Then the open position window is refreshed, or DispNewPosDlg(0, 15)
                            // opens a new one.
                            if (bAllMatch)
                            {
                                Common.g_SystemInfo.nAxisNum = nValidAxis;
                                if (bExist)
                                {
                                    positionFrm.UpdateDevice();
                                    positionFrm.UpdatePosData();
                                }
                                else
                                {
                                    this.DispNewPosDlg(0, 15);
                                }
                                positionFrm.UpdateAxisName();
                                return;
                            }
                            // On a partial match, the slots already written stay in the global
                            // list, but Common.g_SystemInfo.nAxisNum is left as it was.
                            System.Windows.Forms.MessageBox.Show(strUnmatchAxis.Substring(0, strUnmatchAxis.Length - 1) + " : " + Common.GetResourceStr(3209), Application.ProductName);
                            return;
                        }
                    }
                }
                else
                {
                    FrmParameter frmParameter = new FrmParameter(this);
                    Common.Parameter paramFile = new Common.Parameter();
                    // Because of &&, SetParamToDeviceData runs only after the file is read. It
                    // writes straight into the global device list and, through out, the global
                    // axis count.
                    if (frmParameter.ReadParamFile(paramFile) && frmParameter.SetParamToDeviceData(paramFile, Common.g_AxisDataList, out Common.g_SystemInfo.nAxisNum))
                    {
                        if (bExist)
                        {
                            positionFrm.UpdateDevice();
                            positionFrm.UpdatePosData();
                            return;
                        }
                        this.DispNewPosDlg(0, 15);
                    }
                }
            }
        }

        /// <summary>
        /// The three window handlers arrange the MDI child windows with the matching MdiLayout
        /// value.
        /// </summary>
        private void mnuWindowCascade_Click(System.Object sender, System.EventArgs e)
        {
            this.LayoutMdi(MdiLayout.Cascade);
        }

        private void mnuWindowTileHorizontal_Click(System.Object sender, System.EventArgs e)
        {
            this.LayoutMdi(MdiLayout.TileHorizontal);
        }

        private void mnuWindowTileVertical_Click(System.Object sender, System.EventArgs e)
        {
            this.LayoutMdi(MdiLayout.TileVertical);
        }

        private void mnuHelpContents_Click(System.Object sender, System.EventArgs e)
        {
            // The help path is the startup folder plus one of two file names, chosen by comparing
            // LangResBase with D_LANGUAGE_OFFSET. If that file is missing, message 414 is shown
            // instead.
            string strHelpFile = Application.StartupPath + "\\";
            if (Common.LangResBase != Common.D_LANGUAGE_OFFSET)
            {
                strHelpFile += Common.D_HELP_FILE;
            }
            else
            {
                strHelpFile += Common.D_HELP_FILE_E;
            }
            if (File.Exists(strHelpFile))
            {
                Help.ShowHelp(this, strHelpFile);
                return;
            }
            Common.DispMessage(414);
        }

        private void mnuHelpAbout_Click(System.Object sender, System.EventArgs e)
        {
            FrmAbout frmAbout = new FrmAbout();
            frmAbout.ShowDialog();
        }

        /// <summary>
        /// Each toolbar button below simply calls the matching menu handler with the same sender
        /// and arguments, so both entry points behave the same.
        /// </summary>
        private void tb7_Copy_Click(System.Object sender, System.EventArgs e)
        {
            this.mnuEditCopy_Click(sender, e);
        }

        private void tb8_Paste_Click(System.Object sender, System.EventArgs e)
        {
            this.mnuEditPaste_Click(sender, e);
        }

        private void tb5_InsertLine_Click(System.Object sender, System.EventArgs e)
        {
            this.mnuEditInsertLine_Click(sender, e);
        }

        private void tb6_DeleteLine_Click(System.Object sender, System.EventArgs e)
        {
            this.mnuEditLineDelete_Click(sender, e);
        }

        private void tb1_NewPos_Click(System.Object sender, System.EventArgs e)
        {
            this.mnuFileNew_Click(sender, e);
        }

        private void tb2_OpenPos_Click(System.Object sender, System.EventArgs e)
        {
            this.mnuFileOpen_Click(sender, e);
        }

        private void tb3_Save_Click(System.Object sender, System.EventArgs e)
        {
            this.mnuFileSave_Click(sender, e);
        }

        private void tb4_SaveAs_Click(System.Object sender, System.EventArgs e)
        {
            this.mnuFileSaveAs_Click(sender, e);
        }

        private void tb9_ReadCtPos_Click(System.Object sender, System.EventArgs e)
        {
            this.mnuReadPos_Click(sender, e);
        }

        private void tb10_DataCheck_Click(System.Object sender, System.EventArgs e)
        {
            // Runs only when the active MDI child is named "FrmPosition". With no active child, or
            // any other child, the click does nothing.
            if (this.ActiveMdiChild != null && this.ActiveMdiChild.Name == "FrmPosition")
            {
                this.mnuCheckPos_Click(sender, e);
            }
        }

        private void tb11_WriteCt_Click(System.Object sender, System.EventArgs e)
        {
            if (this.ActiveMdiChild != null && this.ActiveMdiChild.Name == "FrmPosition")
            {
                this.mnuWritePos_Click(sender, e);
            }
        }

        private void tb12_DataVerify_Click(System.Object sender, System.EventArgs e)
        {
            if (this.ActiveMdiChild != null && this.ActiveMdiChild.Name == "FrmPosition")
            {
                this.mnuCollationPos_Click(sender, e);
            }
        }

        private void tb13_Print_Click(System.Object sender, System.EventArgs e)
        {
            this.mnuFilePrint_Click(sender, e);
        }

        /// <summary>
        /// Reads position data from the controller into a position window. Only one such window is
        /// allowed, so the handler returns at once if one already exists.
        /// </summary>
        private void tb15_Teaching_Click(System.Object sender, System.EventArgs e)
        {
            bool bExist = false;
            FrmPosition positionFrm = this.GetPositionFrm(out bExist);
            if (bExist)
            {
                return;
            }
            // Position reading is disabled for the whole operation. The catch-all below swallows
            // any exception, so PosReadEnable(true) at the end always runs.
            this.PosReadEnable(false);
            try
            {
                int nAxisNum = 0;
                ArrayList arrDevice = new ArrayList();
                if (this.CTKidoutyu())
                {
                    if (this.GetEnableAxisNum(out nAxisNum))
                    {
                        // The axis count and device list are refreshed from the controller before
                        // reading positions, so ReadPosData uses the controller's current devices.
                        Common.g_SystemInfo.nAxisNum = nAxisNum;
                        if (this.GetDeviceInfo(arrDevice, nAxisNum))
                        {
                            Common.g_AxisDataList = (ArrayList)arrDevice.Clone();
                        }
                        else
                        {
                            // Throwing here jumps to the empty catch, so a failed device query
                            // ends the operation silently.
                            throw new Exception();
                        }
                    }
                    else
                    {
                        throw new Exception();
                    }
                    FrmSelectPosNo2 frmSelectPosNo = new FrmSelectPosNo2();
                    if (frmSelectPosNo.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        int startIdx = 0;
                        int posNum = 0;
                        // All data reads from index 0 for D_POS_MAX entries. Otherwise the 1-based
                        // range is converted: start 3 and end 7 give startIdx 2 and posNum 5.
                        if (frmSelectPosNo.rdoAllData.Checked)
                        {
                            startIdx = 0;
                            posNum = Common.D_POS_MAX;
                        }
                        else
                        {
                            startIdx = (int)frmSelectPosNo.numStart.Value - 1;
                            posNum = (int)(frmSelectPosNo.numEnd.Value - frmSelectPosNo.numStart.Value + 1m);
                        }
                        // ReadPosData fills the global Common.g_PosInfo, and the window is given
                        // that same object. It is labelled with resource string 374 and marked as
                        // connected to the controller.
                        if (this.ReadPosData(startIdx, posNum, Common.g_PosInfo, Common.g_AxisDataList))
                        {
                            positionFrm.FilePath = Common.GetResourceStr(374);
                            positionFrm.ConnectCtrl = true;
                            positionFrm.StartIdx = startIdx;
                            positionFrm.PosNum = posNum;
                            positionFrm.MdiParent = this;
                            positionFrm.PosInfo = Common.g_PosInfo;
                            positionFrm.Show();
                        }
                    }
                }
            }
            catch
            {
            }
            this.PosReadEnable(true);
        }

        /// <summary>
        /// ResetCompFalg is set only when the reset command succeeds.
        /// </summary>
        private void btnAlarmReset_Click(System.Object sender, System.EventArgs e)
        {
            if (this.ErrorReset())
            {
                this.ResetCompFalg = true;
            }
        }

        /// <summary>
        /// The button's colour serves as the connection flag. SystemColors.Control means offline,
        /// so the click connects; any other colour closes the port and restores Control.
        /// </summary>
        private void btnOnline_Click(System.Object sender, System.EventArgs e)
        {
            bool bLoopEnd = false;
            bool bCancel = false;
            if (this.btnOnline.BackColor == System.Drawing.SystemColors.Control)
            {
                // This loop keeps showing the port dialog until PortOpen succeeds or the user
                // cancels. bCancel marks a cancel, so no "cannot connect" message is shown for it.
                do
                {
                    if (!Common.g_Comm.PortOpen())
                    {
                        FrmSelectPort frmSelectPort = new FrmSelectPort();
                        if (frmSelectPort.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            if (frmSelectPort.comboPortNo.Items.Count > 0)
                            {
                                // The selected item's "COM" text is removed before parsing, so
                                // "COM5" becomes port 5. If parsing fails, TryParse stores 0. An
                                // OK with an empty list leaves the port number unchanged and tries
                                // PortOpen again.
                                string strPort = frmSelectPort.comboPortNo.Items[frmSelectPort.comboPortNo.SelectedIndex].ToString();
                                strPort = strPort.Replace("COM", "");
                                int.TryParse(strPort, out Common.g_SystemInfo.nPort);
                                Common.g_Comm.PortNo = Common.g_SystemInfo.nPort;
                            }
                        }
                        else
                        {
                            bCancel = true;
                            bLoopEnd = true;
                        }
                    }
                    else
                    {
                        bLoopEnd = true;
                    }
                }
                while (!bLoopEnd);
                if (Common.g_Comm.IsOpen)
                {
                    string strVersion = "";
                    bool bIsReady = false;
                    // The model check in GetVersionInfo and the starting-state query must both
                    // succeed. Then a marquee progress bar runs, text 3210 appears while the
                    // controller is not ready, and WaitStarting polls for up to 15000 ms.
                    if (this.GetVersionInfo(out strVersion) && this.GetStartingState(out bIsReady))
                    {
                        this.DispProgress(true, ProgressBarStyle.Marquee);
                        if (!bIsReady)
                        {
                            this.lblProgress.Text = Common.GetResourceStr(3210);
                        }
                        if (this.WaitStarting(15000))
                        {
                            bool bExist = false;
                            this.lblProgress.Text = Common.GetResourceStr(368);
                            FrmPosition positionFrm = this.GetPositionFrm(out bExist);
                            if (bExist)
                            {
                                bool bSame = true;
                                int nCtrlAxisNum = 1;
                                ArrayList arrCtrlDevice = new ArrayList();
                                if (this.ComparePcWithCtrl(out bSame, arrCtrlDevice, out nCtrlAxisNum) && !bSame)
                                {
                                    FrmOnlineSelDevice frmOnlineSelDevice = new FrmOnlineSelDevice();
                                    if (frmOnlineSelDevice.ShowDialog() == System.Windows.Forms.DialogResult.OK && frmOnlineSelDevice.rdoReadControl.Checked)
                                    {
                                        Common.g_AxisDataList = (ArrayList)arrCtrlDevice.Clone();
                                        Common.g_SystemInfo.nAxisNum = nCtrlAxisNum;
                                        int nAxisNameResId = 220;
                                        for (int i = 0; i < Common.g_SystemInfo.nAxisNum; i++)
                                        {
                                            Common.g_AxisNameList[i] = Common.GetResourceStr(nAxisNameResId) + ":" + ((Common.DeviceData)Common.g_AxisDataList[i]).strDeviceName;
                                            nAxisNameResId++;
                                        }
                                        positionFrm.UpdateDevice();
                                        positionFrm.UpdatePosData();
                                    }
                                }
                            }
                            // The button turns Pink here only after the wait succeeds.
                            // TimerPort_Tick also turns it Pink whenever the port is open.
                            this.btnOnline.BackColor = System.Drawing.Color.Pink;
                        }
                    }
                }
                else if (!bCancel)
                {
                    // Message 109 is shown only when the port stayed closed without the user
                    // cancelling the port dialog.
                    Common.DispMessage(109);
                }
                // The progress display is hidden whichever way the connect attempt ends.
                this.DispProgress(false);
                return;
            }
            Common.g_Comm.PortClose();
            this.btnOnline.BackColor = System.Drawing.SystemColors.Control;
        }

        private void btnCancel_Click(System.Object sender, System.EventArgs e)
        {
            this.m_evConnectCancel.Set();
        }

        /// <summary>
        /// Keeps the port indicator, the online/offline menu items and the button colour in step
        /// with Common.g_Comm.IsOpen. Each property is assigned only when it differs from the
        /// target.
        /// </summary>
        private void TimerPort_Tick(System.Object sender, System.EventArgs e)
        {
            if (Common.g_Comm.IsOpen)
            {
                if (!this.imgPortGreen.Visible)
                {
                    this.imgPortGreen.Visible = true;
                }
                if (this.mnuSettingOnline.Enabled)
                {
                    this.mnuSettingOnline.Enabled = false;
                }
                if (!this.mnuSettingOffline.Enabled)
                {
                    this.mnuSettingOffline.Enabled = true;
                }
                if (this.btnOnline.BackColor != System.Drawing.Color.Pink)
                {
                    this.btnOnline.BackColor = System.Drawing.Color.Pink;
                }
            }
            else
            {
                if (this.imgPortGreen.Visible)
                {
                    this.imgPortGreen.Visible = false;
                }
                if (!this.mnuSettingOnline.Enabled)
                {
                    this.mnuSettingOnline.Enabled = true;
                }
                if (this.mnuSettingOffline.Enabled)
                {
                    this.mnuSettingOffline.Enabled = false;
                }
                if (this.btnOnline.BackColor != System.Drawing.SystemColors.Control)
                {
                    this.btnOnline.BackColor = System.Drawing.SystemColors.Control;
                }
            }
            // Acts only on error text that is non-null, differs from m_strNowErr, contains "0%%"
            // and does not contain "0%%00". The port is then closed and the details are shown.
            // ErrData is then set to "", which no longer contains "0%%", so the next tick does not
            // show it again.
            if (Common.g_Comm.ErrData != null && this.m_strNowErr != Common.g_Comm.ErrData && Common.g_Comm.ErrData.IndexOf("0%%00") == -1 && Common.g_Comm.ErrData.IndexOf("0%%") >= 0)
            {
                Common.g_Comm.PortClose();
                this.DispErrContentsDetail(Common.g_Comm.ErrData);
                Common.g_Comm.ErrData = "";
            }
        }

        private void TimerMenu_Tick(System.Object sender, System.EventArgs e)
        {
            this.UpdateFileSaveMenu();
        }

        /// <summary>
        /// Probes the controller and reports whether it answered, reopening the port first if it is
        /// closed.
        /// </summary>
        public bool IsConnect()
        {
            CommProc commProc = null;
            bool result = false;
            bool lockTaken = false;
            bool resultWhenClosed;
            try
            {
                // Every communication method here locks Common.g_Comm so that commands and replies
                // from different callers do not interleave. lockTaken ensures the finally block
                // releases the lock only if it was acquired.
                Monitor.Enter(commProc = Common.g_Comm, ref lockTaken);
                // If the port is closed and cannot be reopened, false is returned without sending
                // anything.
                if (!Common.g_Comm.IsOpen && !Common.g_Comm.PortOpen())
                {
                    resultWhenClosed = result;
                }
                else
                {
                    string strRecvData = "";
                    // The probe uses a 50 ms timeout, which is restored to D_COMM_TIME_OUT_SHORT
                    // before returning. A failed probe closes the port, so IsOpen is false
                    // afterwards.
                    Common.g_Comm.Timeout = 50;
                    if (Common.g_Comm.StartSend("0RV\r\n", 11, out strRecvData))
                    {
                        result = true;
                    }
                    else
                    {
                        Common.g_Comm.PortClose();
                    }
                    Common.g_Comm.Timeout = Common.D_COMM_TIME_OUT_SHORT;
                    return result;
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(commProc);
                }
            }
            return resultWhenClosed;
        }

        /// <summary>
        /// Queries the controller's firmware version and accepts only the listed model codes.
        /// p_strVersion is "" unless a reply was parsed.
        /// </summary>
        public bool GetVersionInfo(out string p_strVersion)
        {
            CommProc commProc = null;
            bool result = false;
            p_strVersion = "";
            bool lockTaken = false;
            try
            {
                Monitor.Enter(commProc = Common.g_Comm, ref lockTaken);
                if (!Common.g_Comm.IsOpen && !Common.g_Comm.PortOpen())
                {
                    return result;
                }
                string strRecvData = "";
                Common.g_Comm.Timeout = Common.D_COMM_TIME_OUT_SHORT;
                // This failure handling is shared by the methods below. For COMERRCD, the error
                // contents and status text 415 are shown; for UNKNOWNCD, the unknown-error
                // contents are shown. Any other error shows the communication message and closes
                // the port; the first two keep it open.
                if (!Common.g_Comm.StartSend("0RV\r\n", 11, out strRecvData))
                {
                    if (Common.g_Comm.ErrNo == Common.D_COMMERR_COMERRCD)
                    {
                        this.DispErrContents(strRecvData);
                        this.lblStatus.Text = Common.GetResourceStr(415);
                    }
                    else if (Common.g_Comm.ErrNo == Common.D_COMMERR_UNKNOWNCD)
                    {
                        this.DispUnknownErrContents(strRecvData);
                    }
                    else
                    {
                        this.DispCommErrMsg();
                        Common.g_Comm.PortClose();
                    }
                }
                else
                {
                    string strVersion = "";
                    string strModel = "";
                    // The fields sit at fixed offsets: index 3 is the major digit, 4–5 the minor
                    // digits and 6–8 the model. A reply "xxx105B2M" gives version "1.05" and model
                    // "B2M".
                    strModel = strRecvData.Substring(6, 3);
                    strVersion = strVersion + strRecvData.Substring(3, 1) + ".";
                    strVersion += strRecvData.Substring(4, 2);
                    p_strVersion = strVersion;
                    // Any other model shows resources 124 and 125 and returns false, even though
                    // p_strVersion has already been set.
                    if (strModel.CompareTo("B1M") == 0 || strModel.CompareTo("B2M") == 0 || strModel.CompareTo("B3M") == 0 || strModel.CompareTo("B4M") == 0)
                    {
                        result = true;
                    }
                    else
                    {
                        string strMsg = "";
                        strMsg = strMsg + Common.GetResourceStr(124) + "\r\n";
                        strMsg += Common.GetResourceStr(125);
                        System.Windows.Forms.MessageBox.Show(strMsg, Application.ProductName);
                        result = false;
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(commProc);
                }
            }
            // Stale error contents are cleared only after a successful query, once the lock has
            // been released.
            if (result)
            {
                this.ClearErrContents();
            }
            return result;
        }

        /// <summary>
        /// Same query and checks as GetVersionInfo, but the output joins the version and the model
        /// code, for example "1.05B2M".
        /// </summary>
        public bool GetVersionInfoGetAxisNo(out string p_strVersionAxisNo)
        {
            CommProc commProc = null;
            bool result = false;
            p_strVersionAxisNo = "";
            bool lockTaken = false;
            try
            {
                Monitor.Enter(commProc = Common.g_Comm, ref lockTaken);
                if (!Common.g_Comm.IsOpen && !Common.g_Comm.PortOpen())
                {
                    return result;
                }
                string strRecvData = "";
                Common.g_Comm.Timeout = Common.D_COMM_TIME_OUT_SHORT;
                if (!Common.g_Comm.StartSend("0RV\r\n", 11, out strRecvData))
                {
                    if (Common.g_Comm.ErrNo == Common.D_COMMERR_COMERRCD)
                    {
                        this.DispErrContents(strRecvData);
                        this.lblStatus.Text = Common.GetResourceStr(415);
                    }
                    else if (Common.g_Comm.ErrNo == Common.D_COMMERR_UNKNOWNCD)
                    {
                        this.DispUnknownErrContents(strRecvData);
                    }
                    else
                    {
                        this.DispCommErrMsg();
                        Common.g_Comm.PortClose();
                    }
                }
                else
                {
                    string strVersion = "";
                    string strModel = "";
                    strModel = strRecvData.Substring(6, 3);
                    strVersion = strVersion + strRecvData.Substring(3, 1) + ".";
                    strVersion += strRecvData.Substring(4, 2);
                    p_strVersionAxisNo = strVersion + strModel;
                    if (strModel.CompareTo("B1M") == 0 || strModel.CompareTo("B2M") == 0 || strModel.CompareTo("B3M") == 0 || strModel.CompareTo("B4M") == 0)
                    {
                        result = true;
                    }
                    else
                    {
                        string strMsg = "";
                        strMsg = strMsg + Common.GetResourceStr(124) + "\r\n";
                        strMsg += Common.GetResourceStr(125);
                        System.Windows.Forms.MessageBox.Show(strMsg, Application.ProductName);
                        result = false;
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(commProc);
                }
            }
            if (result)
            {
                this.ClearErrContents();
            }
            return result;
        }

        /// <summary>
        /// Queries each axis in turn and appends its version to p_arrAxisVersion in axis order.
        /// With p_nAxisNum 0 the loop never runs and false is returned.
        /// </summary>
        public bool GetAxisVersionInfo(int p_nAxisNum, ArrayList p_arrAxisVersion)
        {
            CommProc commProc = null;
            bool result = false;
            bool lockTaken = false;
            try
            {
                Monitor.Enter(commProc = Common.g_Comm, ref lockTaken);
                if (!Common.g_Comm.IsOpen && !Common.g_Comm.PortOpen())
                {
                    return result;
                }
                Common.g_Comm.Timeout = Common.D_COMM_TIME_OUT_SHORT;
                int i = 0;
                while (i < p_nAxisNum)
                {
                    string strRecvData = "";
                    // Axis commands carry the 1-based axis number ("0RV1", "0RV2", ...). That
                    // extra character shifts each reply field one place right: major at 4, minor
                    // at 5–6, model at 7–9. i advances only on an accepted reply, and any failure
                    // ends the loop.
                    if (!Common.g_Comm.StartSend("0RV" + (i + 1).ToString() + "\r\n", 12, out strRecvData))
                    {
                        if (Common.g_Comm.ErrNo == Common.D_COMMERR_COMERRCD)
                        {
                            this.DispErrContents(strRecvData);
                            this.lblStatus.Text = Common.GetResourceStr(415);
                            break;
                        }
                        if (Common.g_Comm.ErrNo == Common.D_COMMERR_UNKNOWNCD)
                        {
                            this.DispUnknownErrContents(strRecvData);
                            break;
                        }
                        this.DispCommErrMsg();
                        Common.g_Comm.PortClose();
                        break;
                    }
                    else
                    {
                        string strVersion = "";
                        string strModel = "";
                        strModel = strRecvData.Substring(7, 3);
                        strVersion = strVersion + strRecvData.Substring(4, 1) + ".";
                        strVersion += strRecvData.Substring(5, 2);
                        // Only model code "B4R" is accepted per axis; any other code shows
                        // resources 124 and 125 and stops with false.
                        if (strModel.CompareTo("B4R") == 0)
                        {
                            result = true;
                            p_arrAxisVersion.Add(strVersion);
                            i++;
                        }
                        else
                        {
                            string strMsg = "";
                            strMsg = strMsg + Common.GetResourceStr(124) + "\r\n";
                            strMsg += Common.GetResourceStr(125);
                            System.Windows.Forms.MessageBox.Show(strMsg, Application.ProductName);
                            result = false;
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(commProc);
                }
            }
            if (result)
            {
                this.ClearErrContents();
            }
            return result;
        }

        /// <summary>
        /// Reads the controller's enabled axis count. p_nAxisNum defaults to 1 and keeps that value
        /// if the port cannot be opened or the send fails.
        /// </summary>
        public bool GetCtrlEnableAxisNum(out int p_nAxisNum)
        {
            CommProc commProc = null;
            bool result = false;
            p_nAxisNum = 1;
            bool lockTaken = false;
            try
            {
                Monitor.Enter(commProc = Common.g_Comm, ref lockTaken);
                if (!Common.g_Comm.IsOpen && !Common.g_Comm.PortOpen())
                {
                    return result;
                }
                string strRecvData = "";
                Common.g_Comm.Timeout = Common.D_COMM_TIME_OUT_SHORT;
                if (!Common.g_Comm.StartSend("0RV\r\n", 11, out strRecvData))
                {
                    if (Common.g_Comm.ErrNo == Common.D_COMMERR_COMERRCD)
                    {
                        this.DispErrContents(strRecvData);
                        this.lblStatus.Text = Common.GetResourceStr(415);
                    }
                    else if (Common.g_Comm.ErrNo == Common.D_COMMERR_UNKNOWNCD)
                    {
                        this.DispUnknownErrContents(strRecvData);
                    }
                    else
                    {
                        this.DispCommErrMsg();
                        Common.g_Comm.PortClose();
                    }
                }
                else
                {
                    // The single character at index 7 is read as hexadecimal, so "3" gives 3 and
                    // "A" gives 10. If it cannot be parsed, TryParse stores 0 and the method still
                    // returns true.
                    int.TryParse(strRecvData.Substring(7, 1), System.Globalization.NumberStyles.HexNumber, null, out p_nAxisNum);
                    result = true;
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(commProc);
                }
            }
            if (result)
            {
                this.ClearErrContents();
            }
            return result;
        }

        /// <summary>
        /// Sends the reset command; success depends only on StartSend returning true, and the reply
        /// is not inspected.
        /// </summary>
        public bool ErrorReset()
        {
            CommProc commProc = null;
            bool result = false;
            bool lockTaken = false;
            try
            {
                Monitor.Enter(commProc = Common.g_Comm, ref lockTaken);
                if (!Common.g_Comm.IsOpen && !Common.g_Comm.PortOpen())
                {
                    return result;
                }
                string strRecvData = "";
                Common.g_Comm.Timeout = Common.D_COMM_TIME_OUT_SHORT;
                if (!Common.g_Comm.StartSend("0AR\r\n", 5, out strRecvData))
                {
                    if (Common.g_Comm.ErrNo == Common.D_COMMERR_COMERRCD)
                    {
                        this.DispErrContents(strRecvData);
                        this.lblStatus.Text = Common.GetResourceStr(415);
                    }
                    else if (Common.g_Comm.ErrNo == Common.D_COMMERR_UNKNOWNCD)
                    {
                        this.DispUnknownErrContents(strRecvData);
                    }
                    else
                    {
                        this.DispCommErrMsg();
                        Common.g_Comm.PortClose();
                    }
                }
                else
                {
                    result = true;
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(commProc);
                }
            }
            if (result)
            {
                this.ClearErrContents();
            }
            return result;
        }

        /// <summary>
        /// Polls GetStartingState until the controller reports ready, the query fails or p_nTimeOut
        /// milliseconds pass. It returns true only in the ready case.
        /// </summary>
        public bool WaitStarting(int p_nTimeOut)
        {
            bool result = false;
            bool p_bIsReady = false;
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Reset();
            stopwatch.Start();
            do
            {
                // A failed query ends the wait at once with false; GetStartingState has already
                // shown its own error.
                if (!this.GetStartingState(out p_bIsReady))
                {
                    break;
                }
                if (p_bIsReady)
                {
                    result = true;
                }
                // The timeout is checked only while not ready, and message 3211 is shown when it
                // expires. With 15000 the loop gives up after about 15 seconds of not-ready
                // replies.
                if (!p_bIsReady && (double)p_nTimeOut < stopwatch.Elapsed.TotalMilliseconds)
                {
                    Common.DispMessage(3211);
                    break;
                }
                // There is no sleep between queries; DoEvents lets the window process messages
                // while this loop runs on the UI thread.
                Application.DoEvents();
            }
            while (!p_bIsReady);
            return result;
        }

        /// <summary>
        /// Asks the controller whether it has finished starting. The return value says whether the
        /// query worked; p_bIsReady says whether the controller is ready.
        /// </summary>
        public bool GetStartingState(out bool p_bIsReady)
        {
            CommProc commProc = null;
            bool result = false;
            p_bIsReady = false;
            bool lockTaken = false;
            try
            {
                Monitor.Enter(commProc = Common.g_Comm, ref lockTaken);
                if (!Common.g_Comm.IsOpen && !Common.g_Comm.PortOpen())
                {
                    return result;
                }
                string strRecvData = "";
                Common.g_Comm.Timeout = Common.D_COMM_TIME_OUT_SHORT;
                if (!Common.g_Comm.StartSend("0RW\r\n", 6, out strRecvData))
                {
                    // Unlike the other queries, a COMERRCD failure here does not change lblStatus.
                    if (Common.g_Comm.ErrNo == Common.D_COMMERR_COMERRCD)
                    {
                        this.DispErrContents(strRecvData);
                    }
                    else if (Common.g_Comm.ErrNo == Common.D_COMMERR_UNKNOWNCD)
                    {
                        this.DispUnknownErrContents(strRecvData);
                    }
                    else
                    {
                        this.DispCommErrMsg();
                        Common.g_Comm.PortClose();
                    }
                }
                else
                {
                    // Ready means the character at index 3 is "1". Any other character is reported
                    // as not ready, while the method still returns true.
                    p_bIsReady = (strRecvData.Substring(3, 1) == "1");
                    result = true;
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(commProc);
                }
            }
            if (result)
            {
                this.ClearErrContents();
            }
            return result;
        }

        /// <summary>
        /// Reports whether any axis is moving. p_bMove starts true, so a failed query leaves the
        /// caller seeing the axes as moving.
        /// </summary>
        public bool IsAxisMove(int p_nAxisNum, out bool p_bMove)
        {
            CommProc commProc = null;
            bool result = false;
            p_bMove = true;
            bool lockTaken = false;
            try
            {
                Monitor.Enter(commProc = Common.g_Comm, ref lockTaken);
                if (!Common.g_Comm.IsOpen && !Common.g_Comm.PortOpen())
                {
                    return result;
                }
                string strRecvData = "";
                // This query uses the longer D_COMM_TIME_OUT and sleeps D_COMM_DELAY before
                // sending, while still holding the lock on Common.g_Comm.
                Common.g_Comm.Timeout = Common.D_COMM_TIME_OUT;
                Thread.Sleep(Common.D_COMM_DELAY);
                if (!Common.g_Comm.StartSend("0RA\r\n", 6, out strRecvData))
                {
                    Console.WriteLine(strRecvData.ToString());
                    if (Common.g_Comm.ErrNo == Common.D_COMMERR_COMERRCD)
                    {
                        this.DispErrContents(strRecvData);
                        this.lblStatus.Text = Common.GetResourceStr(415);
                    }
                    else if (Common.g_Comm.ErrNo == Common.D_COMMERR_UNKNOWNCD)
                    {
                        this.DispUnknownErrContents(strRecvData);
                    }
                    else
                    {
                        this.DispCommErrMsg();
                        Common.g_Comm.PortClose();
                    }
                }
                else
                {
                    string strMoveState = strRecvData.Substring(3, 1);
                    // Axes count as stopped when the character at index 3 equals the axis count as
                    // text, or is "F". With p_nAxisNum 2, a "2" or "F" means stopped; anything
                    // else means moving.
                    if (strMoveState == p_nAxisNum.ToString() || strMoveState == "F")
                    {
                        p_bMove = false;
                    }
                    result = true;
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(commProc);
                }
            }
            // Error contents are cleared only on success, but Common.bMoveflg is reset to false
            // whatever the outcome.
            if (result)
            {
                this.ClearErrContents();
                Common.bMoveflg = false;
            }
            Common.bMoveflg = false;
            return result;
        }
    }
}
