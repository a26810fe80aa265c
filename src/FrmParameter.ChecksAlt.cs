/*
 * Fills, cascades and checks the per-axis actuator and parameter settings of this form for up to
 * four axes, whose controls are found by name with the axis number 1 to 4 appended. DispDeviceList
 * loads the size, speed and stroke combo boxes from a device list and selects the indices saved in
 * Common.g_AxisDataList. ChangeActSize, ChangeActSpeed and ChangeActStroke then rebuild the lists
 * below a changed selection from Common.g_arrDeviceList. CheckParamValue, IsExistEmpty and
 * CollationParam each append localized messages to a caller-supplied ArrayList and return a flag,
 * while the remaining helpers filter typed characters, range-check text and convert a stroke using
 * lead and pulse.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace XA_PB4
{
    public partial class FrmParameter : Form
    {
        /// <summary>
        /// For each axis index m from 0 to 3, fills the size combo from p_arrList, then the speed
        /// combo from the chosen size's arrSpeedList, then the stroke combo from the chosen speed's
        /// arrDetailList. Each level's selected entry feeds the next level. Every named control is
        /// read through [0], so all five controls must exist for all four axes.
        /// </summary>
        public void DispDeviceList(ArrayList p_arrList)
        {

            int i = 0;
            int j = 0;

            // An empty list leaves every combo box and check box exactly as it was.
            if (p_arrList.Count > 0)
            {
                var DevSizeData = new Common.DeviceSize();
                var DevSpeedData = new Common.DeviceSpeed();
                var DevDetailData = new Common.DeviceDetail();

                // m picks both the control suffix (m + 1) and the saved entry
                // Common.g_AxisDataList[m], so that list needs at least four DeviceData entries.
                for (int m = 0; m < 4; m++)
                {
                    Control[] ctrSize = Controls.Find(("cmbActSize" + (m + 1)), true);

                    Control[] ctrSpeed = Controls.Find(("cmbActSpeed" + (m + 1)), true);

                    Control[] ctrStroke = Controls.Find(("cmbActStroke" + (m + 1)), true);

                    Control[] ctrFunc = Controls.Find(("cmbFunction" + (m + 1)), true);

                    Control[] ctrWide = Controls.Find(("chkWideSlider" + (m + 1)), true);

                    i = 0;
                    j = 0;
                    while ((j < p_arrList.Count))
                    {
                        // Every size in p_arrList goes into this axis's size combo, whatever is
                        // saved for the axis.
                        DevSizeData = (Common.DeviceSize)p_arrList[j];
                        ((ComboBox)ctrSize[0]).Items.Add(DevSizeData.strSize);
                        // Only j is compared with the saved index, so i ends as the saved nDevSize
                        // when it is in range. Otherwise i stays 0.
                        if ((j == ((Common.DeviceData)Common.g_AxisDataList[m]).nDevSize))
                        {
                            i = j;
                        }
                        j++;
                    }
                    ((ComboBox)ctrSize[0]).SelectedIndex = i;

                    // Reloads the size at the selected index i, because after the loop DevSizeData
                    // holds the last list entry rather than the shown one.
                    DevSizeData = (Common.DeviceSize)p_arrList[i];
                    // i is reset before each of the size, speed and stroke loops, so a saved index
                    // that matches no entry selects the first entry.
                    i = 0;
                    ((ComboBox)ctrSpeed[0]).Items.Clear();
                    j = 0;
                    // Works like the size loop, but the candidates come only from the selected
                    // size. For example, with three speeds and a saved nDevSpeed of 1, the second
                    // speed is selected.
                    while ((j < DevSizeData.arrSpeedList.Count))
                    {
                        DevSpeedData = (Common.DeviceSpeed)DevSizeData.arrSpeedList[j];
                        ((ComboBox)ctrSpeed[0]).Items.Add(DevSpeedData.strSpeed);
                        if ((j == ((Common.DeviceData)Common.g_AxisDataList[m]).nDevSpeed))
                        {
                            i = j;
                        }
                        j++;
                    }
                    ((ComboBox)ctrSpeed[0]).SelectedIndex = i;

                    // The stroke list is built from the speed that is actually selected, which is
                    // the saved one only when its index was in range.
                    DevSpeedData = (Common.DeviceSpeed)DevSizeData.arrSpeedList[i];

                    i = 0;
                    ((ComboBox)ctrStroke[0]).Items.Clear();
                    j = 0;
                    // Strokes are shown as the integer nStroke converted to text, and the saved
                    // nDevStroke picks among them the same way.
                    while ((j < DevSpeedData.arrDetailList.Count))
                    {
                        DevDetailData = (Common.DeviceDetail)DevSpeedData.arrDetailList[j];
                        ((ComboBox)ctrStroke[0]).Items.Add(DevDetailData.nStroke.ToString());
                        if ((j == ((Common.DeviceData)Common.g_AxisDataList[m]).nDevStroke))
                        {
                            i = j;
                        }
                        j++;
                    }
                    ((ComboBox)ctrStroke[0]).SelectedIndex = i;

                    // Only a saved nWithPG of 1 changes the function combo, selecting its second
                    // entry. Any other value leaves its current selection as it is.
                    if ((((Common.DeviceData)Common.g_AxisDataList[m]).nWithPG == 1))
                    {
                        ((ComboBox)ctrFunc[0]).SelectedIndex = 1;
                    }

                    // The wide-slider box is only ever set to checked here. A saved value other
                    // than 1 does not uncheck it.
                    if ((((Common.DeviceData)Common.g_AxisDataList[m]).nWideSlider == 1))
                    {
                        ((CheckBox)ctrWide[0]).Checked = true;
                    }
                }
            }
        }

        /// <summary>
        /// Range-checks the first p_Param.nAxis detail entries and then the form-wide fields. A
        /// failure does not stop the checks, so p_arrError collects every out-of-range item as
        /// "section : item(axis)", and the return value is false if any single check failed. Bounds
        /// are inclusive, and arrDetail must hold at least nAxis entries.
        /// </summary>
        public bool CheckParamValue(Common.Parameter p_Param, ArrayList p_arrError)
        {
            bool blnRet = true;
            int i;
            Common.DetailParam DetailData;
            string strAxisNo;
            Common.DeviceSize DevSizeData;
            Common.DeviceSpeed DevSpeedData;

            for (i = 0; i < p_Param.nAxis; i++)
            {
                DetailData = (Common.DetailParam)p_Param.arrDetail[i];

                // Builds the axis label from the 1-based axis number followed by resource string
                // 593. For example, index 0 gives "1" and then that text.
                strAxisNo = (i + 1).ToString() + Common.GetResourceStr(593);

                // Each home check accepts a value from 1 up to its stated maximum inclusive. For
                // example, an nHomeOffset of 0 or 65536 adds the OFFSET message.
                if ((DetailData.nHomeOffset < 1) || (65535 < DetailData.nHomeOffset))
                {
                    blnRet = false;
                    p_arrError.Add((Common.GetResourceStr(592) + " : 1. OFFSET(" + strAxisNo + ")"));
                }

                if ((DetailData.nHomePush < 1) || (255 < DetailData.nHomePush))
                {
                    blnRet = false;
                    p_arrError.Add((Common.GetResourceStr(592) + " : 2. PUSH(" + strAxisNo + ")"));
                }

                if ((DetailData.nHomeVel < 1) || (60 < DetailData.nHomeVel))
                {
                    blnRet = false;
                    p_arrError.Add((Common.GetResourceStr(592) + " : 3. VEL(" + strAxisNo + ")"));
                }

                if ((DetailData.nHomeOfsVel < 1) || (60 < DetailData.nHomeOfsVel))
                {
                    blnRet = false;
                    p_arrError.Add((Common.GetResourceStr(592) + " : 4. OFSVEL(" + strAxisNo + ")"));
                }

                if ((DetailData.nHomePushVel < 1) || (60 < DetailData.nHomePushVel))
                {
                    blnRet = false;
                    p_arrError.Add((Common.GetResourceStr(592) + " : 5. PUSHVEL(" + strAxisNo + ")"));
                }

                // Only a sequence value from 1 to 4 passes.
                if ((DetailData.nHomeSeq < 1) || (4 < DetailData.nHomeSeq))
                {
                    blnRet = false;
                    p_arrError.Add((Common.GetResourceStr(592) + " : 6. SEQ(" + strAxisNo + ")"));
                }

                // Unlike the other axis values, stroke accepts 0.
                if ((DetailData.nAxisStroke < 0) || (262143 < DetailData.nAxisStroke))
                {
                    blnRet = false;
                    p_arrError.Add((Common.GetResourceStr(593) + " : 1. STROKE(" + strAxisNo + ")"));
                }

                if ((DetailData.nAxisLead < 1) || (255 < DetailData.nAxisLead))
                {
                    blnRet = false;
                    p_arrError.Add((Common.GetResourceStr(593) + " : 2. LEAD(" + strAxisNo + ")"));
                }

                if ((DetailData.nAxisPulse < 1) || (65535 < DetailData.nAxisPulse))
                {
                    blnRet = false;
                    p_arrError.Add((Common.GetResourceStr(593) + " : 3. PULSE(" + strAxisNo + ")"));
                }

                // The jog-velocity limit depends on lead: up to 2 allows 1–50, 3 to 6 allows
                // 1–150, and 7 to 8 allows 1–200. For example, lead 5 with a jog velocity of 160
                // fails. A lead above 8 skips the jog-velocity check entirely, and a lead below 1
                // falls into the first branch after failing the LEAD check above.
                if (DetailData.nAxisLead <= 2)
                {
                    if ((DetailData.nAxisJogVel < 1) || (50 < DetailData.nAxisJogVel))
                    {
                        blnRet = false;
                        p_arrError.Add((Common.GetResourceStr(593) + " : 4. JOG VEL(" + strAxisNo + ")"));
                    }
                }
                else if (DetailData.nAxisLead <= 6)
                {
                    if ((DetailData.nAxisJogVel < 1) || (150 < DetailData.nAxisJogVel))
                    {
                        blnRet = false;
                        p_arrError.Add((Common.GetResourceStr(593) + " : 4. JOG VEL(" + strAxisNo + ")"));
                    }
                }
                else if (DetailData.nAxisLead <= 8)
                {
                    if ((DetailData.nAxisJogVel < 1) || (200 < DetailData.nAxisJogVel))
                    {
                        blnRet = false;
                        p_arrError.Add((Common.GetResourceStr(593) + " : 4. JOG VEL(" + strAxisNo + ")"));
                    }
                }

                // Auto drive is a 0/1 flag.
                if ((DetailData.nAxisAutoDrv < 0) || (1 < DetailData.nAxisAutoDrv))
                {
                    blnRet = false;
                    p_arrError.Add((Common.GetResourceStr(593) + " : 5. Auto Drive(" + strAxisNo + ")"));
                }

                // The actuator indices are checked as a cascade. The speed index is only tested
                // once the size index is valid for Common.g_arrDeviceList, and the stroke index
                // only once the speed is valid, so no list is indexed out of range. All three
                // failures share one ACTUATOR message, so each axis adds it at most once.
                if ((DetailData.nActuatorSize < 0) || ((Common.g_arrDeviceList.Count - 1) < DetailData.nActuatorSize))
                {
                    blnRet = false;
                    p_arrError.Add((Common.GetResourceStr(593) + " : 6. ACTUATOR(" + strAxisNo + ")"));
                }
                else
                {
                    DevSizeData = (Common.DeviceSize)Common.g_arrDeviceList[DetailData.nActuatorSize];

                    if ((DetailData.nActuatorSpeed < 0) || ((DevSizeData.arrSpeedList.Count - 1) < DetailData.nActuatorSpeed))
                    {
                        blnRet = false;
                        p_arrError.Add((Common.GetResourceStr(593) + " : 6. ACTUATOR(" + strAxisNo + ")"));
                    }
                    else
                    {
                        DevSpeedData = (Common.DeviceSpeed)DevSizeData.arrSpeedList[DetailData.nActuatorSpeed];

                        if ((DetailData.nActuatorStroke < 0) || ((DevSpeedData.arrDetailList.Count - 1) < DetailData.nActuatorStroke))
                        {
                            blnRet = false;
                            p_arrError.Add((Common.GetResourceStr(593) + " : 6. ACTUATOR(" + strAxisNo + ")"));
                        }
                    }
                }

                // The function value is a 0/1 flag.
                if ((DetailData.nPgFunc < 0) || (1 < DetailData.nPgFunc))
                {
                    blnRet = false;
                    p_arrError.Add((Common.GetResourceStr(594) + " : 1. FUNCTION(" + strAxisNo + ")"));
                }

                // The alarm value has a lower bound of 5, unlike the zero or one floors used
                // elsewhere.
                if ((DetailData.nPgAlarm < 5) || (65535 < DetailData.nPgAlarm))
                {
                    blnRet = false;
                    p_arrError.Add((Common.GetResourceStr(594) + " : 2. ALM(" + strAxisNo + ")"));
                }

                // The item name for this message comes from resource string 3072 rather than a
                // numbered label.
                if ((DetailData.nWideSlider < 0) || (1 < DetailData.nWideSlider))
                {
                    blnRet = false;
                    p_arrError.Add((Common.GetResourceStr(593) + " : " + Common.GetResourceStr(3072) + "(" + strAxisNo + ")"));
                }

                // In-position width and both timers accept 0 to 255.
                if ((DetailData.nInpWid < 0) || (255 < DetailData.nInpWid))
                {
                    blnRet = false;
                    p_arrError.Add((Common.GetResourceStr(595) + " : 2. IN-P WID(" + strAxisNo + ")"));
                }

                if ((DetailData.nPgTimer < 0) || (255 < DetailData.nPgTimer))
                {
                    blnRet = false;
                    p_arrError.Add((Common.GetResourceStr(596) + " : 3. PG TIMER(" + strAxisNo + ")"));
                }

                if ((DetailData.nLsTimer < 0) || (255 < DetailData.nLsTimer))
                {
                    blnRet = false;
                    p_arrError.Add((Common.GetResourceStr(596) + " : 4. LS TIMER(" + strAxisNo + ")"));
                }
            }

            // The form-wide checks run after every axis, so their messages follow the per-axis
            // ones in p_arrError.
            if ((p_Param.nAxis < 0) || (4 < p_Param.nAxis))
            {
                blnRet = false;
                p_arrError.Add((Common.GetResourceStr(596) + " : 2. AXIS"));
            }

            if ((p_Param.nEMGLogic < 0) || (1 < p_Param.nEMGLogic))
            {
                blnRet = false;
                p_arrError.Add((Common.GetResourceStr(596) + " : 5. EMG LOGIC"));
            }

            if ((p_Param.nOutMode < 0) || (1 < p_Param.nOutMode))
            {
                blnRet = false;
                p_arrError.Add((Common.GetResourceStr(596) + " : 7. OUT MODE"));
            }

            if ((p_Param.nAutoHome < 0) || (1 < p_Param.nAutoHome))
            {
                blnRet = false;
                p_arrError.Add((Common.GetResourceStr(596) + " : . AUTO HOME"));
            }

            return (blnRet);
        }

        /// <summary>
        /// Keystroke filter for integer text boxes. Code 8 (backspace) always passes. Any other
        /// code must lie within p_nMinCode..p_nMaxCode, and when nothing is selected the text must
        /// be shorter than p_nMaxLength. For example, with bounds 48–57 and a max length of 3,
        /// typing '4' into "123" is rejected. With part of the text selected it is accepted,
        /// because the key replaces the selection.
        /// </summary>
        public bool CheckInputText(int p_nInputCode, TextBox p_TextBox, int p_nMinCode, int p_nMaxCode, int p_nMaxLength)
        {
            bool blnRet = true;

            if ((p_nInputCode != 8))
            {
                if ((p_nInputCode < p_nMinCode) || (p_nMaxCode < p_nInputCode))
                {
                    blnRet = false;
                }

                // Any selected text lifts the length limit, because the typed key replaces that
                // selection.
                if ((p_TextBox.SelectedText.Length == 0) && (p_TextBox.Text.Length >= p_nMaxLength))
                {
                    blnRet = false;
                }
            }

            return blnRet;
        }

        /// <summary>
        /// Same filter as the integer version, except that code 46 ('.') also bypasses both the
        /// range test and the length test, so a decimal point is always accepted.
        /// </summary>
        public bool CheckInputDoubleText(int p_nInputCode, TextBox p_TextBox, int p_nMinCode, int p_nMaxCode, int p_nMaxLength)
        {
            bool blnRet = true;

            if (!(p_nInputCode == 46 || p_nInputCode == 8))
            {
                if ((p_nInputCode < p_nMinCode) || (p_nMaxCode < p_nInputCode))
                {
                    blnRet = false;
                }

                if ((p_TextBox.SelectedText.Length == 0) && (p_TextBox.Text.Length >= p_nMaxLength))
                {
                    blnRet = false;
                }
            }

            return blnRet;
        }

        /// <summary>
        /// Checks that the whole string, read as a long, lies within p_nMin..p_nMax inclusive. When
        /// TryParse fails, nInputCode is 0, so empty, non-numeric or overflowing text passes
        /// whenever 0 is in range. For example, "abc" passes with bounds 0..10 but fails with
        /// bounds 1..10.
        /// </summary>
        public bool CheckInputText(string p_strInput, long p_nMin, long p_nMax)
        {
            bool blnRet = false;
            long nInputCode = 0;

            long.TryParse(p_strInput, out nInputCode);
            if (p_nMin <= nInputCode && nInputCode <= p_nMax)
            {
                blnRet = true;
            }

            return blnRet;
        }

        /// <summary>
        /// Double version of the range check, with the long bounds compared as doubles. Unparseable
        /// text is treated as 0.0, so it passes whenever 0 lies between the bounds.
        /// </summary>
        public bool CheckInputDoubleText(string p_strInput, long p_nMin, long p_nMax)
        {
            bool blnRet = false;
            double dblNum = 0.0;

            double.TryParse(p_strInput, out dblNum);
            if (p_nMin <= dblNum && dblNum <= p_nMax)
            {
                blnRet = true;
            }

            return blnRet;
        }

        /// <summary>
        /// Returns false only when the lead or pulse text box of the given axis is empty. Any index
        /// of 4 or more returns true without looking at a box.
        /// </summary>
        public bool CheckLeadPulse(int p_nAxis)
        {
            var blnRet = true;

            TextBox[] TextLead = new TextBox[4];
            TextBox[] TextPulse = new TextBox[4];

            TextLead = new System.Windows.Forms.TextBox[] {
                    this.txtLead1,
                    this.txtLead2,
                    this.txtLead3,
                    this.txtLead4
                };
            TextPulse = new System.Windows.Forms.TextBox[] {
                    this.txtPulse1,
                    this.txtPulse2,
                    this.txtPulse3,
                    this.txtPulse4
                };

            // The bound check uses the array length, so only axes 0 to 3 are inspected.
            if (p_nAxis < TextLead.Length)
            {
                if ((TextLead[p_nAxis].Text.Length <= 0) || (TextPulse[p_nAxis].Text.Length <= 0))
                {
                    blnRet = false;
                }
            }

            return (blnRet);
        }

        /// <summary>
        /// Converts the typed stroke of an axis with Common.GetMmToUseMm, using that axis's lead
        /// and pulse. p_dValue stays 0 and the result false unless the axis is 0 to 3 and below
        /// m_nAxisNum, the stroke parses as a double, and lead and pulse are non-empty and both
        /// parse as int. Only the empty lead/pulse case shows a message to the user.
        /// </summary>
        public bool StrokeValidate(int p_nAxis, out double p_dValue)
        {
            bool blnRet = false;
            double dblStroke = 0;
            Control[] ctrlwk;
            Control[] ctrlwk2;
            Control[] ctrlwk3;

            // Each Find returns an array that is empty when no control matches. These arrays are
            // only indexed after the 0..3 range check below.
            ctrlwk = Controls.Find(("txtStroke" + (p_nAxis + 1)), true);
            ctrlwk2 = Controls.Find(("txtLead" + (p_nAxis + 1)), true);
            ctrlwk3 = Controls.Find(("txtPulse" + (p_nAxis + 1)), true);
            p_dValue = 0;

            if (0 <= p_nAxis && p_nAxis <= 3)
            {

                if (!double.TryParse(ctrlwk[0].Text, out dblStroke))
                {
                    return (blnRet);
                }
                // Axes at or beyond the configured count m_nAxisNum fail silently, before the
                // lead/pulse message can appear.
                if (m_nAxisNum <= p_nAxis)
                {
                    return (blnRet);
                }
                if (!(CheckLeadPulse(p_nAxis)))
                {
                    // The message shows resource strings 694 and 695 on two lines, captioned with
                    // the product name.
                    string strMsg = "";
                    strMsg = (strMsg + (Common.GetResourceStr(694) + "\r\n"));
                    strMsg += Common.GetResourceStr(695);
                    MessageBox.Show(strMsg, Application.ProductName);
                    return (blnRet);
                }

                int nLead = 0;
                int nPulse = 0;
                // Lead or pulse text that is present but not an integer, such as "2.5", returns
                // false without any message.
                if (int.TryParse(ctrlwk2[0].Text, out nLead) && int.TryParse(ctrlwk3[0].Text, out nPulse))
                {
                    p_dValue = Common.GetMmToUseMm(nLead, nPulse, dblStroke);
                    blnRet = true;
                }
            }

            return (blnRet);
        }

        /// <summary>
        /// Rebuilds the speed combo of one axis from the size now selected, then selects its first
        /// speed. The method returns without change if either combo is missing or the size
        /// selection does not index Common.g_arrDeviceList, including SelectedIndex -1.
        /// </summary>
        public void ChangeActSize(int p_nAxis)
        {
            Control[] ctrSize = Controls.Find(("cmbActSize" + (p_nAxis + 1)), true);
            Control[] ctrSpeed = Controls.Find(("cmbActSpeed" + (p_nAxis + 1)), true);

            if ((ctrSize.Length <= 0) || (ctrSpeed.Length <= 0))
            {
                return;
            }

            int nCnt = 0;
            int nSel_Size = ((ComboBox)ctrSize[0]).SelectedIndex;

            if ((0 <= nSel_Size) && (nSel_Size < Common.g_arrDeviceList.Count))
            {
                var cDevSize = new Common.DeviceSize();
                var cDevSpeed = new Common.DeviceSpeed();

                // The size combo's indices must line up with Common.g_arrDeviceList, which holds
                // because DispDeviceList filled it in list order.
                cDevSize = (Common.DeviceSize)Common.g_arrDeviceList[nSel_Size];

                ((ComboBox)ctrSpeed[0]).Items.Clear();
                nCnt = 0;
                while ((nCnt < cDevSize.arrSpeedList.Count))
                {
                    cDevSpeed = (Common.DeviceSpeed)cDevSize.arrSpeedList[nCnt];
                    ((ComboBox)ctrSpeed[0]).Items.Add(cDevSpeed.strSpeed);
                    nCnt++;
                }

                ((ComboBox)ctrSpeed[0]).SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Rebuilds the stroke combo of one axis from the selected size and speed, then selects the
        /// first stroke. The size index is range-checked, but the speed index is used directly, so
        /// a speed must be selected that exists in that size's list.
        /// </summary>
        public void ChangeActSpeed(int p_nAxis)
        {
            Control[] ctrSize = Controls.Find(("cmbActSize" + (p_nAxis + 1)), true);
            Control[] ctrSpeed = Controls.Find(("cmbActSpeed" + (p_nAxis + 1)), true);
            Control[] ctrStroke = Controls.Find(("cmbActStroke" + (p_nAxis + 1)), true);

            if ((ctrSize.Length <= 0) || (ctrSpeed.Length <= 0) || (ctrStroke.Length <= 0))
            {
                return;
            }

            int nCnt = 0;
            int nSel_Size = ((ComboBox)ctrSize[0]).SelectedIndex;
            int nSel_Speed = ((ComboBox)ctrSpeed[0]).SelectedIndex;

            if ((0 <= nSel_Size) && (nSel_Size < Common.g_arrDeviceList.Count))
            {
                var cDevSize = new Common.DeviceSize();
                var cDevSpeed = new Common.DeviceSpeed();
                var cDevDetail = new Common.DeviceDetail();

                ((ComboBox)ctrStroke[0]).Items.Clear();
                cDevSize = (Common.DeviceSize)Common.g_arrDeviceList[nSel_Size];
                cDevSpeed = (Common.DeviceSpeed)cDevSize.arrSpeedList[nSel_Speed];
                nCnt = 0;
                while ((nCnt < cDevSpeed.arrDetailList.Count))
                {
                    cDevDetail = (Common.DeviceDetail)cDevSpeed.arrDetailList[nCnt];
                    ((ComboBox)ctrStroke[0]).Items.Add(cDevDetail.nStroke.ToString());
                    nCnt++;
                }

                ((ComboBox)ctrStroke[0]).SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Shows the axis's wide-slider check box only when the selected stroke entry has
        /// nWideSlider equal to 1. Size, speed and stroke must all be selected; the size index is
        /// range-checked, but the speed and stroke indices are used directly.
        /// </summary>
        public void ChangeActStroke(int p_nAxis)
        {
            Control[] ctrSize = Controls.Find(("cmbActSize" + (p_nAxis + 1)), true);
            Control[] ctrSpeed = Controls.Find(("cmbActSpeed" + (p_nAxis + 1)), true);
            Control[] ctrStroke = Controls.Find(("cmbActStroke" + (p_nAxis + 1)), true);
            Control[] ctrWide = Controls.Find(("chkWideSlider" + (p_nAxis + 1)), true);

            if ((ctrSize.Length <= 0) || (ctrSpeed.Length <= 0) || (ctrStroke.Length <= 0) || (ctrWide.Length <= 0))
            {
                return;
            }

            int nSel_Size = ((ComboBox)ctrSize[0]).SelectedIndex;
            int nSel_Speed = ((ComboBox)ctrSpeed[0]).SelectedIndex;
            int nSel_Stroke = ((ComboBox)ctrStroke[0]).SelectedIndex;

            if (0 <= nSel_Size && nSel_Size < Common.g_arrDeviceList.Count)
            {
                var cDevSize = new Common.DeviceSize();
                var cDevSpeed = new Common.DeviceSpeed();
                var cDevDetail = new Common.DeviceDetail();

                cDevSize = (Common.DeviceSize)Common.g_arrDeviceList[nSel_Size];
                cDevSpeed = (Common.DeviceSpeed)cDevSize.arrSpeedList[nSel_Speed];
                cDevDetail = (Common.DeviceDetail)cDevSpeed.arrDetailList[nSel_Stroke];
                ((CheckBox)ctrWide[0]).Visible = (cDevDetail.nWideSlider == 1);

                // A hidden box is unchecked, so a wide-slider choice cannot remain set for a
                // stroke that lacks it.
                if ((((CheckBox)ctrWide[0]).Visible == false))
                {
                    ((CheckBox)ctrWide[0]).Checked = false;
                }

                ((CheckBox)ctrWide[0]).Tag = Convert.ToInt32(cDevDetail.nWideSlider);
            }
        }

        /// <summary>
        /// Returns true when any required input is blank, which is the reverse of the other checks'
        /// sense. It checks the text and combo boxes of each configured axis (the first
        /// m_nAxisNum), then the form-wide axis combo and each radio pair. Every blank item adds a
        /// message to p_arrEmpty, and every control found is read through [0].
        /// </summary>
        public bool IsExistEmpty(ArrayList p_arrEmpty)
        {
            bool blnRet = false;
            string strAxisNo;

            for (int i = 0; i < m_nAxisNum; i++)
            {
                Control[] ctrOffset = Controls.Find(("txtOffset" + (i + 1)), true);
                Control[] ctrPush = Controls.Find(("txtPush" + (i + 1)), true);
                Control[] ctrVel = Controls.Find(("txtVel" + (i + 1)), true);
                Control[] ctrOfsVel = Controls.Find(("txtOfsVel" + (i + 1)), true);
                Control[] ctrPushVel = Controls.Find(("txtPushVel" + (i + 1)), true);
                Control[] ctrSeq = Controls.Find(("txtSeq" + (i + 1)), true);
                Control[] ctrStroke = Controls.Find(("txtStroke" + (i + 1)), true);
                Control[] ctrLead = Controls.Find(("txtLead" + (i + 1)), true);
                Control[] ctrPulse = Controls.Find(("txtPulse" + (i + 1)), true);
                Control[] ctrJogVel = Controls.Find(("txtJogVel" + (i + 1)), true);
                Control[] ctrAutoDrive = Controls.Find(("cmbAutoDrive" + (i + 1)), true);
                Control[] ctrType = Controls.Find(("cmbType" + (i + 1)), true);
                Control[] ctrActSize = Controls.Find(("cmbActSize" + (i + 1)), true);
                Control[] ctrActSpeed = Controls.Find(("cmbActSpeed" + (i + 1)), true);
                Control[] ctrActStroke = Controls.Find(("cmbActStroke" + (i + 1)), true);
                Control[] ctrFunc = Controls.Find(("cmbFunction" + (i + 1)), true);
                Control[] ctrAlarm = Controls.Find(("txtAlarm" + (i + 1)), true);
                Control[] ctrInPWID = Controls.Find(("txtInpWID" + (i + 1)), true);
                Control[] ctrPgTimer = Controls.Find(("txtPgTimer" + (i + 1)), true);
                Control[] ctrLsTimer = Controls.Find(("txtLsTimer" + (i + 1)), true);
                Control[] ctrSoftLimit = Controls.Find(("cmbSoftLimit" + (i + 1)), true);

                // Same axis label as in CheckParamValue: the 1-based number followed by resource
                // string 593.
                strAxisNo = (i + 1).ToString() + Common.GetResourceStr(593);

                if (ctrOffset[0].Text == "")
                {
                    blnRet = true;
                    p_arrEmpty.Add((Common.GetResourceStr(592) + " : 1. OFFSET(" + strAxisNo + ")"));
                }

                if (ctrPush[0].Text == "")
                {
                    blnRet = true;
                    p_arrEmpty.Add((Common.GetResourceStr(592) + " : 2. PUSH(" + strAxisNo + ")"));
                }

                if (ctrVel[0].Text == "")
                {
                    blnRet = true;
                    p_arrEmpty.Add((Common.GetResourceStr(592) + " : 3. VEL(" + strAxisNo + ")"));
                }

                if (ctrOfsVel[0].Text == "")
                {
                    blnRet = true;
                    p_arrEmpty.Add((Common.GetResourceStr(592) + " : 4. OFSVEL(" + strAxisNo + ")"));
                }

                if (ctrPushVel[0].Text == "")
                {
                    blnRet = true;
                    p_arrEmpty.Add((Common.GetResourceStr(592) + " : 5. PUSHVEL(" + strAxisNo + ")"));
                }

                if (ctrSeq[0].Text == "")
                {
                    blnRet = true;
                    p_arrEmpty.Add((Common.GetResourceStr(592) + " : 6. SEQ(" + strAxisNo + ")"));
                }

                if (ctrStroke[0].Text == "")
                {
                    blnRet = true;
                    p_arrEmpty.Add((Common.GetResourceStr(593) + " : 1. STROKE(" + strAxisNo + ")"));
                }

                if (ctrLead[0].Text == "")
                {
                    blnRet = true;
                    p_arrEmpty.Add((Common.GetResourceStr(593) + " : 2. LEAD(" + strAxisNo + ")"));
                }

                if (ctrPulse[0].Text == "")
                {
                    blnRet = true;
                    p_arrEmpty.Add((Common.GetResourceStr(593) + " : 3. PULSE(" + strAxisNo + ")"));
                }

                if (ctrJogVel[0].Text == "")
                {
                    blnRet = true;
                    p_arrEmpty.Add((Common.GetResourceStr(593) + " : 4. JOG VEL(" + strAxisNo + ")"));
                }

                if (ctrAutoDrive[0].Text == "")
                {
                    blnRet = true;
                    p_arrEmpty.Add((Common.GetResourceStr(593) + " : 5. Auto Drive(" + strAxisNo + ")"));
                }

                // The size, speed and stroke combos each add the same ACTUATOR message, so one
                // axis can add it up to three times.
                if (ctrActSize[0].Text == "")
                {
                    blnRet = true;
                    p_arrEmpty.Add((Common.GetResourceStr(593) + " : 6. ACTUATOR(" + strAxisNo + ")"));
                }

                if (ctrActSpeed[0].Text == "")
                {
                    blnRet = true;
                    p_arrEmpty.Add((Common.GetResourceStr(593) + " : 6. ACTUATOR(" + strAxisNo + ")"));
                }

                if (ctrActStroke[0].Text == "")
                {
                    blnRet = true;
                    p_arrEmpty.Add((Common.GetResourceStr(593) + " : 6. ACTUATOR(" + strAxisNo + ")"));
                }

                if (ctrFunc[0].Text == "")
                {
                    blnRet = true;
                    p_arrEmpty.Add((Common.GetResourceStr(594) + " : 1. FUNCTION(" + strAxisNo + ")"));
                }

                if (ctrAlarm[0].Text == "")
                {
                    blnRet = true;
                    p_arrEmpty.Add((Common.GetResourceStr(594) + " : 1. ALM(" + strAxisNo + ")"));
                }

                if (ctrInPWID[0].Text == "")
                {
                    blnRet = true;
                    p_arrEmpty.Add((Common.GetResourceStr(595) + " : 2. IN-P WID(" + strAxisNo + ")"));
                }

                if (ctrPgTimer[0].Text == "")
                {
                    blnRet = true;
                    p_arrEmpty.Add((Common.GetResourceStr(596) + " : 3. PG TIMER(" + strAxisNo + ")"));
                }

                if (ctrLsTimer[0].Text == "")
                {
                    blnRet = true;
                    p_arrEmpty.Add((Common.GetResourceStr(596) + " : 4. LS TIMER(" + strAxisNo + ")"));
                }
            }

            // The form-wide checks follow the per-axis ones.
            if (cmbAxis.Text == "")
            {
                blnRet = true;
                p_arrEmpty.Add((Common.GetResourceStr(596) + " : 1. AXIS"));
            }

            // A radio pair counts as blank only when neither of its two buttons is checked.
            if (((rdoEmgLogic_A.Checked == false) && (rdoEmgLogic_B.Checked == false)))
            {
                blnRet = true;
                p_arrEmpty.Add((Common.GetResourceStr(596) + " : 5. EMG LOGIC"));
            }

            if (((rdoZenjiku_Off.Checked == false) && (rdoZenjiku_On.Checked == false)))
            {
                blnRet = true;
                p_arrEmpty.Add((Common.GetResourceStr(596) + " : 6.  NO MOTION DATA ERR"));
            }

            if (((rdoNoHome_NO.Checked == false) && (rdoNoHome_OK.Checked == false)))
            {
                blnRet = true;
                p_arrEmpty.Add((Common.GetResourceStr(596) + " : 7. HOME UNCOMPLETED ERR"));
            }

            if (((rdoOutMode1.Checked == false) && (rdoOutMode2.Checked == false)))
            {
                blnRet = true;
                p_arrEmpty.Add((Common.GetResourceStr(596) + " : 8. OUT MODE"));
            }

            if (((rdoAutoHomeOff.Checked == false) && (rdoAutoHomeOn.Checked == false)))
            {
                blnRet = true;
                p_arrEmpty.Add((Common.GetResourceStr(596) + " : 9. AUTO HOME"));
            }

            return blnRet;
        }

        /// <summary>
        /// Compares two parameter sets field by field and adds a message for each difference to
        /// p_arrResult, returning false if anything differs. A different axis count adds only the
        /// AXIS message, and nothing else is compared.
        /// </summary>
        public bool CollationParam(Common.Parameter p_Param1, Common.Parameter p_Param2, ArrayList p_arrResult)
        {
            bool blnRet = true;
            int i;
            Common.DetailParam DetailData1;
            Common.DetailParam DetailData2;
            string strAxisNo;

            if (p_Param1.nAxis != p_Param2.nAxis)
            {
                blnRet = false;
                p_arrResult.Add((Common.GetResourceStr(596) + " : 1. AXIS"));
            }
            else
            {
                // Walks only as far as the shorter arrDetail list, not nAxis, so extra entries in
                // the longer list are not compared. The non-short-circuit & evaluates both counts
                // but gives the same result as &&.
                for (i = 0; i < p_Param1.arrDetail.Count & i < p_Param2.arrDetail.Count; i++)
                {
                    DetailData1 = (Common.DetailParam)p_Param1.arrDetail[i];
                    DetailData2 = (Common.DetailParam)p_Param2.arrDetail[i];

                    // Same axis label as in the other checks.
                    strAxisNo = (i + 1).ToString() + Common.GetResourceStr(593);

                    if (DetailData1.nHomeOffset != DetailData2.nHomeOffset)
                    {
                        blnRet = false;
                        p_arrResult.Add((Common.GetResourceStr(592) + " : 1. OFFSET(" + strAxisNo + ")"));
                    }

                    if (DetailData1.nHomePush != DetailData2.nHomePush)
                    {
                        blnRet = false;
                        p_arrResult.Add((Common.GetResourceStr(592) + " : 2. PUSH(" + strAxisNo + ")"));
                    }

                    if (DetailData1.nHomeVel != DetailData2.nHomeVel)
                    {
                        blnRet = false;
                        p_arrResult.Add((Common.GetResourceStr(592) + " : 3. VEL(" + strAxisNo + ")"));
                    }

                    if (DetailData1.nHomeOfsVel != DetailData2.nHomeOfsVel)
                    {
                        blnRet = false;
                        p_arrResult.Add((Common.GetResourceStr(592) + " : 4. OFSVEL(" + strAxisNo + ")"));
                    }

                    if (DetailData1.nHomePushVel != DetailData2.nHomePushVel)
                    {
                        blnRet = false;
                        p_arrResult.Add((Common.GetResourceStr(592) + " : 5. PUSHVEL(" + strAxisNo + ")"));
                    }

                    if (DetailData1.nHomeSeq != DetailData2.nHomeSeq)
                    {
                        blnRet = false;
                        p_arrResult.Add((Common.GetResourceStr(592) + " : 6. SEQ(" + strAxisNo + ")"));
                    }

                    if (DetailData1.nAxisStroke != DetailData2.nAxisStroke)
                    {
                        blnRet = false;
                        p_arrResult.Add((Common.GetResourceStr(593) + " : 1. STROKE(" + strAxisNo + ")"));
                    }

                    if (DetailData1.nAxisLead != DetailData2.nAxisLead)
                    {
                        blnRet = false;
                        p_arrResult.Add((Common.GetResourceStr(593) + " : 2. LEAD(" + strAxisNo + ")"));
                    }

                    if (DetailData1.nAxisPulse != DetailData2.nAxisPulse)
                    {
                        blnRet = false;
                        p_arrResult.Add((Common.GetResourceStr(593) + " : 3. PULSE(" + strAxisNo + ")"));
                    }

                    if (DetailData1.nAxisJogVel != DetailData2.nAxisJogVel)
                    {
                        blnRet = false;
                        p_arrResult.Add((Common.GetResourceStr(593) + " : 4. JOG VEL(" + strAxisNo + ")"));
                    }

                    if (DetailData1.nAxisAutoDrv != DetailData2.nAxisAutoDrv)
                    {
                        blnRet = false;
                        p_arrResult.Add((Common.GetResourceStr(593) + " : 5. Auto Drive(" + strAxisNo + ")"));
                    }

                    // A difference in any of the three actuator indices is reported as a single
                    // ACTUATOR message.
                    if (DetailData1.nActuatorSize != DetailData2.nActuatorSize
                        || DetailData1.nActuatorSpeed != DetailData2.nActuatorSpeed
                        || DetailData1.nActuatorStroke != DetailData2.nActuatorStroke)
                    {
                        blnRet = false;
                        p_arrResult.Add((Common.GetResourceStr(593) + " : 6. ACTUATOR(" + strAxisNo + ")"));
                    }

                    if (DetailData1.nPgFunc != DetailData2.nPgFunc)
                    {
                        blnRet = false;
                        p_arrResult.Add((Common.GetResourceStr(594) + " : 1. FUNCTION(" + strAxisNo + ")"));
                    }

                    if (DetailData1.nPgAlarm != DetailData2.nPgAlarm)
                    {
                        blnRet = false;
                        p_arrResult.Add((Common.GetResourceStr(594) + " : 2. ALM(" + strAxisNo + ")"));
                    }

                    if (DetailData1.nInpWid != DetailData2.nInpWid)
                    {
                        blnRet = false;
                        p_arrResult.Add((Common.GetResourceStr(595) + " : 1. IN-P WID(" + strAxisNo + ")"));
                    }

                    if (DetailData1.nPgTimer != DetailData2.nPgTimer)
                    {
                        blnRet = false;
                        p_arrResult.Add((Common.GetResourceStr(596) + " : 3. PG TIMER(" + strAxisNo + ")"));
                    }

                    if (DetailData1.nLsTimer != DetailData2.nLsTimer)
                    {
                        blnRet = false;
                        p_arrResult.Add((Common.GetResourceStr(596) + " : 4. LS TIMER(" + strAxisNo + ")"));
                    }

                    // The wide-slider item uses resource string 3072 as its name, as in
                    // CheckParamValue.
                    if (DetailData1.nWideSlider != DetailData2.nWideSlider)
                    {
                        blnRet = false;
                        p_arrResult.Add((Common.GetResourceStr(593) + " : " + Common.GetResourceStr(3072) + "(" + strAxisNo + ")"));
                    }
                }

                // The form-wide fields are compared only when the axis counts match. These include
                // the no-motion and home-uncompleted flags, which CheckParamValue does not
                // range-check.
                if (p_Param1.nEMGLogic != p_Param2.nEMGLogic)
                {
                    blnRet = false;
                    p_arrResult.Add((Common.GetResourceStr(596) + " : 5. EMG LOGIC"));
                }

                if (p_Param1.nNoMoveErr != p_Param2.nNoMoveErr)
                {
                    blnRet = false;
                    p_arrResult.Add((Common.GetResourceStr(596) + " : 6. NO MOTION DATA ERR"));
                }

                if (p_Param1.nHomeUnCompErr != p_Param2.nHomeUnCompErr)
                {
                    blnRet = false;
                    p_arrResult.Add((Common.GetResourceStr(596) + " : 7. HOME UNCOMPLETED ERR"));
                }

                if (p_Param1.nOutMode != p_Param2.nOutMode)
                {
                    blnRet = false;
                    p_arrResult.Add((Common.GetResourceStr(596) + " : 8. OUT MODE"));
                }

                if (p_Param1.nAutoHome != p_Param2.nAutoHome)
                {
                    blnRet = false;
                    p_arrResult.Add((Common.GetResourceStr(596) + " : 9. AUTO HOME"));
                }
            }

            // True only when no field differed.
            return (blnRet);
        }
    }
}
