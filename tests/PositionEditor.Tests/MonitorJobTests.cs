using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Xunit;

namespace XA_PB4.Tests
{
    /// <summary>Jobs of the I/O monitor (mnuMonitor → FrmPrgExec) against the controller stand-in.</summary>
    [Collection("App")]
    public class MonitorJobTests
    {
        readonly App app = App.Get();
        FrmPrgExec m_frm;
        volatile bool m_close;
        volatile int m_boxes;
        IAsyncResult m_menu;

        static readonly string On = Common.GetResourceStr(3216);

        static T C<T>(Form f, string name)
        {
            return App.Get<T>(f, name);
        }

        string Cell(string grid, int row)
        {
            return app.Run(() => Convert.ToString(C<C1FlexGrid>(m_frm, grid)[row, 1]));
        }

        static void Wait(Func<bool> done, string what)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(sw.ElapsedMilliseconds < 5000, "timed out waiting for " + what);
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// Clicks mnuMonitor without waiting for the modal monitor to close. One responder, queued
        /// again on every tick, keeps the monitor open until Stop sets m_close (then it presses
        /// btnClose) and answers OK to the m_boxes message boxes the job is expected to open.
        /// </summary>
        void Start()
        {
            app.Reset();
            app.Online();
            m_close = false;
            Func<Form, bool> hold = null;
            hold = f =>
            {
                if (f is FrmPrgExec)
                {
                    m_frm = (FrmPrgExec)f;
                    if (m_close)
                    {
                        C<Button>(f, "btnClose").PerformClick();
                        return true;
                    }
                }
                else if (f.GetType().Name == "MessageBoxForm" && m_boxes > 0)
                {
                    m_boxes--;
                    f.DialogResult = DialogResult.OK;
                }
                else
                {
                    return false;
                }
                app.Answer(hold);
                return true;
            };
            app.Answer(hold);
            ToolStripItem menu = App.Get<ToolStripItem>(app.Main, "mnuMonitor");
            m_menu = app.Main.BeginInvoke((MethodInvoker)(() => menu.PerformClick()));
            try
            {
                Wait(() => m_frm != null, "the monitor window");
                // A whole poll has been shown once RDY (always on at the stand-in) is shown on:
                // the outputs are read after the positions and the inputs.
                Wait(() => Cell("flgdOutput2", 1) == On, "the first poll");
            }
            catch
            {
                m_close = true;
                m_menu.AsyncWaitHandle.WaitOne(10000);
                throw;
            }
        }

        void Stop()
        {
            m_close = true;
            Assert.True(m_menu.AsyncWaitHandle.WaitOne(10000), "the monitor did not close");
            app.Main.EndInvoke(m_menu);
            // mnuMonitor_Click does not dispose the closed dialog; under Mono its finalizer would
            // later free its window and fonts on the finalizer thread, beside the UI thread.
            app.Run(() => m_frm.Dispose());
        }

        bool[] ReadOutputs()
        {
            bool[] bits = new bool[(int)Common.OutputCh.Num];
            Assert.True(app.Run(() => app.Main.ReadOutputData(bits)));
            return bits;
        }

        void WriteOutputs(params Common.OutputCh[] on)
        {
            bool[] bits = new bool[(int)Common.OutputCh.Num];
            foreach (Common.OutputCh ch in on)
            {
                bits[(int)ch] = true;
            }
            Assert.True(app.Run(() => app.Main.WriteOutputData(bits)));
        }

        [Fact]
        public void Start_ShowsLiveInputsOutputsAndPositions_CloseStopsThreads()
        {
            Start();
            try
            {
                // Stand-in: IN1 and HOME LS1 on (0RY), RDY on (0RB), 4 axes.
                Assert.Equal(On, Cell("flgdInput1", 0));
                Assert.Equal("-", Cell("flgdInput1", 1));
                Assert.Equal(On, Cell("flgdLs", 0));
                Assert.Equal("-", Cell("flgdLs", 1));
                Assert.Equal("-", Cell("flgdOutput2", 0));
                Assert.Equal("-", Cell("flgdOutput1", 0));
                Assert.Equal("1", app.Run(() => C<Control>(m_frm, "lblBCD_1").Text));
                // IN-P on shows in the row labelled IN-P, and HCOMP's row stays off.
                Func<string, int> row = label => app.Run(() =>
                {
                    C1FlexGrid grid = C<C1FlexGrid>(m_frm, "flgdOutput2");
                    return Enumerable.Range(0, grid.Rows.Count).First(r => (string)grid[r, 0] == label);
                });
                WriteOutputs(Common.OutputCh.RDY, Common.OutputCh.IN_P);
                Wait(() => Cell("flgdOutput2", row("IN-P")) == On, "IN-P on");
                Assert.Equal("-", Cell("flgdOutput2", row("HCOMP")));
                for (int i = 1; i <= 4; i++)
                {
                    long pulse;
                    Assert.True(long.TryParse(app.Run(() => C<Control>(m_frm, "lblCurrentPos" + i).Text), out pulse));
                }
            }
            finally
            {
                Stop();
                WriteOutputs(Common.OutputCh.RDY);
            }
            Assert.False(App.Get<Thread>(m_frm, "m_MonitorThread").IsAlive);
            Assert.False(App.Get<Thread>(m_frm, "m_DispThread").IsAlive);
            Assert.False(app.Run(() => m_frm.Visible));
            Assert.Empty(app.Unexpected);
        }

