/*
 * Moves per-axis and shared device parameters between Common.Parameter objects, two
 * comma-separated default files read as Shift_JIS, and the controls of the parameter form.
 * GetDefaultParam turns each row of the default file into one Parameter with a single detail. It
 * then copies the values read from the shared-parameter file into that detail and into every
 * Parameter. SetParamToCtrl writes one Parameter into the controls and GetParamFromCtrl reads them
 * back, with opposite conversions for the stroke (pulses shown as millimetres) and the
 * radio-button pairs. Every method finds its per-axis controls by a name prefix plus the 1-based
 * axis number, e.g. "txtOffset1".
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Collections;

namespace XA_PB4
{
    public partial class FrmParameter : Form
    {
        /// <summary>
        /// Enables every per-axis control of the first p_nAxisNum axes and disables those of the
        /// remaining axes up to Common.D_MAX_AXIS_NUM, so lowering the count greys out the higher
        /// axes.
        /// </summary>
        public void ChangeEnableAxis(int p_nAxisNum)
        {
            bool    bEnable = true;

            // The loop covers every possible axis, not just the enabled ones, because disabled
            // axes need their controls switched off as well.
            for(int nn = 0; nn < Common.D_MAX_AXIS_NUM; nn++)
            {
                // Passing true to Controls.Find also searches nested containers such as panels and
                // tabs. The first eighteen names are indexed with [0] without a length check, so
                // each must exist on the form for every axis, or an IndexOutOfRangeException is
                // thrown.
                Control[]   ctrlOffset  = this.Controls.Find("txtOffset"    + (nn + 1).ToString(), true);
                Control[]   ctrlPush    = this.Controls.Find("txtPush"      + (nn + 1).ToString(), true);
                Control[]   ctrlVel     = this.Controls.Find("txtVel"       + (nn + 1).ToString(), true);
                Control[]   ctrlOfsVel  = this.Controls.Find("txtOfsVel"    + (nn + 1).ToString(), true);
                Control[]   ctrlPushVel = this.Controls.Find("txtPushVel"   + (nn + 1).ToString(), true);
                Control[]   ctrlSeq     = this.Controls.Find("txtSeq"       + (nn + 1).ToString(), true);
                Control[]   ctrlStroke  = this.Controls.Find("txtStroke"    + (nn + 1).ToString(), true);
                Control[]   ctrlLead    = this.Controls.Find("txtLead"      + (nn + 1).ToString(), true);
                Control[]   ctrlPulse   = this.Controls.Find("txtPulse"     + (nn + 1).ToString(), true);
                Control[]   ctrlJogVel  = this.Controls.Find("txtJogVel"    + (nn + 1).ToString(), true);
                Control[]   ctrlAutoDrv = this.Controls.Find("cmbAutoDrive" + (nn + 1).ToString(), true);
                Control[]   ctrlType    = this.Controls.Find("cmbType"      + (nn + 1).ToString(), true);
                Control[]   ctrlActSize = this.Controls.Find("cmbActSize"   + (nn + 1).ToString(), true);
                Control[]   ctrlActSpd  = this.Controls.Find("cmbActSpeed"  + (nn + 1).ToString(), true);
                Control[]   ctrlActStrk = this.Controls.Find("cmbActStroke" + (nn + 1).ToString(), true);
                Control[]   ctrlWide    = this.Controls.Find("chkWideSlider"+ (nn + 1).ToString(), true);
                Control[]   ctrlFunc    = this.Controls.Find("cmbFunction"  + (nn + 1).ToString(), true);
                Control[]   ctrlAlarm   = this.Controls.Find("txtAlarm"     + (nn + 1).ToString(), true);
                Control[]   ctrlInpWID  = this.Controls.Find("txtInpWID"    + (nn + 1).ToString(), true);
                Control[]   ctrlPgTimer = this.Controls.Find("txtPgTimer"   + (nn + 1).ToString(), true);
                Control[]   ctrlLsTimer = this.Controls.Find("txtLsTimer"   + (nn + 1).ToString(), true);
                Control[]   ctrlSoftLimit = this.Controls.Find("cmbSoftLimit" + (nn + 1).ToString(), true);

                // Example: with p_nAxisNum = 2, axes 1 and 2 (nn 0 and 1) are enabled and axis 3
                // onward is disabled; with 0 every axis is disabled.
                if(nn < p_nAxisNum)
                {
                    bEnable = true;
                }
                else
                {
                    bEnable = false;
                }

                ctrlOffset[0].Enabled   = bEnable;
                ctrlPush[0].Enabled     = bEnable;
                ctrlVel[0].Enabled      = bEnable;
                ctrlOfsVel[0].Enabled   = bEnable;
                ctrlPushVel[0].Enabled  = bEnable;
                ctrlSeq[0].Enabled      = bEnable;
                ctrlStroke[0].Enabled   = bEnable;
                ctrlLead[0].Enabled     = bEnable;
                ctrlPulse[0].Enabled    = bEnable;
                ctrlJogVel[0].Enabled   = bEnable;
                ctrlAutoDrv[0].Enabled  = bEnable;
                ctrlType[0].Enabled     = bEnable;
                ctrlActSize[0].Enabled  = bEnable;
                ctrlActSpd[0].Enabled   = bEnable;
                ctrlActStrk[0].Enabled  = bEnable;
                ctrlWide[0].Enabled     = bEnable;
                ctrlFunc[0].Enabled     = bEnable;
                ctrlAlarm[0].Enabled    = bEnable;
                // These four controls are only touched while chkSpecialParam is checked; otherwise
                // they keep whatever Enabled state they had. The length checks let these controls
                // be absent for some axes.
                if(chkSpecialParam.Checked)
                {
                    if(ctrlInpWID.Length > 0)
                    {
                        ctrlInpWID[0].Enabled   = bEnable;
                    }
                    if(ctrlPgTimer.Length > 0)
                    {
                        ctrlPgTimer[0].Enabled  = bEnable;
                    }
                    if(ctrlLsTimer.Length > 0)
                    {
                        ctrlLsTimer[0].Enabled  = bEnable;
                    }
                    if(ctrlSoftLimit.Length > 0)
                    {
                        ctrlSoftLimit[0].Enabled = bEnable;
                    }
                }
            }
        }
        /// <summary>
        /// Fills p_arrParam from the default-parameter file and then the shared-parameter file,
        /// both beside the executable. Returns true only when both files exist, both have the
        /// expected header and both were read without an exception. Any other outcome shows a
        /// message and returns false.
        /// </summary>
        public bool GetDefaultParam(ArrayList p_arrParam)
        {
            bool        bRet = false;

            // The list is cleared before anything is checked, so the caller's previous content is
            // gone even when false is returned.
            p_arrParam.Clear();

            string[]    strData;

            string      strFilePath = Application.StartupPath + "\\" + Common.D_DEFAULT_PARAM_FILE;

            if(File.Exists(strFilePath))
            {
                // The reader is created before the try block, so an exception while opening the
                // file is not caught by the handler below and reaches the caller.
                StreamReader    sr = new StreamReader(strFilePath, System.Text.Encoding.GetEncoding("shift_jis"));

                try
                {
                    // Peek returns -1 on an empty file, which is handled like a wrong header.
                    if(sr.Peek() >= 0)
                    {
                        // Double quotes are removed before splitting, so quoted fields compare as
                        // bare text; a comma inside quotes still splits the field.
                        strData = sr.ReadLine().Replace("\"", "").Split(',');

                        // Because && binds tighter than ||, this rejects the file when the first
                        // field is neither D_KIND_NAME nor D_OLD_KIND_NAME1, or when the second
                        // field is not "XA-STDPRM".
                        if(strData[0] != Common.D_KIND_NAME && strData[0] != Common.D_OLD_KIND_NAME1 || strData[1] != "XA-STDPRM")
                        {
                            Common.DispMessage(26);

                            sr.Close();

                            return bRet;
                        }
                    }
                    else
                    {
                        Common.DispMessage(26);

                        sr.Close();

                        return bRet;
                    }

                    // The first field of the second line is the row count; non-numeric text throws
                    // a FormatException, which the catch below reports.
                    strData = sr.ReadLine().Replace("\"", "").Split(',');

                    int nRow = Convert.ToInt32(strData[0]);

                    // nRow only sets an upper bound. If the file ends sooner, the loop stops with
                    // the rows read so far and the method goes on without an error.
                    for(int nn = 0; nn < nRow; nn++)
                    {
                        if(sr.Peek() <= 0)
                        {
                            break;
                        }
                        else
                        {
                            Common.Parameter    Param       = new Common.Parameter();      //  装置パラメータ
                            Common.DetailParam  DetailParam = new Common.DetailParam();    //  装置パラメータ詳細

                            // Column 0 of a data row is not read; the values come from columns 1
                            // to 12 in this fixed order.
                            strData = sr.ReadLine().Replace("\"", "").Split(',');
                            DetailParam.nHomeOffset     = Convert.ToInt64(strData[1]);
                            DetailParam.nHomePush       = Convert.ToInt64(strData[2]);
                            DetailParam.nHomeVel        = Convert.ToInt64(strData[3]);
                            DetailParam.nHomeOfsVel     = Convert.ToInt64(strData[4]);
                            DetailParam.nHomePushVel    = Convert.ToInt64(strData[5]);
                            DetailParam.nHomeSeq        = Convert.ToInt64(strData[6]);
                            DetailParam.nAxisStroke     = Convert.ToInt64(strData[7]);
                            DetailParam.nAxisLead       = Convert.ToInt64(strData[8]);
                            DetailParam.nAxisPulse      = Convert.ToInt64(strData[9]);
                            DetailParam.nAxisJogVel     = Convert.ToInt64(strData[10]);
                            DetailParam.nAxisAutoDrv    = Convert.ToInt64(strData[11]);
                            DetailParam.strAxisActuator = strData[12];

                            //  交換データの軸情報から各コンボボックスの選択値を求める
                            string  strSize     = DetailParam.strAxisActuator.Substring(0,3);   //  アクチュエータの口径
                            // The actuator code is split by position: three characters of size,
                            // one of speed, three digits of stroke. For example, a code whose
                            // characters 4 to 6 are "050" gives nStroke 50. A code shorter than
                            // seven characters makes Substring throw, which the catch below
                            // reports.
                            string  strSpeed    = DetailParam.strAxisActuator.Substring(3,1);   //  アクチュエータの速度
                            int     nStroke     = Convert.ToInt32(DetailParam.strAxisActuator.Substring(4,3));  //  アクチュエータのストローク
                            string  strWrk;

                            // The order matters: the speed index is looked up within the chosen
                            // size, and the stroke index within the chosen size and speed.
                            DetailParam.nActuatorSize   = m_pParent.SizeStrToSizeIdx(strSize);                                      //  口径コンボボックスのアイテムインデックスを求める
                            DetailParam.nActuatorSpeed  = m_pParent.ReverseSpeedValue(DetailParam.nActuatorSize, strSpeed, out strWrk);  //  速度コンボボックスのアイテムインデックスを求める
                            DetailParam.nActuatorStroke = m_pParent.StrokeStrToStrokeIdx(DetailParam.nActuatorSize, DetailParam.nActuatorSpeed, nStroke);   //  ストロークコンボボックスのアイテムインデックスを求める

                            // Each default row becomes its own Parameter holding exactly one
                            // detail; the shared values are copied into that detail further down.
                            Param.arrDetail.Add(DetailParam);
                            p_arrParam.Add(Param);
                        }
                    }
                }
                catch(Exception ex)
                {
                    // A read or parse error is shown to the user and the method returns false.
                    // The rows added before the error stay in the list.
                    MessageBox.Show(ex.Message, Application.ProductName);

                    return bRet;
                }
                finally
                {
                    // The finally block also runs on the early returns inside the try, so the
                    // reader is closed on every path out of this block.
                    sr.Close();
                }

                strFilePath = Application.StartupPath + "\\" + Common.D_COMMON_PARAM_FILE;

                //  共通パラメータファイルの読込
                if(File.Exists(strFilePath))
                {
                    try
                    {
                        // Unlike the first file, this reader is opened inside the try, so an error
                        // while opening it is reported by the catch below.
                        sr = new StreamReader(strFilePath, System.Text.Encoding.GetEncoding("shift_jis"));

                        if(sr.Peek() >= 0)
                        {
                            strData = sr.ReadLine().Replace("\"", "").Split(',');

                            // Only D_KIND_NAME is accepted here; the older kind name allowed for
                            // the default file is rejected for the shared file.
                            if(strData[0] != Common.D_KIND_NAME || strData[1] != "XA-CMNPRM")
                            {
                                Common.DispMessage(27);

                                sr.Close();

                                return bRet;
                            }
                        }
                        else
                        {
                            Common.DispMessage(27);

                            sr.Close();

                            return bRet;
                        }

                        Common.Parameter    Param = new Common.Parameter();                        //  装置パラメータ共通部
                        Common.DetailParam  DetailParam = new Common.DetailParam(); //  共通パラメータ部のみだが、同じ構造を使いまわす

                        strData = sr.ReadLine().Replace("\"", "").Split(',');
                        strData = sr.ReadLine().Replace("\"", "").Split(',');   //  パラメータ初期化はもとの数値を入れるため、読込扱いはしない
                        strData = sr.ReadLine().Replace("\"", "").Split(',');
                        DetailParam.nPgAlarm    = Convert.ToInt64(strData[1]);
                        strData = sr.ReadLine().Replace("\"", "").Split(',');
                        strData = sr.ReadLine().Replace("\"", "").Split(',');
                        strData = sr.ReadLine().Replace("\"", "").Split(',');
                        strData = sr.ReadLine().Replace("\"", "").Split(',');
                        strData = sr.ReadLine().Replace("\"", "").Split(',');
                        strData = sr.ReadLine().Replace("\"", "").Split(',');
                        strData = sr.ReadLine().Replace("\"", "").Split(',');
                        strData = sr.ReadLine().Replace("\"", "").Split(',');
                        strData = sr.ReadLine().Replace("\"", "").Split(',');
                        DetailParam.nInpWid     = Convert.ToInt64(strData[1]);
                        strData = sr.ReadLine().Replace("\"", "").Split(',');
                        DetailParam.nHoldTime   = Convert.ToInt64(strData[1]);
                        strData = sr.ReadLine().Replace("\"", "").Split(',');
                        strData = sr.ReadLine().Replace("\"", "").Split(',');
                        Param.nAutoPrg          = Convert.ToInt64(strData[1]);
                        strData = sr.ReadLine().Replace("\"", "").Split(',');
                        strData = sr.ReadLine().Replace("\"", "").Split(',');
                        strData = sr.ReadLine().Replace("\"", "").Split(',');
                        DetailParam.nPgTimer    = Convert.ToInt64(strData[1]);
                        strData = sr.ReadLine().Replace("\"", "").Split(',');
                        DetailParam.nLsTimer    = Convert.ToInt64(strData[1]);
                        strData = sr.ReadLine().Replace("\"", "").Split(',');
                        DetailParam.nSoftLimit  = Convert.ToInt64(strData[1]);
                        strData = sr.ReadLine().Replace("\"", "").Split(',');
                        Param.nEMGLogic         = Convert.ToInt64(strData[1]);
                        strData = sr.ReadLine().Replace("\"", "").Split(',');
                        Param.nAlarmClear       = Convert.ToInt64(strData[1]);
                        strData = sr.ReadLine().Replace("\"", "").Split(',');
                        strData = sr.ReadLine().Replace("\"", "").Split(',');
                        Param.nPputWrite        = Convert.ToInt64(strData[1]);
                        strData = sr.ReadLine().Replace("\"", "").Split(',');
                        Param.nOutMode          = Convert.ToInt64(strData[1]);
                        strData = sr.ReadLine().Replace("\"", "").Split(',');
                        Param.nNoMoveErr        = Convert.ToInt64(strData[1]);
                        strData = sr.ReadLine().Replace("\"", "").Split(',');
                        Param.nHomeUnCompErr    = Convert.ToInt64(strData[1]);
                        // These two are not taken from the file; every default set gets 0 for
                        // them.
                        Param.nHomeOut          = 0;
                        Param.nAutoHome         = 0;

                        //  取得した共通パラメータを全装置パラメータにセットする
                        for(int nn = 0; nn < p_arrParam.Count; nn++)
                        {
                            // Index 0 always exists here because every Parameter built above holds
                            // exactly one detail. The same detail object is changed in place, so
                            // the values land in p_arrParam directly.
                            Common.Parameter    WrkParam    = (Common.Parameter)p_arrParam[nn];
                            Common.DetailParam  WrkDetail   = (Common.DetailParam)WrkParam.arrDetail[0];   //  共通パラメータ部をセットするエリアは装置パラメータエリアの0番目を使用する

                            WrkDetail.nPgAlarm      = DetailParam.nPgAlarm;     //  パルス出力エラー
                            WrkDetail.nInpWid       = DetailParam.nInpWid;      //  INP幅
                            WrkDetail.nHoldTime     = DetailParam.nHoldTime;    //  保持時間
                            WrkParam.nAutoPrg       = Param.nAutoPrg;           //  自動運転プログラム番号(装置毎)
                            WrkDetail.nPgTimer      = DetailParam.nPgTimer;     //  パルス出力完了待ち時間
                            WrkDetail.nLsTimer      = DetailParam.nLsTimer;     //  ソフトリミット待ち時間(装置毎)
                            WrkDetail.nSoftLimit    = DetailParam.nSoftLimit;   //  ソフトリミット
                            WrkParam.nEMGLogic      = Param.nEMGLogic;          //  非常停止ロジック
                            WrkParam.nAlarmClear    = Param.nAlarmClear;        //  アラーム消去ロジック
                            WrkParam.nPputWrite     = Param.nPputWrite;         //  外部指定座標のマップ書込み方式
                            WrkParam.nOutMode       = Param.nOutMode;           //  自動運転完了出力方式
                            WrkParam.nNoMoveErr     = Param.nNoMoveErr;         //  全軸SVオフ完了遅延とアラーム確定
                            WrkParam.nHomeUnCompErr = Param.nHomeUnCompErr;     //  Home未完了軸をSV-ONとしてアラームにしない
                            WrkParam.nHomeOut       = Param.nHomeOut;           //  解除時に原点復帰
                            WrkParam.nAutoHome      = Param.nAutoHome;          //  押しつけ運転時に原点復帰
                        }
                    }
                    catch(Exception ex)
                    {
                        // After an error in the shared file, the rows from the default file stay
                        // in the list. They carry none or only part of the shared values, and
                        // false is returned.
                        MessageBox.Show(ex.Message, Application.ProductName);

                        return bRet;
                    }
                    finally
                    {
                        sr.Close();
                    }

                    // This is reached only when the shared file was read without an error.
                    bRet = true;
                }
                else
                {
                    // A missing shared file is reported with the same message number as a bad
                    // default file.
                    Common.DispMessage(26);
                }
            }
            else
            {
                Common.DispMessage(26);
            }

            return bRet;
        }
        /// <summary>
        /// Writes one Parameter into the form: for each detail, the axis controls with the matching
        /// number suffix, then the axis count, the return-to-origin text and the radio-button
        /// pairs.
        /// </summary>
        public void SetParamToCtrl(Common.Parameter p_Param)
        {
            // m_bSetData stays true while the controls are filled and is reset at the end. If an
            // exception escapes part-way, for example from an out-of-range SelectedIndex, the
            // reset is not reached.
            m_bSetData = true;

            // The detail at index nn fills the controls numbered nn + 1, so arrDetail must not
            // hold more entries than the form has axis control sets.
            for(int nn = 0; nn < p_Param.arrDetail.Count; nn++)
            {
                Common.DetailParam  WrkData = (Common.DetailParam)p_Param.arrDetail[nn];
                // An axis that initialisation found no default for (null) stays cleared.
                if(WrkData == null) continue;
                Control[]       ctrlOffset   = this.Controls.Find("txtOffset" + (nn + 1).ToString(), true);
                Control[]       ctrlPush     = this.Controls.Find("txtPush"   + (nn + 1).ToString(), true);
                Control[]       ctrlVel      = this.Controls.Find("txtVel"    + (nn + 1).ToString(), true);
                Control[]       ctrlOfsVel   = this.Controls.Find("txtOfsVel" + (nn + 1).ToString(), true);
                Control[]       ctrlPushVel  = this.Controls.Find("txtPushVel"+ (nn + 1).ToString(), true);
                Control[]       ctrlSeq      = this.Controls.Find("txtSeq"    + (nn + 1).ToString(), true);
                Control[]       ctrlStroke   = this.Controls.Find("txtStroke" + (nn + 1).ToString(), true);
                Control[]       ctrlLead     = this.Controls.Find("txtLead"   + (nn + 1).ToString(), true);
                Control[]       ctrlPulse    = this.Controls.Find("txtPulse"  + (nn + 1).ToString(), true);
                Control[]       ctrlJogVel   = this.Controls.Find("txtJogVel" + (nn + 1).ToString(), true);
                Control[]       ctrlAutoDrv  = this.Controls.Find("cmbAutoDrive" + (nn + 1).ToString(), true);
                Control[]       ctrlType     = this.Controls.Find("cmbType" + (nn + 1).ToString(), true);
                Control[]       ctrlActSize  = this.Controls.Find("cmbActSize" + (nn + 1).ToString(), true);
                Control[]       ctrlActSpeed = this.Controls.Find("cmbActSpeed" + (nn + 1).ToString(), true);
                Control[]       ctrlActStroke= this.Controls.Find("cmbActStroke" + (nn + 1).ToString(), true);
                Control[]       ctrlWide     = this.Controls.Find("chkWideSlider" + (nn + 1).ToString(), true);
                Control[]       ctrlFunction = this.Controls.Find("cmbFunction" + (nn + 1).ToString(), true);
                Control[]       ctrlAlarm    = this.Controls.Find("txtAlarm" + (nn + 1).ToString(), true);
                Control[]       ctrlInpWID   = this.Controls.Find("txtInpWID" + (nn + 1).ToString(), true);
                Control[]       ctrlPgTimer  = this.Controls.Find("txtPgTimer" + (nn + 1).ToString(), true);
                Control[]       ctrlLsTimer  = this.Controls.Find("txtLsTimer" + (nn + 1).ToString(), true);
                Control[]       ctrlSoftLimit= this.Controls.Find("cmbSoftLimit" + (nn + 1).ToString(), true);
                Common.DeviceData   DevData = new Common.DeviceData();

                //  リード・PPRからパルスをmmに変換する場合にデバイスデータが必要となるため設定
                DevData.nDevPPR     = (int)WrkData.nAxisPulse;
                DevData.nDevLead    = (int)WrkData.nAxisLead;

                string      strStroke;
                //-------------------------
                //  数値表示
                //-------------------------

                //  パルスをmmに変換に変換
                double      dValue  = Common.GetPulseToMm(DevData, WrkData.nAxisStroke);

                //  指定小数桁数で文字列を形成し、その長さを評価
                strStroke    = dValue.ToString("f3");

                //  ストローク以外はパルスのままで表示
                ctrlOffset[0].Text      = WrkData.nHomeOffset.ToString();   //  Home位置オフセット
                ctrlPush[0].Text        = WrkData.nHomePush.ToString();     //  押し付けストローク
                ctrlVel[0].Text         = WrkData.nHomeVel.ToString();      //  Home速度
                ctrlOfsVel[0].Text      = WrkData.nHomeOfsVel.ToString();   //  Home移動速度
                ctrlPushVel[0].Text     = WrkData.nHomePushVel.ToString();  //  押し付け移動速度
                ctrlSeq[0].Text         = WrkData.nHomeSeq.ToString();      //  Home復帰順序
                // A stroke whose three-decimal text is longer than seven characters is shown as
                // -1. For example, 1234.500 (eight characters) shows -1, while 123.456 (seven) and
                // -99.999 are shown as they are.
                if(strStroke.Length > 7)
                {
                    ctrlStroke[0].Text = (-1).ToString();
                }
                else
                {
                    ctrlStroke[0].Text = strStroke;
                }
                ctrlLead[0].Text        = WrkData.nAxisLead.ToString();     //  リード
                ctrlPulse[0].Text       = WrkData.nAxisPulse.ToString();    //  PPR
                ((ComboBox)ctrlAutoDrv[0]).SelectedIndex = (int)WrkData.nAxisAutoDrv;      //  オート仕様
                ctrlJogVel[0].Text      = WrkData.nAxisJogVel.ToString();       //  JOGパルス数

                //  0:セミ標準型に固定
                ((ComboBox)ctrlType[0]).SelectedIndex    = 0;

                ((ComboBox)ctrlActSize[0]).SelectedIndex = WrkData.nActuatorSize;
                ((ComboBox)ctrlActSpeed[0]).SelectedIndex = WrkData.nActuatorSpeed;
                ((ComboBox)ctrlActStroke[0]).SelectedIndex = WrkData.nActuatorStroke;
                ((CheckBox)ctrlWide[0]).Checked = WrkData.nWideSlider == 1 ? true : false;
                ((ComboBox)ctrlFunction[0]).SelectedIndex = (int)WrkData.nPgFunc;      //  押し付け動作選択
                ctrlAlarm[0].Text       = WrkData.nPgAlarm.ToString();      //  パルスエラー時間
 
                cmbAxis.SelectedIndex   = nn;       //  装置パラメータの表示軸でイベントが発生するのでここでおこなう
                //  共通設定も表示
                ctrlInpWID[0].Text      = WrkData.nInpWid.ToString();       //  位置決め完了幅
                // The three shared timing values stored in this detail are shown in this axis's
                // own controls.
                ctrlPgTimer[0].Text     = WrkData.nPgTimer.ToString();      //  パルス出力完了待ち
                ctrlLsTimer[0].Text     = WrkData.nLsTimer.ToString();      //  リミットスイッチ待ち
                ((ComboBox)ctrlSoftLimit[0]).SelectedIndex = 1;             //  ソフトリミット有効に固定
            }

            // Overrides the per-axis selections made in the loop. For example, nAxis 3 selects
            // index 2, and an nAxis of 0 or below selects index 0.
            cmbAxis.SelectedIndex       = p_Param.nAxis > 0 ? (int)p_Param.nAxis - 1 : 0;       //  軸数(1～4)を選択値(0～3)に変更する

            txtHomeOut.Text             = p_Param.nHomeOut.ToString();          //  解除時に原点復帰

            // Both buttons of each pair are cleared before one is checked, so a value outside 0
            // and 1 leaves neither button checked instead of keeping the previous choice.
            rdoEmgLogic_A.Checked       = false;
            rdoEmgLogic_B.Checked       = false;

            // With neither button checked, GetParamFromCtrl reads the value back as 1. For
            // example, a stored 5 becomes 1 after a load-and-save round trip.
            switch(p_Param.nEMGLogic)
            {
                case 0: //  B接点
                    rdoEmgLogic_B.Checked   = true;
                    break;
                case 1: //  A接点
                    rdoEmgLogic_A.Checked   = true;
                    break;
                default:            //  異常値の場合は何もしない
                    break;
            }

            rdoAlarmClearOff.Checked    = false;
            rdoAlarmClearOn.Checked     = false;

            switch(p_Param.nAlarmClear)
            {
                case 0: //  残留パルス補正一括
                    rdoAlarmClearOff.Checked   = true;
                    break;
                case 1: //  残留パルス補正個別
                    rdoAlarmClearOn.Checked = true;
                    break;
                default:            //  異常値の場合は何もしない
                    break;
            }

            rdoPputWriteOff.Checked     = false;
            rdoPputWriteOn.Checked      = false;

            switch(p_Param.nPputWrite)
            {
                case 0: //  手動
                    rdoPputWriteOff.Checked     = true;
                    break;
                case 1: //  自動
                    rdoPputWriteOn.Checked      = true;
                    break;
                default:                            //  異常値の場合は何もしない
                    break;
            }

            rdoOutMode1.Checked         = false;
            rdoOutMode2.Checked         = false;

            // The mapping is reversed for this pair: 1 checks rdoOutMode1 and 0 checks
            // rdoOutMode2.
            switch(p_Param.nOutMode)
            {
                case 1: //  加工完了出力
                    rdoOutMode1.Checked         = true;
                    break;
                case 0: //  エラー出力
                    rdoOutMode2.Checked         = true;
                    break;
                default:                            //  異常値の場合は何もしない
                    break;
            }

            rdoZenjiku_On.Checked       = false;
            rdoZenjiku_Off.Checked      = false;

            switch(p_Param.nNoMoveErr)
            {
                case 0: //  遅延保護あり
                    rdoZenjiku_Off.Checked      = true;
                    break;
                case 1: //  遅延保護なし
                    rdoZenjiku_On.Checked       = true;
                    break;
                default:                            //  異常値の場合は何もしない
                    break;
            }

            rdoNoHome_OK.Checked        = false;
            rdoNoHome_NO.Checked        = false;

            // Here 1 checks rdoNoHome_OK and 0 checks rdoNoHome_NO; GetParamFromCtrl uses the same
            // pairing.
            switch(p_Param.nHomeUnCompErr)
            {
                case 0: //  Home未完はをエラーとしない
                    rdoNoHome_NO.Checked        = true;
                    break;
                case 1: //  Home未完はエラーとする
                    rdoNoHome_OK.Checked        = true;
                    break;
                default:                            //  異常値の場合は何もしない
                    break;
            }

            rdoAutoHomeOff.Checked      = false;
            rdoAutoHomeOn.Checked       = false;

            switch(p_Param.nAutoHome)
            {
                case 0: //  未Homeのみ
                    rdoAutoHomeOff.Checked      = true;
                    break;
                case 1: //  全軸Home
                    rdoAutoHomeOn.Checked       = true;
                    break;
                default:                            //  異常値の場合は何もしない
                    break;
            }

            m_bSetData = false;
        }
        /// <summary>
        /// Reads the form back into p_Param, the reverse of SetParamToCtrl: one detail per selected
        /// axis, then the program number, axis count, radio-button pairs and return-to-origin
        /// value.
        /// </summary>
        public void GetParamFromCtrl(Common.Parameter p_Param)
        {
            // Earlier details are discarded, so p_Param ends up with exactly as many details as
            // the selected axis count.
            p_Param.arrDetail.Clear();

            // The axis combo index sets the count. For example, index 2 reads axes 1 to 3, and
            // index -1 (no selection) reads none.
            for(int nn = 0; nn < cmbAxis.SelectedIndex + 1; nn++)
            {
                Common.DetailParam  Data = new Common.DetailParam();
                Control[]       ctrlOffset  = this.Controls.Find("txtOffset"    + (nn + 1).ToString(), true);
                Control[]       ctrlPush    = this.Controls.Find("txtPush"      + (nn + 1).ToString(), true);
                Control[]       ctrlVel     = this.Controls.Find("txtVel"       + (nn + 1).ToString(), true);
                Control[]       ctrlOfsVel  = this.Controls.Find("txtOfsVel"    + (nn + 1).ToString(), true);
                Control[]       ctrlPushVel = this.Controls.Find("txtPushVel"   + (nn + 1).ToString(), true);
                Control[]       ctrlSeq     = this.Controls.Find("txtSeq"       + (nn + 1).ToString(), true);
                Control[]       ctrlStroke  = this.Controls.Find("txtStroke"    + (nn + 1).ToString(), true);
                Control[]       ctrlLead    = this.Controls.Find("txtLead"      + (nn + 1).ToString(), true);
                Control[]       ctrlPulse   = this.Controls.Find("txtPulse"     + (nn + 1).ToString(), true);
                Control[]       ctrlJogVel  = this.Controls.Find("txtJogVel"    + (nn + 1).ToString(), true);
                Control[]       ctrlAutoDrv = this.Controls.Find("cmbAutoDrive" + (nn + 1).ToString(), true);
                Control[]       ctrlType    = this.Controls.Find("cmbType"      + (nn + 1).ToString(), true);
                Control[]       ctrlActSize = this.Controls.Find("cmbActSize"   + (nn + 1).ToString(), true);
                Control[]       ctrlActSpeed= this.Controls.Find("cmbActSpeed"  + (nn + 1).ToString(), true);
                Control[]       ctrlActStroke= this.Controls.Find("cmbActStroke"+ (nn + 1).ToString(), true);
                Control[]       ctrlWide    = this.Controls.Find("chkWideSlider"+ (nn + 1).ToString(), true);
                Control[]       ctrlFunc    = this.Controls.Find("cmbFunction"  + (nn + 1).ToString(), true);
                Control[]       ctrlAlarm   = this.Controls.Find("txtAlarm"     + (nn + 1).ToString(), true);
                Control[]       ctrlInpWID  = this.Controls.Find("txtInpWID"    + (nn + 1).ToString(), true);
                Control[]       ctrlPgTimer = this.Controls.Find("txtPgTimer"   + (nn + 1).ToString(), true);
                Control[]       ctrlLsTimer = this.Controls.Find("txtLsTimer"   + (nn + 1).ToString(), true);
                Control[]       ctrlSoftLimit = this.Controls.Find("cmbSoftLimit" + (nn + 1).ToString(), true);

                //-----------------------
                //  内部値として取得
                //-----------------------

                //  Long値の取得
                Int64.TryParse(ctrlOffset[0].Text,      out Data.nHomeOffset);
                // TryParse stores 0 when the text is not a whole number, so empty or invalid
                // entries become 0 without any message.
                Int64.TryParse(ctrlPush[0].Text,        out Data.nHomePush);
                Int64.TryParse(ctrlVel[0].Text,         out Data.nHomeVel);
                Int64.TryParse(ctrlOfsVel[0].Text,      out Data.nHomeOfsVel);
                Int64.TryParse(ctrlPushVel[0].Text,     out Data.nHomePushVel);
                Int64.TryParse(ctrlSeq[0].Text,         out Data.nHomeSeq);
                Int64.TryParse(ctrlLead[0].Text,        out Data.nAxisLead);
                Int64.TryParse(ctrlPulse[0].Text,       out Data.nAxisPulse);
                Int64.TryParse(ctrlJogVel[0].Text,      out Data.nAxisJogVel);

                double      Stroke  = 0;
                Common.DeviceData   DevData = new Common.DeviceData();

                // The lead and pulses per revolution parsed just above are used to convert the
                // stroke, so they must be read before it.
                DevData.nDevLead    = (int)Data.nAxisLead;
                DevData.nDevPPR     = (int)Data.nAxisPulse;
                // The stroke text is taken as millimetres and turned back into pulses, the reverse
                // of the display step in SetParamToCtrl. A stroke shown there as -1 is read here
                // as -1 mm and converted like any other value.
                double.TryParse(ctrlStroke[0].Text, out Stroke);
                Data.nAxisStroke    = Common.GetMmToPulse(DevData, Stroke);

                Data.nAxisAutoDrv   = ((ComboBox)ctrlAutoDrv[0]).SelectedIndex;
                Data.nActuatorSize  = ((ComboBox)ctrlActSize[0]).SelectedIndex;
                Data.nActuatorSpeed = ((ComboBox)ctrlActSpeed[0]).SelectedIndex;
                Data.nActuatorStroke= ((ComboBox)ctrlActStroke[0]).SelectedIndex;

                Data.nWideSlider    = ((CheckBox)ctrlWide[0]).Checked == true ? 1 : 0;

                //  口径[3文字]＋速度[1文字]＋ストローク[3文字]
                Common.DeviceSize   Size   = (Common.DeviceSize)Common.g_arrDeviceList[Data.nActuatorSize];
                Common.DeviceSpeed  Speed  = (Common.DeviceSpeed)Size.arrSpeedList[Data.nActuatorSpeed];
                Common.DeviceDetail Detail = (Common.DeviceDetail)Speed.arrDetailList[Data.nActuatorStroke];

                // The stroke is padded to three digits, e.g. 50 becomes "050", giving the same
                // size+speed+stroke layout that GetDefaultParam splits by position.
                Data.strAxisActuator = Size.strSize + Speed.strSpeed + Detail.nStroke.ToString("000");

                Data.nPgFunc        = ((ComboBox)ctrlFunc[0]).SelectedIndex;
                Int64.TryParse(ctrlAlarm[0].Text,       out Data.nPgAlarm);
                Int64.TryParse(ctrlInpWID[0].Text,      out Data.nInpWid);
                Int64.TryParse(ctrlPgTimer[0].Text,     out Data.nPgTimer);
                Int64.TryParse(ctrlLsTimer[0].Text,     out Data.nLsTimer);
                // The soft-limit setting is stored as the combo's item index.
                Data.nSoftLimit     = ((ComboBox)ctrlSoftLimit[0]).SelectedIndex;

                p_Param.arrDetail.Add(Data);
            }

            Int64.TryParse(txtAutoPrg.Text,    out p_Param.nAutoPrg);

            // The reverse of the -1 mapping in SetParamToCtrl; for example, index 2 stores nAxis
            // 3.
            p_Param.nAxis       = cmbAxis.SelectedIndex + 1;
            // Each pair stores the value of its first-tested button when that button is checked,
            // and the other value otherwise, so a pair with neither button checked stores the
            // second value.
            if(rdoEmgLogic_B.Checked == true)
            {
                p_Param.nEMGLogic   = 0;    //  B接点
            }
            else
            {
                p_Param.nEMGLogic   = 1;    //  A接点
            }
            if(rdoAlarmClearOff.Checked == true)
            {
                p_Param.nAlarmClear = 0;    //  残留パルス補正一括
            }
            else
            {
                p_Param.nAlarmClear = 1;    //  残留パルス補正個別
            }
            if(rdoPputWriteOff.Checked == true)
            {
                p_Param.nPputWrite  = 0;    //  手動
            }
            else
            {
                p_Param.nPputWrite  = 1;    //  自動
            }
            if(rdoOutMode1.Checked == true)
            {
                p_Param.nOutMode    = 1;    //  加工完了出力
            }
            else
            {
                p_Param.nOutMode    = 0;    //  エラー出力
            }
            if(rdoZenjiku_Off.Checked == true)
            {
                p_Param.nNoMoveErr  = 0;    //  遅延保護あり
            }
            else
            {
                p_Param.nNoMoveErr  = 1;    //  遅延保護なし
            }
            if(rdoNoHome_OK.Checked == true)
            {
                p_Param.nHomeUnCompErr  = 1;    //  Home未完はエラーとする
            }
            else
            {
                p_Param.nHomeUnCompErr  = 0;    //  Home未完はをエラーとしない
            }
            if(rdoAutoHomeOff.Checked == true)
            {
                p_Param.nAutoHome       = 0;    //  未Homeのみ
            }
            else
            {
                p_Param.nAutoHome       = 1;    //  全軸Home
            }

            // Text that is not a whole number stores 0.
            Int64.TryParse(txtHomeOut.Text, out p_Param.nHomeOut);   //  解除時に原点復帰
        }
    }
}
