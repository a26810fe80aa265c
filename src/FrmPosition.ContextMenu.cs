/*
 * Provides the context-menu actions, a mode timer and setup helpers for the two position grids
 * flgdData and flgdData_Next. Copy, insert and delete act on whichever grid bClickFlex selects:
 * false means flgdData and true means flgdData_Next. After InsertRow or DeleteRow, the menu
 * handlers restore both grids' TopRow from the saved bClickFlevx and bClickFlevx2, shift the other
 * grid by one row, and move the row selection down. A timer keeps the parent's online button and
 * settings menu disabled while this form is the active child in teaching or move-test mode.
 * CreateCellStyle registers the named styles for both grids, and DataClear empties both.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace XA_PB4
{
	public partial class FrmPosition : System.Windows.Forms.Form
	{
		#region Windows Form 메소드
		/// <summary>
		/// Copies the active grid's selection, then reads it back and checks its shape, clearing
		/// the clipboard when the cell count does not fit 15-column rows.
		/// </summary>
		public void mnuCopy_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			// Clearing first means an empty Clip leaves the clipboard empty, so GetText returns an
			// empty string, every split yields one element, and the shape check lets it pass.
			Clipboard.Clear();

			if (!bClickFlex)
			{
				if (flgdData.Clip.Length > 0)
				{
					Clipboard.SetText(flgdData.Clip);
				}

				try
				{
					string str = Clipboard.GetText();
					string[] strSeparator = new string[] { "\t" };
					string[] strSeparator2 = new string[] { "\r\n", "\r", "\n" };
					string[] strSeparator3 = new string[] { "\r\n", "\r", "\n", "\t" };

					// Trailing line breaks are trimmed so that the final row terminator does not
					// add an empty piece to the split counts.
					str = str.TrimEnd(new char[] { '\r', '\n' });

					// words counts tab-separated pieces across the whole text, so a length of 1
					// means the selection has no tabs and is a single column.
					string[] words = str.Split(strSeparator, System.StringSplitOptions.None);
					string[] words2 = str.Split(strSeparator2, System.StringSplitOptions.None);
					// words3 splits on both tabs and line breaks, so its length is the total
					// number of copied cells.
					string[] words3 = str.Split(strSeparator3, System.StringSplitOptions.None);

					// A selection passes if its cell count is a multiple of 15, if it is one
					// column, or if it is one cell. For example, 2 rows of 15 give 30 cells and
					// remainder 0, so they are kept. One row of 3 cells gives words=3 and
					// words3=3, remainder 3, so it is rejected. Four rows in one column give
					// words=1, so they pass.
					if ((words3.Length % 15) > 0 && words.Length != 1 && words3.Length != 1)
					{
						MessageBox.Show(Common.GetResourceStr((Int32) 482));
						Clipboard.Clear();
						return;
					}
				}
				catch (System.Exception exc)
				{
					// After an exception the handler does not return, so it still reaches the step
					// below that puts Clip back on the clipboard.
					MessageBox.Show(exc.Message);
				}

				// The grid text is set again only once the shape check has passed or thrown.
				if (flgdData.Clip.Length > 0)
				{
					Clipboard.SetText(flgdData.Clip);
				}
			}
			else
			{
				// Mirrors the branch above for flgdData_Next, with the same 15-cell rule and
				// fallthrough on exceptions.
				if (flgdData_Next.Clip.Length > 0)
				{
					Clipboard.SetText(flgdData_Next.Clip);
				}

				try
				{
					string str = Clipboard.GetText();
					string[] strSeparator = new string[] { "\t" };
					string[] strSeparator2 = new string[] { "\r\n", "\r", "\n" };
					string[] strSeparator3 = new string[] { "\r\n", "\r", "\n", "\t" };

					str = str.TrimEnd(new char[] { '\r', '\n' });

					string[] words = str.Split(strSeparator, System.StringSplitOptions.None);
					string[] words2 = str.Split(strSeparator2, System.StringSplitOptions.None);
					string[] words3 = str.Split(strSeparator3, System.StringSplitOptions.None);

					if ((words3.Length % 15) > 0 && words.Length != 1 && words3.Length != 1)
					{
						MessageBox.Show(Common.GetResourceStr((Int32) 482));
						Clipboard.Clear();
						return;
					}
				}
				catch (System.Exception exc)
				{
					MessageBox.Show(exc.Message);
				}

				if (flgdData_Next.Clip.Length > 0)
				{
					Clipboard.SetText(flgdData_Next.Clip);
				}
			}
		}

		public void mnuPaste_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			// Paste is ignored without notice unless editing is enabled.
			if (m_bEnableEdit == true)
			{
				PosDataPaste();
			}
		}

		public void mnuInsert_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			// bRowin is set before InsertRow, and the scroll restore below runs only if it is
			// still true afterwards, so anything that clears it in between skips the restore.
			bRowin = true;
			InsertRow();

			try
			{
				// PosDataSwap stays true only while the TopRow values below are rewritten, and is
				// reset right after.
				PosDataSwap = true;

				if (bRowin == true)
				{
					if (!bClickFlex)
					{
						// With flgdData active, both grids go back to their saved top rows if
						// flgdData is scrolled further than flgdData_Next. Otherwise flgdData_Next
						// is placed one row lower. For example, with bClickFlevx=10 and
						// bClickFlevx2=10, that gives TopRow 10 and 11.
						if (flgdData.TopRow > flgdData_Next.TopRow)
						{
							flgdData_Next.TopRow = bClickFlevx2;
							flgdData.TopRow = bClickFlevx;
						}
						else
						{
							flgdData_Next.TopRow = bClickFlevx2 + 1;
							flgdData.TopRow = bClickFlevx;
						}
					}
					else
					{
						// With flgdData_Next active, the roles swap, and flgdData is shifted down
						// by one when it is scrolled further than flgdData_Next.
						if (flgdData.TopRow > flgdData_Next.TopRow)
						{
							flgdData.TopRow = bClickFlevx + 1;
							flgdData_Next.TopRow = bClickFlevx2;
						}
						else
						{
							flgdData.TopRow = bClickFlevx;
							flgdData_Next.TopRow = bClickFlevx2;
						}
					}
					bRowin = false;
				}

				PosDataSwap = false;

				if (!bClickFlex)
				{
					flgdData.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;

					// The cursor advances one row but is held at the last data row,
					// Common.D_POS_MAX + D_POS_DATA_ROW, so it never moves past it.
					if (flgdData.Row == Common.D_POS_MAX + D_POS_DATA_ROW)
					{
						flgdData.Row = Common.D_POS_MAX + D_POS_DATA_ROW;
					}
					else
					{
						flgdData.Row = flgdData.Row + 1;
					}

					flgdData.Select();
				}
				else
				{
					flgdData_Next.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
					// Unlike flgdData, this row advance has no upper clamp.
					flgdData_Next.Row = flgdData_Next.Row + 1;
					flgdData_Next.Select();
				}
			}
			catch
			{

			}
		}

		public void mnuDelete_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			// Same sequence as the insert handler, but it calls DeleteRow and shifts the other
			// grid's top row up by one instead of down.
			bRowin = true;
			DeleteRow();

			try
			{
				PosDataSwap = true;

				if (bRowin == true)
				{
					if (!bClickFlex)
					{
						if (flgdData.TopRow > flgdData_Next.TopRow)
						{
							flgdData_Next.TopRow = bClickFlevx2;
							flgdData.TopRow = bClickFlevx;
						}
						else
						{
							// For example, bClickFlevx2=10 with flgdData not scrolled past
							// flgdData_Next gives flgdData_Next.TopRow 9.
							flgdData_Next.TopRow = bClickFlevx2 - 1;
							flgdData.TopRow = bClickFlevx;
						}
					}
					else
					{
						if (flgdData.TopRow > flgdData_Next.TopRow)
						{
							flgdData.TopRow = bClickFlevx - 1;
							flgdData_Next.TopRow = bClickFlevx2;
						}
						else
						{
							flgdData.TopRow = bClickFlevx;
							flgdData_Next.TopRow = bClickFlevx2;
						}
					}
					bRowin = false;
				}

				PosDataSwap = false;

				if (!bClickFlex)
				{
					flgdData.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;

					// The selection moves down one row after deletion as well, held at the last
					// data row.
					if (flgdData.Row == Common.D_POS_MAX + D_POS_DATA_ROW)
					{
						flgdData.Row = Common.D_POS_MAX + D_POS_DATA_ROW;
					}
					else
					{
						flgdData.Row = flgdData.Row + 1;
					}

					flgdData.Select();
				}
				else
				{
					flgdData_Next.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
					flgdData_Next.Row = flgdData_Next.Row + 1;
					flgdData_Next.Select();
				}
			}
			catch
			{

			}
		}

		private void timerTeaching_Tick(System.Object eventSender, System.EventArgs eventArgs)
		{
			// When no MDI child is active, the button and menu keep whatever state the last tick
			// left.
			if (m_pParent.ActiveMdiChild != null)
			{
				// The active child is matched by Name, so both mode checks apply only while this
				// form is in front.
				if (m_pParent.ActiveMdiChild.Name == this.Name && this.rdoTeaching.Checked == true)
				{
					m_pParent.btnOnline.Enabled = false;
					m_pParent.mnuSetting.Enabled = false;
				}
				else if (m_pParent.ActiveMdiChild.Name == this.Name && this.rdoMoveTest.Checked == true)
				{
					m_pParent.btnOnline.Enabled = false;
					m_pParent.mnuSetting.Enabled = false;
				}
				else
				{
					// Any other case, including this form with neither mode selected, enables both
					// controls again.
					m_pParent.btnOnline.Enabled = true;
					m_pParent.mnuSetting.Enabled = true;
				}
			}
		}
		#endregion

		#region Private Function

		#region CreateCellStyle Function        
		/// <summary>
		/// Registers named cell styles on both grids from combinations of Select or Normal, Red,
		/// Color and Comment. Color styles get a LightGoldenrodYellow background, most Red styles
		/// are red and bold, and Comment styles are left-aligned while the rest are centred.
		/// </summary>
		public void CreateCellStyle()
		{
			C1.Win.C1FlexGrid.CellStyle cellStyle_SelectCell = flgdData.Styles.Add("SelectCell");
			C1.Win.C1FlexGrid.CellStyle cellStyle_SelectRedCell = flgdData.Styles.Add("SelectRedCell");
			C1.Win.C1FlexGrid.CellStyle cellStyle_NormalCell = flgdData.Styles.Add("NormalCell");
			C1.Win.C1FlexGrid.CellStyle cellStyle_NormalColorCell = flgdData.Styles.Add("NormalColorCell");
			C1.Win.C1FlexGrid.CellStyle cellStyle_NormalRedCell = flgdData.Styles.Add("NormalRedCell");
			C1.Win.C1FlexGrid.CellStyle cellStyle_NormalRedColorCell = flgdData.Styles.Add("NormalRedColorCell");
			C1.Win.C1FlexGrid.CellStyle cellStyle_SelectColorCell = flgdData.Styles.Add("SelectColorCell");
			C1.Win.C1FlexGrid.CellStyle cellStyle_SelectRedColorCell = flgdData.Styles.Add("SelectRedColorCell");

			C1.Win.C1FlexGrid.CellStyle cellStyle_SelectCommentCell = flgdData.Styles.Add("SelectCommentCell");
			C1.Win.C1FlexGrid.CellStyle cellStyle_SelectCommentRedCell = flgdData.Styles.Add("SelectCommentRedCell");
			C1.Win.C1FlexGrid.CellStyle cellStyle_NormalCommentCell = flgdData.Styles.Add("NormalCommentCell");
			C1.Win.C1FlexGrid.CellStyle cellStyle_NormalCommentRedCell = flgdData.Styles.Add("NormalCommentRedCell");
			C1.Win.C1FlexGrid.CellStyle cellStyle_NormalCommentColorCell = flgdData.Styles.Add("NormalCommentColorCell");
			C1.Win.C1FlexGrid.CellStyle cellStyle_NormalRedCommentCell = flgdData.Styles.Add("NormalRedCommentCell");

			//배경색    
			cellStyle_NormalColorCell.BackColor = cellStyle_NormalRedColorCell.BackColor = cellStyle_NormalCommentColorCell.BackColor = cellStyle_SelectColorCell.BackColor = cellStyle_SelectRedColorCell.BackColor = Color.LightGoldenrodYellow;
			// SelectCommentRedCell gets red text here but a regular font in the next group, unlike
			// its _Next counterpart, which is bold.
			cellStyle_SelectRedCell.ForeColor = cellStyle_NormalRedCell.ForeColor = cellStyle_NormalRedColorCell.ForeColor = cellStyle_SelectCommentRedCell.ForeColor = cellStyle_SelectRedColorCell.ForeColor = Color.Red;
			cellStyle_SelectCell.ForeColor = cellStyle_SelectCommentCell.ForeColor = cellStyle_NormalCell.ForeColor = cellStyle_NormalCommentCell.ForeColor = cellStyle_NormalColorCell.ForeColor = cellStyle_NormalCommentRedCell.ForeColor = cellStyle_NormalCommentColorCell.ForeColor = Color.Black;

			//Font
			cellStyle_SelectRedCell.Font = cellStyle_NormalRedCell.Font = cellStyle_NormalRedColorCell.Font = cellStyle_SelectRedColorCell.Font = new Font(flgdData.Font, FontStyle.Bold);
			// A chained assignment stores one Font instance in every style on the chain, derived
			// from the grid's current font.
			cellStyle_SelectCell.Font = cellStyle_SelectCommentCell.Font = cellStyle_NormalCell.Font = cellStyle_NormalCommentCell.Font = cellStyle_NormalColorCell.Font = cellStyle_SelectCommentRedCell.Font = cellStyle_NormalCommentRedCell.Font = cellStyle_NormalCommentColorCell.Font = new Font(flgdData.Font, FontStyle.Regular);

			//Text Align
			cellStyle_SelectCell.TextAlign = cellStyle_SelectRedCell.TextAlign = cellStyle_NormalCell.TextAlign = cellStyle_NormalColorCell.TextAlign = cellStyle_NormalRedCell.TextAlign = cellStyle_NormalRedColorCell.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			// NormalRedCommentCell receives only this alignment setting and keeps the grid
			// defaults for colour and font.
			cellStyle_SelectCommentCell.TextAlign = cellStyle_SelectCommentRedCell.TextAlign = cellStyle_NormalCommentCell.TextAlign = cellStyle_NormalCommentRedCell.TextAlign = cellStyle_NormalCommentColorCell.TextAlign = cellStyle_NormalRedCommentCell.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;

			// The second grid repeats the set with a _Next suffix but has no
			// NormalCommentColorCell, so the names differ between the grids.
			C1.Win.C1FlexGrid.CellStyle cellStyle_SelectCell_Next = flgdData_Next.Styles.Add("SelectCell_Next");
			C1.Win.C1FlexGrid.CellStyle cellStyle_SelectRedCell_Next = flgdData_Next.Styles.Add("SelectRedCell_Next");
			C1.Win.C1FlexGrid.CellStyle cellStyle_NormalCell_Next = flgdData_Next.Styles.Add("NormalCell_Next");
			C1.Win.C1FlexGrid.CellStyle cellStyle_NormalColorCell_Next = flgdData_Next.Styles.Add("NormalColorCell_Next");
			C1.Win.C1FlexGrid.CellStyle cellStyle_NormalRedCell_Next = flgdData_Next.Styles.Add("NormalRedCell_Next");
			C1.Win.C1FlexGrid.CellStyle cellStyle_NormalRedColorCell_Next = flgdData_Next.Styles.Add("NormalRedColorCell_Next");
			C1.Win.C1FlexGrid.CellStyle cellStyle_SelectColorCell_Next = flgdData_Next.Styles.Add("SelectColorCell_Next");
			C1.Win.C1FlexGrid.CellStyle cellStyle_SelectRedColorCell_Next = flgdData_Next.Styles.Add("SelectRedColorCell_Next");

			C1.Win.C1FlexGrid.CellStyle cellStyle_SelectCommentCell_Next = flgdData_Next.Styles.Add("SelectCommentCell_Next");
			C1.Win.C1FlexGrid.CellStyle cellStyle_SelectCommentRedCell_Next = flgdData_Next.Styles.Add("SelectCommentRedCell_Next");
			C1.Win.C1FlexGrid.CellStyle cellStyle_NormalCommentCell_Next = flgdData_Next.Styles.Add("NormalCommentCell_Next");
			C1.Win.C1FlexGrid.CellStyle cellStyle_NormalCommentRedCell_Next = flgdData_Next.Styles.Add("NormalCommentRedCell_Next");
			C1.Win.C1FlexGrid.CellStyle cellStyle_NormalRedCommentCell_Next = flgdData_Next.Styles.Add("NormalRedCommentCell_Next");

			cellStyle_NormalColorCell_Next.BackColor = cellStyle_NormalRedColorCell_Next.BackColor = cellStyle_SelectColorCell_Next.BackColor = cellStyle_SelectRedColorCell_Next.BackColor = Color.LightGoldenrodYellow;
			cellStyle_SelectRedCell_Next.ForeColor = cellStyle_NormalRedCell_Next.ForeColor = cellStyle_NormalRedColorCell_Next.ForeColor = cellStyle_SelectCommentRedCell_Next.ForeColor = cellStyle_SelectRedColorCell_Next.ForeColor = Color.Red;
			cellStyle_SelectCell_Next.ForeColor = cellStyle_SelectCommentCell_Next.ForeColor = cellStyle_NormalCell_Next.ForeColor = cellStyle_NormalCommentCell_Next.ForeColor = cellStyle_NormalColorCell_Next.ForeColor = cellStyle_NormalCommentRedCell_Next.ForeColor = Color.Black;
			cellStyle_SelectRedCell_Next.Font = cellStyle_SelectCommentRedCell_Next.Font = cellStyle_NormalRedCell_Next.Font = cellStyle_NormalRedColorCell_Next.Font = cellStyle_SelectRedColorCell_Next.Font = new Font(flgdData_Next.Font, FontStyle.Bold);
			cellStyle_SelectCell_Next.Font = cellStyle_SelectCommentCell_Next.Font = cellStyle_NormalCell_Next.Font = cellStyle_NormalCommentCell_Next.Font = cellStyle_NormalColorCell_Next.Font = cellStyle_NormalCommentRedCell_Next.Font = new Font(flgdData_Next.Font, FontStyle.Regular);

			//Text Align
			cellStyle_SelectCell_Next.TextAlign = cellStyle_SelectRedCell_Next.TextAlign = cellStyle_NormalCell_Next.TextAlign = cellStyle_NormalColorCell_Next.TextAlign = cellStyle_NormalRedCell_Next.TextAlign = cellStyle_NormalRedColorCell_Next.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			cellStyle_SelectCommentCell_Next.TextAlign = cellStyle_SelectCommentRedCell_Next.TextAlign = cellStyle_NormalCommentCell_Next.TextAlign = cellStyle_NormalCommentRedCell_Next.TextAlign = cellStyle_NormalRedCommentCell_Next.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
		}
		#endregion

		#region Textbox, Select박스 Function
		/// <summary>
		/// Empties both grids and repaints them immediately.
		/// </summary>
		public void DataClear()
		{
			flgdData.Clear();
			flgdData_Next.Clear();
			flgdData.Refresh();
			flgdData_Next.Refresh();
		}
		#endregion

		#endregion
	}
}
