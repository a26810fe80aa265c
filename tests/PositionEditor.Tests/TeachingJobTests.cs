/*
 * Tests of the position editor form (FrmPosition) that drive the running program through the App
 * harness: they click menus and buttons, pre-answer the dialogs that come up, and read positions
 * back from the form, the grid and the controller. TeachTable opens a new three-row table offline,
 * types pulses into the grid, homes and places the axes, and reads current or stored pulses by
 * polling. Each test opens a table with Open, enters teaching or move test mode with Enter, acts
 * and asserts, and closes the form in finally. Any global setting in Common a test changes is
 * restored in finally too, because every test shares the same program state.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Xunit;

namespace XA_PB4.Tests
{
    /// <summary>
    /// A position table opened as the program does it, and the controller stand-in read back
    /// through the program; shared by the teaching and the position revision tests.
    /// </summary>
    static class TeachTable
    {
        /// <summary>File > New from defaults (offline, so the port is closed first) for Nos.
        /// 1..rows.Length, then each row's pulses (one per axis, all absolute) typed into the grid.</summary>
        public static FrmPosition New(App app, params long[][] rows)
        {
            // Answers are queued before the menu click because the three dialogs come up while
            // mnuFileNew runs; the first one has its all-data option cleared and a range of
            // 1..rows.Length, so three rows give Nos. 1 to 3.
            app.Run(() => Common.g_Comm.PortClose());
            app.Answer(
                App.Dialog<FrmSelectPosNo1>(DialogResult.OK, d => { d.rdoAllData.Checked = false; d.numStart.Value = 1; d.numEnd.Value = rows.Length; }),
                App.Dialog<FrmDeviceFileSel>(DialogResult.OK),
                App.Dialog<FrmDeviceSelect>(DialogResult.OK));
            app.Click(app.Main, "mnuFileNew");
            bool open = false;
            // GetPositionFrm hands back the form and reports through open whether one is open;
            // false here means File > New did not create a table.
            FrmPosition t = app.Run(() => app.Main.GetPositionFrm(out open));
            Assert.True(open);
            app.Run(() =>
            {
                C1FlexGrid g = Grid(t);
                for (int r = 0; r < rows.Length; r++)
                {
                    // A null row is skipped, so passing new long[3][] creates Nos. 1..3 with
                    // nothing typed.
                    for (int a = 0; rows[r] != null && a < rows[r].Length; a++)
                    {
                        // Data rows start at grid row 2 and each axis takes three columns from
                        // column 3, so axis a's pulse goes in column 3 + 3a (3, 6, 9, 12); row
                        // index 1 (No. 2) lands in grid row 3.
                        g[2 + r, 3 + 3 * a] = rows[r][a].ToString();
                    }
                }
            });
            return t;
        }

        public static C1FlexGrid Grid(FrmPosition t)
        {
            // The grid is looked up by its member name through App.Get rather than a field of the
            // form.
            return App.Get<C1FlexGrid>(t, "flgdData");
        }

        /// <summary>Back to input mode (stops the monitor and move test threads), closed, and
        /// the port closed again so that File > New stays offline for the next test.</summary>
        public static void Close(App app, FrmPosition t)
        {
            app.Run(() =>
            {
                // Input mode is chosen before Close so the mode's threads are stopped while the
                // form still exists.
                t.rdoInput.Checked = true;
                t.DataEdit = false;
                t.Close();
                Common.g_Comm.PortClose();
            });
        }

        /// <summary>Pulses of the table's row (0-based index) for the 4 axes.</summary>
        public static long[] Row(FrmPosition t, int idx)
        {
            long[] p = new long[4];
            for (int a = 0; a < 4; a++)
            {
                // arrPosData holds one PositionData array per axis, indexed by position number
                // minus one, so idx 2 is No. 3.
                p[a] = ((Common.PositionData[])t.PosInfo.arrPosData[a])[idx].nPulse;
            }
            return p;
        }

        /// <summary>Pulses of position No. no as the controller holds it (0RP).</summary>
        public static long[] CtrlRow(App app, int no)
        {
            // A fresh PositionInfo is shaped like the table's: four per-axis arrays of D_POS_MAX
            // slots, with only slot no - 1 filled with an object, because ReadPosData is asked for
            // that index with 1 and writes into it.
            Common.PositionInfo info = new Common.PositionInfo();
            for (int a = 0; a < 4; a++)
            {
                Common.PositionData[] d = new Common.PositionData[Common.D_POS_MAX];
                d[no - 1] = new Common.PositionData();
                info.arrPosData.Add(d);
            }
            // A false return from the read fails the test here, so callers never compare against
            // unread zeros.
            Assert.True(app.Run(() => app.Main.ReadPosData(no - 1, 1, info, Common.g_AxisDataList)));
            long[] p = new long[4];
            for (int a = 0; a < 4; a++)
            {
                p[a] = ((Common.PositionData[])info.arrPosData[a])[no - 1].nPulse;
            }
            return p;
        }

        /// <summary>Current pulses of the 4 axes (0RC).</summary>
        public static long[] Now(App app)
        {
            long[] p = new long[4];
            // ReadCurrentPos fills p with one pulse count per axis for 4 axes.
            Assert.True(app.Run(() => app.Main.ReadCurrentPos(4, p)));
            return p;
        }

        /// <summary>Homes all axes (so no home prompt comes up), then moves them to the given pulses.</summary>
        public static void Place(App app, params long[] pulses)
        {
            // Homing first leaves every axis at 0, so an entry of 0 needs no move and Place(app)
            // with no pulses just homes.
            Assert.True(app.Run(() => app.Main.MoveToHomeProc(4)));
            for (int a = 0; a < pulses.Length; a++)
            {
                if (pulses[a] != 0)
                {
                    // The loop variable is copied so the lambda captures this iteration's axis,
                    // not the single for variable shared by all iterations.
                    int axis = a;
                    // Each axis is moved to its absolute pulse with 50 and 20 as speed and
                    // acceleration; the moves are started one after another and the wait below
                    // covers them all.
                    Assert.True(app.Run(() => app.Main.AbsMove(axis, pulses[axis], 50, 20)));
                }
            }
            // A placement that has not stopped within Until's 5 s fails with the given message.
            Assert.True(Until(() => !Moving(app)), "the axes did not stop");
        }

        public static bool Moving(App app)
        {
            bool m = true;
            // IsAxisMove reports through m whether any of the 4 axes is moving; the assert fails
            // if the query itself fails.
            Assert.True(app.Run(() => app.Main.IsAxisMove(4, out m)));
            return m;
        }

        /// <summary>Polls cond every 50 ms for at most 5 s.</summary>
        public static bool Until(Func<bool> cond)
        {
            // cond is always checked at least once before any sleep, so a condition already true
            // returns at once; after more than 5000 ms of false checks the method returns false.
            Stopwatch sw = Stopwatch.StartNew();
            while (!cond())
            {
                if (sw.ElapsedMilliseconds > 5000)
                {
                    return false;
                }
                Thread.Sleep(50);
            }
            return true;
        }

        /// <summary>Presses a button with the mouse (MouseDown / MouseUp go through the designer's wiring).</summary>
        public static void Mouse(App app, object form, string button, bool down)
        {
            // The named control is fetched from the form, and its protected OnMouseDown or
            // OnMouseUp is invoked through App.Call with a left click at (5, 5), which raises the
            // events the form handles.
            Control c = App.Get<Control>(form, button);
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
            app.Run(() => { App.Call(c, down ? "OnMouseDown" : "OnMouseUp", e); });
        }
    }

    /// <summary>
    /// Tests in the same xUnit collection never run in parallel, so all tests sharing App and the
    /// global Common state run one at a time.
    /// </summary>
    [Collection("App")]
    public class TeachingJobTests
    {
        /// <summary>
        /// App.Get returns the harness the tests work through; program state carries over between
        /// tests, which is why each test resets and restores.
        /// </summary>
        readonly App app = App.Get();

        /// <summary>
        /// Three positions of four axis pulses each; Rows[i] is position No. i + 1 when typed into
        /// the grid by TeachTable.New.
        /// </summary>
        static readonly long[][] Rows =
        {
            new long[] { 400, 800, 1200, 1600 },
            new long[] { 1000, 1500, 2000, 500 },
            new long[] { 200, 300, 400, 100 },
        };

        static T Ctl<T>(FrmPosition t, string name)
        {
            return App.Get<T>(t, name);
        }

        string Text(FrmPosition t, string label)
        {
            return app.Run(() => Ctl<Control>(t, label).Text);
        }

        /// <summary>A new table of 3 rows; with rows typed in, entering the mode writes them
        /// (msg 81/82 → FrmSelectPosNo3). The axes are homed and placed first.</summary>
        FrmPosition Open(bool typed, params long[] place)
        {
            // The harness is reset and put online before the table is created, and New then closes
            // the port again so File > New runs offline.
            app.Reset();
            app.Online();
            FrmPosition t = TeachTable.New(app, typed ? Rows : new long[3][]);
            // The caller's try/finally is not entered until Open returns, so a failed placement
            // closes the form here before rethrowing.
            try
            {
                TeachTable.Place(app, place);
            }
            catch
            {
                TeachTable.Close(app, t);
                throw;
            }
            return t;
        }

        void Enter(FrmPosition t, RadioButton mode, bool typed)
        {
            // With typed rows, entering the mode first shows a message box and then
            // FrmSelectPosNo3, both answered OK; without typed rows no dialog is queued.
            if (typed)
            {
                app.Answer(App.Box(DialogResult.OK), App.Dialog<FrmSelectPosNo3>(DialogResult.OK));
            }
            app.Run(() => mode.Checked = true);
            // No unexpected dialog and no unused queued answer means the mode was entered exactly
            // through the expected prompts; the last assert checks the mode switch was not
            // refused.
            Assert.Empty(app.Unexpected);
            Assert.Equal(0, app.Pending);
            Assert.True(app.Run(() => mode.Checked));
        }

        void Check(FrmPosition t, string box, bool on)
        {
            app.Run(() => Ctl<CheckBox>(t, box).Checked = on);
        }

        void Radio(FrmPosition t, string radio)
        {
            app.Run(() => Ctl<RadioButton>(t, radio).Checked = true);
        }

        [Fact]
        public void EnterTeachingWritesTableAndShowsCurrentPosition()
        {
            // Axis 1 is placed at 120 and the others stay at home.
            FrmPosition t = Open(true, 120);
            try
            {
                Enter(t, t.rdoTeaching, true);
                // Reading No. 2 back from the controller and getting Rows[1] shows that entering
                // the mode wrote the typed table.
                Assert.Equal(Rows[1], TeachTable.CtrlRow(app, 2));
                Assert.False(t.DataEdit);
                Assert.True(t.ConnectCtrl);
                Assert.True(app.Run(() => Ctl<GroupBox>(t, "frmTeaching").Visible && !TeachTable.Grid(t).AllowEditing));
                Assert.True(app.Run(() => Ctl<CheckBox>(t, "chkMoveAxis4").Checked && Ctl<CheckBox>(t, "chkReadAxis4").Checked));
                // The label is polled because the current position is shown by the monitor thread
                // rather than at once.
                Assert.True(TeachTable.Until(() => Text(t, "lblTeachingPos1") == "120"));
            }
            finally
            {
                TeachTable.Close(app, t);
            }
            // Checked after Close, so this only runs when the test body passed; a live thread
            // would mean going back to input mode did not stop the monitor.
            Assert.False(App.Get<Thread>(t, "m_MonitorThread").IsAlive);
        }

        [Fact]
        public void JogAndPulseFeedMoveOneAxis()
        {
            // Start is (500, 500, 0, 0) after homing.
            FrmPosition t = Open(false, 500, 500);
            try
            {
                Enter(t, t.rdoTeaching, false);
                Radio(t, "rdoPulse100");
                // In 100-pulse feed mode, press and release on axis 2 forward moves it 500 → 600.
                TeachTable.Mouse(app, t, "cmdJOG_Fwd2", true);
                TeachTable.Mouse(app, t, "cmdJOG_Fwd2", false);
                Assert.True(TeachTable.Until(() => TeachTable.Now(app)[1] == 600));
                Radio(t, "rdoPulse10");
                // Only a press is sent here; a 10-pulse back step on axis 1 takes it 500 → 490, so
                // a single feed step starts on mouse down.
                TeachTable.Mouse(app, t, "cmdJOG_Bck1", true);
                Assert.True(TeachTable.Until(() => TeachTable.Now(app)[0] == 490));

                Radio(t, "rdoJog");
                app.Run(() => Ctl<NumericUpDown>(t, "numVel").Value = 50);
                // In jog mode the axis keeps moving while the button is held, so 200 ms after the
                // press it must still be moving.
                TeachTable.Mouse(app, t, "cmdJOG_Fwd3", true);
                Thread.Sleep(200);
                Assert.True(TeachTable.Moving(app));
                TeachTable.Mouse(app, t, "cmdJOG_Fwd3", false);
                // Checked immediately, without polling, so the release has to stop the jog before
                // the handler returns.
                Assert.False(TeachTable.Moving(app));
                long[] now = TeachTable.Now(app);
                Assert.True(now[2] > 100, "axis 3 did not jog: " + now[2]);
                // Axes 1 and 2 keep their fed positions and axis 4 stays at home; only axis 3
                // moved.
                Assert.Equal(new long[] { 490, 600, now[2], 0 }, now);
                Thread.Sleep(150);
                // The same position 150 ms later shows the axis did not keep creeping after
                // release.
                Assert.Equal(now, TeachTable.Now(app));
                Assert.Empty(app.Unexpected);
            }
            finally
            {
                TeachTable.Close(app, t);
            }
        }

        [Fact]
        public void PulseFeedStaysWithinZeroAndMaxPulse()
        {
            // Axis 1 starts at 30 and axis 2 at 950; axis 2's device limit is saved so it can be
            // put back, as g_AxisDataList is shared by all tests.
            FrmPosition t = Open(false, 30, 950);
            Common.DeviceData dev = (Common.DeviceData)Common.g_AxisDataList[1];
            long max = dev.nDevMaxPulse;
            try
            {
                Enter(t, t.rdoTeaching, false);
                // The limit is lowered only after entering the mode, while the pulse feed buttons
                // are in use.
                dev.nDevMaxPulse = 1000;
                Radio(t, "rdoPulse100");
                // A 100-pulse step back from 30 would reach -70; the result expected below is 0.
                TeachTable.Mouse(app, t, "cmdJOG_Bck1", true);
                Assert.True(TeachTable.Until(() => !TeachTable.Moving(app)));
                // A 100-pulse step forward from 950 would reach 1050; the result expected below is
                // the 1000 limit.
                TeachTable.Mouse(app, t, "cmdJOG_Fwd2", true);
                Assert.True(TeachTable.Until(() => !TeachTable.Moving(app)));
                Assert.Equal(new long[] { 0, 1000, 0, 0 }, TeachTable.Now(app));
                Assert.Empty(app.Unexpected);
            }
            finally
            {
                dev.nDevMaxPulse = max;
                TeachTable.Close(app, t);
            }
        }

        [Fact]
        public void HomeReturnBringsAxesToZero()
        {
            FrmPosition t = Open(false, 300, 400, 500, 600);
            try
            {
                Enter(t, t.rdoTeaching, false);
                // Positions are read right after the click with no polling, so the home button's
                // handler must finish homing before it returns.
                app.Click(t, "btnTeachingHome");
                Assert.Equal(new long[4], TeachTable.Now(app));
                // H0 is the completion text shown for a home return, and the fourth axis's home
                // lamp and the re-enabled button confirm it finished.
                Assert.Equal("H0", Text(t, "lblCompleteNo"));
                Assert.True(app.Run(() => t.imgHomeGreen4.Visible && t.btnTeachingHome.Enabled));
                Assert.Empty(app.Unexpected);
            }
            finally
            {
                TeachTable.Close(app, t);
            }
        }

        [Fact]
        public void MoveToRowNumberMovesCheckedAxesWithZProtect()
        {
            // Axes start at (0, 0, 700, 900) and the typed table is written on entering the mode.
            FrmPosition t = Open(true, 0, 0, 700, 900);
            long wait = Common.g_SystemInfo.nZWaitPos;
            try
            {
                Enter(t, t.rdoTeaching, true);
                // nZWaitPos is set to 100 after entering and restored in finally, as it is a
                // global setting.
                Common.g_SystemInfo.nZWaitPos = 100;
                // Grid row 3 is the second data row, so the selected position number shown is 2.
                app.Run(() => TeachTable.Grid(t).Select(3, 1));
                Assert.Equal("2", Text(t, "lblPosiNo"));
                // With axis 4 left out of the move, it keeps its 900 while axes 1 to 3 go to No.
                // 2's 1000, 1500 and 2000.
                Check(t, "chkMoveAxis4", false);
                Check(t, "chkZProtect", true);
                app.Click(t, "btnTeachMove");
                Assert.True(TeachTable.Until(() => !TeachTable.Moving(app)));
                Assert.Equal(new long[] { 1000, 1500, 2000, 900 }, TeachTable.Now(app));
                Assert.Empty(app.Unexpected);
            }
            finally
            {
                Common.g_SystemInfo.nZWaitPos = wait;
                TeachTable.Close(app, t);
            }
        }

        [Fact]
        public void CaptureCurrentPositionIntoRowAndController()
        {
            // Axes are placed at (111, 222, 333, 444) so captured values can be told apart from
            // the table's.
            FrmPosition t = Open(true, 111, 222, 333, 444);
            try
            {
                Enter(t, t.rdoTeaching, true);
                // Grid row 4 is No. 3, table index 2.
                app.Run(() => TeachTable.Grid(t).Select(4, 1));
                // With axis 4 left out of the read, its value stays at Rows[2][3] = 100 instead of
                // taking 444.
                Check(t, "chkReadAxis4", false);
                // Reading the position asks for confirmation with a message box, answered OK
                // before the click.
                app.Answer(App.Box(DialogResult.OK));
                app.Click(t, "btnReadPos");
                Assert.Empty(app.Unexpected);
                long[] want = { 111, 222, 333, Rows[2][3] };
                Assert.Equal(want, TeachTable.Row(t, 2));
                // The captured row is checked in three places: the table data, the controller's
                // No. 3 and the grid cell of No. 3, axis 1 (row 4, column 3).
                Assert.Equal(want, TeachTable.CtrlRow(app, 3));
                Assert.Equal("111", app.Run(() => TeachTable.Grid(t)[4, 3].ToString()));
                // Only the selected row changes; No. 2 keeps its typed pulses.
                Assert.Equal(Rows[1], TeachTable.Row(t, 1));
            }
            finally
            {
                TeachTable.Close(app, t);
            }
        }

        [Fact]
        public void TeachingSpeedAndZWaitPointAreStored()
        {
            // Open(false) with no pulses only homes; the three speed settings are saved because
            // the dialog writes them into g_SystemInfo.
            FrmPosition t = Open(false);
            int vel = Common.g_SystemInfo.nMoveVel, acc = Common.g_SystemInfo.nMoveAcc;
            long wait = Common.g_SystemInfo.nZWaitPos;
            try
            {
                Enter(t, t.rdoTeaching, false);
                // The jog settings dialog is answered OK with velocity 120, acceleration 50 and
                // ready position 250, which are expected to land in nMoveVel, nMoveAcc and
                // nZWaitPos and in two labels.
                app.Answer(App.Dialog<FrmJogSetting>(DialogResult.OK, d => { d.txtVel.Text = "120"; d.txtAcc.Text = "50"; d.txtReadyPos.Text = "250"; }));
                app.Click(t, "btnTeachSet");
                Assert.Empty(app.Unexpected);
                Assert.Equal(120, Common.g_SystemInfo.nMoveVel);
                Assert.Equal(50, Common.g_SystemInfo.nMoveAcc);
                Assert.Equal(250, Common.g_SystemInfo.nZWaitPos);
                Assert.Equal("250", Text(t, "lblReadyPos"));
                Assert.Equal("120", Text(t, "lblMoveTestVel"));
            }
            finally
            {
                Common.g_SystemInfo.nMoveVel = vel;
                Common.g_SystemInfo.nMoveAcc = acc;
                Common.g_SystemInfo.nZWaitPos = wait;
                TeachTable.Close(app, t);
            }
        }

        [Fact]
        public void DirectTeachLocksJogAndShowsServoOfPgAxis()
        {
            FrmPosition t = Open(false);
            // Axis 1's device is marked as having a PG before entering, so the teaching panel
            // offers direct teach; the flag is set back to 0 in finally.
            Common.DeviceData dev = (Common.DeviceData)Common.g_AxisDataList[0];
            try
            {
                dev.nWithPG = 1;
                Enter(t, t.rdoTeaching, false);
                Assert.True(app.Run(() => Ctl<CheckBox>(t, "chkDirectTeach").Visible));
                Check(t, "chkDirectTeach", true);
                // Direct teach disables jog and home but keeps the read button enabled, so
                // positions can still be captured.
                Assert.True(app.Run(() => !t.cmdJOG_Fwd1.Enabled && !t.btnTeachingHome.Enabled && Ctl<Button>(t, "btnReadPos").Enabled));
                // Only axis 1's servo box is shown, checked, as only its device was marked with a
                // PG here.
                Assert.True(app.Run(() => Ctl<CheckBox>(t, "chkServoOn1").Visible && Ctl<CheckBox>(t, "chkServoOn1").Checked && !Ctl<CheckBox>(t, "chkServoOn2").Visible));
                Check(t, "chkServoOn1", false);
                Check(t, "chkDirectTeach", false);
                // Leaving direct teach re-enables jog and home and hides the servo box again.
                Assert.True(app.Run(() => t.cmdJOG_Fwd1.Enabled && t.btnTeachingHome.Enabled && !Ctl<CheckBox>(t, "chkServoOn1").Visible));
                Assert.Empty(app.Unexpected);
            }
            finally
            {
                dev.nWithPG = 0;
                TeachTable.Close(app, t);
            }
        }

        [Fact]
        public void OnlineAndSettingsAreLockedWhileTeachingOrTesting()
        {
            FrmPosition t = Open(false);
            try
            {
                // A lambda so each poll re-reads the main form's Online button and Setting menu,
                // which are disabled together while a mode is active.
                Func<bool> locked = () => app.Run(() => !app.Main.btnOnline.Enabled && !app.Main.mnuSetting.Enabled);
                Enter(t, t.rdoTeaching, false);
                Assert.True(TeachTable.Until(locked));
                // Back in input mode both are re-enabled, then move test mode must lock them
                // again.
                app.Run(() => t.rdoInput.Checked = true);
                Assert.True(TeachTable.Until(() => !locked()));
                Enter(t, t.rdoMoveTest, false);
                Assert.True(TeachTable.Until(locked));
            }
            finally
            {
                TeachTable.Close(app, t);
            }
        }

        [Fact]
        public void EnterMoveTestWritesTableAndShowsMovePanel()
        {
            // Open(true) types the rows but places nothing, so the axes are only homed.
            FrmPosition t = Open(true);
            try
            {
                Enter(t, t.rdoMoveTest, true);
                // Reading No. 3 from the controller shows that entering move test also wrote the
                // typed table.
                Assert.Equal(Rows[2], TeachTable.CtrlRow(app, 3));
                Assert.False(t.DataEdit);
                Assert.True(app.Run(() => Ctl<GroupBox>(t, "framMove").Visible && !Ctl<GroupBox>(t, "frmTeaching").Visible && !TeachTable.Grid(t).AllowEditing));
                // The form's private axis count is read by name and must be 4 for this table.
                Assert.Equal(4, App.Get<int>(t, "m_nEnableAxisNum"));
            }
            finally
            {
                TeachTable.Close(app, t);
            }
        }

        /// <summary>Enters move test mode on a written table, shows the selection tab and
        /// types the position numbers into row 1 of its grid.</summary>
        FrmPosition MoveTest(params string[] nos)
        {
            FrmPosition t = Open(true);
            Enter(t, t.rdoMoveTest, true);
            app.Run(() =>
            {
                // The selection tab is shown first and the numbers go into row 1 of flgdProgram
                // from column 1, one number per column, in run order.
                t.SSTab1.SelectedTab = t.tabPage1;
                C1FlexGrid g = Ctl<C1FlexGrid>(t, "flgdProgram");
                for (int i = 0; i < nos.Length; i++)
                {
                    g[1, i + 1] = nos[i];
                }
            });
            return t;
        }

        bool Ended(FrmPosition t)
        {
            // A run counts as ended when cmdMove is enabled again and SSTab1 is back to two tab
            // pages, which the test waits on for at most 5 s.
            return TeachTable.Until(() => app.Run(() => t.cmdMove.Enabled && t.SSTab1.TabPages.Count == 2));
        }

        [Fact]
        public void MoveTestRunsSelectedPositionsContinuousThenStepwise()
        {
            // The list runs No. 3 and then No. 2.
            FrmPosition t = MoveTest("3", "2");
            try
            {
                app.Click(t, "cmdMove");
                Assert.True(Ended(t));
                // A continuous run goes through the whole list and stops at its last entry, No. 2,
                // whose axis 1 pulse 1000 is shown.
                Assert.Equal(Rows[1], TeachTable.Now(app));
                Assert.Equal("2", Text(t, "lblCompleteNo"));
                Assert.Equal("1000", Text(t, "lblCurrentPos1"));

                // In step mode each click moves to one entry; after the finished continuous run
                // the first step goes to No. 3 and the second to No. 2.
                app.Run(() => t.optSelectMode_Step.Checked = true);
                app.Click(t, "cmdMove");
                Assert.True(Ended(t));
                Assert.Equal(Rows[2], TeachTable.Now(app));
                app.Click(t, "cmdMove");
                Assert.True(Ended(t));
                Assert.Equal(Rows[1], TeachTable.Now(app));

                app.Click(t, "cmdDataClear");
                // Clearing the data empties the program grid's first entry.
                Assert.Equal("", app.Run(() => Ctl<C1FlexGrid>(t, "flgdProgram")[1, 1]));
                Assert.Empty(app.Unexpected);
            }
            finally
            {
                TeachTable.Close(app, t);
            }
        }

        [Fact]
        public void MoveTestRepeatsUntilPausedOrStopped()
        {
            FrmPosition t = MoveTest("3", "2");
            try
            {
                app.Run(() =>
                {
                    // Repeat with the timer pause on makes the list start again at No. 3 after No.
                    // 2 and a pause.
                    t.chkRepeat.Checked = true;
                    t.chkTimerUse.Checked = true;
                    t.txtTimer.Text = "10";
                });
                // Repeat: after No. 2 and the 1 s pause the list starts again at No. 3.
                app.Click(t, "cmdMove");
                Assert.True(TeachTable.Until(() => Text(t, "lblCompleteNo") == "2"));
                Stopwatch pause = Stopwatch.StartNew();
                Assert.True(TeachTable.Until(() => Text(t, "lblCompleteNo") == "3"));
                // The 700 ms floor checks that the pause between No. 2 and No. 3 actually
                // happened, leaving slack below the expected second.
                Assert.True(pause.ElapsedMilliseconds > 700, "no pause: " + pause.ElapsedMilliseconds + " ms");
                // A pause keeps the place: the next step goes on with the other number.
                app.Click(t, "cmdTmpStop");
                Assert.True(Ended(t));
                // Which position completed last depends on when the pause landed, so the expected
                // next step is worked out from it.
                string last = Text(t, "lblCompleteNo");
                app.Run(() => { t.chkRepeat.Checked = false; t.optSelectMode_Step.Checked = true; });
                app.Click(t, "cmdMove");
                Assert.True(Ended(t));
                // After a pause at No. 3 the next step goes to No. 2 (Rows[1]); after No. 2 it
                // goes to No. 3 (Rows[2]).
                Assert.Equal(last == "3" ? Rows[1] : Rows[2], TeachTable.Now(app));
                // A stop starts the list over.
                app.Run(() => { t.chkRepeat.Checked = true; t.optSelectMode_Continue.Checked = true; });
                app.Click(t, "cmdMove");
                // The run gets 300 ms before the stop, so it is stopped mid-list.
                Thread.Sleep(300);
                app.Click(t, "cmdStop");
                Assert.True(Ended(t));
                app.Run(() => { t.chkRepeat.Checked = false; t.optSelectMode_Step.Checked = true; });
                app.Click(t, "cmdMove");
                Assert.True(Ended(t));
                // Unlike a pause, a stop resets the list, so the next step goes to the first
                // entry, No. 3.
                Assert.Equal(Rows[2], TeachTable.Now(app));
                Assert.Empty(app.Unexpected);
            }
            finally
            {
                TeachTable.Close(app, t);
            }
        }

        [Fact]
        public void MoveTestRunsRangeOfPositions()
        {
            FrmPosition t = Open(true);
            try
            {
                Enter(t, t.rdoMoveTest, true);
                // Rows of positions 1 and 2 selected give the range 1 to 2.
                C1FlexGrid g = TeachTable.Grid(t);
                // Selecting grid row 2 (No. 1) and pressing Shift+Down extends the selection to
                // No. 2, which fills the start and end scrollbars with 1 and 2.
                app.Run(() => { g.Select(2, 1); App.Call(g, "OnKeyDown", new KeyEventArgs(Keys.Down | Keys.Shift)); });
                Assert.Equal(new[] { 1, 2 }, app.Run(() => new[] { App.Get<ScrollBar>(t, "updownStartPosiNo").Value, App.Get<ScrollBar>(t, "updownEndPosiNo").Value }));
                app.Run(() =>
                {
                    // The range is then changed to 2..3 by hand, with repeat on.
                    App.Get<ScrollBar>(t, "updownEndPosiNo").Value = 3;
                    App.Get<ScrollBar>(t, "updownStartPosiNo").Value = 2;
                    t.chkRepeat2.Checked = true;
                });
                app.Click(t, "cmdSelectMove");
                // A repeating range run reaches No. 3 and then wraps back to No. 2, showing the
                // repeat.
                Assert.True(TeachTable.Until(() => Text(t, "lblCompleteNo") == "3"));
                Assert.True(TeachTable.Until(() => Text(t, "lblCompleteNo") == "2"));
                app.Click(t, "cmdStop2");
                Assert.True(TeachTable.Until(() => app.Run(() => t.cmdSelectMove.Enabled && t.SSTab1.TabPages.Count == 2)));
                app.Run(() => t.chkRepeat2.Checked = false);
                // Without repeat the range runs once and ends on its last position, No. 3 with
                // Rows[2]'s pulses.
                app.Click(t, "cmdSelectMove");
                Assert.True(TeachTable.Until(() => app.Run(() => t.cmdSelectMove.Enabled && t.SSTab1.TabPages.Count == 2)));
                Assert.Equal(Rows[2], TeachTable.Now(app));
                Assert.Equal("3", Text(t, "lblCompleteNo"));
                Assert.Empty(app.Unexpected);
            }
            finally
            {
                TeachTable.Close(app, t);
            }
        }

        [Fact]
        public void MoveTestHomeReturnsAxesToZero()
        {
            // Same check as the teaching home return but through the move test panel's button: all
            // axes at 0 and H0 shown right after the click.
            FrmPosition t = Open(false, 250, 350, 450, 550);
            try
            {
                Enter(t, t.rdoMoveTest, false);
                app.Click(t, "cmdHome");
                Assert.Equal(new long[4], TeachTable.Now(app));
                Assert.Equal("H0", Text(t, "lblCompleteNo"));
                Assert.Empty(app.Unexpected);
            }
            finally
            {
                TeachTable.Close(app, t);
            }
        }

        [Fact]
        public void MoveTestSpeedIsStored()
        {
            FrmPosition t = Open(false);
            // Only velocity and acceleration are saved, as this dialog answer sets no ready
            // position.
            int vel = Common.g_SystemInfo.nMoveVel, acc = Common.g_SystemInfo.nMoveAcc;
            try
            {
                Enter(t, t.rdoMoveTest, false);
                app.Answer(App.Dialog<FrmJogSetting>(DialogResult.OK, d => { d.txtVel.Text = "80"; d.txtAcc.Text = "40"; }));
                // The button sits in a group box the program never shows, so its handler is called.
                app.Run(() => App.Call(t, "btnMoveTestSpeed_Click", null, EventArgs.Empty));
                Assert.Empty(app.Unexpected);
                Assert.Equal(80, Common.g_SystemInfo.nMoveVel);
                Assert.Equal(40, Common.g_SystemInfo.nMoveAcc);
                Assert.Equal("80", Text(t, "lblMoveTestVel"));
                Assert.Equal("40", Text(t, "lblMoveTestAcc"));
            }
            finally
            {
                Common.g_SystemInfo.nMoveVel = vel;
                Common.g_SystemInfo.nMoveAcc = acc;
                TeachTable.Close(app, t);
            }
        }

        [Fact]
        public void MmAndPulsesConvertByLeadAndPpr()
        {
            // Lead 6 and 800 pulses per turn give pulses = mm × 800 / 6; for example 10.5 mm →
            // 1400 and 1 pulse → 0.0075 mm.
            Common.DeviceData d = new Common.DeviceData();
            d.nDevLead = 6;
            d.nDevPPR = 800;
            Assert.Equal(1400, Common.GetMmToPulse(d, 10.5));
            // 0.01125 mm is 1.5 pulses and 0.0105 mm is 1.4 pulses, so these two show the rounding
            // at the half.
            Assert.Equal(2, Common.GetMmToPulse(d, 0.01125));      // 1.5 pulses: half away from zero
            Assert.Equal(1, Common.GetMmToPulse(d, 0.0105));       // 1.4 pulses
            Assert.Equal(10.5, Common.GetPulseToMm(d, 1400), 9);
            Assert.Equal(0.0075, Common.GetPulseToMm(d, 1), 9);
            // With a lead of 0 both conversions return 0 rather than dividing by zero.
            d.nDevLead = 0;
            Assert.Equal(0, Common.GetMmToPulse(d, 10.5));
            Assert.Equal(0, Common.GetPulseToMm(d, 1400));
        }

        [Theory]
        [InlineData(1, 0.01125, 0.015)]     // 1.5 pulses round up to 2
        [InlineData(0, 0.01125, 0.0075)]    // 1.5 - 0.1 pulses round down to 1
        public void MmToUsedMmRoundsToWholePulsesByCalcMethod(int method, double mm, double used)
        {
            // nCalcMethod is a global setting that picks the rounding, so it is set per case and
            // restored in finally.
            int old = Common.g_SystemInfo.nCalcMethod;
            try
            {
                Common.g_SystemInfo.nCalcMethod = method;
                // The mm value is turned into whole pulses and back: 0.01125 mm is 1.5 pulses,
                // which method 1 makes 2 (0.015 mm) and method 0 makes 1 (0.0075 mm).
                Assert.Equal(used, Common.GetMmToUseMm(6, 800, mm), 9);
            }
            finally
            {
                Common.g_SystemInfo.nCalcMethod = old;
            }
        }
    }
}