        [Fact]
        public void DoubleClickOutputRow_TogglesTheOutput()
        {
            Start();
            try
            {
                C1FlexGrid grid = App.Get<C1FlexGrid>(m_frm, "flgdOutput1");
                Action<int> doubleClick = row => app.Run(() =>
                {
                    grid.Row = row;
                    App.Call(grid, "OnDoubleClick", EventArgs.Empty);
                });
                // Row 2 is OP4, the third output.
                doubleClick(2);
                Wait(() => Cell("flgdOutput1", 2) == On, "OUT3 on");
                bool[] bits = ReadOutputs();
                Assert.True(bits[(int)Common.OutputCh.OUT3]);
                Assert.True(bits[(int)Common.OutputCh.RDY]);
                Assert.False(bits[(int)Common.OutputCh.OUT1]);

                doubleClick(2);
                Wait(() => Cell("flgdOutput1", 2) == "-", "OUT3 off");
                Assert.False(ReadOutputs()[(int)Common.OutputCh.OUT3]);
                Assert.Empty(app.Unexpected);
            }
            finally
            {
                Stop();
            }
        }

        [Fact]
        public void BcdDigitWithEnter_SetsFourOutputs()
        {
            Start();
            try
            {
                RichTextBox box = App.Get<RichTextBox>(m_frm, "lblBCDOUT1");
                // Leaving by Tab at once restores the digit and writes nothing: RDY stays on. Enter
                // has waited for the monitor thread it stopped.
                Thread first = App.Get<Thread>(m_frm, "m_MonitorThread");
                string shown = app.Run(() => box.Text);
                app.Run(() =>
                {
                    box.Focus();
                    box.Text = "7";
                    m_frm.SelectNextControl(box, true, true, true, true);
                });
                Assert.True(first.Join(1000), "two monitor threads run");
                Assert.Equal(shown, app.Run(() => box.Text));
                Thread.Sleep(500);
                Assert.True(ReadOutputs()[(int)Common.OutputCh.RDY]);

                // Entering the box stops the monitor thread; it ends before the digit is typed, as
                // it does while a person types (Leave starts a new one).
                app.Run(() => box.Focus());
                Assert.True(App.Get<Thread>(m_frm, "m_MonitorThread").Join(5000), "the monitor did not stop");
                app.Run(() =>
                {
                    box.Text = "5";
                    App.Call(box, "OnPreviewKeyDown", new PreviewKeyDownEventArgs(Keys.Return));
                    // Enter sends a TAB with SendKeys, which reaches no window under Xvfb; move
                    // the focus on as that TAB would.
                    m_frm.SelectNextControl(box, true, true, true, true);
                });
                // 5 = 0101: OUT1 and OUT3 on, OUT2 and OUT4 off. The grid shows them at once; the
                // monitor thread writes them to the controller on its next pass.
                Wait(() => Cell("flgdOutput1", 0) == On && Cell("flgdOutput1", 2) == On, "OUT1 and OUT3 on");
                bool[] bits = null;
                Wait(() => (bits = ReadOutputs())[(int)Common.OutputCh.OUT1], "OUT1 written");
                Assert.Equal(new[] { true, false, true, false, true },
                    new[] { bits[(int)Common.OutputCh.OUT1], bits[(int)Common.OutputCh.OUT2], bits[(int)Common.OutputCh.OUT3], bits[(int)Common.OutputCh.OUT4], bits[(int)Common.OutputCh.RDY] });
                Wait(() => app.Run(() => box.Text) == "5", "the digit shown");
                // The threads started on Leave still run, so Alarm Reset starts no second ones.
                Thread monitor = App.Get<Thread>(m_frm, "m_MonitorThread");
                Thread display = App.Get<Thread>(m_frm, "m_DispThread");
                app.Click(m_frm, "btnAlarmReset");
                Assert.Same(monitor, App.Get<Thread>(m_frm, "m_MonitorThread"));
                Assert.Same(display, App.Get<Thread>(m_frm, "m_DispThread"));
                Assert.Empty(app.Unexpected);
            }
            finally
            {
                Stop();
                WriteOutputs(Common.OutputCh.RDY);
            }
        }

        [Fact]
        public void AlarmReset_KeepsTheMonitorRunning()
        {
            // A monitor stopped by a controller error is not provoked here: the program reports
            // that error from its worker thread, which libgdiplus under Mono does not bear.
            Start();
            try
            {
                app.Click(m_frm, "btnAlarmReset");
                Assert.True(app.Run(() => C<Control>(m_frm, "lblMonitor").Visible));
                WriteOutputs(Common.OutputCh.RDY, Common.OutputCh.OUT2);
                Wait(() => Cell("flgdOutput1", 1) == On, "the monitor after the reset");
                Assert.Empty(app.Unexpected);
            }
            finally
            {
                Stop();
                WriteOutputs(Common.OutputCh.RDY);
            }
        }
    }
}
