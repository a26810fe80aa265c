/*
 * Loads default axis parameters from two Shift-JIS CSV files beside the executable, then moves
 * parameter sets between the form's per-axis controls and Common.Parameter objects.
 * GetDefaultParam fills the caller's list with one Parameter per axis from the axis file, then
 * stamps every entry with shared values read from the common file. SetParamToCtrl and
 * GetParamFromCtrl are inverse mappings: each finds controls by a name prefix plus a 1-based axis
 * suffix and converts stroke between pulses and millimetres through Common. ClearCtrl resets one
 * axis's controls. The m_bSetData flag is raised around the bulk control updates in SetParamToCtrl
 * and ClearCtrl.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections;

namespace XA_PB4
{
	public partial class FrmParameter : System.Windows.Forms.Form
	{
		#region 公開関数

		// --- 全ての初期データの取得 ---
		// 接続されていない時のデフォルトパラメータを取得する
		public bool GetDefaultParam(ArrayList p_arrParam)
		{
			// ret only turns true near the end, after the common-parameter file has been opened;
			// every early return below hands back false.
			bool ret = false;
			// The list is emptied first, so after an early return the caller sees either an empty
			// list or the axis entries read so far, without the common values applied.
			p_arrParam.Clear();

			string[] items = new String[0];

			// --- 軸初期データの取得 ---
			string strFileName = Application.StartupPath + "\\" + Common.D_DEFAULT_PARAM_FILE;

			// A missing axis file shows message 26 and stops before the common file is looked at.
			if (System.IO.File.Exists(strFileName))
			{
				// Both files are read as Shift-JIS text, and every line has its double quotes
				// stripped before splitting on commas, so a quoted field such as "12" parses as
				// 12.
				StreamReader objStream = new StreamReader(strFileName, System.Text.Encoding.GetEncoding("shift_jis"));
                try
                {
                    // --- ファイルバージョンチェック ---
                    if (objStream.Peek() < 0)
                    {
                        Common.DispMessage(26);
                        objStream.Close();
                        return ret;
                    }

                    string line = objStream.ReadLine().Replace("\"", "");
                    items = line.Split(',');
                    // The header's first column may hold either the current or the older kind
                    // name, but the second column must be exactly XA-STDPRM; anything else shows
                    // message 26 and returns false.
                    if ((items[0] != Common.D_KIND_NAME && items[0] != Common.D_OLD_KIND_NAME1) || items[1] != "XA-STDPRM")
                    {
                        Common.DispMessage(26);
                        objStream.Close();
                        return ret;
                    }

                    // --- 各軸初期データの取得 ---
                    line = objStream.ReadLine().Replace("\"", "");
                    items = line.Split(',');

                    // The second line's first column gives how many axis lines follow; for example
                    // 3 means up to three detail lines are read.
                    int nAxis = Convert.ToInt32(items[0]);

                    for (int i = 0; i < nAxis; i++)
                    {
                        // If the file ends before nAxis lines have been read, the loop stops and
                        // the list holds fewer entries than the declared count instead of failing.
                        if (objStream.Peek() <= 0)
                        {
                            break;
                        }

                        // Each axis gets its own Parameter holding a single DetailParam at index
                        // 0; the common-value loop further down relies on that slot.
                        Common.Parameter param = new Common.Parameter();
                        Common.DetailParam detail = new Common.DetailParam();

                        line = objStream.ReadLine().Replace("\"", "");
                        items = line.Split(',');

                        // Column 0 of an axis line is not read; columns 1 to 12 map in order to
                        // the fields below, and a non-numeric or missing column throws into the
                        // catch.
                        detail.nHomeOffset = Convert.ToInt64(items[1]);
                        detail.nHomePush = Convert.ToInt64(items[2]);
                        detail.nHomeVel = Convert.ToInt64(items[3]);
                        detail.nHomeOfsVel = Convert.ToInt64(items[4]);
                        detail.nHomePushVel = Convert.ToInt64(items[5]);
                        detail.nHomeSeq = Convert.ToInt64(items[6]);
                        detail.nAxisStroke = Convert.ToInt64(items[7]);
                        detail.nAxisLead = Convert.ToInt64(items[8]);
                        detail.nAxisPulse = Convert.ToInt64(items[9]);
                        detail.nAxisJogVel = Convert.ToInt64(items[10]);
                        detail.nAxisAutoDrv = Convert.ToInt64(items[11]);
                        // The actuator code is fixed-width: three characters of size, one of
                        // speed, then a three-digit stroke. For a code like SSSV100 the size part
                        // is SSS, the speed part V and the stroke 100; a code shorter than seven
                        // characters throws in Substring.
                        detail.strAxisActuator = items[12];
                        string strSize = detail.strAxisActuator.Substring(0, 3);
                        string strSpeed = detail.strAxisActuator.Substring(3, 1);
                        int nStroke = Convert.ToInt32(detail.strAxisActuator.Substring(4, 3));
                        string strActuator = "";
                        // The size string becomes an index first because the speed lookup depends
                        // on the size, and the stroke lookup on both, so these three calls must
                        // stay in this order. GetParamFromCtrl walks the same chain back through
                        // Common.g_arrDeviceList.
                        detail.nActuatorSize = m_pParent.SizeStrToSizeIdx(strSize);
                        detail.nActuatorSpeed = m_pParent.ReverseSpeedValue(detail.nActuatorSize, strSpeed, out strActuator);
                        detail.nActuatorStroke = m_pParent.StrokeStrToStrokeIdx(detail.nActuatorSize, detail.nActuatorSpeed, nStroke);

                        param.arrDetail.Add(detail);
                        p_arrParam.Add(param);
                    }
                }
                catch (Exception ex)
                {
                    // Any parse, index or read error in the axis file is shown in a message box;
                    // the method then goes on to the common file with whatever entries were added
                    // before the error.
                    MessageBox.Show(ex.Message, Application.ProductName);
                }
                finally
                {
                    objStream.Close();
                }
            }
			else
			{
				Common.DispMessage(26);
				return ret;
			}

			// --- 他の軸共通初期データの取得 ---
			strFileName = Application.StartupPath + "\\" + Common.D_COMMON_PARAM_FILE;

			if (System.IO.File.Exists(strFileName))
			{
                // The reader is created inside the try here, so a failure to open is reported
                // through the catch, and the null check in finally covers that case.
                StreamReader objStream = null;
                try
                {
                    objStream = new StreamReader(strFileName, System.Text.Encoding.GetEncoding("shift_jis"));

                    // --- ファイルバージョンチェック ---
                    if (objStream.Peek() < 0)
                    {
                        // An empty common file shows message 27, the code used for common-file
                        // format problems.
                        Common.DispMessage(27);
                        objStream.Close();
                        return ret;
                    }

                    string line = objStream.ReadLine().Replace("\"", "");
                    items = line.Split(',');

                    // Unlike the axis file, only the current kind name is accepted here, with
                    // XA-CMNPRM in the second column.
                    if (items[0] != Common.D_KIND_NAME || items[1] != "XA-CMNPRM")
                    {
                        Common.DispMessage(27);
                        objStream.Close();
                        return ret;
                    }

                    Common.Parameter paramCommon = new Common.Parameter();
                    Common.DetailParam detailCommon = new Common.DetailParam();

                    // --- 共通初期データの取得 ---

                    line = objStream.ReadLine().Replace("\"", "");
                    items = line.Split(',');
                    line = objStream.ReadLine().Replace("\"", "");
                    items = line.Split(',');
                    line = objStream.ReadLine().Replace("\"", "");
                    items = line.Split(',');

                    detailCommon.nPgAlarm = Convert.ToInt64(items[1]);

                    // Inserting or removing a line in the file shifts every value below it, so
                    // these skip reads must stay in step with the file layout. A file that ends
                    // early makes ReadLine return null and the Replace call throw, which lands in
                    // the catch.
                    line = objStream.ReadLine().Replace("\"", "");
                    items = line.Split(',');
                    line = objStream.ReadLine().Replace("\"", "");
                    items = line.Split(',');
                    line = objStream.ReadLine().Replace("\"", "");
                    items = line.Split(',');
                    line = objStream.ReadLine().Replace("\"", "");
                    items = line.Split(',');
                    line = objStream.ReadLine().Replace("\"", "");
                    items = line.Split(',');
                    line = objStream.ReadLine().Replace("\"", "");
                    items = line.Split(',');
                    line = objStream.ReadLine().Replace("\"", "");
                    items = line.Split(',');
                    line = objStream.ReadLine().Replace("\"", "");
                    items = line.Split(',');
                    line = objStream.ReadLine().Replace("\"", "");
                    items = line.Split(',');

                    detailCommon.nInpWid = Convert.ToInt64(items[1]);

                    line = objStream.ReadLine().Replace("\"", "");
                    items = line.Split(',');

                    detailCommon.nHoldTime = Convert.ToInt64(items[1]);

                    line = objStream.ReadLine().Replace("\"", "");
                    items = line.Split(',');
                    line = objStream.ReadLine().Replace("\"", "");
                    items = line.Split(',');

                    paramCommon.nAutoPrg = Convert.ToInt64(items[1]);

                    line = objStream.ReadLine().Replace("\"", "");
                    items = line.Split(',');
                    line = objStream.ReadLine().Replace("\"", "");
                    items = line.Split(',');
                    line = objStream.ReadLine().Replace("\"", "");
                    items = line.Split(',');

                    detailCommon.nPgTimer = Convert.ToInt64(items[1]);

                    line = objStream.ReadLine().Replace("\"", "");
                    items = line.Split(',');

                    detailCommon.nLsTimer = Convert.ToInt64(items[1]);

                    line = objStream.ReadLine().Replace("\"", "");
                    items = line.Split(',');

                    detailCommon.nSoftLimit = Convert.ToInt64(items[1]);

                    line = objStream.ReadLine().Replace("\"", "");
                    items = line.Split(',');

                    paramCommon.nEMGLogic = Convert.ToInt64(items[1]);

                    line = objStream.ReadLine().Replace("\"", "");
                    items = line.Split(',');

                    paramCommon.nAlarmClear = Convert.ToInt64(items[1]);

                    line = objStream.ReadLine().Replace("\"", "");
                    items = line.Split(',');
                    line = objStream.ReadLine().Replace("\"", "");
                    items = line.Split(',');

                    paramCommon.nPputWrite = Convert.ToInt64(items[1]);

                    line = objStream.ReadLine().Replace("\"", "");
                    items = line.Split(',');

                    paramCommon.nOutMode = Convert.ToInt64(items[1]);

                    line = objStream.ReadLine().Replace("\"", "");
                    items = line.Split(',');

                    paramCommon.nNoMoveErr = Convert.ToInt64(items[1]);

                    line = objStream.ReadLine().Replace("\"", "");
                    items = line.Split(',');

                    paramCommon.nHomeUnCompErr = Convert.ToInt64(items[1]);

                    // nHomeOut and nAutoHome are not taken from the file; every axis receives 0
                    // for both.
                    paramCommon.nHomeOut = 0;

                    paramCommon.nAutoHome = 0;

                    // 共通データをDetailParamにコピー
                    for (int i = 0; i < p_arrParam.Count; i++)
                    {
                        // Every axis entry built from the first file receives the same common
                        // values, split between the Parameter itself and its first DetailParam.
                        Common.Parameter param = (Common.Parameter)p_arrParam[i];
                        // Index 0 exists because each Parameter was created with exactly one
                        // detail in the axis loop.
                        Common.DetailParam detail = (Common.DetailParam)param.arrDetail[0];

                        detail.nPgAlarm = detailCommon.nPgAlarm;
                        detail.nInpWid = detailCommon.nInpWid;
                        detail.nHoldTime = detailCommon.nHoldTime;
                        param.nAutoPrg = paramCommon.nAutoPrg;
                        detail.nPgTimer = detailCommon.nPgTimer;
                        detail.nLsTimer = detailCommon.nLsTimer;
                        detail.nSoftLimit = detailCommon.nSoftLimit;
                        param.nEMGLogic = paramCommon.nEMGLogic;
                        param.nAlarmClear = paramCommon.nAlarmClear;
                        param.nPputWrite = paramCommon.nPputWrite;
                        param.nOutMode = paramCommon.nOutMode;
                        param.nNoMoveErr = paramCommon.nNoMoveErr;
                        param.nHomeUnCompErr = paramCommon.nHomeUnCompErr;
                        param.nHomeOut = paramCommon.nHomeOut;
                        param.nAutoHome = paramCommon.nAutoHome;
                    }
                }
                catch (Exception ex)
                {
                    // An error in the common file is shown here; common values already copied into
                    // earlier entries stay in place.
                    MessageBox.Show(ex.Message, Application.ProductName);
                }
                finally
                {
                    if (objStream != null)
                    {
                        objStream.Close();
                    }
                }

                // ret becomes true whenever the common file exists and this block has finished,
                // which includes the path where the catch above has shown an error message.
                ret = true;
			}
			else
			{
				// A missing common file also shows message 26, not 27, and returns false, leaving
				// the list holding axis entries without common values.
				Common.DispMessage(26);
				return ret;
			}

			return ret;
		}

		// --- パラメータデータをコントロールにセット ---
		public void SetParamToCtrl(Common.Parameter p_Param)
		{
			// m_bSetData is raised before any control is touched and lowered only at the end, so
			// it brackets every programmatic change made below.
			m_bSetData = true;

			// --- DetailParam単位での設定項目 ---
            for (int i = 0; i < p_Param.arrDetail.Count; i++)
            {
                // Detail i drives the controls whose names end in i+1, so the first detail fills
                // txtOffset1, cmbActSize1 and so on.
                Common.DetailParam detail = (Common.DetailParam)p_Param.arrDetail[i];
                // An axis that initialisation found no default for (null) stays cleared.
                if (detail == null) continue;

                // Controls.Find also searches nested containers; each name is expected to match
                // one control, and element 0 is used without a length check, so a control missing
                // for an axis number throws.
                Control[] ctrlOffset = this.Controls.Find("txtOffset" + (i + 1).ToString(), true);
                Control[] ctrlPush = this.Controls.Find("txtPush" + (i + 1).ToString(), true);
                Control[] ctrlVel = this.Controls.Find("txtVel" + (i + 1).ToString(), true);
                Control[] ctrlOfsVel = this.Controls.Find("txtOfsVel" + (i + 1).ToString(), true);
                Control[] ctrlPushVel = this.Controls.Find("txtPushVel" + (i + 1).ToString(), true);
                Control[] ctrlSeq = this.Controls.Find("txtSeq" + (i + 1).ToString(), true);
                Control[] ctrlStroke = this.Controls.Find("txtStroke" + (i + 1).ToString(), true);
                Control[] ctrlLead = this.Controls.Find("txtLead" + (i + 1).ToString(), true);
                Control[] ctrlPulse = this.Controls.Find("txtPulse" + (i + 1).ToString(), true);
                Control[] ctrlJogVel = this.Controls.Find("txtJogVel" + (i + 1).ToString(), true);
                Control[] ctrlAutoDrv = this.Controls.Find("cmbAutoDrive" + (i + 1).ToString(), true);
                Control[] ctrlDeviceType = this.Controls.Find("cmbType" + (i + 1).ToString(), true);
                Control[] ctrlDeviceSize = this.Controls.Find("cmbActSize" + (i + 1).ToString(), true);
                Control[] ctrlDeviceSpeed = this.Controls.Find("cmbActSpeed" + (i + 1).ToString(), true);
                Control[] ctrlDeviceStroke = this.Controls.Find("cmbActStroke" + (i + 1).ToString(), true);
                Control[] ctrlDeviceWideSlider = this.Controls.Find("chkWideSlider" + (i + 1).ToString(), true);
                Control[] ctrlFunction = this.Controls.Find("cmbFunction" + (i + 1).ToString(), true);
                Control[] ctrlSglMode = this.Controls.Find("txtAlarm" + (i + 1).ToString(), true);
                Control[] ctrlInpWid = this.Controls.Find("txtInpWID" + (i + 1).ToString(), true);
                Control[] ctrlHoldTime = this.Controls.Find("txtPgTimer" + (i + 1).ToString(), true);
                Control[] ctrlTimerSetting = this.Controls.Find("txtLsTimer" + (i + 1).ToString(), true);
                Control[] ctrlSoftLimitMode = this.Controls.Find("cmbSoftLimit" + (i + 1).ToString(), true);

                // パルス単位でのストロークをmmに変換
                Common.DeviceData device = new Common.DeviceData();
                // Stroke is stored in pulses; the axis pulse count and lead are packed into a
                // DeviceData so Common.GetPulseToMm can convert it to millimetres for display.
                device.nDevPPR = (int)detail.nAxisPulse;
                device.nDevLead = (int)detail.nAxisLead;
                double dbStroke = Common.GetPulseToMm(device, detail.nAxisStroke);
                string strStroke = dbStroke.ToString("f3");

                ctrlOffset[0].Text = detail.nHomeOffset.ToString();
                ctrlPush[0].Text = detail.nHomePush.ToString();
                ctrlVel[0].Text = detail.nHomeVel.ToString();
                ctrlOfsVel[0].Text = detail.nHomeOfsVel.ToString();
                ctrlPushVel[0].Text = detail.nHomePushVel.ToString();
                ctrlSeq[0].Text = detail.nHomeSeq.ToString();
                // A formatted stroke longer than seven characters is shown as -1 instead. For
                // example 999.999 (seven characters) is displayed, while 1234.567 (eight) is
                // replaced; a negative value such as -12.345 still fits.
                if (strStroke.Length > 7)
                {
                    ctrlStroke[0].Text = (-1).ToString();
                }
                else
                {
                    ctrlStroke[0].Text = strStroke;
                }
                ctrlLead[0].Text = detail.nAxisLead.ToString();
                ctrlPulse[0].Text = detail.nAxisPulse.ToString();
                ((ComboBox)ctrlAutoDrv[0]).SelectedIndex = (int)detail.nAxisAutoDrv;
                ctrlJogVel[0].Text = detail.nAxisJogVel.ToString();
                ((ComboBox)ctrlDeviceType[0]).SelectedIndex = 0;
                ((ComboBox)ctrlDeviceSize[0]).SelectedIndex = detail.nActuatorSize;
                ((ComboBox)ctrlDeviceSpeed[0]).SelectedIndex = detail.nActuatorSpeed;
                ((ComboBox)ctrlDeviceStroke[0]).SelectedIndex = detail.nActuatorStroke;
                ((CheckBox)ctrlDeviceWideSlider[0]).Checked = (detail.nWideSlider == 1) ? true : false;
                ((ComboBox)ctrlFunction[0]).SelectedIndex = (int)detail.nPgFunc;
                // The alarm box shows nPgAlarm, and the box named txtPgTimer, held in
                // ctrlHoldTime, receives nPgTimer below.
                ctrlSglMode[0].Text = detail.nPgAlarm.ToString();
                // The axis selector is moved to each axis in turn as it is filled; its final
                // position is set after the loop from p_Param.nAxis.
                cmbAxis.SelectedIndex = i;
                ctrlInpWid[0].Text = detail.nInpWid.ToString();
                ctrlHoldTime[0].Text = detail.nPgTimer.ToString();
                ctrlTimerSetting[0].Text = detail.nLsTimer.ToString();
                ((ComboBox)ctrlSoftLimitMode[0]).SelectedIndex = 1;
            }

            // --- 共通での設定項目 ---
            cmbAxis.SelectedIndex = (p_Param.nAxis > 0) ? (int)p_Param.nAxis - 1 : 0;

			// nHomeOut and nAutoPrg are written as plain numbers; each switch below first clears
			// both radio buttons of a pair and then checks one.
			txtHomeOut.Text = p_Param.nHomeOut.ToString();

			txtAutoPrg.Text = p_Param.nAutoPrg.ToString();

			rdoEmgLogic_A.Checked = false;
			rdoEmgLogic_B.Checked = false;

			// Each pair maps 0 and 1 to one button each, and any other value leaves both
			// unchecked. Here 0 checks the B button and 1 the A button.
			switch (p_Param.nEMGLogic)
			{
				case 0:
					rdoEmgLogic_B.Checked = true;
					break;
				case 1:
					rdoEmgLogic_A.Checked = true;
					break;
				default:
					break;
			}

			rdoAlarmClearOff.Checked = false;
			rdoAlarmClearOn.Checked = false;

			switch (p_Param.nAlarmClear)
			{
				case 0:
					rdoAlarmClearOff.Checked = true;
					break;
				case 1:
					rdoAlarmClearOn.Checked = true;
					break;
				default:
					break;
			}

			rdoPputWriteOff.Checked = false;
			rdoPputWriteOn.Checked = false;

			switch (p_Param.nPputWrite)
			{
				case 0:
					rdoPputWriteOff.Checked = true;
					break;
				case 1:
					rdoPputWriteOn.Checked = true;
					break;
				default:
					break;
			}

			rdoOutMode1.Checked = false;
			rdoOutMode2.Checked = false;

			// The order is reversed compared with the other pairs: 1 checks rdoOutMode1 and 0
			// checks rdoOutMode2.
			switch (p_Param.nOutMode)
			{
				case 1:
					rdoOutMode1.Checked = true;
					break;
				case 0:
					rdoOutMode2.Checked = true;
					break;
				default:
					break;
			}

			rdoZenjiku_On.Checked = false;
			rdoZenjiku_Off.Checked = false;

			switch (p_Param.nNoMoveErr)
			{
				case 0:
					rdoZenjiku_Off.Checked = true;
					break;
				case 1:
					rdoZenjiku_On.Checked = true;
					break;
				default:
					break;
			}

			rdoNoHome_OK.Checked = false;
			rdoNoHome_NO.Checked = false;

			// Here 1 checks rdoNoHome_OK and 0 checks rdoNoHome_NO.
			switch (p_Param.nHomeUnCompErr)
			{
				case 0:
					rdoNoHome_NO.Checked = true;
					break;
				case 1:
					rdoNoHome_OK.Checked = true;
					break;
				default:
					break;
			}

			rdoAutoHomeOff.Checked = false;
			rdoAutoHomeOn.Checked = false;

			switch (p_Param.nAutoHome)
			{
				case 0:
					rdoAutoHomeOff.Checked = true;
					break;
				case 1:
					rdoAutoHomeOn.Checked = true;
					break;
				default:
					break;
			}

			m_bSetData = false;
		}

		// --- コントロールのデータをパラメータにセット ---
		public void GetParamFromCtrl(Common.Parameter p_Param)
		{
			// The detail list is rebuilt from scratch, one entry per axis from the first up to the
			// selected axis count.
			p_Param.arrDetail.Clear();

			// The number of axes read is the selector index plus one; with index 2 the controls
			// ending in 1, 2 and 3 are read, and with index -1 (nothing selected) no detail is
			// built.
			for (int i = 0; i < cmbAxis.SelectedIndex + 1; i++)
			{
				Common.DetailParam detail = new Common.DetailParam();

				Control[] ctrlOffset = this.Controls.Find("txtOffset" + (i + 1).ToString(), true);
				Control[] ctrlPush = this.Controls.Find("txtPush" + (i + 1).ToString(), true);
				Control[] ctrlVel = this.Controls.Find("txtVel" + (i + 1).ToString(), true);
				Control[] ctrlOfsVel = this.Controls.Find("txtOfsVel" + (i + 1).ToString(), true);
				Control[] ctrlPushVel = this.Controls.Find("txtPushVel" + (i + 1).ToString(), true);
				Control[] ctrlSeq = this.Controls.Find("txtSeq" + (i + 1).ToString(), true);
				Control[] ctrlStroke = this.Controls.Find("txtStroke" + (i + 1).ToString(), true);
				Control[] ctrlLead = this.Controls.Find("txtLead" + (i + 1).ToString(), true);
				Control[] ctrlPulse = this.Controls.Find("txtPulse" + (i + 1).ToString(), true);
				Control[] ctrlJogVel = this.Controls.Find("txtJogVel" + (i + 1).ToString(), true);
				Control[] ctrlAutoDrv = this.Controls.Find("cmbAutoDrive" + (i + 1).ToString(), true);
				Control[] ctrlDeviceType = this.Controls.Find("cmbType" + (i + 1).ToString(), true);
				Control[] ctrlDeviceSize = this.Controls.Find("cmbActSize" + (i + 1).ToString(), true);
				Control[] ctrlDeviceSpeed = this.Controls.Find("cmbActSpeed" + (i + 1).ToString(), true);
				Control[] ctrlDeviceStroke = this.Controls.Find("cmbActStroke" + (i + 1).ToString(), true);
				Control[] ctrlDeviceWideSlider = this.Controls.Find("chkWideSlider" + (i + 1).ToString(), true);
				Control[] ctrlFunction = this.Controls.Find("cmbFunction" + (i + 1).ToString(), true);
				Control[] ctrlSglMode = this.Controls.Find("txtAlarm" + (i + 1).ToString(), true);
				Control[] ctrlInpWid = this.Controls.Find("txtInpWID" + (i + 1).ToString(), true);
				Control[] ctrlHoldTime = this.Controls.Find("txtPgTimer" + (i + 1).ToString(), true);
				Control[] ctrlTimerSetting = this.Controls.Find("txtLsTimer" + (i + 1).ToString(), true);
				Control[] ctrlSoftLimitMode = this.Controls.Find("cmbSoftLimit" + (i + 1).ToString(), true);

				// long.TryParse sets the field to 0 when the text is empty or not a whole number,
				// so a cleared text box reads back as 0.
				long.TryParse(ctrlOffset[0].Text, out detail.nHomeOffset);
				long.TryParse(ctrlPush[0].Text, out detail.nHomePush);
				long.TryParse(ctrlVel[0].Text, out detail.nHomeVel);
				long.TryParse(ctrlOfsVel[0].Text, out detail.nHomeOfsVel);
				long.TryParse(ctrlPushVel[0].Text, out detail.nHomePushVel);
				long.TryParse(ctrlSeq[0].Text, out detail.nHomeSeq);

				double dbStroke = 0;

				// Lead and pulse count are parsed before the stroke because the
				// millimetre-to-pulse conversion needs both.
				long.TryParse(ctrlLead[0].Text, out detail.nAxisLead);
				long.TryParse(ctrlPulse[0].Text, out detail.nAxisPulse);
				long.TryParse(ctrlJogVel[0].Text, out detail.nAxisJogVel);

				// mmで受け取ったストローク情報をパルス単位に変換
				Common.DeviceData device = new Common.DeviceData();
				device.nDevLead = (int)detail.nAxisLead;
				device.nDevPPR = (int)detail.nAxisPulse;
				// Unparsable stroke text counts as 0 mm before conversion; the -1 shown for
				// overlong values by SetParamToCtrl parses here as -1 mm.
				double strokeMm = double.TryParse(ctrlStroke[0].Text, out dbStroke) ? dbStroke : 0;
				detail.nAxisStroke = Common.GetMmToPulse(device, strokeMm);

				detail.nAxisAutoDrv = ((ComboBox)ctrlAutoDrv[0]).SelectedIndex;
				detail.nActuatorSize = ((ComboBox)ctrlDeviceSize[0]).SelectedIndex;
				detail.nActuatorSpeed = ((ComboBox)ctrlDeviceSpeed[0]).SelectedIndex;
				detail.nActuatorStroke = ((ComboBox)ctrlDeviceStroke[0]).SelectedIndex;
				detail.nWideSlider = (((CheckBox)ctrlDeviceWideSlider[0]).Checked) ? 1 : 0;

				// The three combo indices walk the nested device list: a size, then a speed within
				// that size, then a stroke entry within that speed. Each index must be within its
				// list, or the lookup throws.
				Common.DeviceSize deviceSize = ((Common.DeviceSize)Common.g_arrDeviceList[detail.nActuatorSize]);
				Common.DeviceSpeed deviceSpeed = ((Common.DeviceSpeed)deviceSize.arrSpeedList[detail.nActuatorSpeed]);
				Common.DeviceDetail deviceStroke = ((Common.DeviceDetail)deviceSpeed.arrDetailList[detail.nActuatorStroke]);
				// Rebuilds the fixed-width actuator code that GetDefaultParam reads: size text,
				// speed text and the stroke padded to three digits, so a stroke of 50 becomes 050.
				detail.strAxisActuator = deviceSize.strSize + deviceSpeed.strSpeed + deviceStroke.nStroke.ToString("000");

				detail.nPgFunc = ((ComboBox)ctrlFunction[0]).SelectedIndex;
				
				// These four values come back from the same boxes SetParamToCtrl fills, so
				// nPgTimer round-trips through txtPgTimer.
				long.TryParse(ctrlSglMode[0].Text, out detail.nPgAlarm);
				long.TryParse(ctrlInpWid[0].Text, out detail.nInpWid);
				long.TryParse(ctrlHoldTime[0].Text, out detail.nPgTimer);
				long.TryParse(ctrlTimerSetting[0].Text, out detail.nLsTimer);
				detail.nSoftLimit = ((ComboBox)ctrlSoftLimitMode[0]).SelectedIndex;
				
				p_Param.arrDetail.Add(detail);
			}

			long.TryParse(txtAutoPrg.Text, out p_Param.nAutoPrg);

			// nAxis is 1-based; SetParamToCtrl reverses this by selecting nAxis - 1, or 0 when
			// nAxis is 0 or less.
			p_Param.nAxis = cmbAxis.SelectedIndex + 1;

			// Each radio pair collapses to 0 or 1 by testing one button only, so when neither
			// button is checked, as after an out-of-range value was loaded, nEMGLogic comes out as
			// 1.
			p_Param.nEMGLogic = (rdoEmgLogic_B.Checked) ? 0 : 1;

			p_Param.nAlarmClear = (rdoAlarmClearOff.Checked) ? 0 : 1;

			p_Param.nPputWrite = (rdoPputWriteOff.Checked) ? 0 : 1;

			// A checked rdoOutMode1 gives 1 and anything else 0, matching the reversed mapping
			// used when the controls were filled; with neither checked the result is 0.
			p_Param.nOutMode = (rdoOutMode1.Checked) ? 1 : 0;

			p_Param.nNoMoveErr = (rdoZenjiku_Off.Checked) ? 0 : 1;

			p_Param.nHomeUnCompErr = (rdoNoHome_OK.Checked) ? 1 : 0;

			p_Param.nAutoHome = (rdoAutoHomeOff.Checked) ? 0 : 1;

			long.TryParse(txtHomeOut.Text, out p_Param.nHomeOut);
		}

		// --- コントロールクリア ---
		public void ClearCtrl(int p_nAxis)
		{
			// p_nAxis is zero-based: clearing axis 0 resets the controls whose names end in 1.
			m_bSetData = true;

			Control[] ctrlOffset = this.Controls.Find("txtOffset" + (p_nAxis + 1).ToString(), true);
			Control[] ctrlPush = this.Controls.Find("txtPush" + (p_nAxis + 1).ToString(), true);
			Control[] ctrlVel = this.Controls.Find("txtVel" + (p_nAxis + 1).ToString(), true);
			Control[] ctrlOfsVel = this.Controls.Find("txtOfsVel" + (p_nAxis + 1).ToString(), true);
			Control[] ctrlPushVel = this.Controls.Find("txtPushVel" + (p_nAxis + 1).ToString(), true);
			Control[] ctrlSeq = this.Controls.Find("txtSeq" + (p_nAxis + 1).ToString(), true);
			Control[] ctrlStroke = this.Controls.Find("txtStroke" + (p_nAxis + 1).ToString(), true);
			Control[] ctrlLead = this.Controls.Find("txtLead" + (p_nAxis + 1).ToString(), true);
			Control[] ctrlPulse = this.Controls.Find("txtPulse" + (p_nAxis + 1).ToString(), true);
			Control[] ctrlJogVel = this.Controls.Find("txtJogVel" + (p_nAxis + 1).ToString(), true);
			Control[] ctrlAutoDrv = this.Controls.Find("cmbAutoDrive" + (p_nAxis + 1).ToString(), true);
			Control[] ctrlDeviceType = this.Controls.Find("cmbType" + (p_nAxis + 1).ToString(), true);
			Control[] ctrlDeviceSize = this.Controls.Find("cmbActSize" + (p_nAxis + 1).ToString(), true);
			Control[] ctrlDeviceSpeed = this.Controls.Find("cmbActSpeed" + (p_nAxis + 1).ToString(), true);
			Control[] ctrlDeviceStroke = this.Controls.Find("cmbActStroke" + (p_nAxis + 1).ToString(), true);
			Control[] ctrlDeviceWideSlider = this.Controls.Find("chkWideSlider" + (p_nAxis + 1).ToString(), true);
			Control[] ctrlFunction = this.Controls.Find("cmbFunction" + (p_nAxis + 1).ToString(), true);
			Control[] ctrlSglMode = this.Controls.Find("txtAlarm" + (p_nAxis + 1).ToString(), true);
			Control[] ctrlInpWid = this.Controls.Find("txtInpWID" + (p_nAxis + 1).ToString(), true);
			Control[] ctrlHoldTime = this.Controls.Find("txtPgTimer" + (p_nAxis + 1).ToString(), true);
			Control[] ctrlTimerSetting = this.Controls.Find("txtLsTimer" + (p_nAxis + 1).ToString(), true);
			Control[] ctrlSoftLimitMode = this.Controls.Find("cmbSoftLimit" + (p_nAxis + 1).ToString(), true);

			// Text boxes are emptied rather than set to 0; GetParamFromCtrl reads an empty box
			// back as 0.
			ctrlOffset[0].Text = "";
			ctrlPush[0].Text = "";
			ctrlVel[0].Text = "";
			ctrlOfsVel[0].Text = "";
			ctrlPushVel[0].Text = "";
			ctrlSeq[0].Text = "";
			ctrlStroke[0].Text = "";
			ctrlLead[0].Text = "";
			ctrlPulse[0].Text = "";
			((ComboBox)ctrlAutoDrv[0]).SelectedIndex = 0;
			ctrlJogVel[0].Text = "";
			((ComboBox)ctrlDeviceType[0]).SelectedIndex = 0;
			((ComboBox)ctrlDeviceSize[0]).SelectedIndex = 0;
			((ComboBox)ctrlDeviceSpeed[0]).SelectedIndex = 0;
			((ComboBox)ctrlDeviceStroke[0]).SelectedIndex = 0;
			((CheckBox)ctrlDeviceWideSlider[0]).Checked = false;
			((ComboBox)ctrlFunction[0]).SelectedIndex = 0;
			ctrlSglMode[0].Text = "";
			ctrlInpWid[0].Text = "";

			// The axis selector is moved to the cleared axis partway through the resets, while
			// m_bSetData is still raised.
			cmbAxis.SelectedIndex = p_nAxis;

			ctrlHoldTime[0].Text = "";
			ctrlTimerSetting[0].Text = "";
			((ComboBox)ctrlSoftLimitMode[0]).SelectedIndex = 0;

			m_bSetData = false;
		}

		#endregion
	}
}
