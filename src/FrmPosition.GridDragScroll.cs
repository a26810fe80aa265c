/*
 * Handles mouse, keyboard, drag-and-drop and resize events for the position form's two grids,
 * flgdData and flgdData_Next. A left-button release on flgdData's header row greys header columns
 * 1 to 12, highlights the first column of the three-column group that was clicked, and records
 * this in bClickHead. Other left-button releases only reset the header. On flgdData_Next, Click
 * sets bClickFlex, which the Delete/Backspace handler reads to decide whether to clear a multi-row
 * span in column 15; copy, paste and row-append keys are handled there too. Before the current
 * cell moves, the old cell's style is restored and the new cell gets a selected style in both
 * grids at once, with flgdData_Next's style as the source.
 */
using System;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Microsoft.VisualBasic;

namespace XA_PB4
{
	public partial class FrmPosition : System.Windows.Forms.Form
	{
		/// <summary>
		/// The header logic below uses MouseRow and MouseCol, the cell under the pointer at release
		/// time, not the current selection.
		/// </summary>
		private void flgdData_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// リモートモード中の両クリックでカーソルが押さえされるため、このルーチンが走ることで解除する。
			Cursor.Clip = System.Drawing.Rectangle.Empty;

			// A header click moves the current cell to row 2 of the same column and blanks three
			// status labels on the parent form.
			if (flgdData.MouseRow == 0 )
			{
				flgdData.Row = 2;
				flgdData.Col = flgdData.MouseCol;
				flgdData.Select(2, flgdData.MouseCol);
				
				m_pParent.lblStatus.Text = "";
				m_pParent.lblPulsePerMm.Text = "";
				m_pParent.lblMmPerPulse.Text = "";
			}

			// val is the clicked column; every left-button branch below first paints header
			// columns 1 to 12 with the Gainsboro style.
			int val = flgdData.MouseCol;
			if (e.Button == MouseButtons.Left )
			{
				if (flgdData.MouseRow == 0)
				{
					flgdData.SelectionMode = SelectionModeEnum.Cell;
					flgdData.Select();
					// ヘッダー行の親セル選択時の処理
					if (val >= 1 && val <= 12)
					{
						// Columns 1 to 12 form four groups of three (1-3, 4-6, 7-9, 10-12); the
						// whole strip is greyed first so only one group head stays highlighted.
						flgdData.Styles.Add("CustomStyle2");
						flgdData.Styles["CustomStyle2"].BackColor = System.Drawing.Color.Gainsboro;
						CellRange cellrangeHead1;
						cellrangeHead1 = flgdData.GetCellRange(0, val);
						for (int i = 1; i <= 12; i++)
						{
							cellrangeHead1 = flgdData.GetCellRange(0, i);
							cellrangeHead1.Style = flgdData.Styles["CustomStyle2"];
						}
						
						flgdData.Styles.Add("CustomStyle");
						flgdData.Styles["CustomStyle"].BackColor = System.Drawing.Color.LightSteelBlue;
						flgdData.Styles["CustomStyle"].Font = new System.Drawing.Font("MS UI Gothic", 11, System.Drawing.FontStyle.Bold);

						CellRange cellrangeHead2;
						// Maps the clicked column to its group's first column, e.g. a click on 5
						// or 6 highlights column 4. A click on a first column (1, 4, 7 or 10) also
						// moves the selection to row 2 of the next column, so clicking 7 leaves
						// cell (2, 8) selected, replacing the Select(2, 7) made above.
						switch(val)
						{
							case 2:
							case 3:
								cellrangeHead2 = flgdData.GetCellRange(0, 1); 
								break;
							case 5:
							case 6:
								cellrangeHead2 = flgdData.GetCellRange(0, 4);
								break;
							case 8:
							case 9:
								cellrangeHead2 = flgdData.GetCellRange(0, 7);
								break;
							case 11:
							case 12:
								cellrangeHead2 = flgdData.GetCellRange(0, 10);
								break;
							case 1:
								flgdData.Select(2, 2);
								cellrangeHead2 = flgdData.GetCellRange(0, 1);
								break;
							case 4:
								flgdData.Select(2, 5);
								cellrangeHead2 = flgdData.GetCellRange(0, 4);
								break;
							case 7:
								flgdData.Select(2, 8);
								cellrangeHead2 = flgdData.GetCellRange(0, 7);
								break;
							case 10:
								flgdData.Select(2, 11);
								cellrangeHead2 = flgdData.GetCellRange(0, 10);
								break;
							default:
								cellrangeHead2 = flgdData.GetCellRange(0, val); 
								break;
						}
						cellrangeHead2.Style = flgdData.Styles["CustomStyle"];

						// bClickHead ends true only after a header click in columns 1 to 12; every
						// other left-button release sets it false.
						bClickHead = true;
					}
					else    // ヘッダー行の子セル選択時の処理
					{
						// A header click outside columns 1 to 12, such as column 0, only greys the
						// header and leaves no group highlighted.
						flgdData.Styles.Add("CustomStyle2");
						flgdData.Styles["CustomStyle2"].BackColor = System.Drawing.Color.Gainsboro;
						CellRange cellrangeHead1;
						cellrangeHead1 = flgdData.GetCellRange(0, val);
						for (int i = 1; i <= 12; i++)
						{
							cellrangeHead1 = flgdData.GetCellRange(0, i);
							cellrangeHead1.Style = flgdData.Styles["CustomStyle2"];
						}

						bClickHead = false;
					}
				}
				else
				{
					// A left-button release on any non-header row likewise clears the header
					// highlight.
					flgdData.Styles.Add("CustomStyle2");
					flgdData.Styles["CustomStyle2"].BackColor = System.Drawing.Color.Gainsboro;
					CellRange cellrangeHead1;
					cellrangeHead1 = flgdData.GetCellRange(0, val);
					for (int i = 1; i <= 12; i++)
					{
						cellrangeHead1 = flgdData.GetCellRange(0, i);
						cellrangeHead1.Style = flgdData.Styles["CustomStyle2"];
					}

					bClickHead = false;
				}
			}
		}

