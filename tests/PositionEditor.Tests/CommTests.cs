using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace XA_PB4.Tests
{
    /// <summary>
    /// The rules the online jobs rest on: CommProc's reply checks, the error display, the port
    /// choice at start-up and the PC / controller actuator comparison.
    /// </summary>
    [Collection("App")]
    public class CommTests
    {
        readonly App app = App.Get();

        static string Res(int n)
        {
            return Common.GetResourceStr(n);
        }

        /// <summary>
        /// A serial line for one test: a pseudo-terminal whose far end answers every line it
        /// receives with Reply (or not at all when Reply is null) and counts the lines.
        /// </summary>
        sealed class FakeLine : IDisposable
        {
            [DllImport("libc", SetLastError = true)] static extern int posix_openpt(int flags);
            [DllImport("libc", SetLastError = true)] static extern int grantpt(int fd);
            [DllImport("libc", SetLastError = true)] static extern int unlockpt(int fd);
            [DllImport("libc")] static extern IntPtr ptsname(int fd);
            [DllImport("libc", SetLastError = true)] static extern int open(string path, int flags);
            [DllImport("libc", SetLastError = true)] static extern int close(int fd);
            [DllImport("libc", SetLastError = true)] static extern IntPtr read(int fd, byte[] buf, IntPtr count);
            [DllImport("libc", SetLastError = true)] static extern IntPtr write(int fd, byte[] buf, IntPtr count);
            [DllImport("libc", SetLastError = true)] static extern int tcgetattr(int fd, byte[] termios);
            [DllImport("libc")] static extern void cfmakeraw(byte[] termios);
            [DllImport("libc", SetLastError = true)] static extern int tcsetattr(int fd, int action, byte[] termios);

            readonly int m_master, m_slave;
            public readonly string Path;
            public volatile string Reply;
            public int Lines;

            public FakeLine(string reply)
            {
                Reply = reply;
                m_master = posix_openpt(2 | 0x100);
                Assert.True(m_master >= 0 && grantpt(m_master) == 0 && unlockpt(m_master) == 0);
                Path = Marshal.PtrToStringAnsi(ptsname(m_master));
                m_slave = open(Path, 2 | 0x100);
                byte[] tio = new byte[256];
                Assert.True(m_slave >= 0 && tcgetattr(m_slave, tio) == 0);
                cfmakeraw(tio);
                tcsetattr(m_slave, 0, tio);
                Thread t = new Thread(Answer);
                t.IsBackground = true;
                t.Start();
            }

            void Answer()
            {
                byte[] buf = new byte[1024];
                while (true)
                {
                    int n = (int)read(m_master, buf, (IntPtr)buf.Length);
                    if (n <= 0)
                    {
                        return;
                    }
                    for (int i = 0; i < n; i++)
                    {
                        if (buf[i] != '\n')
                        {
                            continue;
                        }
                        Interlocked.Increment(ref Lines);
                        string r = Reply;
                        if (r != null)
                        {
                            byte[] data = Encoding.ASCII.GetBytes(r);
                            write(m_master, data, (IntPtr)data.Length);
                        }
                    }
                }
            }

            public CommProc Open()
            {
                CommProc comm = new CommProc();
                comm.Init(Path, Common.D_COMM_SPEED, Common.D_COMM_PARITY, Common.D_COMM_DATA_BITS, Common.D_COMM_STOP_BITS, "\r\n", 100, Common.D_COMM_BUFF_SIZE);
                Assert.True(comm.PortOpen());
                return comm;
            }

            public void Dispose()
            {
                close(m_slave);
                close(m_master);
            }
        }

        /// <summary>StartSend's checks, in its order: "0%%000" passes, "0%%" → -3 (from the last "0%%"), wrong echo or length → -4, no reply → -2.</summary>
        [Theory]
        [InlineData("0AR\r\n", true, 0, "0AR\r\n")]
        [InlineData("0%%000\r\n", true, 0, "0%%000\r\n")]
        [InlineData("0%%011\r\n", false, -3, "0%%011\r\n")]
        [InlineData("0AR0%%213\r\n", false, -3, "0%%213\r\n")]
        [InlineData("0RB\r\n", false, -4, "[SendData] : 0AR\r\n[RecvData] : 0RB\r\n")]
        [InlineData("0AR1\r\n", false, -4, "[SendData] : 0AR\r\n[RecvData] : 0AR1\r\n")]
        [InlineData("\r\n", false, -2, null)]
        [InlineData(null, false, -2, null)]
        public void StartSendChecksTheReply(string reply, bool ok, int errNo, string received)
        {
            using (FakeLine line = new FakeLine(reply))
            {
                CommProc comm = line.Open();
                try
                {
                    string text;
                    Assert.Equal(ok, comm.StartSend("0AR\r\n", 5, out text));
                    Assert.Equal(errNo, comm.ErrNo);
                    if (received != null)
                    {
                        Assert.Equal(received, text);
                    }
                    if (reply == null)
                    {
                        // no answer: the command went out D_CMD_SEND_NUM times
                        Thread.Sleep(100);
                        Assert.Equal(Common.D_CMD_SEND_NUM, line.Lines);
                    }
                }
                finally
                {
                    comm.PortClose();
                }
            }
        }

        /// <summary>A port that is not open gives -1 without sending; one that does not exist fails to open with message 109.</summary>
        [Fact]
        public void PortNotOpen()
        {
            app.Reset();
            using (FakeLine line = new FakeLine("0AR\r\n"))
            {
                CommProc comm = new CommProc();
                comm.Init(line.Path, Common.D_COMM_SPEED, Common.D_COMM_PARITY, Common.D_COMM_DATA_BITS, Common.D_COMM_STOP_BITS, "\r\n", 100, Common.D_COMM_BUFF_SIZE);
                string text;
                Assert.False(comm.StartSend("0AR\r\n", 5, out text));
                Assert.Equal(-1, comm.ErrNo);
                Assert.Equal(0, line.Lines);

                comm.PortNo = 97;
                app.Answer(App.Box(DialogResult.OK));
                Assert.False(app.Run(() => comm.PortOpen()));
                Assert.False(comm.IsOpen);
                Assert.Equal(new[] { Res(109) }, app.Messages);
            }
        }

        /// <summary>
        /// An error reply is shown with its text from the error list: kind 0 → main list, 1–4 →
        /// axis list labelled 220..223; a code not in the list or an unknown kind → 104/32.
        /// </summary>
        [Theory]
        [InlineData("0%%011\r\n", 1036, "1", "Command error (unknown command received)", "コマンドエラー（未定義のコマンドを受信しました）")]
        [InlineData("0%%213\r\n", 221, "3", "Home return not completed", "原点復帰未完了")]
        [InlineData("0%%11A\r\n", 220, null, null, null)]
        [InlineData("0%%911\r\n", 0, null, null, null)]
        public void ErrorReplyShownFromErrorList(string reply, int kindRes, string code, string english, string japanese)
        {
            app.Reset();
            app.Answer(App.Box(DialogResult.OK));
            try
            {
                app.Run(() => app.Main.DispErrContentsDetail(reply));
                Assert.Empty(app.Unexpected);
                string shown = Assert.Single(app.Messages);
                string kind = kindRes == 0 ? "***" : Res(kindRes);
                Assert.StartsWith(Res(104) + "\r\n\r\n", shown);
                Assert.Contains(Res(3227) + " : " + kind, shown);
                if (code != null)
                {
                    Assert.Contains("Error No." + code + "\r\n", shown);
                    Assert.EndsWith("[" + (Common.LangResBase == 0 ? japanese : english) + "]", shown);
                }
                else
                {
                    Assert.Contains(Res(32), shown);
                    Assert.EndsWith("[RecvData]" + reply, shown);
                }
                Assert.True(app.Run(() => app.Main.imgAlarmLed.Visible));
            }
            finally
            {
                app.Run(() => app.Main.ClearErrContentsDetail());
            }
        }

        /// <summary>
        /// ComparePcWithCtrl: true and same when the PC holds the controller's actuators; different
        /// when the axis count or one actuator differs; false when the controller cannot be read.
        /// </summary>
        [Fact]
        public void ComparePcWithCtrlBranches()
        {
            app.Reset();
            app.Online();
            ArrayList saved = new ArrayList(Common.g_AxisDataList);
            int axes = Common.g_SystemInfo.nAxisNum, port = Common.g_SystemInfo.nPort;
            try
            {
                Func<string> compare = () => app.Run(() =>
                {
                    bool same;
                    int n;
                    ArrayList ctrl = new ArrayList();
                    bool read = app.Main.ComparePcWithCtrl(out same, ctrl, out n);
                    return read + "," + same + "," + n;
                });
                app.Run(() =>
                {
                    ArrayList ctrl = new ArrayList();
                    Assert.True(app.Main.GetDeviceInfo(ctrl, 4));
                    for (int i = 0; i < 4; i++)
                    {
                        Common.g_AxisDataList[i] = ctrl[i];
                    }
                    Common.g_SystemInfo.nAxisNum = 4;
                });
                Assert.Equal("True,True,4", compare());

                app.Run(() => Common.g_SystemInfo.nAxisNum = 3);
                Assert.Equal("True,False,4", compare());

                app.Run(() =>
                {
                    Common.g_SystemInfo.nAxisNum = 4;
                    ((Common.DeviceData)Common.g_AxisDataList[2]).nWithPG = 1;
                });
                Assert.Equal("True,False,4", compare());

                app.Run(() => { Common.g_Comm.PortClose(); Common.g_Comm.PortNo = 97; });
                app.Answer(App.Box(DialogResult.OK));
                Assert.StartsWith("False,False,", compare());
                Assert.Equal(new[] { Res(109) }, app.Messages);
            }
            finally
            {
                app.Run(() =>
                {
                    Common.g_Comm.PortClose();
                    Common.g_Comm.PortNo = port;
                    for (int i = 0; i < 4; i++)
                    {
                        Common.g_AxisDataList[i] = saved[i];
                    }
                    Common.g_SystemInfo.nAxisNum = axes;
                });
            }
        }
    }
}
