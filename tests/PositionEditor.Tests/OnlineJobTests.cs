/*
 * Drives the main window's controller jobs end to end through the shared App harness. Each test
 * resets the harness, opens the port with Online, queues responders for the dialogs and message
 * boxes that a menu item or tool button will raise, clicks it, and then checks App.Unexpected,
 * App.Messages and the globals in Common. ReadTable loads positions into a table, Row turns one
 * row into text for comparison, and Send talks to the controller directly to save and put back
 * what a test overwrote there. Each finally block closes the table and the port so the next test
 * starts offline. Work that touches forms or globals goes through app.Run.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Xunit;

namespace XA_PB4.Tests
{
    /// <summary>
    /// The jobs that talk to the controller stand-in: table read / write, collation, online,
    /// model settings, options, version, alarm reset and cancelling a read. Write and collation
    /// go through their tool buttons: the menu items are enabled by the table's Enter event,
    /// which Mono does not raise for an MDI child.
    /// </summary>
    [Collection("App")]
    public class OnlineJobTests
    {
        /// <summary>
        /// There is one App instance, shared through App.Get; the "App" collection keeps xUnit from
        /// running these tests in parallel with others that use the same program state.
        /// </summary>
        readonly App app = App.Get();

        static string Res(int n)
        {
            // Message texts are compared through their resource numbers, never as literal text, so
            // the assertions do not depend on the display language.
            return Common.GetResourceStr(n);
        }

        static Common.PositionData Pos(int axis, int row)
        {
            // arrPosData holds one PositionData array per axis and is indexed by axis first, then
            // by 0-based row; its elements come back untyped, so they need the cast.
            return ((Common.PositionData[])Common.g_PosInfo.arrPosData[axis])[row];
        }

        FrmPosition Table()
        {
            // GetPositionFrm reports through its out flag whether a table window exists; Table
            // turns "none" into null, which CancelTransfer asserts.
            return app.Run(() => { bool e; FrmPosition f = app.Main.GetPositionFrm(out e); return e ? f : null; });
        }

        void CloseTable()
        {
            // DataEdit is cleared before Close so that an edited table closes without the save
            // question that ReadTableFromController shows for edited tables.
            app.Run(() => { bool e; FrmPosition f = app.Main.GetPositionFrm(out e); if (e) { f.DataEdit = false; f.Close(); } });
        }

        // Online tests leave the port closed, since the offline jobs choose their branch by it.
        void Offline()
        {
            app.Run(() => Common.g_Comm.PortClose());
        }

        /// <summary>Reads positions start..end with no table open (the program takes the controller's actuators).</summary>
        FrmPosition ReadTable(int start, int end)
        {
            // The table is closed first so the read takes the controller's actuators outright,
            // without a save question or the actuator choice dialog.
            CloseTable();
            // Responders are queued before the click in the order the dialogs appear; the range
            // dialog takes 1-based position numbers.
            app.Answer(App.Dialog<FrmSelectPosNo2>(DialogResult.OK, d => { d.rdoRange.Checked = true; d.numStart.Value = start; d.numEnd.Value = end; }));
            app.Click(app.Main, "mnuReadPos");
            return Table();
        }

        static string[] DeviceNames()
        {
            // Used to check which actuator names a read or a model change left in the global axis
            // list.
            return Common.g_AxisDataList.Cast<Common.DeviceData>().Select(d => d.strDeviceName).ToArray();
        }

        // One row as the controller holds it: vel, acc, way, pulse per axis, then H and OUT.
        static string Row(int row)
        {
            // The text has the form "vel,acc,way,pulse;" four times, then "H,OUT", for example
            // "10,5,1,100;...;0,3"; equal strings mean equal rows in every field the controller
            // stores.
            string s = "";
            for (int a = 0; a < 4; a++)
            {
                Common.PositionData p = Pos(a, row);
                s += p.nVel + "," + p.nAcc + "," + p.nWay + "," + p.nPulse + ";";
            }
            return s + Common.g_PosInfo.nH[row] + "," + Common.g_PosInfo.nOut[row];
        }

        /// <summary>One raw exchange with the stand-in, used only to put back what a test wrote there.</summary>
        string Send(string cmd, int len)
        {
            return app.Run(() =>
            {
                string reply;
                // Opens the port when needed, because Send is also called from finally blocks
                // after the port may have been closed.
                if (!Common.g_Comm.IsOpen)
                {
                    Common.g_Comm.PortOpen();
                }
                // A CRLF is appended to the command; len is the expected reply length including
                // its last two characters, which Substring drops (56 gives 54 characters). A
                // failed exchange fails the test with the command as the message.
                Assert.True(Common.g_Comm.StartSend(cmd + "\r\n", len, out reply), cmd);
                return reply.Substring(0, len - 2);
            });
        }

        /// <summary>A responder for the open-file dialog: types the path and presses Open.</summary>
        static Func<Form, bool> OpenFile(string path)
        {
            return f =>
            {
                Button open = f.AcceptButton as Button;
                // The exact type check skips ComboBox subclasses, and DropDown style picks the
                // editable file name box.
                ComboBox name = f.Controls.OfType<ComboBox>().FirstOrDefault(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
                // Any other form gets false, so this responder leaves it unanswered.
                if (f.GetType().Name != "DialogForm" || open == null || name == null)
                {
                    return false;
                }
                name.Text = path;
                open.PerformClick();
                return true;
            };
        }

        [Fact]
        public void ReadTableFromController()
        {
            app.Reset();
            app.Online();
            try
            {
                // Reads positions 1 to 12 into a fresh table.
                FrmPosition table = ReadTable(1, 12);
                Assert.Empty(app.Unexpected);
                Assert.NotNull(table);
                Assert.Equal(new[] { "XA- 28L-050_", "XA- 28L-100_", "XA- 42L-100_", "XA- 28H-100_" }, DeviceNames());
                Assert.Equal(new long[] { 6667, 13334, 13334, 6667 }, Common.g_AxisDataList.Cast<Common.DeviceData>().Select(d => d.nDevMaxPulse).ToArray());
                Assert.Equal(4, Common.g_SystemInfo.nAxisNum);
                // StartIdx is 0-based, so position 1 gives 0, and PosNum is the count of rows
                // read.
                Assert.Equal(0, table.StartIdx);
                Assert.Equal(12, table.PosNum);
                Assert.Equal(Res(374), table.FilePath);
                Assert.True(table.ConnectCtrl);

                // With the edited table open: save prompt (No), same actuators, so no choice dialog.
                app.Run(() => table.DataEdit = true);
                // The No answer goes to the save question for the edited table; the range 5 to 8
                // then gives StartIdx 4 and PosNum 8 - 5 + 1 = 4.
                app.Answer(
                    App.Box(DialogResult.No),
                    App.Dialog<FrmSelectPosNo2>(DialogResult.OK, d => { d.numStart.Value = 5; d.numEnd.Value = 8; }));
                app.Click(app.Main, "mnuReadPos");
                Assert.Empty(app.Unexpected);
                Assert.Equal(new[] { Res(394) }, app.Messages);
                // The same window is reused, not replaced.
                Assert.Same(table, Table());
                Assert.Equal(4, table.StartIdx);
                Assert.Equal(4, table.PosNum);

                // Actuators that differ (max pulse 0, as before any table or model sets it): the
                // choice dialog, and "controller" takes the controller's actuators.
                app.Reset();
                // Setting axis 4's max pulse to 0 makes the program's actuators differ from the
                // controller's, which brings up FrmOnlineSelDevice.
                app.Run(() => ((Common.DeviceData)Common.g_AxisDataList[3]).nDevMaxPulse = 0);
                app.Answer(
                    App.Dialog<FrmOnlineSelDevice>(DialogResult.OK, d => d.rdoReadControl.Checked = true),
                    App.Dialog<FrmSelectPosNo2>(DialogResult.OK, d => { d.numStart.Value = 1; d.numEnd.Value = 2; }));
                app.Click(app.Main, "mnuReadPos");
                Assert.Empty(app.Unexpected);
                // Choosing rdoReadControl copies the controller's actuator back, so the max pulse
                // returns to 6667 and the axis name gets the Res(223) prefix.
                Assert.Equal(6667, ((Common.DeviceData)Common.g_AxisDataList[3]).nDevMaxPulse);
                Assert.Equal(Res(223) + ":XA- 28H-100_", Common.g_AxisNameList[3]);
                Assert.Equal(2, table.PosNum);
            }
            finally
            {
                CloseTable();
                Offline();
            }
        }

        [Fact]
        public void WrittenTableReadsBackAndCollatesEqual()
        {
            app.Reset();
            app.Online();
            // Keeps each row's raw controller record so the finally block can write it back.
            string[] records = new string[12];
            try
            {
                for (int r = 0; r < 12; r++)
                {
                    // The command is "0RP" followed by the 1-based row as four uppercase hex
                    // digits (row 12 gives "0RP000C"); the text after the first 7 characters is
                    // what "0WP" takes back later.
                    records[r] = Send("0RP" + (r + 1).ToString("X4"), 56).Substring(7);
                }
                FrmPosition table = ReadTable(1, 12);
                // The seed is in 0..63, so runs write different values. Vel stays in 10..49, acc
                // in 5..24, way in 1..3, pulse in 0..5999, H is 0 or 1 and OUT is 0..15. For
                // example, seed 5, row 0, axis 1 gives vel 16, acc 10, way 2, pulse 186.
                int seed = Environment.TickCount & 0x3F;
                string[] written = app.Run(() =>
                {
                    string[] rows = new string[12];
                    for (int r = 0; r < 12; r++)
                    {
                        for (int a = 0; a < 4; a++)
                        {
                            Common.PositionData p = Pos(a, r);
                            p.nVel = 10 + (seed + r + a) % 40;
                            p.nAcc = 5 + (seed + r) % 20;
                            p.nWay = 1 + (r + a) % 3;
                            p.nPulse = (seed * 37 + r * 101 + a) % 6000;
                        }
                        Common.g_PosInfo.nH[r] = r % 2;
                        Common.g_PosInfo.nOut[r] = (seed + r) % 16;
                        rows[r] = Row(r);
                    }
                    // Marks the table as edited; the assertion after the write expects the flag to
                    // be cleared.
                    table.DataEdit = true;
                    return rows;
                });
                // The write range dialog is accepted with its own defaults.
                app.Answer(App.Dialog<FrmSelectPosNo3>(DialogResult.OK));
                app.Click(app.Main, "tb11_WriteCt");
                Assert.Empty(app.Unexpected);
                Assert.Empty(app.Messages);
                Assert.False(table.DataEdit);

                // Zeroing every field in memory makes the next read-back prove that the values
                // come from the controller and were not left over.
                app.Run(() =>
                {
                    for (int r = 0; r < 12; r++)
                    {
                        for (int a = 0; a < 4; a++)
                        {
                            Pos(a, r).nVel = Pos(a, r).nAcc = Pos(a, r).nWay = 0;
                            Pos(a, r).nPulse = 0;
                        }
                        Common.g_PosInfo.nH[r] = Common.g_PosInfo.nOut[r] = 0;
                    }
                });
                ReadTable(1, 12);
                Assert.Equal(written, app.Run(() => Enumerable.Range(0, 12).Select(Row).ToArray()));

                // On FrmCollation, Yes picks comparison with the controller; CompareTableWithFile
                // answers OK to compare with a file instead. The final box is the "equal" result.
                app.Answer(App.Dialog<FrmCollation>(DialogResult.Yes), App.Dialog<FrmSelectPosNo3>(DialogResult.OK), App.Box(DialogResult.OK));
                app.Click(app.Main, "tb12_DataVerify");
                Assert.Empty(app.Unexpected);
                Assert.Equal(new[] { Res(354) + "\r\n\r\n" + Res(826) }, app.Messages);
            }
            finally
            {
                CloseTable();
                // The loop stops at the first null record, so if saving failed partway only the
                // rows actually read are put back; each write reply is 9 characters.
                for (int r = 0; r < 12 && records[r] != null; r++)
                {
                    Send("0WP" + (r + 1).ToString("X4") + records[r], 9);
                }
                Offline();
            }
        }

        /// <summary>A changed row collates as different, and the result window lists it with its marks.</summary>
        [Fact]
        public void ChangedRowCollatesAsDifferentWithController()
        {
            app.Reset();
            app.Online();
            try
            {
                ReadTable(1, 12);
                app.Run(() =>
                {
                    // Axis index 1 is axis 2 and row index 5 is position 6.
                    Common.PositionData p = Pos(1, 5);
                    // The speed always ends up different from what the controller holds.
                    p.nVel = p.nVel == 1 ? 2 : p.nVel - 1;
                    // Adding one modulo 16 keeps OUT within 0..15, for example 15 becomes 0.
                    Common.g_PosInfo.nOut[5] = (Common.g_PosInfo.nOut[5] + 1) % 16;
                });
                string title = null;
                string[,] cells = null;
                app.Answer(
                    App.Dialog<FrmCollation>(DialogResult.Yes),
                    App.Dialog<FrmSelectPosNo3>(DialogResult.OK),
                    App.Dialog<FrmCollationRst>(DialogResult.OK, d =>
                    {
                        title = d.Text;
                        C1FlexGrid grid = App.Get<C1FlexGrid>(d, "flgData");
                        // The first two grid rows are headers, so data starts at grid row 2; the
                        // 15 columns are copied as text.
                        cells = new string[grid.Rows.Count - 2, 15];
                        for (int r = 2; r < grid.Rows.Count; r++)
                        {
                            for (int c = 0; c < 15; c++)
                            {
                                cells[r - 2, c] = Convert.ToString(grid.GetData(r, c));
                            }
                        }
                    }));
                app.Click(app.Main, "tb12_DataVerify");
                Assert.Empty(app.Unexpected);
                Assert.Equal(Res(2301), title);
                Assert.Equal(1, cells.GetLength(0));
                // A single differing row, position 6, the 1-based number of row index 5.
                Assert.Equal("6", cells[0, 0]);
                for (int c = 1; c < 15; c++)
                {
                    // column 4 = axis 2 speed, column 14 = OUT
                    Assert.Equal(c == 4 || c == 14 ? "×" : "OK", cells[0, c]);
                }
            }
            finally
            {
                CloseTable();
                Offline();
            }
        }

        [Fact]
        public void CompareTableWithFile()
        {
            app.Reset();
            app.Online();
            string path = Path.Combine(Path.GetTempPath(), "t2_collation.xad");
            try
            {
                // Reads 15 rows, so positions 13 to 15 exist in memory.
                ReadTable(1, 15);
                // Going offline makes the collation job use a file.
                Offline();
                // A file of positions 5 to 12 is compared over those rows only, not 13 on.
                app.Run(() => Pos(0, 12).nVel = 1);
                // Start 4 saves positions 5 to 12 (count 12 - 4 = 8); start 0 saves 1 to 12. Both
                // must collate as equal.
                foreach (int start in new[] { 4, 0 })
                {
                    app.Reset();
                    // The last pass leaves the file holding positions 1 to 12.
                    Assert.True(app.Run(() => app.Main.SavePosData(start, 12 - start, path, Common.g_PosInfo)));
                    app.Answer(App.Dialog<FrmCollation>(DialogResult.OK), OpenFile(path), App.Box(DialogResult.OK));
                    app.Click(app.Main, "tb12_DataVerify");
                    Assert.Empty(app.Unexpected);
                    Assert.Equal(new[] { Res(354) + "\r\n\r\n" + Res(826) }, app.Messages);
                }

                app.Reset();
                // Changes axis 1's pulse at position 3; modulo 6000 wraps 5999 to 0.
                app.Run(() => { Pos(0, 2).nPulse = (Pos(0, 2).nPulse + 1) % 6000; });
                string no = null;
                bool? collation = null;
                app.Answer(
                    App.Dialog<FrmCollation>(DialogResult.OK),
                    OpenFile(path),
                    App.Dialog<FrmCollationRst>(DialogResult.OK, d =>
                    {
                        collation = d.CollationFlg;
                        C1FlexGrid grid = App.Get<C1FlexGrid>(d, "flgData");
                        // Exactly one data row is expected (2 header rows plus 1); its number and
                        // column 3 are joined as "no:mark", otherwise the row count is reported.
                        no = grid.Rows.Count == 3 ? Convert.ToString(grid.GetData(2, 0)) + ":" + Convert.ToString(grid.GetData(2, 3)) : "rows " + grid.Rows.Count;
                    }));
                app.Click(app.Main, "tb12_DataVerify");
                Assert.Empty(app.Unexpected);
                Assert.True(collation);
                Assert.Equal("3:×", no);
            }
            finally
            {
                File.Delete(path);
                CloseTable();
                Offline();
            }
        }

        /// <summary>Online / offline by the button; a port that does not open shows 109 and the port dialog until one opens or it is cancelled.</summary>
        [Fact]
        public void GoOnlineAndOffline()
        {
            app.Reset();
            app.Online();
            CloseTable();
            ToolStripButton button = app.Main.btnOnline;
            // The port number is kept so the finally block can restore both the setting and the
            // port object.
            int port = Common.g_SystemInfo.nPort;
            try
            {
                Offline();
                // Resetting the colour makes the Pink check prove that going online set it.
                app.Run(() => button.BackColor = SystemColors.Control);
                app.Click(app.Main, "btnOnline");
                Assert.True(app.Run(() => Common.g_Comm.IsOpen));
                Assert.Equal(Color.Pink, app.Run(() => button.BackColor));
                app.Click(app.Main, "btnOnline");
                Assert.False(app.Run(() => Common.g_Comm.IsOpen));
                Assert.Equal(SystemColors.Control, app.Run(() => button.BackColor));
                Assert.Empty(app.Messages);

                // COM7 does not exist: 109, then the port dialog; Cancel ends without a second 109.
                app.Run(() => { Common.g_SystemInfo.nPort = 7; Common.g_Comm.PortNo = 7; });
                // The box answers the one Res(109) message, and Cancel on the port dialog ends the
                // job.
                app.Answer(App.Box(DialogResult.OK), App.Dialog<FrmSelectPort>(DialogResult.Cancel));
                app.Click(app.Main, "btnOnline");
                Assert.Equal(new[] { Res(109) }, app.Messages);
                Assert.False(app.Run(() => Common.g_Comm.IsOpen));
                Assert.Equal(SystemColors.Control, app.Run(() => button.BackColor));

                // Choosing the stand-in's port (COM0; Linux lists no COMn names, so it is added as a listed port would be) goes online.
                app.Reset();
                app.Answer(App.Box(DialogResult.OK), App.Dialog<FrmSelectPort>(DialogResult.OK, d =>
                {
                    // The test adds COM0 to the list as a listed port would be.
                    d.comboPortNo.Items.Add("COM0");
                    d.comboPortNo.SelectedItem = "COM0";
                }));
                app.Click(app.Main, "btnOnline");
                Assert.Empty(app.Unexpected);
                Assert.Equal(new[] { Res(109) }, app.Messages);
                // The chosen port name becomes nPort 0.
                Assert.Equal(0, Common.g_SystemInfo.nPort);
                Assert.True(app.Run(() => Common.g_Comm.IsOpen));
                Assert.Equal(Color.Pink, app.Run(() => button.BackColor));
            }
            finally
            {
                // Closes the port before restoring the number, so the port object is left closed
                // on the original port.
                app.Run(() => { Common.g_SystemInfo.nPort = port; Common.g_Comm.PortClose(); Common.g_Comm.PortNo = port; });
            }
        }

        /// <summary>Changing axis 4's actuator online writes it to the controller; read back through the program, then restored.</summary>
        [Fact]
        public void OnlineModelSettingWritesActuator()
        {
            app.Reset();
            app.Online();
            CloseTable();
            // Each character names one block, read with "0RD" plus that character; a 38-character
            // reply keeps the text after its first 4 characters, which "0WD" writes back.
            const string blocks = "13456789ABCDE";
            string[] saved = blocks.Select(b => Send("0RD" + b, 38).Substring(4)).ToArray();
            try
            {
                // The arguments are the indexes for speed and stroke in axis 4's combo boxes.
                SetAxis4Online(0, 1);   // 28L-100
                Assert.Equal("XA- 28L-100_", ControllerDevice(3));
                SetAxis4Online(1, 0);   // 28H-100
                Assert.Equal("XA- 28H-100_", ControllerDevice(3));
            }
            finally
            {
                // the defaults written differ from the stand-in's own blocks in other fields
                for (int i = 0; i < blocks.Length; i++)
                {
                    // Each block write expects a 6-character reply.
                    Send("0WD" + blocks[i] + saved[i], 6);
                }
                Offline();
            }
        }

        void SetAxis4Online(int speed, int stroke)
        {
            app.Reset();
            // Find with true also searches child containers, so the combo boxes are found wherever
            // they sit in the dialog.
            app.Answer(App.Dialog<FrmDeviceSelect>(DialogResult.OK, d =>
            {
                ((ComboBox)d.Controls.Find("cmbActSpeed4", true)[0]).SelectedIndex = speed;
                ((ComboBox)d.Controls.Find("cmbActStroke4", true)[0]).SelectedIndex = stroke;
            }));
            app.Click(app.Main, "mnuSettingDeviceOnline");
            Assert.Empty(app.Unexpected);
            Assert.Empty(app.Messages);
        }

        string ControllerDevice(int axis)
        {
            return app.Run(() =>
            {
                ArrayList devices = new ArrayList();
                // GetDeviceInfo fills the list with four axes read from the controller, so the
                // check sees what was written rather than the program's own list.
                Assert.True(app.Main.GetDeviceInfo(devices, 4));
                return ((Common.DeviceData)devices[axis]).strDeviceName;
            });
        }

        /// <summary>Offline model change from the defaults: two axes chosen for four (kept on 1151 Yes), a new 15-row table.</summary>
        [Fact]
        public void OfflineModelChange()
        {
            app.Reset();
            CloseTable();
            Offline();
            // Copying the references lets the finally block put the original DeviceData objects
            // back in their slots.
            ArrayList saved = new ArrayList(Common.g_AxisDataList);
            int axes = Common.g_SystemInfo.nAxisNum;
            try
            {
                // Starting from four axes means that picking cmbAxisNum index 1 reduces the count
                // to two.
                app.Run(() => Common.g_SystemInfo.nAxisNum = 4);
                app.Answer(
                    App.Dialog<FrmDeviceFileSel>(DialogResult.OK),
                    App.Dialog<FrmDeviceSelect>(DialogResult.OK, d => ((ComboBox)d.Controls.Find("cmbAxisNum", true)[0]).SelectedIndex = 1),
                    App.Box(DialogResult.Yes));
                app.Click(app.Main, "mnuSettingDeviceOffline");
                Assert.Empty(app.Unexpected);
                // The Yes box answers this single combined message and keeps the two chosen axes.
                Assert.Equal(new[] { Res(1151) + "\r\n" + Res(1152) }, app.Messages);
                Assert.Equal(2, Common.g_SystemInfo.nAxisNum);
                // The names of axes 3 and 4 are emptied.
                Assert.Equal(new[] { "XA- 28L-050_", "XA- 28L-100_", "", "" }, DeviceNames());
                FrmPosition table = Table();
                Assert.NotNull(table);
                Assert.Equal(15, table.PosNum);
            }
            finally
            {
                CloseTable();
                app.Run(() =>
                {
                    for (int i = 0; i < 4; i++)
                    {
                        Common.g_AxisDataList[i] = saved[i];
                    }
                    Common.g_SystemInfo.nAxisNum = axes;
                });
            }
        }

        /// <summary>Options: port (closes the open port), calc method, mm display (table redrawn), language on a Japanese OS (420/421).</summary>
        [Fact]
        public void OptionsChangeSettings()
        {
            app.Reset();
            app.Online();
            // All five settings are kept so the finally block can restore them whatever the test
            // changes.
            int port = Common.g_SystemInfo.nPort, calc = Common.g_SystemInfo.nCalcMethod, mm = Common.g_SystemInfo.nDispMmUnit, lang = Common.g_SystemInfo.nLanguage, os = Common.g_OsType;
            try
            {
                FrmPosition table = ReadTable(1, 3);
                C1FlexGrid grid = App.Get<C1FlexGrid>(table, "flgdData");
                // The port is opened so the test can check that the option change closes it;
                // g_OsType 0 is the case in which the language change shows 420/421.
                app.Run(() => { Common.g_Comm.PortOpen(); Common.g_OsType = 0; });
                app.Answer(
                    App.Dialog<FrmOption>(DialogResult.OK, d =>
                    {
                        // Each option below is flipped from its current value, so the assertions
                        // expect 1 minus the old value for settings that are 0 or 1.
                        d.comboPortNo.Items.Add("COM3");
                        d.comboPortNo.SelectedItem = "COM3";
                        (calc == 1 ? d.rdoCalcDown : d.rdoCalcUp).Checked = true;
                        (mm == 1 ? d.optDispPos_pulse : d.optDispPos_mm).Checked = true;
                        (lang == 0 ? d.optLang_English : d.optLang_Japanese).Checked = true;
                    }),
                    App.Box(DialogResult.OK));
                app.Click(app.Main, "mnuViewOption");
                Assert.Empty(app.Unexpected);
                Assert.Equal(new[] { Res(420) + "\r\n" + Res(421) }, app.Messages);
                Assert.Equal(3, Common.g_SystemInfo.nPort);
                Assert.Equal("COM3", app.Run(() => Common.g_Comm.PortName));
                Assert.False(app.Run(() => Common.g_Comm.IsOpen));
                Assert.Equal(1 - calc, Common.g_SystemInfo.nCalcMethod);
                Assert.Equal(1 - mm, Common.g_SystemInfo.nDispMmUnit);
                Assert.Equal(1 - lang, Common.g_SystemInfo.nLanguage);
                // Header cell (1,3) of the open table shows the unit text Res(229) or Res(230),
                // which proves the table was redrawn in the new unit.
                Assert.Contains(Res(mm == 1 ? 229 : 230), app.Run(() => Convert.ToString(grid.GetData(1, 3))));
            }
            finally
            {
                CloseTable();
                app.Run(() =>
                {
                    Common.g_OsType = os;
                    Common.g_SystemInfo.nCalcMethod = calc;
                    Common.g_SystemInfo.nDispMmUnit = mm;
                    Common.g_SystemInfo.nLanguage = lang;
                    Common.g_SystemInfo.nPort = port;
                    Common.g_Comm.PortClose();
                    Common.g_Comm.PortNo = port;
                });
            }
        }

        [Fact]
        public void ControllerVersion()
        {
            app.Reset();
            app.Online();
            try
            {
                app.Answer(App.Box(DialogResult.OK));
                app.Click(app.Main, "mnuContCtversion");
                Assert.Empty(app.Unexpected);
                // The expected text is a header, then the controller version, then one line per
                // axis from Res(1405) to Res(1408), each followed by a blank line.
                string expected = Res(426) + "\r\n\r\n<" + Res(427) + "> 1.00\r\n\r\n";
                for (int i = 0; i < 4; i++)
                {
                    expected += "<" + Res(1405 + i) + "> 1.00\r\n\r\n";
                }
                Assert.Equal(new[] { expected }, app.Messages);
            }
            finally
            {
                Offline();
            }
        }

        [Fact]
        public void AlarmResetClearsAlarm()
        {
            app.Reset();
            app.Online();
            try
            {
                // The flag and LED are set to the alarm state first so the assertions prove the
                // reset changed them.
                app.Run(() => { app.Main.ResetCompFalg = false; app.Main.imgAlarmLed.Visible = true; });
                app.Click(app.Main, "btnAlarmReset");
                Assert.Empty(app.Unexpected);
                Assert.Empty(app.Messages);
                Assert.True(app.Main.ResetCompFalg);
                Assert.False(app.Run(() => app.Main.imgAlarmLed.Visible));
            }
            finally
            {
                Offline();
            }
        }

        /// <summary>Cancel during a read of all 3000 positions stops it: message STR_DATAREAD_CANCELED, no table.</summary>
        [Fact]
        public void CancelTransfer()
        {
            app.Reset();
            app.Online();
            CloseTable();
            System.Windows.Forms.Timer clicker = null;
            try
            {
                app.Run(() =>
                {
                    // A Forms timer is created inside app.Run so its Tick runs on the same thread
                    // as the forms it clicks.
                    clicker = new System.Windows.Forms.Timer();
                    clicker.Interval = 50;
                    clicker.Tick += (s, e) =>
                    {
                        if (app.Main.btnCancel.Visible)
                        {
                            // The timer stops before clicking so the cancel button is pressed only
                            // once.
                            clicker.Stop();
                            app.Main.btnCancel.PerformClick();
                        }
                    };
                    clicker.Start();
                });
                // Reading all positions gives a transfer long enough to cancel; the box answers
                // the canceled message.
                app.Answer(
                    App.Dialog<FrmSelectPosNo2>(DialogResult.OK, d => d.rdoAllData.Checked = true),
                    App.Box(DialogResult.OK));
                app.Click(app.Main, "mnuReadPos");
                Assert.Empty(app.Unexpected);
                Assert.Equal(new[] { Res((int)Common.RESSTRNO.STR_DATAREAD_CANCELED) }, app.Messages);
                Assert.Null(Table());
                // WaitOne(0) returns at once; false means the cancel event is unsignalled after
                // the job ends.
                Assert.False(app.Main.m_evConnectCancel.WaitOne(0));
            }
            finally
            {
                // The timer is disposed through app.Run, on the thread that created it.
                app.Run(() => clicker.Dispose());
                Offline();
            }
        }
    }
}
