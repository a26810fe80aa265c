/*
 * Loads and saves position data files as Shift-JIS text, checks device model names against the
 * catalog in Common.g_arrDeviceList, and fills the per-axis Common.DeviceData entries in
 * Common.g_AxisDataList. OpenPosData reads the header and reconciles the file's devices with the
 * current settings, asking the user when an open positions window disagrees, then parses the
 * position rows into a PositionInfo. SavePosData writes the same layout back once CheckPos passes.
 * SetDeviceData and IsExistDevice share one name-parsing scheme that walks the size, speed and
 * stroke levels of the catalog, and the SetMax helpers derive limits from the matched lead, PPR
 * and max pulse. The rest serves the main window: menu and progress-bar state, loading the error
 * list file, error dialogs that are marshalled onto the UI thread and gated by m_bMainExit, the
 * alarm LED, and page-by-page printing driven by m_PrintInfo.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;


namespace XA_PB4
{
    public partial class FrmMain : Form
    {
        #region "外部公開メソッド"

        /// <summary>
        /// Returns true only when the whole file was parsed and the device settings applied. On
        /// false a message box has already been shown, except when the file is missing, where
        /// nothing is shown. p_nStartIdx and p_nPositionNum receive the zero-based first position
        /// and the number of position rows read. p_PosInfo must already hold one PositionData array
        /// per axis, each large enough for Common.D_POS_MAX entries.
        /// </summary>
        public bool OpenPosData(string p_strReadFile, out int p_nStartIdx, out int p_nPositionNum, Common.PositionInfo p_PosInfo)
        {
            bool bRslt = false;
            string strRead = "";
            string[] arrRead = new string[256];
            // Set only when the user keeps the current settings. It makes the file's axis-name
            // line be skipped, so the names already in Common.g_AxisNameList stay.
            bool bAxisNameChange = false;

            // The out values are zeroed first, so every early return, including a missing file,
            // leaves them at 0.
            p_nStartIdx = 0;
            p_nPositionNum = 0;

            // ファイルの存在チェック
            if (File.Exists(p_strReadFile))
            {
                // ファイルのオープン
                StreamReader sReader = new StreamReader(p_strReadFile, System.Text.Encoding.GetEncoding("shift_jis"));
                // The finally closes the reader on every path, early returns included. A missing
                // line makes ReadLine return null, the following Replace throws, and the catch
                // reports it.
                try
                {
                    // ファイルデータチェック
                    if (sReader.Peek() < 0)
                    {
                        // Mark3,Mark5でシステムを終了します
                        MessageBox.Show(Common.GetResourceStr(21) + "\r\n" + Common.GetResourceStr(20), Application.ProductName);
                        // ファイルのクローズ
                        sReader.Close();
                        // ちゃんと終わらなくっちゃあね
                        return bRslt;
                    }

                    // シリーズチェック
                    strRead = sReader.ReadLine().Replace("\"", "");
                    // Quotes are stripped before splitting. Field 0 must equal D_KIND_NAME
                    // exactly; any further fields on this line are ignored.
                    arrRead = strRead.Split(',');
                    if (arrRead[0] != Common.D_KIND_NAME)
                    {
                        // Mark3,Mark5でシステムを終了します
                        MessageBox.Show(Common.GetResourceStr(21) + "\r\n" + Common.GetResourceStr(20), Application.ProductName);
                        // ファイルのクローズ
                        sReader.Close();
                        // ちゃんと終わらなくっちゃあね
                        return bRslt;
                    }

                    // 機種チェック
                    strRead = sReader.ReadLine().Replace("\"", "");	// データ形式確認
                    // The second line is read and discarded. The third line holds the quoted
                    // device names, one per axis.
                    strRead = sReader.ReadLine().Replace("\"", "");	// 実データ
                    arrRead = strRead.Split(',');
                    // Only the first four names are checked here. An empty name passes
                    // IsExistDevice, so unused axes may be blank. A line with fewer than four
                    // fields throws, and the catch reports it.
                    if (!(IsExistDevice(arrRead[0]) && IsExistDevice(arrRead[1]) && IsExistDevice(arrRead[2]) && IsExistDevice(arrRead[3])))
                    {
                        // データが読み込めませんでした
                        MessageBox.Show(Common.GetResourceStr(367) + "\r\n" + Common.GetResourceStr(20), Application.ProductName);
                        // ファイルのクローズ
                        sReader.Close();
                        // ちゃんと終わらなくっちゃあね
                        return bRslt;
                    }

                    // パラメータ、機種情報の設定

                    // 運転ウィンドウのオープンをチェック
                    //   オープンしているなら現在の設定とピンファイルの設定を比較
                    FrmPosition frmPos = new FrmPosition(this);
                    // A FrmPosition is created only to read its Name for the MDI child lookup;
                    // that instance is never shown.
                    bool bFlg = IsExistForm(frmPos.Name);
                    bool bMsgFlg = false;
                    if (bFlg)
                    {
                        // Differing device names matter only while the positions window is open.
                        // Otherwise the file's devices are applied without asking.
                        if (!CompareDeviceData(arrRead))
                        {
                            bMsgFlg = true;
                        }
                    }

                    Common.DeviceSetMethod DevSetting = Common.DeviceSetMethod.NowSetting;
                    if (bMsgFlg)
                    {
                        // 運転モードチェック
                        FrmAxisSettingSel frmSetting = new FrmAxisSettingSel();
                        // Modal choice: NowSetting keeps the current devices and names, and
                        // FileSetting adopts the file. Any other outcome, including closing the
                        // dialog with neither flag set, loads a parameter file instead.
                        frmSetting.ShowDialog();

                        if (frmSetting.NowSetting)
                        {
                            bAxisNameChange = true;
                            DevSetting = Common.DeviceSetMethod.NowSetting;
                        }
                        else if (frmSetting.FileSetting)
                        {
                            bAxisNameChange = false;
                            DevSetting = Common.DeviceSetMethod.FileSetting;
                        }
                        else
                        {
                            bAxisNameChange = false;
                            DevSetting = Common.DeviceSetMethod.ReadParam;
                        }
                    }
                    else
                    {
                        // No conflict with an open window, so the file's devices are applied
                        // directly.
                        DevSetting = Common.DeviceSetMethod.FileSetting;
                    }

                    bool bSetFlg = true;

                    switch (DevSetting)
                    {
                        // 現在設定が設定されているなら処理を抜けます
                        case Common.DeviceSetMethod.NowSetting:
                            bSetFlg = true;
                            break;

                        // ファイル設定が選択されていれば
                        //  機種設定を行います
                        case Common.DeviceSetMethod.FileSetting:
                            // nAxisNum is rebuilt as the count of non-empty names that
                            // SetDeviceData resolves. arrRead must have at least
                            // Common.D_MAX_AXIS_NUM fields, or the indexing throws into the catch.
                            Common.g_SystemInfo.nAxisNum = 0;
                            for (int i = 0; i < Common.D_MAX_AXIS_NUM; i++)
                            {
                                ((Common.DeviceData)Common.g_AxisDataList[i]).Clear();			// 初期化
                                // Clear resets the axis index to 0; it is set back so the INI keys at exit stay per axis.
                                ((Common.DeviceData)Common.g_AxisDataList[i]).nAxisIdx = i;
                                ((Common.DeviceData)Common.g_AxisDataList[i]).strDeviceName = arrRead[i];
                                // An empty name leaves the cleared DeviceData as it is and adds
                                // nothing to nAxisNum. The count ignores slot positions: names
                                // only in slots 0 and 2 give nAxisNum 2.
                                if (arrRead[i].Length > 0)
                                {
                                    if (SetDeviceData(((Common.DeviceData)Common.g_AxisDataList[i]).strDeviceName, (Common.DeviceData)Common.g_AxisDataList[i]))
                                    {
                                        Common.g_SystemInfo.nAxisNum++;
                                    }
                                    else
                                    {
                                        bSetFlg = false;
                                        // This break leaves only the for loop. The switch still
                                        // reaches the fallback below, and bSetFlg carries the
                                        // failure.
                                        break;
                                    }
                                }
                            }

                            if (Common.g_SystemInfo.nAxisNum == 0)
                            {
                                // With no named axis, the count falls back to 4 rather than
                                // staying 0.
                                Common.g_SystemInfo.nAxisNum = 4;
                            }
                            break;

                        // パラメータ設定が選択されていれば
                        //  パラメータファイルを読込て設定を行います
                        case Common.DeviceSetMethod.ReadParam:
                            FrmParameter frmParam = new FrmParameter(this);
                            Common.Parameter Param = new Common.Parameter();

                            // ReadParamFile fills Param. SetParamToDeviceData then writes the axis
                            // list and sets nAxisNum directly through its out argument.
                            if (frmParam.ReadParamFile(Param))
                            {
                                if (!frmParam.SetParamToDeviceData(Param, Common.g_AxisDataList, out Common.g_SystemInfo.nAxisNum))
                                {
                                    bSetFlg = false;
                                }
                            }
                            else
                            {
                                // ダイアログ内でメッセージを出力しているので何もしない
                                bSetFlg = false;
                            }
                            break;
                    }

                    // The remaining lines are read only after the device data is set, because each
                    // position below is converted to mm using its axis's DeviceData.
                    if (bSetFlg)
                    {
                        // 軸名読込を行います
                        if (bAxisNameChange)
                        {
                            // The file's name line is consumed but ignored, and the current names
                            // are kept and marked as set.
                            Common.D_AXISNAME_CHANGE = true;

                            // 仮名称
                            strRead = strRead = sReader.ReadLine().Replace("\"", "");
                        }
                        else
                        {
                            // 仮名称
                            strRead = strRead = sReader.ReadLine().Replace("\"", "");

                            // NoNameの場合は軸名設定ではない
                            if (strRead == "NoName")
                            {
                                Common.D_AXISNAME_CHANGE = false;
                            }
                            else
                            {
                                // Only the first nAxisNum names are copied. A name line with fewer
                                // fields throws into the catch. Extra fields are ignored, such as
                                // the empty one after the trailing comma that SavePosData writes.
                                arrRead = strRead.Split(',');

                                for (int i = 0; i < Common.g_SystemInfo.nAxisNum; i++)
                                {
                                    Common.g_AxisNameList[i] = arrRead[i];
                                }

                                Common.D_AXISNAME_CHANGE = true;
                            }
                        }

                        // 位置データの読込を行う
                        strRead = strRead = sReader.ReadLine().Replace("\"", "");	// データ形式確認

                        // The line just read is the "NEW" row that SavePosData writes, and it is
                        // skipped. nPosNo keeps the zero-based number of the last row read, which
                        // is used after the loop to derive the start index.
                        int nPosCnt = 0;
                        int nPosNo = 0;
                        // At most D_POS_MAX rows are read. nPosCnt counts every row read,
                        // including rows whose number is out of range.
                        for (nPosCnt = 0; nPosCnt < Common.D_POS_MAX; nPosCnt++)
                        {
                            // Peek returns -1 at end of file, which ends the loop before ReadLine
                            // could return null.
                            if ( sReader.Peek() <= 0 )
                            {
                                break;
                            }

                            strRead = strRead = sReader.ReadLine().Replace("\"", "");

                            arrRead = strRead.Split(',');
                            // The first field is the one-based position number. A non-numeric
                            // value parses to 0 and becomes -1, so the row is skipped but still
                            // counted.
                            int.TryParse(arrRead[0], out nPosNo);
                            nPosNo--;

                            if (0 <= nPosNo && nPosNo < Common.D_POS_MAX)
                            {
                                // データ数が１６軸対応時と同じ場合は読込を行う。
                                if (arrRead.Length >= (6 * Common.D_MAX_AXIS_NUM + 5))
                                {
                                    // 速度・加速度・ピッチ・パルスの順に格納
                                    for (int nAxisCnt = 0; nAxisCnt < Common.D_MAX_AXIS_NUM; nAxisCnt++)
                                    {
                                        // The fields for axis k start at 1 + 6k: velocity,
                                        // acceleration, nWay, then pulse. The two push fields that
                                        // SavePosData writes at 5 + 6k and 6 + 6k are not read.
                                        // Values written with a leading space still parse, because
                                        // TryParse allows leading white space; unparsable values
                                        // become 0.
                                        Common.PositionData[] PosData = (Common.PositionData[])p_PosInfo.arrPosData[nAxisCnt];

                                        int.TryParse(arrRead[1 + (6 * nAxisCnt)], out PosData[nPosNo].nVel);
                                        int.TryParse(arrRead[2 + (6 * nAxisCnt)], out PosData[nPosNo].nAcc);
                                        int.TryParse(arrRead[3 + (6 * nAxisCnt)], out PosData[nPosNo].nWay);
                                        long.TryParse(arrRead[4 + (6 * nAxisCnt)], out PosData[nPosNo].nPulse);

                                        // The position in mm is derived from the pulse count with
                                        // this axis's DeviceData, so it reflects the device
                                        // settings applied above.
                                        PosData[nPosNo].dPosition = Common.GetPulseToMm((Common.DeviceData)Common.g_AxisDataList[nAxisCnt], PosData[nPosNo].nPulse);
                                    }
                                }
                                else
                                {
                                    // Mark3,Mark5でシステムを終了します
                                    MessageBox.Show(Common.GetResourceStr(21) + "\r\n" + Common.GetResourceStr(20), Application.ProductName);
                                    // ファイルのクローズ
                                    sReader.Close();
                                    // ちゃんと終わらなくっちゃあね
                                    return bRslt;
                                }

                                // H,OUT
                                int.TryParse(arrRead[arrRead.Length - 4], out p_PosInfo.nH[nPosNo])  ;
                                // With 6N+5 fields, H (read just above) sits at 6N+1 and OUT at
                                // 6N+2. The Sw field at 6N+3 is ignored, and the comment is the
                                // last field.
                                int.TryParse(arrRead[arrRead.Length - 3], out p_PosInfo.nOut[nPosNo]);

                                // コメントの格納
                                p_PosInfo.strComment[nPosNo] = arrRead[arrRead.Length - 1];
                            }
                        }

                        // This assumes the rows are consecutive. Rows numbered 3 to 7 give nPosNo
                        // 6 and nPosCnt 5, so the start index is 6 + 1 - 5 = 2, the zero-based
                        // index of row 3. With no rows, start is 1 and count 0.
                        p_nStartIdx = nPosNo + 1 - nPosCnt;
                        p_nPositionNum = nPosCnt;

                        bRslt = true;
                    }
                    else
                    {
                        // データが読み込めませんでした
                        MessageBox.Show(Common.GetResourceStr(367) + "\r\n" + Common.GetResourceStr(20), Application.ProductName);
                    }
                }
                catch (Exception ex)
                {
                    // 読込処理でエラーがあればメッセージを出します
                    MessageBox.Show(Common.GetResourceStr(367) + "\r\n" + ex.Message + "\r\nOpenPosData( string p_strReadFile )", Application.ProductName);
                }
                finally
                {
                    // The reader is closed here on normal completion and after an exception.
                    sReader.Close();
                }
           }

            // 戻り値
            return bRslt;
        }

        /// <summary>
        /// Asks for a target path, with xad as the default extension, and writes through the
        /// overload below. Returns false with an empty p_strFileName when cancelled; otherwise
        /// returns the write result.
        /// </summary>
        public bool SavePosData(int p_nStartIdx, int p_nPositionNum, out string p_strFileName, Common.PositionInfo p_PosInfo)
        {
            bool bRslt = false;

            p_strFileName = "";

            SaveFileDialog dlgSave = new SaveFileDialog();
            dlgSave.Title = Common.GetResourceStr(423);
            dlgSave.Filter = Common.GetResourceStr(351);
            dlgSave.FileName = Common.GetResourceStr(407);
            dlgSave.InitialDirectory = "";
            dlgSave.DefaultExt = "xad";

            if (dlgSave.ShowDialog() == DialogResult.OK)
            {
                p_strFileName = dlgSave.FileName;
                bRslt = SavePosData(p_nStartIdx, p_nPositionNum, p_strFileName, p_PosInfo);
            }
            else
            {
                return bRslt;
            }

            return bRslt;
        }

        /// <summary>
        /// Writes positions p_nStartIdx through p_nStartIdx + p_nPositionNum - 1 (zero-based) in
        /// the layout OpenPosData reads. Returns false without touching the file when CheckPos
        /// rejects the data, and false after a message when writing fails.
        /// </summary>
        public bool SavePosData(int p_nStartIdx, int p_nPositionNum, string p_strFileName, Common.PositionInfo p_PosInfo)
        {
            bool bRslt = false;

            ArrayList arrResult = new ArrayList();

            // 保存データのチェック
            if (!CheckPos(p_nStartIdx, p_nPositionNum, p_PosInfo, Common.g_SystemInfo.nAxisNum, arrResult))
            {
                // CheckPos fills arrResult with the check results, and this dialog lists them for
                // the enabled axes before the save is abandoned.
                FrmCollationRst frmCollationRst = new FrmCollationRst();
                frmCollationRst.EnableAxisNum = Common.g_SystemInfo.nAxisNum;
                frmCollationRst.ArrRslt = arrResult;
                frmCollationRst.CollationFlg = false;
                frmCollationRst.ShowDialog();
                return bRslt;
            }

            // ファイルのオープン
            StreamWriter sw = null;
            try
            {
                // Any existing file is overwritten (append false). Shift-JIS matches the encoding
                // OpenPosData reads with.
                sw = new StreamWriter(p_strFileName, false, System.Text.Encoding.GetEncoding("shift_jis"));
                // データの出力を行う
                string strText = "";

                // シリーズ情報の出力
                sw.Write("\"" + Common.D_KIND_NAME + "\"" + "\r\n");

                // データ形式情報の出力
                sw.Write("\"PRG MODE\"" + "\r\n");

                // 機種情報の出力
                strText = "";
                // Device line: one quoted name per entry of g_AxisDataList, empty names included,
                // so the reader finds each device in the same slot.
                for (int i = 0; i < Common.g_AxisDataList.Count; i++)
                {
                    strText += "\"" + ((Common.DeviceData)Common.g_AxisDataList[i]).strDeviceName + "\",";
                }
                strText = Common.DeleteLastChar(strText);
                strText += "\r\n";
                sw.Write(strText);

                // 軸名称の出力
                strText = "";
                // This line keeps its trailing comma. The reader splits it and copies only
                // nAxisNum names, so the extra empty field is ignored. "NoName" is written
                // unquoted, and the reader matches it after stripping quotes.
                if (Common.D_AXISNAME_CHANGE)
                {
                    // 名称設定OKの場合は軸名称をセットする
                    for (int i = 0; i < Common.g_AxisDataList.Count; i++)
                    {
                        strText += "\"" + Common.g_AxisNameList[i] + "\",";
                    }
                }
                else
                {
                    // 名称設定NGの場合はNoNameを設定する
                    strText = "NoName";
                }
                strText += "\r\n";
                sw.Write(strText);

                // データ追加行の出力
                strText = "";
                // One "NEW" per axis. The reader skips this line without inspecting it.
                for (int i = 0; i < Common.g_AxisDataList.Count; i++)
                {
                    strText += "\"NEW\",";
                }
                strText = Common.DeleteLastChar(strText);
                strText += "\r\n";
                sw.Write(strText);

                // Each row starts with the one-based number, so index 0 is written as 1 and read
                // back as index 0. Every PositionInfo array must reach index p_nStartIdx +
                // p_nPositionNum - 1.
                for (int nPosCnt = p_nStartIdx; nPosCnt < (p_nStartIdx + p_nPositionNum); nPosCnt++)
                {
                    strText = "";
                    // 位置No.
                    strText += (nPosCnt + 1).ToString() + ",";                  // 0

                    // 位置情報の出力
                    for (int nAxisCnt = 0; nAxisCnt < p_PosInfo.arrPosData.Count; nAxisCnt++)
                    {
                        // Six fields per axis, in the order OpenPosData indexes them. The two push
                        // fields are constants rather than PosData values. Every value gets a
                        // leading space inside its quotes, which survives quote removal on reading
                        // and is accepted by int.TryParse.
                        Common.PositionData[] PosData = (Common.PositionData[])p_PosInfo.arrPosData[nAxisCnt];

                        // 速度
                        strText += "\" " + PosData[nPosCnt].nVel.ToString() + "\",";         // 1

                        // 加速度
                        strText += "\" " + PosData[nPosCnt].nAcc.ToString() + "\",";         // 2

                        // ピッチ
                        strText += "\" " + PosData[nPosCnt].nWay.ToString() + "\",";         // 3

                        // パルス数
                        strText += "\" " + PosData[nPosCnt].nPulse.ToString() + "\",";        // 4

                        // 押力
                        strText += "\" " + Common.D_INIT_PUSH_FORCE.ToString() + "\",";              // 5

                        // 押位置
                        strText += "\" " + Common.D_INIT_PUSH_POS.ToString() + "\",";              // 6
                    }

                    // H
                    strText += "\" " + p_PosInfo.nH[nPosCnt].ToString() + "\",";

                    // OUT
                    strText += "\" " + p_PosInfo.nOut[nPosCnt].ToString() + "\",";

                    // Sw
                    strText += "\" " + Common.D_INIT_SM.ToString() + "\",";

                    // コメント
                    strText += "\"" + p_PosInfo.strComment[nPosCnt] + "\"";

                    // 改行
                    strText += "\r\n";

                    // 位置データを出力する
                    sw.Write(strText);
                }

                bRslt = true;
            }
            catch
            {
                // ファイル書込み失敗
                Common.DispMessage(422);
                // Any exception while creating or writing the file, including a position index
                // outside the arrays, is reported through Common.DispMessage(422) and gives false.
                // The finally still closes a writer that was opened.
                bRslt = false;
            }
            finally
            {
                if (sw != null)
                {
                    sw.Close();
                }
            }

            return bRslt;
        }

        /// <summary>
        /// Checks a device name against the catalog without changing anything. Characters 3 to 5
        /// must equal a size's strSize, and character 6 must equal a speed's strSpeed under that
        /// size. The digits and spaces from character 8 on must parse to a stroke listed under that
        /// speed. Character 7 is not examined.
        /// </summary>
        public bool IsExistDevice(string p_strDeviceName)
        {
            bool bRslt = false;

            try
            {
                // An empty name is accepted, so blank axis slots pass OpenPosData's check.
                if (p_strDeviceName.Length > 0)
                {
                    // The search stops at the first matching size, speed and stroke. A name too
                    // short for the Substring calls throws, and so does a null name; the catch
                    // turns either into false.
                    for (int SizeCP = 0; SizeCP < Common.g_arrDeviceList.Count; SizeCP++)
                    {
                        Common.DeviceSize Size = (Common.DeviceSize)Common.g_arrDeviceList[SizeCP];

                        // 機種設定の呼び出し
                        if (Size.strSize.CompareTo(p_strDeviceName.Substring(3, 3)) == 0)
                        {
                            for (int nSpeedCP = 0; nSpeedCP < Size.arrSpeedList.Count; nSpeedCP++)
                            {
                                Common.DeviceSpeed Speed = (Common.DeviceSpeed)Size.arrSpeedList[nSpeedCP];

                                // 速度設定の呼び出し
                                if (Speed.strSpeed.CompareTo(p_strDeviceName.Substring(6, 1)) == 0)
                                {
                                    int nCP7 = 0;
                                    int nCP8 = 0;
                                    string strS = "";
                                    int nStroke = 0;

                                    // For a name such as "xxxAAAB 50" (size "AAA", speed "B"),
                                    // characters 8 and 9 give strS "50" and a stroke of 50. The
                                    // loop stops at the first character that is neither a digit
                                    // nor a space, or at the end of the name.
                                    while (int.TryParse(p_strDeviceName.Substring( 8 + nCP8, 1 ), out nCP7 )
                                        || ( p_strDeviceName.Substring( 8 + nCP8, 1 ) == " " ) )
                                    {
                                        strS += p_strDeviceName.Substring(8 + nCP8, 1);
                                        nCP8++;

                                        if ((p_strDeviceName.Length) <= (8 + nCP8))
                                        {
                                            break;
                                        }
                                    }
                                    // int.TryParse tolerates spaces before or after the digits,
                                    // but a space between digits fails the parse. An empty or
                                    // failed parse gives stroke 0, which matches only a detail
                                    // whose nStroke is 0.
                                    int.TryParse(strS, out nStroke);

                                    for (int nDetailCP = 0; nDetailCP < Speed.arrDetailList.Count; nDetailCP++)
                                    {
                                        Common.DeviceDetail Detail = (Common.DeviceDetail)Speed.arrDetailList[nDetailCP];

                                        // ストローク設定の呼び出し
                                        if (Detail.nStroke == nStroke)
                                        {
                                            bRslt = true;
                                            break;
                                        }
                                    }
                                }

                                // A match found inside stops the speed loop, and the check below
                                // stops the size loop.
                                if (bRslt)
                                {
                                    break;
                                }
                            }
                        }

                        // 機種情報が見つかったのでループを跳ぶ
                        if (bRslt)
                        {
                            break;
                        }
                    }
                }
                else
                {
                    bRslt = true;
                }
            }
            catch
            {
                bRslt = false;
            }

            return bRslt;
        }

        /// <summary>
        /// The return value says whether the controller's axis count and device information could
        /// be read. p_bRslt says whether they match the PC settings. p_arrCtrlDevice is cleared and
        /// then filled by GetDeviceInfo, and p_nCtrlAxisNum receives the controller's axis count.
        /// </summary>
        public bool ComparePcWithCtrl(out bool p_bRslt, ArrayList p_arrCtrlDevice, out int p_nCtrlAxisNum)
        {
            // 成功・失敗判定
            bool bRslt = true;
            p_arrCtrlDevice.Clear();
            p_nCtrlAxisNum = 1;

            // p_bRslt starts false, so every failed read reports no match. A controller axis count
            // that differs from nAxisNum returns true with p_bRslt still false.
            p_bRslt = false;

            // 制御機の軸数を取得します
            if (GetEnableAxisNum(out p_nCtrlAxisNum))
            {
                // 制御機の機種情報を取得します
                if (GetDeviceInfo(p_arrCtrlDevice, p_nCtrlAxisNum))
                {
                    // 画面の軸数と制御機の軸数のチェック
                    if (Common.g_SystemInfo.nAxisNum == p_nCtrlAxisNum)
                    {
                        // 画面と制御機の情報比較
                        p_bRslt = true;

                        // Each of the first nAxisNum axes is compared with DeviceData.Compare, and
                        // the first difference ends the loop with p_bRslt false.
                        for (int nAxisCnt = 0; nAxisCnt < Common.g_SystemInfo.nAxisNum; nAxisCnt++)
                        {
                            Common.DeviceData PcData = (Common.DeviceData)Common.g_AxisDataList[nAxisCnt];
                            Common.DeviceData CtrlData = (Common.DeviceData)p_arrCtrlDevice[nAxisCnt];

                            if (!PcData.Compare(CtrlData))
                            {
                                p_bRslt = false;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    bRslt = false;
                }
            }
            else
            {
                bRslt = false;
            }

            return bRslt;
        }

        /// <summary>
        /// Turns the size string, the speed string and the stroke value stored in DeviceData into
        /// catalog indexes in nDevSize, nDevSpeed and nDevStroke. A -1 from any step carries to the
        /// next, because both later lookups return -1 when given -1. nDevStroke holds a stroke on
        /// entry and an index on exit, so running this again would look up that index as a stroke.
        /// </summary>
        public void ConvertIniData(Common.DeviceData p_DeviceData)
        {
            string strSize = p_DeviceData.strDevSize.ToString();
            string strSpeed = "";

            // ⅡかⅤの場合だけ文字の間にスペースを挿入する特殊処理
            if (p_DeviceData.strDevSize.Length == 2)
            {
                // The padding lines the value up with the three-character strSize entries, the
                // same width that IsExistDevice and SetDeviceData take with Substring(3, 3).
                strSize = " " + strSize;
            }

            p_DeviceData.nDevSize = SizeStrToSizeIdx(strSize);
            // strSpeed receives the mapped speed letter and is not used further here.
            p_DeviceData.nDevSpeed = ReverseSpeedValue(p_DeviceData.nDevSize, p_DeviceData.strDevSpeed.ToString(), out strSpeed);
            p_DeviceData.nDevStroke = StrokeStrToStrokeIdx(p_DeviceData.nDevSize, p_DeviceData.nDevSpeed, p_DeviceData.nDevStroke);
        }

        /// <summary>
        /// Resolves a device name with the same size, speed and stroke walk as IsExistDevice. On
        /// the first match it fills p_DeviceData with the catalog indexes, the E and W flags, lead,
        /// PPR and max pulse, then derives the limits. Returns false and leaves p_DeviceData
        /// unchanged when nothing matches; a short or null name also gives false through the catch.
        /// </summary>
        public bool SetDeviceData(string p_strDeviceName, Common.DeviceData p_DeviceData)
        {
            bool bRslt = false;

            try
            {
                // 速度・ストロークのセットを行う
                for (int nSizeCP = 0; nSizeCP < Common.g_arrDeviceList.Count; nSizeCP++)
                {
                    Common.DeviceSize Size = (Common.DeviceSize)Common.g_arrDeviceList[nSizeCP];

                    // 機種設定の呼び出し
                    if (Size.strSize.CompareTo(p_strDeviceName.Substring(3, 3)) == 0)
                    {
                        for (int nSpeedCP = 0; nSpeedCP < Size.arrSpeedList.Count; nSpeedCP++)
                        {
                            Common.DeviceSpeed Speed = (Common.DeviceSpeed)Size.arrSpeedList[nSpeedCP];

                            // 速度設定の呼び出し
                            if (Speed.strSpeed.CompareTo(p_strDeviceName.Substring(6, 1)) == 0)
                            {
                                int nCP7 = 0;
                                int nCP8 = 0;
                                string strS = "";
                                int nStroke = 0;

                                while (int.TryParse(p_strDeviceName.Substring( 8 + nCP8, 1 ), out nCP7 )
                                    || ( p_strDeviceName.Substring( 8 + nCP8, 1 ) == " " ) )
                                {
                                    strS += p_strDeviceName.Substring(8 + nCP8, 1);
                                    nCP8++;

                                    if ((p_strDeviceName.Length) <= (8 + nCP8))
                                    {
                                        break;
                                    }
                                }
                                int.TryParse(strS, out nStroke);

                                for (int nDetailCP = 0; nDetailCP < Speed.arrDetailList.Count; nDetailCP++)
                                {
                                    Common.DeviceDetail Detail = (Common.DeviceDetail)Speed.arrDetailList[nDetailCP];

                                    // ストローク設定の呼び出し
                                    if (Detail.nStroke == nStroke)
                                    {
                                        p_DeviceData.nDevSize    = nSizeCP;
                                        p_DeviceData.nDevSpeed   = nSpeedCP;
                                        p_DeviceData.nDevStroke  = nDetailCP;

                                        // E and W are searched for anywhere in the whole name,
                                        // size and speed characters included.
                                        if (0 <= p_strDeviceName.IndexOf("E"))
                                        {
                                            p_DeviceData.nWithPG = 1;
                                        }
                                        else
                                        {
                                            p_DeviceData.nWithPG = 0;
                                        }

                                        if (0 <= p_strDeviceName.IndexOf("W"))
                                        {
                                            p_DeviceData.nWideSlider = 1;
                                        }
                                        else
                                        {
                                            p_DeviceData.nWideSlider = 0;
                                        }

                                        // Lead, PPR and max pulse must be copied before the SetMax
                                        // calls below, which compute from them.
                                        p_DeviceData.nDevLead = Detail.nLead;
                                        p_DeviceData.nDevPPR = Detail.nPPR;
                                        p_DeviceData.nDevMaxPulse = Detail.nMaxPulse;

                                        p_DeviceData.bInitFlg = true;

                                        SetMaxStrokeCt(p_DeviceData);
                                        SetMaxVelCt(p_DeviceData);
                                        SetMaxAccCt(p_DeviceData);
                                        SetMaxMethodCt(p_DeviceData);
                                        SetMaxHCt(p_DeviceData);
                                        SetMaxOUTCt(p_DeviceData);

                                        bRslt = true;

                                        // This break leaves the detail loop; the bRslt checks
                                        // after it end the speed and size loops.
                                        break;
                                    }
                                }
                            }

                            if (bRslt)
                            {
                                break;
                            }
                        }
                    }

                    // 機種情報が見つかったのでループを跳ぶ
                    if (bRslt)
                    {
                        break;
                    }
                }

            }
            catch
            {
                bRslt = false;
            }

            return bRslt;
        }

        /// <summary>
        /// Maximum stroke is max pulse / PPR × lead, cut to three decimals and then cast to int.
        /// For example, max pulse 1000, PPR 400 and lead 12 give 2.5 × 12 = 30. The cast drops any
        /// fraction, so only the whole part of the product is kept.
        /// </summary>
        public void SetMaxStrokeCt(Common.DeviceData p_DeviceData)
        {
            double dRslt = 0;

            dRslt = ((double)p_DeviceData.nDevMaxPulse / (double)p_DeviceData.nDevPPR) * ((double)p_DeviceData.nDevLead);
        
            dRslt = Math.Floor(dRslt * 1000) / 1000;

            p_DeviceData.nDevMaxStroke = (int)dRslt;
        }
        
        /// <summary>
        /// Maximum velocity is lead / PPR scaled by 10000 and floored. For example, lead 8 and PPR
        /// 512 give 0.015625 × 10000 = 156.25, stored as 156.
        /// </summary>
        public void SetMaxVelCt(Common.DeviceData p_DeviceData)
        {
            double dRslt = 0;

            dRslt = ((double)p_DeviceData.nDevLead) / ((double)p_DeviceData.nDevPPR);

            dRslt = Math.Floor(dRslt * 10000);

            p_DeviceData.nDevMaxVel = (int)dRslt;
        }
        
        public void SetMaxAccCt(Common.DeviceData p_DeviceData)
        {
            // 固定にする
            p_DeviceData.nDevMaxAcc = 200;
        }
        
        /// <summary>
        /// The method, H and OUT limits, like the acceleration limit, are constants set the same
        /// for every device, whatever its catalog data.
        /// </summary>
        public void SetMaxMethodCt(Common.DeviceData p_DeviceData)
        {
            p_DeviceData.nDevMaxMethod = 3;
        }

        public void SetMaxHCt(Common.DeviceData p_DeviceData)
        {
            p_DeviceData.nDevMaxH = 1;
        }

        public void SetMaxOUTCt(Common.DeviceData p_DeviceData)
        {
            p_DeviceData.nDevMaxOUT = 99;
        }

        /// <summary>
        /// Linear search of the catalog for an exact strSize match. Returns the first matching
        /// index, or -1, which the lookups below treat as not found.
        /// </summary>
        public int SizeStrToSizeIdx(string p_strSize)
        {
            int nRslt = -1;

            for (int nSizeCP = 0; nSizeCP < Common.g_arrDeviceList.Count; nSizeCP++)
            {
                Common.DeviceSize Size = (Common.DeviceSize)Common.g_arrDeviceList[nSizeCP];

                if (Size.strSize.CompareTo(p_strSize) == 0)
                {
                    nRslt = nSizeCP;
                    break;
                }
            }
            
            return nRslt;
        }

        /// <summary>
        /// Maps speed letters E and M to L and N to H, and passes other letters through. The mapped
        /// letter goes to p_strAfterSpeed, and the result is the index of that speed under size
        /// p_nSize, or -1. For example, "N" under a size whose speeds are L then H gives "H" and 1.
        /// p_nSize -1 returns -1 with an empty letter; any other index outside the catalog throws
        /// from the ArrayList indexer.
        /// </summary>
        public int ReverseSpeedValue( int p_nSize, string p_strSpeed, out string p_strAfterSpeed)
        {
            int nRslt = -1;

            p_strAfterSpeed = "";

            if (p_nSize == -1)
            {
                return nRslt;
            }
            
            if (p_strSpeed == "E")
            {
                p_strAfterSpeed = "L";
            }
            else if (p_strSpeed == "M")
            {
                p_strAfterSpeed = "L";
            }
            else if (p_strSpeed == "N")
            {
                p_strAfterSpeed = "H";
            }
            else
            {
                p_strAfterSpeed = p_strSpeed;
            }

            Common.DeviceSize Size = (Common.DeviceSize)Common.g_arrDeviceList[p_nSize];
            for (int i = 0; i < Size.arrSpeedList.Count; i++)
            {
                Common.DeviceSpeed Speed = (Common.DeviceSpeed)Size.arrSpeedList[i];

                if (Speed.strSpeed.CompareTo(p_strAfterSpeed) == 0)
                {
                    nRslt = i;
                    break;
                }
            }

            return nRslt;
        }

        /// <summary>
        /// p_nStroke is a stroke value compared with each detail's nStroke. Returns the index of
        /// the first equal detail, or -1; also -1 when size or speed is -1.
        /// </summary>
        public int StrokeStrToStrokeIdx( int p_nSize, int p_nSpeed, int p_nStroke)
        {
            int nRslt = -1;
            
            if (p_nSize == -1 || p_nSpeed == -1)
            {
                return nRslt;
            }

            Common.DeviceSize Size = (Common.DeviceSize)Common.g_arrDeviceList[p_nSize];
            Common.DeviceSpeed Speed = (Common.DeviceSpeed)Size.arrSpeedList[p_nSpeed];
 
            for (int i = 0; i < Speed.arrDetailList.Count; i++)
            {
                Common.DeviceDetail Detail = (Common.DeviceDetail)Speed.arrDetailList[i];

                if (Detail.nStroke == p_nStroke)
                {
                    nRslt = i;
                    break;
                }
            }

            return nRslt;
        }

        /// <summary>
        /// Searches only this window's MDI children, by Name.
        /// </summary>
        public bool IsExistForm( string p_strName )
        {
            bool bFlg = false;

            foreach (Form f in this.MdiChildren)
            {
                if(f.Name == p_strName)
                {
                    bFlg = true;
                    break;
                }
            }

            return bFlg;
        }

        /// <summary>
        /// Compares the given names slot by slot with g_AxisDataList, for up to D_MAX_AXIS_NUM
        /// entries. A null entry ends the comparison and returns the result so far, and the first
        /// differing name returns false. The array needs D_MAX_AXIS_NUM entries unless a null comes
        /// first; a shorter array throws.
        /// </summary>
        public bool CompareDeviceData( string[] p_strDevice )
        {
            bool bRslt = true;

            for (int i = 0; i < Common.D_MAX_AXIS_NUM; i++)
            {
                if (p_strDevice[i] == null)
                {
                    break;
                }

                Common.DeviceData DevData = (Common.DeviceData)Common.g_AxisDataList[i];

                if (DevData.strDeviceName != p_strDevice[i])
                {
                    bRslt = false;
                    break;
                }
            }

            return bRslt;
        }

        /// <summary>
        /// メニューおよびツールバーの表示状態を変更を行います。
        /// </summary>
        /// <param name="p_bDisp"></param>
        public void DispMenu(bool p_bDisp)
        {
            // The main menu and both toolbars are switched together.
            ctrlMainMenu.Enabled = p_bDisp;
            ctrlMainToolBar.Enabled = p_bDisp;
            ctrlSubToolBar.Enabled = p_bDisp;
        }

        /// <summary>
        /// ピンデータ用のメニュー及びツールバーの表示状態を変更を行います。
        /// </summary>
        /// <param name="p_bDisp"></param>
        public void DispMenu_Pos(bool p_bDisp)
        {
            // 運転のときのみラジオボタンを変更する
            if (( this.ActiveMdiChild != null ) && ( this.ActiveMdiChild.Name == "FrmPosition" ) )
            {
                // The cast depends on the active child named "FrmPosition" being a FrmPosition.
                // Other active children are left unchanged.
                FrmPosition frm = (FrmPosition)this.ActiveMdiChild;

                frm.rdoInput.Enabled = p_bDisp;
                frm.rdoTeaching.Enabled = p_bDisp;
                frm.rdoMoveTest.Enabled = p_bDisp;
                frm.btnPosRev.Enabled = p_bDisp;
            }
        }

        /// <summary>
        /// プログレスバーの表示状態を変更を行います。
        /// </summary>
        /// <param name="p_bFlg"></param>
        public void DispProgress(bool p_bFlg)
        {
            // Block style is used when no style is given.
            DispProgress(p_bFlg, ProgressBarStyle.Blocks);
        }

        public void DispProgress(bool p_bFlg, ProgressBarStyle p_Style)
        {
            MainProgress.Visible = p_bFlg;
            lblProgress.Visible  = p_bFlg;

            MainProgress.Style = p_Style;

            // DoEvents processes pending messages, so the show or hide paints at once even while
            // the caller keeps the UI thread busy.
            Application.DoEvents();
        }

        /// <summary>
        /// プログレスバーの設定を行います。
        /// </summary>
        /// <param name="p_strDisp"></param>
        /// <param name="p_nMin"></param>
        /// <param name="p_nMax"></param>
        public void ProgressSetting(string p_strDisp, int p_nMin, int p_nMax)
        {
            lblProgress.Text     = p_strDisp;
            MainProgress.Minimum = p_nMin;
            MainProgress.Maximum = p_nMax;

            // Value is reset to the minimum, so each new run starts empty.
            MainProgress.Value = p_nMin;
        }

        /// <summary>
        /// Loads two sections from the error list file in the startup folder. Each section is a
        /// count line followed by that many "no,contents" rows: the first goes into arrMain, the
        /// second into arrRcpu. Returns true when either count parses and false when the file is
        /// missing. An exception, such as a row without a comma or the file ending early, shows a
        /// message and stops reading, but any true already set is kept, along with the rows added
        /// so far.
        /// </summary>
        public bool GetErrList(Common.ErrorInfo p_ErrorInfo)
        {
            bool bRslt = false;
            string strRead = "";
            string[] arrRead;

            // エラーリストパスを格納
            string strFileName = Application.StartupPath + "\\" + Common.GetResourceStr(120);;

            // ファイルの存在チェック
            if (File.Exists(strFileName))
            {
                // ファイルのオープン
                StreamReader sReader = new StreamReader(strFileName, System.Text.Encoding.GetEncoding("shift_jis"));
                try
                {
                    // 本体エラー取り込み
                    strRead = sReader.ReadLine();
                    int MAXMAIN = 0;
                    // If the first count does not parse, that line is consumed and the next line
                    // is read as the second count.
                    if (int.TryParse(strRead, out MAXMAIN))
                    {
                        for (int i = 0; i < MAXMAIN; i++)
                        {
                            // Quotes are removed before splitting; fields after the second are
                            // ignored.
                            strRead = sReader.ReadLine().Replace("\"", "");
                            arrRead = strRead.Split(',');

                            Common.ErrorData ErrData = new Common.ErrorData();
                            ErrData.strNo = arrRead[0];
                            ErrData.strContents = arrRead[1];
                            p_ErrorInfo.arrMain.Add(ErrData);
                        }

                        bRslt = true;
                    }

                    // RCPU本体エラー取り込み
                    strRead = sReader.ReadLine();
                    int MAXRCPU = 0;
                    if (int.TryParse(strRead, out MAXRCPU))
                    {
                        for (int i = 0; i < MAXRCPU; i++)
                        {
                            strRead = sReader.ReadLine().Replace("\"", "");
                            arrRead = strRead.Split(',');

                            Common.ErrorData ErrData = new Common.ErrorData();
                            ErrData.strNo = arrRead[0];
                            ErrData.strContents = arrRead[1];
                            p_ErrorInfo.arrRcpu.Add(ErrData);
                        }

                        bRslt = true;
                    }
                }
                catch (Exception ex)
                {
                    // エラーリスト読込処理でエラーがあればメッセージを出します
                    MessageBox.Show(ex.Message + "\r\nGetErrList( Common.ErrorInfo p_ErrorInfo )", Application.ProductName);
                }
                finally
                {
                    sReader.Close();
                }
            }

            // 戻り値
            return bRslt;
        }

        /// <summary>
        /// Can be called from any thread. Does nothing once m_bMainExit is set; otherwise runs
        /// DispErrContentsDetail on the UI thread. Invoke blocks the caller until the dialog shown
        /// there is closed.
        /// </summary>
        public void DispErrContents(string p_strErrData)
        {
            if (m_bMainExit == false)
            {
                if (this.InvokeRequired)
                {
                    DispErrContentsDelegate cd = new DispErrContentsDelegate(DispErrContentsDetail);
                    this.Invoke(cd, new object[] { p_strErrData });
                }
                else
                {
	                DispErrContentsDetail( p_strErrData );
                }
            }
        }

        /// <summary>
        /// Decodes the error string by position. Character 3 is the error kind, character 4 is read
        /// and discarded, and character 5 is the error number, looked up as an exact one-character
        /// match against strNo. A string shorter than six characters throws, and the catch lights
        /// the alarm LED and shows the raw text.
        /// </summary>
        public void DispErrContentsDetail(string p_strErrData)
        {
            // The raw text is stored before parsing, so m_strNowErr is set even when decoding
            // fails.
            m_strNowErr = p_strErrData ;

            try
            {
                int    nErrKind  = 0 ;
                string strErrDir = "" ;
                ArrayList arrErrData = new ArrayList();

                // エラーの種類取得
                strErrDir = p_strErrData.Substring(3, 1);
                // A non-digit kind character leaves nErrKind at 0 and selects the main list.
                int.TryParse(strErrDir, out nErrKind);
                p_strErrData.Substring(4, 1); // Sub ERR(0-8)
                string strErrMode = p_strErrData.Substring(5, 1); // ERR No(0-F)

            	// Worked case: '2' at character 3 and 'A' at character 5 choose resource 220 + (2
            	// - 1) = 221 as the category label and search the RCPU list for "A". Kinds above 4
            	// get the label "***" and keep the empty list, so they always take the not-found
            	// branch.
            	switch (nErrKind) 
                {
                    case 0 :
			            strErrDir = Common.GetResourceStr(1036);
			            // Clone makes a shallow copy, so the loop below walks a snapshot of the
			            // global list.
			            arrErrData = (ArrayList)Common.g_ErrorList.arrMain.Clone();
                        break;
                    case 4:					// RCPU本体エラー［4］
                    case 3:					// QCPU本体エラー［3］
                    case 2:					// モーションモジュール［2］
                    case 1:					// 制御ユニット［1］
                        strErrDir = Common.GetResourceStr(220 + (nErrKind - 1));
                        arrErrData = (ArrayList)Common.g_ErrorList.arrRcpu.Clone();
                        break;
                    default:
			            strErrDir = "***";
			            break;
            	}
                
                // The alarm LED is lit before the modal message appears.
                imgAlarmLed.Visible = true;

                // エラー情報を取得
                bool bExistFlg = false;
                string strError = "";
                for (int i = 0; i < arrErrData.Count; i++)
                {
                    Common.ErrorData ErrData = (Common.ErrorData)arrErrData[i];

                    if (ErrData.strNo.CompareTo(strErrMode) == 0)
                    {
                        strError = ErrData.strContents;
                        bExistFlg = true;
                        break;
                    }
                }

            	// エラー情報が無い場合
                string strTmp = "";
                // Not found shows the category and the raw received data; found shows the number,
                // the category and the contents.
                if (!bExistFlg)
                {
	                strTmp += Common.GetResourceStr(104) + "\r\n\r\n";

	                strTmp += Common.GetResourceStr(32) + "\r\n" + Common.GetResourceStr(3227) + " : " + strErrDir;
                    strTmp = strTmp + "\r\n\r\n" + "[RecvData]" + p_strErrData ;

                    MessageBox.Show(strTmp, Application.ProductName);
                }
                else
                {
                    strTmp += Common.GetResourceStr(104) + "\r\n\r\n";

                    strTmp += "Error No." + strErrMode + "\r\n";
                    strTmp += Common.GetResourceStr(3227) + " : " + strErrDir + "\r\n";
                    strTmp += "[" + strError + "]";

                    MessageBox.Show(strTmp, Application.ProductName);
                }

            }
            catch (Exception ex)
            {
                imgAlarmLed.Visible = true;
                // 表示処理でエラーがあればメッセージを出します
                MessageBox.Show(ex.Message + "\r\n" + p_strErrData + "\r\nDispErrContentsDetail( string p_strErrData )", Application.ProductName);
            }
        }

        /// <summary>
        /// Records the error and lights the alarm LED without a dialog. It touches a control
        /// directly and does no marshalling, so it has to run on the UI thread.
        /// </summary>
        public void DispErrMsg(string p_strErrData)
        {
            m_strNowErr = p_strErrData ;

			imgAlarmLed.Visible = true;
        }

        /// <summary>
        /// Same exit guard and UI-thread marshalling as DispErrContents, for errors shown only as
        /// raw text.
        /// </summary>
        public void DispUnknownErrContents(string p_strErrData)
        {
            if (m_bMainExit == false)
            {
                if (this.InvokeRequired)
                {
                    DispUnknownErrContentsDelegate cd = new DispUnknownErrContentsDelegate(DispUnknownErrContentsDetail);
                    this.Invoke(cd, new object[] { p_strErrData });
                }
                else
                {
                    DispUnknownErrContentsDetail(p_strErrData);
                }
            }
        }

        /// <summary>
        /// Shows the raw data under resource 3226. Unlike DispErrContentsDetail, the alarm LED is
        /// lit only when showing the message fails.
        /// </summary>
        public void DispUnknownErrContentsDetail(string p_strErrData)
        {
            m_strNowErr = p_strErrData;

            try
            {
                string strTmp = "";
                strTmp += Common.GetResourceStr(3226) + "\r\n\r\n";

                strTmp += p_strErrData;

                MessageBox.Show(strTmp, Application.ProductName);
            }
            catch (Exception ex)
            {
                imgAlarmLed.Visible = true;
                // 表示処理でエラーがあればメッセージを出します
                MessageBox.Show(ex.Message + "\r\n" + p_strErrData + "\r\nDispUnknownErrContentsDetail( string p_strErrData )", Application.ProductName);
            }
        }

        public void ClearErrContents()
        {
	        // Exceptions from the check or the marshalled call are swallowed, so clearing never
	        // throws to the caller.
	        try {
                if (m_bMainExit == false)
                {
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new ClearErrContentsDelegate(ClearErrContentsDetail));
                    }
                    else
                    {
                        ClearErrContentsDetail();
                    }
                }
	        } catch {
	        }
        }

        /// <summary>
        /// Acts only while the alarm LED is visible. It then hides the LED and clears the stored
        /// error, the error text on Common.g_Comm and the status label together. m_bMainExit is
        /// checked again because this public method can also be called directly.
        /// </summary>
        public void ClearErrContentsDetail()
        {
            if (m_bMainExit == false)
            {
                if (imgAlarmLed.Visible == true)
                {
                    imgAlarmLed.Visible = false;
                    m_strNowErr = "";
                    Common.g_Comm.ErrData = "";

                    lblStatus.Text = "";
                }
            }
        }

        /// <summary>
        /// Four resource strings, separated by blank lines, shown in one message box; no state
        /// changes.
        /// </summary>
        public void DispCommErrMsg()
        {
            string strMessage = "";
            strMessage += Common.GetResourceStr(100) + "\r\n\r\n";
            strMessage += Common.GetResourceStr(101) + "\r\n\r\n";
            strMessage += Common.GetResourceStr(102) + "\r\n\r\n";
            strMessage += Common.GetResourceStr(103);

            MessageBox.Show(strMessage, Application.ProductName);
        }
        #endregion

        #region "印刷処理"
        /// <summary>
        /// Called by PrintDocument once per page. In mode 0 the header is printed on every page,
        /// then the details starting at m_PrintInfo.nCurrentNo. PrintPosData returns the next
        /// position to print, and more pages are requested while that number is at most nEndPos.
        /// </summary>
        private void printDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // 表示Ｙ座標
            long nPosY = 0;
            m_PrintInfo.nCurrentPage++;

            // 印刷可能エリア取得 & 印刷エリア算出
            Rectangle rec;
            RectangleF recf = e.Graphics.VisibleClipBounds;
            // The printable area is the visible clip inset by D_SZ_PRINT_SPACE on each side. The
            // left edge moves right by the width margin, and the width shrinks by twice that
            // margin; the same applies vertically.
            rec  = new System.Drawing.Rectangle((int)recf.Left + Common.D_SZ_PRINT_SPACE.Width,
                                                (int)e.Graphics.VisibleClipBounds.Top + Common.D_SZ_PRINT_SPACE.Height,
                                                (int)e.Graphics.VisibleClipBounds.Width - (Common.D_SZ_PRINT_SPACE.Width * 2),
                                                (int)e.Graphics.VisibleClipBounds.Height - (Common.D_SZ_PRINT_SPACE.Height * 2));

            // 新規データの入力
            if (m_PrintInfo.PrintMode == 0)
            {
                // ヘッダの印刷を行う
                nPosY = PrintPosHeader(e.Graphics, rec, m_PrintInfo.arrDeviceData , m_PrintInfo.strFile);

                // 明細の印刷を行う
                m_PrintInfo.nCurrentNo = PrintPosData(e.Graphics, rec, nPosY, m_PrintInfo.PosInfo, m_PrintInfo.nCurrentNo, m_PrintInfo.nEndPos);
            }

            // 残枚位置が終了位置以下である場合
            if (m_PrintInfo.nCurrentNo <= m_PrintInfo.nEndPos)
            {
                // 次ページ有
                e.HasMorePages = true;
            }
            else
            {
                // 次ページ無
                e.HasMorePages = false;
            }
        }
        #endregion

        /// <summary>
        /// デリゲート用定義
        /// </summary>
        public delegate void DispErrContentsDelegate(string p_strErrData);
        /// <summary>
        /// Matches ClearErrContentsDetail, so ClearErrContents can pass it to Control.Invoke.
        /// </summary>
        public delegate void ClearErrContentsDelegate();
        /// <summary>
        /// Matches DispUnknownErrContentsDetail for the Invoke in DispUnknownErrContents.
        /// </summary>
        public delegate void DispUnknownErrContentsDelegate(string p_strErrData);

    }
}
