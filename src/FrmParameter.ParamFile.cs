/*
 * Loads and saves per-axis controller parameters as a comma-separated .pmt text file in Shift-JIS,
 * and moves those values between the form's controls, the Common.Parameter object and per-axis
 * DeviceData. The dialog overload of ReadParamFile picks a file and hands the path to the parser,
 * which resets p_Param.arrDetail to D_MAX_AXIS_NUM fresh entries and fills one field per data row,
 * with column i going to axis i. SetParamToDeviceData then turns each loaded actuator string into
 * a device name and has the parent form fill the matching DeviceData. SaveParamData writes rows in
 * the same fixed order the parser consumes, always D_MAX_AXIS_NUM columns wide. Axis names travel
 * through the shared Common.D_AXISNAME_CHANGE flag and Common.g_AxisNameList, which loading writes
 * and saving reads.
 */
using System;
using System.IO;
using System.Collections;
using System.Windows.Forms;
using System.Text;

namespace XA_PB4
{
	public partial class FrmParameter : System.Windows.Forms.Form
	{

		/// <summary>
		/// Resets every input control of one axis; each control is found recursively by its name
		/// prefix plus the 1-based axis number, so p_nAxis 0 looks up "txtOffset1", "cmbType1" and
		/// so on. Every Find result is indexed at [0], so all the named controls must exist or an
		/// IndexOutOfRangeException escapes.
		/// </summary>
		public void ClearCtrl(int p_nAxis) {
			// Raised before the first control changes and lowered only after the last one, so code
			// elsewhere in the class that checks m_bSetData sees the whole reset as one
			// programmatic change; with no finally block, an exception part way through leaves it
			// true.
			m_bSetData = true;
			Control[] TbOfs = this.Controls.Find("txtOffset" + (p_nAxis + 1).ToString(), true);
			Control[] TbPush = this.Controls.Find("txtPush" + (p_nAxis + 1).ToString(), true);
			Control[] TbVelH = this.Controls.Find("txtVel" + (p_nAxis + 1).ToString(), true);
			Control[] TbVelO = this.Controls.Find("txtOfsVel" + (p_nAxis + 1).ToString(), true);
			Control[] TbVelP = this.Controls.Find("txtPushVel" + (p_nAxis + 1).ToString(), true);
			Control[] CbSeq = this.Controls.Find("txtSeq" + (p_nAxis + 1).ToString(), true);
			Control[] TbStroke = this.Controls.Find("txtStroke" + (p_nAxis + 1).ToString(), true);
			Control[] TbLead = this.Controls.Find("txtLead" + (p_nAxis + 1).ToString(), true);
			Control[] TbPulse = this.Controls.Find("txtPulse" + (p_nAxis + 1).ToString(), true);
			Control[] TbVloMa = this.Controls.Find("txtJogVel" + (p_nAxis + 1).ToString(), true);
			Control[] CbAtDrv = this.Controls.Find("cmbAutoDrive" + (p_nAxis + 1).ToString(), true);
			Control[] CbKind = this.Controls.Find("cmbType" + (p_nAxis + 1).ToString(), true);
			Control[] CbSize = this.Controls.Find("cmbActSize" + (p_nAxis + 1).ToString(), true);
			Control[] CbText = this.Controls.Find("cmbActSpeed" + (p_nAxis + 1).ToString(), true);
			Control[] CbStor = this.Controls.Find("cmbActStroke" + (p_nAxis + 1).ToString(), true);
			Control[] CbWiSl = this.Controls.Find("chkWideSlider" + (p_nAxis + 1).ToString(), true);
			Control[] CbPgFc = this.Controls.Find("cmbFunction" + (p_nAxis + 1).ToString(), true);
			Control[] TbAlrm = this.Controls.Find("txtAlarm" + (p_nAxis + 1).ToString(), true);
			Control[] TbIpWi = this.Controls.Find("txtInpWID" + (p_nAxis + 1).ToString(), true);
			Control[] TbTimP = this.Controls.Find("txtPgTimer" + (p_nAxis + 1).ToString(), true);
			Control[] TbTimL = this.Controls.Find("txtLsTimer" + (p_nAxis + 1).ToString(), true);
			Control[] CbSftL = this.Controls.Find("cmbSoftLimit" + (p_nAxis + 1).ToString(), true);

			// Text boxes go to empty text, combo boxes to their first item and the check box to
			// unchecked; the combo casts assume these controls really are ComboBox or CheckBox.
			TbOfs[0].Text = "";
			TbPush[0].Text = "";
			TbVelH[0].Text = "";
			TbVelO[0].Text = "";
			TbVelP[0].Text = "";
			CbSeq[0].Text = "";
			TbStroke[0].Text = "";
			TbLead[0].Text = "";
			TbPulse[0].Text = "";
			((ComboBox)CbAtDrv[0]).SelectedIndex = 0;
			TbVloMa[0].Text = "";
			((ComboBox)CbKind[0]).SelectedIndex = 0;
			((ComboBox)CbSize[0]).SelectedIndex = 0;
			((ComboBox)CbText[0]).SelectedIndex = 0;
			((ComboBox)CbStor[0]).SelectedIndex = 0;
			((CheckBox)CbWiSl[0]).Checked = false;
			((ComboBox)CbPgFc[0]).SelectedIndex = 0;
			TbAlrm[0].Text = "";
			TbIpWi[0].Text = "";
			// Moves the axis selector to the cleared axis while m_bSetData is still true; p_nAxis
			// must be a valid item index of cmbAxis.
			cmbAxis.SelectedIndex = p_nAxis;
			TbTimP[0].Text = "";
			TbTimL[0].Text = "";
			((ComboBox)CbSftL[0]).SelectedIndex = 0;
			m_bSetData = false;
		}
		