		/// <summary>
		/// Drops on the grid and on the form go to the same parent handler, so both behave alike.
		/// </summary>
		private void flgdData_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// フォームのDrag & Drop 動作
			m_pParent.FrmMain_DragDrop(sender, e);
		}

		private void FrmPosition_DragDrop(object sender, DragEventArgs e)
		{
			// フォームのDrag & Drop 動作
			m_pParent.FrmMain_DragDrop(sender, e);
		}


		/// <summary>
		/// Drag-enter on the grid is likewise passed to the parent form's handler.
		/// </summary>
		private void flgdData_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// フォームのDrag & Enter 動作
			m_pParent.FrmMain_DragEnter(sender, e);
		}

		private void flgdData_SizeChanged(object sender, EventArgs e)
		{
			// Keeps numericUpDown1 in step with the grid height in pixels; NumericUpDown throws
			// ArgumentOutOfRangeException if that height falls outside its Minimum..Maximum.
			numericUpDown1.Value = flgdData.Size.Height;
		}

		private void flgdData_Next_Click(object sender, EventArgs e)
		{
			// Nothing in this handler resets the flag; once set, Delete/Backspace uses the
			// Row..RowSel span instead of a single cell.
			bClickFlex = true;
		}

		private void flgdData_Next_BeforeScroll(object sender, RangeEventArgs e)
		{
		}

		private void flgdData_DataBindingComplete(object sender, EventArgs e)
		{
		}

		private void flgdData_Next_AfterScroll(object sender, RangeEventArgs e)
		{
		}

		private void flgdData_Next_DataSourceChanged(object sender, EventArgs e)
		{
		}

		private void flgdData_DataSourceChanged(object sender, EventArgs e)
		{
		}


		private void flgdData_Next_KeyDown(object sender, KeyEventArgs e)
		{
			// The KeyData test matches Ctrl+C with no other modifier, while the KeyCode tests
			// below match their key whatever modifiers are held.
			if (e.KeyData == (Keys.C | Keys.Control ))
			{
				// The clipboard is cleared before the length check, so copying an empty selection
				// leaves it empty rather than keeping older contents.
				Clipboard.Clear();
				// 選択したセルをコピーする処理
				if( flgdData_Next.Clip.Length > 0){
					Clipboard.SetText(flgdData_Next.Clip);
				}
			}
			else 
			if (e.KeyData == (Keys.V | Keys.Control ))
			{
				// クリップボードのテキストをペーストする処理
				PosDataPaste();
			}

			// Down on the last row while editing is enabled appends a row via AddRow; this check
			// runs independently of the copy/paste branch.
			if (e.KeyCode == Keys.Down)
			{
				// Down 押下時の処理
				if (m_bEnableEdit && flgdData_Next.Row == flgdData_Next.Rows.Count - 1)
				{
					AddRow();
				}
			}

			//削除処理
			if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
			{
				// Without a prior click, row1 and row2 stay 0, row3 is 0 and the loop touches only
				// the current row.
				int row1 = 0, row2 = 0, row3 = 0;
				if (bClickFlex == true)
				{
					row1 = flgdData_Next.Row;
					row2 = flgdData_Next.RowSel;
				}
				// row3 counts the extra rows in the selection: Row 5 and RowSel 3 give 2, so three
				// rows are visited.
				row3 = Math.Abs(row2 - row1);

				for (int a = 0; a < row3 + 1; a++)
				{
					// DataEdit is true only around each single cell write.
					DataEdit = true;
					// Only column 15 is cleared; Delete in any other column changes nothing.
					if (flgdData_Next.Col == 15)
					{
						// Clearing counts up from the smaller row: with Row 5 and RowSel 3 it
						// blanks rows 3, 4 and 5 via RowSel + a; otherwise it counts up from Row.
						if (row1 > row2)
						{
							flgdData_Next[flgdData_Next.RowSel + a, flgdData_Next.Col] = "";
						}
						else
						{
							flgdData_Next[flgdData_Next.Row + a, flgdData_Next.Col] = "";
						}
					}
					DataEdit = false;
				}
			}

		}

		private void flgdData_Next_BeforeRowColChange(object sender, RangeEventArgs e)
		{

			// While PosDataSwap is set, cell moves change no styles.
			if (!PosDataSwap)
			{
				// 位置データ変更の際の、前行の色付け戻しと、変更行の色変え

				if (D_POS_DATA_ROW <= e.OldRange.r1 && e.OldRange.r1 <= m_nPositionNum + 1 && 1 <= e.OldRange.c1 && e.OldRange.c1 <= 15)
				// 古い行の選択色を戻す処理
				{
					// Only the old range's first column c1 is restored, but in every row from r1
					// to r2, swapped first if the range was selected upward.
					int rowTop = e.OldRange.r1;
					int rowBottom = e.OldRange.r2;
					if (rowTop > rowBottom)
					{
						int rowTemp = rowTop;
						rowTop = rowBottom;
						rowBottom = rowTemp;
					}

					for (int row = rowTop; row <= rowBottom; row++)
					{
						// The style is read from flgdData_Next and the matching named style is
						// written to both grids, so both need those styles and the same row and
						// column layout.
						CellStyle cellStyle = flgdData_Next.GetCellStyle(row, e.OldRange.c1);
						// A cell without its own style (null) is left as it is for that row.
						if (cellStyle != null)
						{
							// Red-foreground cells get the red variant of the column's normal
							// style: 15 comment, 1-3 and 7-9 colour, 13-14 colour only for an even
							// axis count, others plain.
							if (cellStyle.ForeColor == System.Drawing.Color.Red)
							{
								if (e.OldRange.c1 == 15)
								{
									flgdData.SetCellStyle(row, e.OldRange.c1, flgdData.Styles["NormalCommentRedCell"]);
									flgdData_Next.SetCellStyle(row, e.OldRange.c1, flgdData_Next.Styles["NormalCommentRedCell_Next"]);
								}
								else if (e.OldRange.c1 == 1 || e.OldRange.c1 == 2 || e.OldRange.c1 == 3 || e.OldRange.c1 == 7 || e.OldRange.c1 == 8 || e.OldRange.c1 == 9)
								{
									flgdData.SetCellStyle(row, e.OldRange.c1, flgdData.Styles["NormalRedColorCell"]);
									flgdData_Next.SetCellStyle(row, e.OldRange.c1, flgdData_Next.Styles["NormalRedColorCell_Next"]);
								}
								else if (e.OldRange.c1 == 13 || e.OldRange.c1 == 14)
								{
									// For columns 13 and 14, an even nAxisNum such as 4 picks the
									// colour style and an odd one such as 3 the plain style.
									if (Common.g_SystemInfo.nAxisNum % 2 == 0)
									{
										flgdData.SetCellStyle(row, e.OldRange.c1, flgdData.Styles["NormalRedColorCell"]);
										flgdData_Next.SetCellStyle(row, e.OldRange.c1, flgdData_Next.Styles["NormalRedColorCell_Next"]);
									}
									else
									{
										flgdData.SetCellStyle(row, e.OldRange.c1, flgdData.Styles["NormalRedCell"]);
										flgdData_Next.SetCellStyle(row, e.OldRange.c1, flgdData_Next.Styles["NormalRedCell_Next"]);
									}
								}
								else
								{
									flgdData.SetCellStyle(row, e.OldRange.c1, flgdData.Styles["NormalRedCell"]);
									flgdData_Next.SetCellStyle(row, e.OldRange.c1, flgdData_Next.Styles["NormalRedCell_Next"]);
								}
							}
							else
							{
								// Non-red cells use the same column mapping with the non-red
								// normal styles.
								if (e.OldRange.c1 == 15)
								{
									flgdData.SetCellStyle(row, e.OldRange.c1, flgdData.Styles["NormalCommentCell"]);
									flgdData_Next.SetCellStyle(row, e.OldRange.c1, flgdData_Next.Styles["NormalCommentCell_Next"]);
								}
								else if (e.OldRange.c1 == 1 || e.OldRange.c1 == 2 || e.OldRange.c1 == 3 || e.OldRange.c1 == 7 || e.OldRange.c1 == 8 || e.OldRange.c1 == 9)
								{
									flgdData.SetCellStyle(row, e.OldRange.c1, flgdData.Styles["NormalColorCell"]);
									flgdData_Next.SetCellStyle(row, e.OldRange.c1, flgdData_Next.Styles["NormalColorCell_Next"]);
								}
								else if (e.OldRange.c1 == 13 || e.OldRange.c1 == 14)
								{
									if (Common.g_SystemInfo.nAxisNum % 2 == 0)
									{
										flgdData_Next.SetCellStyle(row, e.OldRange.c1, flgdData_Next.Styles["NormalColorCell_Next"]);

										flgdData.SetCellStyle(row, e.OldRange.c1, flgdData.Styles["NormalColorCell"]);
									}
									else
									{

										flgdData.SetCellStyle(row, e.OldRange.c1, flgdData.Styles["NormalCell"]);
										flgdData_Next.SetCellStyle(row, e.OldRange.c1, flgdData_Next.Styles["NormalCell_Next"]);

									}

								}
								else
								{
									flgdData.SetCellStyle(row, e.OldRange.c1, flgdData.Styles["NormalCell"]);
									flgdData_Next.SetCellStyle(row, e.OldRange.c1, flgdData_Next.Styles["NormalCell_Next"]);
								}
							}
						}
					}

					// 選択中の行を色付ける処理
					if (D_POS_DATA_ROW <= e.NewRange.r1 && e.NewRange.r1 <= m_nPositionNum + 1 && 3 <= e.NewRange.c1 && e.NewRange.c1 <= 15)
					{
						// 新しい行の選択色を変える処理
						CellStyle newCellStyle = flgdData_Next.GetCellStyle(e.NewRange.r1, e.NewRange.c1);
						// This step sits inside the old-range check, so it runs only when the
						// previous cell was also in the data rows; only cell (r1, c1) is styled,
						// for columns 3 to 15, and a null style ends the handler.
						if (newCellStyle == null)
						{
							return;
						}
						else if (newCellStyle.ForeColor == System.Drawing.Color.Red)
						{
							// Selected styles follow the same column groups as the restore step,
							// with Select names in place of Normal.
							if (e.NewRange.c1 == 15)
							{
								flgdData_Next.SetCellStyle(e.NewRange.r1, e.NewRange.c1, flgdData_Next.Styles["SelectCommentRedCell_Next"]);
								flgdData.SetCellStyle(e.NewRange.r1, e.NewRange.c1, flgdData.Styles["SelectCommentRedCell"]);
							}
							else if (e.NewRange.c1 == 1 || e.NewRange.c1 == 2 || e.NewRange.c1 == 3 || e.NewRange.c1 == 7 || e.NewRange.c1 == 8 || e.NewRange.c1 == 9)
							{
								flgdData_Next.SetCellStyle(e.NewRange.r1, e.NewRange.c1, flgdData_Next.Styles["SelectRedColorCell_Next"]);
								flgdData.SetCellStyle(e.NewRange.r1, e.NewRange.c1, flgdData.Styles["SelectRedColorCell"]);
							}
							else if (e.NewRange.c1 == 13 || e.NewRange.c1 == 14)
							{
								// For red cells in columns 13 and 14, an even axis count picks the
								// plain red select style and an odd count the red colour one.
								if (Common.g_SystemInfo.nAxisNum % 2 == 0)
								{
									flgdData.SetCellStyle(e.NewRange.r1, e.NewRange.c1, flgdData.Styles["SelectRedCell"]);
									flgdData_Next.SetCellStyle(e.NewRange.r1, e.NewRange.c1, flgdData_Next.Styles["SelectRedCell_Next"]);
								}
								else
								{
									flgdData_Next.SetCellStyle(e.NewRange.r1, e.NewRange.c1, flgdData_Next.Styles["SelectRedColorCell_Next"]);
									flgdData.SetCellStyle(e.NewRange.r1, e.NewRange.c1, flgdData.Styles["SelectRedColorCell"]);
								}
							}
							else
							{
								flgdData.SetCellStyle(e.NewRange.r1, e.NewRange.c1, flgdData.Styles["SelectRedCell"]);
								flgdData_Next.SetCellStyle(e.NewRange.r1, e.NewRange.c1, flgdData_Next.Styles["SelectRedCell_Next"]);
							}
						}
						else
						{
							if (e.NewRange.c1 == 15)
							{
								flgdData_Next.SetCellStyle(e.NewRange.r1, e.NewRange.c1, flgdData_Next.Styles["SelectCommentCell_Next"]);
								flgdData.SetCellStyle(e.NewRange.r1, e.NewRange.c1, flgdData.Styles["SelectCommentCell"]);
							}
							else if (e.NewRange.c1 == 1 || e.NewRange.c1 == 2 || e.NewRange.c1 == 3 || e.NewRange.c1 == 7 || e.NewRange.c1 == 8 || e.NewRange.c1 == 9)
							{
								flgdData_Next.SetCellStyle(e.NewRange.r1, e.NewRange.c1, flgdData_Next.Styles["SelectColorCell_Next"]);
								flgdData.SetCellStyle(e.NewRange.r1, e.NewRange.c1, flgdData.Styles["SelectColorCell"]);
							}
							else if (e.NewRange.c1 == 14 || e.NewRange.c1 == 13)
							{

								// For non-red cells in columns 13 and 14, an even axis count picks
								// the colour select style and an odd count the plain one.
								if (Common.g_SystemInfo.nAxisNum % 2 == 0)
								{
									flgdData_Next.SetCellStyle(e.NewRange.r1, e.NewRange.c1, flgdData_Next.Styles["SelectColorCell_Next"]);
									flgdData.SetCellStyle(e.NewRange.r1, e.NewRange.c1, flgdData.Styles["SelectColorCell"]);
								}
								else
								{
									flgdData_Next.SetCellStyle(e.NewRange.r1, e.NewRange.c1, flgdData_Next.Styles["SelectCell_Next"]);
									flgdData.SetCellStyle(e.NewRange.r1, e.NewRange.c1, flgdData.Styles["SelectCell"]);
								}
							}
							else
							{
								flgdData_Next.SetCellStyle(e.NewRange.r1, e.NewRange.c1, flgdData_Next.Styles["SelectCell_Next"]);
								flgdData.SetCellStyle(e.NewRange.r1, e.NewRange.c1, flgdData.Styles["SelectCell"]);
							}
						}
					}
				}
			}
		}
	}
}
