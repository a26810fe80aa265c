using System;
using System.Collections;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.Resources;
using System.Globalization;
using System.Threading;


namespace XA_PB4
{
    public partial class FrmMain 
        : System.Windows.Forms.Form
    {
        #region IoT通信関係
        //================================================
        /// <summary>
        /// 有効IF数取得処理
        /// </summary>
        /// <param name="p_nAxisNum">有効IF数</param>
        /// <returns>成功：true／失敗：false</returns>
        //================================================
        public bool GetEnableAxisNum(out int p_nAxisNum)
        {
            // Every method in this file locks the same g_Comm object, so one request/response
            // exchange finishes before another thread can start a new one or change the shared
            // Timeout.
            lock (Common.g_Comm)
            {
                bool bRet = false;
                // Cleared before the port check so that every early false return still hands the
                // caller a count of 0.
                p_nAxisNum = 0;
                // The port is opened lazily; if PortOpen fails the method returns false without
                // showing any message of its own.
                if (!Common.g_Comm.IsOpen)
                {
                    if (!Common.g_Comm.PortOpen())
                    {
                        return bRet;
                    }
                }

                //通信パラメータ送信データ作成&送信
                string strRecvData;
                bool bSend;
                // Timeout is a property on the shared link, so it is set before each send; other
                // methods leave it at the longer D_COMM_TIME_OUT.
                Common.g_Comm.Timeout = Common.D_COMM_TIME_OUT_SHORT;
                // Reads block 0. Read requests in this file pass 38 as the second StartSend
                // argument, write requests pass 6.
                bSend = Common.g_Comm.StartSend("0RD0\r\n", 38, out strRecvData);

                if (bSend == false)
                {
                    // ErrNo picks the display: a controller error code and an unknown code both
                    // show the received text, anything else is treated as a link failure.
                    if (Common.g_Comm.ErrNo == Common.D_COMMERR_COMERRCD)
                    {
                        DispErrContents(strRecvData);
                    }
                    else if (Common.g_Comm.ErrNo == Common.D_COMMERR_UNKNOWNCD)
                    {
                        DispUnknownErrContents(strRecvData);
                    }
                    else
                    {
                        DispCommErrMsg();
                        // Only the link-failure branch closes the port; after an error-code reply
                        // the port stays open, and the next call will not reopen it.
                        Common.g_Comm.PortClose();
                    }
                }
                else
                {
                    // Response fields start at offset 4, each byte sent as two hex digits, so a
                    // byte at offset n occupies characters n and n+1.
                    string strEnableAxisData = strRecvData.Substring(4, 2);
                    int nEnableAxisData = 0;
                    // TryParse with HexNumber leaves the value at 0 when the two characters are
                    // not hex, so a malformed field reads as zero rather than throwing.
                    int.TryParse(strEnableAxisData, System.Globalization.NumberStyles.HexNumber, null, out nEnableAxisData);

                    string strEnableLsData = strRecvData.Substring(6, 2);
                    int nEnableLsData = 0;
                    int.TryParse(strEnableLsData, System.Globalization.NumberStyles.HexNumber, null, out nEnableLsData);
                    // Counts set bits of the byte at offset 6, the same byte WriteEnableAxisNum
                    // replaces and ReadParamater reads as the enabled-axis mask; bits at or above
                    // D_MAX_AXIS_NUM are not looked at.
                    for (int i = 0; i < Common.D_MAX_AXIS_NUM; i++)
                    {
                        // Example with D_MAX_AXIS_NUM of at least 4: "0B" parses to 11, binary
                        // 1011, so bits 0, 1 and 3 are set and p_nAxisNum ends as 3. Gaps in the
                        // mask are counted, not rejected.
                        if ((nEnableLsData & (1 << i)) > 0)
                        {
                            p_nAxisNum = p_nAxisNum + 1;
                        }
                    }

                    // These fields sit at the offsets that ReadParamater stores into p_Param for
                    // block 0: 8, 16, 20, 22 and 24.
                    string strAutoHome = strRecvData.Substring(8, 2);
                    int nAutoHome = 0;
                    int.TryParse(strAutoHome, System.Globalization.NumberStyles.HexNumber, null, out nAutoHome);

                    string strEMGLogic = strRecvData.Substring(16, 2);
                    int nEMGLogic = 0;
                    int.TryParse(strEMGLogic, System.Globalization.NumberStyles.HexNumber, null, out nEMGLogic);

                    string strOutMode = strRecvData.Substring(20, 2);
                    int nOutMode = 0;
                    int.TryParse(strOutMode, System.Globalization.NumberStyles.HexNumber, null, out nOutMode);

                    string strNoMoveErr = strRecvData.Substring(22, 2);
                    int nNoMoveErr = 0;
                    int.TryParse(strNoMoveErr, System.Globalization.NumberStyles.HexNumber, null, out nNoMoveErr);

                    string strHomeUnCompErr = strRecvData.Substring(24, 2);
                    int nHomeUnCompErr = 0;
                    int.TryParse(strHomeUnCompErr, System.Globalization.NumberStyles.HexNumber, null, out nHomeUnCompErr);

                    bRet = true;
                }
                // Clearing the error display only on success keeps any message shown by the
                // failure branches above visible.
                if(bRet)
                {
                    ClearErrContents();
                } 
                return bRet;
            }
        }

        //================================================
        /// <summary>
        /// 有効IF数の設定
        /// </summary>
        /// <param name="p_nAxisNum">有効IF数</param>
        /// <returns>成功：true／失敗：false</returns>
        //================================================
        public bool WriteEnableAxisNum(int p_nAxisNum)
        {
            // Same lock as the other methods; the read and the following write happen under one
            // hold, so no other exchange can slip between them.
            lock (Common.g_Comm)
            {
                bool bRet = false;

                if (!Common.g_Comm.IsOpen)
                {
                    if (!Common.g_Comm.PortOpen())
                    {
                        return bRet;
                    }
                }

                //通信パラメータ送信データ作成&送信

                //①  IF基本、システム関連パラメータ要求の送信 
                //　　０ＲＤ０ＣＲ＋ＬＦ
                //②　①に対する応答を受信
                //③　応答データに有効IFを埋め込み、０ＷＤ０で送信する

                string strRecvData;
                bool bSend;
                // Short timeout for the read; the write below sets the same short value again
                // before sending.
                Common.g_Comm.Timeout = Common.D_COMM_TIME_OUT_SHORT;
                // Block 0 is read first so that every field except the mask can be written back
                // with the controller's current values.
                bSend = Common.g_Comm.StartSend("0RD0\r\n", 38, out strRecvData);

                if (bSend == false)
                {
                    if (Common.g_Comm.ErrNo == Common.D_COMMERR_COMERRCD)
                    {
                        DispErrContents(strRecvData);
                    }
                    else if (Common.g_Comm.ErrNo == Common.D_COMMERR_UNKNOWNCD)
                    {
                        DispUnknownErrContents(strRecvData);
                    }
                    else
                    {
                        DispCommErrMsg();
                        // Closing here means the next call goes through PortOpen again.
                        Common.g_Comm.PortClose();
                    }
                }
                else
                {
                    //ResponceData
                    string strWriteData = strRecvData.Substring(4, 2);
                    // Only the two characters at offsets 6 and 7 are replaced. Everything before
                    // them (from offset 4) and the 28 characters after them are echoed back as
                    // they were received.
                    string strSystemData = strRecvData.Substring(8, 28);
                    // Builds a mask with the lowest p_nAxisNum bits set: 3 gives 0b111 = 7, 0
                    // gives 0, so enabled axes are always contiguous from axis 1.
                    int nEnableAxis = 0;

                    for (int i = 0; i < p_nAxisNum; i++)
                    {
                        // For p_nAxisNum larger than 31 the shift wraps in C#, so callers are
                        // expected to pass at most D_MAX_AXIS_NUM.
                        nEnableAxis |= (1 << i);
                    }

                    string strSendData = "";
                    // Frame is "0WD0" + two characters + the mask as two uppercase hex digits + 28
                    // characters, 36 characters before CR LF; with 3 axes the mask part reads
                    // "07". The substrings above need a response of at least 36 characters.
                    strSendData = "0WD0" + strWriteData + nEnableAxis.ToString("X2") + strSystemData + "\r\n";
                    //ResponceData + Send

                    Common.g_Comm.Timeout = Common.D_COMM_TIME_OUT_SHORT;
                    // A write reply is expected to be short, hence 6 as the second argument
                    // instead of the 38 used for reads.
                    bSend = Common.g_Comm.StartSend(strSendData, 6, out strRecvData);

                    if (bSend == false)
                    {
                        if (Common.g_Comm.ErrNo == Common.D_COMMERR_COMERRCD)
                        {
                            DispErrContents(strRecvData);
                        }
                        else if (Common.g_Comm.ErrNo == Common.D_COMMERR_UNKNOWNCD)
                        {
                            DispUnknownErrContents(strRecvData);
                        }
                        else
                        {
                            DispCommErrMsg();
                            // Same close-on-link-failure rule as the read above.
                            Common.g_Comm.PortClose();
                        }
                    }
                    else
                    {
                        // True only when both the read of block 0 and the write back succeeded.
                        bRet = true;
                    }
                }
                if (bRet)
                {
                    ClearErrContents();
                }

                return bRet;
            }
        }

        //================================================
        /// <summary>
        /// デバイス情報の読み込み
        /// </summary>
        /// <param name="p_arrDevice">デバイス情報</param>
        /// <returns>成功：true／失敗：false</returns>
        //================================================
        public bool GetDeviceInfo(ArrayList p_arrDevice,int p_nAxisNum)
        {
            // GetWithPgInfo and GetWithWideSliderInfo lock g_Comm again on the same thread; C#
            // lock is reentrant, so those nested calls do not block.
            lock (Common.g_Comm)
            {
                bool bRet = false;

                // The list is rebuilt with D_MAX_AXIS_NUM fresh entries so that index i is always
                // axis i; entries at or beyond p_nAxisNum keep their defaults.
                p_arrDevice.Clear();
                for (int i = 0; i < Common.D_MAX_AXIS_NUM; i++)
                {
                    p_arrDevice.Add(new Common.DeviceData(i));
                }

                //---PG装着情報数、幅スライダ情報の読み込み
                if (!GetWithPgInfo(p_arrDevice, p_nAxisNum))
                {
                    // With p_nAxisNum of 0 GetWithPgInfo sends nothing and returns false, so this
                    // method also returns false, leaving only the default entries.
                    return bRet;
                }
                // Wide-slider flags set here are only ever set to 1 later, never cleared, so a
                // flag from block 1 survives the device-size decoding below.
                if (!GetWithWideSliderInfo(p_arrDevice, p_nAxisNum))
                {
                    return bRet;
                }

                if (!Common.g_Comm.IsOpen)
                {
                    if (!Common.g_Comm.PortOpen())
                    {
                        return bRet;
                    }
                }

                //デバイス情報読み込み
                Common.g_Comm.Timeout = Common.D_COMM_TIME_OUT;
                // The timeout was left short by the two helpers, so the longer D_COMM_TIME_OUT is
                // set before this loop.
                for (int i = 0; i < p_nAxisNum; i++)
                {
                    string strSendData = "0RD";
                    // Picks the second block of each axis, 4 + 3 × index: axis 1 reads block 4,
                    // axis 4 reads block D. ReadParamater decodes the same blocks as its actuator
                    // block.
                    switch ((Common.AxisNo)i)
                    {
                        case Common.AxisNo.Axis1:
                            strSendData += "4";
                            break;
                        case Common.AxisNo.Axis2:
                            strSendData += "7";
                            break;
                        case Common.AxisNo.Axis3:
                            strSendData += "A";
                            break;
                        case Common.AxisNo.Axis4:
                            strSendData += "D";
                            break;
                    }
                    strSendData += "\r\n";
                    //通信パラメータ送信データ作成&送信
                    string strRecvData;
                    // One request per enabled axis, in axis order.
                    bool bSend = Common.g_Comm.StartSend(strSendData, 38, out strRecvData);

                    if (bSend == false)
                    {
                        // Any failure stops the loop; axes after the failing one keep the default
                        // DeviceData built above.
                        bRet = false;
                        if (Common.g_Comm.ErrNo == Common.D_COMMERR_COMERRCD)
                        {
                            DispErrContents(strRecvData);
                            // break leaves the for loop, not just the switch, since this if sits
                            // outside the switch.
                            break;
                        }
                        else if (Common.g_Comm.ErrNo == Common.D_COMMERR_UNKNOWNCD)
                        {
                            DispUnknownErrContents(strRecvData);
                            break;
                        }
                        else
                        {
                            DispCommErrMsg();
                            Common.g_Comm.PortClose();
                            break;
                        }
                    }
                    else
                    {
                        string strDevData = strRecvData;
                        // Index i matches the entry built for axis i above.
                        Common.DeviceData cDeviceData = (Common.DeviceData)p_arrDevice[i];

                        //アクチュエータ 種類
                        cDeviceData.nKind = Convert.ToInt32(strDevData.Substring(4, 2), 16);

                        //アクチュエータ 計算用リード
                        cDeviceData.nDevLead = Convert.ToInt32(strDevData.Substring(6, 2), 16);

                        //アクチュエータ 計算用パルス
                        cDeviceData.nDevPPR = Convert.ToInt32(strDevData.Substring(8, 4), 16);

                        //アクチュエータ 最大パルス
                        cDeviceData.nDevMaxPulse = Convert.ToInt64(strDevData.Substring(12, 6), 16);

                        //アクチュエータ 表示用デバイスサイズ(アルファベット)
                        string strDevAlpha = ((char)Convert.ToInt32(strDevData.Substring(22, 2), 16)).ToString();

                        //アクチュエータ 表示用デバイスサイズ(数値)
                        int nDevSizeData = Convert.ToInt32(strDevData.Substring(20, 2), 16);
                        // The size byte at offset 20 is shown in decimal: "14" hex becomes "20".
                        string strDevNumeral = nDevSizeData.ToString();

                        // Builds a three-character size text for SizeStrToSizeIdx: 'E' forces
                        // "E35" whatever the numeric byte says, 'M' or 'N' force " 42" and mark a
                        // wide slider, any other letter gives a space plus the decimal number,
                        // e.g. " 20".
                        if (strDevAlpha == "E")
                        {
                            strDevNumeral = "E35";
                        }
                        else if (strDevAlpha == "M")
                        {
                            strDevNumeral = " 42";
                            // 'M' and 'N' are the letters WriteParamater sends for wide-slider
                            // devices whose speed symbol is "L" or "H", so reading them back
                            // restores the flag.
                            cDeviceData.nWideSlider = 1;
                        }
                        else if (strDevAlpha == "N")
                        {
                            strDevNumeral = " 42";
                            cDeviceData.nWideSlider = 1;
                        }
                        else
                        {
                            // The leading space keeps the text three characters wide, matching the
                            // "E35" form.
                            strDevNumeral = " " + strDevNumeral;
                        }
                        // The size index must be found first because the speed and stroke lookups
                        // below take it as input.
                        cDeviceData.nDevSize = SizeStrToSizeIdx(strDevNumeral);
                        // ReverseSpeedValue fills this symbol through its out parameter; it
                        // becomes part of the device name.
                        string strDevVelSymbol = "";

                        //アクチュエータ 表示用デバイス速度
                        cDeviceData.nDevSpeed = ReverseSpeedValue(cDeviceData.nDevSize, strDevAlpha, out strDevVelSymbol);

                        //アクチュエータ 表示ストローク
                        int nDevStroke = 0;
                        // Displayed stroke at offset 24 is four hex digits: "0032" gives 50.
                        nDevStroke = Convert.ToInt32(strDevData.Substring(24, 4), 16);
                        // The stroke index depends on the size and speed indices just stored, so
                        // these three lookups must stay in this order.
                        cDeviceData.nDevStroke = StrokeStrToStrokeIdx(cDeviceData.nDevSize, cDeviceData.nDevSpeed, nDevStroke);

                        // These six calls run after the size, speed and stroke indices are on
                        // cDeviceData, and before the name is built.
                        SetMaxStrokeCt(cDeviceData);
                        SetMaxVelCt(cDeviceData);
                        SetMaxAccCt(cDeviceData);
                        SetMaxMethodCt(cDeviceData);
                        SetMaxHCt(cDeviceData);
                        SetMaxOUTCt(cDeviceData);


                        //アクチュエータ名
                        string strDevMerge = "";
                        // Name shape is D_ACT_NAME, "-", the three-character size, the speed
                        // symbol, "-", three-digit stroke, then the PG and slider suffixes; size "
                        // 20" and stroke 50 without PG give D_ACT_NAME + "- 20" + symbol +
                        // "-050_".
                        strDevMerge += Common.D_ACT_NAME + "-";
                        strDevMerge += strDevNumeral;
                        strDevMerge += strDevVelSymbol + "-";
                        // D3 pads to at least three digits; a stroke of 1234 stays four digits and
                        // lengthens the name.
                        strDevMerge += nDevStroke.ToString("D3");

                        // nWithPG comes from GetWithPgInfo; only the value 1 gives "E", any other
                        // value including 2 gives "_".
                        if (cDeviceData.nWithPG == 1)
                        {
                            strDevMerge += "E";        //PG有
                        }
                        else
                        {
                            strDevMerge += "_";     //PG無
                        }
                        // "W" is added whether the flag came from block 1 or from an 'M' or 'N'
                        // letter.
                        if (cDeviceData.nWideSlider == 1)
                        {
                            strDevMerge += "W";   //ワイドスライダ穴付
                        }
                        // The name is stored only for axes whose block was read successfully.
                        cDeviceData.strDeviceName = strDevMerge;

                        // Set after each successful axis; a later failure resets it to false
                        // before breaking, so true means every requested axis was read.
                        bRet = true;
                    }
                }
                if (bRet)
                {
                    ClearErrContents();
                }
                // Returning from inside the lock releases it.
                return bRet;
            }
        }


        //================================================
        /// <summary>
        /// PG装着情報数情報の読み込み
        /// </summary>
        /// <param name="p_arrDevice">デバイス情報</param>
        /// <returns>成功：true／失敗：false</returns>
        //================================================
        public bool GetWithPgInfo(ArrayList p_arrDevice, int p_nAxisNum)
        {
            // Called from within GetDeviceInfo's lock as well as on its own; reentrancy makes both
            // uses work.
            lock (Common.g_Comm)
            {
                bool bRet = false;

                if (!Common.g_Comm.IsOpen)
                {
                    if (!Common.g_Comm.PortOpen())
                    {
                        return bRet;
                    }
                }

                // Short timeout, matching the other single-block reads; GetDeviceInfo raises it
                // again after this returns.
                Common.g_Comm.Timeout = Common.D_COMM_TIME_OUT_SHORT;
                // Reads the first block of each axis, 3 + 3 × index: blocks 3, 6, 9 and C, the
                // same blocks ReadParamater decodes as home settings.
                for (int i = 0; i < p_nAxisNum; i++)
                {
                    string strSendData = "0RD";
                    switch ((Common.AxisNo)i)
                    {
                        case Common.AxisNo.Axis1:
                            strSendData += "3";
                            break;
                        case Common.AxisNo.Axis2:
                            strSendData += "6";
                            break;
                        case Common.AxisNo.Axis3:
                            strSendData += "9";
                            break;
                        case Common.AxisNo.Axis4:
                            strSendData += "C";
                            break;
                    }
                    strSendData += "\r\n";
                    //通信パラメータ送信データ作成&送信
                    string strRecvData;
                    // Same read size as the other block reads.
                    bool bSend = Common.g_Comm.StartSend(strSendData, 38, out strRecvData);

                    if (bSend == false)
                    {
                        if (Common.g_Comm.ErrNo == Common.D_COMMERR_COMERRCD)
                        {
                            DispErrContents(strRecvData);
                        }
                        else if (Common.g_Comm.ErrNo == Common.D_COMMERR_UNKNOWNCD)
                        {
                            DispUnknownErrContents(strRecvData);
                        }
                        else
                        {
                            DispCommErrMsg();
                            Common.g_Comm.PortClose();
                        }
                        // false overrides any earlier success so one failed axis fails the whole
                        // call.
                        bRet = false;
                        break;
                    }
                    else
                    {
                        string strDevData = strRecvData;
                        // Entry i must already exist; GetDeviceInfo fills the list before calling
                        // this.
                        Common.DeviceData cDeviceData = (Common.DeviceData)p_arrDevice[i];

                        string strSpeedData = strDevData.Substring(4, 4);
                        string strWideSpdSel = strDevData.Substring(8, 2);
                        string strWideStrokeSel = strDevData.Substring(10, 2);
                        string strReservedArea1 = strDevData.Substring(12, 2);
                        string strReservedArea2 = strDevData.Substring(14, 2);
                        string strReservedArea3 = strDevData.Substring(16, 4);
                        //PG装着情報数
                        string strPgNumber = strDevData.Substring(20, 2);
                        // Offset 20 in this block is the byte ReadParamater stores as nPgFunc and
                        // WriteParamater writes from it; "01" gives 1, which GetDeviceInfo turns
                        // into the "E" name suffix.
                        cDeviceData.nWithPG = Convert.ToInt32(strPgNumber, 16);
                        // Set per successful axis, so with p_nAxisNum of 0 nothing is sent and the
                        // result is false.
                        bRet = true;
                    }
                }
                // Success clears the error display before returning to GetDeviceInfo, which may
                // clear it again.
                if (bRet)
                {
                    ClearErrContents();
                } 
                return bRet;
            }
        }
        //================================================
        /// <summary>
        /// 幅スライダ情報の読み込み
        /// </summary>
        /// <param name="p_arrDevice">デバイス情報</param>
        /// <returns>成功：true／失敗：false</returns>
        //================================================
        public bool GetWithWideSliderInfo(ArrayList p_arrDevice, int p_nAxisNum)
        {
            // Same lock, reentrant when called from GetDeviceInfo.
            lock (Common.g_Comm)
            {
                bool bRet = false;

                if (!Common.g_Comm.IsOpen)
                {
                    if (!Common.g_Comm.PortOpen())
                    {
                        return bRet;
                    }
                }

                //通信パラメータ送信データ作成&送信
                string strRecvData;
                bool bSend;
                // Short timeout for a single block read.
                Common.g_Comm.Timeout = Common.D_COMM_TIME_OUT_SHORT;
                // Block 1 carries per-axis bytes: home sequence at 4 + 2 × axis and the slider
                // byte at 12 + 2 × axis.
                bSend = Common.g_Comm.StartSend("0RD1\r\n", 38, out strRecvData);

                if (bSend == false)
                {
                    if (Common.g_Comm.ErrNo == Common.D_COMMERR_COMERRCD)
                    {
                        DispErrContents(strRecvData);
                    }
                    else if (Common.g_Comm.ErrNo == Common.D_COMMERR_UNKNOWNCD)
                    {
                        DispUnknownErrContents(strRecvData);
                    }
                    else
                    {
                        DispCommErrMsg();
                        // Link failure closes the port; GetDeviceInfo then returns false without
                        // reading block 4.
                        Common.g_Comm.PortClose();
                    }
                }
                else
                {
                    string strAxisSel = strRecvData;
                    // Only enabled axes are updated; entries beyond p_nAxisNum are not touched.
                    for (int nAxis = 0; nAxis < p_nAxisNum; nAxis++)
                    {
                        Common.DeviceData cDeviceData = (Common.DeviceData)p_arrDevice[nAxis];
                        // Axis index 1 reads characters 14 and 15.
                        int nAxisSel = Convert.ToInt32(strAxisSel.Substring(12 + nAxis * 2, 2), 16);

                        // 0x07 is the value WriteParamater writes into this byte for a wide
                        // slider; any other value leaves the flag as it was, so it is never
                        // cleared here.
                        if (nAxisSel == 0x07)
                        {
                            cDeviceData.nWideSlider = 1;
                        }
                    }
                    // True as soon as block 1 is read, even when p_nAxisNum is 0.
                    bRet = true;
                } 
                if (bRet)
                {
                    ClearErrContents();
                } 
                return bRet;
            }
        }
        //================================================
        /// <summary>
        /// パラメータ読込み
        /// </summary>
        /// <param name="p_nEnableAxisNum">有効IF数</param>
        /// <param name="p_Param">IF詳細パラメータ</param>
        /// <returns>成功：true／失敗：false</returns>
        //================================================
        public bool ReadParamater(
              int p_nEnableAxisNum
            , Common.Parameter p_Param
            )
        {
            // The whole 14-request sequence runs under one lock hold, so the blocks form one
            // consistent snapshot of this session.
            lock (Common.g_Comm)
            {
                bool bRet = false;

                #region プログレス表示開始
                //---最大値を全IF分の読込み回数とする
                int nMaxProgress = 13;
                // Progress range is 0 to 13; the loop below runs nCnt up to 13 inclusive, so the
                // bar value never goes past its maximum.
                ProgressSetting(Common.GetResourceStr(368), 0, nMaxProgress);
                // Both return paths below hide the bar again with DispProgress(false).
                DispProgress(true);
                #endregion

                // arrDetail is rebuilt with D_MAX_AXIS_NUM fresh entries so index n is axis n and
                // axes that are not read keep default values.
                p_Param.arrDetail.Clear();
                for (int nAxis = 0; nAxis < Common.D_MAX_AXIS_NUM; nAxis++)
                {
                    Common.DetailParam cDetail = new Common.DetailParam();
                    p_Param.arrDetail.Add(cDetail);
                }

                if (!Common.g_Comm.IsOpen)
                {
                    if (!Common.g_Comm.PortOpen())
                    {
                        // The bar is hidden before this early return so it does not stay on screen
                        // after a failed open.
                        DispProgress(false);
                        return bRet;
                    }
                }

                // Longer timeout for the whole read sequence.
                Common.g_Comm.Timeout = Common.D_COMM_TIME_OUT;
                // nCnt selects the block: 0 and 1 are system blocks, 2 to 13 are three blocks per
                // axis, requested as block nCnt + 1.
                for (int nCnt = 0; nCnt <= nMaxProgress; nCnt++)
                {
                    //通信パラメータ送信データ作成&送信
                    string strSendData = "0RD";
                    bool bSend = false;

                    // Progress advances every iteration, including skipped blocks.
                    MainProgress.Value = nCnt;

                    // Blocks 0 and 1 are always read, regardless of p_nEnableAxisNum.
                    if (0 <= nCnt && nCnt <= 1)
                    {
                        //-----IF基本、システム関連パラメータ設定値読込み

                        strSendData += nCnt.ToString();
                        bSend = true;
                    }
                    else
                    {
                        //-----IF詳細パラメータ設定値読込み

                        strSendData += (nCnt + 1).ToString("X");

                        // The block character is nCnt + 1 in hex, so nCnt 9 asks for block "A",
                        // the second block of axis 3. Blocks of axes at or above p_nEnableAxisNum
                        // are skipped: with 2 axes, nCnt 8 to 13 send nothing and 8 requests are
                        // made in total.
                        if (2 <= nCnt && nCnt <= 4)
                        {
                            //-----IF1詳細パラメータ設定値読込み
                            if (1 <= p_nEnableAxisNum)
                            {
                                bSend = true;
                            }
                        }
                        else if (5 <= nCnt && nCnt <= 7)
                        {
                            //-----IF2詳細パラメータ設定値読込み
                            if (2 <= p_nEnableAxisNum)
                            {
                                bSend = true;
                            }
                        }
                        else if (8 <= nCnt && nCnt <= 10)
                        {
                            //-----IF3詳細パラメータ設定値読込み
                            if (3 <= p_nEnableAxisNum)
                            {
                                bSend = true;
                            }
                        }
                        else if (11 <= nCnt && nCnt <= 13)
                        {
                            //-----IF4詳細パラメータ設定値読込み
                            if (4 <= p_nEnableAxisNum)
                            {
                                bSend = true;
                            }
                        }
                    }
                    // Skipped blocks still build this string but never send it.
                    strSendData += "\r\n";

                    // Skipped blocks leave bRet unchanged.
                    if (bSend)
                    {
                        string strRecvData;
                        string strDevData;
                        // Same read size as the other block reads.
                        bSend = Common.g_Comm.StartSend(strSendData, 38, out strRecvData);
                        if (bSend == false)
                        {
                            if (Common.g_Comm.ErrNo == Common.D_COMMERR_COMERRCD)
                            {
                                DispErrContents(strRecvData);
                            }
                            else if (Common.g_Comm.ErrNo == Common.D_COMMERR_UNKNOWNCD)
                            {
                                DispUnknownErrContents(strRecvData);
                            }
                            else
                            {
                                DispCommErrMsg();
                                Common.g_Comm.PortClose();
                            }
                            // Any failure ends the sequence; details already decoded stay in
                            // p_Param, the rest keep defaults.
                            bRet = false;
                            break;
                        }
                        else
                        {
                            // strDevData and strRecvData hold the same text; the blocks below use
                            // either.
                            strDevData = strRecvData;   //受信データ
                        }


                        //通信パラメータ受信データからパラメータ抽出
                        if (nCnt == 0)
                        {
                            #region IF基本、システム関連パラメータの設定

                            //---有効IF
                            string strAxis = strRecvData.Substring(6, 2);
                            int nAxis = 0;
                            // Offset 6 of block 0 is the enabled-axis mask, the byte
                            // WriteEnableAxisNum writes.
                            int.TryParse(strAxis, System.Globalization.NumberStyles.HexNumber, null, out nAxis);
                            p_Param.nAxis = nAxis;
                            //---無効IFの初期化
                            p_Param.nAxis = Common.D_MAX_AXIS_NUM;
                            // Starting from D_MAX_AXIS_NUM and subtracting one per clear bit
                            // leaves the number of set bits: with 4 axes, mask 0x03 gives 4 − 2 =
                            // 2, and so does 0x05.
                            for (int i = Common.D_MAX_AXIS_NUM - 1; 0 <= i; i--)
                            {
                                if ((nAxis & (1 << i)) == 0)
                                {
                                    // Clear bits reset their entry; nCnt 0 runs before any detail
                                    // block, so this only replaces entries that are still fresh.
                                    p_Param.arrDetail[i] = new Common.DetailParam();
                                    p_Param.nAxis--;
                                }
                            }

                            //---自動原点復帰
                            string strAutoHome = strRecvData.Substring(8, 2);
                            int nAutoHome = 0;
                            int.TryParse(strAutoHome, System.Globalization.NumberStyles.HexNumber, null, out nAutoHome);
                            // The following fields use the block 0 offsets 8, 16, 20, 22 and 24,
                            // which WriteParamater fills in the same places.
                            p_Param.nAutoHome = nAutoHome;

                            //ED信号論理
                            string strEMGLogic = strRecvData.Substring(16, 2);
                            int nEMGLogic = 0;
                            int.TryParse(strEMGLogic, System.Globalization.NumberStyles.HexNumber, null, out nEMGLogic);
                            p_Param.nEMGLogic = nEMGLogic;

                            //コントローラOFF時出力モード選択
                            string strOutMode = strRecvData.Substring(20, 2);
                            int nOutMode = 0;
                            int.TryParse(strOutMode, System.Globalization.NumberStyles.HexNumber, null, out nOutMode);
                            p_Param.nOutMode = nOutMode;

                            //目標値エラー検知機能選択
                            string strNoMoveErr = strRecvData.Substring(22, 2);
                            int nNoMoveErr = 0;
                            int.TryParse(strNoMoveErr, System.Globalization.NumberStyles.HexNumber, null, out nNoMoveErr);
                            p_Param.nNoMoveErr = nNoMoveErr;

                            //ホーム未完了機能
                            string strHomeUnCompErr = strRecvData.Substring(24, 2);
                            int nHomeUnCompErr = 0;
                            int.TryParse(strHomeUnCompErr, System.Globalization.NumberStyles.HexNumber, null, out nHomeUnCompErr);
                            p_Param.nHomeUnCompErr = nHomeUnCompErr;
                            #endregion
                        }
                        else if (nCnt == 1)
                        {
                            #region システム関連パラメータの設定
                            // Block 1 is decoded for every possible axis, enabled or not.
                            for (int nAxis = 0; nAxis < Common.D_MAX_AXIS_NUM; nAxis++)
                            {
                                Common.DetailParam cDetail = (Common.DetailParam)p_Param.arrDetail[nAxis];

                                //ホームシーケンス
                                cDetail.nHomeSeq = Convert.ToInt32(strDevData.Substring(4 + (nAxis * 2), 2), 16);

                                //ワイドスライダ
                                cDetail.nWideSlider = Convert.ToInt32(strDevData.Substring(12 + (nAxis * 2), 2), 16) == 0x07 ? 1 : 0;
                            }
                            #endregion
                        }
                        else
                        {
                            //パラメータ抽出
                            int nAxis = 0;
                            // Maps nCnt to its axis: 2 to 4 are axis 1, 5 to 7 axis 2, 8 to 10
                            // axis 3, 11 to 13 axis 4.
                            switch (nCnt)
                            {
                                case 2:
                                case 3:
                                case 4:
                                    nAxis = (int)Common.AxisNo.Axis1;
                                    break;
                                case 5:
                                case 6:
                                case 7:
                                    nAxis = (int)Common.AxisNo.Axis2;
                                    break;
                                case 8:
                                case 9:
                                case 10:
                                    nAxis = (int)Common.AxisNo.Axis3;
                                    break;
                                case 11:
                                case 12:
                                case 13:
                                    nAxis = (int)Common.AxisNo.Axis4;
                                    break;
                                default:
                                    break;
                            }
                            // The entry may have been replaced while decoding block 0, so it is
                            // read back from the list here.
                            Common.DetailParam cDetail = (Common.DetailParam)p_Param.arrDetail[nAxis];

                            // Within each axis, the first block holds home and PG settings, the
                            // second the actuator description, the third the positioning timers
                            // and limits.
                            switch (nCnt)
                            {
                                #region 7-23まで
                                // Home block layout: offset 4 offset value (four digits), 8 push,
                                // 10 detect speed, 12 offset speed, 14 push speed, 16 PG alarm
                                // position (four digits), 20 PG function.
                                case 2: case 5: case 8: case 11:  //2-5 | 5-8 | 8-11 | 11-13
                                    {
                                        #region IF詳細パラメータ2、5、8、11
                                        {
                                            // ホーム指令オフセット
                                            cDetail.nHomeOffset = Convert.ToInt64(strDevData.Substring(4, 4), 16);
                                            // 押付けデータ
                                            cDetail.nHomePush = Convert.ToInt64(strDevData.Substring(8, 2), 16);
                                            // 自機位置検知速度
                                            cDetail.nHomeVel = Convert.ToInt64(strDevData.Substring(10, 2), 16);
                                            // ホーム指令オフセット速度
                                            cDetail.nHomeOfsVel = Convert.ToInt64(strDevData.Substring(12, 2), 16);
                                            // 押付け速度
                                            cDetail.nHomePushVel = Convert.ToInt64(strDevData.Substring(14, 2), 16);
                                            // PGアラーム進行位置
                                            cDetail.nPgAlarm = Convert.ToInt64(strDevData.Substring(16, 4), 16);
                                            // ドライバPG機能
                                            cDetail.nPgFunc = Convert.ToInt64(strDevData.Substring(20, 2), 16);
                                        }
                                        #endregion
                                    }
                                    // The PG function at offset 20 is the same byte GetWithPgInfo
                                    // stores as nWithPG.
                                    break;
                                #endregion

                                #region 3-24まで
                                // Actuator block, the same one GetDeviceInfo reads; offsets 4 to
                                // 18 hold raw drive values stored as they come.
                                case 3: case 6: case 9: case 12: //3-6 | 6-9 | 9-12 | 12-14
                                    {
                                        #region IF詳細パラメータ3、6、9、12
                                        // Three-character size text built from offsets 20 and 22,
                                        // as in GetDeviceInfo but with a different rule.
                                        string strSizeMD = "";
                                        string strSpdSym = "";
                                        // Holds the displayed stroke from offset 24, not a speed.
                                        int nSpdLow = 0;    //表示ストローク

                                        //---決められたアクチュエータ用データに変更するため
                                        //---走査する機種一覧からサイズ、スピードを算出し設定する。
                                        {
                                            #region --------機種選択からIDXを取得-------------------------------------
                                            // アクチュエータマスタ＆エクストラストローク無し
                                            cDetail.nAxisMaOrXa = Convert.ToInt64(strDevData.Substring(4, 2), 16);
                                            // アクチュエータ計算用リード
                                            cDetail.nAxisLead = Convert.ToInt64(strDevData.Substring(6, 2), 16);
                                            // アクチュエータ計算用パルス
                                            cDetail.nAxisPulse = Convert.ToInt64(strDevData.Substring(8, 4), 16);
                                            // アクチュエータ最大パルス
                                            cDetail.nAxisStroke = Convert.ToInt64(strDevData.Substring(12, 6), 16);
                                            // アクチュエータ用JOG速度
                                            cDetail.nAxisJogVel = Convert.ToInt64(strDevData.Substring(18, 2), 16);
                                            // アクチュエータ表示用デバイスサイズ(数値)
                                            strSizeMD = Convert.ToInt32(strDevData.Substring(20, 2), 16).ToString();
                                            // アクチュエータ表示用デバイスサイズ(アルファベット)
                                            strSpdSym = ((char)Convert.ToInt32(strDevData.Substring(22, 2), 16)).ToString();
                                            // アクチュエータ表示ストローク
                                            nSpdLow = Convert.ToInt32(strDevData.Substring(24, 4), 16);

                                            // Here 'E' is put before the actual number, so 0x23
                                            // with 'E' gives "E35"; unlike GetDeviceInfo, 'M' and
                                            // 'N' are not turned into " 42" and do not set the
                                            // wide-slider flag.
                                            if (strSpdSym == "E")
                                            {
                                                strSizeMD = "E" + strSizeMD;
                                            }
                                            else
                                            {
                                                // Other letters give a space and the decimal size,
                                                // e.g. " 20".
                                                strSizeMD = " " + strSizeMD;
                                            }

                                            // ReverseSpeedValue fills this with the speed symbol
                                            // used in strAxisActuator.
                                            string strTmpVel = "";       //速度

                                            // Size index first, because the speed and stroke
                                            // lookups use it.
                                            cDetail.nActuatorSize = SizeStrToSizeIdx(strSizeMD);
                                            cDetail.nActuatorSpeed = ReverseSpeedValue(cDetail.nActuatorSize, strSpdSym, out strTmpVel);
                                            // Stroke index depends on both indices above;
                                            // WriteParamater later uses all three to index
                                            // g_arrDeviceList.
                                            cDetail.nActuatorStroke = StrokeStrToStrokeIdx(cDetail.nActuatorSize, cDetail.nActuatorSpeed, nSpdLow);
                                            // "000" pads the stroke to three digits: size " 20",
                                            // symbol S and stroke 50 give " 20S050".
                                            cDetail.strAxisActuator = (strSizeMD + strTmpVel + nSpdLow.ToString("000"));
                                            #endregion
                                        }
                                        #endregion
                                    }
                                    break;
                                #endregion
                                #region 4-25
                                // Third block of the axis: six bytes at offsets 4 to 15, read in
                                // the order WriteParamater writes them.
                                case 4: case 7: case 10: case 13: //4-7 | 7-10 | 10-13 | 14-15
                                    {
                                        #region IF詳細パラメータ4、7、10、13
                                        // インポジ幅
                                        cDetail.nInpWid = Convert.ToInt64(strDevData.Substring(4, 2), 16);
                                        // ホールド時間
                                        cDetail.nHoldTime = Convert.ToInt64(strDevData.Substring(6, 2), 16);
                                        // 自動駆動モード
                                        cDetail.nAxisAutoDrv = Convert.ToInt64(strDevData.Substring(8, 2), 16);
                                        // PGアラーム表示モードタイマー
                                        cDetail.nPgTimer = Convert.ToInt64(strDevData.Substring(10, 2), 16);
                                        // リミットスイッチ検知LSタイマー
                                        cDetail.nLsTimer = Convert.ToInt64(strDevData.Substring(12, 2), 16);
                                        // ソフトリミット感度
                                        cDetail.nSoftLimit = Convert.ToInt64(strDevData.Substring(14, 2), 16);
                                        #endregion
                                    }
                                    break;
                                #endregion
                                default:
                                    break;
                            }
                        }

                        // Set after each block actually sent; with p_nEnableAxisNum of 0 the two
                        // system blocks alone make the result true.
                        bRet = true;
                    }
                }

                // Success clears any earlier error display.
                if (bRet)
                {
                    ClearErrContents();
                } 

                // Hidden on both success and failure after the loop.
                DispProgress(false);
                return bRet;
            }
        }


        //================================================
        /// <summary>
        /// パラメータ書込み
        /// </summary>
        /// <param name="p_nEnableAxisNum">有効IF数</param>
        /// <param name="p_Param">IF詳細パラメータ</param>
        /// <param name="p_SysParam">システムパラメータ</param>
        /// <returns>成功：true／失敗：false</returns>
        //================================================
        public bool WriteParamater(
              int p_nEnableAxisNum
            , Common.Parameter p_Param
            , Common.SystemParameter p_SysParam
            )
        {
            // The lock surrounds the try, so returning from the catch still releases it.
            lock (Common.g_Comm)
            {
                bool bRet = false;

                // Any exception while building or sending, such as an index outside
                // g_arrDeviceList, ends in the catch below with a message box and false.
                try
                {
                    #region プログレス表示開始
                    //---最大値を2+（有効軸数×３）とする
                    int nMaxProgress = p_nEnableAxisNum * 3 + 2;
                    // Range is 2 plus three blocks per enabled axis: 2 axes give a maximum of 8.
                    ProgressSetting(Common.GetResourceStr(383), 0, nMaxProgress);
                    // Every exit below hides the bar again.
                    DispProgress(true);
                    #endregion

                    if (!Common.g_Comm.IsOpen)
                    {
                        if (!Common.g_Comm.PortOpen())
                        {
                            // Hidden before this early return so the bar does not stay visible.
                            DispProgress(false);
                            return bRet;
                        }
                    }

                    // Longer timeout for the whole write sequence.
                    Common.g_Comm.Timeout = Common.D_COMM_TIME_OUT;
                    // Unlike ReadParamater, blocks of disabled axes are left out by bounding the
                    // loop: 2 axes give nCnt 0 to 7, writing blocks 0, 1 and 3 to 8.
                    for (int nCnt = 0; nCnt < nMaxProgress; nCnt++)
                    {
                        string strSendData = "";
                        // "00" fills reserved bytes so every field stays at its fixed offset.
                        string strNull = "00";

                        // The value stays below nMaxProgress inside the loop and is set to the
                        // maximum after it.
                        MainProgress.Value = nCnt;

                        if (nCnt == 0)
                        {
                            #region IF基本、システム関連パラメータの設定
                            //---IF基本、システム関連パラメータ設定値書き込みを設定
                            int nEnableAxis = 0;
                            // The mask is rebuilt from the count p_Param.nAxis, not from
                            // p_nEnableAxisNum, as the lowest bits: 3 gives "07". A read mask of
                            // 0x05, counted as 2, is written back as 0x03.
                            for (int nAxis = 0; nAxis < p_Param.nAxis; nAxis++)
                            {
                                nEnableAxis |= (1 << nAxis);
                            }
                            // After the "0WD" prefix this block places the mask at offset 6, auto
                            // home at 8, ED logic at 16, output mode at 20, target error at 22 and
                            // home-incomplete at 24, the offsets ReadParamater reads; the rest is
                            // "00".
                            strSendData += nCnt.ToString();
                            strSendData += 0.ToString("X2");
                            strSendData += nEnableAxis.ToString("X2");
                            strSendData += p_Param.nAutoHome.ToString("X2");
                            strSendData += strNull;
                            strSendData += strNull;
                            strSendData += 0.ToString("X2");
                            strSendData += p_Param.nEMGLogic.ToString("X2");
                            strSendData += 0.ToString("X2");
                            strSendData += p_Param.nOutMode.ToString("X2");
                            strSendData += p_Param.nNoMoveErr.ToString("X2");
                            strSendData += p_Param.nHomeUnCompErr.ToString("X2");
                            strSendData += strNull;
                            strSendData += strNull;
                            strSendData += strNull;
                            strSendData += strNull;
                            #endregion
                        }
                        else if (nCnt == 1)
                        {
                            #region システム関連パラメータの設定
                            // Block 1 frame: "1", four home sequence bytes, four per-axis bytes,
                            // then eight "00".
                            strSendData += nCnt.ToString();

                            // Home sequence bytes land at offsets 4 + 2 × axis, where
                            // ReadParamater and GetWithWideSliderInfo expect them.
                            for (int nAxis = 0; nAxis < Common.D_MAX_AXIS_NUM; nAxis++)
                            {
                                if (nAxis < p_nEnableAxisNum)
                                {
                                    Common.DetailParam cDetail = (Common.DetailParam)p_Param.arrDetail[nAxis];
                                    strSendData += cDetail.nHomeSeq.ToString("X2");
                                }
                                else
                                {
                                    // Axes beyond p_nEnableAxisNum get home sequence 1.
                                    strSendData += 1.ToString("X2");
                                }
                            }

                            // Per-axis bytes land at offsets 12 + 2 × axis, the byte read back as
                            // the wide-slider flag.
                            for (int nAxis = 0; nAxis < Common.D_MAX_AXIS_NUM; nAxis++)
                            {
                                if (nAxis < p_nEnableAxisNum)
                                {
                                    Common.DetailParam cDetail = (Common.DetailParam)p_Param.arrDetail[nAxis];
                                    Common.DeviceSize cDevSize = (Common.DeviceSize)Common.g_arrDeviceList[cDetail.nActuatorSize];
                                    Common.DeviceSpeed cDevVel = (Common.DeviceSpeed)cDevSize.arrSpeedList[cDetail.nActuatorSpeed];
                                    // The three indices must point into g_arrDeviceList; an
                                    // out-of-range index throws and is caught below.
                                    Common.DeviceDetail cDevDetail = (Common.DeviceDetail)cDevVel.arrDetailList[cDetail.nActuatorStroke];

                                    if (cDetail.nWideSlider == 1)
                                    {
                                        // "07" is the value readers turn back into nWideSlider =
                                        // 1.
                                        strSendData += "07";
                                    }
                                    else
                                    {
                                        // Otherwise the value comes from the device table entry
                                        // chosen by the stored size, speed and stroke.
                                        strSendData += cDevDetail.nElectric.ToString("X2");
                                    }
                                }
                                else
                                {
                                    // Disabled axes write the system parameter for their position
                                    // instead of table data.
                                    if (nAxis == 0)
                                    {
                                        strSendData += p_SysParam.nSystemParam1.ToString("X2");
                                    }
                                    else if(nAxis == 1)
                                    {
                                        strSendData += p_SysParam.nSystemParam2.ToString("X2");
                                    }
                                    else if (nAxis == 2)
                                    {
                                        strSendData += p_SysParam.nSystemParam3.ToString("X2");
                                    }
                                    else
                                    {
                                        // Any position from index 3 up takes nSystemParam4.
                                        strSendData += p_SysParam.nSystemParam4.ToString("X2");
                                    }
                                }
                            }

                            // Eight reserved bytes pad the block to the same length as the others,
                            // offsets 20 to 35.
                            strSendData += strNull;
                            strSendData += strNull;
                            strSendData += strNull;
                            strSendData += strNull;
                            strSendData += strNull;
                            strSendData += strNull;
                            strSendData += strNull;
                            strSendData += strNull;
                            #endregion
                        }
                        else
                        {
                            #region IF詳細パラメータの設定
                            //---IF詳細パラメータ設定値書き込みを設定
                            int nAxis = 0;
                            // Same nCnt-to-axis mapping as in ReadParamater.
                            switch (nCnt)
                            {
                                case 2:
                                case 3:
                                case 4:
                                    nAxis = (int)Common.AxisNo.Axis1;
                                    break;
                                case 5:
                                case 6:
                                case 7:
                                    nAxis = (int)Common.AxisNo.Axis2;
                                    break;
                                case 8:
                                case 9:
                                case 10:
                                    nAxis = (int)Common.AxisNo.Axis3;
                                    break;
                                case 11:
                                case 12:
                                case 13:
                                    nAxis = (int)Common.AxisNo.Axis4;
                                    break;
                                default:
                                    break;
                            }
                            // Block character nCnt + 1 in hex, matching the read side, so block
                            // "A" is the second block of axis 3.
                            strSendData += (nCnt + 1).ToString("X");

                            // Detail for the axis chosen above; the switch below picks which of
                            // its three blocks to build.
                            Common.DetailParam cDetail = (Common.DetailParam)p_Param.arrDetail[nAxis];
                            switch (nCnt)
                            {
                                #region 7-23まで
                                // Home block, written at the offsets ReadParamater decodes. X4 and
                                // X2 pad but never truncate, so a value above 0xFFFF or 0xFF would
                                // shift every later field.
                                case 2: case 5: case 8: case 11:  //2-5 | 5-8 | 8-11 | 11-13
                                    {
                                        #region IF詳細パラメータ2、5、8、11
                                        // ホーム指令オフセット
                                        strSendData += cDetail.nHomeOffset.ToString("X4");
                                        // 押付けデータ
                                        strSendData += cDetail.nHomePush.ToString("X2");
                                        // 自機位置検知速度
                                        strSendData += cDetail.nHomeVel.ToString("X2");
                                        // ホーム指令オフセット速度
                                        strSendData += cDetail.nHomeOfsVel.ToString("X2");
                                        // 押付け速度
                                        strSendData += cDetail.nHomePushVel.ToString("X2");
                                        // PGアラーム進行位置
                                        strSendData += cDetail.nPgAlarm.ToString("X4");
                                        // ドライバPG機能
                                        strSendData += cDetail.nPgFunc.ToString("X2");
                                        // 予備５～１１
                                        strSendData += strNull;
                                        // Seven reserved bytes fill offsets 22 to 35.
                                        strSendData += strNull;
                                        strSendData += strNull;
                                        strSendData += strNull;
                                        strSendData += strNull;
                                        strSendData += strNull;
                                        strSendData += strNull;
                                        #endregion
                                    }
                                    break;
                                #endregion
                                #region 3-24まで
                                // Actuator block; raw values come from cDetail, while the size,
                                // letter and stroke come from the device table.
                                case 3: case 6: case 9: case 12: //3-6 | 6-9 | 9-12 | 12-14
                                    {
                                        #region IF詳細パラメータ3、6、9、12
                                        //---決められたアクチュエータ用データに変更するため
                                        //---走査する機種一覧からサイズ、スピードを算出し設定する。
                                        Common.DeviceSize cDeviceSize = (Common.DeviceSize)Common.g_arrDeviceList[cDetail.nActuatorSize];
                                        Common.DeviceSpeed cDevVel = (Common.DeviceSpeed)cDeviceSize.arrSpeedList[cDetail.nActuatorSpeed];
                                        // Out-of-range indices throw here and are handled by the
                                        // catch.
                                        Common.DeviceDetail cDevDetail = (Common.DeviceDetail)cDevVel.arrDetailList[cDetail.nActuatorStroke];

                                        //アクチュエータマスタ No.0
                                        strSendData += cDetail.nAxisMaOrXa.ToString("X2");

                                        //アクチュエータ計算用 リード
                                        strSendData += cDetail.nAxisLead.ToString("X2");

                                        //アクチュエータ計算用パルス 
                                        strSendData += cDetail.nAxisPulse.ToString("X4");

                                        //アクチュエータ最大パルス   
                                        strSendData += cDetail.nAxisStroke.ToString("X6");

                                        //アクチュエータ用JOG速度
                                        strSendData += cDetail.nAxisJogVel.ToString("X2");

                                        //アクチュエータ表示用デバイスサイズ(数値)
                                        if (cDeviceSize.strSize.IndexOf("E") >= 0)
                                        {
                                            // Both branches take the two digits after the first
                                            // character of the size text and send them in hex: "
                                            // 20" gives "14", "E35" gives "23".
                                            strSendData += Convert.ToInt32(cDeviceSize.strSize.Substring(1, 2)).ToString("X2");
                                        }
                                        else
                                        {
                                            // Same conversion as the branch above.
                                            strSendData += Convert.ToInt32(cDeviceSize.strSize.Substring(1, 2)).ToString("X2");
                                        }

                                        //アクチュエータ表示用デバイスサイズ(アルファベット)
                                        if (cDeviceSize.strSize.IndexOf("E") >= 0)
                                        {
                                            // 'E' is code 0x45, sent as "45"; ReadParamater and
                                            // GetDeviceInfo read it back as the letter E.
                                            strSendData += ((int)'E').ToString("X2");
                                        }
                                        else
                                        {
                                            // The wide-slider letter is used only when both the
                                            // table entry and the axis setting say wide slider.
                                            if (cDevDetail.nWideSlider == 1 && cDetail.nWideSlider == 1)
                                            {
                                                if (cDevVel.strSpeed == "L")
                                                {
                                                    // 0x40 + 13 = 0x4D, 'M', sent as "4D"; GetDeviceInfo
                                                    // reads 'M' back as size " 42" with a wide slider.
                                                    strSendData += (0x40 + 13).ToString("X2");      // 'M'
                                                }
                                                else if (cDevVel.strSpeed == "H")
                                                {
                                                    // 0x40 + 14 = 0x4E, 'N', read back the same way as
                                                    // 'M'.
                                                    strSendData += (0x40 + 14).ToString("X2");      // 'N'
                                                }
                                                else
                                                {
                                                    // Other speeds send the character code of the first
                                                    // speed-symbol character.
                                                    strSendData += ((int)cDevVel.strSpeed[0]).ToString("X2");
                                                }
                                            }
                                            else
                                            {
                                                // No wide slider: the speed symbol's first character
                                                // code is sent as the letter.
                                                strSendData += ((int)cDevVel.strSpeed[0]).ToString("X2");
                                            }
                                        }

                                        //アクチュエータ表示ストローク
                                        strSendData += cDevDetail.nStroke.ToString("X4");
                                        //予備19～21
                                        strSendData += strNull;
                                        // Four reserved bytes fill offsets 28 to 35 after the
                                        // four-digit stroke.
                                        strSendData += strNull;
                                        strSendData += strNull;
                                        strSendData += strNull;
                                        #endregion
                                    }
                                    // The stroke sent comes from the table entry, not from
                                    // nAxisStroke.
                                    break;
                                #endregion
                                #region 4-25
                                // Third block: six bytes at offsets 4 to 15 in the order
                                // ReadParamater reads them.
                                case 4: case 7: case 10: case 13: //4-7 | 7-10 | 10-13 | 14-15
                                    {
                                        #region IF詳細パラメータ4、7、10、13
                                        // インポジ幅
                                        strSendData += cDetail.nInpWid.ToString("X2");
                                        // ホールド時間
                                        strSendData += cDetail.nHoldTime.ToString("X2");
                                        // 自動駆動モード
                                        strSendData += cDetail.nAxisAutoDrv.ToString("X2");
                                        // PGアラーム表示モードタイマー
                                        strSendData += cDetail.nPgTimer.ToString("X2");
                                        // リミットスイッチ検知LSタイマー
                                        strSendData += cDetail.nLsTimer.ToString("X2");
                                        // ソフトリミット感度
                                        strSendData += cDetail.nSoftLimit.ToString("X2");
                                        // 予備21～25
                                        strSendData += strNull;
                                        // Ten reserved bytes fill offsets 16 to 35.
                                        strSendData += strNull;
                                        strSendData += strNull;
                                        strSendData += strNull;
                                        strSendData += strNull;
                                        strSendData += strNull;
                                        strSendData += strNull;
                                        strSendData += strNull;
                                        strSendData += strNull;
                                        strSendData += strNull;
                                        #endregion
                                    }
                                    break;
                                #endregion
                                default:
                                    break;
                            }
                            #endregion
                        }
                        // One reply variable serves every block in the loop.
                        string strRecvData;

                        // Each block is sent as "0WD" + block text + CR LF, with 6 as the reply
                        // argument used for writes.
                        if (Common.g_Comm.StartSend(
                                "0WD" + strSendData + "\r\n", 6, out strRecvData) == false)
                        {
                            if (Common.g_Comm.ErrNo == Common.D_COMMERR_COMERRCD)
                            {
                                DispErrContents(strRecvData);
                            }
                            else if (Common.g_Comm.ErrNo == Common.D_COMMERR_UNKNOWNCD)
                            {
                                DispUnknownErrContents(strRecvData);
                            }
                            else
                            {
                                DispCommErrMsg();
                                Common.g_Comm.PortClose();
                            }
                            // The first failed block stops the sequence; blocks already written
                            // stay written.
                            bRet = false;
                            break;
                        }
                        // Set after each successful block, so true after the loop means every
                        // block was accepted.
                        bRet = true;
                    }

                    // Fills the bar even after an early break.
                    MainProgress.Value = nMaxProgress;
                    // Lets the form repaint the bar before the final request, since this runs on
                    // the UI thread inside the lock.
                    Application.DoEvents();

                    // The final command is sent only when every block was written.
                    if (bRet)
                    {
                        #region  コントローラへの不揮発性メモリーライトプロテクトをオン送信
                        //---①  コントローラへの不揮発性メモリーライトプロテクトをオン送信 
                        //　　０ＷＥ２ＣＲ＋ＬＦ
                        string strRecvData;
                        // Set again so the final request uses the longer timeout.
                        Common.g_Comm.Timeout = Common.D_COMM_TIME_OUT;
                        // "0WE2" is sent once, after all "0WD" blocks.
                        if (Common.g_Comm.StartSend("0WE2\r\n", 6, out strRecvData) == false)
                        {
                            if (Common.g_Comm.ErrNo == Common.D_COMMERR_COMERRCD)
                            {
                                DispErrContents(strRecvData);
                            }
                            else if (Common.g_Comm.ErrNo == Common.D_COMMERR_UNKNOWNCD)
                            {
                                DispUnknownErrContents(strRecvData);
                            }
                            else
                            {
                                DispCommErrMsg();
                                Common.g_Comm.PortClose();
                            }
                            // A failure of this last command alone makes the whole write return
                            // false.
                            bRet = false;
                        }
                        else
                        {
                            bRet = true;
                            // Pauses 50 ms after the final reply before returning.
                            Thread.Sleep(50);
                        }
                        #endregion
                    }
                }
                catch(Exception ee)
                {
                    // Shows the exception text; ClearErrContents is not called on this path.
                    MessageBox.Show(ee.Message);
                    DispProgress(false);
                    bRet = false;
                    // Returning here, inside the lock, still releases it.
                    return bRet;
                }
                // Success clears the error display only after the final command succeeded.
                if (bRet)
                {
                    ClearErrContents();
                }
                // Normal path hides the bar on both success and failure.
                DispProgress(false);
                return bRet;
            }
        }
        #endregion

    }
}
