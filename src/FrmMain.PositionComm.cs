/*
 * Sends ASCII commands over the shared serial link Common.g_Comm to read and write position
 * tables, store them to EEPROM, read system parameters, switch jog and I/O modes, start and poll
 * homing, and read current pulse positions. Every method locks Com, calls PortOpen only when
 * IsOpen is false, builds a command of "0", two letters, hex fields and CR LF, and passes it to
 * StartSend with a per-command count. Failures are reported according to Com.ErrNo, and success
 * calls ClearErrContents. Position transfers send ten records per request while ten or more
 * remain, updating MainProgress and a remaining-time label. MoveToHomeProc chains MoveToHome with
 * repeated CheckOrgComp calls.
 */
using C1.Win.C1FlexGrid;
using System;
using System.Collections;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

namespace XA_PB4
{
    public partial class FrmMain
        : Form
    {
        //==================================================
        //<<関数>>ポジションデータ読み込み
        public bool ReadPosData(int p_nStartIdx, int p_nPositionNum,
                                Common.PositionInfo p_PosInfo, ArrayList p_arrAxisData)
        {
            // Reads positions p_nStartIdx through p_nStartIdx+p_nPositionNum-1 from the controller
            // into p_PosInfo, which holds one PositionData array per axis indexed by position.
            // Returns true only when at least one request ran, the last one succeeded and no
            // cancel was signalled, so a count of 0 returns false. Example with start 0 and count
            // 25: positions 0-9 and 10-19 come from two ten-record 0RR requests, then 20-24 come
            // from five single 0RP requests.
            CommProc Com = Common.g_Comm;
            bool result = false;
            // The stopwatch times each request, and the two doubles hold milliseconds taken from
            // Stopwatch.Elapsed.
            Stopwatch sw = new Stopwatch();
            double nTimeAll = 0;
            double nTimePos = 0;

            // The progress range runs from 0 to the count, which is why the loop sets
            // MainProgress.Value to i minus p_nStartIdx rather than to i.
            ProgressSetting(Common.GetResourceStr((int)Common.RESSTRNO.STR_READ_POSDATA), 0, p_nPositionNum);
            DispProgress(true);
            // Narrows the label to end 10 pixels left of btnCancel, which is shown during the
            // loop. The width is widened back to btnCancel's right edge before returning.
            lblProgress.Width = btnCancel.Left - lblProgress.Left - 10;

            // Holding Com for the whole transfer keeps other callers that lock the same object
            // from slipping their commands in between these requests.
            lock (Com)
            {
                // ポート未接続なら接続します
                if (!Common.g_Comm.IsOpen && !Common.g_Comm.PortOpen())
                {
                    DispProgress(false);
                    return result;
                }

                // The cancel button is shown only after the port is open. The loop polls
                // m_evConnectCancel with a zero wait before each request, so a set event stops the
                // transfer between requests without blocking.
                btnCancel.Visible = true;

                // ポジション読込
                for (int i = p_nStartIdx;
                     i < (p_nStartIdx + p_nPositionNum) && !m_evConnectCancel.WaitOne(0, false);
                     i++)
                {
                    MainProgress.Value = i - p_nStartIdx;
                    // Lets pending window messages run between requests so the form stays
                    // responsive while this loop runs.
                    Application.DoEvents();

                    string strRet = "";
                    // Reassigned on every pass, so both request forms start from the standard
                    // timeout.
                    Com.Timeout = Common.D_COMM_TIME_OUT;

                    // Single-record reads are used only for the last fewer-than-ten positions;
                    // while ten or more remain, the else branch reads a block of ten. With start 0
                    // and count 25, i = 20 gives 25 - 20 = 5, which selects this branch.
                    if (p_nStartIdx + p_nPositionNum - i < 10)
                    {
                        sw.Reset();
                        sw.Start();
                        // Positions are addressed 1-based as four hex digits, so index 20 becomes
                        // 0015 and the command is 0RP0015 followed by CR LF.
                        string command = "0RP" + (i + 1).ToString("X4") + "\r\n";

                        // The reply fields parsed below end at offset 53, inside the count of 56
                        // given here.
                        if (!Com.StartSend(command, 56, out strRet))
                        {
                            // All methods here share this failure handling. A coded error passes
                            // the reply to DispErrContents and sets the status label to the error
                            // text, and an unknown code goes to DispUnknownErrContents. Any other
                            // ErrNo shows DispCommErrMsg and closes the port; each method tries
                            // PortOpen whenever IsOpen is false. The break ends the transfer, and
                            // positions already stored stay in p_PosInfo.
                            if (Com.ErrNo == Common.D_COMMERR_COMERRCD)
                            {
                                DispErrContents(strRet);
                                lblStatus.Text = Common.GetResourceStr((int)Common.RESSTRNO.STR_ERR);
                            }
                            else if (Com.ErrNo == Common.D_COMMERR_UNKNOWNCD)
                            {
                                DispUnknownErrContents(strRet);
                            }
                            else
                            {
                                DispCommErrMsg();
                                Com.PortClose();
                            }
                            result = false;
                            break;
                        }
                        else
                        {
                            string strRecieve = strRet;
                            // Indices outside 0 to D_POS_MAX-1 are still requested, but nothing is
                            // stored for them.
                            if (0 <= i && i < Common.D_POS_MAX)
                            {
                                // The comment text for each position read is reset to empty,
                                // because none of the fields parsed from the reply fill it.
                                p_PosInfo.strComment[i] = "";

                                // Each axis takes 11 characters starting at offset 7: 3 hex digits
                                // for nVel, 2 for nAcc, 1 for nWay and 5 for nPulse, so axis 1
                                // starts at 18. p_arrAxisData must hold a DeviceData for every
                                // axis index up to D_MAX_AXIS_NUM-1, and each per-axis array must
                                // reach index i.
                                for (int j = 0; j < Common.D_MAX_AXIS_NUM; j++)
                                {
                                    // Element i of axis j's array is updated in place.
                                    Common.PositionData[] arrPosData = (Common.PositionData[])p_PosInfo.arrPosData[j];
                                    Common.DeviceData axData = (Common.DeviceData)p_arrAxisData[j];

                                    // Convert.ToInt32 with base 16 throws on non-hex text, and
                                    // Substring throws when the reply is shorter than the offset.
                                    // A malformed reply therefore ends the method with an
                                    // exception rather than a false result.
                                    arrPosData[i].nVel = Convert.ToInt32(strRecieve.Substring(7 + j * 11, 3), 16);
                                    arrPosData[i].nAcc = Convert.ToInt32(strRecieve.Substring(10 + j * 11, 2), 16);
                                    arrPosData[i].nWay = Convert.ToInt32(strRecieve.Substring(12 + j * 11, 1), 16);
                                    arrPosData[i].nPulse = Convert.ToInt64(strRecieve.Substring(13 + j * 11, 5), 16);
                                    // dPosition is derived from the raw pulse count through that
                                    // axis's device data, so both fields agree after a read.
                                    arrPosData[i].dPosition = Common.GetPulseToMm(axData, arrPosData[i].nPulse);
                                }

                                // After the axis fields come one hex digit for nH at offset 51 and
                                // two for nOut at offsets 52-53.
                                p_PosInfo.nH[i] = Convert.ToInt32(strRecieve.Substring(51, 1), 16);
                                p_PosInfo.nOut[i] = Convert.ToInt32(strRecieve.Substring(52, 2), 16);
                            }
                        }
                        // Set after each successful request; a later failure or the cancel check
                        // can still turn it back to false.
                        result = true;

                        sw.Stop();
                        nTimePos = sw.Elapsed.TotalMilliseconds;
                        // The remaining-time estimate treats this request's duration as the cost
                        // per position and multiplies it by the end index to get a total; the time
                        // already used is nTimePos times i. Example: 40 ms per request, end index
                        // 25 and i = 20 give 1000 - 800 = 200 ms, and floor(0.2) + 1 = 1 second.
                        nTimeAll = nTimePos * (p_nStartIdx + p_nPositionNum);
                        // The label is rewritten only when the whole-seconds figure is a multiple
                        // of 5, so it changes in 5-second steps. In the 1-second example it is
                        // left as it was.
                        if ((Math.Floor(Math.Floor(nTimeAll - nTimePos * i) / 1000) + 1) % 5 == 0)
                        {
                            lblProgress.Text = Common.GetResourceStr((int)Common.RESSTRNO.STR_READ_POSDATA) +
                            "　　　　　" + Common.GetResourceStr((int)Common.RESSTRNO.STR_REMAIN) + "        " +
                            (Math.Floor(Math.Floor(nTimeAll - nTimePos * i) / 1000) + 1).ToString() +
                            "       " + Common.GetResourceStr((int)Common.RESSTRNO.STR_SECS);
                            // Update repaints the label immediately instead of waiting for the
                            // message loop.
                            lblProgress.Update();
                        }
                    }
                    else
                    {
                        sw.Reset();
                        sw.Start();

                        // A block read sends the 1-based start index in four hex digits followed
                        // by 000A, the hex count of ten records, so i = 10 gives 0RR000B000A. The
                        // count of 483 equals ten 47-character records plus 13 more characters.
                        string command = "0RR" + (i + 1).ToString("X4") + "000A" + "\r\n";
                        if (!Com.StartSend(command, 483, out strRet))
                        {
                            if (Com.ErrNo == Common.D_COMMERR_COMERRCD)
                            {
                                DispErrContents(strRet);
                                lblStatus.Text = Common.GetResourceStr((int)Common.RESSTRNO.STR_ERR);
                            }
                            else if (Com.ErrNo == Common.D_COMMERR_UNKNOWNCD)
                            {
                                DispUnknownErrContents(strRet);
                            }
                            else
                            {
                                DispCommErrMsg();
                                Com.PortClose();
                            }
                            result = false;
                            break;
                        }
                        else
                        {
                            string strRecieve = strRet;
                            // The ten records are stored only when the block's first index lies
                            // within 0 to D_POS_MAX-1.
                            if (0 <= i && i < Common.D_POS_MAX)
                            {
                                // The prefix is 4 characters longer than in the single reply, so
                                // the first axis field sits at 11 instead of 7. Each record spans
                                // 47 characters, from its first axis field to the end of its two
                                // nOut digits (11 to 57), so record 2 starts at 105. i advances
                                // with each record, so record n lands at the block's start plus n.
                                for (int nCnt = 0; nCnt < 10; nCnt++)
                                {
                                    p_PosInfo.strComment[i] = "";

                                    for (int j = 0; j < Common.D_MAX_AXIS_NUM; j++)
                                    {
                                        Common.PositionData[] arrPosData = (Common.PositionData[])p_PosInfo.arrPosData[j];
                                        Common.DeviceData axData = (Common.DeviceData)p_arrAxisData[j];

                                        arrPosData[i].nVel = Convert.ToInt32(strRecieve.Substring(47 * nCnt + 11 + j * 11, 3), 16);
                                        arrPosData[i].nAcc = Convert.ToInt32(strRecieve.Substring(47 * nCnt + 14 + j * 11, 2), 16);
                                        arrPosData[i].nWay = Convert.ToInt32(strRecieve.Substring(47 * nCnt + 16 + j * 11, 1), 16);
                                        arrPosData[i].nPulse = Convert.ToInt64(strRecieve.Substring(47 * nCnt + 17 + j * 11, 5), 16);
                                        arrPosData[i].dPosition = Common.GetPulseToMm(axData, arrPosData[i].nPulse);
                                    }
                                    p_PosInfo.nH[i] = Convert.ToInt32(strRecieve.Substring(47 * nCnt + 55, 1), 16);
                                    p_PosInfo.nOut[i] = Convert.ToInt32(strRecieve.Substring(47 * nCnt + 56, 2), 16);
                                    i++;
                                }
                                // Undoes the final increment so the for loop's own i++ lands on
                                // the first position of the next block. A block starting at 10
                                // leaves i at 19 here, and the next pass starts at 20.
                                i--;
                            }
                        }
                        // Marks success the same way as the single-record branch.
                        result = true;

                        sw.Stop();
                        nTimePos = sw.Elapsed.TotalMilliseconds;
                        // The cost per position is one tenth of the block's duration. Example: a
                        // 400 ms block gives 40 ms, and with end index 1000 the total is 40000 ms.
                        nTimeAll =
                            (p_nStartIdx + p_nPositionNum) * ((nTimePos / 10));
                        // The test subtracts 40·i + 1 while the displayed figure subtracts 40·i.
                        // With i = 19, the test gives floor(40000 - 761) = 39239, and
                        // floor(39.239) + 1 = 40, a multiple of 5. The label then shows
                        // floor(39240/1000) + 1 = 40 seconds.
                        if ((Math.Floor(
                                    Math.Floor(nTimeAll - ((nTimePos / 10) * i + 1)) / 1000) + 1)
                            % 5 == 0)
                        {
                            lblProgress.Text = Common.GetResourceStr((int)Common.RESSTRNO.STR_READ_POSDATA) +
                            "　　　　　" + Common.GetResourceStr((int)Common.RESSTRNO.STR_REMAIN) +

                            (Math.Floor(Math.Floor(nTimeAll - (nTimePos / 10) * i) / 1000) + 1).ToString() +
                            "  " + Common.GetResourceStr((int)Common.RESSTRNO.STR_SECS);
                            lblProgress.Update();
                        }
                    }
                }
                // Hidden before the lock is released. The early return for an unopened port never
                // showed it.
                btnCancel.Visible = false;
            }

            // ClearErrContents runs only on success, so error text from a failed request stays on
            // screen.
            if (result == true)
            {
                ClearErrContents();
            }

            // Checked again after the loop: a set event forces result to false even if every
            // request finished, and the canceled message is shown. Reset then clears the event so
            // the next read does not stop at its first check.
            if (m_evConnectCancel.WaitOne(0, false))
            {
                result = false;
                Common.DispMessage((int)Common.RESSTRNO.STR_DATAREAD_CANCELED);
                m_evConnectCancel.Reset();
            }
            // Widens the label back to btnCancel's right edge, undoing the narrowing made at the
            // start.
            lblProgress.Width = btnCancel.Right - lblProgress.Left;
            DispProgress(false);
            return result;
        }


        //==================================================
        //<<関数>>ポジションデータ書込み
        public bool WritePosData(int p_nStartIdx, int p_nPositionNum,
                                 Common.PositionInfo p_PosInfo, ArrayList p_arrAxisData)
        {
            // Sends positions p_nStartIdx through p_nStartIdx+p_nPositionNum-1 from p_PosInfo to
            // the controller. It uses the same split as ReadPosData (ten records per request, then
            // one) and the same field layout in reverse. This loop has no cancel check. Returns
            // true only when at least one request ran and the last one succeeded.
            CommProc Com = Common.g_Comm;
            bool result = false;

            Stopwatch sw = new Stopwatch();
            double nTimeAll;
            double nTimePos;

            // Progress runs from 0 to the count, matched by MainProgress.Value = i - p_nStartIdx
            // in both branches.
            ProgressSetting(Common.GetResourceStr((int)Common.RESSTRNO.STR_WRITE_POSDATA), 0, p_nPositionNum);
            DispProgress(true);

            lock (Com)
            {
                // ポート未接続なら接続します
                if (!Com.IsOpen && !Com.PortOpen())
                {
                    DispProgress(false);
                    return result;
                }

                // Set once, since nothing in this method changes the timeout between requests.
                Com.Timeout = Common.D_COMM_TIME_OUT;

                for (int i = p_nStartIdx; i < p_nStartIdx + p_nPositionNum; i++)
                {
                    // With fewer than ten positions left, one 0WP record is sent. With start 0 and
                    // count 25, i = 20 through 24 come here after two ten-record blocks.
                    if (p_nStartIdx + p_nPositionNum - i < 10)
                    {
                        sw.Reset();
                        sw.Start();
                        MainProgress.Value = i - p_nStartIdx;

                        // The record starts with the 1-based index in four hex digits.
                        string command = (i + 1).ToString("X4");

                        // Fields per axis follow the order the reader parses them: nVel as X3,
                        // nAcc as X2, nWay as X1 and nPulse as X5. These specifiers pad to a
                        // minimum width but never truncate, so each value must fit its width
                        // (nPulse up to 0xFFFFF) to keep later fields at their fixed offsets.
                        for (int j = 0; j < Common.D_MAX_AXIS_NUM; j++)
                        {
                            Common.PositionData[] arrPosData = (Common.PositionData[])p_PosInfo.arrPosData[j];
                            command = command +
                                      arrPosData[i].nVel.ToString("X3") +
                                      arrPosData[i].nAcc.ToString("X2") +
                                      arrPosData[i].nWay.ToString("X1") +
                                      arrPosData[i].nPulse.ToString("X5");
                        }
                        // nH as one hex digit and nOut as two close the record, matching the
                        // offsets ReadPosData reads back.
                        command = command + p_PosInfo.nH[i].ToString("X1") +
                                            p_PosInfo.nOut[i].ToString("X2");

                        string strRecieve = "";

                        // The count of 9 is used for both write forms, and nothing is parsed from
                        // a successful reply.
                        if (!Com.StartSend("0WP" + command + "\r\n", 9, out strRecieve))
                        {
                            if (Com.ErrNo == Common.D_COMMERR_COMERRCD)
                            {
                                DispErrContents(strRecieve);
                                lblStatus.Text = Common.GetResourceStr((int)Common.RESSTRNO.STR_ERR);
                            }
                            else if (Com.ErrNo == Common.D_COMMERR_UNKNOWNCD)
                            {
                                DispUnknownErrContents(strRecieve);
                            }
                            else
                            {
                                DispCommErrMsg();
                                Com.PortClose();
                            }
                            result = false;
                            break;
                        }


                        // Timing and the remaining-time display mirror ReadPosData's single-record
                        // branch, using the write text.
                        sw.Stop();

                        nTimePos = sw.Elapsed.TotalMilliseconds;
                        nTimeAll = nTimePos * (p_nStartIdx + p_nPositionNum);
                        if ((Math.Floor(Math.Floor(nTimeAll - nTimePos * i) / 1000) + 1) % 5 == 0)
                        {
                            lblProgress.Text = Common.GetResourceStr((int)Common.RESSTRNO.STR_WRITE_POSDATA) +
                            "　　　　　" + Common.GetResourceStr((int)Common.RESSTRNO.STR_REMAIN) +

                            (Math.Floor(Math.Floor(nTimeAll - nTimePos * i) / 1000) + 1).ToString() +
                            "  " + Common.GetResourceStr((int)Common.RESSTRNO.STR_SECS);
                            lblProgress.Update();
                        }
                        // When the estimate falls under 5 whole seconds, the label shows 5 seconds
                        // instead of the computed figure. Example: 40 ms per record, end index 25
                        // and i = 22 give 1000 - 880 = 120 ms, floor(0.12) + 1 = 1, so the text
                        // shows 5.
                        if (Math.Floor(Math.Floor(nTimeAll - nTimePos * i) / 1000) + 1 < 5)
                        {
                            lblProgress.Text = Common.GetResourceStr((int)Common.RESSTRNO.STR_WRITE_POSDATA) +
                            "　　　　　" + Common.GetResourceStr((int)Common.RESSTRNO.STR_REMAIN) +
                            "5  " +
                            Common.GetResourceStr((int)Common.RESSTRNO.STR_SECS);
                            lblProgress.Update();
                        }

                        // Marks success after each record; a later failure breaks out with result
                        // false.
                        result = true;
                    }
                    else
                    {
                        sw.Reset();
                        sw.Start();
                        MainProgress.Value = i - p_nStartIdx;

                        // 以下10件分ずつ通信
                        string command_10byte = (i + 1).ToString("X4") + "000A";

                        // Builds ten consecutive records after the index and 000A count prefix,
                        // advancing i with each one. A block starting at index 10 carries
                        // positions 10 to 19 and leaves i at 20 before the decrement.
                        string command_10bytex;
                        for (int j = 0; j < 10; j++)
                        {
                            command_10bytex = "";
                            for (int k = 0; k < Common.D_MAX_AXIS_NUM; k++)
                            {
                                Common.PositionData[] arrPosData = (Common.PositionData[])p_PosInfo.arrPosData[k];
                                command_10bytex = command_10bytex +
                                                  arrPosData[i].nVel.ToString("X3") +
                                                  arrPosData[i].nAcc.ToString("X2") +
                                                  arrPosData[i].nWay.ToString("X1") +
                                                  arrPosData[i].nPulse.ToString("X5");
                            }

                            command_10bytex = command_10bytex + p_PosInfo.nH[i].ToString("X1") +
                                                                p_PosInfo.nOut[i].ToString("X2");
                            command_10byte += command_10bytex;
                            i++;
                        }
                        // Steps back one so the for loop's i++ starts the next block right after
                        // this one.
                        i--;
                        string strRecieve_10byte = "";

                        // Error handling and break behave the same as for single records.
                        if (!Com.StartSend("0WR" + command_10byte + "\r\n",
                            9, out strRecieve_10byte))
                        {
                            if (Com.ErrNo == Common.D_COMMERR_COMERRCD)
                            {
                                DispErrContents(strRecieve_10byte);
                                lblStatus.Text = Common.GetResourceStr((int)Common.RESSTRNO.STR_ERR);
                            }
                            else if (Com.ErrNo == Common.D_COMMERR_UNKNOWNCD)
                            {
                                DispUnknownErrContents(strRecieve_10byte);
                            }
                            else
                            {
                                DispCommErrMsg();
                                Com.PortClose();
                            }
                            result = false;
                            break;
                        }

                        sw.Stop();
                        // The cost per position is a tenth of the block's duration. The test and
                        // display follow ReadPosData's block branch, without the under-5-seconds
                        // override used for single records.
                        nTimePos = sw.Elapsed.TotalMilliseconds;
                        nTimeAll =
                            (p_nStartIdx + p_nPositionNum) * ((nTimePos / 10));
                        if ((Math.Floor(
                                    Math.Floor(nTimeAll - ((nTimePos / 10) * i + 1)) / 1000) + 1) % 5 == 0)
                        {
                            lblProgress.Text = Common.GetResourceStr((int)Common.RESSTRNO.STR_WRITE_POSDATA) +
                            "　　　　　" + Common.GetResourceStr((int)Common.RESSTRNO.STR_REMAIN) +

                            (Math.Floor(Math.Floor(nTimeAll - (nTimePos / 10) * i) / 1000) + 1).ToString() +
                            "  " + Common.GetResourceStr((int)Common.RESSTRNO.STR_SECS);
                            lblProgress.Update();
                        }

                        // Marks success after each accepted block.
                        result = true;
                    }
                }
            }

            // Error text stays displayed on failure. Unlike ReadPosData, this method changes no
            // label width.
            if (result == true)
            {
                ClearErrContents();
            }
            DispProgress(false);
            return result;
        }

        //==================================================
        //<<関数>>EEPROMへデータ書込み
        public bool WriteEEPROM(int p_nStartIdx, int p_nPositionNum)
        {
            // Asks the controller to store positions p_nStartIdx+1 through
            // p_nStartIdx+p_nPositionNum (1-based) to EEPROM in one 0WA command; for example,
            // start 0 and count 25 give 0WA00010019. It shows no progress bar and does not set the
            // status label on a coded error.
            CommProc Com = Common.g_Comm;
            bool result = false;

            lock (Com)
            {
                // ポート未接続なら接続します
                if (!Com.IsOpen && !Com.PortOpen())
                {
                    return result;
                }

                string strRet = "";
                string command = "0WA" + (p_nStartIdx + 1).ToString("X4") +
                                 (p_nStartIdx + p_nPositionNum).ToString("X4") + "\r\n";

                // The timeout is the standard value plus 300000, far above the other commands
                // here, and the command goes through StartSendAndDoEvent instead of StartSend.
                Com.Timeout = Common.D_COMM_TIME_OUT + 300000;
                if (!Com.StartSendAndDoEvent(command, 13, out strRet))
                {
                    if (Com.ErrNo == Common.D_COMMERR_COMERRCD)
                    {
                        DispErrContents(strRet);
                    }
                    else if (Com.ErrNo == Common.D_COMMERR_UNKNOWNCD)
                    {
                        DispUnknownErrContents(strRet);
                    }
                    else
                    {
                        DispCommErrMsg();
                        Com.PortClose();
                    }
                }
                else
                {
                    result = true;
                }
            }

            if (result == true)
            {
                ClearErrContents();
            }

            return result;
        }

        //==================================================
        //<<関数>>システムパラメータの読み出し
        public bool ReadSystemParam(Common.SystemParameter p_Param)
        {
            // Reads four system parameters with 0RD1 and stores them in p_Param's fields.
            CommProc Com = Common.g_Comm;
            bool result = false;

            lock (Com)
            {
                // ポート未接続なら接続します
                if (!Com.IsOpen && !Com.PortOpen())
                {
                    return result;
                }

                string strRet = "";
                Com.Timeout = Common.D_COMM_TIME_OUT;
                // The fields read below end at offset 19, within the count of 38 given here.
                if (!Com.StartSend("0RD1\r\n", 38, out strRet))
                {
                    if (Com.ErrNo == Common.D_COMMERR_COMERRCD)
                    {
                        DispErrContents(strRet);
                    }
                    else if (Com.ErrNo == Common.D_COMMERR_UNKNOWNCD)
                    {
                        DispUnknownErrContents(strRet);
                    }
                    else
                    {
                        DispCommErrMsg();
                        Com.PortClose();
                    }
                }
                else
                {
                    // Each parameter is two hex digits at offsets 12, 14, 16 and 18. long.TryParse
                    // with HexNumber sets the field to 0 when the characters aren't valid hex, so
                    // a bad field reads as 0 while result still becomes true.
                    long.TryParse(strRet.Substring(12, 2), System.Globalization.NumberStyles.HexNumber,
                        System.Globalization.NumberFormatInfo.CurrentInfo, out p_Param.nSystemParam1);
                    long.TryParse(strRet.Substring(14, 2), System.Globalization.NumberStyles.HexNumber,
                        System.Globalization.NumberFormatInfo.CurrentInfo, out p_Param.nSystemParam2);
                    long.TryParse(strRet.Substring(16, 2), System.Globalization.NumberStyles.HexNumber,
                        System.Globalization.NumberFormatInfo.CurrentInfo, out p_Param.nSystemParam3);
                    long.TryParse(strRet.Substring(18, 2), System.Globalization.NumberStyles.HexNumber,
                        System.Globalization.NumberFormatInfo.CurrentInfo, out p_Param.nSystemParam4);
                    result = true;
                }
            }

            if (result == true)
            {
                ClearErrContents();
            }

            return result;
        }



        //==================================================
        //<<関数>>モード変更
        //==================================================
        public bool ChangeMode(Common.JogMode p_JogMode, Common.IoMode p_IoMode, int p_nAxisNum)
        {
            // Sets the I/O mode and a jog mode for each axis in one 0CM command.
            CommProc Com = Common.g_Comm;
            bool result = false;

            lock (Com)
            {
                // ポート未接続なら接続します
                if (!Com.IsOpen && !Com.PortOpen())
                {
                    return result;
                }

                // The first character is the numeric IoMode value, followed by one character for
                // each of the D_MAX_AXIS_NUM axes.
                string command = ((int)p_IoMode).ToString();

                for (int i = 0; i < Common.D_MAX_AXIS_NUM; i++)
                {
                    // Axes at index p_nAxisNum or above get 0. Used axes get 0 for Disable and the
                    // numeric JogMode value for Enable or DirectTeaching; any other JogMode value
                    // appends nothing for that axis, which shortens the command.
                    if (i < p_nAxisNum)
                    {
                        switch (p_JogMode)
                        {
                            case Common.JogMode.Disable:
                                command = command + "0";
                                break;
                            case Common.JogMode.Enable:
                            case Common.JogMode.DirectTeaching:
                                command = command + ((int)(p_JogMode)).ToString();
                                break;
                        }
                    }
                    else
                    {
                        command = command + "0";
                    }
                }

                string strRet = "";
                command = "0CM" + command + "\r\n";

                Com.Timeout = Common.D_COMM_TIME_OUT;
                // The 100 ms wait happens while Com is held, so no other locked command can go out
                // in that gap.
                System.Threading.Thread.Sleep(100);

                // 10 is the count used for 0CM, the same as in DirectTeach.
                if (!Com.StartSend(command, 10, out strRet))
                {
                    if (Com.ErrNo == Common.D_COMMERR_COMERRCD)
                    {
                        DispErrContents(strRet);
                        lblStatus.Text = Common.GetResourceStr((int)Common.RESSTRNO.STR_ERR);
                    }
                    else if (Com.ErrNo == Common.D_COMMERR_UNKNOWNCD)
                    {
                        DispUnknownErrContents(strRet);
                    }
                    else
                    {
                        DispCommErrMsg();
                        Com.PortClose();
                    }
                }
                else
                {
                    result = true;
                }
            }

            if (result == true)
            {
                ClearErrContents();
            }

            return result;
        }

        //==================================================
        //<<関数>>ダイレクトティーチング
        //==================================================
        public bool DirectTeach(int p_nAxis, bool p_bFlg)
        {
            // Turns direct teaching on or off per axis with a 0CM command whose I/O-mode digit is
            // fixed at 0.
            CommProc Com = Common.g_Comm;
            bool result = false;
            const string CmdHeader = "0CM0";

            lock (Com)
            {
                // ポート未接続なら接続します
                if (!Com.IsOpen && !Com.PortOpen())
                {
                    return result;
                }

                string command = "";

                for (int i = 0; i < Common.D_MAX_AXIS_NUM; i++)
                {
                    // Axis i gets 2 when p_bFlg is true and bit i of p_nAxis is set, otherwise 0.
                    // Example with four axes: p_nAxis = 5 (bits 0 and 2) gives 2020, sent as
                    // 0CM02020, while p_bFlg false gives 0000 whatever the mask.
                    if (p_bFlg && (p_nAxis & (1 << i)) > 0)
                    {
                        command = command + "2";
                    }
                    else
                    {
                        command = command + "0";
                    }
                }

                string strRet = "";

                Com.Timeout = Common.D_COMM_TIME_OUT;
                if (!Com.StartSend(CmdHeader + (command + "\r\n"), 10, out strRet))
                {
                    if (Com.ErrNo == Common.D_COMMERR_COMERRCD)
                    {
                        DispErrContents(strRet);
                        lblStatus.Text = Common.GetResourceStr((int)Common.RESSTRNO.STR_ERR);
                    }
                    else if (Com.ErrNo == Common.D_COMMERR_UNKNOWNCD)
                    {
                        DispUnknownErrContents(strRet);
                    }
                    else
                    {
                        DispCommErrMsg();
                        Com.PortClose();
                    }
                }
                else
                {
                    // ResetCompFalg is set only after the command is accepted, for both enabling
                    // and disabling.
                    ResetCompFalg = true;
                    result = true;
                }
            }

            if (result == true)
            {
                ClearErrContents();
            }

            return result;
        }

        //==================================================
        //<<関数>>JOG時加速度書込み
        //                     [IN] p_nAcc;加速度 0.01-20.00 G
        //==================================================
        public bool WriteJogAcc(int p_nAcc)
        {
            // Sends the jog acceleration in hundredths of G (1 to 2000 for 0.01 to 20.00 G) as 0JA
            // plus hex; for example, 100 (1.00 G) gives 0JA64.
            CommProc Com = Common.g_Comm;
            bool result = false;

            // Out-of-range values return false without opening the port, sending anything or
            // clearing error text.
            if (1 <= p_nAcc && p_nAcc <= 2000)
            {
                lock (Com)
                {
                    // ポート未接続なら接続します
                    if (!Com.IsOpen && !Com.PortOpen())
                    {
                        return result;
                    }

                    string strRet = "";
                    string command = "0JA" + p_nAcc.ToString("X2") + "\r\n";

                    Com.Timeout = Common.D_COMM_TIME_OUT;
                    if (!Com.StartSend(command, 5, out strRet))
                    {
                        if (Com.ErrNo == Common.D_COMMERR_COMERRCD)
                        {
                            DispErrContents(strRet);
                            lblStatus.Text = Common.GetResourceStr((int)Common.RESSTRNO.STR_ERR);
                        }
                        else if (Com.ErrNo == Common.D_COMMERR_UNKNOWNCD)
                        {
                            DispUnknownErrContents(strRet);
                        }
                        else
                        {
                            DispCommErrMsg();
                            Com.PortClose();
                        }
                    }
                    else
                    {
                        result = true;
                    }
                }

                if (result == true)
                {
                    ClearErrContents();
                }
            }

            return result;
        }

        //==================================================
        //<<関数>>移動時加速度書込み
        //                     [IN] p_nVel;移動速度 1-900mm/s
        //                          p_nAcc;加速度 0.10-20.00 G
        //==================================================
        public bool WriteMoveVelAcc(int p_nVel, int p_nAcc)
        {
            // Sends move velocity in mm/s and acceleration as 0CV followed by three hex digits of
            // velocity and two of acceleration.
            CommProc Com = Common.g_Comm;
            bool result = false;

            // Acceleration arrives in hundredths of G (10 to 2000) but is sent in tenths through
            // integer division, so 255 becomes 25. Example: velocity 500 and acceleration 255 give
            // 0CV1F419. Out-of-range input returns false without any communication.
            if (1 <= p_nVel && p_nVel <= 900 &&
                10 <= p_nAcc && p_nAcc <= 2000)
            {
                lock (Com)
                {
                    // ポート未接続なら接続します
                    if (!Com.IsOpen && !Com.PortOpen())
                    {
                        return result;
                    }

                    string strRet = "";
                    string command = "0CV" + p_nVel.ToString("X3") +
                                     (p_nAcc / 10).ToString("X2") + "\r\n";

                    Com.Timeout = Common.D_COMM_TIME_OUT;
                    if (!Com.StartSend(command, 5, out strRet))
                    {
                        if (Com.ErrNo == Common.D_COMMERR_COMERRCD)
                        {
                            DispErrContents(strRet);
                            lblStatus.Text = Common.GetResourceStr((int)Common.RESSTRNO.STR_ERR);
                        }
                        else if (Com.ErrNo == Common.D_COMMERR_UNKNOWNCD)
                        {
                            DispUnknownErrContents(strRet);
                        }
                        else
                        {
                            DispCommErrMsg();
                            Com.PortClose();
                        }
                    }
                    else
                    {
                        result = true;
                    }
                }

                if (result == true)
                {
                    ClearErrContents();
                }
            }

            return result;
        }



        //==================================================
        //<<関数>>原点移動完了チェック
        //==================================================
        public bool CheckOrgComp(int p_nAxisNum, out bool p_bComplete)
        {
            // Queries the homing state with 0RH and sets p_bComplete when the reply shows the
            // first p_nAxisNum axes done. p_bComplete stays false on any failure, and the return
            // value tells only whether the query succeeded.
            CommProc Com = Common.g_Comm;
            bool result = false;
            p_bComplete = false;

            const string CmdHeader = "0RH";
            const string CmdResPonse = "6";



            lock (Com)
            {
                // ポート未接続なら接続します
                if (!Com.IsOpen && !Com.PortOpen())
                {
                    // When the port can't be opened, rdoInput on the active MDI child is checked
                    // before returning. This cast requires that an active child exists and is a
                    // FrmPosition.
                    FrmPosition ChildFrm = (FrmPosition)this.ActiveMdiChild;
                    ChildFrm.rdoInput.Checked = true;
                    return result;
                }

                string strRet = "";

                // MoveToHomeProc repeats this call in its polling loop, and it uses the short
                // timeout like MoveToHome.
                Com.Timeout = Common.D_COMM_TIME_OUT_SHORT;
                if (!Com.StartSend((CmdHeader + "\r\n"), int.Parse(CmdResPonse), out strRet))
                {
                    if (Com.ErrNo == Common.D_COMMERR_COMERRCD)
                    {
                        DispErrContents(strRet);
                        lblStatus.Text = Common.GetResourceStr((int)Common.RESSTRNO.STR_ERR);
                    }
                    else if (Com.ErrNo == Common.D_COMMERR_UNKNOWNCD)
                    {
                        DispUnknownErrContents(strRet);
                    }
                    else
                    {
                        DispCommErrMsg();
                        Com.PortClose();
                    }
                }
                else
                {
                    result = true;
                    // The homing state is the single character at offset 3 of the reply.
                    strRet = strRet.Substring(3, 1);
                    int nState = 0;
                    for (int i = 0; i < p_nAxisNum; i++)
                    {
                        // The mask's decimal text is compared: 2 axes give mask 3 and need 3, and
                        // 3 axes need 7. With 4 axes the mask is 15, whose text can never equal
                        // one character, so the F test is the only way that case completes.
                        nState |= 1 << i;
                    }
                    if (strRet == nState.ToString() || strRet == "F")
                    {
                        p_bComplete = true;
                    }
                    
                }
            }

            if (result == true)
                {
                    ClearErrContents();
                }

                return result;
        }


        //==================================================
        //<<関数>>原点復帰コマンド (JOB とは違う)
        public bool MoveToHomeProc(int p_nAxisNum)
        {
            // Starts homing with MoveToHome, then polls CheckOrgComp every 10 ms until it reports
            // completion. There is no poll limit: it returns true only on completion, and false as
            // soon as the start or any poll fails. Each call takes and releases its own lock, so
            // Com is free during the Sleep between polls.
            bool result = false;
            if (MoveToHome(p_nAxisNum))
            {
                result = true;

                bool bComp = false;
                do
                {
                    if (!CheckOrgComp(p_nAxisNum, out bComp))
                    {
                        result = false;
                        break;
                    }
                    System.Threading.Thread.Sleep(10);
                } while (!bComp);

            }
            return result;
        }


        public bool MoveToHome(int p_nAxisNum)
        {
            // Starts homing for the first p_nAxisNum axes by appending a hex bit mask to 0MP0000:
            // 3 axes give mask 7 and 0MP00007, and 4 axes give 0MP0000F. It uses the short
            // timeout, passes 5 as the count and parses nothing from the reply.
            CommProc Com = Common.g_Comm;
            bool result = false;

            const string CmdHeader = "0MP0000";
            const string CmdResPonse = "5";

            lock (Com)
            {
                // ポート未接続なら接続します
                if (!Com.IsOpen && !Com.PortOpen())
                {
                    return result;
                }

                int nIndicate = 0;
                for (int i = 0; i < p_nAxisNum; i++)
                {
                    nIndicate = nIndicate | (1 << i);
                }

                string strRet = "";
                //コマンド生成
                string command = CmdHeader + nIndicate.ToString("X") + "\r\n";

                Com.Timeout = Common.D_COMM_TIME_OUT_SHORT;

                //コマンド送信
                if (!Com.StartSend(command, int.Parse(CmdResPonse), out strRet))
                    {
                        if (Com.ErrNo == Common.D_COMMERR_COMERRCD)
                        {
                            DispErrContents(strRet);
                            lblStatus.Text = Common.GetResourceStr((int)Common.RESSTRNO.STR_ERR);
                        }
                        else if (Com.ErrNo == Common.D_COMMERR_UNKNOWNCD)
                        {
                            DispUnknownErrContents(strRet);
                        }
                        else
                        {
                            DispCommErrMsg();
                            Com.PortClose();
                        }
                    }
                    else
                    {
                        result = true;
                    }
 
            }

            if (result == true)
            {
                ClearErrContents();
            }

            return result;
        }



        //==================================================
        //<<関数>>ｶﾚﾝﾄﾎﾟｼﾞｼｮﾝﾘｰﾄﾞ
        //==================================================
        public bool ReadCurrentPos(int p_nAxisIdx, out long p_nPulse)
        {
            // Reads the current pulse count of one axis. p_nPulse is 0 on any failure.
            p_nPulse = 0;
            CommProc Com = Common.g_Comm;
            bool result = false;

            const string CmdHeader = "0RC";
            const string CmdResPonse = "11";

            int nIndicate = 0;
            lock (Com)
            {
                // ポート未接続なら接続します
                if (!Com.IsOpen && !Com.PortOpen())
                {
                    return result;
                }

                // Selects only axis p_nAxisIdx, so index 2 gives mask 4 and the command 0RC4. The
                // count of 11 equals the 6 plus 5 per axis that the array overload uses for one
                // axis.
                nIndicate = 1 << p_nAxisIdx;
                string strRet = "";
                string command = CmdHeader + nIndicate.ToString("X") + "\r\n";

                Com.Timeout = Common.D_COMM_TIME_OUT;
                // The D_COMM_DELAY pause is taken while Com is held.
                System.Threading.Thread.Sleep(Common.D_COMM_DELAY);
                if (!Com.StartSend(command, int.Parse(CmdResPonse), out strRet))
                {
                    if (Com.ErrNo == Common.D_COMMERR_COMERRCD)
                    {
                        DispErrContents(strRet);
                        lblStatus.Text = Common.GetResourceStr((int)Common.RESSTRNO.STR_ERR);
                    }
                    else if (Com.ErrNo == Common.D_COMMERR_UNKNOWNCD)
                    {
                        DispUnknownErrContents(strRet);
                    }
                    else
                    {
                        DispCommErrMsg();
                        Com.PortClose();
                    }
                }
                else
                {
                    // The pulse is five hex digits at offset 4, and TryParse leaves 0 for non-hex
                    // text.
                    result = true;
                    //ｶﾚﾝﾄﾎﾟｼﾞｼｮﾝ ﾊﾟﾙｽ ﾃﾞｰﾀ ｾｯﾄ
                    long.TryParse(strRet.Substring(4, 5), System.Globalization.NumberStyles.HexNumber,
                        System.Globalization.NumberFormatInfo.CurrentInfo, out p_nPulse);
                    // Values at or above D_PALSE_MAX are replaced with 0.
                    if (p_nPulse >= Common.D_PALSE_MAX)
                    {
                        p_nPulse = 0;
                    }
                }
            }

            if (result == true)
            {
                ClearErrContents();
            }

            return result;
        }



        //==================================================
        //<<関数>>ｶﾚﾝﾄﾎﾟｼﾞｼｮﾝﾘｰﾄﾞ
        //==================================================
        public bool ReadCurrentPos(int p_nAxisNum, long[] p_nPulse)
        {
            // Reads pulse counts for the first p_nAxisNum axes in one 0RC request and fills
            // p_nPulse in axis order.
            CommProc Com = Common.g_Comm;
            bool result = false;

            const string CmdHeader = "0RC";
            const string CmdResPonse = "6";

            int nIndicate = 0;
            lock (Com)
            {
                // ポート未接続なら接続します
                if (!Com.IsOpen && !Com.PortOpen())
                {
                    return result;
                }

                // Builds a mask of the low p_nAxisNum bits; for example, 3 axes give 7 and the
                // command 0RC7.
                for (int i = 0; i < p_nAxisNum; i++)
                {
                    nIndicate = nIndicate | (1 << i);
                }

                string strRet = "";
                string command = CmdHeader + nIndicate.ToString("X") + "\r\n";

                Com.Timeout = Common.D_COMM_TIME_OUT;
                System.Threading.Thread.Sleep(Common.D_COMM_DELAY);

                // The count grows by 5 per axis to match the 5-digit fields, so 3 axes give 21.
                if (!Com.StartSend(command, int.Parse(CmdResPonse) + (p_nAxisNum * 5), out strRet))
                {
                    if (Com.ErrNo == Common.D_COMMERR_COMERRCD)
                    {
                        DispErrContents(strRet);
                        lblStatus.Text = Common.GetResourceStr((int)Common.RESSTRNO.STR_ERR);
                    }
                    else if (Com.ErrNo == Common.D_COMMERR_UNKNOWNCD)
                    {
                        DispUnknownErrContents(strRet);
                    }
                    else
                    {
                        DispCommErrMsg();
                        Com.PortClose();
                    }
                }
                else
                {
                    result = true;
                    //ｶﾚﾝﾄﾎﾟｼﾞｼｮﾝ ﾊﾟﾙｽ ﾃﾞｰﾀ ｾｯﾄ
                    for (int nCnt = 0; nCnt < p_nAxisNum; nCnt++)
                    {
                        // Axis n's field is five hex digits at offset 4 + 5n, so axis 2 starts at
                        // 14. Axes beyond p_nPulse's length are parsed but dropped, and values at
                        // or above D_PALSE_MAX are stored as 0.
                        long nSetVal = 0;
                        long.TryParse(strRet.Substring(4 + (nCnt * 5), 5),
                            System.Globalization.NumberStyles.HexNumber,
                            System.Globalization.NumberFormatInfo.CurrentInfo, out nSetVal);

                        if (nCnt < p_nPulse.Length)
                        {
                            if (nSetVal >= Common.D_PALSE_MAX)
                            {
                                nSetVal = 0;
                            }
                            p_nPulse[nCnt] = nSetVal;
                        }
                    }
                }
            }

            if (result == true)
            {
                ClearErrContents();
            }

            return result;
        }

        //==================================================
        //<<関数>>ｶﾚﾝﾄﾎﾟｼﾞｼｮﾝﾘｰﾄﾞ
        //==================================================
        public bool ReadCurrentPosRpt(int p_nAxisNum, long[] p_nPulse)
        {
            // Sends the same request and parses the same way as the array ReadCurrentPos overload,
            // but with a fixed timeout of 300 and retries. It skips the D_PALSE_MAX check, so
            // parsed values are stored as they are.
            CommProc Com = Common.g_Comm;
            bool result = false;

            const string CmdHeader = "0RC";
            const string CmdResPonse = "6";

            int nIndicate = 0;
            lock (Com)
            {
                // ポート未接続なら接続します
                if (!Com.IsOpen && !Com.PortOpen())
                {
                    return result;
                }

                for (int i = 0; i < p_nAxisNum; i++)
                {
                    nIndicate = nIndicate | (1 << i);
                }

                string strRet = "";
                string command = CmdHeader + nIndicate.ToString("X") + "\r\n";

                Com.Timeout = 300;
                bool SendOK = false;
                // Makes up to D_CMD_SEND_RPTCNT attempts, each after the D_COMM_DELAY pause and a
                // BufferClear, and stops at the first success.
                for (int i = 0; (!SendOK) && (i < Common.D_CMD_SEND_RPTCNT); i++)
                {
                    System.Threading.Thread.Sleep(Common.D_COMM_DELAY);
                    Com.BufferClear();

                    SendOK = Com.StartSend(command, int.Parse(CmdResPonse) + (p_nAxisNum * 5), out strRet);
                }
                // Only the last attempt's ErrNo is reported; earlier failed attempts show nothing.
                if (!SendOK)
                {
                    if (Com.ErrNo == Common.D_COMMERR_COMERRCD)
                    {
                        DispErrContents(strRet);
                        lblStatus.Text = Common.GetResourceStr((int)Common.RESSTRNO.STR_ERR);
                    }
                    else if (Com.ErrNo == Common.D_COMMERR_UNKNOWNCD)
                    {
                        DispUnknownErrContents(strRet);
                    }
                    else
                    {
                        DispCommErrMsg();
                        Com.PortClose();
                    }
                }
                else
                {
                    result = true;
                    //ｶﾚﾝﾄﾎﾟｼﾞｼｮﾝ ﾊﾟﾙｽ ﾃﾞｰﾀ ｾｯﾄ
                    for (int i = 0; i < p_nAxisNum; i++)
                    {
                        long nSetVal = 0;
                        long.TryParse(strRet.Substring(4 + (i * 5), 5),
                            System.Globalization.NumberStyles.HexNumber,
                            System.Globalization.NumberFormatInfo.CurrentInfo, out nSetVal);

                        if (i < p_nPulse.Length)
                        {
                            p_nPulse[i] = nSetVal;
                        }
                    }
                }
            }

            if (result == true)
            {
                ClearErrContents();
            }

            return result;
        }
    }
}
