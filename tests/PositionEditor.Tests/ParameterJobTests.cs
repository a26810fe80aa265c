/*
 * Drives the parameter editor FrmParameter through the shared App harness, either as a person
 * would (clicking buttons, setting fields, answering message boxes and dialogs) or by calling the
 * form's public methods directly on parameter sets built from the default files. Open builds the
 * form modelessly, online with the port open or offline with it closed, and Editor wraps a test
 * body so the form is always disposed. Every answer to a box or dialog is queued with app.Answer
 * before the click or property change that opens it, and app.Messages then records the texts shown
 * in order. Tests that change shared state (the Common axis lists, D_AXISNAME_CHANGE, the default
 * files in the startup folder, the controller's axis count) save it first and put it back in
 * finally blocks.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace XA_PB4.Tests
{
    /// <summary>Jobs of the parameter editor (FrmParameter) and the rules they rest on.</summary>
    [Collection("App")]
    public class ParameterJobTests
    {
        /// <summary>
        /// One harness obtained through App.Get(); the [Collection("App")] attribute keeps xUnit
        /// from running these tests in parallel with others of that collection, which matters
        /// because they all share one main form and the Common globals.
        /// </summary>
        readonly App app = App.Get();

        /// <summary>
        /// Resource string by number, so expected captions and messages follow whatever text the
        /// resources hold rather than literal strings.
        /// </summary>
        static string Res(int n)
        {
            return Common.GetResourceStr(n);
        }

        /// <summary>
        /// Shorthand for App.Get on a form; callers that read or set the returned control's
        /// properties do so inside app.Run.
        /// </summary>
        static T C<T>(Form f, string name)
        {
            return App.Get<T>(f, name);
        }

        /// <summary>
        /// Reads the Text of any Control member on the UI thread via app.Run, so it serves text
        /// boxes, combo boxes, buttons and labels alike.
        /// </summary>
        string Text(Form f, string name)
        {
            return app.Run(() => C<Control>(f, name).Text);
        }

        /// <summary>
        /// Walks from the runtime type up through every base type because GetField with NonPublic
        /// does not return private fields declared on a base class; a name found on no level throws
        /// MissingFieldException, so a renamed field fails the test loudly instead of yielding
        /// null.
        /// </summary>
        static object Field(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                // Only instance fields are searched; a static field of that name is never found.
                FieldInfo fi = t.GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                if (fi != null)
                {
                    return fi.GetValue(o);
                }
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        /// <summary>Answers an open or save file dialog (a form under Mono) with a path, as a person would.</summary>
        static Func<Form, bool> FileDialog(string path)
        {
            return f =>
            {
                // The form is handled only when its private "owner" field holds a FileDialog; the
                // print test shows a print dialog also arrives as a DialogForm, and this check
                // leaves that one alone.
                if (f.GetType().Name != "DialogForm" || !(Field(f, "owner") is FileDialog))
                {
                    return false;
                }
                // Typing the path into the file name combo and pressing the open/save button
                // serves both open and save dialogs with one answerer.
                FileDialog dlg = (FileDialog)Field(f, "owner");
                ((ComboBox)Field(dlg, "fileNameComboBox")).Text = path;
                ((Button)Field(dlg, "openSaveButton")).PerformClick();
                return true;
            };
        }

        /// <summary>The editor as mnuViewParameta_Click makes it, shown without a modal loop so the test can drive it.</summary>
        FrmParameter Open(bool online)
        {
            // Online asserts the port really opened, so a connection problem fails here rather
            // than later inside the form; offline closes the port so the form loads in file mode,
            // as OpenOffline_FileMode_TargetSwitchesCaptions checks.
            if (online)
            {
                app.Online();
                Assert.True(app.Run(() => Common.g_Comm.PortOpen()));
            }
            else
            {
                app.Run(() => Common.g_Comm.PortClose());
            }
            // Created and shown on the UI thread with Show instead of ShowDialog, so app.Run
            // returns at once and the test keeps control; the caller owns the form and disposes it
            // through Close.
            return app.Run(() =>
            {
                FrmParameter f = new FrmParameter(app.Main);
                f.Show();
                return f;
            });
        }

        void Close(Form f)
        {
            // Dispose on a shown modeless form also destroys its window, so no separate Close call
            // is needed.
            app.Run(() => f.Dispose());
        }

        /// <summary>Runs a test body on an editor opened offline or online, and closes the editor.</summary>
        void Editor(bool online, Action<FrmParameter> body)
        {
            // Reset before opening, so the indexes into app.Messages in the body count from this
            // test's first box.
            app.Reset();
            FrmParameter f = Open(online);
            try
            {
                body(f);
            }
            finally
            {
                // In finally so the form is disposed even when an assertion in the body throws.
                Close(f);
            }
        }

        /// <summary>Fills every field from the default files (btnInit, FrmDeviceSelect answered with the current axes).</summary>
        void LoadDefaults(FrmParameter f)
        {
            // Queued before the click, since btnInit opens FrmDeviceSelect modally and the click
            // returns only after it is answered.
            app.Answer(App.Dialog<FrmDeviceSelect>(DialogResult.OK));
            app.Click(f, "btnInit");
        }

        static string TempFile(string name)
        {
            // Eight hex digits of a new Guid ("N" format has no hyphens) keep files from different
            // runs apart, for example t4_3f2a9c1b_save.pmt in the temp folder.
            return Path.Combine(Path.GetTempPath(), "t4_" + Guid.NewGuid().ToString("N").Substring(0, 8) + "_" + name);
        }

        // ---------------------------------------------------------------- jobs

        [Fact]
        public void OpenOnline_ReadsControllerAtOnce_CloseReturnsOk()
        {
            // This test opens the editor through the menu instead of Open, so it sets the
            // connection up itself and lets mnuViewParameta_Click build and show the form modally.
            app.Reset();
            app.Online();
            Assert.True(app.Run(() => Common.g_Comm.PortOpen()));
            FrmParameter seen = null;
            // Values are captured in this order and checked by position below: indexes 0 to 7 as
            // strings, 8 parsed as a number, 9 to 13 as strings, so inserting a name shifts every
            // later check.
            string[] names = { "btnReadOpen", "btnWriteSave", "txtOffset1", "txtPush1", "txtVel1", "txtAlarm1", "txtLead4", "txtJogVel2", "txtStroke2", "cmbActSize3", "cmbActSpeed4", "cmbActStroke1", "txtInpWID3", "cmbAxis" };
            string[] texts = new string[names.Length];
            bool controller = false;
            // Declared null first because the lambda queues itself again and cannot refer to its
            // own variable inside its initializer.
            Func<Form, bool> answer = null;
            answer = f =>
            {
                if (!(f is FrmParameter))
                {
                    return false;
                }
                // Under Mono the dialog is already visible while Load reads the controller (its
                // progress display runs DoEvents); wait until the read has filled the fields.
                if (C<Control>(f, "txtOffset1").Text == "")
                {
                    // Returning true after queuing itself again claims this tick and gets the same
                    // form offered on a later one, which polls until the read has filled
                    // txtOffset1.
                    app.Answer(answer);
                    return true;
                }
                seen = (FrmParameter)f;
                // All reads happen inside the answerer, while the modal form is still open, so the
                // values are those after Load and before btnClose.
                controller = C<RadioButton>(f, "rdoController").Checked;
                for (int i = 0; i < names.Length; i++)
                {
                    texts[i] = C<Control>(f, names[i]).Text;
                }
                // Pressing btnClose ends the modal loop started by the menu click, which is what
                // lets app.Click at 425 return.
                C<Button>(f, "btnClose").PerformClick();
                return true;
            };
            app.Answer(answer);
            app.Click(app.Main, "mnuViewParameta");
            Assert.Empty(app.Unexpected);
            Assert.NotNull(seen);
            Assert.Equal(DialogResult.OK, seen.DialogResult);
            Assert.True(controller);
            // The stand-in's parameter blocks: home offset 100, push 50, speed 20, alarm 100;
            // axis 4 is a 28H-100 with lead 12; axis 2 a 28L-100 (13334 pulses = 100.005 mm).
            Assert.Equal(new[] { Res(984), Res(985), "100", "50", "20", "100", "12", "10" }, new ArraySegment<string>(texts, 0, 8));
            // Assert.Equal with precision 3 rounds both values to three decimals before comparing,
            // so small floating differences in the shown stroke do not fail it.
            Assert.Equal(100.005, double.Parse(texts[8]), 3);
            // Sizes carry a leading space where they are shorter than three characters, as " 28"
            // and " 42" in the actuator lists also show.
            Assert.Equal(new[] { " 42", "H", "50", "10", Res(223) }, new ArraySegment<string>(texts, 9, 5));
        }

        [Fact]
        public void OpenOffline_FileMode_TargetSwitchesCaptions()
        {
            Editor(false, f =>
            {
                Assert.True(app.Run(() => C<RadioButton>(f, "rdoFile").Checked));
                Assert.Equal(Res(981), Text(f, "btnReadOpen"));
                Assert.Equal(Res(982), Text(f, "btnWriteSave"));
                // Setting Checked in code raises the radio buttons' change handling, which swaps
                // both button captions; switching back checks that the change runs in both
                // directions.
                app.Run(() => C<RadioButton>(f, "rdoController").Checked = true);
                Assert.Equal(Res(984), Text(f, "btnReadOpen"));
                Assert.Equal(Res(985), Text(f, "btnWriteSave"));
                app.Run(() => C<RadioButton>(f, "rdoFile").Checked = true);
                Assert.Equal(Res(981), Text(f, "btnReadOpen"));
                Assert.Equal(Res(982), Text(f, "btnWriteSave"));
                Assert.Empty(app.Unexpected);
            });
        }

        [Fact]
        public void WriteToController_ReadsBackEqual()
        {
            app.Reset();
            // The axis names are strings, so a shallow clone is enough; the device data objects
            // are copied field by field because the write can change them in place.
            ArrayList names = (ArrayList)Common.g_AxisNameList.Clone();
            Common.DeviceData[] axes = Copy(Common.g_AxisDataList, null);
            FrmParameter f = Open(true);
            try
            {
                app.Run(() => { C<TextBox>(f, "txtOffset1").Text = "123"; C<TextBox>(f, "txtJogVel2").Text = "15"; });
                app.Answer(App.Box(DialogResult.Yes), App.Box(DialogResult.Yes));
                app.Click(f, "btnWriteSave");
                Assert.Empty(app.Unexpected);
                // No answer left pending shows both queued Yes answers were used by the write.
                Assert.Equal(0, app.Pending);
                Assert.Equal(Res(470), app.Messages[0]);
                Assert.Equal(Res(685), app.Messages[1]);

                Common.Parameter p = new Common.Parameter();
                // Reads four axes' parameters straight from the controller through the main form,
                // independent of the editor's screen.
                Assert.True(app.Run(() => app.Main.ReadParamater(4, p)));
                Assert.Equal(4, p.nAxis);
                Assert.Equal(123, ((Common.DetailParam)p.arrDetail[0]).nHomeOffset);
                Assert.Equal(15, ((Common.DetailParam)p.arrDetail[1]).nAxisJogVel);
                Common.Parameter screen = new Common.Parameter();
                ArrayList diff = new ArrayList();
                // Taking the whole screen and collating it with the read-back proves every field
                // matches the controller, not only the two that were changed.
                app.Run(() => { f.GetParamFromCtrl(screen); f.CollationParam(screen, p, diff); });
                Assert.Empty(diff);
                // 685 answered Yes: the written actuators become the axis settings.
                Assert.Equal("XA- 42L-100_", ((Common.DeviceData)Common.g_AxisDataList[2]).strDeviceName);
                Assert.Equal(Res(223) + ":XA- 28H-100_", Common.g_AxisNameList[3]);

                // Put the stand-in back as it was.
                app.Run(() => { C<TextBox>(f, "txtOffset1").Text = "100"; C<TextBox>(f, "txtJogVel2").Text = "10"; });
                // Yes to the write and No to the second box, so restoring the controller values
                // does not rewrite the axis settings again; finally restores those anyway.
                app.Answer(App.Box(DialogResult.Yes), App.Box(DialogResult.No));
                app.Click(f, "btnWriteSave");
                Assert.Empty(app.Unexpected);
            }
            finally
            {
                Close(f);
                // Assigned element by element so the global list object itself stays the same one
                // other code holds.
                for (int i = 0; i < names.Count; i++)
                {
                    Common.g_AxisNameList[i] = names[i];
                }
                // Copy with a target writes the saved values back into the existing DeviceData
                // objects, so every reference to them sees the restored fields.
                Copy(new ArrayList(axes), Common.g_AxisDataList);
            }
        }

        /// <summary>Copies every field of the axis data into the objects of <paramref name="to"/> (or new ones), so a test can put them back.</summary>
        static Common.DeviceData[] Copy(ArrayList from, ArrayList to)
        {
            // With to null it returns new copies; with to given it fills to's first from.Count
            // objects, so to needs at least that many elements.
            Common.DeviceData[] copies = new Common.DeviceData[from.Count];
            for (int i = 0; i < from.Count; i++)
            {
                copies[i] = to != null ? (Common.DeviceData)to[i] : new Common.DeviceData();
                // GetFields() without flags returns only public fields, so private state of
                // DeviceData is neither copied nor restored.
                foreach (FieldInfo fi in typeof(Common.DeviceData).GetFields())
                {
                    object v = fi.GetValue(from[i]);
                    // A StringBuilder gets a new builder so the copy never shares the mutable
                    // buffer; other values are assigned as they are, so value types are copied and
                    // other reference types are shared.
                    fi.SetValue(copies[i], v is System.Text.StringBuilder ? new System.Text.StringBuilder(v.ToString()) : v);
                }
            }
            return copies;
        }

        [Fact]
        public void WriteOtherAxisCount_PcCountWrittenToController()
        {
            app.Reset();
            FrmParameter f = Open(true);
            try
            {
                // Three axes on the screen, four enabled at the controller: FrmSelectSetting,
                // "write the PC's count" (rdoPcSoft), then the reboot notice 3202.
                app.Answer(App.Box(DialogResult.OK));
                // SelectedIndex is the axis count minus one, so index 2 means three axes, as n ==
                // 3 confirms below; the change raises the box answered OK just above.
                app.Run(() => C<ComboBox>(f, "cmbAxis").SelectedIndex = 2);
                app.Answer(App.Box(DialogResult.Yes), App.Dialog<FrmSelectSetting>(DialogResult.OK, d => d.rdoPcSoft.Checked = true),
                    App.Box(DialogResult.No), App.Box(DialogResult.OK));
                app.Click(f, "btnWriteSave");
                Assert.Empty(app.Unexpected);
                // Only the last message is checked, so boxes before the notice may vary without
                // failing this assert.
                Assert.Equal(Res(3202), app.Messages[app.Messages.Count - 1]);
                int n = 0;
                // Both the enabled count and the parameter block read with that count report three
                // axes.
                Assert.True(app.Run(() => app.Main.GetEnableAxisNum(out n)));
                Assert.Equal(3, n);
                Common.Parameter p = new Common.Parameter();
                Assert.True(app.Run(() => app.Main.ReadParamater(n, p)));
                Assert.Equal(3, p.nAxis);

                app.Answer(App.Box(DialogResult.OK));
                app.Run(() => C<ComboBox>(f, "cmbAxis").SelectedIndex = 3);
                app.Answer(App.Box(DialogResult.Yes), App.Dialog<FrmSelectSetting>(DialogResult.OK, d => d.rdoPcSoft.Checked = true),
                    App.Box(DialogResult.No), App.Box(DialogResult.OK));
                app.Click(f, "btnWriteSave");
                Assert.Empty(app.Unexpected);
                Assert.True(app.Run(() => app.Main.GetEnableAxisNum(out n)));
                Assert.Equal(4, n);

                // Alone, it changes the mask of block 0 and keeps the block's other fields.
                Assert.True(app.Run(() => app.Main.WriteEnableAxisNum(2)));
                Common.Parameter q = new Common.Parameter();
                Assert.True(app.Run(() => app.Main.GetEnableAxisNum(out n) && app.Main.ReadParamater(n, q)));
                Assert.Equal(new long[] { 2, p.nEMGLogic, p.nOutMode }, new long[] { q.nAxis, q.nEMGLogic, q.nOutMode });
            }
            finally
            {
                Close(f);
                // Puts the controller back at four axes so later tests start from the four-axis
                // setup they expect.
                app.Run(() => app.Main.WriteEnableAxisNum(4));
            }
        }

        [Fact]
        public void ReadFromController_AsksToSaveFirst()
        {
            Editor(true, f =>
            {
                // Changing one field fills it with a value the controller does not hold, so seeing
                // "20" afterwards proves the read replaced the screen.
                app.Run(() => C<TextBox>(f, "txtVel3").Text = "33");
                // The screen is filled, so 355 asks to save it first; No reads at once.
                app.Answer(App.Box(DialogResult.No));
                app.Click(f, "btnReadOpen");
                Assert.Empty(app.Unexpected);
                Assert.Equal(Res(355), app.Messages[0]);
                Assert.Equal("20", Text(f, "txtVel3"));
            });
        }

        [Fact]
        public void CompareWithController_ListsDifferencesOrAllEqual()
        {
            Editor(true, f =>
            {
                // With the screen untouched the comparison finds nothing, and the single box shows
                // the all-equal text.
                app.Answer(App.Box(DialogResult.OK));
                app.Click(f, "btnCollation");
                Assert.Equal(Res(826), app.Messages[0]);

                // One changed value on axis 2 and one on axis 4 give two difference lines, each
                // ending in CR LF after a header and a blank line, grouped under different
                // resource categories.
                app.Run(() => { C<TextBox>(f, "txtVel2").Text = "30"; C<TextBox>(f, "txtInpWID4").Text = "11"; });
                app.Answer(App.Box(DialogResult.OK));
                app.Click(f, "btnCollation");
                string msg = app.Messages[1];
                Assert.Equal(Res(823) + "\r\n\r\n" + Res(592) + " : 3. VEL(2" + Res(593) + ")\r\n"
                    + Res(595) + " : 1. IN-P WID(4" + Res(593) + ")\r\n", msg);
                Assert.Empty(app.Unexpected);
            });
        }

        [Fact]
        public void SaveToFileThenOpen_FillsTheScreen()
        {
            app.Reset();
            // Unique path, deleted in finally whether or not the test passes.
            string path = TempFile("save.pmt");
            FrmParameter f = Open(false);
            try
            {
                // Defaults first so every field holds a value before the file is written.
                LoadDefaults(f);
                app.Run(() => { C<TextBox>(f, "txtOffset2").Text = "321"; C<TextBox>(f, "txtLsTimer4").Text = "7"; });
                app.Answer(FileDialog(path));
                app.Click(f, "btnWriteSave");
                Assert.Empty(app.Unexpected);
                Assert.True(File.Exists(path));
                // The file begins with two quoted header fields; ParamFile_BadLineRefused shows
                // that changing either one makes the file refused.
                Assert.StartsWith("\"XA-B4\",\"PRM\"", File.ReadAllText(path));

                // Closing and opening a fresh editor means the values read back can only come from
                // the file, not from the old form's fields.
                Close(f);
                f = Open(false);
                app.Answer(FileDialog(path));
                app.Click(f, "btnReadOpen");
                Assert.Empty(app.Unexpected);
                Assert.Equal("321", Text(f, "txtOffset2"));
                Assert.Equal("7", Text(f, "txtLsTimer4"));
                // Fields that were never edited also come back from the file, not only the two
                // changed ones.
                Assert.Equal("12", Text(f, "txtLead4"));
                Assert.Equal(" 42", Text(f, "cmbActSize3"));
            }
            finally
            {
                Close(f);
                File.Delete(path);
            }
        }

        [Fact]
        public void LoadDefaults_FillsEveryField()
        {
            Editor(false, f =>
            {
                LoadDefaults(f);
                Assert.Empty(app.Unexpected);
                ArrayList empty = new ArrayList();
                // IsExistEmpty collects the names of empty fields; joining them makes a failure
                // message list exactly which fields were left empty.
                Assert.False(app.Run(() => f.IsExistEmpty(empty)), string.Join(", ", empty.ToArray()));
                // Rows of pb4nxastpr.lst for 28L-050, 28L-100, 42L-100, 28H-100 and the common file.
                Assert.Equal("100", Text(f, "txtOffset1"));
                Assert.Equal("20", Text(f, "txtJogVel3"));
                Assert.Equal("12", Text(f, "txtLead4"));
                Assert.Equal("40", Text(f, "txtJogVel4"));
                Assert.Equal("100", Text(f, "txtAlarm2"));
                Assert.Equal("10", Text(f, "txtInpWID4"));
                Assert.Equal(" 42", Text(f, "cmbActSize3"));
                Assert.Equal("100", Text(f, "cmbActStroke2"));
                Assert.Equal(100.005, double.Parse(Text(f, "txtStroke2")), 3);

                // Without a default for 28L-050, axis 1 is cleared and the others keep their own.
                string path = Path.Combine(Application.StartupPath, Common.D_DEFAULT_PARAM_FILE);
                // Saved as bytes and written back in finally, so the shared default file is
                // restored exactly even if the click throws.
                byte[] keep = File.ReadAllBytes(path);
                try
                {
                    string[] lines = File.ReadAllLines(path);
                    File.WriteAllLines(path, lines.Take(1).Concat(new[] { "5" }).Concat(lines.Skip(3)));
                    // The message box answered OK is the single entry the Messages assert below
                    // expects.
                    app.Answer(App.Dialog<FrmDeviceSelect>(DialogResult.OK), App.Box(DialogResult.OK));
                    app.Click(f, "btnInit");
                }
                finally
                {
                    File.WriteAllBytes(path, keep);
                }
                // Exactly one message: the axis number with its suffix, a separator and the text
                // of resource 3209.
                Assert.Equal(new[] { "1" + Res(593) + " : " + Res(3209) }, app.Messages.ToArray());
                Assert.Equal("", Text(f, "txtOffset1"));
                Assert.Equal(" 42", Text(f, "cmbActSize3"));
            });
        }

        [Fact]
        public void Print_DrawsTheScreenParameters()
        {
            Editor(false, f =>
            {
                LoadDefaults(f);
                app.Run(() => { C<RadioButton>(f, "rdoController").Checked = true; C<TextBox>(f, "txtOffset3").Text = "77"; });
                // 684 OK, then the print dialog; no printer exists, so it is cancelled and the page
                // is drawn on a bitmap as the print document would.
                app.Answer(App.Box(DialogResult.OK), g =>
                {
                    // The print dialog also appears as a DialogForm; only the one whose owner is a
                    // PrintDialog is cancelled, and other forms are left to other answers.
                    if (g.GetType().Name != "DialogForm" || !(Field(g, "owner") is PrintDialog))
                    {
                        return false;
                    }
                    g.DialogResult = DialogResult.Cancel;
                    return true;
                });
                app.Click(f, "btnPrint");
                Assert.Empty(app.Unexpected);
                Assert.Equal(Res(684), app.Messages[0]);
                // m_PrintInfo holds the parameters taken at print time, so axis 3's edited offset
                // 77 appears there even though the page is never sent to a printer.
                Common.PrintInfo info = App.Get<Common.PrintInfo>(f, "m_PrintInfo");
                Assert.Equal(77, ((Common.DetailParam)info.Parameter.arrDetail[2]).nHomeOffset);

                // The margin and page bounds given below both cover the whole bitmap, so the
                // handler draws as if the full page were printable.
                using (Bitmap page = new Bitmap(827, 1169))
                using (Graphics g = Graphics.FromImage(page))
                {
                    g.Clear(Color.White);
                    PrintPageEventArgs e = new PrintPageEventArgs(g, new Rectangle(0, 0, 827, 1169), new Rectangle(0, 0, 827, 1169), null);
                    // The handler is called directly with the form's own printDocument as sender,
                    // since the cancelled dialog means no print run raises it.
                    app.Run(() => App.Call(f, "printDocument_PrintPage", C<PrintDocument>(f, "printDocument"), e));
                    // HasMorePages false means all parameters fit on one page.
                    Assert.False(e.HasMorePages);
                    // Samples every second pixel in rows 200 to 598 and columns 0 to 826, that is
                    // 200 × 414 = 82,800 samples; a pixel with red below 128 counts as ink on the
                    // white page.
                    int dark = 0;
                    for (int y = 200; y < 600; y += 2)
                    {
                        for (int x = 0; x < 827; x += 2)
                        {
                            dark += page.GetPixel(x, y).R < 128 ? 1 : 0;
                        }
                    }
                    Assert.True(dark > 100, "the parameter table was not drawn");
                }
            });
        }

        [Fact]
        public void SpecialParameters_WarnThenUnlock()
        {
            Editor(false, f =>
            {
                // One control of each kind and spread over several axes, so a single toggle must
                // reach text boxes, combo boxes and panels alike.
                string[] special = { "txtAutoPrg", "txtHomeOut", "cmbAxis", "pnlEmgLogic", "pnlAlmClear", "pnlAutoHome", "txtInpWID4", "txtPgTimer1", "txtLsTimer2", "cmbSoftLimit3" };
                Func<bool[]> enabled = () => app.Run(() => Array.ConvertAll(special, n => C<Control>(f, n).Enabled));

                // Answering No makes the form undo the check itself, leaving every listed control
                // disabled.
                app.Answer(App.Box(DialogResult.No));
                app.Run(() => C<CheckBox>(f, "chkSpecialParam").Checked = true);
                Assert.False(app.Run(() => C<CheckBox>(f, "chkSpecialParam").Checked));
                Assert.DoesNotContain(true, enabled());

                app.Answer(App.Box(DialogResult.Yes));
                app.Run(() => C<CheckBox>(f, "chkSpecialParam").Checked = true);
                Assert.DoesNotContain(false, enabled());
                // Index 1 because the box answered No at the first attempt is message 0.
                Assert.Equal(Res(671) + "\r\n" + Res(672), app.Messages[1]);

                // Unchecking is done with no answer queued, and every listed control is disabled
                // again.
                app.Run(() => C<CheckBox>(f, "chkSpecialParam").Checked = false);
                Assert.DoesNotContain(true, enabled());
                Assert.Empty(app.Unexpected);
            });
        }

        [Fact]
        public void AxisCount_ConfirmedThenFieldsEnabled()
        {
            Editor(false, f =>
            {
                // One field per axis, so array index i stands for axis i + 1.
                Func<bool[]> axes = () => app.Run(() => new[] { C<Control>(f, "txtOffset1").Enabled, C<Control>(f, "txtLead2").Enabled, C<Control>(f, "cmbActSize3").Enabled, C<Control>(f, "txtAlarm4").Enabled });
                Assert.Equal(new[] { true, true, true, true }, axes());
                // Index 1 means two axes: after OK, the fields of axes 3 and 4 are disabled.
                app.Answer(App.Box(DialogResult.OK));
                app.Run(() => C<ComboBox>(f, "cmbAxis").SelectedIndex = 1);
                Assert.Equal(Res(630), app.Messages[0]);
                Assert.Equal(new[] { true, true, false, false }, axes());
                // Cancel leaves the two-axis state, so the fields stay as they were before the
                // change.
                app.Answer(App.Box(DialogResult.Cancel));
                app.Run(() => C<ComboBox>(f, "cmbAxis").SelectedIndex = 2);
                Assert.Equal(new[] { true, true, false, false }, axes());
                // Index 0 means one axis; only axis 1's field stays enabled.
                app.Answer(App.Box(DialogResult.OK));
                app.Run(() => C<ComboBox>(f, "cmbAxis").SelectedIndex = 0);
                Assert.Equal(new[] { true, false, false, false }, axes());
                Assert.Empty(app.Unexpected);
            });
        }

        [Fact]
        public void ActuatorLists_CascadeFromTheCatalogue()
        {
            Editor(false, f =>
            {
                Func<string, string[]> items = n => app.Run(() =>
                {
                    ComboBox c = C<ComboBox>(f, n);
                    string[] a = new string[c.Items.Count];
                    c.Items.CopyTo(a, 0);
                    return a;
                });
                Func<bool> wide = () => app.Run(() => C<CheckBox>(f, "chkWideSlider2").Visible);
                // Page 2 is selected first because Visible reads false for any control whose
                // parent is not shown, so wide() would be false whatever the form decided.
                app.Run(() => C<TabControl>(f, "tabControl").SelectedTab = C<TabPage>(f, "tabPage2"));
                Assert.Equal(new[] { " 28", " 42", "E35" }, items("cmbActSize2"));

                // Picking size " 42" narrows the speeds to L and H and the strokes to 100, and
                // shows the wide slider option.
                app.Run(() => C<ComboBox>(f, "cmbActSize2").SelectedIndex = 1);
                Assert.Equal(new[] { "L", "H" }, items("cmbActSpeed2"));
                Assert.Equal(new[] { "100" }, items("cmbActStroke2"));
                Assert.True(wide());

                app.Run(() => C<ComboBox>(f, "cmbActSpeed2").SelectedIndex = 1);
                Assert.Equal(new[] { "200" }, items("cmbActStroke2"));
                Assert.True(wide());
                // Checked here so that the size change below can show the form clears it when the
                // option is hidden.
                app.Run(() => C<CheckBox>(f, "chkWideSlider2").Checked = true);

                // Back to " 28": the lists widen again and the wide slider is both hidden and
                // unchecked.
                app.Run(() => C<ComboBox>(f, "cmbActSize2").SelectedIndex = 0);
                Assert.Equal(new[] { "L", "H" }, items("cmbActSpeed2"));
                Assert.Equal(new[] { "50", "100" }, items("cmbActStroke2"));
                Assert.False(wide());
                Assert.False(app.Run(() => C<CheckBox>(f, "chkWideSlider2").Checked));

                // "E35" offers only speed L and stroke 50 and no wide slider.
                app.Run(() => C<ComboBox>(f, "cmbActSize2").SelectedIndex = 2);
                Assert.Equal(new[] { "L" }, items("cmbActSpeed2"));
                Assert.Equal(new[] { "50" }, items("cmbActStroke2"));
                Assert.False(wide());
                Assert.Empty(app.Unexpected);
            });
        }

        // ---------------------------------------------------------------- rules

        /// <summary>A parameter set as the screen would give it: defaults of the four default axes.</summary>
        Common.Parameter Defaults(FrmParameter f)
        {
            // Each call runs btnInit again and fills a new Parameter from the screen, so two calls
            // give two independent objects, as CollationParam_ListsTheDifferingFields relies on.
            LoadDefaults(f);
            Assert.Empty(app.Unexpected);
            Common.Parameter p = new Common.Parameter();
            app.Run(() => f.GetParamFromCtrl(p));
            return p;
        }

        [Fact]
        public void ParamFile_RoundTrip_WithAndWithoutAxisNames()
        {
            app.Reset();
            ArrayList names = (ArrayList)Common.g_AxisNameList.Clone();
            bool change = Common.D_AXISNAME_CHANGE;
            string path1 = TempFile("noname.pmt"), path2 = TempFile("names.pmt");
            FrmParameter f = Open(false);
            try
            {
                // The changes are made after reading the screen, so they exist only in p and can
                // reach the file only through SaveParamData.
                Common.Parameter p = Defaults(f);
                ((Common.DetailParam)p.arrDetail[1]).nHomeVel = 33;
                ((Common.DetailParam)p.arrDetail[3]).nWideSlider = 1;
                p.nEMGLogic = 1;
                p.nAutoHome = 1;

                // With the flag off, the saved file ends with an AXIS_NAME section holding NoName.
                Common.D_AXISNAME_CHANGE = false;
                app.Answer(FileDialog(path1));
                // SaveParamData opens the save dialog itself, which the queued answerer fills with
                // path1.
                Assert.True(app.Run(() => f.SaveParamData(p)));
                Assert.EndsWith("\"AXIS_NAME\",\r\nNoName\r\n", File.ReadAllText(path1));
                Common.Parameter q = new Common.Parameter();
                Assert.True(app.Run(() => f.ReadParamFile(path1, q)));
                ArrayList diff = new ArrayList();
                Assert.True(app.Run(() => f.CollationParam(p, q, diff)), string.Join(", ", diff.ToArray()));
                Assert.Equal(33, ((Common.DetailParam)q.arrDetail[1]).nHomeVel);
                Assert.Equal(" 42L100", ((Common.DetailParam)q.arrDetail[2]).strAxisActuator);
                // Reading a file without names leaves the flag off.
                Assert.False(Common.D_AXISNAME_CHANGE);

                Common.D_AXISNAME_CHANGE = true;
                for (int i = 0; i < 4; i++)
                {
                    Common.g_AxisNameList[i] = "Axis" + (char)('A' + i);
                }
                app.Answer(FileDialog(path2));
                Assert.True(app.Run(() => f.SaveParamData(p)));
                // Names and flag are cleared so that only reading path2 can bring them back.
                for (int i = 0; i < 4; i++)
                {
                    Common.g_AxisNameList[i] = "";
                }
                Common.D_AXISNAME_CHANGE = false;
                Assert.True(app.Run(() => f.ReadParamFile(path2, q)));
                // Reading a file with names sets the flag again and restores all four names in
                // order.
                Assert.True(Common.D_AXISNAME_CHANGE);
                Assert.Equal(new object[] { "AxisA", "AxisB", "AxisC", "AxisD" }, Common.g_AxisNameList.GetRange(0, 4).ToArray());
                Assert.Empty(app.Unexpected);
            }
            finally
            {
                Close(f);
                Common.D_AXISNAME_CHANGE = change;
                for (int i = 0; i < names.Count; i++)
                {
                    Common.g_AxisNameList[i] = names[i];
                }
                File.Delete(path1);
                File.Delete(path2);
            }
        }

        /// <summary>
        /// Each case replaces one line of a freshly saved file and gives the message number the
        /// refusal must start with; the first two alter the header fields the save test checks.
        /// </summary>
        [Theory]
        [InlineData(0, "\"XA-S4\",\"PRM\"", 22)]
        [InlineData(0, "\"XA-B4\",\"POS\"", 22)]
        [InlineData(16, "\" 28L050\",\" 28L100\",\"28L100\",0", 700)]
        public void ParamFile_BadLineRefused(int line, string text, int msg)
        {
            app.Reset();
            string path = TempFile("bad.pmt");
            FrmParameter f = Open(false);
            try
            {
                Common.Parameter p = Defaults(f);
                app.Answer(FileDialog(path));
                Assert.True(app.Run(() => f.SaveParamData(p)));
                string[] lines = File.ReadAllLines(path);
                // The line index has to lie inside the saved file, or the assignment throws before
                // the read is tried.
                lines[line] = text;
                File.WriteAllLines(path, lines);
                app.Answer(App.Box(DialogResult.OK));
                // A refused file makes ReadParamFile return false after one box, answered OK.
                Assert.False(app.Run(() => f.ReadParamFile(path, new Common.Parameter())));
                Assert.StartsWith(Res(msg), app.Messages[0]);
                Assert.Empty(app.Unexpected);
            }
            finally
            {
                Close(f);
                File.Delete(path);
            }
        }

        /// <summary>
        /// A null header deletes the file; otherwise the file is replaced by that header and a line
        /// "6"; two cases use pb4nxastpr.lst and one pb4cmstpr.lst.
        /// </summary>
        [Theory]
        [InlineData("pb4nxastpr.lst", null, 26)]
        [InlineData("pb4nxastpr.lst", "\"XA-B4\",\"XA-CMNPRM\"", 26)]
        [InlineData("pb4cmstpr.lst", "\"XA-DT\",\"XA-CMNPRM\"", 27)]
        public void DefaultParam_MissingOrBadFileRefused(string file, string header, int msg)
        {
            app.Reset();
            string path = Path.Combine(Application.StartupPath, file);
            // Read before the file is changed and written back in finally, which also recreates it
            // after the delete case.
            byte[] keep = File.ReadAllBytes(path);
            FrmParameter f = Open(false);
            try
            {
                if (header == null)
                {
                    File.Delete(path);
                }
                else
                {
                    File.WriteAllText(path, header + "\r\n" + "6\r\n");
                }
                app.Answer(App.Box(DialogResult.OK));
                // Exactly one message is shown, and its number depends on which of the two files
                // failed.
                Assert.False(app.Run(() => f.GetDefaultParam(new ArrayList())));
                Assert.Equal(new[] { Res(msg) }, app.Messages.ToArray());
                Assert.Empty(app.Unexpected);
            }
            finally
            {
                File.WriteAllBytes(path, keep);
                Close(f);
            }
        }

        [Fact]
        public void FieldRange_OutOfRangeCleared()
        {
            // Field, value typed, text left after the field's Validated handler.
            string[,] cases =
            {
                { "txtVel1", "61", "" }, { "txtVel1", "0", "" }, { "txtVel1", "60", "60" },
                { "txtPushVel4", "1", "1" }, { "txtSeq2", "5", "" }, { "txtOffset1", "65536", "" },
                { "txtPush2", "255", "255" }, { "txtJogVel1", "51", "" }, { "txtAlarm3", "4", "" },
                { "txtPulse2", "32768", "" }, { "txtInpWID1", "0", "0" }, { "txtLsTimer4", "256", "" },
            };
            // For example txtVel1 keeps 60 but is cleared for 61 and for 0, while txtInpWID1 keeps
            // 0.
            Editor(false, f =>
            {
                for (int i = 0; i < cases.GetLength(0); i++)
                {
                    string field = cases[i, 0], value = cases[i, 1];
                    string text = app.Run(() =>
                    {
                        // Text is set and the Validated handler called directly in one app.Run,
                        // since Validated normally needs a focus change and nothing else runs in
                        // between.
                        C<TextBox>(f, field).Text = value;
                        App.Call(f, field + "_Validated", f, EventArgs.Empty);
                        return C<TextBox>(f, field).Text;
                    });
                    // Assert.True with a built message, so a failure names the field, the value
                    // typed and what was left.
                    Assert.True(cases[i, 2] == text, field + " = " + value + " left \"" + text + "\"");
                }
                Assert.Empty(app.Unexpected);
            });
        }

        [Fact]
        public void Stroke_NeedsLeadAndPulse()
        {
            Editor(false, f =>
            {
                // Queued for the box shown when the stroke is entered while lead and pulse are
                // still empty.
                app.Answer(App.Box(DialogResult.OK));
                string text = app.Run(() =>
                {
                    C<TextBox>(f, "txtStroke1").Text = "50";
                    App.Call(f, "txtStroke1_Validated", f, EventArgs.Empty);
                    return C<TextBox>(f, "txtStroke1").Text;
                });
                Assert.Equal("", text);
                Assert.Equal(Res(694) + "\r\n" + Res(695), app.Messages[0]);

                // Worked numbers: lead 6 over 800 pulses is 0.0075 mm a pulse; 50 mm is 6666.67
                // pulses, the nearest whole 6667 gives 50.0025 mm, equal to 50.0 at the two
                // decimals compared.
                text = app.Run(() =>
                {
                    C<TextBox>(f, "txtLead1").Text = "6";
                    C<TextBox>(f, "txtPulse1").Text = "800";
                    C<TextBox>(f, "txtStroke1").Text = "50";
                    App.Call(f, "txtStroke1_Validated", f, EventArgs.Empty);
                    return C<TextBox>(f, "txtStroke1").Text;
                });
                // 50 mm is rounded to a whole pulse of lead 6 / PPR 800 and shown with 3 decimals.
                Assert.Equal(50.0, double.Parse(text), 2);
                // Counts the characters after the '.' to check the three decimals.
                Assert.Equal(3, text.Length - text.IndexOf('.') - 1);
                // Still one message: the valid stroke opens no further box.
                Assert.Single(app.Messages);
                Assert.Empty(app.Unexpected);
            });
        }

        [Fact]
        public void CheckParamValue_ListsEveryValueOutOfRange()
        {
            Editor(false, f =>
            {
                // Defaults pass the check with no entries.
                Common.Parameter p = Defaults(f);
                ArrayList errors = new ArrayList();
                Assert.True(app.Run(() => f.CheckParamValue(p, errors)));
                Assert.Empty(errors);

                ((Common.DetailParam)p.arrDetail[0]).nHomeVel = 61;
                ((Common.DetailParam)p.arrDetail[1]).nHomeOfsVel = 0;
                ((Common.DetailParam)p.arrDetail[2]).nAxisJogVel = 151;   // lead 6 allows 1..150
                ((Common.DetailParam)p.arrDetail[3]).nPgAlarm = 4;
                p.nEMGLogic = 2;
                // One value out of range per axis and one common value give five entries, listed
                // axis by axis and then the common field.
                Assert.False(app.Run(() => f.CheckParamValue(p, errors)));
                Assert.Equal(new object[]
                {
                    Res(592) + " : 3. VEL(1" + Res(593) + ")",
                    Res(592) + " : 4. OFSVEL(2" + Res(593) + ")",
                    Res(593) + " : 4. JOG VEL(3" + Res(593) + ")",
                    Res(594) + " : 2. ALM(4" + Res(593) + ")",
                    Res(596) + " : 5. EMG LOGIC",
                }, errors.ToArray());
            });
        }

        [Fact]
        public void CollationParam_ListsTheDifferingFields()
        {
            Editor(false, f =>
            {
                // Two separate loads give equal but independent sets, so changing q leaves p
                // untouched.
                Common.Parameter p = Defaults(f);
                Common.Parameter q = Defaults(f);
                ArrayList diff = new ArrayList();
                Assert.True(app.Run(() => f.CollationParam(p, q, diff)));

                ((Common.DetailParam)q.arrDetail[1]).nHomePush = 9;
                ((Common.DetailParam)q.arrDetail[1]).nActuatorStroke = 0;
                // A stroke of 0 is reported as an ACTUATOR difference, the stroke being compared
                // as part of the actuator.
                q.nOutMode = 1;
                Assert.False(app.Run(() => f.CollationParam(p, q, diff)));
                Assert.Equal(new object[]
                {
                    Res(592) + " : 2. PUSH(2" + Res(593) + ")",
                    Res(593) + " : 6. ACTUATOR(2" + Res(593) + ")",
                    Res(596) + " : 8. OUT MODE",
                }, diff.ToArray());

                diff.Clear();
                // q still differs in PUSH, ACTUATOR and OUT MODE, yet with the axis counts
                // differing the list holds only the AXIS line.
                q.nAxis = 3;
                Assert.False(app.Run(() => f.CollationParam(p, q, diff)));
                Assert.Equal(new object[] { Res(596) + " : 1. AXIS" }, diff.ToArray());
            });
        }

        [Fact]
        public void SetParamToDeviceData_NamesFromTheCatalogue()
        {
            Editor(false, f =>
            {
                // The two changes show up in the names: axis 2 ends in E instead of _, and axis 3
                // gains a W.
                Common.Parameter p = Defaults(f);
                ((Common.DetailParam)p.arrDetail[1]).nPgFunc = 1;
                ((Common.DetailParam)p.arrDetail[2]).nWideSlider = 1;
                ArrayList devices = new ArrayList();
                for (int i = 0; i < 4; i++)
                {
                    devices.Add(new Common.DeviceData(i));
                }
                int n = 0;
                // n returns how many axes were mapped; four default axes give 4.
                Assert.True(app.Run(() => f.SetParamToDeviceData(p, devices, out n)));
                Assert.Equal(4, n);
                string[] expected = { "XA- 28L-050_", "XA- 28L-100E", "XA- 42L-100_W", "XA- 28H-100_" };
                for (int i = 0; i < 4; i++)
                {
                    Common.DeviceData d = (Common.DeviceData)devices[i];
                    Assert.Equal(expected[i], d.strDeviceName);
                    // The device's size, speed and stroke indexes lead through the catalogue; for
                    // "XA- 28L-050_" Substring(3, 8) is " 28L-050", that is " 28" + "L" + "-" + 50
                    // formatted as "050".
                    Common.DeviceSize size = (Common.DeviceSize)Common.g_arrDeviceList[d.nDevSize];
                    Common.DeviceSpeed speed = (Common.DeviceSpeed)size.arrSpeedList[d.nDevSpeed];
                    Common.DeviceDetail detail = (Common.DeviceDetail)speed.arrDetailList[d.nDevStroke];
                    Assert.Equal(expected[i].Substring(3, 8), size.strSize + speed.strSpeed + "-" + detail.nStroke.ToString("000"));
                    Assert.Equal(detail.nMaxPulse, d.nDevMaxPulse);
                }

                // An actuator the catalogue lacks stops the mapping at that axis.
                ((Common.DetailParam)p.arrDetail[2]).strAxisActuator = " 42L300";
                Assert.False(app.Run(() => f.SetParamToDeviceData(p, devices, out n)));
                // n counts only the axes mapped before the failing one, here axes 1 and 2.
                Assert.Equal(2, n);
            });
        }
    }
}
