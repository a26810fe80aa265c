namespace XA_PB4
{
    using C1.Win.C1FlexGrid;
    using System;
    using System.Collections;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;

    public partial class FrmParameter : System.Windows.Forms.Form
    {
        public bool SetParamToDeviceData(Common.Parameter p_Param, System.Collections.ArrayList p_arrAxisData, out int p_nAxisNum)
        {
            bool flag = false;
            p_nAxisNum = 0;
            // Pairs entries by index and stops at the shorter list. The result reflects the last
            // axis handled, so it is false when no string has the expected length.
            for (int i = 0; (i < p_Param.arrDetail.Count) && (i < p_arrAxisData.Count); i++)
            {
                Common.DetailParam param = (Common.DetailParam) p_Param.arrDetail[i];
                Common.DeviceData data = (Common.DeviceData) p_arrAxisData[i];
                // Every paired entry is cleared, including axes skipped for a wrong-length string,
                // so those stay empty.
                data.Clear();
                if (param.strAxisActuator.Length == Common.D_PARAM_DEVICE_STR_LEN)
                {
                    // The 7-character code is split 4 + 3 here. Example: "SSSSNNN" with nPgFunc 1
                    // and nWideSlider 1 gives "XA-SSSS-NNNEW"; with both 0 it gives
                    // "XA-SSSS-NNN_". Substring needs at least 7 characters.
                    string p_strName = "XA-" + param.strAxisActuator.Substring(0, 4) + "-" + param.strAxisActuator.Substring(4, 3);
                    if (param.nPgFunc == 1L)
                    {
                        p_strName = p_strName + "E";
                    }
                    else
                    {
                        p_strName = p_strName + "_";
                    }
                    if (param.nWideSlider == 1L)
                    {
                        p_strName = p_strName + "W";
                    }
                    if (this.m_pParent.SetDeviceData(p_strName, data))
                    {
                        data.nAxisIdx = i;
                        data.strDeviceName = p_strName;
                        data.nDevLead = (int) param.nAxisLead;
                        data.nDevPPR = (int) param.nAxisPulse;
                        data.nWithPG = (int) param.nPgFunc;
                        data.nWideSlider = (int) param.nWideSlider;
                        p_nAxisNum++;
                        flag = true;
                    }
                    else
                    {
                        // Stops at the first name SetDeviceData rejects. Axes already filled keep
                        // their data, and p_nAxisNum holds how many succeeded.
                        flag = false;
                        break;
                    }
                }
            }
            // When no axis was set up, 4 is returned as the axis count even though the result is
            // false.
            if (p_nAxisNum == 0)
            {
                p_nAxisNum = 4;
            }
            return flag;
        }

        public bool ReadParamFile(Common.Parameter p_Param)
        {
            bool flag = false;
            OpenFileDialog dialog = new OpenFileDialog {
                Title = Common.GetResourceStr(0x2b6),
                Filter = Common.GetResourceStr(0x733),
                InitialDirectory = "",
                DefaultExt = "pmt"
            };
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                flag = this.ReadParamFile(dialog.FileName, p_Param);
            }
            return flag;
        }

        public bool ReadParamFile(string p_strFileName, Common.Parameter p_Param)
        {
            bool flag = false;
            string str = "";
            string[] strArray = new string[0x100];
            int index = 0;
            bool flag2 = false;
            string kindName = "";
            // The list is rebuilt with D_MAX_AXIS_NUM defaults before the file check. A missing
            // file therefore returns false with p_Param reset.
            p_Param.arrDetail.Clear();
            for (index = 0; index < Common.D_MAX_AXIS_NUM; index++)
            {
                p_Param.arrDetail.Add(new Common.DetailParam());
            }
            if (File.Exists(p_strFileName))
            {
                // The file is read as Shift_JIS to match the encoding SaveParamData writes.
                StreamReader reader = new StreamReader(p_strFileName, System.Text.Encoding.GetEncoding("shift_jis"));
                try
                {
                    int num4;
                    Common.DetailParam param;
                    Common.DetailParam param2;
                    Common.DetailParam param3;
                    string str4;
                    string str5;
                    string strPmtFile;
                    Common.DetailParam param4;
                    Common.DetailParam param5;
                    Common.DetailParam param6;
                    long num5;
                    if (reader.Peek() < 0)
                    {
                        MessageBox.Show(Common.GetResourceStr(0x16) + "\r\n" + Common.GetResourceStr(20), Application.ProductName);
                        reader.Close();
                        return flag;
                    }
                    // A line ending early makes strArray[1] out of range, and end of file makes
                    // ReadLine return null. Both throw into the catch, so a truncated file fails
                    // as a whole while p_Param keeps what was read so far.
                    str = reader.ReadLine().Replace("\"", "");
                    strArray = str.Split(new char[] { ',' });
                    // The first line must name this controller kind and the PRM type, or the load
                    // is refused.
                    if ((strArray[0] != Common.D_KIND_NAME) || (strArray[1] != "PRM"))
                    {
                        MessageBox.Show(Common.GetResourceStr(0x16) + "\r\n" + Common.GetResourceStr(20), Application.ProductName);
                        reader.Close();
                        return flag;
                    }
                    if (strArray[0] != Common.D_KIND_NAME)
                    {
                        DialogResult result = Common.DispMessage(800, MessageBoxButtons.OKCancel);
                        if (result == DialogResult.OK)
                        {
                            flag2 = true;
                            kindName = strArray[0];
                        }
                        else
                        {
                            return flag;
                        }
                    }
                    // Reads past the count line and the HOME section header; the third read is the
                    // first HOME data row.
                    str = reader.ReadLine().Replace("\"", "");
                    str = reader.ReadLine().Replace("\"", "");
                    str = reader.ReadLine().Replace("\"", "");
                    strArray = str.Split(new char[] { ',' });
                    for (index = 0; index < p_Param.arrDetail.Count; index++)
                    {
                        param = (Common.DetailParam) p_Param.arrDetail[index];
                        // Each data row carries one column per axis. A row with fewer fields
                        // throws, and a field that fails to parse leaves the value 0.
                        long.TryParse(strArray[index], out param.nHomeOffset);
                    }
                    str = reader.ReadLine().Replace("\"", "");
                    strArray = str.Split(new char[] { ',' });
                    for (index = 0; index < p_Param.arrDetail.Count; index++)
                    {
                        param2 = (Common.DetailParam) p_Param.arrDetail[index];
                        long.TryParse(strArray[index], out param2.nHomePush);
                    }
                    str = reader.ReadLine().Replace("\"", "");
                    strArray = str.Split(new char[] { ',' });
                    for (index = 0; index < p_Param.arrDetail.Count; index++)
                    {
                        param3 = (Common.DetailParam) p_Param.arrDetail[index];
                        long.TryParse(strArray[index], out param3.nHomeVel);
                    }
                    str = reader.ReadLine().Replace("\"", "");
                    strArray = str.Split(new char[] { ',' });
                    for (index = 0; index < p_Param.arrDetail.Count; index++)
                    {
                        param4 = (Common.DetailParam) p_Param.arrDetail[index];
                        long.TryParse(strArray[index], out param4.nHomeOfsVel);
                    }
                    str = reader.ReadLine().Replace("\"", "");
                    strArray = str.Split(new char[] { ',' });
                    for (index = 0; index < p_Param.arrDetail.Count; index++)
                    {
                        param5 = (Common.DetailParam) p_Param.arrDetail[index];
                        long.TryParse(strArray[index], out param5.nHomePushVel);
                    }
                    str = reader.ReadLine().Replace("\"", "");
                    strArray = str.Split(new char[] { ',' });
                    for (index = 0; index < p_Param.arrDetail.Count; index++)
                    {
                        param6 = (Common.DetailParam) p_Param.arrDetail[index];
                        long.TryParse(strArray[index], out param6.nHomeSeq);
                    }
                    str = reader.ReadLine().Replace("\"", "");
                    str = reader.ReadLine().Replace("\"", "");
                    strArray = str.Split(new char[] { ',' });
                    for (index = 0; index < p_Param.arrDetail.Count; index++)
                    {
                        Common.DetailParam param7 = (Common.DetailParam) p_Param.arrDetail[index];
                        long.TryParse(strArray[index], out param7.nAxisStroke);
                    }
                    str = reader.ReadLine().Replace("\"", "");
                    strArray = str.Split(new char[] { ',' });
                    for (index = 0; index < p_Param.arrDetail.Count; index++)
                    {
                        Common.DetailParam param8 = (Common.DetailParam) p_Param.arrDetail[index];
                        long.TryParse(strArray[index], out param8.nAxisLead);
                    }
                    str = reader.ReadLine().Replace("\"", "");
                    strArray = str.Split(new char[] { ',' });
                    for (index = 0; index < p_Param.arrDetail.Count; index++)
                    {
                        Common.DetailParam param9 = (Common.DetailParam) p_Param.arrDetail[index];
                        long.TryParse(strArray[index], out param9.nAxisPulse);
                    }
                    str = reader.ReadLine().Replace("\"", "");
                    strArray = str.Split(new char[] { ',' });
                    for (index = 0; index < p_Param.arrDetail.Count; index++)
                    {
                        Common.DetailParam param10 = (Common.DetailParam) p_Param.arrDetail[index];
                        long.TryParse(strArray[index], out param10.nAxisJogVel);
                    }
                    str = reader.ReadLine().Replace("\"", "");
                    strArray = str.Split(new char[] { ',' });
                    for (index = 0; index < p_Param.arrDetail.Count; index++)
                    {
                        Common.DetailParam param11 = (Common.DetailParam) p_Param.arrDetail[index];
                        long.TryParse(strArray[index], out param11.nAxisAutoDrv);
                    }
                    str = reader.ReadLine().Replace("\"", "");
                    strArray = str.Split(new char[] { ',' });
                    for (index = 0; index < p_Param.arrDetail.Count; index++)
                    {
                        Common.DetailParam param12 = (Common.DetailParam) p_Param.arrDetail[index];
                        // The value read from the file is discarded; it is always 0 after loading,
                        // matching the constant 0 column SaveParamData writes.
                        long.TryParse(strArray[index], out param12.nAxisMaOrXa);
                        param12.nAxisMaOrXa = 0L;
                    }
                    str = reader.ReadLine().Replace("\"", "");
                    strArray = str.Split(new char[] { ',' });
                    for (index = 0; index < p_Param.arrDetail.Count; index++)
                    {
                        Common.DetailParam param13 = (Common.DetailParam) p_Param.arrDetail[index];
                        // Only a string of exactly D_PARAM_DEVICE_STR_LEN characters is decoded,
                        // and "0" marks an unused axis. Anything else stops the load with false;
                        // the finally block still closes the reader.
                        if (strArray[index].Length == Common.D_PARAM_DEVICE_STR_LEN)
                        {
                            param13.strAxisActuator = strArray[index];
                            // Fixed-width layout: 3 characters of size, 1 of speed, 3 digits of
                            // stroke. The size index is resolved first because the speed and
                            // stroke lookups both take it. Non-digit stroke text makes
                            // Convert.ToInt32 throw, which ends in the generic error below.
                            str4 = strArray[index].Substring(0, 3);
                            str5 = strArray[index].Substring(3, 1);
                            num4 = Convert.ToInt32(strArray[index].Substring(4, 3));
                            strPmtFile = "";
                            param13.nActuatorSize = this.m_pParent.SizeStrToSizeIdx(str4);
                            param13.nActuatorSpeed = this.m_pParent.ReverseSpeedValue(param13.nActuatorSize, str5, out strPmtFile);
                            param13.nActuatorStroke = this.m_pParent.StrokeStrToStrokeIdx(param13.nActuatorSize, param13.nActuatorSpeed, num4);
                        }
                        else if (strArray[index] != "0")
                        {
                            MessageBox.Show(Common.GetResourceStr(700), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return flag;
                        }
                    }
                    str = reader.ReadLine().Replace("\"", "");
                    str = reader.ReadLine().Replace("\"", "");
                    strArray = str.Split(new char[] { ',' });
                    for (index = 0; index < p_Param.arrDetail.Count; index++)
                    {
                        Common.DetailParam param14 = (Common.DetailParam) p_Param.arrDetail[index];
                        long.TryParse(strArray[index], out param14.nPgFunc);
                    }
                    str = reader.ReadLine().Replace("\"", "");
                    strArray = str.Split(new char[] { ',' });
                    for (index = 0; index < p_Param.arrDetail.Count; index++)
                    {
                        Common.DetailParam param15 = (Common.DetailParam) p_Param.arrDetail[index];
                        long.TryParse(strArray[index], out param15.nPgAlarm);
                    }
                    // Reads past the ETC header and the seven constant rows. Those rows are not
                    // dereferenced, so Replace is not needed on them.
                    str = reader.ReadLine().Replace("\"", "");
                    str = reader.ReadLine();
                    str = reader.ReadLine();
                    str = reader.ReadLine();
                    str = reader.ReadLine();
                    str = reader.ReadLine();
                    str = reader.ReadLine();
                    str = reader.ReadLine();
                    str = reader.ReadLine().Replace("\"", "");
                    strArray = str.Split(new char[] { ',' });
                    for (index = 0; index < p_Param.arrDetail.Count; index++)
                    {
                        Common.DetailParam param16 = (Common.DetailParam) p_Param.arrDetail[index];
                        long.TryParse(strArray[index], out param16.nInpWid);
                    }
                    // Reads past the hold-time row and the SPECIAL header, so nHoldTime is not
                    // restored from the file.
                    str = reader.ReadLine().Replace("\"", "");
                    str = reader.ReadLine().Replace("\"", "");
                    if (flag2)
                    {
                        str = reader.ReadLine().Replace("\"", "");
                    }
                    str = reader.ReadLine().Replace("\"", "");
                    strArray = str.Split(new char[] { ',' });
                    num5 = 0L;
                    long.TryParse(strArray[0], out num5);
                    p_Param.nAxis = Common.D_MAX_AXIS_NUM;
                    // Bit i of the mask marks axis i as in use. Every axis whose bit is clear is
                    // reset to a fresh DetailParam and dropped from nAxis, so nAxis counts set
                    // bits rather than the highest axis. Example with D_MAX_AXIS_NUM 4: mask 5
                    // keeps axes 0 and 2, resets 1 and 3, and leaves nAxis 2. Bits at or above
                    // D_MAX_AXIS_NUM are ignored.
                    for (index = Common.D_MAX_AXIS_NUM - 1; 0 <= index; index--)
                    {
                        if ((num5 & (((long) 1) << index)) == 0L)
                        {
                            p_Param.arrDetail[index] = new Common.DetailParam();
                            p_Param.nAxis--;
                        }
                    }
                    if (!flag2)
                    {
                        // Rows follow the SPECIAL order SaveParamData writes: home output, a
                        // constant row, PG timer, LS timer, soft limit, then five single-value
                        // settings. Single-value rows are written once per column, but only the
                        // first field is read.
                        str = reader.ReadLine().Replace("\"", "");
                        strArray = str.Split(new char[] { ',' });
                        long.TryParse(strArray[0], out p_Param.nHomeOut);
                        str = reader.ReadLine().Replace("\"", "");
                        str = reader.ReadLine().Replace("\"", "");
                        strArray = str.Split(new char[] { ',' });
                        for (index = 0; index < p_Param.arrDetail.Count; index++)
                        {
                            Common.DetailParam param17 = (Common.DetailParam) p_Param.arrDetail[index];
                            long.TryParse(strArray[index], out param17.nPgTimer);
                        }
                        str = reader.ReadLine().Replace("\"", "");
                        strArray = str.Split(new char[] { ',' });
                        for (index = 0; index < p_Param.arrDetail.Count; index++)
                        {
                            Common.DetailParam param18 = (Common.DetailParam) p_Param.arrDetail[index];
                            long.TryParse(strArray[index], out param18.nLsTimer);
                        }
                        str = reader.ReadLine().Replace("\"", "");
                        strArray = str.Split(new char[] { ',' });
                        for (index = 0; index < p_Param.arrDetail.Count; index++)
                        {
                            Common.DetailParam param19 = (Common.DetailParam) p_Param.arrDetail[index];
                            long.TryParse(strArray[index], out param19.nSoftLimit);
                        }
                        str = reader.ReadLine().Replace("\"", "");
                        strArray = str.Split(new char[] { ',' });
                        long.TryParse(strArray[0], out p_Param.nEMGLogic);
                        str = reader.ReadLine().Replace("\"", "");
                        strArray = str.Split(new char[] { ',' });
                        long.TryParse(strArray[0], out p_Param.nNoMoveErr);
                        str = reader.ReadLine().Replace("\"", "");
                        strArray = str.Split(new char[] { ',' });
                        long.TryParse(strArray[0], out p_Param.nHomeUnCompErr);
                        str = reader.ReadLine().Replace("\"", "");
                        strArray = str.Split(new char[] { ',' });
                        long.TryParse(strArray[0], out p_Param.nOutMode);
                        str = reader.ReadLine().Replace("\"", "");
                        strArray = str.Split(new char[] { ',' });
                        long.TryParse(strArray[0], out p_Param.nAutoHome);
                    }
                    else
                    {
                        str = reader.ReadLine().Replace("\"", "");
                        str = reader.ReadLine().Replace("\"", "");
                        strArray = str.Split(new char[] { ',' });
                        for (index = 0; index < p_Param.arrDetail.Count; index++)
                        {
                            Common.DetailParam param20 = (Common.DetailParam) p_Param.arrDetail[index];
                            long.TryParse(strArray[index], out param20.nPgTimer);
                        }
                        str = reader.ReadLine().Replace("\"", "");
                        strArray = str.Split(new char[] { ',' });
                        for (index = 0; index < p_Param.arrDetail.Count; index++)
                        {
                            Common.DetailParam param21 = (Common.DetailParam) p_Param.arrDetail[index];
                            long.TryParse(strArray[index], out param21.nLsTimer);
                        }
                        str = reader.ReadLine().Replace("\"", "");
                        str = reader.ReadLine().Replace("\"", "");
                        strArray = str.Split(new char[] { ',' });
                        long.TryParse(strArray[0], out p_Param.nEMGLogic);
                        str = reader.ReadLine().Replace("\"", "");
                        str = reader.ReadLine().Replace("\"", "");
                        str = reader.ReadLine().Replace("\"", "");
                    }
                    if ((kindName != Common.D_OLD_KIND_NAME1) && (kindName != Common.D_OLD_KIND_NAME2))
                    {
                        // Reads past the AXIS_EX header.
                        str = reader.ReadLine().Replace("\"", "");
                        str = reader.ReadLine().Replace("\"", "");
                        strArray = str.Split(new char[] { ',' });
                        for (index = 0; index < p_Param.arrDetail.Count; index++)
                        {
                            Common.DetailParam param22 = (Common.DetailParam) p_Param.arrDetail[index];
                            long.TryParse(strArray[index], out param22.nWideSlider);
                        }
                        if (!flag2)
                        {
                            // Reads past the AXIS_NAME header; the next line holds the names or
                            // "NoName".
                            str = reader.ReadLine().Replace("\"", "");
                            str = reader.ReadLine().Replace("\"", "");
                            // The axis-name list is global, so loading a file changes names for
                            // the whole program. Fewer fields than g_SystemInfo.nAxisNum throws
                            // into the catch.
                            if (str == "NoName")
                            {
                                Common.D_AXISNAME_CHANGE = false;
                            }
                            else
                            {
                                strArray = str.Split(new char[] { ',' });
                                for (num4 = 0; num4 < Common.g_SystemInfo.nAxisNum; num4++)
                                {
                                    Common.g_AxisNameList[num4] = strArray[num4];
                                }
                                Common.D_AXISNAME_CHANGE = true;
                            }
                        }
                    }
                    // Success is reported only after every section has been read.
                    flag = true;
                }
                catch
                {
                    MessageBox.Show(Common.GetResourceStr(0x16) + "\r\n" + Common.GetResourceStr(20), Application.ProductName);
                    flag = false;
                }
                finally
                {
                    reader.Close();
                }
            }
            return flag;
        }

        public bool SaveParamData(Common.Parameter p_Param)
        {
            bool flag = false;
            string p_strFileName = "";
            SaveFileDialog dialog = new SaveFileDialog {
                Title = Common.GetResourceStr(11),
                Filter = Common.GetResourceStr(0x733),
                FileName = Common.GetResourceStr(12),
                InitialDirectory = "",
                DefaultExt = "pmt"
            };
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                p_strFileName = dialog.FileName;
            }
            else
            {
                // A cancelled dialog leaves the disk untouched and returns false.
                return flag;
            }
            // false overwrites any existing file.
            StreamWriter writer = new StreamWriter(p_strFileName, false, System.Text.Encoding.GetEncoding("shift_jis"));
            try
            {
                string str = "";
                string str2 = "";
                string str3 = "";
                string str4 = "";
                string str5 = "";
                string str6 = "";
                string str7 = "";
                string str8 = "";
                string str9 = "";
                string str10 = "";
                string str11 = "";
                string str12 = "";
                string str13 = "";
                string str14 = "";
                string str15 = "";
                string str16 = "";
                string str17 = "";
                string str18 = "";
                string str19 = "";
                string str20 = "";
                string str21 = "";
                string str22 = "";
                string str23 = "";
                string str24 = "";
                string str25 = "";
                string str26 = "";
                string str27 = "";
                string str28 = "";
                string str29 = "";
                // Always writes four columns, matching the ",4" in each section header. Columns at
                // or past nAxis come from a default DetailParam, so their actuator is written as
                // "0", which the loader accepts as unused.
                for (int i = 0; i < 4; i++)
                {
                    Common.DetailParam param;
                    int num3;
                    int num4;
                    if ((i < p_Param.nAxis) && (i < p_Param.arrDetail.Count))
                    {
                        param = (Common.DetailParam) p_Param.arrDetail[i];
                    }
                    else
                    {
                        param = new Common.DetailParam();
                    }
                    // The lookup runs for unused columns too, using the default DetailParam
                    // indices, so the device lists must contain them. An out-of-range index throws
                    // into the catch, which may leave a partly written file.
                    Common.DeviceSize size = (Common.DeviceSize) Common.g_arrDeviceList[param.nActuatorSize];
                    Common.DeviceSpeed speed = (Common.DeviceSpeed) size.arrSpeedList[param.nActuatorSpeed];
                    Common.DeviceDetail detail = (Common.DeviceDetail) speed.arrDetailList[param.nActuatorStroke];
                    str = str + param.nHomeOffset.ToString() + ",";
                    str2 = str2 + param.nHomePush.ToString() + ",";
                    str3 = str3 + param.nHomeVel.ToString() + ",";
                    str4 = str4 + param.nHomeOfsVel.ToString() + ",";
                    str5 = str5 + param.nHomePushVel.ToString() + ",";
                    str6 = str6 + param.nHomeSeq.ToString() + ",";
                    str7 = str7 + param.nAxisStroke.ToString() + ",";
                    str8 = str8 + param.nAxisLead.ToString() + ",";
                    str9 = str9 + param.nAxisPulse.ToString() + ",";
                    str10 = str10 + param.nAxisJogVel.ToString() + ",";
                    str11 = str11 + param.nAxisAutoDrv.ToString() + ",";
                    // Always 0, mirroring the loader forcing nAxisMaOrXa to 0.
                    str12 = str12 + "0,";
                    str14 = str14 + param.nWideSlider.ToString() + ",";
                    if (Common.D_AXISNAME_CHANGE)
                    {
                        // Names are written quoted and comma-separated. The loader strips every
                        // quote and splits on commas, so a name containing either character will
                        // not read back as written.
                        str15 = str15 + "\"" + Common.g_AxisNameList[i] + "\",";
                    }
                    else
                    {
                        // This assigns rather than appends, so the whole row ends up as the single
                        // token the loader compares with "NoName".
                        str15 = "NoName,";
                    }
                    if (i < p_Param.nAxis)
                    {
                        // The stroke is zero-padded to three digits (5 becomes "005") so the
                        // loader can read it at a fixed offset of 4.
                        str13 = str13 + "\"" + size.strSize + speed.strSpeed + detail.nStroke.ToString("000") + "\",";
                    }
                    else
                    {
                        str13 = str13 + "0,";
                    }
                    str16 = str16 + param.nPgFunc.ToString() + ",";
                    str17 = str17 + param.nPgAlarm.ToString() + ",";
                    str18 = str18 + param.nInpWid.ToString() + ",";
                    str19 = str19 + param.nHoldTime.ToString() + ",";
                    str21 = str21 + param.nPgTimer.ToString() + ",";
                    str22 = str22 + param.nLsTimer.ToString() + ",";
                    str23 = str23 + param.nSoftLimit.ToString() + ",";
                    num3 = 0;
                    // The mask has the low nAxis bits set, e.g. nAxis 3 gives 7. The same value is
                    // repeated in every column, and the loader reads only the first.
                    for (num4 = 0; num4 < p_Param.nAxis; num4++)
                    {
                        num3 |= 1 << num4;
                    }
                    str20 = str20 + num3.ToString() + ",";
                    // Controller-wide settings are repeated in every column; the loader reads
                    // column 0 only.
                    str24 = str24 + p_Param.nEMGLogic.ToString() + ",";
                    str25 = str25 + p_Param.nNoMoveErr.ToString() + ",";
                    str26 = str26 + p_Param.nHomeUnCompErr.ToString() + ",";
                    str27 = str27 + p_Param.nOutMode.ToString() + ",";
                    str28 = str28 + p_Param.nHomeOut.ToString() + ",";
                    str29 = str29 + p_Param.nAutoHome.ToString() + ",";
                }
                // The row order below must match the line-by-line order in ReadParamFile, which
                // has no section lookup.
                writer.Write("\"" + Common.D_KIND_NAME + "\",\"PRM\"\r\n");
                writer.Write("6\r\n");
                writer.Write("\"HOME\",6,4\r\n");
                writer.Write(Common.DeleteLastChar(str) + "\r\n");
                writer.Write(Common.DeleteLastChar(str2) + "\r\n");
                writer.Write(Common.DeleteLastChar(str3) + "\r\n");
                writer.Write(Common.DeleteLastChar(str4) + "\r\n");
                writer.Write(Common.DeleteLastChar(str5) + "\r\n");
                writer.Write(Common.DeleteLastChar(str6) + "\r\n");
                writer.Write("\"AXIS\",7,4\r\n");
                writer.Write(Common.DeleteLastChar(str7) + "\r\n");
                writer.Write(Common.DeleteLastChar(str8) + "\r\n");
                writer.Write(Common.DeleteLastChar(str9) + "\r\n");
                writer.Write(Common.DeleteLastChar(str10) + "\r\n");
                writer.Write(Common.DeleteLastChar(str11) + "\r\n");
                writer.Write(Common.DeleteLastChar(str12) + "\r\n");
                writer.Write(Common.DeleteLastChar(str13) + "\r\n");
                writer.Write("\"PG\",2,4\r\n");
                writer.Write(Common.DeleteLastChar(str16) + "\r\n");
                writer.Write(Common.DeleteLastChar(str17) + "\r\n");
                writer.Write("\"ETC\",9,4\r\n");
                writer.Write("0,0,0,0\r\n");
                writer.Write("0,0,0,0\r\n");
                writer.Write("0,0,0,0\r\n");
                writer.Write("0,0,0,0\r\n");
                writer.Write("0,0,0,0\r\n");
                writer.Write("0,0,0,0\r\n");
                writer.Write("0,0,0,0\r\n");
                writer.Write(Common.DeleteLastChar(str18) + "\r\n");
                writer.Write(Common.DeleteLastChar(str19) + "\r\n");
                writer.Write("\"SPECIAL\",10,4\r\n");
                writer.Write(Common.DeleteLastChar(str20) + "\r\n");
                writer.Write(Common.DeleteLastChar(str28) + "\r\n");
                writer.Write("0,0,0,0\r\n");
                writer.Write(Common.DeleteLastChar(str21) + "\r\n");
                writer.Write(Common.DeleteLastChar(str22) + "\r\n");
                writer.Write(Common.DeleteLastChar(str23) + "\r\n");
                writer.Write(Common.DeleteLastChar(str24) + "\r\n");
                writer.Write(Common.DeleteLastChar(str25) + "\r\n");
                writer.Write(Common.DeleteLastChar(str26) + "\r\n");
                writer.Write(Common.DeleteLastChar(str27) + "\r\n");
                writer.Write(Common.DeleteLastChar(str29) + "\r\n");
                writer.Write("\"AXIS_EX\",1,4\r\n");
                writer.Write(Common.DeleteLastChar(str14) + "\r\n");
                writer.Write("\"AXIS_NAME\",\r\n");
                writer.Write(Common.DeleteLastChar(str15) + "\r\n");
                flag = true;
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, Application.ProductName);
            }
            finally
            {
                writer.Close();
            }
            return flag;
        }

        public void DispDeviceList(System.Collections.ArrayList p_arrList)
        {
            int num = 0;
            int num2 = 0;
            // An empty device list leaves all combos unchanged.
            if (p_arrList.Count > 0)
            {
                Common.DeviceSize size = new Common.DeviceSize();
                Common.DeviceSpeed speed = new Common.DeviceSpeed();
                Common.DeviceDetail detail = new Common.DeviceDetail();
                for (int i = 0; i < 4; i++)
                {
                    // Controls are found by name with suffix 1 to 4, searching nested containers.
                    // Element [0] is used directly, so each control must exist.
                    Control[] controlArray = base.Controls.Find("cmbActSize" + (i + 1).ToString(), true);
                    Control[] controlArray2 = base.Controls.Find("cmbActSpeed" + (i + 1).ToString(), true);
                    Control[] controlArray3 = base.Controls.Find("cmbActStroke" + (i + 1).ToString(), true);
                    Control[] controlArray4 = base.Controls.Find("cmbFunction" + (i + 1).ToString(), true);
                    Control[] controlArray5 = base.Controls.Find("chkWideSlider" + (i + 1).ToString(), true);
                    // Builds the choices as a chain: size list, then speeds of the selected size,
                    // then strokes of the selected speed. Each later list depends on the selection
                    // made before it.
                    for (num2 = 0; num2 < p_arrList.Count; num2++)
                    {
                        size = (Common.DeviceSize) p_arrList[num2];
                        ((ComboBox) controlArray[0]).Items.Add(size.strSize);
                        // The axis's stored index is selected when it is within the list;
                        // otherwise num keeps its earlier value.
                        if (num2 == ((Common.DeviceData) Common.g_AxisDataList[i]).nDevSize)
                        {
                            num = num2;
                        }
                    }
                    ((ComboBox) controlArray[0]).SelectedIndex = num;
                    size = (Common.DeviceSize) p_arrList[num];
                    num = 0;
                    ((ComboBox) controlArray2[0]).Items.Clear();
                    for (num2 = 0; num2 < size.arrSpeedList.Count; num2++)
                    {
                        speed = (Common.DeviceSpeed) size.arrSpeedList[num2];
                        ((ComboBox) controlArray2[0]).Items.Add(speed.strSpeed);
                        if (num2 == ((Common.DeviceData) Common.g_AxisDataList[i]).nDevSpeed)
                        {
                            num = num2;
                        }
                    }
                    ((ComboBox) controlArray2[0]).SelectedIndex = num;
                    speed = (Common.DeviceSpeed) size.arrSpeedList[num];
                    ((ComboBox) controlArray3[0]).Items.Clear();
                    for (num2 = 0; num2 < speed.arrDetailList.Count; num2++)
                    {
                        detail = (Common.DeviceDetail) speed.arrDetailList[num2];
                        ((ComboBox) controlArray3[0]).Items.Add(detail.nStroke.ToString());
                        if (num2 == ((Common.DeviceData) Common.g_AxisDataList[i]).nDevStroke)
                        {
                            num = num2;
                        }
                    }
                    ((ComboBox) controlArray3[0]).SelectedIndex = num;
                    // Only the "on" states are applied. Otherwise the function combo and
                    // wide-slider box keep whatever they already show.
                    if (((Common.DeviceData) Common.g_AxisDataList[i]).nWithPG == 1)
                    {
                        ((ComboBox) controlArray4[0]).SelectedIndex = 1;
                    }
                    if (((Common.DeviceData) Common.g_AxisDataList[i]).nWideSlider == 1)
                    {
                        ((CheckBox) controlArray5[0]).Checked = true;
                    }
                }
            }
        }
    }
}
