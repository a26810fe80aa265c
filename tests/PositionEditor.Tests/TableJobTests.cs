/*
 * UI tests for the position table editor. Each test resets the shared app, opens a new table with
 * a given number of steps and drives its C1FlexGrid through menu commands, key and mouse events
 * and the cell editor. It then checks grid cells, the global Common.g_PosInfo data, status labels
 * and message boxes. Any message box or dialog a step will raise is queued with app.Answer before
 * that step. app.Messages collects the shown texts, and app.Unexpected must stay empty. Grid rows
 * 0 and 1 are headers and step n sits on row n+1; columns 1-12 are speed, acceleration and
 * position for four axes, 13 is H, 14 is OUT and 15 is the comment.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Xunit;

namespace XA_PB4.Tests
{
    /// <summary>
    /// xUnit does not run tests of one collection in parallel, which these tests need because they
    /// share one App and the static Common state.
    /// </summary>
    [Collection("App")]
    public class TableJobTests
    {
        /// <summary>
        /// Shared instance from App.Get; every test calls Reset first so state left by an earlier
        /// test does not leak in.
        /// </summary>
        readonly App app = App.Get();

        // ---- 2. Edit ----

        [Fact]
        public void CopyTakesWholeRowsOnly()
        {
            app.Reset();
            FrmPosition f = TableSteps.NewTable(app, 3);
            C1FlexGrid g = Grid(f);
            // App.Call invokes grid members by name. This selection runs from row 2 column 1 to
            // row 3 column 15, so it spans every data column of two steps and copy accepts it: the
            // clipboard holds two lines of 15 tab-separated fields, and a default step begins 50,
            // 20, N.
            app.Run(() => App.Call(g, "MoveTo", 2, 1, 3, 15));
            TableSteps.Menu(app, "mnuEditCopy");
            string[] rows = app.Run(() => Clipboard.GetText()).Split(new[] { "\r\n" }, StringSplitOptions.None);
            Assert.Equal(2, rows.Length);
            Assert.Equal("50\t20\tN", string.Join("\t", rows[1].Split('\t').Take(3)));
            Assert.Equal(15, rows[1].Split('\t').Length);

            // The OK answer is queued first because the copy below, which covers only columns 1-3,
            // is refused with message 482 and leaves the clipboard empty.
            app.Answer(App.Box(DialogResult.OK));
            app.Run(() => App.Call(g, "MoveTo", 2, 1, 2, 3));
            TableSteps.Menu(app, "mnuEditCopy");
            Assert.Equal(new[] { Common.GetResourceStr(482) }, app.Messages);
            Assert.Equal("", app.Run(() => Clipboard.GetText()));
            Assert.Empty(app.Unexpected);
            TableSteps.CloseTable(app);
        }

        [Fact]
        public void PasteChecksEachValueAndTheRightEdge()
        {
            app.Reset();
            FrmPosition f = TableSteps.NewTable(app, 3);
            C1FlexGrid g = Grid(f);
            // Three fields pasted at row 2 column 1 fill columns 1-3. 999 is out of range for
            // acceleration, so that single cell keeps 20 while 30 and 100 are stored.
            app.Run(() => { Clipboard.SetText("30\t999\t100"); g.Select(2, 1); });
            TableSteps.Menu(app, "mnuEditPaste");
            Assert.Equal(new object[] { "30", "20", "100" }, app.Run(() => new[] { g[2, 1], g[2, 2], g[2, 3] }));
            // Pos takes the axis index and then the step index. "100" has no sign prefix, so nWay
            // is 1 and nPulse is 100.
            Assert.Equal(new long[] { 30, 20, 1, 100 }, new long[] { TableSteps.Pos(0, 0).nVel, TableSteps.Pos(0, 0).nAcc, TableSteps.Pos(0, 0).nWay, TableSteps.Pos(0, 0).nPulse });
            Assert.True(f.DataEdit);

            app.Answer(App.Box(DialogResult.OK));
            // Three values pasted at column 14 would run past column 15, so the whole paste is
            // refused with message 393 and column 14 keeps "0".
            app.Run(() => { Clipboard.SetText("1\t2\t3"); g.Select(3, 14); });
            TableSteps.Menu(app, "mnuEditPaste");
            Assert.Equal(new[] { Common.GetResourceStr(393) }, app.Messages);
            Assert.Equal("0", app.Run(() => g[3, 14]));
            Assert.Empty(app.Unexpected);
            TableSteps.CloseTable(app);
        }

        [Fact]
        public void InsertRowPutsABlankStepAtTheSelection()
        {
            app.Reset();
            FrmPosition f = TableSteps.NewTable(app, 3);
            C1FlexGrid g = Grid(f);
            Comments(g, "a", "b", "c");
            // Row 3 is step 2, so the blank step goes in before "b".
            app.Run(() => g.Select(3, 1));
            TableSteps.Menu(app, "mnuEditInsertLine");
            Assert.Equal(4, f.PosNum);
            Assert.Equal(new[] { "a", "", "b", "c" }, Common.g_PosInfo.strComment.Take(4));
            // Column 0 is renumbered 1-4 for rows 2-5 after the insert, and "b" moves down to row
            // 4.
            Assert.Equal(new object[] { "1", "2", "3", "4" }, app.Run(() => Enumerable.Range(2, 4).Select(r => g[r, 0]).ToArray()));
            Assert.Equal("b", app.Run(() => g[4, 15]));
            Assert.True(f.DataEdit);
            Assert.Empty(app.Unexpected);
            TableSteps.CloseTable(app);
        }

        [Fact]
        public void DeleteRowRemovesTheSelectedStep()
        {
            app.Reset();
            FrmPosition f = TableSteps.NewTable(app, 3);
            C1FlexGrid g = Grid(f);
            Comments(g, "a", "b", "c");
            app.Run(() => g.Select(3, 1));
            TableSteps.Menu(app, "mnuEditLineDelete");
            Assert.Equal(2, f.PosNum);
            Assert.Equal(new[] { "a", "c" }, Common.g_PosInfo.strComment.Take(2));
            // Two header rows plus the two remaining steps.
            Assert.Equal(4, app.Run(() => g.Rows.Count));
            Assert.Equal("c", app.Run(() => g[3, 15]));
            Assert.Empty(app.Unexpected);
            TableSteps.CloseTable(app);
        }

        // ---- 3. Table editing ----

        [Fact]
        public void EditCellStoresTheValue()
        {
            app.Reset();
            FrmPosition f = TableSteps.NewTable(app, 2);
            C1FlexGrid g = Grid(f);
            // Column 6 is the position of axis 2 on step 2, stored below as Pos(1, 1).
            Assert.True(Type(g, 3, 6, "-2500"));
            Assert.Equal("-2500", app.Run(() => g[3, 6]));
            // A "-" prefix gives move method 3, and the pulse count keeps only the magnitude,
            // 2500.
            Assert.Equal(3, TableSteps.Pos(1, 1).nWay);
            Assert.Equal(2500, TableSteps.Pos(1, 1).nPulse);
            Assert.True(f.DataEdit);
            Assert.True(app.Run(() => app.Main.ctrlMainMenu.Enabled));
            TableSteps.CloseTable(app);
        }

        [Fact]
        public void InputGuidanceShowsTheRangeOfTheColumn()
        {
            app.Reset();
            FrmPosition f = TableSteps.NewTable(app, 2);
            C1FlexGrid g = Grid(f);
            Func<int, string> guide = n => Common.GetResourceStr(n);
            app.Run(() => g.Select(2, 4));
            // The guide is built from resource strings 50 and 51, the column's minimum and
            // maximum, and a unit string. Column 4 is axis 2 speed (1 to 75); column 9 is axis 3
            // position (0 to 13334, unit string 53).
            Assert.Equal(guide(50) + "1" + guide(51) + "75" + guide(3248), app.Run(() => app.Main.lblStatus.Text));
            app.Run(() => g.Select(2, 9));
            Assert.Equal(guide(50) + "0" + guide(51) + "13334" + guide(53), app.Run(() => app.Main.lblStatus.Text));
            long perMm = Common.GetMmToPulse((Common.DeviceData)Common.g_AxisDataList[2], 1);
            // The pulse label shows the axis number in angle brackets and the pulses per 1 mm from
            // GetMmToPulse for the third axis entry.
            Assert.Equal("<3>1mm= " + perMm + guide(6), app.Run(() => app.Main.lblPulsePerMm.Text));
            app.Run(() => g.Select(2, 15));
            // The comment column shows only resource string 58, with no range.
            Assert.Equal(guide(58), app.Run(() => app.Main.lblStatus.Text));
            TableSteps.CloseTable(app);
        }

        [Fact]
        public void DownOnTheLastRowAddsAStep()
        {
            app.Reset();
            FrmPosition f = TableSteps.NewTable(app, 3);
            C1FlexGrid g = Grid(f);
            // Row 4 is the last step of a 3-step table. Down there appends step 4 on row 5 with
            // the default values 50, 20, N.
            app.Run(() => { g.Select(4, 1); App.Call(g, "OnKeyDown", new KeyEventArgs(Keys.Down)); });
            Assert.Equal(4, f.PosNum);
            Assert.Equal(new object[] { "4", "50", "20", "N" }, app.Run(() => new[] { g[5, 0], g[5, 1], g[5, 2], g[5, 3] }));
            Assert.True(f.DataEdit);
            TableSteps.CloseTable(app);
        }

        [Fact]
        public void DeleteKeyClearsTheSelectedComments()
        {
            app.Reset();
            FrmPosition f = TableSteps.NewTable(app, 3);
            C1FlexGrid g = Grid(f);
            Comments(g, "a", "b", "c");
            // Both comment cells of rows 2-3 are selected before Delete, so both are cleared in
            // the grid and in strComment while row 4 keeps "c".
            app.Run(() => { App.Call(g, "MoveTo", 2, 15, 3, 15); App.Call(g, "OnKeyDown", new KeyEventArgs(Keys.Delete)); });
            Assert.Equal(new[] { "", "", "c" }, Common.g_PosInfo.strComment.Take(3));
            Assert.Equal(new object[] { "", "", "c" }, app.Run(() => new[] { g[2, 15], g[3, 15], g[4, 15] }));
            TableSteps.CloseTable(app);
        }

        [Fact]
        public void JumpSelectsTheNumberedRow()
        {
            app.Reset();
            FrmPosition f = TableSteps.NewTable(app, 5);
            C1FlexGrid g = Grid(f);
            NumericUpDown jump = App.Get<NumericUpDown>(f, "txtJump");
            // Step 4 is selected as grid row 5.
            app.Run(() => jump.Value = 4);
            app.Click(f, "btn_NoSearch");
            Assert.Equal(5, app.Run(() => g.Row));

            app.Answer(App.Box(DialogResult.OK));
            // The inner edit box's text is written, as typing would do, instead of setting Value.
            // 9 is past the 5 steps, so the jump shows message 2929.
            app.Run(() => jump.Controls.OfType<TextBox>().Single().Text = "9");
            app.Click(f, "btn_NoSearch");
            Assert.Equal(new[] { Common.GetResourceStr(2929) }, app.Messages);
            Assert.Empty(app.Unexpected);
            TableSteps.CloseTable(app);
        }

        [Fact]
        public void SearchFindsEachMatchingCommentInTurn()
        {
            app.Reset();
            FrmPosition f = TableSteps.NewTable(app, 3);
            C1FlexGrid g = Grid(f);
            Comments(g, "pick A", "place", "pick B");
            app.Run(() => App.Get<TextBox>(f, "txt_comSearch").Text = "pick");
            app.Click(f, "btn_ComSearch");
            // Each press goes on from the last match: "pick A" on row 2, then "pick B" on row 4,
            // then message 1331 when nothing is left.
            Assert.Equal(2, app.Run(() => g.Row));
            app.Click(f, "btn_ComSearch");
            Assert.Equal(4, app.Run(() => g.Row));
            app.Answer(App.Box(DialogResult.OK));
            app.Click(f, "btn_ComSearch");
            Assert.Equal(new[] { Common.GetResourceStr(1331) }, app.Messages);
            // A text found only in the header finds no row either, and the search goes on.
            string head = app.Run(() => (string)g[1, 15]);
            Assert.False(string.IsNullOrEmpty(head));
            app.Answer(App.Box(DialogResult.OK));
            app.Run(() => App.Get<TextBox>(f, "txt_comSearch").Text = head);
            app.Click(f, "btn_ComSearch");
            Assert.Equal(new[] { Common.GetResourceStr(1331), Common.GetResourceStr(1331) }, app.Messages);
            app.Run(() => App.Get<TextBox>(f, "txt_comSearch").Text = "pick");
            app.Click(f, "btn_ComSearch");
            // After a not-found message the search starts again from the top, so "pick" finds row
            // 2 again.
            Assert.Equal(2, app.Run(() => g.Row));
            Assert.Empty(app.Unexpected);
            TableSteps.CloseTable(app);
        }

        [Fact]
        public void HeaderDoubleClickRenamesTheAxis()
        {
            app.Reset();
            FrmPosition f = TableSteps.NewTable(app, 2);
            C1FlexGrid g = Grid(f);
            string param = null;
            // The dialog handler records strParam, types the new name and clicks OK, and that OK
            // is the dialog's queued result.
            app.Answer(App.Dialog<FrmAxisName>(DialogResult.OK, d =>
            {
                param = d.strParam;
                App.Get<TextBox>(d, "txtAxisName").Text = "Lift";
                App.Get<Button>(d, "btnOK").PerformClick();
            }));
            app.Run(() =>
            {
                // The mouse down puts the mouse on header cell (0, 5), which belongs to axis 2, so
                // the double-click opens the rename dialog for that axis.
                Mouse(g, "OnMouseDown", 0, 5);
                App.Call(g, "OnDoubleClick", EventArgs.Empty);
            });
            Assert.Equal("Axis2", param);
            Assert.Equal("Lift", Common.g_AxisNameList[1]);
            Assert.True(Common.D_AXISNAME_CHANGE);
            // The new name fills all three header cells of axis 2, columns 4-6.
            Assert.Equal(new object[] { "Lift", "Lift", "Lift" }, app.Run(() => new[] { g[0, 4], g[0, 5], g[0, 6] }));
            Assert.Empty(app.Unexpected);
            TableSteps.CloseTable(app);
            // Closing the table clears the axis-name change flag.
            Assert.False(Common.D_AXISNAME_CHANGE);
        }

        [Fact]
        public void HeaderClickHighlightsTheAxis()
        {
            app.Reset();
            FrmPosition f = TableSteps.NewTable(app, 2);
            C1FlexGrid g = Grid(f);
            app.Run(() =>
            {
                // The cell selected before the header click lets the test show that the click
                // moves the selection.
                g.Select(3, 9);
                Mouse(g, "OnMouseDown", 0, 5);
                Mouse(g, "OnMouseUp", 0, 5);
            });
            Assert.Equal(Color.LightSteelBlue, app.Run(() => g.GetCellStyle(0, 4).BackColor));
            Assert.Equal(Color.Gainsboro, app.Run(() => g.GetCellStyle(0, 5).BackColor));
            Assert.Equal(Color.Gainsboro, app.Run(() => g.GetCellStyle(0, 10).BackColor));
            // The click moves the selection to row 2 in the clicked column and clears the status
            // text.
            Assert.Equal(new[] { 2, 5 }, app.Run(() => new[] { g.Row, g.Col }));
            Assert.Equal("", app.Run(() => app.Main.lblStatus.Text));
            TableSteps.CloseTable(app);
        }

        // ---- 3b. Check table data ----

        [Fact]
        public void CheckOfAGoodTableSaysSo()
        {
            app.Reset();
            TableSteps.NewTable(app, 3);
            // Answers are used in order: first the step selection dialog, then the message box
            // with resource string 140.
            app.Answer(App.Dialog<FrmSelectPosNo3>(DialogResult.OK), App.Box(DialogResult.OK));
            TableSteps.Menu(app, "tb10_DataCheck");
            Assert.Equal(new[] { Common.GetResourceStr(140) }, app.Messages);
            Assert.Empty(app.Unexpected);
            Assert.True(app.Run(() => app.Main.ctrlMainMenu.Enabled));
            TableSteps.CloseTable(app);
        }

        // ---- 11. Window ----

        [Fact]
        public void SplitShowsAndHidesTheSecondGrid()
        {
            app.Reset();
            FrmPosition f = TableSteps.NewTable(app, 3);
            Control next = App.Get<Control>(f, "flgdData_Next");
            Control bar = App.Get<Control>(f, "DrugBar");
            // The menu toggles the second grid and its bar together. The third toggle leaves them
            // shown, so CloseTable has to uncheck the menu item.
            TableSteps.Menu(app, "mnuWindowDevide");
            Assert.True(app.Run(() => next.Visible && bar.Visible));
            TableSteps.Menu(app, "mnuWindowDevide");
            Assert.False(app.Run(() => next.Visible || bar.Visible));
            TableSteps.Menu(app, "mnuWindowDevide");
            TableSteps.CloseTable(app);
            Assert.False(app.Run(() => app.Main.mnuWindowDevide.Checked));
        }

        // ---- rules: value ranges ----

        [Fact]
        public void CellEditRefusesOutOfRangeValuesAndKeepsTheOldOne()
        {
            app.Reset();
            FrmPosition f = TableSteps.NewTable(app, 1);
            C1FlexGrid g = Grid(f);
            // column, typed text, accepted (speed max 75 on axis 1; pulses max 6667 on axis 1)
            object[][] cases =
            {
                new object[] { 1, "0", false }, new object[] { 1, "75", true }, new object[] { 1, "76", false }, new object[] { 1, "99999999999", false },
                new object[] { 2, "0", false }, new object[] { 2, "200", true }, new object[] { 2, "201", false },
                new object[] { 3, "6667", true }, new object[] { 3, "6668", false },
                new object[] { 13, "1", true }, new object[] { 13, "2", false },
                new object[] { 14, "99", true }, new object[] { 14, "100", false },
            };
            // For each case the old cell value is read first, so a refused value can be shown to
            // leave it unchanged.
            foreach (object[] c in cases)
            {
                int col = (int)c[0];
                object before = app.Run(() => g[2, col]);
                bool accepted = Type(g, 2, col, (string)c[1]);
                Assert.True((bool)c[2] == accepted, "column " + col + " value '" + c[1] + "'");
                Assert.Equal(accepted ? c[1] : before, app.Run(() => g[2, col]));
            }
            // After all cases the stored values are the last accepted ones for speed, acceleration
            // and position of axis 1, step 1.
            Assert.Equal(new long[] { 75, 200, 6667 }, new long[] { TableSteps.Pos(0, 0).nVel, TableSteps.Pos(0, 0).nAcc, TableSteps.Pos(0, 0).nPulse });
            // Columns 13 and 14 are stored in nH and nOut for the step.
            Assert.Equal(new[] { 1, 99 }, new[] { Common.g_PosInfo.nH[0], Common.g_PosInfo.nOut[0] });

            // The prefix of a position gives the move method: + 2, - 3, N 0, none 1.
            foreach (var w in new[] { Tuple.Create("+100", 2), Tuple.Create("-100", 3), Tuple.Create("N", 0), Tuple.Create("100", 1) })
            {
                // "N" stores move method 0.
                Assert.True(Type(g, 2, 3, w.Item1));
                Assert.Equal(w.Item2, TableSteps.Pos(0, 0).nWay);
            }
            app.Run(() => app.Main.DispMenu(true));
            TableSteps.CloseTable(app);
        }

        [Fact]
        public void PastedValueRangeCheck()
        {
            app.Reset();
            TableSteps.NewTable(app, 1);
            TableSteps.CloseTable(app);
            // CheckPosPos checks a column and a text against the global g_PosInfo without the
            // grid, so it still works after the table is closed. Column 11 is axis 4 acceleration,
            // with the same 200 limit.
            Func<int, string, bool> check = (col, text) => app.Main.CheckPosPos(Common.g_PosInfo, col, text);
            Assert.True(check(1, "75"));
            Assert.False(check(1, "76"));
            Assert.True(check(11, "200"));
            Assert.False(check(11, "201"));
            // A sign prefix is allowed, and the magnitude 6667 is within the limit.
            Assert.True(check(3, "-6667"));
            Assert.True(check(13, "1"));
            Assert.False(check(13, "2"));
            Assert.True(check(14, "99"));
            Assert.False(check(14, "100"));
            // Text that is not a number is refused.
            Assert.False(check(2, "abc"));
            int unit = Common.g_SystemInfo.nDispMmUnit;
            // nDispMmUnit 1 switches the check to millimetres. The finally block restores the old
            // unit so later tests in the shared app see the usual setting.
            Common.g_SystemInfo.nDispMmUnit = 1;
            try
            {
                // In mm the position limit is the stroke: 50 mm on axis 1.
                Assert.True(check(3, "50"));
                Assert.False(check(3, "50.5"));
            }
            finally
            {
                Common.g_SystemInfo.nDispMmUnit = unit;
            }
        }

        [Fact]
        public void CheckListsTheRowsOutOfRange()
        {
            app.Reset();
            TableSteps.NewTable(app, 3);
            // Step 2 (index 1) gets an axis 2 speed of 76, one over the limit. Step 3 gets OUT
            // 100, also one over.
            TableSteps.Pos(1, 1).nVel = 76;
            Common.g_PosInfo.nOut[2] = 100;
            ArrayList result = null;
            // The second handler copies the error list out of the result dialog before it closes.
            app.Answer(App.Dialog<FrmSelectPosNo3>(DialogResult.OK), App.Dialog<FrmCollationRst>(DialogResult.OK, d => result = App.Get<ArrayList>(d, "m_arrRslt")));
            TableSteps.Menu(app, "tb10_DataCheck");
            Assert.Empty(app.Unexpected);
            Common.PosErrorData[] ng = result.Cast<Common.PosErrorData>().ToArray();
            // nIdx is the step number, counted from 1.
            Assert.Equal(new[] { 2, 3 }, ng.Select(e => e.nIdx));
            // 3 flags per axis (speed, acc, position) for 4 axes, then H and OUT.
            Assert.Equal(new[] { 3 }, Failed(ng[0]));
            Assert.Equal(new[] { 13 }, Failed(ng[1]));

            // Axes beyond the enabled count are not checked.
            TableSteps.Pos(1, 1).nVel = 50;
            Common.g_PosInfo.nOut[2] = 0;
            TableSteps.Pos(3, 0).nAcc = 0;
            ArrayList list = new ArrayList();
            Assert.True(app.Main.CheckPos(0, 3, Common.g_PosInfo, 3, list));
            Assert.False(app.Main.CheckPos(0, 3, Common.g_PosInfo, 4, list));
            // Flag 10 is axis 4 acceleration, which is checked only when the axis count is 4.
            Assert.Equal(new[] { 10 }, Failed((Common.PosErrorData)list[0]));
            TableSteps.CloseTable(app);
        }

        // ---- helpers ----

        static C1FlexGrid Grid(FrmPosition f)
        {
            return App.Get<C1FlexGrid>(f, "flgdData");
        }

        static int[] Failed(Common.PosErrorData e)
        {
            // Returns the indexes of the false entries in Item_arrRslt. For example, flags of
            // true, false, true give [1].
            return Enumerable.Range(0, e.Item_arrRslt.Count).Where(i => !(bool)e.Item_arrRslt[i]).ToArray();
        }

        /// <summary>Types text into a cell through the grid's editor and leaves it; false = refused (then Esc).</summary>
        bool Type(C1FlexGrid g, int row, int col, string text)
        {
            return app.Run(() =>
            {
                g.Select(row, col);
                // StartEditing with an empty string opens the editor on the selected cell, and
                // each FeedKey call types one character into it.
                Assert.True((bool)App.Call(g, "StartEditing", ""), "the cell editor did not open");
                foreach (char ch in text)
                {
                    App.Call(g, "FeedKey", ch);
                }
                // FinishEditing returns false when the value is refused. CancelEditing then drops
                // the editor, so the old value stays and the next call starts outside edit mode.
                bool ok = (bool)App.Call(g, "FinishEditing");
                if (!ok)
                {
                    App.Call(g, "CancelEditing");
                }
                return ok;
            });
        }

        void Comments(C1FlexGrid g, params string[] texts)
        {
            app.Run(() =>
            {
                for (int i = 0; i < texts.Length; i++)
                {
                    // Comments for step i+1 go on row 2+i, column 15, and are written straight
                    // into the grid without the editor.
                    g[2 + i, 15] = texts[i];
                }
            });
        }

        /// <summary>Raises a left mouse event of the grid over a cell.</summary>
        static void Mouse(C1FlexGrid g, string what, int row, int col)
        {
            // The event is raised at the centre of the cell's rectangle, so the grid's hit test
            // falls on that cell.
            Rectangle rc = g.GetCellRect(row, col, false);
            App.Call(g, what, new MouseEventArgs(MouseButtons.Left, 1, rc.X + rc.Width / 2, rc.Y + rc.Height / 2, 0));
        }
    }
}
