/*
 * Pastes tab-separated clipboard text into one of two position grids, starting at that grid's
 * current cell, one clipboard line per grid row and one tab field per column. bClickFlex picks the
 * target: flgdData when it is false, flgdData_Next when it is true. Each field is written by
 * column rule. Column 15 takes plain text. Numeric fields are first passed with m_arrPosInfo to
 * the parent form's CheckPosPos, and a rejected field is skipped. Accepted values keep their text
 * in columns 3, 6, 9 and 12 and are floored to whole numbers elsewhere, while N becomes 0 in
 * columns 13 and 14. DataEdit is set as soon as a line is taken.
 */
namespace XA_PB4
{
    using C1.Win.C1FlexGrid;
    using System;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class FrmPosition : Form
    {
        /// <summary>
        /// Reads the clipboard once and walks its lines into the grid chosen by bClickFlex; the two
        /// blocks below do the same walk for flgdData and flgdData_Next, differing in how column 15
        /// and N are handled. A multi-field line that would run past column 15 stops the paste with
        /// a message, and rows already written before it stay in the grid.
        /// </summary>
        public void PosDataPaste()
        {
            // Clipboard.GetText returns an empty string when the clipboard holds no text, which
            // then splits into one empty line; that line changes only a column 15 cell.
            string strTmp = Clipboard.GetText();
            // nRetVal only receives int.TryParse output; the parsed number is never used, because
            // the original field text is what gets written.
            int nRetVal = 0;
            string[] strChk = new string[] { "\r\n", "\r", "\n" };
            // Trailing line breaks are trimmed so that text ending in a newline does not give an
            // extra empty line, and all three newline forms are split, e.g. "1\t2\r\n3\t4\r\n"
            // becomes the lines "1\t2" and "3\t4". Empty lines in the middle are kept and still
            // take up a grid row.
            strTmp = strTmp.TrimEnd(new char[] { '\r', '\n' });
            string[] strRow = strTmp.Split(strChk, StringSplitOptions.None);
            // bClickFlex false: the paste goes into flgdData, anchored at its current Row and Col.
            if (!this.bClickFlex)
            {
                int row = 0;
                while ((row < strRow.Length) && ((this.flgdData.Row + row) < this.flgdData.Rows.Count))
                {
                    // Fields are split on tabs only; a line with no tab gives a single field and
                    // takes the single-cell path further down.
                    string[] strCol = strRow[row].Split(new char[] { '\t' });
                    if (strCol.Length > 1)
                    {
                        // The whole line must fit within column 15. The last target column is Col
                        // + fields − 1, so 3 fields pasted at column 14 give 16. DispMessage then
                        // shows message 0x189 and the method returns, so no later line is pasted
                        // either.
                        if (15 < (this.flgdData.Col + (strCol.Length - 1)))
                        {
                            Common.DispMessage(0x189);
                            return;
                        }
                        // DataEdit is raised before any cell of the line is written, even if every
                        // field is later rejected or ignored.
                        this.DataEdit = true;
                        int col = 0;
                        // col is the field offset from the current column; the 0x10 bound keeps
                        // writes at or below column 15, which the check above already ensures for
                        // this line.
                        while ((col < strCol.Length) && ((this.flgdData.Col + col) < 0x10))
                        {
                            // Column 15 takes any text up to 20 characters; a longer field is
                            // skipped silently while the line's other fields are still pasted.
                            if ((this.flgdData.Col + col) == 15)
                            {
                                if (strCol[col].Length <= 20)
                                {
                                    // Each write clears the cell and then stores the text; every
                                    // write in this method uses the same pair of assignments.
                                    this.flgdData[this.flgdData.Row + row, this.flgdData.Col + col] = "";
                                    this.flgdData[this.flgdData.Row + row, this.flgdData.Col + col] = strCol[col];
                                }
                            }
                            else if (int.TryParse(strCol[col].ToString(), out nRetVal))
                            {
                                // A field that parses as an int is written only when CheckPosPos
                                // accepts it for this absolute grid column; a rejected field
                                // leaves the cell unchanged and shows no message.
                                if (this.m_pParent.CheckPosPos(this.m_arrPosInfo, this.flgdData.Col + col, strCol[col]))
                                {
                                    if (strCol[col].Contains("."))
                                    {
                                        if ((((this.flgdData.Col + col) != 3) && ((this.flgdData.Col + col) != 6)) && (((this.flgdData.Col + col) != 9) && ((this.flgdData.Col + col) != 12)))
                                        {
                                            strCol[col] = Math.Floor(double.Parse(strCol[col])).ToString();
                                            this.flgdData[this.flgdData.Row + row, this.flgdData.Col + col] = "";
                                            this.flgdData[this.flgdData.Row + row, this.flgdData.Col + col] = strCol[col];
                                        }
                                        else
                                        {
                                            this.flgdData[this.flgdData.Row + row, this.flgdData.Col + col] = "";
                                            this.flgdData[this.flgdData.Row + row, this.flgdData.Col + col] = strCol[col];
                                        }
                                    }
                                    else
                                    {
                                        this.flgdData[this.flgdData.Row + row, this.flgdData.Col + col] = "";
                                        this.flgdData[this.flgdData.Row + row, this.flgdData.Col + col] = strCol[col];
                                    }
                                }
                            }
                            else if (strCol[col].Contains(".") || (strCol[col].Contains("-") || (strCol[col] == "N")))
                            {
                                // A field of exactly N is handled by column: columns 3, 6, 9 and
                                // 12 store N as it is, and columns 13 and 14 store 0.
                                if (strCol[col] == "N")
                                {
                                    if ((((this.flgdData.Col + col) != 3) && ((this.flgdData.Col + col) != 6)) && (((this.flgdData.Col + col) != 9) && ((this.flgdData.Col + col) != 12)))
                                    {
                                        if (((this.flgdData.Col + col) == 13) || ((this.flgdData.Col + col) == 14))
                                        {
                                            strCol[col] = "0";
                                            this.flgdData[this.flgdData.Row + row, this.flgdData.Col + col] = "";
                                            this.flgdData[this.flgdData.Row + row, this.flgdData.Col + col] = strCol[col];
                                        }
                                        else if ((this.flgdData.Col + col) == 15)
                                        {
                                            this.flgdData[this.flgdData.Row + row, this.flgdData.Col + col] = "";
                                            this.flgdData[this.flgdData.Row + row, this.flgdData.Col + col] = strCol[col];
                                        }
                                    }
                                    else
                                    {
                                        this.flgdData[this.flgdData.Row + row, this.flgdData.Col + col] = "";
                                        this.flgdData[this.flgdData.Row + row, this.flgdData.Col + col] = strCol[col];
                                    }
                                }
                                // Text with a decimal point or minus sign goes through
                                // CheckPosPos. When it is accepted, columns outside 3, 6, 9 and 12
                                // get Math.Floor of the value, so 12.7 becomes 12 and -3.5 becomes
                                // -4 with its sign kept, while those four columns store the text
                                // unchanged.
                                if (this.m_pParent.CheckPosPos(this.m_arrPosInfo, this.flgdData.Col + col, strCol[col]))
                                {
                                    if ((((this.flgdData.Col + col) != 3) && ((this.flgdData.Col + col) != 6)) && (((this.flgdData.Col + col) != 9) && ((this.flgdData.Col + col) != 12)))
                                    {
                                        strCol[col] = Math.Floor(double.Parse(strCol[col])).ToString();
                                        this.flgdData[this.flgdData.Row + row, this.flgdData.Col + col] = "";
                                        this.flgdData[this.flgdData.Row + row, this.flgdData.Col + col] = strCol[col];
                                    }
                                    else
                                    {
                                        this.flgdData[this.flgdData.Row + row, this.flgdData.Col + col] = "";
                                        this.flgdData[this.flgdData.Row + row, this.flgdData.Col + col] = strCol[col];
                                    }
                                }
                            }
                            else if ((this.flgdData.Col + col) == 15)
                            {
                                this.flgdData[this.flgdData.Row + row, this.flgdData.Col + col] = "";
                                this.flgdData[this.flgdData.Row + row, this.flgdData.Col + col] = strCol[col];
                            }
                            col++;
                        }
                        row++;
                        // The row has already been advanced, so continue skips the single-field
                        // handling and the row++ at the loop's end.
                        continue;
                    }
                    // Split always returns at least one element, so this branch covers every line
                    // without a tab, including an empty line.
                    if (strCol.Length == 1)
                    {
                        this.DataEdit = true;
                        // In column 15 the line is treated as text of up to 20 characters and
                        // bypasses the numeric rules; longer text is dropped, but the row still
                        // advances.
                        if (this.flgdData.Col == 15)
                        {
                            if (strCol[0].Length <= 20)
                            {
                                this.flgdData[this.flgdData.Row + row, this.flgdData.Col] = "";
                                this.flgdData[this.flgdData.Row + row, this.flgdData.Col] = strCol[0];
                            }
                            row++;
                            continue;
                        }
                        // A whole number is written as typed once CheckPosPos accepts it, keeping
                        // any minus sign, e.g. -7 stays -7.
                        if (int.TryParse(strCol[0].ToString(), out nRetVal))
                        {
                            if (this.m_pParent.CheckPosPos(this.m_arrPosInfo, this.flgdData.Col, strCol[0]))
                            {
                                if (strCol[0].Contains("."))
                                {
                                    if (((this.flgdData.Col != 3) && (this.flgdData.Col != 6)) && ((this.flgdData.Col != 9) && (this.flgdData.Col != 12)))
                                    {
                                        strCol[0] = Math.Floor(double.Parse(strCol[0])).ToString();
                                        this.flgdData[this.flgdData.Row + row, this.flgdData.Col] = "";
                                        this.flgdData[this.flgdData.Row + row, this.flgdData.Col] = strCol[0];
                                    }
                                    else
                                    {
                                        this.flgdData[this.flgdData.Row + row, this.flgdData.Col] = "";
                                        this.flgdData[this.flgdData.Row + row, this.flgdData.Col] = strCol[0];
                                    }
                                }
                                else
                                {
                                    this.flgdData[this.flgdData.Row + row, this.flgdData.Col] = "";
                                    this.flgdData[this.flgdData.Row + row, this.flgdData.Col] = strCol[0];
                                }
                            }
                        }
                        else if (strCol[0].Contains(".") || (strCol[0].Contains("-") || (strCol[0] == "N")))
                        {
                            // A single N becomes 0 in columns 13 and 14 and is stored as N in
                            // columns 3, 6, 9 and 12; other columns ignore it and are not passed
                            // to CheckPosPos.
                            if (strCol[0] == "N")
                            {
                                if (((this.flgdData.Col != 3) && (this.flgdData.Col != 6)) && ((this.flgdData.Col != 9) && (this.flgdData.Col != 12)))
                                {
                                    if ((this.flgdData.Col == 13) || (this.flgdData.Col == 14))
                                    {
                                        strCol[0] = "0";
                                        this.flgdData[this.flgdData.Row + row, this.flgdData.Col] = "";
                                        this.flgdData[this.flgdData.Row + row, this.flgdData.Col] = strCol[0];
                                    }
                                    else if (this.flgdData.Col == 15)
                                    {
                                        this.flgdData[this.flgdData.Row + row, this.flgdData.Col] = "";
                                        this.flgdData[this.flgdData.Row + row, this.flgdData.Col] = strCol[0];
                                    }
                                }
                                else
                                {
                                    this.flgdData[this.flgdData.Row + row, this.flgdData.Col] = "";
                                    this.flgdData[this.flgdData.Row + row, this.flgdData.Col] = strCol[0];
                                }
                            }
                            else if (this.m_pParent.CheckPosPos(this.m_arrPosInfo, this.flgdData.Col, strCol[0]))
                            {
                                if (((this.flgdData.Col != 3) && (this.flgdData.Col != 6)) && ((this.flgdData.Col != 9) && (this.flgdData.Col != 12)))
                                {
                                    if (strCol[0].Contains("."))
                                    {
                                        strCol[0] = Math.Floor(double.Parse(strCol[0])).ToString();
                                    }
                                    if (strCol[0].Contains("-"))
                                    {
                                        // Every '-' is removed, not only a leading one, so
                                        // accepted text such as 1-2 is stored as 12.
                                        strCol[0] = strCol[0].Replace("-", "");
                                    }
                                    this.flgdData[this.flgdData.Row + row, this.flgdData.Col] = "";
                                    this.flgdData[this.flgdData.Row + row, this.flgdData.Col] = strCol[0];
                                }
                                else
                                {
                                    this.flgdData[this.flgdData.Row + row, this.flgdData.Col] = "";
                                    this.flgdData[this.flgdData.Row + row, this.flgdData.Col] = strCol[0];
                                }
                            }
                        }
                        else if (this.flgdData.Col == 15)
                        {
                            this.flgdData[this.flgdData.Row + row, this.flgdData.Col] = "";
                            this.flgdData[this.flgdData.Row + row, this.flgdData.Col] = strCol[0];
                        }
                    }
                    // Moves to the next line after the single-field path; a field that CheckPosPos
                    // rejected still uses up its grid row.
                    row++;
                }
            }
            // Same walk over flgdData_Next; bClickFlex is tested again here rather than through an
            // else.
            if (this.bClickFlex)
            {
                int row = 0;
                // Rows and columns are offsets from flgdData_Next's current cell, and lines past
                // its last row are dropped.
                while ((row < strRow.Length) && ((this.flgdData_Next.Row + row) < this.flgdData_Next.Rows.Count))
                {
                    string[] strCol = strRow[row].Split(new char[] { '\t' });
                    if (strCol.Length > 1)
                    {
                        // Same column 15 limit as for flgdData: message 0x189 and an early return,
                        // keeping rows already written.
                        if (15 < (this.flgdData_Next.Col + (strCol.Length - 1)))
                        {
                            Common.DispMessage(0x189);
                            return;
                        }
                        this.DataEdit = true;
                        int col = 0;
                        while ((col < strCol.Length) && ((this.flgdData_Next.Col + col) < 0x10))
                        {
                            // On this grid the multi-field path has no separate column 15 branch.
                            // A field there follows the same int, N and '.'/'-' rules as other
                            // columns, and plain text reaches it through the last branch below.
                            if (int.TryParse(strCol[col].ToString(), out nRetVal))
                            {
                                if (this.m_pParent.CheckPosPos(this.m_arrPosInfo, this.flgdData_Next.Col + col, strCol[col]))
                                {
                                    if (strCol[col].Contains("."))
                                    {
                                        if ((((this.flgdData_Next.Col + col) != 3) && ((this.flgdData_Next.Col + col) != 6)) && (((this.flgdData_Next.Col + col) != 9) && ((this.flgdData_Next.Col + col) != 12)))
                                        {
                                            strCol[col] = Math.Floor(double.Parse(strCol[col])).ToString();
                                            this.flgdData_Next[this.flgdData_Next.Row + row, this.flgdData_Next.Col + col] = "";
                                            this.flgdData_Next[this.flgdData_Next.Row + row, this.flgdData_Next.Col + col] = strCol[col];
                                        }
                                        else
                                        {
                                            this.flgdData_Next[this.flgdData_Next.Row + row, this.flgdData_Next.Col + col] = "";
                                            this.flgdData_Next[this.flgdData_Next.Row + row, this.flgdData_Next.Col + col] = strCol[col];
                                        }
                                    }
                                    else
                                    {
                                        this.flgdData_Next[this.flgdData_Next.Row + row, this.flgdData_Next.Col + col] = "";
                                        this.flgdData_Next[this.flgdData_Next.Row + row, this.flgdData_Next.Col + col] = strCol[col];
                                    }
                                }
                            }
                            else if (strCol[col].Contains(".") || (strCol[col].Contains("-") || (strCol[col] == "N")))
                            {
                                // N handling: 0 in columns 13 and 14, N kept in columns 3, 6, 9
                                // and 12, and N stored as it is in column 15.
                                if (strCol[col] == "N")
                                {
                                    if ((((this.flgdData_Next.Col + col) != 3) && ((this.flgdData_Next.Col + col) != 6)) && (((this.flgdData_Next.Col + col) != 9) && ((this.flgdData_Next.Col + col) != 12)))
                                    {
                                        if (((this.flgdData_Next.Col + col) == 13) || ((this.flgdData_Next.Col + col) == 14))
                                        {
                                            strCol[col] = "0";
                                            this.flgdData_Next[this.flgdData_Next.Row + row, this.flgdData_Next.Col + col] = "";
                                            this.flgdData_Next[this.flgdData_Next.Row + row, this.flgdData_Next.Col + col] = strCol[col];
                                        }
                                        else if ((this.flgdData_Next.Col + col) == 15)
                                        {
                                            this.flgdData_Next[this.flgdData_Next.Row + row, this.flgdData_Next.Col + col] = "";
                                            this.flgdData_Next[this.flgdData_Next.Row + row, this.flgdData_Next.Col + col] = strCol[col];
                                        }
                                    }
                                    else
                                    {
                                        this.flgdData_Next[this.flgdData_Next.Row + row, this.flgdData_Next.Col + col] = "";
                                        this.flgdData_Next[this.flgdData_Next.Row + row, this.flgdData_Next.Col + col] = strCol[col];
                                    }
                                }
                                else if (this.m_pParent.CheckPosPos(this.m_arrPosInfo, this.flgdData_Next.Col + col, strCol[col]))
                                {
                                    // Only text other than N reaches this check. Accepted values
                                    // are floored outside columns 3, 6, 9 and 12 and keep their
                                    // minus sign, e.g. -2.5 becomes -3.
                                    if ((((this.flgdData_Next.Col + col) != 3) && ((this.flgdData_Next.Col + col) != 6)) && (((this.flgdData_Next.Col + col) != 9) && ((this.flgdData_Next.Col + col) != 12)))
                                    {
                                        strCol[col] = Math.Floor(double.Parse(strCol[col])).ToString();
                                        this.flgdData_Next[this.flgdData_Next.Row + row, this.flgdData_Next.Col + col] = "";
                                        this.flgdData_Next[this.flgdData_Next.Row + row, this.flgdData_Next.Col + col] = strCol[col];
                                    }
                                    else
                                    {
                                        this.flgdData_Next[this.flgdData_Next.Row + row, this.flgdData_Next.Col + col] = "";
                                        this.flgdData_Next[this.flgdData_Next.Row + row, this.flgdData_Next.Col + col] = strCol[col];
                                    }
                                }
                            }
                            else if ((this.flgdData_Next.Col + col) == 15)
                            {
                                // Text that is not an int and has no '.', '-' or N is stored only
                                // in column 15, with no length limit on this path; other columns
                                // ignore it.
                                this.flgdData_Next[this.flgdData_Next.Row + row, this.flgdData_Next.Col + col] = "";
                                this.flgdData_Next[this.flgdData_Next.Row + row, this.flgdData_Next.Col + col] = strCol[col];
                            }
                            col++;
                        }
                        row++;
                        continue;
                    }
                    // Single-field lines on flgdData_Next follow the flgdData rules, and column 15
                    // is again limited to 20 characters.
                    if (strCol.Length == 1)
                    {
                        this.DataEdit = true;
                        if (this.flgdData_Next.Col == 15)
                        {
                            if (strCol[0].Length <= 20)
                            {
                                this.flgdData_Next[this.flgdData_Next.Row + row, this.flgdData_Next.Col] = "";
                                this.flgdData_Next[this.flgdData_Next.Row + row, this.flgdData_Next.Col] = strCol[0];
                            }
                            row++;
                            continue;
                        }
                        if (int.TryParse(strCol[0].ToString(), out nRetVal))
                        {
                            // Integer text is written as typed once CheckPosPos accepts it for the
                            // current column.
                            if (this.m_pParent.CheckPosPos(this.m_arrPosInfo, this.flgdData_Next.Col, strCol[0]))
                            {
                                if (strCol[0].Contains("."))
                                {
                                    if (((this.flgdData_Next.Col != 3) && (this.flgdData_Next.Col != 6)) && ((this.flgdData_Next.Col != 9) && (this.flgdData_Next.Col != 12)))
                                    {
                                        strCol[0] = Math.Floor(double.Parse(strCol[0])).ToString();
                                        this.flgdData_Next[this.flgdData_Next.Row + row, this.flgdData_Next.Col] = "";
                                        this.flgdData_Next[this.flgdData_Next.Row + row, this.flgdData_Next.Col] = strCol[0];
                                    }
                                    else
                                    {
                                        this.flgdData_Next[this.flgdData_Next.Row + row, this.flgdData_Next.Col] = "";
                                        this.flgdData_Next[this.flgdData_Next.Row + row, this.flgdData_Next.Col] = strCol[0];
                                    }
                                }
                                else
                                {
                                    this.flgdData_Next[this.flgdData_Next.Row + row, this.flgdData_Next.Col] = "";
                                    this.flgdData_Next[this.flgdData_Next.Row + row, this.flgdData_Next.Col] = strCol[0];
                                }
                            }
                        }
                        else if (strCol[0].Contains(".") || (strCol[0].Contains("-") || (strCol[0] == "N")))
                        {
                            // A single N is stored as 0 in the listed columns and as N in columns
                            // 3, 6, 9 and 12; any other column ignores it.
                            if (strCol[0] == "N")
                            {
                                if (((this.flgdData_Next.Col != 3) && (this.flgdData_Next.Col != 6)) && ((this.flgdData_Next.Col != 9) && (this.flgdData_Next.Col != 12)))
                                {
                                    if (((this.flgdData_Next.Col == 13) || (this.flgdData_Next.Col == 14)) || (this.flgdData_Next.Col == 15))
                                    {
                                        strCol[0] = "0";
                                        this.flgdData_Next[this.flgdData_Next.Row + row, this.flgdData_Next.Col] = "";
                                        this.flgdData_Next[this.flgdData_Next.Row + row, this.flgdData_Next.Col] = strCol[0];
                                    }
                                }
                                else
                                {
                                    this.flgdData_Next[this.flgdData_Next.Row + row, this.flgdData_Next.Col] = "";
                                    this.flgdData_Next[this.flgdData_Next.Row + row, this.flgdData_Next.Col] = strCol[0];
                                }
                            }
                            else if (this.m_pParent.CheckPosPos(this.m_arrPosInfo, this.flgdData_Next.Col, strCol[0]))
                            {
                                // Accepted non-integer text outside columns 3, 6, 9 and 12 is
                                // floored and stripped of every '-', so -0.5 becomes -1 and then
                                // 1; in those four columns it is written unchanged.
                                if (((this.flgdData_Next.Col != 3) && (this.flgdData_Next.Col != 6)) && ((this.flgdData_Next.Col != 9) && (this.flgdData_Next.Col != 12)))
                                {
                                    if (strCol[0].Contains("."))
                                    {
                                        strCol[0] = Math.Floor(double.Parse(strCol[0])).ToString();
                                    }
                                    if (strCol[0].Contains("-"))
                                    {
                                        strCol[0] = strCol[0].Replace("-", "");
                                    }
                                    this.flgdData_Next[this.flgdData_Next.Row + row, this.flgdData_Next.Col] = "";
                                    this.flgdData_Next[this.flgdData_Next.Row + row, this.flgdData_Next.Col] = strCol[0];
                                }
                                else
                                {
                                    this.flgdData_Next[this.flgdData_Next.Row + row, this.flgdData_Next.Col] = "";
                                    this.flgdData_Next[this.flgdData_Next.Row + row, this.flgdData_Next.Col] = strCol[0];
                                }
                            }
                        }
                        else if (this.flgdData_Next.Col == 15)
                        {
                            this.flgdData_Next[this.flgdData_Next.Row + row, this.flgdData_Next.Col] = "";
                            this.flgdData_Next[this.flgdData_Next.Row + row, this.flgdData_Next.Col] = strCol[0];
                        }
                    }
                    // Moves to the next clipboard line; the loop ends at the last line or at the
                    // grid's last row, whichever comes first.
                    row++;
                }
            }
        }
    }
}
