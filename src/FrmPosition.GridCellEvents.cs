/*
 * Grid event handlers that keep the position table in flgdData highlighted, mirrored into
 * flgdData_Next and copied into m_arrPosInfo as the user edits it. When the current cell moves,
 * the cell being left gets a Normal style and the cell entered gets a Select style, each in its
 * red variant when its current style has a red ForeColor, so edited cells stay marked;
 * flgdData_Next always gets the matching _Next style for the same cell. When a value changes, its
 * text is copied to flgdData_Next, the cell is switched to a red style and the text is parsed into
 * the velocity, acceleration, position, H, Out or comment field of the matching entry. Key
 * filtering and IME mode limit what each column accepts, and starting an edit disables the
 * parent's menu and toolbars. The style, data and IME handlers touch only rows D_POS_DATA_ROW to
 * m_nPositionNum + 1 and columns 1 to 15, and the style and data handlers do nothing while
 * PosDataSwap is true.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace XA_PB4
{
    public partial class FrmPosition : Form
    {
        /// <summary>
        /// Restyles the cell being left and the cell being entered before the grid moves its
        /// cursor. Only the first column (c1) of each range is looked at. The new cell is handled
        /// inside the old-cell test, so moving into the data area from a header or other cell
        /// outside it leaves the entered cell's style unchanged.
        /// </summary>
        void flgdData_BeforeRowColChange(System.Object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            C1.Win.C1FlexGrid.CellRange oOldRng = e.OldRange;
            C1.Win.C1FlexGrid.CellRange oNewRng = e.NewRange;
            // Text -> Red Back
            if (this.PosDataSwap == false)
            {
                // The last data row is m_nPositionNum + 2 - 1. Only r1 and c1 are tested, so a
                // range that starts inside the data area is processed even if it reaches outside
                // it.
                if (oOldRng.r1 >= D_POS_DATA_ROW && oOldRng.r1 <= m_nPositionNum + 2 - 1 && oOldRng.c1 >= 1 && oOldRng.c1 <= 15)
                {
                    int     r1  = oOldRng.r1;
                    int     r2  = oOldRng.r2;
                    // A selection dragged upward can have r1 above r2, for example r1 7 and r2 4.
                    // Swapping makes the loop run 4 to 7 instead of skipping every row.
                    if (r1 > r2)
                    {
                        var tmp = r1;
                        r1 = r2;
                        r2 = tmp;
                    }
                    for (int i = r1; i <= r2; ++i)
                    {
                        // Only column c1 of each row is restyled. Other columns of a multi-column
                        // range keep whatever style they had.
                        CellStyle style = this.flgdData.GetCellStyle(i, oOldRng.c1);
                        // A cell with no style of its own is left alone, and the loop moves on to
                        // the next row.
                        if (style == null)
                        {
                            continue;
                        }
                        // A red ForeColor marks a cell as edited, so it drops back to the Normal
                        // red variant; any other cell gets the plain Normal variant.
                        if (style.ForeColor == Color.Red)
                        {
                            if (oOldRng.c1 == 15)
                            {
                                // Column 15 holds the comment and uses its own comment styles.
                                flgdData.SetCellStyle(i, oOldRng.c1, flgdData.Styles["NormalCommentRedCell"]);
                                flgdData_Next.SetCellStyle(i, oOldRng.c1, flgdData_Next.Styles["NormalCommentRedCell_Next"]);
                            }
                            else if (oOldRng.c1 == 1 || oOldRng.c1 == 2 || oOldRng.c1 == 3 ||
                                     oOldRng.c1 == 7 || oOldRng.c1 == 8 || oOldRng.c1 == 9)
                            {
                                // Columns 1 to 3 and 7 to 9 use the Color styles. Columns 4 to 6
                                // and 10 to 12 fall through to the plain styles below, which
                                // alternates the look of the axis column groups.
                                flgdData.SetCellStyle(i, oOldRng.c1, flgdData.Styles["NormalRedColorCell"]);
                                flgdData_Next.SetCellStyle(i, oOldRng.c1, flgdData_Next.Styles["NormalRedColorCell_Next"]);
                            }
                            else if (oOldRng.c1 == 13 || oOldRng.c1 == 14)
                            {
                                // The look of columns 13 and 14 depends on the parity of nAxisNum.
                                // For example, 2 axes gives the Color style and 3 axes gives the
                                // plain style.
                                if (Common.g_SystemInfo.nAxisNum % 2 == 0)
                                {
                                    flgdData.SetCellStyle(i, oOldRng.c1, flgdData.Styles["NormalRedColorCell"]);
                                    flgdData_Next.SetCellStyle(i, oOldRng.c1, flgdData_Next.Styles["NormalRedColorCell_Next"]);
                                }
                                else
                                {
                                    flgdData.SetCellStyle(i, oOldRng.c1, flgdData.Styles["NormalRedCell"]);
                                    flgdData_Next.SetCellStyle(i, oOldRng.c1, flgdData_Next.Styles["NormalRedCell_Next"]);
                                }
                            }
                            else
                            {
                                // Reached by columns 4 to 6 and 10 to 12.
                                flgdData.SetCellStyle(i, oOldRng.c1, flgdData.Styles["NormalRedCell"]);
                                flgdData_Next.SetCellStyle(i, oOldRng.c1, flgdData_Next.Styles["NormalRedCell_Next"]);
                            }
                        }
                        else
                        {
                            // Same column grouping as the red branch above, using the non-red
                            // Normal styles.
                            if (oOldRng.c1 == 15)
                            {
                                flgdData.SetCellStyle(i, oOldRng.c1, flgdData.Styles["NormalCommentCell"]);
                                flgdData_Next.SetCellStyle(i, oOldRng.c1, flgdData_Next.Styles["NormalCommentCell_Next"]);
                            }
                            else if (oOldRng.c1 == 1 || oOldRng.c1 == 2 || oOldRng.c1 == 3 ||
                                     oOldRng.c1 == 7 || oOldRng.c1 == 8 || oOldRng.c1 == 9)
                            {
                                flgdData.SetCellStyle(i, oOldRng.c1, flgdData.Styles["NormalColorCell"]);
                                flgdData_Next.SetCellStyle(i, oOldRng.c1, flgdData_Next.Styles["NormalColorCell_Next"]);
                            }
                            else if (oOldRng.c1 == 13 || oOldRng.c1 == 14)
                            {
                                if (Common.g_SystemInfo.nAxisNum % 2 == 0)
                                {
                                    flgdData.SetCellStyle(i, oOldRng.c1, flgdData.Styles["NormalColorCell"]);
                                    flgdData_Next.SetCellStyle(i, oOldRng.c1, flgdData_Next.Styles["NormalColorCell_Next"]);
                                }
                                else
                                {
                                    flgdData.SetCellStyle(i, oOldRng.c1, flgdData.Styles["NormalCell"]);
                                    flgdData_Next.SetCellStyle(i, oOldRng.c1, flgdData_Next.Styles["NormalCell_Next"]);
                                }
                            }
                            else
                            {
                                flgdData.SetCellStyle(i, oOldRng.c1, flgdData.Styles["NormalCell"]);
                                flgdData_Next.SetCellStyle(i, oOldRng.c1, flgdData_Next.Styles["NormalCell_Next"]);
                            }
                        }
                    }

                    // Red Back -> Text
                    if (oNewRng.r1 >= D_POS_DATA_ROW && oNewRng.r1 <= m_nPositionNum + 2 - 1 && oNewRng.c1 >= 3 && oNewRng.c1 <= 15)
                    {
                        // The entered cell qualifies only for columns 3 to 15, so entering column
                        // 1 or 2 never gives it a Select style.
                        C1.Win.C1FlexGrid.CellStyle style   = this.flgdData.GetCellStyle(oNewRng.r1 ,oNewRng.c1);
                        if (style == null)
                        {
                            // A missing style ends the whole handler. The old cell has already
                            // been restyled by this point.
                            return;
                        }
                        if (style.ForeColor == Color.Red)
                        {
                            // The entered cell gets the Select variant for its column group: red
                            // when the cell already carries a red ForeColor, plain otherwise.
                            if (oNewRng.c1 == 15)
                            {
                                flgdData.SetCellStyle(oNewRng.r1, oNewRng.c1, flgdData.Styles["SelectCommentRedCell"]);
                                flgdData_Next.SetCellStyle(oNewRng.r1, oNewRng.c1, flgdData_Next.Styles["SelectCommentRedCell_Next"]);
                            }
                            else if (oNewRng.c1 == 1 || oNewRng.c1 == 2 || oNewRng.c1 == 3 ||
                                     oNewRng.c1 == 7 || oNewRng.c1 == 8 || oNewRng.c1 == 9)
                            {
                                flgdData.SetCellStyle(oNewRng.r1, oNewRng.c1, flgdData.Styles["SelectRedColorCell"]);
                                flgdData_Next.SetCellStyle(oNewRng.r1, oNewRng.c1, flgdData_Next.Styles["SelectRedColorCell_Next"]);
                            }
                            else if (oNewRng.c1 == 13 || oNewRng.c1 == 14)
                            {
                                if (Common.g_SystemInfo.nAxisNum % 2 == 0)
                                {
                                    flgdData.SetCellStyle(oNewRng.r1, oNewRng.c1, flgdData.Styles["SelectRedCell"]);
                                    flgdData_Next.SetCellStyle(oNewRng.r1, oNewRng.c1, flgdData_Next.Styles["SelectRedCell_Next"]);
                                }
                                else
                                {
                                    flgdData.SetCellStyle(oNewRng.r1, oNewRng.c1, flgdData.Styles["SelectRedColorCell"]);
                                    flgdData_Next.SetCellStyle(oNewRng.r1, oNewRng.c1, flgdData_Next.Styles["SelectRedColorCell_Next"]);
                                }
                            }
                            else
                            {
                                flgdData.SetCellStyle(oNewRng.r1, oNewRng.c1, flgdData.Styles["SelectRedCell"]);
                                flgdData_Next.SetCellStyle(oNewRng.r1, oNewRng.c1, flgdData_Next.Styles["SelectRedCell_Next"]);
                            }
                        }
                        else
                        {
                            if (oNewRng.c1 == 15)
                            {
                                flgdData.SetCellStyle(oNewRng.r1, oNewRng.c1, flgdData.Styles["SelectCommentCell"]);
                                flgdData_Next.SetCellStyle(oNewRng.r1, oNewRng.c1, flgdData_Next.Styles["SelectCommentCell_Next"]);
                            }
                            else if (oNewRng.c1 == 1 || oNewRng.c1 == 2 || oNewRng.c1 == 3 ||
                                     oNewRng.c1 == 7 || oNewRng.c1 == 8 || oNewRng.c1 == 9)
                            {
                                flgdData.SetCellStyle(oNewRng.r1, oNewRng.c1, flgdData.Styles["SelectColorCell"]);
                                flgdData_Next.SetCellStyle(oNewRng.r1, oNewRng.c1, flgdData_Next.Styles["SelectColorCell_Next"]);
                            }
                            else if (oNewRng.c1 == 13 || oNewRng.c1 == 14)
                            {
                                if (Common.g_SystemInfo.nAxisNum % 2 == 0)
                                {
                                    flgdData.SetCellStyle(oNewRng.r1, oNewRng.c1, flgdData.Styles["SelectColorCell"]);
                                    flgdData_Next.SetCellStyle(oNewRng.r1, oNewRng.c1, flgdData_Next.Styles["SelectColorCell_Next"]);
                                }
                                else
                                {
                                    flgdData.SetCellStyle(oNewRng.r1, oNewRng.c1, flgdData.Styles["SelectCell"]);
                                    flgdData_Next.SetCellStyle(oNewRng.r1, oNewRng.c1, flgdData_Next.Styles["SelectCell_Next"]);
                                }
                            }
                            else
                            {
                                flgdData.SetCellStyle(oNewRng.r1, oNewRng.c1, flgdData.Styles["SelectCell"]);
                                flgdData_Next.SetCellStyle(oNewRng.r1, oNewRng.c1, flgdData_Next.Styles["SelectCell_Next"]);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stores an edited cell: mirrors its text into flgdData_Next, marks it red and parses the
        /// value into m_arrPosInfo for the entry shown on that row.
        /// </summary>
        void flgdData_CellChanged(System.Object sender, RowColEventArgs e)
        {
            // Each axis owns three consecutive columns, so column 8 gives axis 2. Columns 13 to 15
            // fall to 0, but their cases below do not use nAxisIdx.
            int     nAxisIdx;
            if (1 <= e.Col && e.Col <= 3)
            {
                nAxisIdx    = 0;
            }
            else if (4 <= e.Col && e.Col <= 6)
            {
                nAxisIdx    = 1;
            }
            else if (7 <= e.Col && e.Col <= 9)
            {
                nAxisIdx    = 2;
            }
            else if (10 <= e.Col && e.Col <= 12)
            {
                nAxisIdx    = 3;
            }
            else
            {
                nAxisIdx    = 0;
            }

            // Show Text
            if (this.PosDataSwap == false)
            {
                if (e.Row >= D_POS_DATA_ROW && e.Row <= m_nPositionNum + 2 - 1 && e.Col >= 1 && e.Col <= 15)
                {
                    // DataEdit is set before the style check, so an edit counts even when the cell
                    // has no style and the handler returns early.
                    DataEdit    = true;
                    CellStyle style = flgdData.GetCellStyle(e.Row, e.Col);
                    if (style == null)
                    {
                        return;
                    }
                    // Text -> Red Back
                    flgdData_Next[e.Row, e.Col] = flgdData[e.Row, e.Col];
                    // The text has already been mirrored into flgdData_Next. Style names not
                    // listed, including the red variants themselves, are left as they are, so a
                    // second edit of a red cell changes nothing.
                    switch (style.Name)
                    {
                    case "SelectCell":
                        flgdData.SetCellStyle(e.Row, e.Col, flgdData.Styles["SelectRedCell"]);
                        flgdData_Next.SetCellStyle(e.Row, e.Col, flgdData_Next.Styles["SelectRedCell_Next"]);
                        break;
                    case "NormalCell":
                        flgdData.SetCellStyle(e.Row, e.Col, flgdData.Styles["NormalRedCell"]);
                        flgdData_Next.SetCellStyle(e.Row, e.Col, flgdData_Next.Styles["NormalRedCell_Next"]);
                        break;
                    case "NormalColorCell":
                        flgdData.SetCellStyle(e.Row, e.Col, flgdData.Styles["NormalRedColorCell"]);
                        flgdData_Next.SetCellStyle(e.Row, e.Col, flgdData_Next.Styles["NormalRedColorCell_Next"]);
                        break;
                    case "SelectColorCell":
                        flgdData.SetCellStyle(e.Row, e.Col, flgdData.Styles["SelectRedColorCell"]);
                        flgdData_Next.SetCellStyle(e.Row, e.Col, flgdData_Next.Styles["SelectRedColorCell_Next"]);
                        break;
                    case "SelectCommentCell":
                        flgdData.SetCellStyle(e.Row, e.Col, flgdData.Styles["SelectCommentRedCell"]);
                        flgdData_Next.SetCellStyle(e.Row, e.Col, flgdData_Next.Styles["SelectCommentRedCell_Next"]);
                        break;
                    case "NormalCommentCell":
                        flgdData.SetCellStyle(e.Row, e.Col, flgdData.Styles["NormalCommentRedCell"]);
                        flgdData_Next.SetCellStyle(e.Row, e.Col, flgdData_Next.Styles["NormalCommentRedCell_Next"]);
                        break;
                    }

                    // A grid row maps to entry m_nStartIdx + e.Row - D_POS_DATA_ROW. For example,
                    // with m_nStartIdx 20, row D_POS_DATA_ROW + 3 writes entry 23. When a TryParse
                    // call fails, it writes 0 into its out field.
                    switch (e.Col)
                    {
                    case 1:
                    case 4:
                    case 7:
                    case 10:
                        {
                            // Columns 1, 4, 7 and 10 hold the velocity of the axis selected by
                            // nAxisIdx.
                            Common.PositionData[] pdata = (Common.PositionData[])m_arrPosInfo.arrPosData[nAxisIdx];

                            int.TryParse(flgdData[e.Row, e.Col].ToString(), out pdata[m_nStartIdx + e.Row - D_POS_DATA_ROW].nVel);
                        }
                        break;
                    case 2:
                    case 5:
                    case 8:
                    case 11:
                        {
                            // Columns 2, 5, 8 and 11 hold the acceleration of that axis.
                            Common.PositionData[] pdata = (Common.PositionData[])m_arrPosInfo.arrPosData[nAxisIdx];

                            int.TryParse(flgdData[e.Row, e.Col].ToString(), out pdata[m_nStartIdx + e.Row - D_POS_DATA_ROW].nAcc);
                        }
                        break;
                    case 3:
                    case 6:
                    case 9:
                    case 12:
                        {
                            Common.PositionData[] pdata = (Common.PositionData[])m_arrPosInfo.arrPosData[nAxisIdx];

                            // With nDispMmUnit 1 the typed value is a distance, and the pulse
                            // count is derived from it. Otherwise the pulse count is typed, and
                            // the distance is derived.
                            if (Common.g_SystemInfo.nDispMmUnit == 1)
                            {
                                double.TryParse(flgdData[e.Row, e.Col].ToString(), out pdata[m_nStartIdx + e.Row - D_POS_DATA_ROW].dPosition);
                                // This reads the flgdData_Next copy made above, so it parses the
                                // same text, and its result is the one kept.
                                double.TryParse(flgdData_Next[e.Row, e.Col].ToString(), out pdata[m_nStartIdx + e.Row - D_POS_DATA_ROW].dPosition);
                                // The sign is dropped here and recorded as nWay below. For
                                // example, "-12.5" stores 12.5 with nWay 3, and "N" fails to parse
                                // and stores 0 with nWay 0.
                                pdata[m_nStartIdx + e.Row - D_POS_DATA_ROW].dPosition = Math.Abs(pdata[m_nStartIdx + e.Row - D_POS_DATA_ROW].dPosition);
                                // The pulse count is computed with the device data of the same
                                // axis from g_AxisDataList.
                                pdata[m_nStartIdx + e.Row - D_POS_DATA_ROW].nPulse = Common.GetMmToPulse((Common.DeviceData)Common.g_AxisDataList[nAxisIdx], pdata[m_nStartIdx + e.Row - D_POS_DATA_ROW].dPosition);
                            }
                            else
                            {
                                // In pulse mode the decimal point is refused at key entry, so the
                                // text is a whole number, possibly with a sign or "N".
                                long.TryParse(flgdData[e.Row, e.Col].ToString(), out pdata[m_nStartIdx + e.Row - D_POS_DATA_ROW].nPulse);
                                pdata[m_nStartIdx + e.Row - D_POS_DATA_ROW].nPulse = Math.Abs(pdata[m_nStartIdx + e.Row - D_POS_DATA_ROW].nPulse);
                                // The distance is recomputed from the unsigned pulse count,
                                // keeping both fields consistent.
                                pdata[m_nStartIdx + e.Row - D_POS_DATA_ROW].dPosition = Common.GetPulseToMm((Common.DeviceData)Common.g_AxisDataList[nAxisIdx], pdata[m_nStartIdx + e.Row - D_POS_DATA_ROW].nPulse);
                            }

                            // The '+' test runs before the '-' test. Any text with a '+' gives 2,
                            // any other text with a '-' gives 3, exactly "N" or "n" gives 0, and
                            // everything else, including a plain number, gives 1.
                            if (flgdData[e.Row, e.Col].ToString().IndexOf('+') >= 0)
                            {
                                pdata[m_nStartIdx + e.Row - D_POS_DATA_ROW].nWay = 2;
                            }
                            else if (flgdData[e.Row, e.Col].ToString().IndexOf('-') >= 0)
                            {
                                pdata[m_nStartIdx + e.Row - D_POS_DATA_ROW].nWay = 3;
                            }
                            else if (string.Equals(flgdData[e.Row, e.Col].ToString(), "N", StringComparison.OrdinalIgnoreCase))
                            {
                                pdata[m_nStartIdx + e.Row - D_POS_DATA_ROW].nWay = 0;
                            }
                            else
                            {
                                pdata[m_nStartIdx + e.Row - D_POS_DATA_ROW].nWay = 1;
                            }
                        }
                        break;
                    case 13:
                        {
                            // Columns 13 and 14 write nH and nOut arrays indexed by entry only, so
                            // one value per entry is shared by all axes.
                            int.TryParse(flgdData[e.Row, e.Col].ToString(), out m_arrPosInfo.nH[m_nStartIdx + e.Row - D_POS_DATA_ROW]);
                        }
                        break;
                    case 14:
                        {
                            int.TryParse(flgdData[e.Row, e.Col].ToString(), out m_arrPosInfo.nOut[m_nStartIdx + e.Row - D_POS_DATA_ROW]);
                        }
                        break;
                    case 15:
                        {
                            // The comment is stored as typed. KeyPressEdit caps typing in this
                            // column at 20 characters.
                            m_arrPosInfo.strComment[m_nStartIdx + e.Row - D_POS_DATA_ROW] = flgdData[e.Row, e.Col].ToString();
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Turns the input method on for the comment column and off for the numeric columns of the
        /// data area. Outside that area the grid keeps its current ImeMode.
        /// </summary>
        void flgdData_EnterCell(object sender, System.EventArgs e)
        {
            if (flgdData.Row >= D_POS_DATA_ROW && flgdData.Row <= m_nPositionNum + 2 - 1 && flgdData.Col >= 1 && flgdData.Col <= 15)
            {
                if (flgdData.Col == 15)
                {
                    flgdData.ImeMode = ImeMode.On;
                }
                else
                {
                    flgdData.ImeMode = ImeMode.Off;
                }
            }
            return;
        }
        /// <summary>
        /// Filters keystrokes while a cell is being edited. Every key starts out rejected, and each
        /// column re-allows only its own characters, so a column outside 1 to 15 accepts nothing
        /// but backspace.
        /// </summary>
        void flgdData_KeyPressEdit(object sender, KeyPressEditEventArgs e)
        {
            int     nKey;

            nKey    = e.KeyChar;
            e.Handled = true;
            switch(e.Col)
            {
            case 3:
            case 6:
            case 9:
            case 12:
                {
                    // Character codes 48 to 57 are the digits 0 to 9.
                    if (48 <= nKey && nKey <= 57)
                    {
                        e.Handled   = false;
                    }
                    // Code 46 is the decimal point. It is allowed only when values are entered in
                    // mm, because a pulse count is a whole number.
                    if (Common.g_SystemInfo.nDispMmUnit == 1 && nKey == 46)
                    {
                        e.Handled   = false;
                    }

                    // N
                    if (nKey == 78 || e.KeyChar == 'n')
                    {
                        e.Handled   = false;
                    }

                    // Move Dir
                    if (e.KeyChar == '+' || e.KeyChar == '-')
                    {
                        e.Handled   = false;
                    }
                }
                break;
            case 1:
            case 2:
            case 4:
            case 5:
            case 7:
            case 8:
            case 10:
            case 11:
            case 13:
            case 14:
                {
                    if (48 <= nKey && nKey <= 57)
                    {
                        e.Handled   = false;
                    }
                }
                break;
            case 15:
                {
                    // The comment column accepts any character, within the length cap below.
                    e.Handled   = false;
                }
                break;
            }
            // Backspace
            if (8 == nKey)
            {
                e.Handled   = false;
            }

            if (flgdData.Col == 15)
            {
                // This check uses the grid's current column rather than e.Col. Once the editor
                // holds 20 characters, every key except backspace is rejected, overriding what the
                // column switch allowed.
                if (flgdData.Editor.Text.Length > 19 && e.KeyChar != 8)   //8 key
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Disables the parent's main menu, main toolbar and sub toolbar when a cell edit starts,
        /// so they cannot be used while the edit is in progress.
        /// </summary>
        void flgdData_StartEdit(object sender, RowColEventArgs e)
        {
            m_pParent.ctrlMainMenu.Enabled    = false;
            m_pParent.ctrlMainToolBar.Enabled = false;
            m_pParent.ctrlSubToolBar.Enabled  = false;
        }
    }
}
