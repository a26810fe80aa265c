/*
 * Holds the program's shared definitions: constants for serial settings, file names, table sizes
 * and defaults; enums that index grid columns, I/O channels and string resource numbers; static
 * helpers; global state in static fields; and plain data classes. The helpers localise form text
 * by reading a resource number from each control's Tag, convert between millimetres and pulses
 * from a device's lead and PPR, and shift elements inside fixed-length arrays. SystemInfo.ReadIni
 * loads the INI file that sits beside the executable, rebuilds the three monitor lists and sets
 * LangResBase. GetResourceStr adds LangResBase to every resource number, so until ReadIni runs all
 * text lookups use base 0. DeviceData reads and writes per-axis INI keys, and its WriteIni
 * resolves its size, speed and stroke indices through the nested lists held in g_arrDeviceList.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Security.Permissions;

namespace XA_PB4
{
    using int16 = System.Int16;
    using int32 = System.Int32;
    using int64 = System.Int64;
    using uint16 = System.UInt16;
    using uint32 = System.UInt32;
    using uint64 = System.UInt64;
    using char8 = System.SByte;
    using uchar8 = System.Byte;

    // 共通定義
    public class Common
    {
        // OS種別
        public enum OS_Type
        {
            /// <summary>
            /// Besides being compared with g_OsType, these values are compared with the INI
            /// Language setting in SystemInfo.ReadIni, so 0 also stands for the Japanese language
            /// choice and any other value selects English.
            /// </summary>
            Japanese = 0,
            English,
        }

        // 定数の定義
        public static bool D_SHOW_PRG_SEL_DLG =false;                               // プログラム選択ダイアログを表示するかどうか(じゃんぷ専用) 
        /// <summary>
        /// Sizes the per-axis arrays in PosRevData when each instance is created; AxisNo.Num is
        /// also 4, so the two must agree for loops that mix them.
        /// </summary>
        public static int D_MAX_AXIS_NUM = 4;                                       // 軸の最大数
        public static string D_HELP_FILE = "JP_xapb4hlp.chm";                       // ヘルプファイル名
        public static string D_HELP_FILE_E = "EN_xapb4hlp.chm";                     // ヘルプファイル名(英語)
        /// <summary>
        /// Sizes the strComment, nH and nOut arrays of PositionInfo in their field initialisers, so
        /// changing it affects only PositionInfo objects created afterwards, including the static
        /// g_PosInfo created when Common is first used.
        /// </summary>
        public static int D_POS_MAX = 3000;                                         // 位置データの最大数 本当は3000
        public static int D_PRG_MAX = 50;                                           // プログラム数 本当は50
        public static int D_PARAM_DEVICE_STR_LEN = 7;                               // デバイスパラメータの文字数
        public static int D_GROUP_NUM = 7;
        /// <summary>
        /// The parameterless PositionData constructor and PositionData.Init copy D_INIT_VEL,
        /// D_INIT_ACC, D_INIT_WAY, D_INIT_POS and D_INIT_OUT into each new position row, and they
        /// load nH from D_INIT_ITPL.
        /// </summary>
        public static int D_INIT_VEL = 50;                                          // 初期速度
        public static int D_INIT_ACC = 20;                                          // 初期加速度
        public static int D_INIT_WAY = 0;                                           // 移動方法
        public static int D_INIT_POS = 0;                                           // 初期位置
        public static int D_INIT_OUT = 0;                                           // OUT
        public static int D_INIT_PUSH_FORCE = 0;                                    // 初期推力
        public static int D_INIT_PUSH_POS = 0;                                      // 押当て位置
        public static int D_INIT_ITPL = 0;                                          // 補間
        public static int D_INIT_SM = 0;                                            // 分岐・ラベル
        public static string D_INIT_COMMENT = "";                                   // 位置テーブル注釈
        public static string D_DEVICE_LIST_FILE = "nxadevice.lst";                  // デバイスデータリストファイルパス
        public static string D_DEFAULT_PARAM_FILE = "pb4nxastpr.lst";                      // パラメータ保管ファイル
        public static string D_COMMON_PARAM_FILE = "pb4cmstpr.lst";                      // パラメータ保管ファイル
        public static string D_COMMAND_LIST_FILE = "command.lst";                   // コマンドリストファイル
        /// <summary>
        /// Each ReadIni and WriteIni joins this name to Application.StartupPath with a backslash,
        /// so the settings file is always read from and written to the executable's folder.
        /// </summary>
        public static string D_INI_FILE = "XA-PB4.ini";                     // 環境設定ファイル
        public static string D_ACT_NAME = "XA";
        public static string D_KIND_NAME = "XA-B4";
        public static string D_OLD_KIND_NAME1 = "XA-DT";
        public static string D_OLD_KIND_NAME2 = "XA-S4";
        public static string D_OLD_KIND_NAME3 = "XA-A4";
        public static int D_COMM_TIME_OUT = 1000;                                   // 受信タイムアウト(msec)
        public static int D_COMM_TIME_OUT_SHORT = 1000;                             // 受信タイムアウト(msec)
        /// <summary>
        /// Together with the parity, data-bit and stop-bit fields below, this describes a 38400
        /// baud, 8 data bits, no parity, one stop bit serial frame.
        /// </summary>
        public static int D_COMM_SPEED = 38400;                                     // 通信速度
        public static Parity D_COMM_PARITY = System.IO.Ports.Parity.None;           // パリティビット
        public static int D_COMM_DATA_BITS = 8;                                     // データビット
        public static System.IO.Ports.StopBits D_COMM_STOP_BITS = System.IO.Ports.StopBits.One;    // ストップビット
        /// <summary>
        /// 32 * 1024 = 32768 bytes.
        /// </summary>
        public static int D_COMM_BUFF_SIZE = 32 * 1024;                             // バッファーサイズ
        /// <summary>
        /// When English is selected, ReadIni stores this value in LangResBase, and GetResourceStr
        /// adds it to every resource number. For example, resource 415 is looked up under key
        /// RES0000415 in Japanese and under RES0010415 in English.
        /// </summary>
        public static int D_LANGUAGE_OFFSET = 10000;                                  // 言語リソースオフセット(CSV) 
        public static Size D_SZ_PRINT_SPACE = new Size(30, 30);                     // 印刷の余白
        public static int D_PRINT_LINE_HEIGHT = 22;                                 // 印刷の行間
        public static int D_MAX_PRG_EXEC = 10;                                      // 実行可能プログラム最大数
        public static int D_MAX_PRG_STEP_1 = 500;                                   // 実行可能プログラムステップ数
        public static int D_MAX_PRG_STEP_2 = 100;                                   // 実行可能プログラムステップ数
        public static int D_PRG_STEP_CHG_IDX = 15;                                  // プログラムステップを変更するインデックス
        public static string D_POS_EXTENSION = ".xad";                              // 位置テーブル拡張子
        public static string D_PRG_EXTENSION = ".prg";                              // プログラム拡張子
        public static int D_CMD_SEND_RPTCNT = 4;                                    // パラメータ送信リトライ回数
        public static int D_CMD_SEND_NUM = 3;                                      // パラメータ送信個数(3ビット)
        public static int D_GET_BYTE = 1024;                                        // 取得バイト数
        public static float D_POINT_RADIUS = 4.5f;                                  // ちょんちょん
        public static int D_COMM_DELAY = 40;                                        // 送信間隔
        public static int D_COMMERR_COMERRCD = -3;                                  // 通信エラー番号(装置でエラー発生)
        public static int D_COMMERR_UNKNOWNCD = -4;                                 // 通信エラー番号(返事じゃない)
        /// <summary>
        /// 0xFFFFF is 1,048,575, the largest value that fits in five hexadecimal digits.
        /// </summary>
        public static long D_PALSE_MAX = 0xFFFFF;                                   // 現在位置の最大パルス(5桁16進)

        ///<summary>
        /// 軸名変更フラグ
        /// </summary>
        public static bool D_AXISNAME_CHANGE = false;
        
        //<summary>
        // 読込みフラグ
        //</summary>
        public static bool ReadFile = false;
         
        // 軸番号
        public enum AxisNo
        {
            /// <summary>
            /// Axis1 to Axis4 are the zero-based indices 0 to 3, and Num = 4 gives the axis count
            /// for loops and array sizes.
            /// </summary>
            Axis1 = 0,
            Axis2,
            Axis3,
            Axis4,
            Num,
        }

        // 表示単位
        public enum SizeUnit
        {
            Pulse = 0,
            Millimeter,
        }

        // PG種別
        public enum PGType
        {
            /// <summary>
            /// PG = 1 is the only member, so a default-initialised PGType variable (value 0)
            /// matches no named member.
            /// </summary>
            PG = 1,
        }

        // 文字列リソース番号
        public enum RESSTRNO
        {
            /// <summary>
            /// These are raw resource numbers passed to GetResourceStr, which adds LangResBase to
            /// them. They name the base entries, and the English entries sit D_LANGUAGE_OFFSET
            /// higher in the resource table.
            /// </summary>
            UNIT_PULSE = 6,
            GUIDE_RANGE = 50,
            GUIDE_RANGE_WAVE = 51,
            GUIDE_MM = 52,
            GUIDE_PULSE = 53,
            GUIDE_COMMENT = 58,
            GUIDE_SELECT_H = 326,
            GUIDE_OUTPUT_HEX = 327,
            GUIDE_OUTPUT_ON = 328,
            GUIDE_OUTPUT_SHORT = 329,
            GUIDE_OUTPUT_OFF = 332,
            STR_ERR = 415,
            GUIDE_OUTPUT_OPTION = 716,
            STR_READ_POSDATA = 3243,
            STR_WRITE_POSDATA = 3244,
            STR_REMAIN = 3245,
            STR_SECS = 3246,
            STR_DATAREAD_CANCELED = 3247,
            GUIDE_SPEED_UNIT = 3248,
            GUIDE_ACC_UNIT = 3249,
        }

        // アクチュエータ動作モード
        public enum CtrlMode
        {
            OutOK = 0,
            OutNG,
        }

        // アクセスモード
        public enum DeviceSetMethod
        {
            NowSetting = 0,
            FileSetting,
            ReadParam,
        }

        // アクチュエータサイズ
        public enum DeviceSizeNo
        {
            E_20 = 0,
            E_28,
            E_35,
            E_E35,
            E_42,
            E_50,
        }

        // データ表示モード
        public enum DispMode
        {
            Edit = 0,
            MoveTest,
        }

        // ドロップファイル種別
        public enum DropFileType
        {
            Position = 0,
            Program,
            Non,
        }

        // フラグ情報モニタータブ
        public enum FlgMonitorColumn
        {
            ProgramNo = 0,
            FlgNo,
            Status,
        }

        // 入力信号チャンネル
        public enum InputCh
        {
            /// <summary>
            /// The ordering matters to the InputDisp enums, which are differences between these
            /// members. IN16 is 8 and IN1 is 23, so INn = 24 - n. LS4 to LS1 run from 24 to 27, and
            /// Num is 28.
            /// </summary>
            Non1 = 0,
            EMG,
            RES,
            STB,
            HOME,
            Non2,
            PAUSE,
            STOP,
            IN16,
            IN15,
            IN14,
            IN13,
            IN12,
            IN11,
            IN10,
            IN9,
            IN8,
            IN7,
            IN6,
            IN5,
            IN4,
            IN3,
            IN2,
            IN1,
            LS4,
            LS3,
            LS2,
            LS1,
            Num,
        }

        // 入出力信号タブ(入力1)
        public enum InputDisp1
        {
            /// <summary>
            /// Each value is the channel minus IN1 in InputCh. Because InputCh counts IN16 up to
            /// IN1, the results run downward from zero: IN1 is 0, IN2 is -1, and IN16 is 8 - 23 =
            /// -15. OutputDisp1 instead subtracts the other way and yields positive rows.
            /// </summary>
            IN1 = (InputCh.IN1 - InputCh.IN1),
            IN2 = (InputCh.IN2 - InputCh.IN1),
            IN3 = (InputCh.IN3 - InputCh.IN1),
            IN4 = (InputCh.IN4 - InputCh.IN1),
            IN5 = (InputCh.IN5 - InputCh.IN1),
            IN6 = (InputCh.IN6 - InputCh.IN1),
            IN7 = (InputCh.IN7 - InputCh.IN1),
            IN8 = (InputCh.IN8 - InputCh.IN1),
            IN9 = (InputCh.IN9 - InputCh.IN1),
            IN10 = (InputCh.IN10 - InputCh.IN1),
            IN11 = (InputCh.IN11 - InputCh.IN1),
            IN12 = (InputCh.IN12 - InputCh.IN1),
            IN13 = (InputCh.IN13 - InputCh.IN1),
            IN14 = (InputCh.IN14 - InputCh.IN1),
            IN15 = (InputCh.IN15 - InputCh.IN1),
            IN16 = (InputCh.IN16 - InputCh.IN1),
        }

        // 入出力信号タブ(入力2)
        public enum InputDisp2
        {
            /// <summary>
            /// Offsets from RES in InputCh: RES 0, STB 1, HOME 2, PAUSE 4, STOP 5. Value 3
            /// corresponds to the Non2 channel and is not given a member here.
            /// </summary>
            RES = (InputCh.RES - InputCh.RES),
            STB = (InputCh.STB - InputCh.RES),
            STOP = (InputCh.STOP - InputCh.RES),
            PAUSE = (InputCh.PAUSE - InputCh.RES),
            HOME = (InputCh.HOME - InputCh.RES),
        }

        // 入出力信号タブ(入力3)
        public enum InputDisp3
        {
            /// <summary>
            /// Offsets from LS1, which comes last in InputCh, so LS1 is 0 and LS2, LS3 and LS4 are
            /// -1, -2 and -3.
            /// </summary>
            LS1 = (InputCh.LS1 - InputCh.LS1),
            LS2 = (InputCh.LS2 - InputCh.LS1),
            LS3 = (InputCh.LS3 - InputCh.LS1),
            LS4 = (InputCh.LS4 - InputCh.LS1),
        }

        // I/O表示制御
        public enum IoMode
        {
            Normal = 0,
            Check,
        }

        // ジョグ移動方向
        public enum JogDir
        {
            Non = 0,
            Fwd,
            Back,
        }

        // ジョグ動作モード
        public enum JogMode
        {
            Disable = 0,
            Enable,
            DirectTeaching,
        }

        // モニタータブ
        public enum MonitorTab
        {
            IoCurrent = 0,
            Variable,
            Program,
        }

        // 移動テスト動作モード
        public enum MoveTestMode
        {
            Continue = 0,
            Select,
        }

        // 移動テスト動作ステップ
        public enum MoveTestStep
        {
            Move = 0,
            Wait,
            Timer,
        }

        // 入出力信号チャンネル
        public enum OutputCh
        {
            /// <summary>
            /// ALM to IN_P occupy 0 to 3, OUT16 down to OUT1 occupy 4 to 19, and Num is 20. The
            /// OutputDisp enums are differences between these members.
            /// </summary>
            ALM = 0,
            RDY,
            HCOMP,
            IN_P,
            OUT16,
            OUT15,
            OUT14,
            OUT13,
            OUT12,
            OUT11,
            OUT10,
            OUT9,
            OUT8,
            OUT7,
            OUT6,
            OUT5,
            OUT4,
            OUT3,
            OUT2,
            OUT1,
            Num,
        }

        // 入出力信号タブ(出力1)
        public enum OutputDisp1
        {
            /// <summary>
            /// Grid row of each output in flgdOutput1: OUT1 is row 0 and OUT16 is row 15 (OutputCh counts down).
            /// </summary>
            OUT1 = (OutputCh.OUT1 - OutputCh.OUT1),
            OUT2 = (OutputCh.OUT1 - OutputCh.OUT2),
            OUT3 = (OutputCh.OUT1 - OutputCh.OUT3),
            OUT4 = (OutputCh.OUT1 - OutputCh.OUT4),
            OUT5 = (OutputCh.OUT1 - OutputCh.OUT5),
            OUT6 = (OutputCh.OUT1 - OutputCh.OUT6),
            OUT7 = (OutputCh.OUT1 - OutputCh.OUT7),
            OUT8 = (OutputCh.OUT1 - OutputCh.OUT8),
            OUT9 = (OutputCh.OUT1 - OutputCh.OUT9),
            OUT10 = (OutputCh.OUT1 - OutputCh.OUT10),
            OUT11 = (OutputCh.OUT1 - OutputCh.OUT11),
            OUT12 = (OutputCh.OUT1 - OutputCh.OUT12),
            OUT13 = (OutputCh.OUT1 - OutputCh.OUT13),
            OUT14 = (OutputCh.OUT1 - OutputCh.OUT14),
            OUT15 = (OutputCh.OUT1 - OutputCh.OUT15),
            OUT16 = (OutputCh.OUT1 - OutputCh.OUT16),
        }

        // 入出力信号タブ(出力2)
        public enum OutputDisp2
        {
            /// <summary>
            /// The status outputs already start at 0 in OutputCh, so these offsets equal the
            /// OutputCh values, 0 to 3.
            /// </summary>
            ALM = (OutputCh.ALM - OutputCh.ALM),
            RDY = (OutputCh.RDY - OutputCh.ALM),
            HCOMP = (OutputCh.HCOMP - OutputCh.ALM),
            IN_P = (OutputCh.IN_P - OutputCh.ALM),
        }

        // 入出力信号タブ(出力3)
        public enum OutputDisp3
        {
            /// <summary>
            /// Relative to OUT16, so OUT16 is 0 and OUT1 is 15.
            /// </summary>
            OUT16 = (OutputCh.OUT16 - OutputCh.OUT16),
            OUT15 = (OutputCh.OUT15 - OutputCh.OUT16),
            OUT14 = (OutputCh.OUT14 - OutputCh.OUT16),
            OUT13 = (OutputCh.OUT13 - OutputCh.OUT16),
            OUT12 = (OutputCh.OUT12 - OutputCh.OUT16),
            OUT11 = (OutputCh.OUT11 - OutputCh.OUT16),
            OUT10 = (OutputCh.OUT10 - OutputCh.OUT16),
            OUT9 = (OutputCh.OUT9 - OutputCh.OUT16),
            OUT8 = (OutputCh.OUT8 - OutputCh.OUT16),
            OUT7 = (OutputCh.OUT7 - OutputCh.OUT16),
            OUT6 = (OutputCh.OUT6 - OutputCh.OUT16),
            OUT5 = (OutputCh.OUT5 - OutputCh.OUT16),
            OUT4 = (OutputCh.OUT4 - OutputCh.OUT16),
            OUT3 = (OutputCh.OUT3 - OutputCh.OUT16),
            OUT2 = (OutputCh.OUT2 - OutputCh.OUT16),
            OUT1 = (OutputCh.OUT1 - OutputCh.OUT16),
        }

        // 制限データアクセス先
        public enum ParamOpeObject
        {
            Controller = 0,
            File,
        }

        // 位置テーブルカラム番号
        public enum PosColumn
        {
            /// <summary>
            /// Each axis has three consecutive columns, velocity, acceleration and position, so for
            /// axis n (1 to 4) the velocity column is 3n - 2 and the position column is 3n. H is
            /// 13, OUT is 14, Comment is 15 and Num is 16.
            /// </summary>
            No = 0,
            Axis1_Vel,
            Axis1_Acc,
            Axis1,
            Axis2_Vel,
            Axis2_Acc,
            Axis2,
            Axis3_Vel,
            Axis3_Acc,
            Axis3,
            Axis4_Vel,
            Axis4_Acc,
            Axis4,
            H,
            OUT,
            Comment,
            Num,
        }

        // 位置テーブルカラム番号(FlexGrid 用)
        public enum PosColumn2
        {
            /// <summary>
            /// A narrower column set with one column per axis, numbered 1 to 4 after No, followed
            /// by H at 5 and OUT at 6.
            /// </summary>
            No = 0,
            Axis1,
            Axis2,
            Axis3,
            Axis4,
            H,
            OUT,
            Num,
        }

        // 位置テーブルカラム番号(FlexGrid 用)
        public enum PosColumn3
        {
            No = 0,
            Vel,
            Acc,
            Method,
            Num,
        }

        // 位置テーブルカラム番号(FlexGrid 用)
        public enum PosColumn4
        {
            Axis1 = 0,
            Axis2,
            Axis3,
            Axis4,
            Num,
        }

        // 位置テーブル用メニューコマンド
        public enum PosContextMenu
        {
            Copy = 0,
            Paste,
            Insert,
            Delete,
            Num,
        }

        // 選択モード
        public enum PosDispMode
        {
            Edit = 0,
            Teaching,
            Move,
            Num,
        }

        // 位置データコンボ種別
        public enum PosKind
        {
            /// <summary>
            /// NON 0, ABS 1, PLUS 2, MINUS 3; Num = 4 is the item count.
            /// </summary>
            NON = 0,
            ABS,
            PLUS,
            MINUS,
            Num
        }

        // プログラムカラム番号
        public enum PrgColumn
        {
            /// <summary>
            /// Grid columns for a program step. PrgFileItem lists the same fields without the
            /// leading No column, so a PrgColumn value minus 1 gives the matching PrgFileItem value
            /// (Command 1 becomes 0, Comment 6 becomes 5).
            /// </summary>
            No = 0,
            Command,
            Operation1,
            Operation2,
            Condition,
            Result,
            Comment,
            Num,
        }

        // プログラム用メニューコマンド
        public enum PrgContextMenu
        {
            Copy = 0,
            Paste,
            Insert,
            Delete,
            Num,
        }

        // プログラムエラーカラム番号
        public enum PrgErrColumn
        {
            No = 0,
            Contents,
        }

        // プログラム実行カラム番号
        public enum PrgExecColumn
        {
            /// <summary>
            /// Unlike PrgColumn, this layout inserts ProgramNo and StepNo before Command, so
            /// Command is 3 and Result is 7, and it has no Comment column.
            /// </summary>
            No = 0,
            ProgramNo,
            StepNo,
            Command,
            Operation1,
            Operation2,
            Condition,
            Result,
        }

        // プログラムファイル項目
        public enum PrgFileItem
        {
            /// <summary>
            /// Field order of one step in a program file; Num = 6 is the field count.
            /// </summary>
            Command = 0,
            Operation1,
            Operation2,
            Condition,
            Result,
            Comment,
            Num,
        }

        // プログラム選択ダイアログカラム番号
        public enum PrgSelColumn
        {
            No = 0,
            StepNum,
            PrgTitle,
            MaxStepNum,
        }

        // プログラムタイトルカラム番号
        public enum PrgTitleColumn
        {
            No = 0,
            StepNum,
            ProgramTitle,
        }

        // 印刷種別
        public enum PrintMode
        {
            Position = 0,
            Program,
        }

        // アクチュエータ速度
        public enum Speed
        {
            L = 0,
            H,
            D,
        }

        // ストローク
        public enum Stroke
        {
            /// <summary>
            /// The index rises as the stroke falls in steps of 50, so value = (400 - stroke) / 50.
            /// For example, E_400 is 0 and E_50 is 7.
            /// </summary>
            E_400 = 0,
            E_350,
            E_300,
            E_250,
            E_200,
            E_150,
            E_100,
            E_50,
        }

        // 状態表示カラム番号
        public enum VariableMonitorColumn
        {
            ProgramNo = 0,
            VariableNo,
            Value,
        }

        // 言語ファイル取得
        public static string GetResourceStr(int p_nResNo)
        {
            // Builds a resource key from the base offset plus the requested number and returns
            // that entry's text from the project's resource manager. ResourceManager.GetString
            // returns null when no entry has that key, and this method passes the null on, so
            // callers get null rather than "" for a missing resource.
            string strReturn = "";

            // The sum is zero-padded to seven digits after the RES prefix. For example,
            // LangResBase 0 and number 58 give RES0000058, and LangResBase 10000 with the same
            // number gives RES0010058.
            string strKey = string.Format("RES" + "{0:0000000}", Common.LangResBase + p_nResNo);

            strReturn = XA_PB4.Properties.Resources.ResourceManager.GetString(strKey);
            return strReturn;
        }

        // フォームの表示初期化(ビルドして、公開した時に言語を強制で切り替える時のTag設定済みに対応)
        public static void InitFormDisp(Form p_Form)
        {
           // The form caption is translated first, then every child control. A form whose Tag is
           // null or empty keeps its designer caption.
           p_Form.Text = GetTextFromTag(p_Form.Tag, p_Form.Text);
            // The guard only skips the call for a form with no controls; InitControlDisp itself
            // would also do nothing on an empty collection.
            if (p_Form.Controls.Count > 0)
            {
                InitControlDisp(p_Form.Controls);
            }
        }

        // コントロールの初期化(ビルドして、公開した時に言語を強制で切り替える時のTag設定済みに対応)
        public static void InitControlDisp(Control.ControlCollection p_Controls)
        {
            // Walks the control tree depth-first, translating each control's visible text from the
            // resource number stored in its Tag. Controls whose Tag is null or empty keep their
            // current text. TabControl, MenuStrip, ToolStrip and ListView get special handling
            // because their translatable text lives in sub-items rather than in their own Text.
            int i = 0;

            foreach (Control ctrl in p_Controls)
            {
                // Children are handled before the control itself, so nested containers such as
                // panels and group boxes are reached at any depth. TabPages are children of a
                // TabControl, so this recursion already translates each page's Text through the
                // final else branch, and the TabControl branch below sets the same value again.
                if (0 < ctrl.Controls.Count)
                {
                    InitControlDisp(ctrl.Controls);
                }
                if (ctrl is TabControl)
                {
                    TabControl tabCtrl = (TabControl)ctrl;
                    // Only the pages are translated here; the TabControl's own Text is left as it
                    // is.
                    for (i = 0; i < tabCtrl.TabPages.Count; i++)
                    {
                        tabCtrl.TabPages[i].Text = GetTextFromTag(tabCtrl.TabPages[i].Tag, tabCtrl.TabPages[i].Text);
                    }
                }
                else
                {
                    // MenuStrip derives from ToolStrip, so this test must come before the
                    // ToolStrip test. If the order were swapped, menu bars would take the
                    // button-only path and their drop-down items would never be translated.
                    if (ctrl is MenuStrip)
                    {
                        MenuStrip menuStrp = (MenuStrip)ctrl;
                        // Each top-level menu entry is translated, then InitControlMenu handles
                        // its submenu tree.
                        foreach (ToolStripMenuItem item in menuStrp.Items)
                        {
                            item.Text = GetTextFromTag(item.Tag, item.Text);
                            InitControlMenu(item.DropDownItems);
                        }
                    }
                  else
                    if (ctrl is ToolStrip)
                    {
                        ToolStrip toolStrp = (ToolStrip)ctrl;
                        for (i = 0; i < toolStrp.Items.Count; i++)
                        {
                            // Only ToolStripButton items are touched; labels, separators,
                            // drop-down buttons and other strip items keep their text.
                            if (toolStrp.Items[i] is ToolStripButton)
                            {
                                if (toolStrp.Items[i].DisplayStyle == ToolStripItemDisplayStyle.Text)
                                {
                                    // For a text-only button the fallback is the current
                                    // ToolTipText, not the current Text. A button in this state
                                    // whose Tag is empty therefore shows its tooltip text as its
                                    // label.
                                    toolStrp.Items[i].Text = GetTextFromTag(toolStrp.Items[i].Tag, toolStrp.Items[i].ToolTipText);
                                }
                                // The tooltip comes from the same Tag as the label, so one
                                // resource number serves both for text-only buttons.
                                toolStrp.Items[i].ToolTipText = GetTextFromTag(toolStrp.Items[i].Tag, toolStrp.Items[i].ToolTipText);
                            }
                        }
                    }
                    else
                    {
                        if (ctrl is ListView)
                        {
                            ListView listVw = (ListView)ctrl;
                            // Only the column headers carry Tags here; the ListView's own Text is
                            // not changed.
                            foreach (ColumnHeader colm in listVw.Columns)
                            {
                                colm.Text = GetTextFromTag(colm.Tag, colm.Text);
                            }
                        }
                        else
                        {
                            // Every other control type, including labels, buttons, group boxes and
                            // the TabPages reached by the recursion above, has its Text replaced
                            // from its Tag.
                            ctrl.Text = GetTextFromTag(ctrl.Tag, ctrl.Text);
                        }
                    }
                }
            }
        }

        // メニューの初期化(ビルドして、公開した時に言語を強制で切り替える時のTag設定済みに対応)
        public static void InitControlMenu(ToolStripItemCollection p_Collection)
        {
            // Recurses depth-first through a drop-down item collection, translating each menu
            // item's Text from its Tag. Entries that are not ToolStripMenuItem, such as
            // separators, are skipped along with any children they might hold.
            for (int i = 0; i < p_Collection.Count; i++)
            {
                if (p_Collection[i] is ToolStripMenuItem)
                {
                    ToolStripMenuItem item = (ToolStripMenuItem)p_Collection[i];
                    // Deeper submenus are translated before the item's own text; the order has no
                    // effect on the result because each item is handled independently.
                    if (item.DropDownItems.Count > 0)
                    {
                        InitControlMenu(item.DropDownItems);
                    }
                    if (item != null)
                        item.Text = GetTextFromTag(item.Tag, item.Text);
                }
            }
        }

        // Tag から言語情報を取得する。(ビルドして、公開した時に言語を強制で切り替える時のTag設定済みに対応)
        public static string GetTextFromTag(Object p_Tag, string strDefault)
        {
            // Returns strDefault unchanged when the Tag is null or its string form is empty.
            // Otherwise the Tag text is parsed as an integer and looked up through GetResourceStr,
            // so Tag "415" yields resource 415 plus LangResBase.
            int nResNo = 0;
            string strReturn = strDefault;

            if (p_Tag != null && p_Tag.ToString() != "")
            {
                // If the Tag is not a valid integer, TryParse sets nResNo to 0, and resource
                // LangResBase + 0 is used instead of the default. Whatever GetResourceStr returns
                // replaces the default, including null for a missing key.
                Int32.TryParse(p_Tag.ToString(), out nResNo);
                strReturn = GetResourceStr(nResNo);
            }
            return strReturn;
        }

        // メッセージ表示(OKボタンダイアログ)
        public static  DialogResult DispMessage(int p_nMsgNo)
        {
            // Shows the resource text with an OK button and the application's product name as
            // caption. This overload does not read MessageBox.Show's result and always returns
            // DialogResult.None.
            DialogResult result = DialogResult.None;
            string msg = "";

            msg = GetResourceStr(p_nMsgNo);
            MessageBox.Show(msg, Application.ProductName);

            return result;
        }

        // メッセージ表示(OKボタンダイアログ)
        public static DialogResult DispMessage(int p_nMsgNo, MessageBoxButtons p_Button)
        {
            // Same as the overload above, but with caller-chosen buttons; the pressed button is
            // returned, so MessageBoxButtons.YesNo yields DialogResult.Yes or DialogResult.No.
            DialogResult result = DialogResult.None;
            string msg = "";

            msg = GetResourceStr(p_nMsgNo);
            result = MessageBox.Show(msg, Application.ProductName, p_Button);

            return result;
        }
                
        // 位置データからパルスに変換する
        public static long GetMmToPulse(DeviceData p_DeviceData, double p_dMm)
        {
            // Computes pulses as mm / lead * PPR, rounded half away from zero. For example, lead
            // 10 and PPR 1000 turn 12.345 mm into 1234.5, which rounds to 1235 pulses. A lead or
            // PPR of zero returns 0 instead of dividing, and any exception, such as a null
            // DeviceData, also yields 0.
            long nReturn = 0;
            try
            {
                if (p_DeviceData.nDevPPR != 0 && p_DeviceData.nDevLead != 0)
                {
                    nReturn = (int)Math.Round(
                        (p_dMm / (double)p_DeviceData.nDevLead * (double)p_DeviceData.nDevPPR),
                            MidpointRounding.AwayFromZero);
                }
            }
            catch
            {
                nReturn = 0;
            }
            return nReturn;
        }

        // パルスから位置データに変換する
        public static double GetPulseToMm(DeviceData p_DeviceData, long p_nPulse)
        {
            // Inverse of GetMmToPulse without rounding: mm = pulse / PPR * lead. With lead 10 and
            // PPR 1000, 1235 pulses give 12.35 mm. A zero lead or PPR, or a null DeviceData caught
            // by the catch block, gives 0.
            double nReturn = 0;
            try
            {
                if (p_DeviceData.nDevPPR != 0 && p_DeviceData.nDevLead != 0)
                {
                    nReturn = (double)p_nPulse / (double)p_DeviceData.nDevPPR * p_DeviceData.nDevLead;
                }
            }
            catch
            {
                nReturn = 0;
            }
            return nReturn;
        }

        // 位置データから使用するデータに換算する
        public static double GetMmToUseMm(int p_nLead, int p_nPPR, double p_dMm)
        {
            // Snaps a millimetre value onto the grid of whole pulses and returns the snapped
            // millimetres, so the displayed value is one the device can actually reach. The
            // rounding rule depends on g_SystemInfo.nCalcMethod, which ReadIni loads from the INI
            // file's CalcMethod key.
            double nReturn = 0;
            long nPulse = 0;

            try
            {
                // With CalcMethod 1, the pulse count rounds half away from zero. With lead 10 and
                // PPR 1000 (0.01 mm per pulse), 12.345 mm is 1234.5 pulses, which rounds to 1235.
                if (g_SystemInfo.nCalcMethod == 1)
                {
                    nPulse = (int)Math.Round(
                        (p_dMm / ((double)p_nLead / (double)p_nPPR)),
                            MidpointRounding.AwayFromZero);
                }
                else
                {
                    // Any other CalcMethod subtracts 0.1 pulse before rounding, so a positive
                    // value only rounds up from a fraction of 0.6. The same 12.345 mm becomes
                    // 1234.4 and rounds to 1234, while 12.346 mm becomes 1234.5 and rounds to
                    // 1235.
                    nPulse = (int)Math.Round(
                        ((p_dMm / ((double)p_nLead / (double)p_nPPR)) - 0.1),
                            MidpointRounding.AwayFromZero);
                }

                // Converts the whole pulse count back to millimetres: 1235 pulses give 12.35 mm,
                // and 1234 give 12.34 mm.
                nReturn = (double)p_nLead / (double)p_nPPR * nPulse ;
            }
            catch
            {
                nReturn = 0;
            }
            return nReturn;
        }

        // おしりの改行削除
        public static string DeleteLastChar(string p_strData)
        {
            // Removes the final character whatever it is, not only a line break;
            // SystemInfo.WriteIni uses it to drop the trailing comma from each list. An empty
            // string returns "", and a null argument throws NullReferenceException from the Length
            // check because nothing here catches it.
            string strReturn = "";

            if (p_strData.Length > 0)
            {
                strReturn = p_strData.Substring(0, p_strData.Length - 1);
            }
            return strReturn;
        }

        // 配列挿入
        public static void Insert(Object[] p_Object, Object p_InsertData, int p_nIdx)
        {
            // Inserts into a fixed-length array by shifting the elements from p_nIdx onward one
            // place right, so the last element is lost. For example, inserting x at 1 into
            // [a,b,c,d] gives [a,x,b,c]. An index at or beyond the length leaves the array
            // unchanged, and a negative index throws when the shift reads element -1.
            if (p_Object.Length <= p_nIdx)
            {
                return;
            }
            // When p_nIdx is the last slot there is nothing to shift, and that slot is simply
            // overwritten.
            if (p_nIdx < p_Object.Length - 1)
            {
                for (int i = p_Object.Length - 1; p_nIdx < i; i--)
                {
                    p_Object[i] = p_Object[i - 1];
                }
            }
            p_Object[p_nIdx] = p_InsertData;
        }

        // 配列の要素削除
        public static void RemoveAt(Object[] p_Object, Object p_InitData, int p_nIdx)
        {
            // Removes from a fixed-length array by shifting later elements one place left and
            // storing p_InitData in the freed last slot. For example, removing index 1 from
            // [a,b,c,d] with filler z gives [a,c,d,z]. An index at or beyond the length leaves the
            // array unchanged.
            if (p_Object.Length <= p_nIdx)
            {
                return;
            }
            if (p_nIdx < p_Object.Length - 1)
            {
                for (int i = p_nIdx; (i + 1) < p_Object.Length; i++)
                {
                    p_Object[i] = p_Object[i + 1];
                }
            }
            // The same p_InitData reference is stored, so with a reference-type filler the caller
            // must pass a fresh object each time if slots are later modified in place.
            p_Object[p_Object.Length - 1] = p_InitData;
        }

        // 変数群

        // 動作環境
        public static int g_OsType = (int)OS_Type.Japanese;     // OSの種類

        // 言語リソースオフセット値(言語リソースオフセット無しで開発した為、後付けでオフセットを用意)
        public static int LangResBase = 0;
        
        // システム情報
        public static PositionInfo g_PosInfo = new PositionInfo();               // 位置テーブル情報
        public static ArrayList g_AxisNameList = new ArrayList();                // 手動編集用軸名リスト
        public static PositionInfo g_PosInfo_Once = new PositionInfo();               // 位置テーブル情報
        public static ArrayList g_AxisDataList = new ArrayList();
        public static ArrayList g_AxisDataList_Once = new ArrayList();
        
        // 接続コントローラ情報
        public static ArrayList g_arrDeviceList = new ArrayList();                                  // デバイスデータリスト

        // エラー情報
        public static ErrorInfo g_ErrorList = new ErrorInfo();
        // 通信情報
        public static CommProc g_Comm = new CommProc();
                
        // その他システム情報
        public static SystemInfo g_SystemInfo = new SystemInfo();
        public static ArrayList g_CommandList = new ArrayList();                                    // コマンドリスト
        
        //システムパラメータ
        public static SystemParameter g_SystemParam = new SystemParameter();

        // キーボードショートカット用
        public static bool bMoveflg = false;

        // フラグ、変数指定情報
        public static ArrayList g_arrFlgList = new ArrayList();                          // フラグ指定リスト            
        /// <summary>
        /// Like g_arrFlgList, these hold FlgVariableData entries. SystemInfo.ReadIni clears and
        /// rebuilds them from the INI Monitor section, and WriteIni writes them back.
        /// </summary>
        public static ArrayList g_arrVariList = new ArrayList();                        // 変数指定リスト
        public static ArrayList g_arrPosVariList = new ArrayList();                         // 位置指定変数リスト

        // その他システム情報
        public class SystemInfo
        {
            /// <summary>
            /// ReadIni fills these integers from the INI file, using the default passed there when
            /// a key is absent: 4 for AxisNum, 0 for the rest.
            /// </summary>
            public int nAxisNum;                                                            // 軸数
            public int nDispMmUnit;                                                         // mm 単位表示
            public int nCalcMethod;                                                         // 演算方式
            public int nLanguage;                                                           // 言語
            public int nPort;                                                               // ポート番号
            public int nPortOccupy;                                                         // ポート占有
            /// <summary>
            /// These builders are output buffers for GetPrivateProfileString in ReadIni. WriteIni
            /// replaces them with new builders holding the joined lists.
            /// </summary>
            public System.Text.StringBuilder strFlg = new System.Text.StringBuilder(200);     // flg指定
            public System.Text.StringBuilder strVari = new System.Text.StringBuilder(200);    // 変数指定
            public System.Text.StringBuilder strPosVari = new System.Text.StringBuilder(200);  // 位置指定 

            /// <summary>
            /// ReadIni resets these four to fixed values (1, 50, 200 and 0) instead of reading them
            /// from the INI file, and WriteIni does not save them, so they start from the same
            /// values in each session.
            /// </summary>
            public int nJogAcc;                                                             // NEW ジョグ加速
            public int nMoveVel;                                                            // NEW 速度管理情報の速度 
            public int nMoveAcc;                                                            // NEW 速度管理情報の加速
            public Int64 nZWaitPos;                                                         // ウェイト判定位置(LT用)

            public void ReadIni()
            {
                string strFilePath = Application.StartupPath + "\\" + Common.D_INI_FILE;

                // The lists are cleared before parsing so that calling ReadIni again does not
                // append duplicate entries.
                Common.g_arrFlgList.Clear();
                Common.g_arrVariList.Clear();
                Common.g_arrPosVariList.Clear();

                // Each integer key gets an explicit fallback, so a missing or new INI file still
                // yields AxisNum 4 and zero for Language, DispMmUnit, PortNo and PortOccupy.
                this.nAxisNum = Win32Api.GetPrivateProfileInt("Axis", "AxisNum", 4, strFilePath);           // 軸数
                this.nLanguage = Win32Api.GetPrivateProfileInt("Display", "Language", 0, strFilePath);      // 言語
                this.nDispMmUnit = Win32Api.GetPrivateProfileInt("Display", "DispMmUnit", 0, strFilePath);  // mm 単位表示
                this.nPort = Win32Api.GetPrivateProfileInt("Com", "PortNo", 0, strFilePath);                // ポート番号
                this.nPortOccupy = Win32Api.GetPrivateProfileInt("Com", "PortOccupy", 0, strFilePath);      // ポート占有                

                // The buffer size passed is 256 although the StringBuilders are created with
                // capacity 200, so their capacity is raised to 256 before reading.
                strFlg.EnsureCapacity(256);
                strVari.EnsureCapacity(256);
                strPosVari.EnsureCapacity(256);
                // Each Monitor value is a comma-separated list of program-item pairs joined by
                // '-'. For example, "1-3,2-5" produces the entries (1,3) and (2,5).
                Win32Api.GetPrivateProfileString("Monitor", "Flg", "", strFlg, 256, strFilePath);        // flg指定
                Win32Api.GetPrivateProfileString("Monitor", "Vari", "", strVari, 256, strFilePath);      // 変数指定
                Win32Api.GetPrivateProfileString("Monitor", "PosVari", "", strPosVari, 256, strFilePath);// 位置指定 

                string str;

                str = strFlg.ToString();
                // An empty value splits into one empty element, which the two-part check below
                // discards, so an absent key leaves its list empty.
                string[] strFlgs = str.Split(',');
                str = strVari.ToString();
                string[] strVaris = str.Split(',');
                str = strPosVari.ToString();
                string[] strPosVaris = str.Split(',');
                
                // A single loop runs up to the longest of the three arrays, and each array is
                // guarded by its own length check, so lists of different lengths are all read in
                // full.
                for (int i = 0; i < strFlgs.Length || i < strVaris.Length || i < strPosVaris.Length; i++)
                {
                    if (i < strFlgs.Length)
                    {
                        string[] strTemp = strFlgs[i].Split('-');
                        // Entries without a '-' are skipped, and parts after the second are
                        // ignored, so "1-2-3" yields (1,2). Non-numeric parts become 0 through
                        // FlgVariableData's parsing constructor.
                        if (2 <= strTemp.Length)
                        {
                            g_arrFlgList.Add(new XA_PB4.Common.FlgVariableData(strTemp[0], strTemp[1]));
                        }
                    }
                    if (i < strVaris.Length)
                    {
                        string[] strTemp = strVaris[i].Split('-');
                        if (2 <= strTemp.Length)
                        {
                            g_arrVariList.Add(new XA_PB4.Common.FlgVariableData(strTemp[0], strTemp[1]));
                        }
                    }
                    if (i < strPosVaris.Length)
                    {
                        string[] strTemp = strPosVaris[i].Split('-');
                        if (2 <= strTemp.Length)
                        {
                            g_arrPosVariList.Add(new XA_PB4.Common.FlgVariableData(strTemp[0], strTemp[1]));
                        }
                    }
                }

                // CalcMethod selects the rounding rule in GetMmToUseMm; any value other than 1
                // uses the 0.1-pulse bias.
                this.nCalcMethod = Win32Api.GetPrivateProfileInt("Other", "CalcMethod", 0, strFilePath);   // 演算方式


                this.nJogAcc = 1;                                                           // NEW ジョグ加速
                this.nMoveVel = 50;                                                         // NEW 速度管理情報の速度 
                this.nMoveAcc = 200;                                                        // NEW 速度管理情報の加速
                this.nZWaitPos = 0;                                                         // ウェイト判定位置(LT用)


                // 言語判定は、OSが日本語でなければ英語とする
                if (Common.g_OsType == (int)OS_Type.Japanese)
                {
                    // LangResBase is 0 only when the OS type is Japanese and the INI Language
                    // setting is also 0. Any other Language value, or any non-Japanese OS type
                    // regardless of the INI setting, gives D_LANGUAGE_OFFSET and therefore the
                    // English resource entries.
                    if (this.nLanguage == (int)OS_Type.Japanese)
                    { 
                        Common.LangResBase = 0;
                    }
                    else
                    {
                        Common.LangResBase = D_LANGUAGE_OFFSET;
                    }
                }
                else
                {
                    Common.LangResBase = D_LANGUAGE_OFFSET;
                }
            }
            /// <summary>
            /// Writes back every key ReadIni reads except the four fixed motion values. It rebuilds
            /// the Monitor strings from the current contents of the three global lists rather than
            /// from the StringBuilder fields.
            /// </summary>
            public void WriteIni()
            {
                string strFilePath = Application.StartupPath + "\\" + Common.D_INI_FILE;

                Win32Api.WritePrivateProfileString("Axis", "AxisNum", this.nAxisNum.ToString(), strFilePath);          // 軸数
                Win32Api.WritePrivateProfileString("Display", "Language", this.nLanguage.ToString(), strFilePath);     // 言語
                Win32Api.WritePrivateProfileString("Display", "DispMmUnit", this.nDispMmUnit.ToString(), strFilePath); // mm 単位表示
                Win32Api.WritePrivateProfileString("Com", "PortNo", this.nPort.ToString(), strFilePath);               // ポート番号
                Win32Api.WritePrivateProfileString("Com", "PortOccupy", this.nPortOccupy.ToString(), strFilePath);     // ポート占有

                // Each entry is appended as "program-item," and the final comma is cut by
                // DeleteLastChar. Entries (1,3) and (2,5) give "1-3,2-5,", which becomes
                // "1-3,2-5", and an empty list gives "".
                string strFlg = "";
                string strVari = "";
                string strPosVari = "";

                for (int i = 0; i < g_arrFlgList.Count || i < g_arrVariList.Count || i < g_arrPosVariList.Count; i++)
                {
                    if (i < g_arrFlgList.Count)
                    {
                        XA_PB4.Common.FlgVariableData data = (XA_PB4.Common.FlgVariableData)Common.g_arrFlgList[i];
                        strFlg += data.nPrgNo.ToString() + "-" + data.nItemNo.ToString() + ",";
                    }
                    if (i < g_arrVariList.Count)
                    {
                        XA_PB4.Common.FlgVariableData data = (XA_PB4.Common.FlgVariableData)Common.g_arrVariList[i];

                        strVari += data.nPrgNo.ToString() + "-" + data.nItemNo.ToString() + ",";
                    }
                    if (i < g_arrPosVariList.Count)
                    {
                        XA_PB4.Common.FlgVariableData data = (XA_PB4.Common.FlgVariableData)Common.g_arrPosVariList[i];

                        strPosVari += data.nPrgNo.ToString() + "-" + data.nItemNo.ToString() + ",";
                    }
                }

                // The fields are replaced with builders sized from the written text, which can be
                // smaller than 256. This is why ReadIni raises their capacity again before reading
                // into them.
                this.strFlg = new System.Text.StringBuilder(Common.DeleteLastChar(strFlg));
                this.strVari = new System.Text.StringBuilder(Common.DeleteLastChar(strVari));
                this.strPosVari = new System.Text.StringBuilder(Common.DeleteLastChar(strPosVari));

                Win32Api.WritePrivateProfileString("Monitor", "Flg", this.strFlg.ToString(), strFilePath);                  // flg指定
                Win32Api.WritePrivateProfileString("Monitor", "Vari", this.strVari.ToString(), strFilePath);                // 変数指定
                Win32Api.WritePrivateProfileString("Monitor", "PosVari", this.strPosVari.ToString(), strFilePath);          // 位置指定 

                Win32Api.WritePrivateProfileString("Other", "CalcMethod", this.nCalcMethod.ToString(), strFilePath);        // 演算方式
            }

        }

        // エラー情報
        public class ErrorInfo
        {
            public ArrayList arrMain = new ArrayList();        //エラー内容リスト
            public ArrayList arrRcpu = new ArrayList();        //RCPユーザエラー内容リスト
        }

        // デバイスデータ
        public class DeviceData
        {
            /// <summary>
            /// Zero-based axis index. Every INI key for this device appends nAxisIdx + 1, so axis 0
            /// uses Lead1, PPR1 and so on.
            /// </summary>
            public int nAxisIdx;            // 表示軸
            public bool bInitFlg;           // 初期化状態

            public int nKind;               // 接続デバイス
            /// <summary>
            /// GetMmToPulse and GetPulseToMm divide by these two values and return 0 whenever
            /// either is 0, which is also what ReadIni leaves when the INI keys are missing.
            /// </summary>
            public int nDevLead;            // 接続デバイスのボール付ピッチ[mm]
            public int nDevPPR;             // 接続デバイスのPPR 
            public Int64 nDevMaxPulse;        // 接続デバイスのストローク長[パルス]
            public int nDevMaxStroke;       // 接続デバイスのストローク長[mm]

            /// <summary>
            /// WriteIni uses nDevSize, nDevSpeed and nDevStroke as list indices into
            /// g_arrDeviceList, its speed list and its detail list, in that order.
            /// </summary>
            public int nDevSize;            //接続デバイスの型式：サイズ
            public int nDevSpeed;           //接続デバイスの型式：速度    
            public int nDevStroke;          //接続デバイスの型式：ストローク
            /// <summary>
            /// ReadIni fills these builders with the Size and Speed text read from the INI file;
            /// Clear empties them in place.
            /// </summary>
            public System.Text.StringBuilder strDevSize = new System.Text.StringBuilder();      //接続デバイスの型式：サイズ
            public System.Text.StringBuilder strDevSpeed = new System.Text.StringBuilder();     //接続デバイスの型式：速度    

            public int nWideSlider;         // スライダ幅
            public int nWithPG;             // PG合わせ制限

            public bool bXaDeviceFlg;       // 接続デバイス無効フラグ
            public Int64 nOfsPulse;           // 接続デバイスのオフセット値

            public int nDevVel;             // 移動速度 [mm/s]
            public int nDevAcc;             // 移動加速度 [G]
            public int nDevMethod;          // 移動方法

            public Int64 nDevMaxVel;          // 接続デバイスの最高速度
            public Int64 nDevMaxAcc;          // 接続デバイスの最高加速度
            public Int64 nDevMaxMethod;       // 接続デバイスの最高移動加速度

            public Int64 nDevMaxH;            // 接続デバイスの最大H
            public Int64 nDevMaxOUT;          // 接続デバイスの最大OUT

            public string strDeviceName = "";  // コントローラおよびハンド情報受信用
            public String strVersion = "";    // コントローラバージョン受信用
            public String strCtNo = "";       // コントローラ番号受信用

            /// <summary>
            /// This constructor leaves nAxisIdx at 0, so its INI keys end in 1 unless nAxisIdx is
            /// set later.
            /// </summary>
            public DeviceData()
            {
            }
            // コンストラクタ
            public DeviceData(int p_nAxisIdx)
            {
                nAxisIdx = p_nAxisIdx;
            }

            // 初期化ファイル読み込み
            public void ReadIni()
            {
                // Reads Lead, PPR, Size, Speed and Stroke from the Device section, and WideSlider
                // and WithPG from the Other section, each key suffixed with the one-based axis
                // number. Missing numeric keys become 0.
                string strFilePath = Application.StartupPath + "\\" + Common.D_INI_FILE;

                this.nDevLead = Win32Api.GetPrivateProfileInt("Device", "Lead" + (nAxisIdx + 1).ToString(), 0, strFilePath);
                this.nDevPPR = Win32Api.GetPrivateProfileInt("Device", "PPR" + (nAxisIdx + 1).ToString(), 0, strFilePath);
                // Both builders need room for the 256-character buffer size passed to
                // GetPrivateProfileString, matching the handling in SystemInfo.ReadIni.
                strDevSize.EnsureCapacity(256);
                strDevSpeed.EnsureCapacity(256);
                Win32Api.GetPrivateProfileString("Device", "Size" + (nAxisIdx + 1).ToString(), "", strDevSize, 256, strFilePath);
                Win32Api.GetPrivateProfileString("Device", "Speed" + (nAxisIdx + 1).ToString(), "", strDevSpeed, 256, strFilePath);
                this.nDevStroke = Win32Api.GetPrivateProfileInt("Device", "Stroke" + (nAxisIdx + 1).ToString(), 0, strFilePath);

                this.nWideSlider = Win32Api.GetPrivateProfileInt("Other", "WideSlider" + (nAxisIdx + 1).ToString(), 0, strFilePath);
                this.nWithPG = Win32Api.GetPrivateProfileInt("Other", "WithPG" + (nAxisIdx + 1).ToString(), 0, strFilePath);
            }

            // 初期化ファイル書き込み
            public void WriteIni()
            {
                // Writes this axis's device settings to the INI file. The three index fields must
                // already point to existing entries, because the ArrayList indexer throws
                // ArgumentOutOfRangeException for an out-of-range index. This includes the case
                // where g_arrDeviceList is still empty.
                string strFilePath = Application.StartupPath + "\\" + Common.D_INI_FILE;

                // Resolves the chosen size, then the speed within that size, then the stroke
                // detail within that speed. The casts assume g_arrDeviceList holds DeviceSize
                // objects whose lists hold DeviceSpeed and DeviceDetail.
                DeviceSize Size = (DeviceSize)Common.g_arrDeviceList[this.nDevSize];
                DeviceSpeed Speed = (DeviceSpeed)Size.arrSpeedList[this.nDevSpeed];
                DeviceDetail Detail = (DeviceDetail)Speed.arrDetailList[this.nDevStroke];

                // Lead and PPR are written from this object's own fields, not from the resolved
                // DeviceDetail, so values changed on this object are saved even if they differ
                // from the catalogue entry.
                Win32Api.WritePrivateProfileString("Device", "Lead" + (nAxisIdx + 1).ToString(), this.nDevLead.ToString(), strFilePath);
                Win32Api.WritePrivateProfileString("Device", "PPR" + (nAxisIdx + 1).ToString(), this.nDevPPR.ToString(), strFilePath);
                // Size text is trimmed but Speed text is written as stored. Stroke is written as
                // the detail's stroke number, not as the nDevStroke index.
                Win32Api.WritePrivateProfileString("Device", "Size" + (nAxisIdx + 1).ToString(), Size.strSize.Trim(), strFilePath);
                Win32Api.WritePrivateProfileString("Device", "Speed" + (nAxisIdx + 1).ToString(), Speed.strSpeed, strFilePath);
                Win32Api.WritePrivateProfileString("Device", "Stroke" + (nAxisIdx + 1).ToString(), Detail.nStroke.ToString(), strFilePath);

                Win32Api.WritePrivateProfileString("Other", "WideSlider" + (nAxisIdx + 1).ToString(), this.nWideSlider.ToString(), strFilePath);
                Win32Api.WritePrivateProfileString("Other", "WithPG" + (nAxisIdx + 1).ToString(), this.nWithPG.ToString(), strFilePath);
            }

            // 再初期化
            public void Clear()
            {
                // Remove empties the existing builders instead of replacing them, so other code
                // holding these StringBuilder references sees the cleared text.
                this.strDevSize.Remove(0, this.strDevSize.Length);
                this.strDevSpeed.Remove(0, this.strDevSpeed.Length);

                // Clear also resets the axis index to 0. It leaves nKind, bInitFlg, bXaDeviceFlg,
                // nOfsPulse, strVersion and strCtNo untouched.
                this.nAxisIdx = 0;      // 表示軸

                this.nDevSize = 0;      // アクチュエータの型式：サイズ
                this.nDevSpeed = 0;     // アクチュエータの型式：速度    
                this.nDevLead = 0;      // アクチュエータのボール付ピッチ[mm]
                this.nDevPPR = 0;       // アクチュエータのPPR         
                this.nDevStroke = 0;    // アクチュエータの型式：ストローク
                this.nDevMaxPulse = 0;  // アクチュエータのストローク長パルス

                this.nDevMaxStroke = 0; // アクチュエータのストローク長[mm]

                this.nWideSlider = 0;   // スライダ幅
                this.nWithPG = 0;       // PG合わせ制限

                this.nDevMaxAcc = 0;    // アクチュエータの最高加速度
                this.nDevMaxVel = 0;    // アクチュエータの最高速度
                this.nDevMaxMethod = 0; // アクチュエータの最高移動方法

                this.nDevVel = 0;       // 移動速度 [mm/s]
                this.nDevAcc = 0;       // 移動加速度 [G]
                this.nDevMethod = 0;    // 移動方法

                this.nDevMaxH = 0;      // アクチュエータの最大H
                this.nDevMaxOUT = 0;    // アクチュエータの最大OUT

                this.strDeviceName = "";     // コントローラおよびハンド情報受信用
            }

            // 比較
            public Boolean Compare(DeviceData p_Data)
            {
                // Returns true only when all nine compared fields match: size, speed and stroke
                // indices, kind, lead, PPR, maximum pulse, WithPG and WideSlider. Axis index,
                // motion values, limits and the received strings are ignored. Every field is
                // checked even after a mismatch, but the result is the same. A null argument
                // throws NullReferenceException.
                Boolean bResult = true;

                if ( this.nDevSize != p_Data.nDevSize )
                {
                    bResult = false;                
                }
                if ( this.nDevSpeed != p_Data.nDevSpeed )
                {
                    bResult = false;
                }
                if ( this.nDevStroke != p_Data.nDevStroke )
                {
                    bResult = false;
                }
                if ( this.nKind != p_Data.nKind )
                {
                    bResult = false;
                }
                if ( this.nDevLead != p_Data.nDevLead )
                {
                    bResult = false;
                }
                if ( this.nDevPPR != p_Data.nDevPPR )
                {
                    bResult = false;
                }
                if ( this.nDevMaxPulse != p_Data.nDevMaxPulse )
                {
                    bResult = false;
                }
                if ( this.nWithPG != p_Data.nWithPG )
                {
                    bResult = false;
                }
                if ( this.nWideSlider != p_Data.nWideSlider )
                {
                    bResult = false;
                }
                return bResult;
            }
        }


        // 位置データリスト
        public class PositionInfo
        {
            /// <summary>
            /// One PositionInfo holds a whole position table. The three arrays are allocated with
            /// D_POS_MAX entries at construction, and strComment entries start as null, not "".
            /// </summary>
            public ArrayList arrPosData = new ArrayList();
            public ArrayList arrPosData_Once = new ArrayList();
            public string[] strComment = new string[Common.D_POS_MAX];
            public int[] nH = new int[Common.D_POS_MAX];
            public int[] nOut = new int[Common.D_POS_MAX];
        }

        // 位置データ
        public class PositionData
        {
            /// <summary>
            /// Per-axis values for one position row. nVel's comment notes it has a second meaning
            /// in another mode. nH and nOUT are doubles initialised to 0.
            /// </summary>
            public int nVel;                            // 通常: 速度 / 半占有 : A軸専用速度
            public int nAcc;
            public int nWay;
            public Int64 nPulse;
            public double dPosition;
            public double nH = 0;
            public double nOUT = 0;

            public PositionData()
            {
                // Fills a new row with the shared D_INIT_* defaults. dPosition is set from the
                // integer D_INIT_POS, and nH takes D_INIT_ITPL.
                this.nVel = Common.D_INIT_VEL;
                this.nAcc = Common.D_INIT_ACC;
                this.nWay = Common.D_INIT_WAY;
                this.dPosition = Common.D_INIT_POS;
                this.nPulse = 0;
                this.nH = Common.D_INIT_ITPL;
                this.nOUT = Common.D_INIT_OUT;

            }

            public PositionData(PositionData p_Previous)
            {
                // Copies only velocity, acceleration, way, pulse and position. nH and nOUT keep
                // their field initialiser value 0 rather than the previous row's values; use Clone
                // to copy those as well.
                this.nVel = p_Previous.nVel;
                this.nAcc = p_Previous.nAcc;
                this.nWay = p_Previous.nWay;
                this.nPulse = p_Previous.nPulse;
                this.dPosition = p_Previous.dPosition;
            }

            public void Init(DeviceData p_DeviceData)
            {
                // Resets the row to the same defaults as the parameterless constructor.
                this.nVel = Common.D_INIT_VEL;
                this.nAcc = Common.D_INIT_ACC;
                this.nWay = Common.D_INIT_WAY;
                this.dPosition = Common.D_INIT_POS;
                this.nPulse = 0;
                this.nH = Common.D_INIT_ITPL;
                this.nOUT = Common.D_INIT_OUT;
            }

            public PositionData Clone()
            {
                // MemberwiseClone makes a field-by-field copy. All of PositionData's fields are
                // value types, so the copy is fully independent, and unlike the copy constructor
                // it keeps nH and nOUT.
                return (PositionData)this.MemberwiseClone();
            }
        }

        // 位置データ受信情報
        public class PosRevData
        {
            public int nNo;
            /// <summary>
            /// Both arrays get D_MAX_AXIS_NUM entries when the object is created, indexed by
            /// AxisNo.
            /// </summary>
            public Int64[] nPulse = new Int64[D_MAX_AXIS_NUM];
            public double[] dPosition = new double[D_MAX_AXIS_NUM];

            public PosRevData()
            {
            }

        }


        // プログラム情報
        public class ProgramInfo
        {
            /// <summary>
            /// A program is a title plus an ordered list of steps; the list is untyped, and the
            /// code shown treats its entries as CommandData.
            /// </summary>
            public string strTitle = "";                        // プログラムタイトル
            public ArrayList arrCmdList = new ArrayList();      // 命令情報

            public Common.ProgramInfo Clone()
            {
                // ArrayList.Clone is shallow. The clone gets its own list, so adding or removing
                // steps does not affect the original, but both lists share the same CommandData
                // objects, so editing a step's fields changes both.
                Common.ProgramInfo cloneData = new Common.ProgramInfo();
                cloneData.strTitle = this.strTitle;
                cloneData.arrCmdList = (ArrayList)this.arrCmdList.Clone();
                return cloneData;
            }
        }
        
        // 命令情報
        public class CommandData
        {
            /// <summary>
            /// The string fields start as "" and mirror PrgFileItem's order: command, two
            /// operations, condition, result, comment.
            /// </summary>
            public int nCmdIdx;                                 // コマンド番号
            public string strCmd = "";                          // コマンド
            public string strOperation1 = "";                   // オペレーション1
            public string strOperation2 = "";                   // オペレーション2
            public string strCondition = "";                    // コンディション
            public string strResult = "";                       // リザルト
            public string strComment = "";                      // コメント
        }

        // 実行プログラム
        public class ExecProgram
        {
            /// <summary>
            /// Pairs one step's CommandData with the program and step numbers it came from; Data
            /// starts as null until assigned.
            /// </summary>
            public int nPrgNo;                                  // プログラム番号
            public int nStepNo;                                 // プログラムステップ番号
            public CommandData Data;                            // データ
        }
        
        // コマンドオペレーションチェック用
        public class CommandCheck
        {
            public int nNo;                                     // 番号
            public string strOperation = "";                    // Operationチェック用

            public CommandCheck(int p_nNo, string p_strOperation)
            {
                nNo = p_nNo;
                strOperation = p_strOperation;
            }
        }

        // プログラムフォーマットデータ 
        public class ProgramFormat
        {
            /// <summary>
            /// Holds a command name with its allowed values for each operand slot, one untyped list
            /// per slot.
            /// </summary>
            public string strCmd = "";                                  // コマンド
            public ArrayList arrOperation1 = new ArrayList();           // オペレーション1
            public ArrayList arrOperation2 = new ArrayList();           // オペレーション2
            public ArrayList arrCondition = new ArrayList();            // コンディション
            public ArrayList arrResult = new ArrayList();               // リザルト
        }
        
        //システムパラメータ変数
        public class SystemParameter
        {
            public Int64 nSystemParam1;                                 // システムパラメータ1          
            public Int64 nSystemParam2;                                 // システムパラメータ2          
            public Int64 nSystemParam3;                                 // システムパラメータ3          
            public Int64 nSystemParam4;                                 // システムパラメータ4          
        }

        // 位置テーブル閲覧エラー用
        public class PosErrorData
        {
            public int nIdx;                                            // プログラム/フラグインデックス
            public ArrayList arrRslt = new ArrayList();                 // 結果
            public ArrayList Item_arrRslt = new ArrayList();            // 結果
        }

        // プログラム照合結果
        public class PrgCollationRst
        {
            public int nIdx;                                            // プログラムインデックス
            public ArrayList arrRslt = new ArrayList();                 // 結果

        }

        // プログラムエラーデータ
        public class ProgramErrorData
        {
            /// <summary>
            /// strNo is kept as text; the numeric constructor converts the number with ToString.
            /// arrDetail can collect several messages for the same number.
            /// </summary>
            public string strNo = "";                                   // No
            public ArrayList arrDetail = new ArrayList();               // 内容

            public ProgramErrorData()
            {
            }

            /// <summary>
            /// Seeds the error with its number and first message, so one call creates a
            /// ready-to-display entry.
            /// </summary>
            public ProgramErrorData(int p_nNo, string p_strErr)
            {
                this.strNo = p_nNo.ToString();
                this.arrDetail.Add(p_strErr);
            }
        }

        // エラーデータ
        public class ErrorData
        {
            public string strNo = "";                                   // No
            public string strContents = "";                             // 内容
        }

        // デバイスデータ
        public class DeviceSize
        {
            /// <summary>
            /// Top level of the device catalogue held in g_arrDeviceList. Each DeviceSize's
            /// arrSpeedList holds DeviceSpeed objects, and each of those holds DeviceDetail objects
            /// in arrDetailList. This is the structure DeviceData.WriteIni walks with its three
            /// indices.
            /// </summary>
            public string strSize = "";
            public ArrayList arrSpeedList = new ArrayList();

        }

        public class DeviceSpeed
        {
            public string strSpeed = "";
            public ArrayList arrDetailList = new ArrayList();
        }

        public class DeviceDetail
        {
            /// <summary>
            /// Values for one stroke choice under a size and speed; DeviceData.WriteIni reads
            /// nStroke from here. All fields start at 0 or false.
            /// </summary>
            public int nStroke = 0;
            public Int64 nMaxPulse = 0;
            public int nLead = 0;
            public int nPPR = 0;
            public bool bPgType = false;
            public int nVtype = 0;
            public int nElectric = 0;
            public int nWideSlider = 0;
        }

        // 移動テスト用(座標テストデータ)
        public class MoveTestInfo
        {
            public bool bThreadRepeatFlg;           // 繰り返し実行スレッドの自動再生成制御
            public bool bThreadTimerFlg;            // 繰り返し実行スレッドのタイマー使用制御
            public int nThreadTime;                 // 繰り返し実行スレッドのタイマー間隔
            public bool bThreadStep;                // 単体実行スレッドのステップ時間制御
        }

        // プログラムフラグ、プログラム変数リストアウトプット情報
        public class FlgVariableData
        {
            /// <summary>
            /// nValue is not set by either constructor and stays 0 until assigned. WriteIni saves
            /// only nPrgNo and nItemNo.
            /// </summary>
            public int nPrgNo;              // プログラム番号
            public int nItemNo;             // 項目番号
            public Int64 nValue;            // フラグ、変数値

            public FlgVariableData(int p_nPrgNo, int p_nItemNo)
            {
                nPrgNo = p_nPrgNo;
                nItemNo = p_nItemNo;
            }

            public FlgVariableData(string p_strPrgNo, string p_strItemNo)
            {
                // Parses both parts with Int32.TryParse, which yields 0 on failure, so ("3","x")
                // gives program 3 and item 0. Leading and trailing spaces are allowed, so "1 - 3"
                // split on '-' still gives (1,3).
                int nPrgNo = 0;
                int nItemNo = 0;
                Int32.TryParse(p_strPrgNo, out nPrgNo);
                Int32.TryParse(p_strItemNo, out nItemNo);
                this.nPrgNo = nPrgNo;
                this.nItemNo = nItemNo;
            }
        }

        // 仮TagPage情報
        public class TmpTagPage
        {
            public int nIndex;              // Index
            public TabPage Page;            // Page
        }
                
        /// <summary>
        /// 制限データ
        /// </summary>
        public class Parameter
        {
            // ワイドスライダ
            public enum enmWideSlider
            {
                NotUse = 0,
                Use = 1,
            }

            // EMGロジック
            public enum enmEmgLogic
            {
                EmgLogicA = 0,
                EmgLogicB = 1,
            }

            // 出力モード
            public enum enmOutMode
            {
                SMA_NPB = 0,
                EDS_NP = 1,
            }

            // 自動ホーム復帰
            public enum enmAutoHome
            {
                Off = 0,
                On = 1,
            }

            /// <summary>
            /// Each limit value is held as Int64. arrDetail is an untyped list kept alongside them
            /// for the dialog display.
            /// </summary>
            public Int64 nAutoPrg;                                              // 自動プログラム
            public Int64 nAxis;                                                 // 軸番号
            public Int64 nEMGLogic;                                             // EMGロジック
            public Int64 nAlarmClear;                                           // アラームクリア
            public Int64 nPputWrite;                                            // Put by byte write
            public Int64 nOutMode;                                              // 出力モード
            public Int64 nNoMoveErr;                                            // 不動エラー
            public Int64 nHomeUnCompErr;                                        // ホーム復帰未完了エラー
            public Int64 nHomeOut;                                              // ホーム復帰移動中出力
            public Int64 nAutoHome;                                             // 自動ホーム復帰
            public ArrayList arrDetail = new ArrayList();                       // ダイアログ表示の為
        }

        /// <summary>
        /// 詳細パラメータリスト
        /// </summary>
        public class DetailParam
        {
            public Int64 nHomeOffset;                                           // ホームオフセット
            public Int64 nHomePush;                                             // ホーム押当て
            public Int64 nHomeVel;                                              // 原点復帰速度
            public Int64 nHomeOfsVel;                                           // 原点復帰速度
            public Int64 nHomePushVel;                                          // 押当速度
            public Int64 nHomeSeq;                                              // 原点復帰方向
            public Int64 nAxisStroke;                                           // アクチュエータの型式:ストローク 
            public Int64 nAxisLead;                                             // ボール付ピッチ[mm]
            public Int64 nAxisPulse;                                            // パルス数[pulse/rev]
            public Int64 nAxisAutoDrv;                                          // 自動サーボON
            public Int64 nAxisJogVel;                                           // ジョグ速度[mm/s]
            public Int64 nAxisMaOrXa;                                           // MA/XA設定
            public int nActuatorSize;                                           // アクチュエータの型式：サイズ
            public int nActuatorSpeed;                                          // アクチュエータの型式：速度
            public int nActuatorStroke;                                         // アクチュエータの型式：ストローク
            public String strAxisActuator = "";                                 // 軸名
            public Int64 nWideSlider;                                           // スライダ幅
            public Int64 nPgFunc;                                               // PG機能
            public Int64 nPgAlarm;                                              // PGアラーム検出
            public Int64 nInpWid;                                               // 位置決め幅
            public Int64 nHoldTime;                                             // ホールド時間
            public Int64 nPgTimer;                                              // PG到達チェック時間
            public Int64 nLsTimer;                                              // LSチェック時間
            public Int64 nSoftLimit;                                            // ソフトリミット

            /// <summary>
            /// パラメータ複写
            /// </summary>
            /// <param name="p_Param"></param>
            public void Copy(DetailParam p_Param)
            {
                // Copies all 24 fields one by one. A field added to DetailParam is not copied
                // unless a line is added here. strAxisActuator shares the same string reference,
                // which is harmless because strings are immutable.
                nHomeOffset = p_Param.nHomeOffset;
                nHomePush = p_Param.nHomePush;
                nHomeVel = p_Param.nHomeVel;
                nHomeOfsVel = p_Param.nHomeOfsVel;
                nHomePushVel = p_Param.nHomePushVel;
                nHomeSeq = p_Param.nHomeSeq;
                nAxisStroke = p_Param.nAxisStroke;
                nAxisLead = p_Param.nAxisLead;
                nAxisPulse = p_Param.nAxisPulse;
                nAxisAutoDrv = p_Param.nAxisAutoDrv;
                nAxisJogVel = p_Param.nAxisJogVel;
                nAxisMaOrXa = p_Param.nAxisMaOrXa;
                nActuatorSize = p_Param.nActuatorSize;
                nActuatorSpeed = p_Param.nActuatorSpeed;
                nActuatorStroke = p_Param.nActuatorStroke;
                strAxisActuator = p_Param.strAxisActuator;
                nWideSlider = p_Param.nWideSlider;
                nPgFunc = p_Param.nPgFunc;
                nPgAlarm = p_Param.nPgAlarm;
                nInpWid = p_Param.nInpWid;
                nHoldTime = p_Param.nHoldTime;
                nPgTimer = p_Param.nPgTimer;
                nLsTimer = p_Param.nLsTimer;
                nSoftLimit = p_Param.nSoftLimit;

            }

        }

        // 印刷情報
        public class PrintInfo
        {
            /// <summary>
            /// PosInfo, arrDeviceData, Parameter and ProgramData are held as references, so changes
            /// to those objects before or during printing show up in the printed output.
            /// nCurrentPage and nCurrentNo track progress between pages.
            /// </summary>
            public Common.PositionInfo PosInfo;                                  // 位置テーブルデータ
            public ArrayList arrDeviceData;                                      // デバイスデータ
            public Common.Parameter Parameter;                                   // 制限データ
            public int nCurrentPage;                                             // 現在のページ
            public int nCurrentNo;                                               // 現在の位置データ番号
            public int nStartPos;                                                // データの印刷開始位置(プログラム印刷の時に使用する)
            public int nEndPos;                                                  // データの印刷終了位置(プログラム印刷の時に使用する)
            public Common.ProgramInfo ProgramData;                               // プログラムデータ
            public Common.PrintMode PrintMode;                                   // 印刷モード
            public string strFile = "";                                          // プログラムファイル
        }
    }
}
