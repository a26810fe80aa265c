/*
 * Reads and writes digital I/O, flags and variables on the board over the serial link, and sends
 * it motion and stop commands. Each command method locks the shared Common.g_Comm and reopens the
 * port if it is closed. It then builds an ASCII command of "0", a two-letter code, hex or decimal
 * fields and CR LF, and passes it to StartSend, which returns the reply through an out string.
 * ErrNo routes failures to one of three display paths, and success clears the error display after
 * the lock is released. The Rpt variants retry up to Common.D_CMD_SEND_RPTCNT times. CheckPortNo
 * only maps a requested COM number to one that exists.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace XA_PB4
{
    public partial class FrmMain : Form
    {
        // 입력신호 on/off를 체크 하기 위한 함수
        public bool ReadInputData(bool[] p_bInputData)
        {
            bool result = false;

            // The length must match exactly: 7 reply characters times 4 bits each gives 28 flags,
            // so any other size returns false before the port is touched.
            if (p_bInputData.Length != 28)
            {
                return result;
            }

            // Locking the shared g_Comm object serializes this command with every other method
            // here, so one thread's send cannot be interleaved with another command's reply.
            lock (Common.g_Comm)
            {
                string strRcv;
                int i;
                byte byteData;
                int k, j;
                // PortOpen is called only when the port is closed, because of the short-circuit
                // &&. If reopening fails the method returns false without showing any error and
                // without clearing the display.
                if (Common.g_Comm.IsOpen == false && Common.g_Comm.PortOpen() == false)
                {
                    return result;
                }

                strRcv = "";

                // The timeout is set before every send because the Rpt, write and motion methods
                // leave other values (300 or the short timeout) on the shared object.
                Common.g_Comm.Timeout = Common.D_COMM_TIME_OUT;

                // strRcv is an out parameter, so StartSend always assigns it; the failure branches
                // below hand that text to the display methods.
                if (Common.g_Comm.StartSend("0RY\r\n", 12, out strRcv) == false)
                {
                    // ErrNo picks the path: a device error code shows the reply's contents and
                    // sets the status label to resource string 415, and an unknown code shows the
                    // raw reply. Anything else gets the generic comm message and a PortClose, so
                    // the next call goes through PortOpen again.
                    if (Common.g_Comm.ErrNo == Common.D_COMMERR_COMERRCD)
                    {
                        this.DispErrContents(strRcv);
                        lblStatus.Text = Common.GetResourceStr(415);
                    }
                    else if (Common.g_Comm.ErrNo == Common.D_COMMERR_UNKNOWNCD)
                    {
                        this.DispUnknownErrContents(strRcv);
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
                    // Each reply character from index 3 onward holds four inputs as one hex digit.
                    // For i = 2 the character at index 5 fills slots 8 to 11; if it is 'C' (binary
                    // 1100), slots 8 and 9 become true and 10 and 11 false, because bit 3 is
                    // written first.
                    for (i = 0; i < 7; i++)
                    {
                        byteData = 0;
                        // A non-hex character makes TryParse leave byteData at 0, so those four
                        // inputs read false instead of failing. A reply shorter than 10 characters
                        // would instead throw from Substring while the lock is held.
                        byte.TryParse(strRcv.Substring(3 + i, 1), System.Globalization.NumberStyles.HexNumber, null, out byteData);
                        k = 0;
                        for (j = 3; j >= 0; j--)
                        {
                            // Shift binds tighter than &, so this is byteData & (1 << j), the same
                            // test the Rpt variant writes with parentheses.
                            p_bInputData[i * 4 + k] = (byteData & 1 << j) > 0 ? true : false;
                            k++;
                        }
                    }
                }
            }

            // ClearErrContents runs after the lock has been released, so this UI update does not
            // hold g_Comm.
            if (result == true)
            {
                this.ClearErrContents();
            }

            return result;
        }

        /// <summary>
        /// Same 28-input read as ReadInputData, but tolerant of transient failures: it retries the
        /// send and shows an error only once every attempt has failed.
        /// </summary>
        public bool ReadInputDataRpt(bool[] p_bInputData)
        {
            bool result = false;

            if (p_bInputData.Length != 28)
            {
                return result;
            }

            lock (Common.g_Comm)
            {
                string strRcv;
                bool cmdSending;
                int nRCnt, i;
                byte byteData;
                int k, j;
                if (Common.g_Comm.IsOpen == false && Common.g_Comm.PortOpen() == false)
                {
                    return result;
                }

                strRcv = "";

                // A fixed 300 per attempt replaces D_COMM_TIME_OUT, so the worst case before
                // giving up is roughly D_CMD_SEND_RPTCNT times (D_COMM_DELAY plus 300).
                Common.g_Comm.Timeout = 300;

                cmdSending = false;
                // The loop ends on the first successful send or after D_CMD_SEND_RPTCNT attempts.
                // With a count of 3, a failure followed by a success runs two attempts and leaves
                // cmdSending true.
                for (nRCnt = 0; !(cmdSending || nRCnt >= Common.D_CMD_SEND_RPTCNT); nRCnt++)
                {
                    // Each attempt waits D_COMM_DELAY and clears the buffer, so leftover bytes
                    // from a timed-out attempt are not read as this attempt's reply.
                    System.Threading.Thread.Sleep(Common.D_COMM_DELAY);
                    Common.g_Comm.BufferClear();
                    cmdSending = Common.g_Comm.StartSend("0RY\r\n", 12, out strRcv);
                }

                // Only the last attempt's ErrNo and reply decide which error is shown, and the
                // display and any PortClose run once, after the loop.
                if (cmdSending == false)
                {
                    if (Common.g_Comm.ErrNo == Common.D_COMMERR_COMERRCD)
                    {
                        this.DispErrContents(strRcv);
                        lblStatus.Text = Common.GetResourceStr(415);
                    }
                    else if (Common.g_Comm.ErrNo == Common.D_COMMERR_UNKNOWNCD)
                    {
                        this.DispUnknownErrContents(strRcv);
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
                    for (i = 0; i < 7; i++)
                    {
                        byteData = 0;
                        byte.TryParse(strRcv.Substring(3 + i, 1), System.Globalization.NumberStyles.HexNumber, null, out byteData);
                        k = 0;
                        for (j = 3; j >= 0; j--)
                        {
                            p_bInputData[i * 4 + k] = (byteData & (1 << j)) > 0 ? true : false;
                            k++;
                        }
                    }
                }
            }

            if (result == true)
            {
                this.ClearErrContents();
            }

            return result;
        }

        // 출력신호 on/off를 체크 하기 위한 함수
        public bool ReadOutputData(bool[] p_bOutputData)
        {
            bool result = false;

            // 20 is 5 characters times 4 bits. The write methods use the same size and layout, so
            // a read result can be changed and passed straight to WriteOutputData.
            if (p_bOutputData.Length != 20)
            {
                return result;
            }

            lock (Common.g_Comm)
            {
                string strRcv;
                int i;
                byte byteData;
                int k, j;
                if (Common.g_Comm.IsOpen == false && Common.g_Comm.PortOpen() == false)
                {
                    return result;
                }

                strRcv = "";

                Common.g_Comm.Timeout = Common.D_COMM_TIME_OUT;

                if (Common.g_Comm.StartSend("0RB\r\n", 10, out strRcv) == false)
                {
                    if (Common.g_Comm.ErrNo == Common.D_COMMERR_COMERRCD)
                    {
                        this.DispErrContents(strRcv);
                        lblStatus.Text = Common.GetResourceStr(415);
                    }
                    else if (Common.g_Comm.ErrNo == Common.D_COMMERR_UNKNOWNCD)
                    {
                        this.DispUnknownErrContents(strRcv);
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
                    // If reply characters 3 to 7 are "80001", output 0 ('8' is 1000) and output 19
                    // (the last bit of '1') are on and all others off. A reply shorter than 8
                    // characters would make Substring throw.
                    for (i = 0; i < 5; i++)
                    {
                        byteData = 0;
                        byte.TryParse(strRcv.Substring(3 + i, 1), System.Globalization.NumberStyles.HexNumber, null, out byteData);
                        k = 0;
                        for (j = 3; j >= 0; j--)
                        {
                            p_bOutputData[i * 4 + k] = (byteData & 1 << j) > 0 ? true : false;
                            k++;
                        }
                    }
                }
            }

            if (result == true)
            {
                this.ClearErrContents();
            }
            return result;
        }

        /// <summary>
        /// Retrying form of ReadOutputData, with the same loop, 300 timeout and buffer clearing as
        /// ReadInputDataRpt.
        /// </summary>
        public bool ReadOutputDataRpt(bool[] p_bOutputData)
        {
            bool result = false;

            if (p_bOutputData.Length != 20)
            {
                return result;
            }

            lock (Common.g_Comm)
            {
                string strRcv;
                bool cmdSending;
                int nRCnt, i;
                byte byteData;
                int k, j;
                if (Common.g_Comm.IsOpen == false && Common.g_Comm.PortOpen() == false)
                {
                    return result;
                }

                strRcv = "";
                Common.g_Comm.Timeout = 300;

                cmdSending = false;
                // The attempts stop as soon as one send succeeds, and the decoding below then uses
                // that attempt's reply.
                for (nRCnt = 0; !(cmdSending || nRCnt >= Common.D_CMD_SEND_RPTCNT); nRCnt++)
                {
                    System.Threading.Thread.Sleep(Common.D_COMM_DELAY);
                    Common.g_Comm.BufferClear();
                    cmdSending = Common.g_Comm.StartSend("0RB\r\n", 10, out strRcv);
                }

                if (cmdSending == false)
                {
                    if (Common.g_Comm.ErrNo == Common.D_COMMERR_COMERRCD)
                    {
                        this.DispErrContents(strRcv);
                        lblStatus.Text = Common.GetResourceStr(415);
                    }
                    else if (Common.g_Comm.ErrNo == Common.D_COMMERR_UNKNOWNCD)
                    {
                        this.DispUnknownErrContents(strRcv);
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
                    for (i = 0; i < 5; i++)
                    {
                        byteData = 0;
                        byte.TryParse(strRcv.Substring(3 + i, 1), System.Globalization.NumberStyles.HexNumber, null, out byteData);
                        k = 0;
                        for (j = 3; j >= 0; j--)
                        {
                            p_bOutputData[i * 4 + k] = (byteData & (1 << j)) > 0 ? true : false;
                            k++;
                        }
                    }
                }
            }

            if (result == true)
            {
                this.ClearErrContents();
            }

            return result;
        }

        // 출력신호 on/off를 할당하기 위한 함수
        public bool WriteOutputData(bool[] p_bOutputData)
        {
            bool result = false;

            if (p_bOutputData.Length != 20)
            {
                return result;
            }

            lock (Common.g_Comm)
            {
                string strRcv, strSend;
                int i;
                byte byteData;
                int k, j;
                if (Common.g_Comm.IsOpen == false && Common.g_Comm.PortOpen() == false)
                {
                    return result;
                }

                strRcv = "";
                strSend = "0WB";
                // Slot i*4+k maps to bit 3-k of digit i. If slots 4 to 7 are false, true, true,
                // false, digit 1 is 4+2 = 6.
                for (i = 0; i < 5; i++)
                {
                    byteData = 0;
                    k = 0;
                    for (j = 3; j >= 0; j--)
                    {
                        if (p_bOutputData[i * 4 + k])
                        {
                            // Each bit is added at most once per digit, so byteData stays between
                            // 0 and 15 and ToString("X") yields exactly one character, keeping the
                            // command at 10 characters: "0WB", five digits and CR LF.
                            byteData += (byte)(1 << j);
                        }
                        k++;
                    }
                    strSend += byteData.ToString("X");
                }
                strSend += "\r\n";

                // Writes and motion commands use the short timeout rather than D_COMM_TIME_OUT.
                Common.g_Comm.Timeout = Common.D_COMM_TIME_OUT_SHORT;

                if (Common.g_Comm.StartSend(strSend, 5, out strRcv) == false)
                {
                    if (Common.g_Comm.ErrNo == Common.D_COMMERR_COMERRCD)
                    {
                        this.DispErrContents(strRcv);
                        lblStatus.Text = Common.GetResourceStr(415);
                    }
                    else if (Common.g_Comm.ErrNo == Common.D_COMMERR_UNKNOWNCD)
                    {
                        this.DispUnknownErrContents(strRcv);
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

            if (result == true)
            {
                this.ClearErrContents();
            }

            return result;
        }

        /// <summary>
        /// Builds the same "0WB" command as WriteOutputData, then retries sending it up to
        /// D_CMD_SEND_RPTCNT times.
        /// </summary>
        public bool WriteOutputDataRpt(bool[] p_bOutputData)
        {
            bool result = false;

            if (p_bOutputData.Length != 20)
            {
                return result;
            }

            lock (Common.g_Comm)
            {
                string strRcv, strSend;
                int i;
                byte byteData;
                int k, j;
                bool cmdSending;
                int nRCnt;
                if (Common.g_Comm.IsOpen == false && Common.g_Comm.PortOpen() == false)
                {
                    return result;
                }

                strRcv = "";
                strSend = "0WB";
                for (i = 0; i < 5; i++)
                {
                    byteData = 0;
                    k = 0;
                    for (j = 3; j >= 0; j--)
                    {
                        if (p_bOutputData[i * 4 + k])
                        {
                            byteData += (byte)(1 << j);
                        }
                        k++;
                    }
                    strSend += byteData.ToString("X");
                }
                strSend += "\r\n";

                Common.g_Comm.Timeout = 300;

                cmdSending = false;
                // Unlike the other Rpt loops there is no Sleep here, so retries follow each other
                // with only a buffer clear between them.
                for (nRCnt = 0; !(cmdSending || nRCnt >= Common.D_CMD_SEND_RPTCNT); nRCnt++)
                {
                    Common.g_Comm.BufferClear();
                    cmdSending = Common.g_Comm.StartSend(strSend, 5, out strRcv);
                }

                if (cmdSending == false)
                {
                    if (Common.g_Comm.ErrNo == Common.D_COMMERR_COMERRCD)
                    {
                        this.DispErrContents(strRcv);
                        lblStatus.Text = Common.GetResourceStr(415);
                    }
                    else if (Common.g_Comm.ErrNo == Common.D_COMMERR_UNKNOWNCD)
                    {
                        this.DispUnknownErrContents(strRcv);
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

            if (result == true)
            {
                this.ClearErrContents();
            }
            return result;
        }

        // Flag 값을 읽어 오기 위한 함수
        public bool ReadFlgData(Common.FlgVariableData p_Data)
        {
            bool result = false;

            lock (Common.g_Comm)
            {
                string strRcv, strSend;

                if (Common.g_Comm.IsOpen == false && Common.g_Comm.PortOpen() == false)
                {
                    return result;
                }

                strRcv = "";
                // X2 pads to at least two hex digits, so nPrgNo 5 and nItemNo 12 give "0FR050C".
                // Values above 255 widen the field, because X2 sets only a minimum width.
                strSend = "0FR" + p_Data.nPrgNo.ToString("X2") + p_Data.nItemNo.ToString("X2") + "\r\n";

                Common.g_Comm.Timeout = Common.D_COMM_TIME_OUT;

                if (Common.g_Comm.StartSend(strSend, 10, out strRcv) == false)
                {
                    if (Common.g_Comm.ErrNo == Common.D_COMMERR_COMERRCD)
                    {
                        this.DispErrContents(strRcv);
                        lblStatus.Text = Common.GetResourceStr(415);
                    }
                    else if (Common.g_Comm.ErrNo == Common.D_COMMERR_UNKNOWNCD)
                    {
                        this.DispUnknownErrContents(strRcv);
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
                    // Only the character at index 7 is taken, so nValue ends between 0 and 15. A
                    // non-hex character sets it to 0, because TryParse writes its out value even
                    // on failure.
                    long.TryParse(strRcv.Substring(7, 1), System.Globalization.NumberStyles.HexNumber, null, out p_Data.nValue);
                }
            }

            if (result == true)
            {
                this.ClearErrContents();
            }

            return result;
        }

        /// <summary>
        /// Retrying form of ReadFlgData that sends the same "0FR" command and parses the same
        /// character.
        /// </summary>
        public bool ReadFlgDataRpt(Common.FlgVariableData p_Data)
        {
            bool result = false;

            lock (Common.g_Comm)
            {
                string strRcv, strSend;
                bool cmdSending;
                int nRCnt;

                if (Common.g_Comm.IsOpen == false && Common.g_Comm.PortOpen() == false)
                {
                    return result;
                }

                strRcv = "";
                strSend = "0FR" + p_Data.nPrgNo.ToString("X2") + p_Data.nItemNo.ToString("X2") + "\r\n";

                Common.g_Comm.Timeout = 300;

                cmdSending = false;
                // Each retry waits D_COMM_DELAY and clears the buffer before resending the
                // unchanged strSend.
                for (nRCnt = 0; !(cmdSending || nRCnt >= Common.D_CMD_SEND_RPTCNT); nRCnt++)
                {
                    System.Threading.Thread.Sleep(Common.D_COMM_DELAY);
                    Common.g_Comm.BufferClear();
                    cmdSending = Common.g_Comm.StartSend(strSend, 10, out strRcv);
                }

                if (cmdSending == false)
                {
                    if (Common.g_Comm.ErrNo == Common.D_COMMERR_COMERRCD)
                    {
                        this.DispErrContents(strRcv);
                        lblStatus.Text = Common.GetResourceStr(415);
                    }
                    else if (Common.g_Comm.ErrNo == Common.D_COMMERR_UNKNOWNCD)
                    {
                        this.DispUnknownErrContents(strRcv);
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
                    long.TryParse(strRcv.Substring(7, 1), System.Globalization.NumberStyles.HexNumber, null, out p_Data.nValue);
                }
            }

            if (result == true)
            {
                this.ClearErrContents();
            }

            return result;
        }

        // Flag 값을 읽어 오기 위한 함수(모든 Item 읽기)
        public bool ReadFlgData(Common.FlgVariableData p_Data, bool b)
        {
            bool result = false;

            lock (Common.g_Comm)
            {
                string strRcv, strSend;

                if (Common.g_Comm.IsOpen == false && Common.g_Comm.PortOpen() == false)
                {
                    return result;
                }

                strRcv = "";
                // No item number is sent: program 3 gives "0FL03" plus CR LF.
                strSend = "0FL" + p_Data.nPrgNo.ToString("X2") + "\r\n";

                Common.g_Comm.Timeout = Common.D_COMM_TIME_OUT;

                if (Common.g_Comm.StartSend(strSend, 32, out strRcv) == false)
                {
                    if (Common.g_Comm.ErrNo == Common.D_COMMERR_COMERRCD)
                    {
                        this.DispErrContents(strRcv);
                        lblStatus.Text = Common.GetResourceStr(415);
                    }
                    else if (Common.g_Comm.ErrNo == Common.D_COMMERR_UNKNOWNCD)
                    {
                        this.DispUnknownErrContents(strRcv);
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
                    long.TryParse(strRcv.Substring(7, 1), System.Globalization.NumberStyles.HexNumber, null, out p_Data.nValue);
                }
            }
            if (result == true)
            {
                this.ClearErrContents();

            }
            return result;
        }

        // 변수 값을 읽어 오기 위한 함수.
        public bool ReadVariableData(Common.FlgVariableData p_Data)
        {
            bool result = false;

            lock (Common.g_Comm)
            {
                string strRcv, strSend;

                if (Common.g_Comm.IsOpen == false && Common.g_Comm.PortOpen() == false)
                {
                    return result;
                }

                strRcv = "";
                // Addressing matches the flag read: nPrgNo 1 and nItemNo 31 give "0HR011F".
                strSend = "0HR" + p_Data.nPrgNo.ToString("X2") + p_Data.nItemNo.ToString("X2") + "\r\n";

                Common.g_Comm.Timeout = Common.D_COMM_TIME_OUT;

                if (Common.g_Comm.StartSend(strSend, 17, out strRcv) == false)
                {
                    if (Common.g_Comm.ErrNo == Common.D_COMMERR_COMERRCD)
                    {
                        this.DispErrContents(strRcv);
                        lblStatus.Text = Common.GetResourceStr(415);
                    }
                    else if (Common.g_Comm.ErrNo == Common.D_COMMERR_UNKNOWNCD)
                    {
                        this.DispUnknownErrContents(strRcv);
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
                    // Like ReadVariableDataRpt and the position reads, the unsigned value is
                    // folded back into a signed 32-bit value.
                    long.TryParse(strRcv.Substring(7, 8), System.Globalization.NumberStyles.HexNumber, null, out p_Data.nValue);
                    // Eight hex digits parse to 0 through 4294967295 in the long. "FFFFFF9C" is
                    // 4294967196, which is above 2147483647, so subtracting 2^32 gives -100, while
                    // "00000064" stays 100.
                    if (p_Data.nValue > 2147483647)
                    {
                        p_Data.nValue = p_Data.nValue - 4294967296;
                    }
                }
            }

            if (result == true)
            {
                this.ClearErrContents();
            }
            return result;
        }

        /// <summary>
        /// Retrying form of ReadVariableData; the command, reply offset and sign handling are
        /// identical.
        /// </summary>
        public bool ReadVariableDataRpt(Common.FlgVariableData p_Data)
        {
            bool result = false;

            lock (Common.g_Comm)
            {
                string strRcv, strSend;
                bool cmdSending;
                int nRCnt;

                if (Common.g_Comm.IsOpen == false && Common.g_Comm.PortOpen() == false)
                {
                    return result;
                }

                strRcv = "";
                strSend = "0HR" + p_Data.nPrgNo.ToString("X2") + p_Data.nItemNo.ToString("X2") + "\r\n";

                Common.g_Comm.Timeout = 300;

                cmdSending = false;
                for (nRCnt = 0; !(cmdSending || nRCnt >= Common.D_CMD_SEND_RPTCNT); nRCnt++)
                {
                    System.Threading.Thread.Sleep(Common.D_COMM_DELAY);
                    Common.g_Comm.BufferClear();
                    cmdSending = Common.g_Comm.StartSend(strSend, 17, out strRcv);
                }

                if (cmdSending == false)
                {
                    if (Common.g_Comm.ErrNo == Common.D_COMMERR_COMERRCD)
                    {
                        this.DispErrContents(strRcv);
                        lblStatus.Text = Common.GetResourceStr(415);
                    }
                    else if (Common.g_Comm.ErrNo == Common.D_COMMERR_UNKNOWNCD)
                    {
                        this.DispUnknownErrContents(strRcv);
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
                    // If the eight characters are not all hex, TryParse sets nValue to 0 and the
                    // sign check leaves it at 0.
                    long.TryParse(strRcv.Substring(7, 8), System.Globalization.NumberStyles.HexNumber, null, out p_Data.nValue);
                    if (p_Data.nValue > 2147483647)
                    {
                        p_Data.nValue = p_Data.nValue - 4294967296;
                    }
                }
            }

            if (result == true)
            {
                this.ClearErrContents();
            }
            return result;
        }

        /// <summary>
        /// Reads a position value with "0HP" and folds it to signed the same way as
        /// ReadVariableData, but the item field and the reply offset differ.
        /// </summary>
        public bool ReadPosVariableData(Common.FlgVariableData p_Data)
        {
            bool result = false;

            lock (Common.g_Comm)
            {
                string strRcv, strSend;

                if (Common.g_Comm.IsOpen == false && Common.g_Comm.PortOpen() == false)
                {
                    return result;
                }

                strRcv = "";
                // The item number uses plain "X", so items 0 to 15 take one hex digit: program 2,
                // item 3 gives "0HP023". Items of 16 or more take two digits and change the
                // command length.
                strSend = "0HP" + p_Data.nPrgNo.ToString("X2") + p_Data.nItemNo.ToString("X") + "\r\n";

                Common.g_Comm.Timeout = Common.D_COMM_TIME_OUT;

                if (Common.g_Comm.StartSend(strSend, 16, out strRcv) == false)
                {
                    if (Common.g_Comm.ErrNo == Common.D_COMMERR_COMERRCD)
                    {
                        this.DispErrContents(strRcv);
                        lblStatus.Text = Common.GetResourceStr(415);
                    }
                    else if (Common.g_Comm.ErrNo == Common.D_COMMERR_UNKNOWNCD)
                    {
                        this.DispUnknownErrContents(strRcv);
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
                    // The eight digits are taken from index 6 here, not index 7 as in the "0HR"
                    // reply; the same folding to a signed value follows.
                    long.TryParse(strRcv.Substring(6, 8), System.Globalization.NumberStyles.HexNumber, null, out p_Data.nValue);
                    if (p_Data.nValue > 2147483647)
                    {
                        p_Data.nValue = p_Data.nValue - 4294967296;
                    }
                }
            }

            if (result == true)
            {
                this.ClearErrContents();
            }

            return result;
        }

        /// <summary>
        /// Retrying form of ReadPosVariableData with the same command, offset and folding.
        /// </summary>
        public bool ReadPosVariableDataRpt(Common.FlgVariableData p_Data)
        {
            bool result = false;

            lock (Common.g_Comm)
            {
                string strRcv, strSend;
                bool cmdSending;
                int nRCnt;

                if (Common.g_Comm.IsOpen == false && Common.g_Comm.PortOpen() == false)
                {
                    return result;
                }

                strRcv = "";
                strSend = "0HP" + p_Data.nPrgNo.ToString("X2") + p_Data.nItemNo.ToString("X") + "\r\n";

                Common.g_Comm.Timeout = 300;

                cmdSending = false;
                for (nRCnt = 0; !(cmdSending || nRCnt >= Common.D_CMD_SEND_RPTCNT); nRCnt++)
                {
                    System.Threading.Thread.Sleep(Common.D_COMM_DELAY);
                    Common.g_Comm.BufferClear();
                    cmdSending = Common.g_Comm.StartSend(strSend, 16, out strRcv);
                }

                if (cmdSending == false)
                {
                    if (Common.g_Comm.ErrNo == Common.D_COMMERR_COMERRCD)
                    {
                        this.DispErrContents(strRcv);
                        lblStatus.Text = Common.GetResourceStr(415);
                    }
                    else if (Common.g_Comm.ErrNo == Common.D_COMMERR_UNKNOWNCD)
                    {
                        this.DispUnknownErrContents(strRcv);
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
                    long.TryParse(strRcv.Substring(6, 8), System.Globalization.NumberStyles.HexNumber, null, out p_Data.nValue);
                    if (p_Data.nValue > 2147483647)
                    {
                        p_Data.nValue = p_Data.nValue - 4294967296;
                    }
                }
            }

            if (result == true)
            {
                this.ClearErrContents();
            }
            return result;
        }
        // Positioning Board에 목표 위치(Teaching Point)를
        // 지정하여 모터를 이동시키기 위한 함수
        public bool MoveToPosNo(int p_nAxis, int p_nPosNo)
        {
            bool result = false;

            lock (Common.g_Comm)
            {
                string strRcv, strSend;
                if (Common.g_Comm.IsOpen == false && Common.g_Comm.PortOpen() == false)
                {
                    return result;
                }
                strRcv = "";
                // The position takes four hex digits and the axis one, in the reverse of the
                // parameter order: position 10 on axis 2 gives "0MP000A2".
                strSend = "0MP" + p_nPosNo.ToString("X4") + p_nAxis.ToString("X") + "\r\n";
                Common.g_Comm.Timeout = Common.D_COMM_TIME_OUT_SHORT;

                // Among the single-send methods, only this one pauses D_COMM_DELAY before sending.
                System.Threading.Thread.Sleep(Common.D_COMM_DELAY);

                if (Common.g_Comm.StartSend(strSend, 5, out strRcv) == false)
                {
                    if (Common.g_Comm.ErrNo == Common.D_COMMERR_COMERRCD)
                    {
                        this.DispErrContents(strRcv);
                        lblStatus.Text = Common.GetResourceStr(415);
                    }
                    else if (Common.g_Comm.ErrNo == Common.D_COMMERR_UNKNOWNCD)
                    {
                        this.DispUnknownErrContents(strRcv);
                    }
                    else
                    {
                        this.DispCommErrMsg();
                        Common.g_Comm.PortClose();
                    }
                    // The failure path returns from inside the lock, so ClearErrContents is
                    // reached only after a successful send.
                    return result;
                }
                result = true;
            }
            if (result == true)
            {

                this.ClearErrContents();
            }
            return result;
        }

        // 모터를 Jog 모드로 이동시키기 위한 함수
        public bool JogMove(Common.JogDir p_Dir, int p_nAxisIdx, int p_nVel)
        {
            bool result = false;

            lock (Common.g_Comm)
            {
                string strRcv, strSend;
                int i;
                if (Common.g_Comm.IsOpen == false && Common.g_Comm.PortOpen() == false)
                {
                    return result;
                }

                // strRcv serves as the build buffer for the command body, and StartSend later
                // overwrites it with the reply.
                strRcv = "";
                // If D_MAX_AXIS_NUM were 4, axis index 1 with a direction value of 2 and velocity
                // 50 would give "0JR0200" then "50", that is "0JR020050" plus CR LF. An index
                // outside the axis range leaves all axis digits at 0.
                for (i = 0; i < Common.D_MAX_AXIS_NUM; i++)
                {
                    if (i == p_nAxisIdx)
                    {
                        // The enum value is written in decimal, so a value of 10 or more takes two
                        // characters and shifts every later axis digit.
                        strRcv = strRcv + ((int)p_Dir).ToString();
                    }
                    else
                    {
                        strRcv += "0";
                    }
                }
                // Velocity is appended without padding, so its digit count varies with its value.
                strRcv += p_nVel.ToString();
                strSend = "";

                strSend = "0JR" + strRcv + "\r\n";

                Common.g_Comm.Timeout = Common.D_COMM_TIME_OUT_SHORT;

                if (Common.g_Comm.StartSend(strSend, 5, out strRcv) == false)
                {
                    if (Common.g_Comm.ErrNo == Common.D_COMMERR_COMERRCD)
                    {
                        this.DispErrContents(strRcv);
                        lblStatus.Text = Common.GetResourceStr(415);
                    }
                    else if (Common.g_Comm.ErrNo == Common.D_COMMERR_UNKNOWNCD)
                    {
                        this.DispUnknownErrContents(strRcv);
                    }
                    else
                    {
                        this.DispCommErrMsg();
                        Common.g_Comm.PortClose();
                    }
                    return result;
                }
                result = true;
            }

            if (result == true)
            {
                this.ClearErrContents();
            }

            return result;
        }

        // 모터를 현재 위치로부터 절대 위치 명령에 의해 이동시키기 위한 함수
        public bool AbsMove(int p_nAxisIdx, long p_nPulse, int p_Vel, int p_Acc)
        {
            bool result = false;
            string strRcv = "";
            string strSend = "";
            int i;

            lock (Common.g_Comm)
            {
                if (Common.g_Comm.IsOpen == false && Common.g_Comm.PortOpen() == false)
                {
                    return result;
                }

                // strRcv first holds the shared prefix, speed in three hex digits and acceleration
                // in two: 100 and 5 give "06405".
                strRcv += p_Vel.ToString("X3");             //이동 속도
                strRcv += p_Acc.ToString("X2");             //이동가속도

                // Each axis contributes an 11-character block of prefix, mode digit and five hex
                // pulse digits. With the prefix above and 1000 pulses, the chosen axis gets
                // "064051003E8" and the others "06405000000".
                for (i = 0; i < Common.D_MAX_AXIS_NUM; i++)
                {
                    if (i == p_nAxisIdx)                    //이동시키고자 하는 모터 번호
                    {
                        // X5 is a minimum width. A pulse above 0xFFFFF adds digits, and a negative
                        // long prints as 16 hex digits of its two's complement, so either case
                        // changes the block length.
                        strSend = strSend + strRcv + ((int)1).ToString() + p_nPulse.ToString("X5");
                    }
                    else
                    {
                        strSend = strSend + strRcv + ((int)0).ToString() + ((int)0).ToString("X5");
                    }
                }
                // A single trailing "0" follows the axis blocks, before CR LF is added.
                strSend += "0";

                string strSend2 = "";
                strSend2 = "0MV" + strSend + "\r\n";

                Common.g_Comm.Timeout = Common.D_COMM_TIME_OUT_SHORT;

                if (Common.g_Comm.StartSend(strSend2, 5, out strRcv) == false)
                {
                    if (Common.g_Comm.ErrNo == Common.D_COMMERR_COMERRCD)
                    {
                        this.DispErrContents(strRcv);
                        lblStatus.Text = Common.GetResourceStr(415);
                    }
                    else if (Common.g_Comm.ErrNo == Common.D_COMMERR_UNKNOWNCD)
                    {
                        this.DispUnknownErrContents(strRcv);
                    }
                    else
                    {
                        this.DispCommErrMsg();
                        Common.g_Comm.PortClose();
                    }
                    return result;
                }
                result = true;
            }

            if (result == true)
            {
                this.ClearErrContents();
            }

            return result;
        }

        // 모터를 현재 위치로부터 PTP 명령에 의해 이동시키기 위한 함수
        public bool PtpMove(int p_nAxisIdx, Common.PosKind p_Kind, long p_nPulse)
        {
            bool result = false;
            string strRcv = "";
            string strSend = "";
            int i;

            lock (Common.g_Comm)
            {
                if (Common.g_Comm.IsOpen == false && Common.g_Comm.PortOpen() == false)
                {
                    return result;
                }

                // 20 and 3 format as "014" and "03", so every axis block begins "01403".
                strRcv += (20).ToString("X3");   // 이동 속도
                strRcv += (3).ToString("X2");    // 이동 가속도

                for (i = 0; i < Common.D_MAX_AXIS_NUM; i++)
                {
                    if (i == p_nAxisIdx)
                    {
                        // If p_Kind has the value 0, the chosen axis's block differs from the idle
                        // axes' blocks only in its pulse digits.
                        strSend = strSend + strRcv + ((int)p_Kind).ToString() + p_nPulse.ToString("X5");
                    }
                    else
                    {
                        strSend = strSend + strRcv + ((int)0).ToString() + ((int)0).ToString("X5");
                    }
                }
                strSend += "0";

                string strSend2 = "";
                strSend2 = "0MV" + strSend + "\r\n";

                Common.g_Comm.Timeout = Common.D_COMM_TIME_OUT_SHORT;

                if (Common.g_Comm.StartSend(strSend2, 5, out strRcv) == false)
                {
                    if (Common.g_Comm.ErrNo == Common.D_COMMERR_COMERRCD)
                    {
                        this.DispErrContents(strRcv);
                        lblStatus.Text = Common.GetResourceStr(415);
                    }
                    else if (Common.g_Comm.ErrNo == Common.D_COMMERR_UNKNOWNCD)
                    {
                        this.DispUnknownErrContents(strRcv);
                    }
                    else
                    {
                        this.DispCommErrMsg();
                        Common.g_Comm.PortClose();
                    }
                    return result;
                }
                result = true;
            }

            if (result == true)
            {
                this.ClearErrContents();
            }

            return result;
        }

        // 모터를 정지시키기 위한 함수
        public bool AxisStop()
        {
            bool result = false;

            lock (Common.g_Comm)
            {
                string strRcv;

                if (Common.g_Comm.IsOpen == false && Common.g_Comm.PortOpen() == false)
                {
                    return result;
                }

                strRcv = "";
                // Like the write and motion commands, the stop uses the short timeout.
                Common.g_Comm.Timeout = Common.D_COMM_TIME_OUT_SHORT;
                if (Common.g_Comm.StartSend("0SP\r\n", 5, out strRcv) == false)
                {
                    if (Common.g_Comm.ErrNo == Common.D_COMMERR_COMERRCD)
                    {
                        this.DispErrContents(strRcv);
                        lblStatus.Text = Common.GetResourceStr(415);
                    }
                    else if (Common.g_Comm.ErrNo == Common.D_COMMERR_UNKNOWNCD)
                    {
                        this.DispUnknownErrContents(strRcv);
                    }
                    else
                    {
                        this.DispCommErrMsg();
                        Common.g_Comm.PortClose();
                    }
                    return result;
                }
                result = true;
            }
            if (result == true)
            {

                this.ClearErrContents();
            }
            return result;
        }

        /// <summary>
        /// Returns p_nPort when a serial port with that COM number exists, otherwise the number of
        /// the first port after sorting, or 0 when there are no ports. It never touches g_Comm, so
        /// it takes no lock.
        /// </summary>
        public int CheckPortNo(int p_nPort)
        {
            int nResult = 0;
            bool bFind = false;

            string[] ports = System.IO.Ports.SerialPort.GetPortNames();
            // Array.Sort compares the names as strings, so "COM10" sorts before "COM3": with ports
            // COM3 and COM10 and a request for 5, the fallback returns 10.
            Array.Sort(ports);
            for (int i = 0; i < ports.Length; i++)
            {
                // A name whose remainder is not a number parses to 0, so such a port matches a
                // request for port 0 and is returned as 0 when it sorts first.
                string strNO = ports[i].Replace("COM", "");
                int nNO = 0;
                int.TryParse(strNO, out nNO);
                if (p_nPort == nNO)
                {
                    nResult = p_nPort;
                    bFind = true;
                    break;
                }
            }

            // With no ports at all, nResult stays 0 whatever p_nPort was.
            if (!bFind && ports.Length > 0)
            {
                string strNO = ports[0].Replace("COM", "");
                int.TryParse(strNO, out nResult);
            }

            return nResult;
        }
    }
}
