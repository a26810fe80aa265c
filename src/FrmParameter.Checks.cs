/*
 * Validates, compares and prints parameter sets for up to four axes, each with home, axis,
 * actuator, PG/LS, in-position and timer fields, plus system-wide settings. CheckParamValue
 * range-checks a Common.Parameter object. IsExistEmpty checks the form's controls for blank
 * entries. CollationParam compares two parameter sets field by field. All three append a readable
 * message per problem to a caller-supplied ArrayList, and per-axis controls are found by name
 * prefix plus axis number 1 to 4. The actuator handlers each rebuild or adjust the next control in
 * a size, speed, stroke, wide-slider chain, indexing into the shared Common.g_arrDeviceList. The
 * keypress and text helpers filter typed characters and parsed values, and the print handler draws
 * a header and then the data.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Collections;

using C1.Win.C1FlexGrid;


namespace XA_PB4
{
    public partial class FrmParameter : Form
    {
        #region パラメータ入力チェック

        //  パラメータ入力値チェック
        public bool CheckParamValue(Common.Parameter p_Param, ArrayList p_arrError)
        {
            // Starts true and is only ever set to false; checking never stops early, so every
            // out-of-range field of every axis adds its own entry to p_arrError.
            bool blnRet = true;

            // Reads nAxis entries from arrDetail before nAxis itself is range-checked at the end,
            // so arrDetail must already hold at least nAxis DetailParam objects.
            for (int i = 0; i < p_Param.nAxis; i++)
            {
                Common.DetailParam detail = (Common.DetailParam)p_Param.arrDetail[i];
                // The axis label is the 1-based axis number followed by resource 593; index 0
                // gives "1" plus that text. The same resource also prefixes every axis-section
                // message below.
                string strAxis = (i + 1).ToString() + Common.GetResourceStr(593);
                // All bounds in this method are inclusive: 1 and 65535 pass, while 0 and 65536
                // fail.
                if (detail.nHomeOffset < 1 || 65535 < detail.nHomeOffset)
                {
                    blnRet = false;
                    p_arrError.Add(Common.GetResourceStr(592) + " : 1. OFFSET" + "(" + strAxis + ")");
                }
                if (detail.nHomePush < 1 || 255 < detail.nHomePush)
                {
                    blnRet = false;
                    p_arrError.Add(Common.GetResourceStr(592) + " : 2. PUSH" + "(" + strAxis + ")");
                }
                if (detail.nHomeVel < 1 || 60 < detail.nHomeVel)
                {
                    blnRet = false;
                    p_arrError.Add(Common.GetResourceStr(592) + " : 3. VEL" + "(" + strAxis + ")");
                }
                if (detail.nHomeOfsVel < 1 || 60 < detail.nHomeOfsVel)
                {
                    blnRet = false;
                    p_arrError.Add(Common.GetResourceStr(592) + " : 4. OFSVEL" + "(" + strAxis + ")");
                }
                if (detail.nHomePushVel < 1 || 60 < detail.nHomePushVel)
                {
                    blnRet = false;
                    p_arrError.Add(Common.GetResourceStr(592) + " : 5. PUSHVEL" + "(" + strAxis + ")");
                }
                // SEQ accepts only 1 to 4.
                if (detail.nHomeSeq < 1 || 4 < detail.nHomeSeq)
                {
                    blnRet = false;
                    p_arrError.Add(Common.GetResourceStr(592) + " : 6. SEQ" + "(" + strAxis + ")");
                }
                //  軸情報
                if (detail.nAxisStroke < 0 || 262143 < detail.nAxisStroke)
                {
                    // Unlike the home fields, stroke may be zero; 0 to 262143 is accepted.
                    blnRet = false;
                    p_arrError.Add(Common.GetResourceStr(593) + " : 1. STROKE" + "(" + strAxis + ")");
                }
                // Lead must be 1 to 255, but the jog-speed branches below only cover leads up to
                // 8.
                if (detail.nAxisLead < 1 || 255 < detail.nAxisLead)
                {
                    blnRet = false;
                    p_arrError.Add(Common.GetResourceStr(593) + " : 2. LEAD" + "(" + strAxis + ")");
                }
                if (detail.nAxisPulse < 1 || 65535 < detail.nAxisPulse)
                {
                    blnRet = false;
                    p_arrError.Add(Common.GetResourceStr(593) + " : 3. PULSE" + "(" + strAxis + ")");
                }
                // リード値によりジョグ速度値のチェック範囲が異なる
                if (2 >= detail.nAxisLead)
                {
                    // Leads of 2 or less allow a jog speed of 1 to 50.
                    if (detail.nAxisJogVel < 1 || 50 < detail.nAxisJogVel)
                    {
                        blnRet = false;
                        p_arrError.Add(Common.GetResourceStr(593) + " : 4. JOG VEL" + "(" + strAxis + ")");
                    }
                }
                else if (6 >= detail.nAxisLead)
                {
                    // Leads of 3 to 6 allow a jog speed of 1 to 150. For example, lead 5 with jog
                    // 160 fails here, while lead 8 with jog 160 passes the next branch.
                    if (detail.nAxisJogVel < 1 || 150 < detail.nAxisJogVel)
                    {
                        blnRet = false;
                        p_arrError.Add(Common.GetResourceStr(593) + " : 4. JOG VEL" + "(" + strAxis + ")");
                    }
                }
                else if (8 >= detail.nAxisLead)
                {
                    // Leads of 7 or 8 allow a jog speed of 1 to 200. For a lead above 8, none of
                    // the three branches matches and JOG VEL gets no range check in this method.
                    if (detail.nAxisJogVel < 1 || 200 < detail.nAxisJogVel)
                    {
                        blnRet = false;
                        p_arrError.Add(Common.GetResourceStr(593) + " : 4. JOG VEL" + "(" + strAxis + ")");
                    }
                }
                // Auto drive is a flag that accepts only 0 or 1.
                if (detail.nAxisAutoDrv < 0 || 1 < detail.nAxisAutoDrv)
                {
                    blnRet = false;
                    p_arrError.Add(Common.GetResourceStr(593) + " : 5. Auto Drive" + "(" + strAxis + ")");
                }
                // The actuator indexes are nested: the speed index is checked only when the size
                // index is valid, and the stroke index only when the speed index is valid. This
                // keeps the lookups below within range and adds at most one "6. ACTUATOR" entry
                // per axis.
                if (detail.nActuatorSize < 0 || Common.g_arrDeviceList.Count - 1 < detail.nActuatorSize)
                {
                    blnRet = false;
                    p_arrError.Add(Common.GetResourceStr(593) + " : 6. ACTUATOR" + "(" + strAxis + ")");
                }
                else
                {
                    // The cast relies on g_arrDeviceList holding DeviceSize objects; each one owns
                    // a speed list whose entries own stroke detail lists.
                    Common.DeviceSize actSize = (Common.DeviceSize)Common.g_arrDeviceList[detail.nActuatorSize];

                    // The upper bound is Count - 1, so an empty speed list rejects every index,
                    // including 0.
                    if (detail.nActuatorSpeed < 0 || actSize.arrSpeedList.Count - 1 < detail.nActuatorSpeed)
                    {
                        blnRet = false;
                        p_arrError.Add(Common.GetResourceStr(593) + " : 6. ACTUATOR" + "(" + strAxis + ")");
                    }
                    else
                    {
                        Common.DeviceSpeed actSpeed = (Common.DeviceSpeed)actSize.arrSpeedList[detail.nActuatorSpeed];

                        // Validates the stroke index against the chosen speed's detail list in the
                        // same way.
                        if (detail.nActuatorStroke < 0 || actSpeed.arrDetailList.Count - 1 < detail.nActuatorStroke)
                        {
                            blnRet = false;
                            p_arrError.Add(Common.GetResourceStr(593) + " : 6. ACTUATOR" + "(" + strAxis + ")");
                        }
                    }
                }
                    
               //  PG / LS
                if (detail.nPgFunc < 0 || 1 < detail.nPgFunc)
                {
                    // The PG function is a flag that accepts only 0 or 1.
                    blnRet = false;
                    p_arrError.Add(Common.GetResourceStr(594) + " : 1. FUNCTION" + "(" + strAxis + ")");
                }
                // The alarm value has a higher floor than the other fields; 5 to 65535 is
                // accepted.
                if (detail.nPgAlarm < 5 || 65535 < detail.nPgAlarm)
                {
                    blnRet = false;
                    p_arrError.Add(Common.GetResourceStr(594) + " : 2. ALM" + "(" + strAxis + ")");
                }
                // Compares against the integer values of the enmWideSlider members NotUse and Use
                // as an inclusive range.
                if (detail.nWideSlider < (int)Common.Parameter.enmWideSlider.NotUse || (int)Common.Parameter.enmWideSlider.Use < detail.nWideSlider)
                {
                    blnRet = false;
                    p_arrError.Add(Common.GetResourceStr(593) + " : " + Common.GetResourceStr(3072) + "(" + strAxis + ")");
                }
                //  INP    
                if (detail.nInpWid < 0 || 255 < detail.nInpWid)
                {
                    // The in-position width accepts 0 to 255.
                    blnRet = false;
                    p_arrError.Add(Common.GetResourceStr(595) + " : 2. IN-P WID" + "(" + strAxis + ")");
                }
                // タイマ
                if (detail.nPgTimer < 0 || 255 < detail.nPgTimer)
                {
                    // Both timers accept 0 to 255 and are reported under resource 596.
                    blnRet = false;
                    p_arrError.Add(Common.GetResourceStr(596) + " : 3. PG TIMER" + "(" + strAxis + ")");
                }
                if (detail.nLsTimer < 0 || 255 < detail.nLsTimer)
                {
                    blnRet = false;
                    p_arrError.Add(Common.GetResourceStr(596) + " : 4. LS TIMER" + "(" + strAxis + ")");
                }
            }
            //  システム情報
            //  軸数
            if (p_Param.nAxis < 0 || 4 < p_Param.nAxis)
            {
                // Checked after the per-axis loop; an axis count of 0 to 4 passes.
                blnRet = false;
                p_arrError.Add(Common.GetResourceStr(596) + " : 2. AXIS");
            }
            //  リミット論理
            if (p_Param.nEMGLogic < (int)Common.Parameter.enmEmgLogic.EmgLogicA || (int)Common.Parameter.enmEmgLogic.EmgLogicB < p_Param.nEMGLogic)
            {
                // Accepted values run from EmgLogicA to EmgLogicB as integers, inclusive.
                blnRet = false;
                p_arrError.Add(Common.GetResourceStr(596) + " : 5. EMG LOGIC");
            }

            // 出力モード
            if (p_Param.nOutMode < (int)Common.Parameter.enmOutMode.SMA_NPB || (int)Common.Parameter.enmOutMode.EDS_NP < p_Param.nOutMode)
            {
                // The output mode must lie between the SMA_NPB and EDS_NP enum values, inclusive.
                blnRet = false;
                p_arrError.Add(Common.GetResourceStr(596) + " : 7. OUT MODE");
            }

            // オートホーム機能
            if (p_Param.nAutoHome < (int)Common.Parameter.enmAutoHome.Off || (int)Common.Parameter.enmAutoHome.On < p_Param.nAutoHome)
            {
                // Auto home must lie between the Off and On enum values, inclusive.
                blnRet = false;
                p_arrError.Add(Common.GetResourceStr(596) + " : . AUTO HOME");
            }
            // True only when no check above failed; p_arrError then gains nothing from this call.
            return blnRet;
        }

        /// <summary>
        /// Keypress filter for integer text boxes. Code 8, the ASCII backspace, is always allowed.
        /// Any other code must lie in [p_nMinCode, p_nMaxCode], and the box must have room for it.
        /// </summary>
        public bool CheckInputText(int p_nInputCode, TextBox p_TextBox, int p_nMinCode, int p_nMaxCode, int p_nMaxLength)
        {
            bool blnRet = true;

            if (p_nInputCode != 8)
            {
                if (p_nInputCode < p_nMinCode || p_nMaxCode < p_nInputCode)
                {
                    blnRet = false;
                }

                // With a selection, the typed character replaces it and the length does not grow,
                // so only an unselected, full box blocks input. For example, with a maximum of 5,
                // text "12345" and no selection, the key is rejected.
                if (p_TextBox.SelectedText.Length == 0 && p_TextBox.Text.Length >= p_nMaxLength)
                {
                    blnRet = false;
                }
            }
            return blnRet;
        }

        /// <summary>
        /// Same as CheckInputText but also lets code 46, the ASCII '.', through. A decimal point
        /// therefore skips both the code range and the length limit.
        /// </summary>
        public bool CheckInputDoubleText(int p_nInputCode, TextBox p_TextBox, int p_nMinCode, int p_nMaxCode, int p_nMaxLength)
        {
            bool blnRet = true;

            if (p_nInputCode != 46 && p_nInputCode != 8)
            {
                if (p_nInputCode < p_nMinCode || p_nMaxCode < p_nInputCode)
                {
                    blnRet = false;
                }

                if (p_TextBox.SelectedText.Length == 0 && p_TextBox.Text.Length >= p_nMaxLength)
                {
                    blnRet = false;
                }
            }
            return blnRet;
        }

        /// <summary>
        /// Range check for integer text; both bounds are inclusive.
        /// </summary>
        public bool CheckInputText(string p_strInput, long p_nMin, long p_nMax)
        {
            bool blnRet = false;
            long nValue = 0;

            // The TryParse result is ignored. On failure nValue stays 0, so empty or non-numeric
            // text passes exactly when 0 lies within the range; for example, "" passes with 0..255
            // and fails with 1..255.
            long.TryParse(p_strInput, out nValue);
            if (p_nMin <= nValue && nValue <= p_nMax)
            {
                blnRet = true;
            }
            return blnRet;
        }

        /// <summary>
        /// Floating-point version of the range check; the long bounds are compared to the parsed
        /// double.
        /// </summary>
        public bool CheckInputDoubleText(string p_strInput, long p_nMin, long p_nMax)
        {
            bool blnRet = false;
            double dValue = 0;

            // As in the integer version, unparsable text is treated as 0. "1.5" passes with bounds
            // 1..2, while "abc" passes only if 0 is in range.
            double.TryParse(p_strInput, out dValue);
            if (p_nMin <= dValue && dValue <= p_nMax)
            {
                blnRet = true;
            }
            return blnRet;
        }
        #endregion
        /* ========================================================*/
        #region  コントロール値変換
        /// <summary>
        /// リードとパルス値の入力有無チェック
        /// </summary>
        /// <param name="p_nAxis">軸No</param>
        /// <returns></returns>
        public bool CheckLeadPulse(int p_nAxis)
        {
            // True means both lead and pulse boxes for the axis hold some text. Content is not
            // parsed here. An axis of 4 or more returns true without any check, and p_nAxis must
            // not be negative.
            bool blnRet = true;
            TextBox[] arrLead = new TextBox[] { txtLead1, txtLead2, txtLead3, txtLead4 };
            TextBox[] arrPulse = new TextBox[] { txtPulse1, txtPulse2, txtPulse3, txtPulse4 };

            if (p_nAxis < 4)
            {
                if (arrLead[p_nAxis].Text.Length <= 0 || arrPulse[p_nAxis].Text.Length <= 0)
                {
                    blnRet = false;
                }
            }
            return blnRet;
        }

        /// <summary>
        /// ストローク値の取得
        /// </summary>
        /// <param name="p_nAxis">軸No</param>
        /// <param name="p_dValue"></param>
        /// <returns></returns>
        public bool StrokeValidate(int p_nAxis, out double p_dValue)
        {
            // The out value is set to 0 before any early return, so every failure path returns
            // false with p_dValue 0. Steps run in order: parse the stroke, require the axis to be
            // in use, require lead and pulse text, parse both as int, then convert.
            bool blnRet = false;
            double dValue = 0;
            // Controls are found by name anywhere in the form's tree. Indexing [0] later assumes
            // each named box exists for axes 1 to 4.
            Control[] arrStroke = this.Controls.Find("txtStroke" + (p_nAxis + 1).ToString(), true);
            Control[] arrLead = this.Controls.Find("txtLead" + (p_nAxis + 1).ToString(), true);
            Control[] arrPulse = this.Controls.Find("txtPulse" + (p_nAxis + 1).ToString(), true);
            int nLeadData = 0;
            int nPulseData = 0;
            p_dValue = 0;

            if (0 <= p_nAxis && p_nAxis < 4)
            {
                //  値のパース判定
                if (!double.TryParse(arrStroke[0].Text, out dValue))
                {
                    // An unparsable stroke returns false silently, without a message.
                    return blnRet;
                }
                //  軸追加無し
                if (m_nAxisNum <= p_nAxis)
                {
                    // Axes at or beyond m_nAxisNum are not in use and yield false.
                    return blnRet;
                }
                //  リード値とパルス値の入力チェック
                if (!CheckLeadPulse(p_nAxis))
                {
                    // Of the failure paths here, only missing lead or pulse text shows a message
                    // box, built from resources 694 and 695 on two lines.
                    string strMsg = "";
                    strMsg += Common.GetResourceStr(694) + "\r\n";
                    strMsg += Common.GetResourceStr(695);

                    MessageBox.Show(strMsg, Application.ProductName);
                    return blnRet;
                }
               //  リード値、パルス値の取得
                nLeadData = 0;
                nPulseData = 0;

                // Text that passed CheckLeadPulse but is not an integer fails here and returns
                // false without a message. When both parse, Common.GetMmToUseMm converts the
                // stroke using lead and pulse, and only then is true returned.
                if (int.TryParse(arrLead[0].Text, out nLeadData) && int.TryParse(arrPulse[0].Text, out nPulseData))
                {
                    //  リード値とパルス値の単位をMMへ変換
                    p_dValue = Common.GetMmToUseMm(nLeadData, nPulseData, dValue);
                    blnRet = true;
                }
            }
            return blnRet;
        }

        /// <summary>
        /// 型番選択時の処理
        /// </summary>
        /// <param name="p_nAxis">軸No</param>
        public void ChangeActSize(int p_nAxis)
        {
            // Rebuilds the speed combo for an axis from the device size selected in its size
            // combo.
            Control[] arrActSize = this.Controls.Find("cmbActSize" + (p_nAxis + 1).ToString(), true);
            Control[] arrActSpeed = this.Controls.Find("cmbActSpeed" + (p_nAxis + 1).ToString(), true);
            int nIdx = 0;
            int nSizeIdx = 0;
            Common.DeviceSize deviceSize = null;
            Common.DeviceSpeed deviceSpeed = null;

            // Returns without change if either combo is not found under its expected name.
            if (arrActSize.Length <= 0 || arrActSpeed.Length <= 0)
            {
                return;
            }

            // SelectedIndex is -1 when nothing is selected. That fails the range check below, so
            // the speed combo is left untouched.
            nSizeIdx = ((ComboBox)arrActSize[0]).SelectedIndex;
            //サイズの存在チェック
            if (0 <= nSizeIdx && nSizeIdx < Common.g_arrDeviceList.Count)
            {
                deviceSize = new Common.DeviceSize();
                deviceSpeed = new Common.DeviceSpeed();

                //速度選択項目の作成
                deviceSize = (Common.DeviceSize)Common.g_arrDeviceList[nSizeIdx];
                ((ComboBox)arrActSpeed[0]).Items.Clear();
                // Items are added in arrSpeedList order, so a speed combo index equals an
                // arrSpeedList index, as ChangeActSpeed and ChangeActStroke assume. Selecting
                // index 0 afterward requires every size to have at least one speed entry.
                for (nIdx = 0; nIdx < deviceSize.arrSpeedList.Count; nIdx++)
                {
                    deviceSpeed = (Common.DeviceSpeed)deviceSize.arrSpeedList[nIdx];
                    ((ComboBox)arrActSpeed[0]).Items.Add(deviceSpeed.strSpeed);
                }
                //先頭項目を選択
                ((ComboBox)arrActSpeed[0]).SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 速度選択時の処理
        /// </summary>
        /// <param name="p_nAxis">軸No</param>
        public void ChangeActSpeed(int p_nAxis)
        {
            // Rebuilds the stroke combo for an axis from the selected size and speed.
            Control[] arrActSize = this.Controls.Find("cmbActSize" + (p_nAxis + 1).ToString(), true);
            Control[] arrActSpeed = this.Controls.Find("cmbActSpeed" + (p_nAxis + 1).ToString(), true);
            Control[] arrActStroke = this.Controls.Find("cmbActStroke" + (p_nAxis + 1).ToString(), true);
            int nIdx = 0;
            int nSizeIdx = 0;
            int nSpeedIdx = 0;
            Common.DeviceSize deviceSize = null;
            Common.DeviceSpeed deviceSpeed = null;
            Common.DeviceDetail deviceDetail = null;

            // All three combos must exist; otherwise the method does nothing.
            if (arrActSize.Length <= 0 || arrActSpeed.Length <= 0 || arrActStroke.Length <= 0)
            {
                return;
            }

            nSizeIdx = ((ComboBox)arrActSize[0]).SelectedIndex;
            // Only the size index is range-checked. The speed index is used directly, so the speed
            // combo must already have a valid selection, as ChangeActSize leaves it.
            nSpeedIdx = ((ComboBox)arrActSpeed[0]).SelectedIndex;
            //サイズの存在チェック
            if (0 <= nSizeIdx && nSizeIdx < Common.g_arrDeviceList.Count)
            {
                deviceSize = new Common.DeviceSize();
                deviceSpeed = new Common.DeviceSpeed();
                deviceDetail = new Common.DeviceDetail();

                //ストローク選択項目の作成
                ((ComboBox)arrActStroke[0]).Items.Clear();
                deviceSize = (Common.DeviceSize)Common.g_arrDeviceList[nSizeIdx];
                // Speed entries come from the size chosen above.
                deviceSpeed = (Common.DeviceSpeed)deviceSize.arrSpeedList[nSpeedIdx];
                //ストローク情報をストローク選択項目に設定
                for (nIdx = 0; nIdx < deviceSpeed.arrDetailList.Count; nIdx++)
                {
                    // Each stroke is shown as its nStroke number in list order, keeping combo
                    // index and arrDetailList index equal. As with speeds, selecting item 0
                    // afterward needs at least one detail entry.
                    deviceDetail = (Common.DeviceDetail)deviceSpeed.arrDetailList[nIdx];
                    ((ComboBox)arrActStroke[0]).Items.Add(deviceDetail.nStroke.ToString());
                }
                //先頭項目を選択
                ((ComboBox)arrActStroke[0]).SelectedIndex = 0;
            }
        }

        /// <summary>
        /// ストローク項目変更時にワイドスライダー選択項目の表示状態を設定
        /// </summary>
        /// <param name="p_nAxis"></param>
        public void ChangeActStroke(int p_nAxis)
        {
            // Shows or hides the wide-slider checkbox according to the selected size, speed and
            // stroke.
            Control[] arrActSize    = this.Controls.Find("cmbActSize"   + (p_nAxis + 1).ToString(), true);
            Control[] arrActSpeed   = this.Controls.Find("cmbActSpeed"  + (p_nAxis + 1).ToString(), true);
            Control[] arrActStroke  = this.Controls.Find("cmbActStroke" + (p_nAxis + 1).ToString(), true);
            Control[] arrWideSlider = this.Controls.Find("chkWideSlider" + (p_nAxis + 1).ToString(), true);
            int nSizeIdx    = 0;
            int nSpeedIdx   = 0;
            int nStrokeIdx  = 0;
            Common.DeviceSize deviceSize       = null;
            Common.DeviceSpeed deviceSpeed     = null;
            Common.DeviceDetail deviceDetail   = null;

            // Does nothing unless all four named controls exist.
            if (arrActSize.Length <= 0 || arrActSpeed.Length <= 0 || arrActStroke.Length <= 0 || arrWideSlider.Length <= 0)
            {
                return;
            }

            nSizeIdx    = ((ComboBox)arrActSize[0]).SelectedIndex;
            nSpeedIdx   = ((ComboBox)arrActSpeed[0]).SelectedIndex;
            // Only the size index is range-checked; the speed and stroke indexes are used as they
            // are and must be valid for the lookups below.
            nStrokeIdx  = ((ComboBox)arrActStroke[0]).SelectedIndex;
            //サイズの存在チェック
            if (0 <= nSizeIdx && nSizeIdx < Common.g_arrDeviceList.Count)
            {
                deviceSize      = new Common.DeviceSize();
                deviceSpeed     = new Common.DeviceSpeed();
                deviceDetail    = new Common.DeviceDetail();

                deviceSize      = (Common.DeviceSize)Common.g_arrDeviceList[nSizeIdx];
                deviceSpeed     = (Common.DeviceSpeed)deviceSize.arrSpeedList[nSpeedIdx];
                // A detail with nWideSlider equal to 1 makes the checkbox visible; any other value
                // hides it. The raw value is also stored in the checkbox's Tag as an int.
                deviceDetail    = (Common.DeviceDetail)deviceSpeed.arrDetailList[nStrokeIdx];
                //  ワイドスライダー使用可能かの設定
                ((CheckBox)arrWideSlider[0]).Visible = (deviceDetail.nWideSlider == 1 ? true : false);
                // Unchecking a hidden box keeps a slider setting from staying selected when the
                // chosen stroke does not offer it.
                if (!((CheckBox)arrWideSlider[0]).Visible)
                {
                    ((CheckBox)arrWideSlider[0]).Checked = false;
                }
                ((CheckBox)arrWideSlider[0]).Tag = Convert.ToInt32(deviceDetail.nWideSlider);
            }
        }  

        #endregion

        /* ========================================================*/
        #region  パラメータ比較
        /// <summary>
        /// 入力漏れのチェック
        /// </summary>
        /// <param name="p_arrEmpty">(I/O) エラー行リスト</param>
        /// <returns></returns>
        public bool IsExistEmpty(ArrayList p_arrEmpty)
        {
            // The sense is the reverse of the other checks: true here means at least one blank
            // entry was found. Every blank adds a message, and only the first m_nAxisNum axes are
            // examined.
            bool blnRet = false;

            for (int nIndex = 0; nIndex < m_nAxisNum; nIndex++)
            {
                // Each named control is assumed to exist; indexing [0] on an empty Find result
                // would throw.
                Control[] arrOffset = this.Controls.Find("txtOffset" + (nIndex + 1).ToString(), true);
                Control[] arrPush = this.Controls.Find("txtPush" + (nIndex + 1).ToString(), true);
                Control[] arrVel = this.Controls.Find("txtVel" + (nIndex + 1).ToString(), true);
                Control[] arrOfsVel = this.Controls.Find("txtOfsVel" + (nIndex + 1).ToString(), true);
                Control[] arrPushVel = this.Controls.Find("txtPushVel" + (nIndex + 1).ToString(), true);
                Control[] arrSeq = this.Controls.Find("txtSeq" + (nIndex + 1).ToString(), true);

                Control[] arrStroke = this.Controls.Find("txtStroke" + (nIndex + 1).ToString(), true);
                Control[] arrLead = this.Controls.Find("txtLead" + (nIndex + 1).ToString(), true);
                Control[] arrPulse = this.Controls.Find("txtPulse" + (nIndex + 1).ToString(), true);
                Control[] arrJogVel = this.Controls.Find("txtJogVel" + (nIndex + 1).ToString(), true);
                Control[] arrAutoDrv = this.Controls.Find("cmbAutoDrive" + (nIndex + 1).ToString(), true);
                Control[] arrActuator = this.Controls.Find("cmbType" + (nIndex + 1).ToString(), true);
                Control[] arrActSize = this.Controls.Find("cmbActSize" + (nIndex + 1).ToString(), true);
                Control[] arrActSpeed = this.Controls.Find("cmbActSpeed" + (nIndex + 1).ToString(), true);
                Control[] arrActStroke = this.Controls.Find("cmbActStroke" + (nIndex + 1).ToString(), true);

                Control[] arrFunc = this.Controls.Find("cmbFunction" + (nIndex + 1).ToString(), true);
                Control[] arrAlarm = this.Controls.Find("txtAlarm" + (nIndex + 1).ToString(), true);

                Control[] arrInpWid = this.Controls.Find("txtInpWID" + (nIndex + 1).ToString(), true);

                Control[] arrPgTimer = this.Controls.Find("txtPgTimer" + (nIndex + 1).ToString(), true);
                Control[] arrLsTimer = this.Controls.Find("txtLsTimer" + (nIndex + 1).ToString(), true);

                Control[] arrLimit = this.Controls.Find("cmbSoftLimit" + (nIndex + 1).ToString(), true);

                // Built the same way as the axis label in CheckParamValue, so blank and
                // out-of-range messages for a field read alike.
                string strAxis = (nIndex + 1).ToString() + Common.GetResourceStr(593);

                // Only an exactly empty string counts as missing; whitespace counts as filled.
                if (arrOffset[0].Text == "")
                {
                    blnRet = true;
                    p_arrEmpty.Add(Common.GetResourceStr(592) + " : 1. OFFSET" + "(" + strAxis + ")");
                }
                if (arrPush[0].Text == "")
                {
                    blnRet = true;
                    p_arrEmpty.Add(Common.GetResourceStr(592) + " : 2. PUSH" + "(" + strAxis + ")");
                }
                if (arrVel[0].Text == "")
                {
                    blnRet = true;
                    p_arrEmpty.Add(Common.GetResourceStr(592) + " : 3. VEL" + "(" + strAxis + ")");
                }
                if (arrOfsVel[0].Text == "")
                {
                    blnRet = true;
                    p_arrEmpty.Add(Common.GetResourceStr(592) + " : 4. OFSVEL" + "(" + strAxis + ")");
                }
                if (arrPushVel[0].Text == "")
                {
                    blnRet = true;
                    p_arrEmpty.Add(Common.GetResourceStr(592) + " : 5. PUSHVEL" + "(" + strAxis + ")");
                }
                if (arrSeq[0].Text == "")
                {
                    blnRet = true;
                    p_arrEmpty.Add(Common.GetResourceStr(592) + " : 6. SEQ" + "(" + strAxis + ")");
                }
                if (arrStroke[0].Text == "")
                {
                    blnRet = true;
                    p_arrEmpty.Add(Common.GetResourceStr(593) + " : 1. STROKE" + "(" + strAxis + ")");
                }
                if (arrLead[0].Text == "")
                {
                    blnRet = true;
                    p_arrEmpty.Add(Common.GetResourceStr(593) + " : 2. LEAD" + "(" + strAxis + ")");
                }
                if (arrPulse[0].Text == "")
                {
                    blnRet = true;
                    p_arrEmpty.Add(Common.GetResourceStr(593) + " : 3. PULSE" + "(" + strAxis + ")");
                }
                if (arrJogVel[0].Text == "")
                {
                    blnRet = true;
                    p_arrEmpty.Add(Common.GetResourceStr(593) + " : 4. JOG VEL" + "(" + strAxis + ")");
                }
                if (arrAutoDrv[0].Text == "")
                {
                    blnRet = true;
                    p_arrEmpty.Add(Common.GetResourceStr(593) + " : 5. Auto Drive" + "(" + strAxis + ")");
                }
                // The size, speed and stroke combos share one message text, so a single axis can
                // add up to three identical "6. ACTUATOR" entries.
                if (arrActSize[0].Text == "")
                {
                    blnRet = true;
                    p_arrEmpty.Add(Common.GetResourceStr(593) + " : 6. ACTUATOR" + "(" + strAxis + ")");
                }
                if (arrActSpeed[0].Text == "")
                {
                    blnRet = true;
                    p_arrEmpty.Add(Common.GetResourceStr(593) + " : 6. ACTUATOR" + "(" + strAxis + ")");
                }
                if (arrActStroke[0].Text == "")
                {
                    blnRet = true;
                    p_arrEmpty.Add(Common.GetResourceStr(593) + " : 6. ACTUATOR" + "(" + strAxis + ")");
                }
                // The function combo and alarm box are both reported under resource 594.
                if (arrFunc[0].Text == "")
                {
                    blnRet = true;
                    p_arrEmpty.Add(Common.GetResourceStr(594) + " : 1. FUNCTION" + "(" + strAxis + ")");
                }
                if (arrAlarm[0].Text == "")
                {
                    blnRet = true;
                    p_arrEmpty.Add(Common.GetResourceStr(594) + " : 1. ALM" + "(" + strAxis + ")");
                }
                if (arrInpWid[0].Text == "")
                {
                    blnRet = true;
                    p_arrEmpty.Add(Common.GetResourceStr(595) + " : 2. IN-P WID" + "(" + strAxis + ")");
                }
                if (arrPgTimer[0].Text == "")
                {
                    blnRet = true;
                    p_arrEmpty.Add(Common.GetResourceStr(596) + " : 3. PG TIMER" + "(" + strAxis + ")");
                }
                if (arrLsTimer[0].Text == "")
                {
                    blnRet = true;
                    p_arrEmpty.Add(Common.GetResourceStr(596) + " : 4. LS TIMER" + "(" + strAxis + ")");
                }
            }
            // System-level fields are checked once, after the axis loop.
            if (cmbAxis.Text == "")
            {
                blnRet = true;
                p_arrEmpty.Add(Common.GetResourceStr(596) + " : 1. AXIS");
            }
            // リミット論理
            if (!rdoEmgLogic_A.Checked && !rdoEmgLogic_B.Checked)
            {
                // A radio-button pair counts as blank only when neither button is checked.
                blnRet = true;
                p_arrEmpty.Add(Common.GetResourceStr(596) + " : 5. EMG LOGIC");
            }
            //動作データなしエラー
            if (!rdoZenjiku_Off.Checked && !rdoZenjiku_On.Checked)
            {
                // Same rule for the no-motion-data error pair.
                blnRet = true;
                p_arrEmpty.Add(Common.GetResourceStr(596) + " : 6.  NO MOTION DATA ERR");
            }
            //イニシャル未動作エラー
            if (!rdoNoHome_NO.Checked && !rdoNoHome_OK.Checked)
            {
                // Same rule for the home-uncompleted error pair.
                blnRet = true;
                p_arrEmpty.Add(Common.GetResourceStr(596) + " : 7. HOME UNCOMPLETED ERR");
            }
            // 出力モード
            if (!rdoOutMode1.Checked && !rdoOutMode2.Checked)
            {
                // Same rule for the output mode pair.
                blnRet = true;
                p_arrEmpty.Add(Common.GetResourceStr(596) + " : 8. OUT MODE");
            }

            // オートホーム機能
            if (!rdoAutoHomeOff.Checked && !rdoAutoHomeOn.Checked)
            {
                // Same rule for the auto home pair.
                blnRet = true;
                p_arrEmpty.Add(Common.GetResourceStr(596) + " : 9. AUTO HOME");
            }
            return blnRet;
        }

        /// <summary>
        /// 照合状態の判定
        /// </summary>
        /// <param name="p_Param1">(I)   パラメータ情報1</param>
        /// <param name="p_Param2">(I)   パラメータ情報2</param>
        /// <param name="p_arrResult">(I/O) エラー行リスト</param>
        /// <returns></returns>
        public bool CollationParam(Common.Parameter p_Param1, Common.Parameter p_Param2, ArrayList p_arrResult)
        {
            // Returns true when the two sets match in every compared field. Each difference adds a
            // message naming the field and axis, and comparison continues past the first
            // difference.
            bool blnRet = true;

            // When axis counts differ, only the AXIS message is added and no other field is
            // compared.
            if (p_Param1.nAxis != p_Param2.nAxis)
            {
                blnRet = false;
                p_arrResult.Add(Common.GetResourceStr(596) + " : 1. AXIS");
            }
            else
            {
                // The loop stops at the shorter arrDetail list, so entries beyond it in the longer
                // list are never compared.
                for (int nIndex = 0; nIndex < p_Param1.arrDetail.Count && nIndex < p_Param2.arrDetail.Count; nIndex++)
                {
                    Common.DetailParam detail1 = (Common.DetailParam)p_Param1.arrDetail[nIndex];
                    Common.DetailParam detail2 = (Common.DetailParam)p_Param2.arrDetail[nIndex];
                    string strAxis = (nIndex + 1).ToString() + Common.GetResourceStr(593);

                    if (detail1.nHomeOffset != detail2.nHomeOffset)
                    {
                        blnRet = false;
                        p_arrResult.Add(Common.GetResourceStr(592) + " : 1. OFFSET" + "(" + strAxis + ")");
                    }
                    if (detail1.nHomePush != detail2.nHomePush)
                    {
                        blnRet = false;
                        p_arrResult.Add(Common.GetResourceStr(592) + " : 2. PUSH" + "(" + strAxis + ")");
                    }
                    if (detail1.nHomeVel != detail2.nHomeVel)
                    {
                        blnRet = false;
                        p_arrResult.Add(Common.GetResourceStr(592) + " : 3. VEL" + "(" + strAxis + ")");
                    }
                    if (detail1.nHomeOfsVel != detail2.nHomeOfsVel)
                    {
                        blnRet = false;
                        p_arrResult.Add(Common.GetResourceStr(592) + " : 4. OFSVEL" + "(" + strAxis + ")");
                    }
                    if (detail1.nHomePushVel != detail2.nHomePushVel)
                    {
                        blnRet = false;
                        p_arrResult.Add(Common.GetResourceStr(592) + " : 5. PUSHVEL" + "(" + strAxis + ")");
                    }
                    if (detail1.nHomeSeq != detail2.nHomeSeq)
                    {
                        blnRet = false;
                        p_arrResult.Add(Common.GetResourceStr(592) + " : 6. SEQ" + "(" + strAxis + ")");
                    }
                    if (detail1.nAxisStroke != detail2.nAxisStroke)
                    {
                        blnRet = false;
                        p_arrResult.Add(Common.GetResourceStr(593) + " : 1. STROKE" + "(" + strAxis + ")");
                    }
                    if (detail1.nAxisLead != detail2.nAxisLead)
                    {
                        blnRet = false;
                        p_arrResult.Add(Common.GetResourceStr(593) + " : 2. LEAD" + "(" + strAxis + ")");
                    }
                    if (detail1.nAxisPulse != detail2.nAxisPulse)
                    {
                        blnRet = false;
                        p_arrResult.Add(Common.GetResourceStr(593) + " : 3. PULSE" + "(" + strAxis + ")");
                    }
                    if (detail1.nAxisJogVel != detail2.nAxisJogVel)
                    {
                        blnRet = false;
                        p_arrResult.Add(Common.GetResourceStr(593) + " : 4. JOG VEL" + "(" + strAxis + ")");
                    }
                    if (detail1.nAxisAutoDrv != detail2.nAxisAutoDrv)
                    {
                        blnRet = false;
                        p_arrResult.Add(Common.GetResourceStr(593) + " : 5. Auto Drive" + "(" + strAxis + ")");
                    }
                    // A difference in any of the three actuator indexes adds one combined "6.
                    // ACTUATOR" entry per axis.
                    if (detail1.nActuatorSize != detail2.nActuatorSize
                        || detail1.nActuatorSpeed != detail2.nActuatorSpeed
                        || detail1.nActuatorStroke != detail2.nActuatorStroke)
                    {
                        blnRet = false;
                        p_arrResult.Add(Common.GetResourceStr(593) + " : 6. ACTUATOR" + "(" + strAxis + ")");
                    }
                    if (detail1.nPgFunc != detail2.nPgFunc)
                    {
                        blnRet = false;
                        p_arrResult.Add(Common.GetResourceStr(594) + " : 1. FUNCTION" + "(" + strAxis + ")");
                    }
                    if (detail1.nPgAlarm != detail2.nPgAlarm)
                    {
                        blnRet = false;
                        p_arrResult.Add(Common.GetResourceStr(594) + " : 2. ALM" + "(" + strAxis + ")");
                    }
                    if (detail1.nInpWid != detail2.nInpWid)
                    {
                        blnRet = false;
                        p_arrResult.Add(Common.GetResourceStr(595) + " : 1. IN-P WID" + "(" + strAxis + ")");
                    }
                    if (detail1.nPgTimer != detail2.nPgTimer)
                    {
                        blnRet = false;
                        p_arrResult.Add(Common.GetResourceStr(596) + " : 3. PG TIMER" + "(" + strAxis + ")");
                    }
                    if (detail1.nLsTimer != detail2.nLsTimer)
                    {
                        blnRet = false;
                        p_arrResult.Add(Common.GetResourceStr(596) + " : 4. LS TIMER" + "(" + strAxis + ")");
                    }
                    // The wide-slider message uses resource 3072 for the field name, the same text
                    // CheckParamValue uses.
                    if (detail1.nWideSlider != detail2.nWideSlider)
                    {
                        blnRet = false;
                        p_arrResult.Add(Common.GetResourceStr(593) + " : " + Common.GetResourceStr(3072) +  "(" + strAxis + ")");
                    }
                }

                // System-wide fields are compared only on this branch, that is, when axis counts
                // match.
                if (p_Param1.nEMGLogic != p_Param2.nEMGLogic)
                {
                    blnRet = false;
                    p_arrResult.Add(Common.GetResourceStr(596) + " : 5. EMG LOGIC");
                }
                if (p_Param1.nNoMoveErr != p_Param2.nNoMoveErr)
                {
                    blnRet = false;
                    p_arrResult.Add(Common.GetResourceStr(596) + " : 6. NO MOTION DATA ERR");
                }
                if (p_Param1.nHomeUnCompErr != p_Param2.nHomeUnCompErr)
                {
                    blnRet = false;
                    p_arrResult.Add(Common.GetResourceStr(596) + " : 7. HOME UNCOMPLETED ERR");
                }
                if (p_Param1.nOutMode != p_Param2.nOutMode)
                {
                    blnRet = false;
                    p_arrResult.Add(Common.GetResourceStr(596) + " : 8. OUT MODE");
                }
                if (p_Param1.nAutoHome != p_Param2.nAutoHome)
                {
                    blnRet = false;
                    p_arrResult.Add(Common.GetResourceStr(596) + " : 9. AUTO HOME");
                }
            }
            return blnRet;
        }
        #endregion

        /* ========================================================*/
        #region 印刷
        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Prints a page inside fixed margins: the header is drawn first, and the data starts
            // at the Y position the header returns.
            long nPosY = 0;
            Rectangle rectPrint;

            RectangleF rect = e.Graphics.VisibleClipBounds;

            // D_SZ_PRINT_SPACE is applied on each side of the visible clip. For example, a clip of
            // 800 by 1100 at origin with spacing 50 by 40 gives a rectangle at (50, 40) sized 700
            // by 1020.
            rectPrint = new Rectangle((int)rect.Left + Common.D_SZ_PRINT_SPACE.Width,
                (int)e.Graphics.VisibleClipBounds.Top + Common.D_SZ_PRINT_SPACE.Height,
                (int)e.Graphics.VisibleClipBounds.Width - Common.D_SZ_PRINT_SPACE.Width * 2,
                (int)e.Graphics.VisibleClipBounds.Height - Common.D_SZ_PRINT_SPACE.Height * 2);

            // PrintHeader returns the Y coordinate just below its separator line, plus spacing.
            nPosY = PrintHeader(e.Graphics, rectPrint, m_PrintInfo.strFile);
            // PrintData's return value is stored in m_PrintInfo.nCurrentNo. This handler does not
            // set e.HasMorePages itself.
            m_PrintInfo.nCurrentNo = PrintData(e.Graphics, rectPrint, nPosY, m_PrintInfo.Parameter);
        }

        //  印刷ヘッダ項目の出力
        public long PrintHeader(Graphics p_Graphics, Rectangle p_rtPrint, string p_strFileName)
        {
            // Draws the title, an optional file name line and a separator, and returns the Y where
            // content may begin. Vertical space is advanced by each string's measured height.
            long nRet = 0;
            string strPrint = "";
            long nPosY = p_rtPrint.Top;
            Font fontTitle = new Font("MS UI Gothic", 14, FontStyle.Bold | FontStyle.Italic);
            Font fontFile = new Font("MS UI Gothic", 10);

            //  印刷タイトル
            strPrint = Common.GetResourceStr(201) + " " + Common.GetResourceStr(35);
            // The title joins resources 201 and 35 with a space and is drawn at the top-left of
            // the printable area.
            p_Graphics.DrawString(strPrint, fontTitle, Brushes.Black, p_rtPrint.Left, nPosY);

            //  印刷座標の更新
            nPosY += (long)p_Graphics.MeasureString(strPrint, fontTitle).Height;

            //  ファイル名の印刷
            if (p_strFileName.Length > 0)
            {
                // The file line is drawn only for a non-empty name, so p_strFileName must not be
                // null. It adds 5 units of gap before its own measured height.
                nPosY += 5;
                strPrint = "( " + Common.GetResourceStr(212) + p_strFileName + " )";

                p_Graphics.DrawString(strPrint, fontFile, Brushes.Black, p_rtPrint.Left, nPosY);

                //  印刷座標の更新
                nPosY += (long)p_Graphics.MeasureString(strPrint, fontFile).Height;
            }

            //  区切り線の印刷
            nPosY += 5;
            p_Graphics.DrawLine(Pens.Black, new Point(p_rtPrint.Left, (int)nPosY), new Point(p_rtPrint.Right, (int)nPosY));
            nPosY += 25;

            // The returned value already includes the 25-unit gap below the line.
            nRet = nPosY;

            return nRet;
        }
        #endregion
    }
}