		/// <summary>
		/// Walks the parameter entries and device slots in pairs, up to the shorter list, clearing
		/// every DeviceData it visits. Axes whose actuator string has the wrong length are skipped
		/// and keep their cleared data. The result is true only if at least one axis was resolved
		/// and no lookup failed; the first failed lookup stops the loop and returns false.
		/// </summary>
		public bool SetParamToDeviceData(Common.Parameter p_Param, ArrayList p_arrAxisData, out int p_nAxisNum) {
			
			bool bRtn = false;
			p_nAxisNum = 0;
			
			//' パラメータより装置情報を抽出
			for (int i = 0; i < p_Param.arrDetail.Count && i < p_arrAxisData.Count; i++) {
				Common.DetailParam DetailParam1 = (Common.DetailParam)p_Param.arrDetail[i];
				Common.DeviceData DeviceData1 = (Common.DeviceData)p_arrAxisData[i];
				DeviceData1.Clear();
				// The substrings below read characters 0 to 6, so D_PARAM_DEVICE_STR_LEN must be
				// at least 7; an unused axis stored as "0" fails this check and is skipped.
				if (DetailParam1.strAxisActuator.Length == Common.D_PARAM_DEVICE_STR_LEN) {
					// Builds the name from the first four characters and the next three, e.g. an
					// actuator "AAAB050" with nPgFunc 1 and nWideSlider 1 becomes "XA-AAAB-050EW",
					// and with both 0 it becomes "XA-AAAB-050_".
					string strDeviceName =
						"XA-" + DetailParam1.strAxisActuator.Substring(0, 4) + "-" + DetailParam1.strAxisActuator.Substring(4, 3);
					if (DetailParam1.nPgFunc == 1) {
						strDeviceName = strDeviceName + "E";
					} else {
						strDeviceName = strDeviceName + "_";
					}
					if (DetailParam1.nWideSlider == 1) {
						strDeviceName = strDeviceName + "W";
					}
					// The parent fills DeviceData1 from the device name; only when it accepts the
					// name are the file's lead, pulse, PG and wide-slider values copied in and the
					// axis counted.
					if (m_pParent.SetDeviceData(strDeviceName, DeviceData1)) {
						DeviceData1.nAxisIdx = i;
						DeviceData1.strDeviceName = strDeviceName;
						DeviceData1.nDevLead = (int)DetailParam1.nAxisLead;
						DeviceData1.nDevPPR = (int)DetailParam1.nAxisPulse;
						DeviceData1.nWithPG = (int)DetailParam1.nPgFunc;
						DeviceData1.nWideSlider = (int)DetailParam1.nWideSlider;
						// Counts only resolved axes, so after a failure p_nAxisNum holds the axes
						// resolved before it.
						p_nAxisNum = p_nAxisNum + 1;
						bRtn = true;
					} else {
						bRtn = false;
						break;
					}
				}
			}
			//' 中身が無い場合
			if(p_nAxisNum == 0){
				p_nAxisNum = 4;
			}
			return bRtn;
		}
		
		/// <summary>
		/// Shows an open dialog and parses the chosen file; on cancel it returns false without
		/// touching p_Param.
		/// </summary>
		public bool ReadParamFile(Common.Parameter p_Param) {
			
			bool bRtn = false;
			
			//'**ファイルダイアログのデフォルトファイル名
			OpenFileDialog ofdMain = new OpenFileDialog();
			ofdMain.Title = Common.GetResourceStr(686); //'** "ファイルを開く";
			ofdMain.Filter = Common.GetResourceStr(1827); //'** "パラメータファイル(*.pmt)|*.pmt|全てのファイル(*.*)|*.*"
			ofdMain.InitialDirectory = "";
			ofdMain.DefaultExt = "pmt"; //'** "pmt";
			
			if (ofdMain.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
				bRtn = ReadParamFile(ofdMain.FileName, p_Param);
			}
			
			return bRtn;
		}

