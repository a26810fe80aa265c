/*
 * Wraps one serial port to send a command line to a device and read back its one-line reply,
 * judging the reply by its text. Init sets the port parameters and hooks a receive handler,
 * PortOpen opens the port, and then StartSend or StartSendAndDoEvent runs one exchange. StartSend
 * polls and reads bytes itself, resending on a timeout, while StartSendAndDoEvent waits for enough
 * buffered bytes while pumping window messages and then reads one line. Both exchange methods and
 * the DataReceived handler lock on this instance, so an exchange and the handler's reads never run
 * at the same time. Each exchange returns a bool and leaves its error code in ErrNo, and lines
 * picked up by the handler end up in ErrData.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;

namespace XA_PB4
{
    public class CommProc
    {
        //エラーコード
        //-1:ポートが開いていない
        //-2:タイムアウト発生
        //-3:装置でエラー発生
        //-4:返事じゃない

        #region:Enum
        /// <summary>
        /// コマンド処理の段階
        /// </summary>
        public enum ProcStep
        {
            E_INIT = 0,
            E_SEND,
            E_STOPWATCH,
            E_RECIVE,
            E_COMPLETE,
            E_ERROR
        };
        #endregion

        private int                 m_nStep;
        private SerialPort          m_Comm;
        /// <summary>
        /// 0 after a successful exchange, -1 when the port was not open, -2 for any exception
        /// during an exchange, otherwise one of the Common.D_COMMERR_ codes.
        /// </summary>
        private int                 m_nErrNo = 0;           //エラーナンバー
        private FrmMain            m_pParent = null;

        /// <summary>
        /// Holds the last complete line collected by DataRecive, while m_strErrTmpData collects the
        /// bytes of a line still arriving over several receive events.
        /// </summary>
        private string             m_strErrData = "";      //エラーメッセージ
        private string             m_strErrTmpData = "";      //エラーメッセージ

        //[プロパティ]
        public FrmMain frmMain
        {
            get { return m_pParent; }
            set { m_pParent = value; }
        }

        public int PortNo
        {
            set
            {
                // Builds the name from a number, so 3 gives "COM3".
                m_Comm.PortName = "COM" + value.ToString();
            }
        }
        public string PortName
        {
            get
            {
                return m_Comm.PortName;
            }
        }
        public int Timeout
        {
            set
            {
                // ReadTimeout is also the time window both exchange methods measure with their own
                // stopwatch.
                m_Comm.ReadTimeout = value;
            }

        }

        public int Step
        {
            get
            {
                return m_nStep;
            }
            set
            {
                m_nStep = value;
            }

        }

        public string ErrData
        {
            get
            {
                return m_strErrData;
            }
            set
            {
                m_strErrData = value;
            }
        }

        public int ErrNo
        {
            get
            {
                return m_nErrNo;
            }
            set
            {
                m_nErrNo = value;
            }
        }

        public bool IsOpen
        {
            get
            {
                // Guards the case where the port object is missing and reports it as closed.
                if (m_Comm != null)
                {
                    return m_Comm.IsOpen;
                }

                return false;
            }
        }

        #region:コンストラクタ・デストラクタ
        public CommProc()
        {
            // The port starts closed with library defaults until Init sets its parameters.
            m_Comm = new SerialPort();
        }

        ~CommProc()
        {
            // Closes the port when the object is collected, if it is still open.
            PortClose();
        }
        #endregion

        /// <summary>
        /// 通信ポート初期化
        /// </summary>
        /// <param name="p_strPort">ポート名</param>
        public void Init( string p_strPort , int p_nBaudRate , Parity p_Parity , int p_nDataBits , StopBits p_StopBits , string p_strTerminal , int p_nReciveTimeout , int p_nReadBuffSize )
        {
            // Closes first because the port rejects some setting changes, such as a new PortName,
            // while it is open.
            PortClose();
            m_Comm.PortName = p_strPort;
            m_Comm.BaudRate = p_nBaudRate;
            m_Comm.Parity = p_Parity;
            m_Comm.DataBits = p_nDataBits;
            m_Comm.StopBits = p_StopBits;
            // This terminator is what ReadLine in StartSendAndDoEvent waits for and strips.
            m_Comm.NewLine = p_strTerminal;
            m_Comm.ReadTimeout = p_nReciveTimeout;
            m_Comm.ReadBufferSize = p_nReadBuffSize;

            //受信データの時の設定
            m_Comm.DataReceived += new SerialDataReceivedEventHandler( DataRecive );
        }

        /// <summary>
        /// ポートを開く
        /// </summary>
        /// <returns>true=成功</returns>
        public bool PortOpen()
        {
            bool bRtn = true;

            // Closing first lets PortOpen be called again on an already open port to reopen it.
            PortClose();

            try
            {
                m_Comm.Open();
            }
            catch
            {
                // Any failure to open, such as a busy or missing port, shows message 109 and
                // reports false.
                Common.DispMessage( 109 );
                bRtn = false;
            }

            return bRtn;
        }

        /// <summary>
        /// シリアルポートを閉じる
        /// </summary>
        public void PortClose()
        {
            if( m_Comm.IsOpen == false )
            {
                return;
            }

            m_Comm.Close();
        }

        /// <summary>
        /// データ送受信処理
        /// 一行送信して、一行受信する。XAコマンド専用 [2010.03.31]
        /// XAコマンド要求は送信コマンド後に、データを送信している
        /// 間はXDがあるのでこの処理で対応できると考える。
        /// </summary>
        /// <param name="p_strSend">送信文字列</param> 
        /// <param name="p_nReciveNum">受信文字列</param> 
        /// <param name="p_strRecive">受信文字列</param>        
        /// <returns>true = 成功</returns>
        public bool StartSend(string p_strSend, int p_nReciveNum, out string p_strRecive )
        {
            bool bRtn = true;
            p_strRecive = "";

            // Nothing is sent on a closed port; ErrNo becomes -1.
            if (m_Comm.IsOpen)
            {
                //スレッド処理
                System.Threading.Monitor.Enter(this);

                // Cleared per exchange so a stale code from an earlier call is not reported.
                ErrNo = 0;

                try
                {
                    int     nCount              = 0;    //送信回数
                    int     nLength             = 0;    //受信文字数取得
                    byte[]  btBuff;                     //受信文字取得

                    //バッファをクリア
                    m_Comm.DiscardInBuffer();
                    // Stale input is dropped so leftover bytes are not taken as part of this
                    // reply.
                    m_Comm.DiscardOutBuffer();

                    //送信
                    m_Comm.Write( p_strSend );

                    // リターンコード受信
                    int nRet = 0;

                    //ストップウォッチを初期化＆スタート
                    System.Diagnostics.Stopwatch swatch = new System.Diagnostics.Stopwatch();
                    // The stopwatch measures the wait for a reply against ReadTimeout.
                    swatch.Reset();
                    swatch.Start();

                    //改行まで受信
                    do
                    {
                        //通信異常
                        if (m_Comm.ReadTimeout < swatch.ElapsedMilliseconds)
                        {
                            // Counts timeouts; if D_CMD_SEND_NUM were 3, the first and second
                            // timeouts resend the command and the third throws, so at most three
                            // sends happen.
                            nCount++;
                            if (nCount >= Common.D_CMD_SEND_NUM)
                            {
                                //処理中で複数回が送信された場合は、処理終了となる
                                throw new TimeoutException();
                            }

                            //バッファをクリア
                            m_Comm.DiscardInBuffer();
                            // Clears both buffers again so a late reply to the earlier send is not
                            // mixed into the new one.
                            m_Comm.DiscardOutBuffer();

                            //送信
                            m_Comm.Write(p_strSend);

                            // リターンコード初期化
                            nRet = 0;

                            //ストップウォッチを初期化＆スタート
                            swatch.Reset();
                            // Each resend gets a full ReadTimeout window of its own.
                            swatch.Start();
                        }

                        //文字を受信
                        if (0 < m_Comm.BytesToRead)
                        {
                            // Reads up to D_GET_BYTE bytes at a time and appends them as Shift_JIS
                            // text.
                            btBuff = new byte[Common.D_GET_BYTE];
                            nLength = m_Comm.Read(btBuff, 0, Common.D_GET_BYTE);
                            p_strRecive += System.Text.Encoding.GetEncoding("Shift_JIS").GetString(btBuff, 0, nLength);
                        }

                        // Polling ends once a line feed appears anywhere in the collected text;
                        // bytes after it from the same read stay in the reply.
                        nRet = p_strRecive.IndexOf("\n");

                    } while (0 > nRet);

                    //完全に入力されるのを待つ
                    System.Threading.Thread.Sleep(1);

                    //エラーチェック
                    if (p_strRecive.IndexOf("0%%000") == -1)
                    {
                        //エラー発生
                        //返事じゃないエラー
                        if (p_strRecive.IndexOf("0%%") >= 0)
                        {
                            //0%%ERRコードが入っている場合はシステムエラー発生になるのでそれを抽出
                            p_strRecive = p_strRecive.Substring(p_strRecive.LastIndexOf("0%%"));

                            // A reply holding "0%%" but not "0%%000" is kept from its last "0%%"
                            // onward, so the caller gets the device's error code text.
                            bRtn = false;
                            ErrNo = Common.D_COMMERR_COMERRCD;
                        }
                        //コマンドと同じじゃないエラー：コマンドの頭３文字で確認する
                        else if (p_strRecive.Substring(0, 3).CompareTo(p_strSend.Substring(0, 3)) != 0)
                        {
                            // Only the first three characters of reply and command are compared; a
                            // reply shorter than three characters makes Substring throw, which
                            // ends in ErrNo -2.
                            bRtn = false;
                            ErrNo = Common.D_COMMERR_UNKNOWNCD;
                            p_strRecive = "[SendData] : " + p_strSend + "[RecvData] : " + p_strRecive;
                        }
                        else if ( p_strRecive.Length != p_nReciveNum )
                        {
                            // The length compared includes the line terminator and anything read
                            // after it, so p_nReciveNum must count those too.
                            bRtn = false;
                            ErrNo = Common.D_COMMERR_UNKNOWNCD;
                            p_strRecive = "[SendData] : " + p_strSend + "[RecvData] : " + p_strRecive;
                        }
                    }
                }
                catch( Exception )
                {
                    bRtn = false;
                    // Any exception, including the TimeoutException thrown after the last resend,
                    // is reported as -2.
                    ErrNo = -2;
                }

                //スレッド処理停止
                System.Threading.Monitor.Exit(this);
            }
            else
            {
                // Nothing is sent on a closed port.
                bRtn = false;
                ErrNo = -1;
            }

            return bRtn;
        }
        /// <summary>
        /// データ送受信処理。
        /// 受信データは同期受信ＤＯＥＶＥＮＴ
        /// 一行送信して、一行受信する。XX系コマンド専用 [2010.03.31]
        /// XXコマンドは受信がリアルタイムに入ってくる為、バッファが破壊される
        /// 為、対策として処理を遅くしている。
        /// </summary>
        /// <param name="p_strSend">送信文字列</param> 
        /// <param name="p_nReciveNum">受信文字列</param> 
        /// <param name="p_strRecive">受信文字列(Opetion)</param>        
        /// <returns>true = 成功</returns>
        public bool StartSendAndDoEvent(string p_strSend, int p_nReciveNum, out string p_strRecive)
        {
            bool    bRtn = true;
            p_strRecive = "";

            if (m_Comm.IsOpen)
            {
                //スレッド処理
                System.Threading.Monitor.Enter(this);

                ErrNo = 0;

                // Unlike StartSend, no buffers are discarded here and there is no resend.
                try
                {
                    //送信
                    m_Comm.Write(p_strSend);

                    //ストップウォッチを初期化＆スタート
                    System.Diagnostics.Stopwatch swatch = new System.Diagnostics.Stopwatch();
                    // This stopwatch is the only timeout for the wait loop below.
                    swatch.Start();

                    // 受信を依頼
                    while (m_Comm.BytesToRead < (p_nReciveNum - 2) && swatch.Elapsed.TotalMilliseconds < m_Comm.ReadTimeout)
                    {
                        //画面描画更新
                        Application.DoEvents();

                        // DoEvents lets the form repaint and handle input while waiting, and the
                        // short sleep spaces out the buffer checks.
                        System.Threading.Thread.Sleep(1);
                    }

                    // Waiting stops once at least p_nReciveNum - 2 bytes are buffered; with
                    // p_nReciveNum 10 that is 8 bytes, the two missing ones being the CR LF
                    // counted in the expected length.
                    if (swatch.Elapsed.TotalMilliseconds < m_Comm.ReadTimeout)
                    {
                        // ReadLine strips the NewLine set in Init, so CR LF is added back to make
                        // the length comparable with p_nReciveNum.
                        p_strRecive = m_Comm.ReadLine() + "\r\n";
                    }

                    //完全に入力されるのを待つ
                    System.Threading.Thread.Sleep(1);                    

                    // If the window ran out, the reply stays empty, has no "0%%", fails the length
                    // test and is reported with the D_COMMERR_UNKNOWNCD code.
                    if (p_strRecive.IndexOf("0%%000") == -1)
                    {
                        //エラー発生
                        //返事じゃないエラー
                        if (p_strRecive.IndexOf("0%%") >= 0)
                        {
                            //0%%ERRコードが入っている場合はシステムエラー発生になるのでそれを抽出
                            p_strRecive = p_strRecive.Substring( p_strRecive.LastIndexOf("0%%"));

                            bRtn = false;
                            ErrNo = Common.D_COMMERR_COMERRCD;
                        }
                        //返事じゃないエラー
                        else if (p_strRecive.Length != p_nReciveNum)
                        {
                            // Here length is checked before the command prefix, the reverse of
                            // StartSend's order.
                            bRtn = false;
                            ErrNo = Common.D_COMMERR_UNKNOWNCD;
                            p_strRecive = "[SendData] : " + p_strSend + "[RecvData] : " + p_strRecive;
                        }
                        //コマンドと同じじゃないエラー：コマンドの頭３文字で確認する
                        else if (p_strRecive.Substring(0, 3).CompareTo(p_strSend.Substring(0, 3)) != 0)
                        {
                            // A reply of the right length but shorter than three characters would
                            // throw in Substring and end in ErrNo -2.
                            bRtn = false;
                            ErrNo = Common.D_COMMERR_UNKNOWNCD;
                            p_strRecive = "[SendData] : " + p_strSend + "[RecvData] : " + p_strRecive;
                        }
                    }
                }
                catch (Exception)
                {
                    bRtn = false;
                    // Exceptions, such as a TimeoutException from ReadLine, give -2.
                    ErrNo = -2;
                }

                //スレッド処理停止
                System.Threading.Monitor.Exit(this);
            }
            else
            {
                bRtn = false;
                ErrNo = -1;
            }

            return bRtn;
        }
        /// <summary>
        /// XX系コマンド受信処理
        /// 受信イベントでCR+LFまでを受信し、ErrDataに格納する。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">パラメータ</param>
        private void DataRecive(object sender, SerialDataReceivedEventArgs e)
        {
            //スレッド処理
            System.Threading.Monitor.Enter(this);

            try
            {
                // The SerialPort raises this event on a worker thread, and the lock above makes it
                // wait while an exchange method holds this instance.
                SerialPort objSr = (SerialPort)sender;   //送信元（SerialPort）

                byte[] btBuff = new byte[Common.D_GET_BYTE];  //受信バイト数取得

                //受信データがあるかチェック
                if (objSr.BytesToRead > 0)
                {
                    //シリアル通信の入力読取りメソッドでデータを取得
                    int nLength = objSr.Read(btBuff, 0, Common.D_GET_BYTE);

                    // Bytes from several events are appended until a full line is present.
                    m_strErrTmpData += System.Text.Encoding.GetEncoding("Shift_JIS").GetString(btBuff, 0, nLength);

                    //取得文字を確認して、次EOL(CR+LF)であれば、後は廃棄
                    if (m_strErrTmpData.IndexOf("\r\n") >= 0)
                    {
                        //エラー発生の場合は、システムエラー発生となるので、その対応
                        if (m_strErrTmpData.IndexOf("0%%") >= 0)
                        {
                            //0%%ERRコードが入っている場合はシステムエラー発生になるのでそれを抽出
                            m_strErrTmpData = m_strErrTmpData.Substring( m_strErrTmpData.LastIndexOf("0%%"));
                        }
                        
                        //エラー情報に格納
                        m_strErrData = m_strErrTmpData;
                        // Emptied so the next line is collected from scratch; ErrData keeps the
                        // finished line, including any bytes that followed CR LF in the same read.
                        m_strErrTmpData = "";
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors on this worker thread are shown in a message box instead of being passed
                // on.
                MessageBox.Show(ex.Message);
            }

            //スレッド処理停止
            System.Threading.Monitor.Exit(this);
        }

        /// <summary>
        /// バッファを初期化する
        /// </summary>
        public void BufferClear()
        {
            // Drops only unread input; BufferOutClear below also drops unsent output.
            m_Comm.DiscardInBuffer();
        }

        /// <summary>
        /// 通信バッファ初期化
        /// </summary>
        public void BufferOutClear()
        {
            m_Comm.DiscardOutBuffer();
            m_Comm.DiscardInBuffer();
        }
    }
}
