/*
 * Tests position revision in FrmPosRev: a range of taught XY positions is moved by the shift from
 * base point 1 to its measured position and turned by the angle between the base line and the
 * measured line. One test opens the dialog from a taught table's btnPosRev and drives it from its
 * responder: it jogs the axes to find the actual base points, corrects, and checks the table and
 * controller rows against Corrected. The other tests show FrmPosRev without blocking, over data
 * built by Show, enter actual points with SetActual, and check the revised data, the grid, the
 * graphic and the refusal messages.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Xunit;

namespace XA_PB4.Tests
{
    [Collection("App")]
    public class PosRevJobTests
    {
        /// <summary>
        /// One shared App instance; the "App" collection keeps these tests from running in parallel
        /// with the others.
        /// </summary>
        readonly App app = App.Get();

        // X = axis 1, Y = axis 2 (both lead 6, PPR 800); axes 3 and 4 only need absolute rows.
        static readonly long[][] Rows =
        {
            new long[] { 1000, 1000, 300, 300 },
            new long[] { 2000, 1000, 300, 300 },
            new long[] { 2000, 2000, 300, 300 },
            new long[] { 1000, 2000, 300, 300 },
        };

        static T Ctl<T>(Form f, string name)
        {
            return App.Get<T>(f, name);
        }

        static void Press(Form f, string button)
        {
            Ctl<Button>(f, button).PerformClick();
        }

        /// <summary>Pulse feed with the mouse on one of FrmPosRev's jog buttons, then waits
        /// for the axes to stop (runs on the UI thread, inside the dialog's responder).</summary>
        void Feed(FrmPosRev f, string button)
        {
            // App.Call invokes the button's OnMouseDown with the left button, which starts the
            // pulse feed as a mouse press on the button would.
            App.Call(Ctl<Button>(f, button), "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Still();
        }

        void Still()
        {
            // Polls up to 200 times at 20 ms (about 4 s) and stops early once the axes report no
            // motion, so an axis that never stops shows as wrong positions rather than a hang.
            bool moving = true;
            for (int i = 0; i < 200 && moving; i++)
            {
                Thread.Sleep(20);
                app.Main.IsAxisMove(4, out moving);
            }
        }

        /// <summary>Pulses of a position held in mm, as the program converts them.</summary>
        static double Pulse(int axis, double mm)
        {
            Common.DeviceData d = (Common.DeviceData)Common.g_AxisDataList[axis];
            // For example, with lead 6 and PPR 800, 6 mm gives 800 pulses and 0.75 mm gives 100.
            return mm / d.nDevLead * d.nDevPPR;
        }

        /// <summary>Taught point p corrected by the offset base1 → actual1 and the turn of the
        /// base1→base2 line onto actual1→actual2, pivoting on base1.</summary>
        static double[] Corrected(double[] p, double[] b1, double[] b2, double[] a1, double[] a2)
        {
            // The turn is the angle of the measured line minus the angle of the taught line.
            double rad = Math.Atan2(a2[1] - a1[1], a2[0] - a1[0]) - Math.Atan2(b2[1] - b1[1], b2[0] - b1[0]);
            double x = p[0] - b1[0], y = p[1] - b1[1];
            // The point is moved relative to b1, rotated and moved onto a1. With b1 (1000,1000),
            // b2 (2000,1000), a1 (1100,1000) and a2 (2100,1100), rad is about 0.0997, so
            // (2000,2000) becomes about (1995.5, 2094.5).
            return new[] { a1[0] + x * Math.Cos(rad) - y * Math.Sin(rad), a1[1] + x * Math.Sin(rad) + y * Math.Cos(rad) };
        }

        static double[] P(long[] row)
        {
            // Only axes 1 and 2 take part in the correction.
            return new double[] { row[0], row[1] };
        }

        [Fact]
        public void PositionRevisionCorrectsRangeAndWritesIt()
        {
            app.Reset();
            app.Online();
            FrmPosition t = TeachTable.New(app, Rows);
            Exception failed = null;
            string[] act = new string[4];
            int points = 0, base1 = 0, base2 = 0;
            bool shown = false;
            try
            {
                TeachTable.Place(app, 500, 500);
                Func<Form, bool> drive = form =>
                {
                    FrmPosRev f = form as FrmPosRev;
                    if (f == null)
                    {
                        return false;
                    }
                    try
                    {
                        // Combo indexes are 0-based: X is axis 1 and Y is axis 2, the base points
                        // are positions 1 and 2, and the range is positions 2 to 4.
                        Ctl<ComboBox>(f, "cmbAxisX").SelectedIndex = 0;
                        Ctl<ComboBox>(f, "cmbAxisY").SelectedIndex = 1;
                        Ctl<ComboBox>(f, "cmbBasePosNo1").SelectedIndex = 0;
                        Ctl<ComboBox>(f, "cmbBasePosNo2").SelectedIndex = 1;
                        Ctl<ComboBox>(f, "cmbTargetPosFrom").SelectedIndex = 1;
                        Ctl<ComboBox>(f, "cmbTargetPosTo").SelectedIndex = 3;
                        Press(f, "btnTeachingHome");
                        // Base point 1 is found 100 pulses further in X.
                        Press(f, "btnTeachMove");
                        // Each jog press moves 100 pulses.
                        Ctl<RadioButton>(f, "rdoPulse100").Checked = true;
                        Feed(f, "cmdJOG_FwdX");
                        Press(f, "btnReadPos1");
                        // Base point 2 is found 100 pulses further in X and in Y.
                        Ctl<RadioButton>(f, "rdoBasePoint2").Checked = true;
                        Press(f, "btnTeachMove");
                        Feed(f, "cmdJOG_FwdX");
                        Feed(f, "cmdJOG_FwdY");
                        Press(f, "btnReadPos2");
                        // The measured base points are captured before correcting, for the
                        // assertion below.
                        act = new[] { Ctl<TextBox>(f, "txtActBase1X").Text, Ctl<TextBox>(f, "txtActBase1Y").Text, Ctl<TextBox>(f, "txtActBase2X").Text, Ctl<TextBox>(f, "txtActBase2Y").Text };
                        Press(f, "btnRevProc");
                        Press(f, "btnDispGraphic");
                        FrmScreen s = Ctl<FrmScreen>(f, "m_frmScreen");
                        shown = s.Visible;
                        points = s.arrPosPoint.Count;
                        base1 = s.BaseIdx1;
                        base2 = s.BaseIdx2;
                    }
                    catch (Exception e)
                    {
                        // The failure is kept and the dialog is still closed, so the click returns
                        // and the test can report the error afterwards.
                        failed = e;
                    }
                    Press(f, "btnClose");
                    return true;
                };
                // Responders run in order: a box, the range dialog, the revision dialog, and the
                // final Yes box.
                app.Answer(App.Box(DialogResult.OK), App.Dialog<FrmSelectPosNo3>(DialogResult.OK), drive, App.Box(DialogResult.Yes));
                app.Click(t, "btnPosRev");
                Assert.Null(failed);
                Assert.Empty(app.Unexpected);
                // Pending 0 shows that every queued responder was used.
                Assert.Equal(0, app.Pending);
                // Base point 1 moved 100 pulses in X; base point 2 moved 100 in X and in Y.
                Assert.Equal(new[] { "1100", "1000", "2100", "1100" }, act);
                Assert.True(shown);
                // Three points for positions 2 to 4. Base 1 (position 1) lies outside the range,
                // giving -1; base 2 is the range's first point, giving 0.
                Assert.Equal(3, points);
                Assert.Equal(-1, base1);
                Assert.Equal(0, base2);

                double[] a1 = { 1100, 1000 }, a2 = { 2100, 1100 };
                // Position 1 is outside the range and must be unchanged in the table and in the
                // controller, whose rows are 1-based.
                Assert.Equal(Rows[0], TeachTable.Row(t, 0));
                Assert.Equal(Rows[0], TeachTable.CtrlRow(app, 1));
                for (int r = 1; r < 4; r++)
                {
                    double[] want = Corrected(P(Rows[r]), P(Rows[0]), P(Rows[1]), a1, a2);
                    long[] row = TeachTable.Row(t, r), ctrl = TeachTable.CtrlRow(app, r + 1);
                    for (int a = 0; a < 2; a++)
                    {
                        // One pulse of tolerance allows for rounding; the controller must hold
                        // exactly what the table shows.
                        Assert.True(Math.Abs(row[a] - want[a]) <= 1, "row " + (r + 1) + " axis " + (a + 1) + ": " + row[a] + ", want " + want[a]);
                        Assert.Equal(row[a], ctrl[a]);
                    }
                    // Table grid data starts at row 2, and column 3 shows axis 1.
                    Assert.Equal(row[0].ToString(), app.Run(() => TeachTable.Grid(t)[2 + r, 3].ToString()));
                }
            }
            finally
            {
                TeachTable.Close(app, t);
            }
        }

        /// <summary>FrmPosRev shown on its own (not modal) over taught points given in pulses
        /// of axes 1 and 2, so that the message boxes of its checks can be answered.</summary>
        FrmPosRev Show(params long[][] rows)
        {
            Common.PositionInfo info = new Common.PositionInfo();
            for (int a = 0; a < 2; a++)
            {
                Common.PositionData[] d = new Common.PositionData[rows.Length];
                for (int r = 0; r < rows.Length; r++)
                {
                    d[r] = new Common.PositionData();
                    // dPosition is held in mm, so the pulse values are converted through the
                    // axis's device data.
                    d[r].dPosition = Common.GetPulseToMm((Common.DeviceData)Common.g_AxisDataList[a], rows[r][a]);
                }
                info.arrPosData.Add(d);
            }
            return app.Run(() =>
            {
                FrmPosRev f = new FrmPosRev(app.Main);
                f.EnableAxisNum = 2;
                f.PosInfo = info;
                f.PosNum = rows.Length;
                f.StartIdx = 0;
                // The pulse unit makes the grid and text boxes show pulses, which the assertions
                // compare as text.
                f.Unit = "pulse";
                f.Show();
                return f;
            });
        }

        void SetActual(FrmPosRev f, params long[] v)
        {
            string[] boxes = { "txtActBase1X", "txtActBase1Y", "txtActBase2X", "txtActBase2Y" };
            app.Run(() =>
            {
                for (int i = 0; i < 4; i++)
                {
                    // Fewer than four values leave the rest empty, which the empty-value check
                    // uses.
                    Ctl<TextBox>(f, boxes[i]).Text = i < v.Length ? v[i].ToString() : "";
                }
            });
        }

        [Fact]
        public void PickedAxesBasePointsAndRangeFeedGridAndGraphic()
        {
            app.Reset();
            app.Online();
            FrmPosRev f = Show(new long[] { 100, 200 }, new long[] { 300, 400 }, new long[] { 500, 600 }, new long[] { 700, 800 });
            try
            {
                app.Run(() =>
                {
                    // X and Y are swapped, so X shows axis 2; base 2 is position 3 and the range
                    // starts at position 2.
                    Ctl<ComboBox>(f, "cmbAxisX").SelectedIndex = 1;
                    Ctl<ComboBox>(f, "cmbAxisY").SelectedIndex = 0;
                    Ctl<ComboBox>(f, "cmbBasePosNo2").SelectedIndex = 2;
                    Ctl<ComboBox>(f, "cmbTargetPosFrom").SelectedIndex = 1;
                    Press(f, "btnDispGraphic");
                    // Selecting grid row 4 (position 3) sets the graphic's selected index.
                    Ctl<C1FlexGrid>(f, "flgdData").Select(4, 1);
                });
                C1FlexGrid g = Ctl<C1FlexGrid>(f, "flgdData");
                // Position 3's values (500, 600) appear as X = 600 and Y = 500.
                Assert.Equal(new[] { "3", "600", "500" }, app.Run(() => new[] { g[4, 0].ToString(), g[4, 1].ToString(), g[4, 2].ToString() }));
                Assert.Equal(new[] { "200", "100", "600", "500" }, app.Run(() => new[] { Ctl<TextBox>(f, "txtBasePosNo1X").Text, Ctl<TextBox>(f, "txtBasePosNo1Y").Text, Ctl<TextBox>(f, "txtBasePosNo2X").Text, Ctl<TextBox>(f, "txtBasePosNo2Y").Text }));
                FrmScreen s = Ctl<FrmScreen>(f, "m_frmScreen");
                Assert.True(app.Run(() => s.Visible));
                Assert.Equal(3, s.arrPosPoint.Count);
                PointF p = (PointF)s.arrPosPoint[0];
                // The first point is position 2 (300, 400), held in mm; with the axes swapped, X
                // is axis 2's 400 and Y is axis 1's 300.
                Assert.Equal(400, Pulse(1, p.X), 3);
                Assert.Equal(300, Pulse(0, p.Y), 3);
                // Base 1 is outside the range, base 2 (position 3) is the range's second point,
                // and the selected row is the same point.
                Assert.Equal(new[] { -1, 1, 1 }, new[] { s.BaseIdx1, s.BaseIdx2, s.SelectIdx });
                Assert.Empty(app.Unexpected);
            }
            finally
            {
                app.Run(() =>
                {
                    f.Close();
                    Common.g_Comm.PortClose();
                });
            }
        }

        [Theory]
        [InlineData(1050, 1020, 1980, 1390)]    // shifted and turned
        public void CorrectionShiftsAndTurnsTheRange(long a1x, long a1y, long a2x, long a2y)
        {
            app.Reset();
            app.Online();
            long[][] rows = { new long[] { 1000, 1000 }, new long[] { 2000, 1000 }, new long[] { 2000, 2000 }, new long[] { 1500, 3000 } };
            FrmPosRev f = Show(rows);
            try
            {
                SetActual(f, a1x, a1y, a2x, a2y);
                app.Run(() => Press(f, "btnRevProc"));
                Assert.Empty(app.Unexpected);
                // A successful correction marks the position data as edited.
                Assert.True(f.PosDataEdit);
                for (int r = 0; r < rows.Length; r++)
                {
                    double[] want = Corrected(P(rows[r]), P(rows[0]), P(rows[1]), new double[] { a1x, a1y }, new double[] { a2x, a2y });
                    for (int a = 0; a < 2; a++)
                    {
                        // RevPosData holds one ArrayList of RevPosition per axis, in mm; its
                        // values are converted to pulses for the comparison.
                        double got = Pulse(a, ((FrmPosRev.RevPosition)((ArrayList)f.RevPosData[a])[r]).fPosition);
                        Assert.True(Math.Abs(got - want[a]) < 0.5, "row " + (r + 1) + " axis " + (a + 1) + ": " + got + ", want " + want[a]);
                    }
                }
            }
            finally
            {
                app.Run(() =>
                {
                    f.Close();
                    Common.g_Comm.PortClose();
                });
            }
        }

        [Fact]
        public void CorrectionRefusesEmptyActualPositionsAndBadRange()
        {
            app.Reset();
            app.Online();
            FrmPosRev f = Show(new long[] { 100, 200 }, new long[] { 300, 400 }, new long[] { 500, 600 });
            try
            {
                // Only three values leave a measured box empty, which brings up Res(3230).
                SetActual(f, 100, 200, 300);
                app.Answer(App.Box(DialogResult.OK));
                app.Click(f, "btnRevProc");
                SetActual(f, 100, 200, 300, 400);
                // The range end is put before the start, which brings up Res(3232).
                app.Run(() => Ctl<ComboBox>(f, "cmbTargetPosTo").SelectedIndex = 0);
                app.Answer(App.Box(DialogResult.OK));
                app.Click(f, "btnRevProc");
                Assert.Equal(new[] { Common.GetResourceStr(3230), Common.GetResourceStr(3232) }, app.Messages.ToArray());
                Assert.Empty(app.Unexpected);
                // Neither refusal marks the data as edited.
                Assert.False(f.PosDataEdit);
            }
            finally
            {
                app.Run(() =>
                {
                    f.Close();
                    Common.g_Comm.PortClose();
                });
            }
        }

        [Fact]
        public void PositionRevisionRefusesOneRowAndRelativeRows()
        {
            app.Reset();
            app.Online();
            FrmPosition t = TeachTable.New(app, new long[][] { Rows[0] });
            try
            {
                // A table with a single row is refused with Res(3228).
                app.Answer(App.Box(DialogResult.OK));
                app.Click(t, "btnPosRev");
            }
            finally
            {
                TeachTable.Close(app, t);
            }
            // Two rows with no position values make the second case, refused with Res(3231).
            t = TeachTable.New(app, new long[2][]);
            try
            {
                TeachTable.Place(app);
                app.Answer(App.Box(DialogResult.OK));
                app.Click(t, "btnPosRev");
                Assert.Equal(new[] { Common.GetResourceStr(3228), Common.GetResourceStr(3231) }, app.Messages.ToArray());
                Assert.Empty(app.Unexpected);
                // The button stays enabled after both refusals.
                Assert.True(app.Run(() => t.btnPosRev.Enabled));
            }
            finally
            {
                TeachTable.Close(app, t);
            }
        }
    }
}