		/// <summary>
		/// Parses the .pmt layout line by line: each section is a header row followed by data rows
		/// in a fixed order, and each data row is split on commas with column i assigned to axis i.
		/// long.TryParse leaves a field at 0 when its column is not a number. A missing line makes
		/// ReadLine return null and a short row overruns strRet; both throw and end in the catch
		/// below.
		/// </summary>
		public bool ReadParamFile(string p_strFileName, Common.Parameter p_Param) {
			
			string strLineLoaded = "";
			string[] strRet = new string[256]; //'** 256バイトのみ扱う
			int intAxisCnt = 0;
			bool bNotHome = false;
			string strKind = "";
			
			bool bRtn=false;
			
			// The entries are replaced before the file is checked, so p_Param is reset even when
			// the file is missing or fails to parse.
			p_Param.arrDetail.Clear();
			for (intAxisCnt = 0; intAxisCnt < Common.D_MAX_AXIS_NUM; intAxisCnt++) {
				p_Param.arrDetail.Add(new Common.DetailParam());
			}
			

			// A missing file returns false with no message.
			if (File.Exists(p_strFileName)) {
				StreamReader objReader = new StreamReader(p_strFileName, Encoding.GetEncoding("shift_jis"));
				try {
					//'**ヘッダチェック
					if (objReader.Peek() < 0) {
						MessageBox.Show(Common.GetResourceStr(22) + "\r\n" + Common.GetResourceStr(20),
						                Application.ProductName);
						objReader.Close();
						return false;
					}
					// Quotes are stripped before splitting, so a header written as "kind","PRM" is
					// compared as two bare tokens.
					strLineLoaded = objReader.ReadLine().Replace("\"", "");
					strRet = strLineLoaded.Split(',');
					// The first token must equal D_KIND_NAME and the second "PRM"; otherwise the
					// reader is closed and loading stops.
					if (strRet[0] != Common.D_KIND_NAME || strRet[1] != "PRM") {
						MessageBox.Show(Common.GetResourceStr(22) + "\r\n" + Common.GetResourceStr(20),
						                Application.ProductName);
						objReader.Close();
						return false;
					}
					//' 幅付きチェック
					if (strRet[0] != Common.D_KIND_NAME) {
						if (Common.DispMessage(800, MessageBoxButtons.OKCancel) == DialogResult.OK) {
							bNotHome = true;
							strKind = strRet[0];
						} else {
							return false;
						}
					}
					

					//'---------
					//' HOME
					//'---------
					//'1,1,1,0
					strLineLoaded = objReader.ReadLine().Replace("\"", "");
					//'4
					strLineLoaded = objReader.ReadLine().Replace("\"", "");
					//'4
					strLineLoaded = objReader.ReadLine().Replace("\"", "");
					
					// The third line read after the header is the first HOME data row (offsets);
					// the two lines before it are the count line and the HOME section header that
					// SaveParamData writes.
					strRet = strLineLoaded.Split(',');
					for (intAxisCnt = 0; intAxisCnt < p_Param.arrDetail.Count; intAxisCnt++) {
						Common.DetailParam DetailParam1 = (Common.DetailParam)p_Param.arrDetail[intAxisCnt];
						long.TryParse(strRet[intAxisCnt], out DetailParam1.nHomeOffset);
					}
					
					// The remaining HOME rows follow the save order: push, velocity, offset
					// velocity, push velocity, sequence.
					strLineLoaded = objReader.ReadLine().Replace("\"", "");

					strRet = strLineLoaded.Split(',');
					for (intAxisCnt = 0; intAxisCnt < p_Param.arrDetail.Count; intAxisCnt++) {
						Common.DetailParam DetailParam1 = (Common.DetailParam)p_Param.arrDetail[intAxisCnt];
						long.TryParse(strRet[intAxisCnt], out DetailParam1.nHomePush);
					}
					
					strLineLoaded = objReader.ReadLine().Replace("\"", "");
					strRet = strLineLoaded.Split(',');
					for (intAxisCnt = 0; intAxisCnt < p_Param.arrDetail.Count; intAxisCnt++) {
						Common.DetailParam DetailParam1 = (Common.DetailParam)p_Param.arrDetail[intAxisCnt];
						long.TryParse(strRet[intAxisCnt], out DetailParam1.nHomeVel);
					}
					
					strLineLoaded = objReader.ReadLine().Replace("\"", "");
					strRet = strLineLoaded.Split(',');
					for (intAxisCnt = 0; intAxisCnt < p_Param.arrDetail.Count; intAxisCnt++) {
						Common.DetailParam DetailParam1 = (Common.DetailParam)p_Param.arrDetail[intAxisCnt];
						long.TryParse(strRet[intAxisCnt], out DetailParam1.nHomeOfsVel);
					}
					
					strLineLoaded = objReader.ReadLine().Replace("\"", "");
					strRet = strLineLoaded.Split(',');
					for (intAxisCnt = 0; intAxisCnt < p_Param.arrDetail.Count; intAxisCnt++) {
						Common.DetailParam DetailParam1 = (Common.DetailParam)p_Param.arrDetail[intAxisCnt];
						long.TryParse(strRet[intAxisCnt], out DetailParam1.nHomePushVel);
					}
					
					strLineLoaded = objReader.ReadLine().Replace("\"", "");
					strRet = strLineLoaded.Split(',');
					for (intAxisCnt = 0; intAxisCnt < p_Param.arrDetail.Count; intAxisCnt++) {
						Common.DetailParam DetailParam1 = (Common.DetailParam)p_Param.arrDetail[intAxisCnt];
						long.TryParse(strRet[intAxisCnt], out DetailParam1.nHomeSeq);
					}
					
					//'---------
					//' AXIS
					//'---------
					//'
					strLineLoaded = objReader.ReadLine().Replace("\"", "");
					// The AXIS section header was consumed just above; stroke, lead, pulse, jog
					// velocity and auto drive follow in save order.
					strLineLoaded = objReader.ReadLine().Replace("\"", "");
					strRet = strLineLoaded.Split(',');
					for (intAxisCnt = 0; intAxisCnt < p_Param.arrDetail.Count; intAxisCnt++) {
						Common.DetailParam DetailParam1 = (Common.DetailParam)p_Param.arrDetail[intAxisCnt];
						long.TryParse(strRet[intAxisCnt], out DetailParam1.nAxisStroke);
					}
					strLineLoaded = objReader.ReadLine().Replace("\"", "");
					strRet = strLineLoaded.Split(',');
					for (intAxisCnt = 0; intAxisCnt < p_Param.arrDetail.Count; intAxisCnt++) {
						Common.DetailParam DetailParam1 = (Common.DetailParam)p_Param.arrDetail[intAxisCnt];
						long.TryParse(strRet[intAxisCnt], out DetailParam1.nAxisLead);
					}
					strLineLoaded = objReader.ReadLine().Replace("\"", "");
					strRet = strLineLoaded.Split(',');
					for (intAxisCnt = 0; intAxisCnt < p_Param.arrDetail.Count; intAxisCnt++) {
						Common.DetailParam DetailParam1 = (Common.DetailParam)p_Param.arrDetail[intAxisCnt];
						long.TryParse(strRet[intAxisCnt], out DetailParam1.nAxisPulse);
					}
					strLineLoaded = objReader.ReadLine().Replace("\"", "");
					strRet = strLineLoaded.Split(',');
					for (intAxisCnt = 0; intAxisCnt < p_Param.arrDetail.Count; intAxisCnt++) {
						Common.DetailParam DetailParam1 = (Common.DetailParam)p_Param.arrDetail[intAxisCnt];
						long.TryParse(strRet[intAxisCnt], out DetailParam1.nAxisJogVel);
					}
					strLineLoaded = objReader.ReadLine().Replace("\"", "");
					strRet = strLineLoaded.Split(',');
					for (intAxisCnt = 0; intAxisCnt < p_Param.arrDetail.Count; intAxisCnt++) {
						Common.DetailParam DetailParam1 = (Common.DetailParam)p_Param.arrDetail[intAxisCnt];
						long.TryParse(strRet[intAxisCnt], out DetailParam1.nAxisAutoDrv);
					}
					strLineLoaded = objReader.ReadLine().Replace("\"", "");
					strRet = strLineLoaded.Split(',');
					for (intAxisCnt = 0; intAxisCnt < p_Param.arrDetail.Count; intAxisCnt++) {
						Common.DetailParam DetailParam1 = (Common.DetailParam)p_Param.arrDetail[intAxisCnt];
						long.TryParse(strRet[intAxisCnt], out DetailParam1.nAxisMaOrXa);
						// The column is parsed and then overwritten, so after loading nAxisMaOrXa
						// is 0 for every axis whatever the file says; this row is the one
						// SaveParamData fills with zeros.
						DetailParam1.nAxisMaOrXa = 0; //' MASTERリモートはリモート設定できないので
					}
					
					//'1,1,..
					strLineLoaded = objReader.ReadLine().Replace("\"", "");
					strRet = strLineLoaded.Split(',');
					for (intAxisCnt = 0; intAxisCnt < p_Param.arrDetail.Count; intAxisCnt++) {
						Common.DetailParam DetailParam1 = (Common.DetailParam)p_Param.arrDetail[intAxisCnt];

						// An actuator column of exactly D_PARAM_DEVICE_STR_LEN characters is
						// stored and decoded, "0" marks an unused axis and leaves the defaults,
						// and anything else shows an error and returns false, leaving earlier axes
						// already filled.
						if (strRet[intAxisCnt].Length == Common.D_PARAM_DEVICE_STR_LEN) {
							DetailParam1.strAxisActuator = strRet[intAxisCnt];
							// Splits the code into a 3-character size, a 1-character speed and a
							// 3-digit stroke, e.g. "AAAB050" gives "AAA", "B" and 50; non-digit
							// stroke characters make Convert.ToInt32 throw into the catch.
							string strSize = strRet[intAxisCnt].Substring(0, 3);
							string strSpee = strRet[intAxisCnt].Substring(3, 1);
							int intStokXX = Convert.ToInt32(strRet[intAxisCnt].Substring(4, 3));
							string strSped = "";
							// Each index depends on the previous ones: speed is resolved within
							// the size and stroke within size and speed, so this order has to
							// stay.
							DetailParam1.nActuatorSize = m_pParent.SizeStrToSizeIdx(strSize);
							DetailParam1.nActuatorSpeed = m_pParent.ReverseSpeedValue(DetailParam1.nActuatorSize, strSpee, out strSped);
							DetailParam1.nActuatorStroke = m_pParent.StrokeStrToStrokeIdx(DetailParam1.nActuatorSize, DetailParam1.nActuatorSpeed, intStokXX);
						} else if (strRet[intAxisCnt] != "0") {
							MessageBox.Show(Common.GetResourceStr(700),
							                Application.ProductName,
							                MessageBoxButtons.OK,
							                MessageBoxIcon.Hand);
							return false;
						}
					}

					//'---------
					//' PG
					//'---------
					//'
					strLineLoaded = objReader.ReadLine().Replace("\"", "");
					//' 1,1,..0
					strLineLoaded = objReader.ReadLine().Replace("\"", "");
					// Reads the PG function row after skipping the PG section header.
					strRet = strLineLoaded.Split(',');
					for (intAxisCnt = 0; intAxisCnt < p_Param.arrDetail.Count; intAxisCnt++) {
						Common.DetailParam DetailParam1 = (Common.DetailParam)p_Param.arrDetail[intAxisCnt];
						long.TryParse(strRet[intAxisCnt], out DetailParam1.nPgFunc);
					}
					//' 1,1,..
					strLineLoaded = objReader.ReadLine().Replace("\"", "");
					// Reads the PG alarm row.
					strRet = strLineLoaded.Split(',');
					for (intAxisCnt = 0; intAxisCnt < p_Param.arrDetail.Count; intAxisCnt++) {
						Common.DetailParam DetailParam1 = (Common.DetailParam)p_Param.arrDetail[intAxisCnt];
						long.TryParse(strRet[intAxisCnt], out DetailParam1.nPgAlarm);
					}
					
					//'---------
					//' ETC
					//'---------
					//'
					strLineLoaded = objReader.ReadLine().Replace("\"", "");
					// Skips the seven constant rows that SaveParamData writes at the start of ETC.
					strLineLoaded = objReader.ReadLine(); //'00
					strLineLoaded = objReader.ReadLine(); //'15
					strLineLoaded = objReader.ReadLine(); //'03
					strLineLoaded = objReader.ReadLine();
					strLineLoaded = objReader.ReadLine();
					strLineLoaded = objReader.ReadLine();
					strLineLoaded = objReader.ReadLine(); //' 10,10,..
					// Reads the in-position width row.
					strLineLoaded = objReader.ReadLine().Replace("\"", "");
					strRet = strLineLoaded.Split(',');
					for (intAxisCnt = 0; intAxisCnt < p_Param.arrDetail.Count; intAxisCnt++) {
						Common.DetailParam DetailParam1 = (Common.DetailParam)p_Param.arrDetail[intAxisCnt];
						long.TryParse(strRet[intAxisCnt], out DetailParam1.nInpWid);
					}

					// Consumes the hold-time row without loading it, then the SPECIAL section
					// header.
					strLineLoaded = objReader.ReadLine().Replace("\"", "");
					strLineLoaded = objReader.ReadLine().Replace("\"", "");

					//' 幅付きなのでスキップ
					if (bNotHome) {
						// When bNotHome is set, the layout has one extra row here, which is
						// consumed and ignored.
						strLineLoaded = objReader.ReadLine().Replace("\"", "");
					}

					//'---------
					//' SPECIAL
					//'---------
					//'
					strLineLoaded = objReader.ReadLine().Replace("\"", ""); //' 15,0
					// Only the first column of the used-axis row is read; every column holds the
					// same mask in files written by SaveParamData.
					strRet = strLineLoaded.Split(',');
					long lngA = 0;
					long.TryParse(strRet[0], out lngA);
					//' 組数に応じて0扱い
					p_Param.nAxis = Common.D_MAX_AXIS_NUM;
					for (int aa = Common.D_MAX_AXIS_NUM - 1; aa >= 0; aa--) {
						if (((lngA & (1 << aa)) == 0)) {
							p_Param.arrDetail[aa] = new Common.DetailParam();
							p_Param.nAxis--;
						}
					}

					//' 幅付き以外
					
					if (bNotHome == false) {
						// Settings kept once per parameter set are read from column 0 only,
						// although the save side repeats them in every column.
						strLineLoaded = objReader.ReadLine().Replace("\"", "");	//' 1 出力モード
						strRet = strLineLoaded.Split(',');
						long.TryParse(strRet[0], out p_Param.nHomeOut);
						// Skips the all-zero row that follows the home output mode.
						strLineLoaded = objReader.ReadLine().Replace("\"", ""); //' 00
						//' 00
						strLineLoaded = objReader.ReadLine().Replace("\"", "");
						// PG timer, LS timer and soft limit rows come next, one column per axis.
						strRet = strLineLoaded.Split(',');
						for (intAxisCnt = 0; intAxisCnt < p_Param.arrDetail.Count; intAxisCnt++) {
							Common.DetailParam DetailParam1 = (Common.DetailParam)p_Param.arrDetail[intAxisCnt];
							long.TryParse(strRet[intAxisCnt], out DetailParam1.nPgTimer);
						}
						//' 0,0
						strLineLoaded = objReader.ReadLine().Replace("\"", ""); //' 0,0 X,Y
						strRet = strLineLoaded.Split(',');
						for (intAxisCnt = 0; intAxisCnt < p_Param.arrDetail.Count; intAxisCnt++) {
							Common.DetailParam DetailParam1 = (Common.DetailParam)p_Param.arrDetail[intAxisCnt];
							long.TryParse(strRet[intAxisCnt], out DetailParam1.nLsTimer);
						}
						//' 0,0,0,0
						strLineLoaded = objReader.ReadLine().Replace("\"", "");
						strRet = strLineLoaded.Split(',');
						for (intAxisCnt = 0; intAxisCnt < p_Param.arrDetail.Count; intAxisCnt++) {
							Common.DetailParam DetailParam1 = (Common.DetailParam)p_Param.arrDetail[intAxisCnt];
							long.TryParse(strRet[intAxisCnt], out DetailParam1.nSoftLimit);
						}
						//' 0 EMG logic
						strLineLoaded = objReader.ReadLine().Replace("\"", "");
						// EMG logic, no-move error, uncompleted-home error, output mode and auto
						// home follow, each from column 0.
						strRet = strLineLoaded.Split(',');
						long.TryParse(strRet[0], out p_Param.nEMGLogic);
						//' 0 Home No Move Error
						strLineLoaded = objReader.ReadLine().Replace("\"", "");
						strRet = strLineLoaded.Split(',');
						long.TryParse(strRet[0], out p_Param.nNoMoveErr);
						//' 0 Home Uncomp Error
						strLineLoaded = objReader.ReadLine().Replace("\"", "");
						strRet = strLineLoaded.Split(',');
						long.TryParse(strRet[0], out p_Param.nHomeUnCompErr);
						strLineLoaded = objReader.ReadLine().Replace("\"", "");
						strRet = strLineLoaded.Split(',');
						long.TryParse(strRet[0], out p_Param.nOutMode);
						//' 0 Start Home
						strLineLoaded = objReader.ReadLine().Replace("\"", "");
						strRet = strLineLoaded.Split(',');
						long.TryParse(strRet[0], out p_Param.nAutoHome);
					} else {
						//' 00
						strLineLoaded = objReader.ReadLine().Replace("\"", "");
						//' 00
						strLineLoaded = objReader.ReadLine().Replace("\"", "");
						// The bNotHome layout keeps only the PG timer, LS timer and EMG logic; the
						// rows between and after them are consumed and ignored.
						strRet = strLineLoaded.Split(',');
						for (intAxisCnt = 0; intAxisCnt < p_Param.arrDetail.Count; intAxisCnt++) {
							Common.DetailParam DetailParam1 = (Common.DetailParam)p_Param.arrDetail[intAxisCnt];
							long.TryParse(strRet[intAxisCnt], out DetailParam1.nPgTimer);
						}
						//' 0,0,0,0
						strLineLoaded = objReader.ReadLine().Replace("\"", "");
						strRet = strLineLoaded.Split(',');
						for (intAxisCnt = 0; intAxisCnt < p_Param.arrDetail.Count; intAxisCnt++) {
							Common.DetailParam DetailParam1 = (Common.DetailParam)p_Param.arrDetail[intAxisCnt];
							long.TryParse(strRet[intAxisCnt], out DetailParam1.nLsTimer);
						}
						//' 0 EMG logic
						strLineLoaded = objReader.ReadLine().Replace("\"", ""); //' 0,0 X,Y
						strLineLoaded = objReader.ReadLine().Replace("\"", "");
						strRet = strLineLoaded.Split(',');
						long.TryParse(strRet[0], out p_Param.nEMGLogic);
						//' 0 Home No Move Error
						strLineLoaded = objReader.ReadLine().Replace("\"", "");
						//' 00
						strLineLoaded = objReader.ReadLine().Replace("\"", "");
						strLineLoaded = objReader.ReadLine().Replace("\"", "");
					}
					
					//'---------
					//' AXIS_EX
					//'---------
					//'
					
					if (strKind != Common.D_OLD_KIND_NAME1 && strKind != Common.D_OLD_KIND_NAME2) {
						// Consumes the AXIS_EX header; the next row gives the wide-slider flag per
						// axis.
						strLineLoaded = objReader.ReadLine().Replace("\"", "");	//' 01
						//' 0000
						strLineLoaded = objReader.ReadLine().Replace("\"", "");
						strRet = strLineLoaded.Split(',');
						for (intAxisCnt = 0; intAxisCnt < p_Param.arrDetail.Count; intAxisCnt++) {
							Common.DetailParam DetailParam1 = (Common.DetailParam)p_Param.arrDetail[intAxisCnt];
							long.TryParse(strRet[intAxisCnt], out DetailParam1.nWideSlider);
						}
						//'---------
						//' AXIS_NAME
						//'---------
						//'
						if (bNotHome == false) {
							//' NoName
							strLineLoaded = objReader.ReadLine().Replace("\"", "");
							//' NoName
							strLineLoaded = objReader.ReadLine().Replace("\"", "");
							//' XAxis
							if (strLineLoaded == "NoName") {
								// A names row of exactly "NoName" marks names as unchanged, which
								// is what SaveParamData writes in that case.
								Common.D_AXISNAME_CHANGE = false;
							} else {
								// Otherwise the first g_SystemInfo.nAxisNum columns are copied
								// into the shared name list; with fewer columns the copy throws
								// part way and the list stays partly updated.
								strRet = strLineLoaded.Split(',');
								for (int ii = 0; ii < Common.g_SystemInfo.nAxisNum; ii++) {
									Common.g_AxisNameList[ii] = strRet[ii];
								}
								Common.D_AXISNAME_CHANGE = true;
							}
						}
					}
					
					// Success is set only after every expected row was consumed; content after the
					// last row is ignored.
					bRtn = true;
				} catch {
					MessageBox.Show(Common.GetResourceStr(22) + "\r\n" + Common.GetResourceStr(20),
					                Application.ProductName);
					bRtn = false;
				} finally {
					// Closes the reader on every path through the try, including the early returns
					// inside it.
					objReader.Close();
				}
			}
			
			return bRtn;
		}
		
		/// <summary>
		/// Asks for a target file, then writes the parameter set in the row order ReadParamFile
		/// consumes, overwriting any existing file. All rows are built first in one pass over
		/// D_MAX_AXIS_NUM axes, each value followed by a comma, and then written section by
		/// section. On cancel it returns false without creating a file.
		/// </summary>
		public bool SaveParamData(Common.Parameter p_Param) {
			
			bool bRtn = false;
			string strFileName = "";
			
			//'**ファイルダイアログのデフォルトファイル名
            SaveFileDialog sfdMain = new SaveFileDialog();
			sfdMain.Title = Common.GetResourceStr(11); //'** ファイル保存
			sfdMain.Filter = Common.GetResourceStr(1827); //'** "パラメータファイル(*.pmt)|*.pmt|全てのファイル(*.*)|*.*"
			sfdMain.FileName = Common.GetResourceStr(12); //'** "MyParam";
			sfdMain.InitialDirectory = "";
			sfdMain.DefaultExt = "pmt"; //'** "pmt";
			
			if (sfdMain.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
				strFileName = sfdMain.FileName;
			} else {
				return bRtn;
			}
			StreamWriter objWriter = null;
			try {
				objWriter = new StreamWriter(strFileName, false, Encoding.GetEncoding("shift_jis"));
				string strPos = "";
				string strNeg = "";
				string strVel = "";
				string strOfv = "";
				string strPuv = "";
				string strSeq = "";
				string strStk = "";
				string strLed = "";
				string strPls = "";
				string strVlo = "";
				string strDrv = "";
				string strKnd = "";	//' AXIS2
				string strWSW = "";
				string strAxN = "";
				string strAxS = "";
				string strPGf = "";
				string strPGa = "";
				string strWid = "";
				string strHld = "";
				string strTmP = "";
				string strTmL = "";
				string strSsl = "";
				string strLmt = "";	//' 使用軸ビット
				string strLgc = "";	//' EMG logic
				string strNmv = "";	//' no move error
				string strUcp = "";	//' Home Uncomp error
				string strOtm = "";	//' 出力モード
				string strOtd = "";	//' Home出力モード
				string strAth = "";	//' 自動原点復帰
				
				// Axes at or beyond nAxis, or beyond the list, are written from a default
				// DetailParam, so every row has exactly D_MAX_AXIS_NUM columns.
				for (int intCnt = 0; intCnt < Common.D_MAX_AXIS_NUM; intCnt++) {//'** ファイルの定義上は、常にＭＡＸ４軸まで保存。
					Common.DetailParam DetailParam1;
					if (intCnt < p_Param.nAxis && intCnt < p_Param.arrDetail.Count) {
						DetailParam1 = (Common.DetailParam)p_Param.arrDetail[intCnt];
					} else {
						DetailParam1 = new Common.DetailParam();
					}
					// The device lookup runs for every axis, defaults included, so the default
					// size, speed and stroke indices must exist in g_arrDeviceList; an
					// out-of-range index throws into the catch after the file has already been
					// created.
					Common.DeviceSize DeviceSize1 = (Common.DeviceSize)Common.g_arrDeviceList[DetailParam1.nActuatorSize];
					Common.DeviceSpeed DeviceSpeed1 = (Common.DeviceSpeed)DeviceSize1.arrSpeedList[DetailParam1.nActuatorSpeed];
					Common.DeviceDetail DeviceDetail1 = (Common.DeviceDetail)DeviceSpeed1.arrDetailList[DetailParam1.nActuatorStroke];
					strPos = strPos + DetailParam1.nHomeOffset + ",";
					strNeg = strNeg + DetailParam1.nHomePush + ",";
					strVel = strVel + DetailParam1.nHomeVel + ",";
					strOfv = strOfv + DetailParam1.nHomeOfsVel + ",";
					strPuv = strPuv + DetailParam1.nHomePushVel + ",";
					strSeq = strSeq + DetailParam1.nHomeSeq + ",";
					strStk = strStk + DetailParam1.nAxisStroke + ",";
					strLed = strLed + DetailParam1.nAxisLead + ",";
					strPls = strPls + DetailParam1.nAxisPulse + ",";
					strVlo = strVlo + DetailParam1.nAxisJogVel + ",";
					strDrv = strDrv + DetailParam1.nAxisAutoDrv + ",";
					// This row always holds zeros; the read side discards it and forces
					// nAxisMaOrXa to 0.
					strKnd += "0,";

                    // With changed names each axis name is quoted and appended; otherwise the
                    // string is reassigned, not appended, to "NoName," on every pass, so the row
                    // holds a single NoName that the read side compares as a whole line.
                    if (Common.D_AXISNAME_CHANGE) {
                        strAxN += "\"" + Common.g_AxisNameList[intCnt] + "\",";
                    } else {
                        strAxN = "NoName,";
                    }

					strWSW = strWSW + DetailParam1.nWideSlider + ",";

					// A used axis writes size string, speed string and the stroke padded to three
					// digits, e.g. stroke 50 gives "050" and a code such as "AAAB050", which the
					// read side splits back into 3, 1 and 3 characters; unused axes write 0, which
					// the reader accepts as empty.
					if (intCnt < p_Param.nAxis) {
						strAxS = strAxS + "\"" + DeviceSize1.strSize + DeviceSpeed1.strSpeed +
							DeviceDetail1.nStroke.ToString("000") + "\",";
					} else {
						strAxS += "0,";
					}
					
					strPGf = strPGf + DetailParam1.nPgFunc + ",";
					strPGa = strPGa + DetailParam1.nPgAlarm + ",";
					strWid = strWid + DetailParam1.nInpWid + ",";
					// Hold time is written here but skipped by ReadParamFile.
					strHld = strHld + DetailParam1.nHoldTime + ",";
					strTmP = strTmP + DetailParam1.nPgTimer + ",";
					strTmL = strTmL + DetailParam1.nLsTimer + ",";
					strSsl = strSsl + DetailParam1.nSoftLimit + ",";
					
					// The used-axis mask sets one low bit per axis below nAxis, e.g. nAxis 3 gives
					// 7, and is rebuilt on each pass so every column holds the same value; the
					// reader's mask test depends on it.
					int lngBit = 0;	//' 全部0
					for (int aa = 0; aa < p_Param.nAxis; aa++) {
						lngBit |= (1 << aa);
					}
					strLmt = strLmt + lngBit + ",";
					// Settings kept once per parameter set are repeated in every column;
					// ReadParamFile uses only the first.
					strLgc = strLgc + p_Param.nEMGLogic + ",";
					strNmv = strNmv + p_Param.nNoMoveErr + ",";
					strUcp = strUcp + p_Param.nHomeUnCompErr + ",";
					
					strOtm = strOtm + p_Param.nOutMode + ",";	// 0:パルス 1:エンコーダー
					strOtd = strOtd + p_Param.nHomeOut + ",";	// 0:パルス 1:エンコーダー
					strAth = strAth + p_Param.nAutoHome + ",";	// 0:手動  1:運転毎
				}

				//'** ヘッダ
				objWriter.Write("\"" + Common.D_KIND_NAME + "\",\"PRM\"" + "\r\n");
				//'** 全データカウント
				objWriter.Write("6" + "\r\n");
				//'** HOME
				objWriter.Write("\"HOME\",6,4" + "\r\n");
				// Section header lines and the count line above are skipped by the reader, which
				// relies on the fixed row order, not on the numbers in these headers.
				objWriter.Write(Common.DeleteLastChar(strPos) + "\r\n"); //'** 1,1,1,0
				objWriter.Write(Common.DeleteLastChar(strNeg) + "\r\n"); //'** 4,4,4,4
				objWriter.Write(Common.DeleteLastChar(strVel) + "\r\n"); //'** 4,4,4,4
				objWriter.Write(Common.DeleteLastChar(strOfv) + "\r\n"); //'** 4,4,4,4
				objWriter.Write(Common.DeleteLastChar(strPuv) + "\r\n"); //'** 4,4,4,4
				objWriter.Write(Common.DeleteLastChar(strSeq) + "\r\n"); //'** 4,4,4,4
				//'** AXIS
				objWriter.Write("\"AXIS\",7,4" + "\r\n");
				objWriter.Write(Common.DeleteLastChar(strStk) + "\r\n"); //'** 4,4,4,4
				objWriter.Write(Common.DeleteLastChar(strLed) + "\r\n"); //'** 4,4,4,4
				objWriter.Write(Common.DeleteLastChar(strPls) + "\r\n"); //'** 4,4,4,4
				objWriter.Write(Common.DeleteLastChar(strVlo) + "\r\n"); //'** 4,4,4,4
				objWriter.Write(Common.DeleteLastChar(strDrv) + "\r\n"); //'** 1,1,1,1
				objWriter.Write(Common.DeleteLastChar(strKnd) + "\r\n"); //'** 0,0,0,0
				objWriter.Write(Common.DeleteLastChar(strAxS) + "\r\n"); //'** 4,4,4,4
				//'** PG
				objWriter.Write("\"PG\",2,4" + "\r\n");
				objWriter.Write(Common.DeleteLastChar(strPGf) + "\r\n"); //'** 1,1,1,1
				objWriter.Write(Common.DeleteLastChar(strPGa) + "\r\n"); //'** 1,1,1,1
				//'** ETC
				objWriter.Write("\"ETC\",9,4" + "\r\n");
				// These seven constant rows correspond to the seven lines the reader skips at the
				// start of ETC.
				objWriter.Write("0,0,0,0" + "\r\n");	//' Setup ZONE高
				objWriter.Write("0,0,0,0" + "\r\n");	//' Setup ZONE低
				objWriter.Write("0,0,0,0" + "\r\n");	//' Setup ZONE
				objWriter.Write("0,0,0,0" + "\r\n");	//' SERVO CTRL
				objWriter.Write("0,0,0,0" + "\r\n");	//' FORCE
				objWriter.Write("0,0,0,0" + "\r\n");	//' SERVO
				objWriter.Write("0,0,0,0" + "\r\n");	//' LIMIT
				objWriter.Write(Common.DeleteLastChar(strWid) + "\r\n"); //'** 10,10,10,10
				objWriter.Write(Common.DeleteLastChar(strHld) + "\r\n"); //'** 0,0,0,0
				//'　SPECIAL
				objWriter.Write("\"SPECIAL\",10,4" + "\r\n");
				objWriter.Write(Common.DeleteLastChar(strLmt) + "\r\n"); //'** 使用軸ビット
				objWriter.Write(Common.DeleteLastChar(strOtd) + "\r\n"); //'** 0 ホーム出力モード
				// A constant row that the reader consumes without using.
				objWriter.Write("0,0,0,0" + "\r\n");	//' NO CD動作指定
				objWriter.Write(Common.DeleteLastChar(strTmP) + "\r\n"); //'** 0 PG検出遅時間
				objWriter.Write(Common.DeleteLastChar(strTmL) + "\r\n"); //'** 0 'ストローク充填時発信タイマの設定(X-Y2軸用追加  2000/3/14)
				objWriter.Write(Common.DeleteLastChar(strSsl) + "\r\n"); //'** 0 ソフトリミット使用状態
				objWriter.Write(Common.DeleteLastChar(strLgc) + "\r\n"); //'** 0 EMG入力論理設定
				objWriter.Write(Common.DeleteLastChar(strNmv) + "\r\n"); //'** 0 原点動作異常終了時の処理
				objWriter.Write(Common.DeleteLastChar(strUcp) + "\r\n"); //'** 0 原点動作未完了時の処理
				objWriter.Write(Common.DeleteLastChar(strOtm) + "\r\n"); //'** 0 出力モード
				objWriter.Write(Common.DeleteLastChar(strAth) + "\r\n"); //'** 0 原点起動時出力
				//'** AXIS_EX
				objWriter.Write("\"AXIS_EX\",1,4" + "\r\n");
				objWriter.Write(Common.DeleteLastChar(strWSW) + "\r\n"); //'** 1,1,1,1
				//'** AXIS_NAME
				objWriter.Write("\"AXIS_NAME\"," + "\r\n");
				objWriter.Write(Common.DeleteLastChar(strAxN) + "\r\n"); //'** X,Y,Z,3
				
				// True only once every row was written without an exception.
				bRtn = true;
			} catch (Exception ex) {
				// Any failure, including an unwritable path or a bad device index, shows the
				// exception text and returns false.
				MessageBox.Show(ex.Message, Application.ProductName);
			} finally {
				// The writer exists only if the file was opened; closing it also flushes the
				// buffered rows to disk.
				if (objWriter != null) {
					objWriter.Close();
				}
			}
			
			return bRtn;
		}
	}
}
