/*
 * Fills and edits two parallel FlexGrid tables, flgdData and flgdData_Next, that show a window of
 * positions from m_arrPosInfo. Grid row D_POS_DATA_ROW + i shows absolute entry m_nStartIdx + i.
 * Each axis takes three columns (velocity, acceleration, position), and columns 13–15 hold nH,
 * nOut and the comment. AddRow and InsertRow shift the backing arrays, raise m_nPositionNum and
 * then call UpdatePositionData, which deletes and re-adds every grid row from the first changed
 * one. UpdateDevice and UpdateAxisName set column widths and header captions from Common's axis
 * lists, and CheckPosData checks typed position text against device limits.
 */
using System;
using System.Drawing.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace XA_PB4
{
	public partial class FrmPosition : Form
	{
		/// <summary>
		/// Rebuilds both grids from row offset p_nIndex to the end and leaves rows above it
		/// untouched. If the grid has no row at D_POS_DATA_ROW + p_nIndex, it restores redraw and
		/// returns without changing anything, so a caller must make sure that row exists first.
		/// </summary>
		public void UpdatePositionData(int p_nIndex)
		{
			// Redraw stays off during the bulk rebuild so each grid repaints once. Every exit path
			// has to switch it back on, which is why the early return does so too.
			flgdData.Redraw = false;
			flgdData_Next.Redraw = false;
			int nColOffset = 0;
			if (flgdData.Rows.Count <= D_POS_DATA_ROW + p_nIndex)
			{
				flgdData.Redraw = true;
				flgdData_Next.Redraw = true;
				return;
			}
			// Both branches store the same two values: the current TopRow of each grid, taken
			// before rows are removed.
			if (!bClickFlex)
			{
				bClickFlevx2 = flgdData_Next.TopRow;
				bClickFlevx = flgdData.TopRow;
			}
			else
			{
				bClickFlevx = flgdData.TopRow;
				bClickFlevx2 = flgdData_Next.TopRow;
			}
			// PosDataSwap stays true while rows are being torn down and refilled and is cleared at
			// the end. The early return above leaves it untouched.
			PosDataSwap = true;
			if (m_arrPosInfo != null && Common.g_arrDeviceList != null)
			{
				// Every row from the rebuild point down is deleted in both grids, so the Rows.Add
				// calls below re-create them in order and row D_POS_DATA_ROW + i stays aligned
				// with entry m_nStartIdx + i.
				flgdData.Rows.RemoveRange(D_POS_DATA_ROW + p_nIndex, flgdData.Rows.Count - (D_POS_DATA_ROW + p_nIndex));
				flgdData_Next.Rows.RemoveRange(D_POS_DATA_ROW + p_nIndex, flgdData_Next.Rows.Count - (D_POS_DATA_ROW + p_nIndex));
				for (int i = p_nIndex; i < m_nPositionNum; i++)
				{
					// nColOffset restarts at 1 for each row and grows by 2 per axis, so idx + nColOffset equals
					// 3 * idx + 1. For example, axis idx = 2 gives nColOffset = 5, so velocity goes to
					// column 7 and acceleration to column 8.
					nColOffset = 1;
					flgdData.Rows.Add();
					flgdData_Next.Rows.Add();
					// Column 0 holds the 1-based absolute number. With m_nStartIdx = 100 and i = 0
					// it shows "101".
					flgdData.SetData(D_POS_DATA_ROW + i, 0, (m_nStartIdx + i + 1).ToString());
					flgdData_Next.SetData(D_POS_DATA_ROW + i, 0, (m_nStartIdx + i + 1).ToString());

					// This loops over every array in arrPosData, not just nAxisNum of them. Axes
					// beyond nAxisNum are still filled, but UpdateDevice gives their columns width
					// 0.
					for (int idx = 0; idx < m_arrPosInfo.arrPosData.Count; idx++, nColOffset += 2)
					{
						Common.PositionData[] arrPosData = (Common.PositionData[])m_arrPosInfo.arrPosData[idx];

						int v_idx1 = 3 * idx + 1;
						int v_idx2 = 3 * idx + 2;
						int v_idx3 = 3 * idx + 3;

						int v_idx1_Next = 3 * idx + 1;
						int v_idx2_Next = 3 * idx + 2;
						int v_idx3_Next = 3 * idx + 3;
						// Styles alternate per axis group by the parity of its first column. Axis
						// 0 starts at column 1 (odd) and gets the "ColorCell" style, axis 1 starts
						// at column 4 (even) and gets the plain one, and so on.
						if (v_idx1 % 2 == 0)
						{
							flgdData.SetCellStyle(D_POS_DATA_ROW + i, v_idx1, "NormalRedCell");
							flgdData.SetCellStyle(D_POS_DATA_ROW + i, v_idx2, "NormalRedCell");
							flgdData.SetCellStyle(D_POS_DATA_ROW + i, v_idx3, "NormalRedCell");
						}
						else
						{
							flgdData.SetCellStyle(D_POS_DATA_ROW + i, v_idx1, "NormalRedColorCell");
							flgdData.SetCellStyle(D_POS_DATA_ROW + i, v_idx2, "NormalRedColorCell");
							flgdData.SetCellStyle(D_POS_DATA_ROW + i, v_idx3, "NormalRedColorCell");
						}
						if (v_idx1 % 2 == 0)
						{
							flgdData_Next.SetCellStyle(D_POS_DATA_ROW + i, v_idx1_Next, "NormalRedCell_Next");
							flgdData_Next.SetCellStyle(D_POS_DATA_ROW + i, v_idx2_Next, "NormalRedCell_Next");
							flgdData_Next.SetCellStyle(D_POS_DATA_ROW + i, v_idx3_Next, "NormalRedCell_Next");
						}
						else
						{
							flgdData_Next.SetCellStyle(D_POS_DATA_ROW + i, v_idx1_Next, "NormalRedColorCell_Next");
							flgdData_Next.SetCellStyle(D_POS_DATA_ROW + i, v_idx2_Next, "NormalRedColorCell_Next");
							flgdData_Next.SetCellStyle(D_POS_DATA_ROW + i, v_idx3_Next, "NormalRedColorCell_Next");
						}
						flgdData.SetData(D_POS_DATA_ROW + i, idx + nColOffset, arrPosData[m_nStartIdx + i].nVel.ToString());
						flgdData_Next.SetData(D_POS_DATA_ROW + i, idx + nColOffset, arrPosData[m_nStartIdx + i].nVel.ToString());
						flgdData.SetData(D_POS_DATA_ROW + i, idx + nColOffset + 1, arrPosData[m_nStartIdx + i].nAcc.ToString());
						flgdData_Next.SetData(D_POS_DATA_ROW + i, idx + nColOffset + 1, arrPosData[m_nStartIdx + i].nAcc.ToString());
						// Position text is the integer pulse count when nDispMmUnit is 0,
						// otherwise dPosition to three decimals, e.g. 12.5 becomes "12.500".
						string strPos = "";
						if (Common.g_SystemInfo.nDispMmUnit == 0)
						{
							strPos = arrPosData[m_nStartIdx + i].nPulse.ToString();
						}
						else
						{
							strPos = arrPosData[m_nStartIdx + i].dPosition.ToString("f3");
						}
						// nWay decides how the position column 3 * (idx + 1) is shown: 0 gives
						// "N", 1 the plain value, 2 a "+" prefix, 3 a "-" prefix. Any other value
						// writes nothing there.
						switch (arrPosData[m_nStartIdx + i].nWay)
						{
						case 0:
							flgdData.SetData(D_POS_DATA_ROW + i, 3 * (idx + 1), "N");
							flgdData_Next.SetData(D_POS_DATA_ROW + i, 3 * (idx + 1), "N");
							break;
						case 1:
							flgdData.SetData(D_POS_DATA_ROW + i, 3 * (idx + 1), strPos);
							flgdData_Next.SetData(D_POS_DATA_ROW + i, 3 * (idx + 1), strPos);
							break;
						case 2:
							flgdData.SetData(D_POS_DATA_ROW + i, 3 * (idx + 1), "+" + strPos);
							flgdData_Next.SetData(D_POS_DATA_ROW + i, 3 * (idx + 1), "+" + strPos);
							break;
						case 3:
							flgdData.SetData(D_POS_DATA_ROW + i, 3 * (idx + 1), "-" + strPos);
							flgdData_Next.SetData(D_POS_DATA_ROW + i, 3 * (idx + 1), "-" + strPos);
							break;
						}
					}
					// Columns 13 and 14 continue the alternation after the last shown axis. With 4
					// axes, the last group starts at even column 10 and uses the plain style, so
					// 13 and 14 use the color style. With 3 axes, the last group starts at odd
					// column 7, so 13 and 14 use the plain style.
					if (Common.g_SystemInfo.nAxisNum % 2 == 0)
					{
						flgdData.SetCellStyle(D_POS_DATA_ROW + i, 13, "NormalRedColorCell");
						flgdData.SetCellStyle(D_POS_DATA_ROW + i, 14, "NormalRedColorCell");
						flgdData_Next.SetCellStyle(D_POS_DATA_ROW + i, 13, "NormalRedColorCell_Next");
						flgdData_Next.SetCellStyle(D_POS_DATA_ROW + i, 14, "NormalRedColorCell_Next");
					}
					else
					{
						flgdData.SetCellStyle(D_POS_DATA_ROW + i, 13, "NormalRedCell");
						flgdData.SetCellStyle(D_POS_DATA_ROW + i, 14, "NormalRedCell");
						flgdData_Next.SetCellStyle(D_POS_DATA_ROW + i, 13, "NormalRedCell_Next");
						flgdData_Next.SetCellStyle(D_POS_DATA_ROW + i, 14, "NormalRedCell_Next");
					}
					flgdData.SetCellStyle(D_POS_DATA_ROW + i, 15, "NormalRedCommentCell");
					flgdData_Next.SetCellStyle(D_POS_DATA_ROW + i, 15, "NormalRedCommentCell_Next");
					// nH, nOut and strComment are indexed by the same absolute index m_nStartIdx +
					// i as the per-axis arrays.
					flgdData.SetData(D_POS_DATA_ROW + i, 13, m_arrPosInfo.nH[m_nStartIdx + i].ToString());
					flgdData.SetData(D_POS_DATA_ROW + i, 14, m_arrPosInfo.nOut[m_nStartIdx + i].ToString());
					flgdData.SetData(D_POS_DATA_ROW + i, 15, m_arrPosInfo.strComment[m_nStartIdx + i]);
					flgdData_Next.SetData(D_POS_DATA_ROW + i, 13, m_arrPosInfo.nH[m_nStartIdx + i].ToString());
					flgdData_Next.SetData(D_POS_DATA_ROW + i, 14, m_arrPosInfo.nOut[m_nStartIdx + i].ToString());
					flgdData_Next.SetData(D_POS_DATA_ROW + i, 15, m_arrPosInfo.strComment[m_nStartIdx + i]);
					flgdData.Rows[D_POS_DATA_ROW + i].TextAlign = TextAlignEnum.CenterCenter;
					flgdData.Rows[D_POS_DATA_ROW + i].TextAlign = TextAlignEnum.CenterCenter;
					flgdData_Next.Rows[D_POS_DATA_ROW + i].TextAlign = TextAlignEnum.CenterCenter;
				}
			}
			flgdData.Redraw = true;
			flgdData_Next.Redraw = true;
			// The jump range is parsed back from the numbers just written into column 0, so those
			// cells must hold integer text at this point.
			txtJump.Minimum = int.Parse(flgdData[D_POS_DATA_ROW, 0].ToString());
			txtJump.Maximum = int.Parse(flgdData[m_nPositionNum + 1, 0].ToString());
			PosDataSwap = false;
		}

		/// <summary>
		/// Returns false when the text doesn't parse or lies outside the inclusive range from minus
		/// the limit to plus the limit. Pulse mode uses int parsing against nDevMaxPulse, and mm
		/// mode uses double parsing against nDevMaxStroke. With nDevMaxPulse = 1000, "-1000"
		/// passes, "1001" fails, and "1.5" fails in pulse mode because int.TryParse rejects it.
		/// </summary>
		public bool CheckPosData(Common.DeviceData p_Device, string p_strData)
		{
			bool result = true;
			if (Common.g_SystemInfo.nDispMmUnit == 0)
			{
				int nPulse = 0;
				if (int.TryParse(p_strData, out nPulse))
				{
					// Multiplying by -1L makes the negated limit a long, so the comparison is done
					// in 64-bit arithmetic.
					if (nPulse < p_Device.nDevMaxPulse * -1L || p_Device.nDevMaxPulse < nPulse)
					{
						result = false;
					}
				}
				else
				{
					result = false;
				}
			}
			else
			{
				double dPos = 0.0;
				if (double.TryParse(p_strData, out dPos))
				{
					if (dPos < p_Device.nDevMaxStroke * -1 || p_Device.nDevMaxStroke < dPos)
					{
						result = false;
					}
				}
				else
				{
					result = false;
				}
			}
			return result;
		}

		/// <summary>
		/// For each axis up to D_MAX_AXIS_NUM, picks its three columns and shows them at fixed
		/// widths if the axis is below nAxisNum, otherwise hides them with width 0, in both grids.
		/// It then writes header captions into row 0 of flgdData only, reading
		/// g_AxisNameList[0..3], so that list must already hold four entries. Finally it sets the
		/// FrmMain TypeR flags.
		/// </summary>
		public void UpdateDevice()
		{
			int nVelCol = 0;
			int nAccCol = 0;
			int nPosCol = 0;
			for (int i = 0; i < Common.D_MAX_AXIS_NUM; i++)
			{
				// The cases map axis i to columns 3i+1, 3i+2 and 3i+3. The same layout is used by
				// UpdatePositionData and ChangeToNormalStyle.
				switch (i)
				{
				case 0:
					nVelCol = 1;
					nAccCol = 2;
					nPosCol = 3;
					break;
				case 1:
					nVelCol = 4;
					nAccCol = 5;
					nPosCol = 6;
					break;
				case 2:
					nVelCol = 7;
					nAccCol = 8;
					nPosCol = 9;
					break;
				case 3:
					nVelCol = 10;
					nAccCol = 11;
					nPosCol = 12;
					break;
				}
				if (i < Common.g_SystemInfo.nAxisNum)
				{
					flgdData.Cols[nVelCol].Width = D_AXIS_COL_WIDTH;
					flgdData.Cols[nAccCol].Width = D_AXIS_COL_WIDTH;
					flgdData.Cols[nPosCol].Width = D_AXIS_COL_WIDTH_VA;
					flgdData_Next.Cols[nVelCol].Width = D_AXIS_COL_WIDTH;
					flgdData_Next.Cols[nAccCol].Width = D_AXIS_COL_WIDTH;
					flgdData_Next.Cols[nPosCol].Width = D_AXIS_COL_WIDTH_VA;
				}
				else
				{
					flgdData.Cols[nVelCol].Width = 0;
					flgdData.Cols[nAccCol].Width = 0;
					flgdData.Cols[nPosCol].Width = 0;
					flgdData_Next.Cols[nVelCol].Width = 0;
					flgdData_Next.Cols[nAccCol].Width = 0;
					flgdData_Next.Cols[nPosCol].Width = 0;
				}
			}
			flgdData.Rows[0].TextAlign = TextAlignEnum.CenterCenter;
			flgdData.Rows[1].TextAlign = TextAlignEnum.CenterCenter;
			flgdData.SetData(0, 1, Common.g_AxisNameList[0]);
			flgdData.SetData(0, 2, Common.g_AxisNameList[0]);
			flgdData.SetData(0, 3, Common.g_AxisNameList[0]);
			flgdData.SetData(0, 4, Common.g_AxisNameList[1]);
			flgdData.SetData(0, 5, Common.g_AxisNameList[1]);
			flgdData.SetData(0, 6, Common.g_AxisNameList[1]);
			flgdData.SetData(0, 7, Common.g_AxisNameList[2]);
			flgdData.SetData(0, 8, Common.g_AxisNameList[2]);
			flgdData.SetData(0, 9, Common.g_AxisNameList[2]);
			flgdData.SetData(0, 10, Common.g_AxisNameList[3]);
			flgdData.SetData(0, 11, Common.g_AxisNameList[3]);
			flgdData.SetData(0, 12, Common.g_AxisNameList[3]);
			// All four flags are cleared first so an axis whose device name no longer contains "R"
			// ends up false.
			FrmMain.TypeR1 = false;
			FrmMain.TypeR2 = false;
			FrmMain.TypeR3 = false;
			FrmMain.TypeR4 = false;
			// Any "R" anywhere in the device name, matched case-sensitively, sets the flag for
			// that axis.
			int nRIndex = ((Common.DeviceData)Common.g_AxisDataList[0]).strDeviceName.IndexOf("R");
			if (nRIndex >= 0)
			{
				FrmMain.TypeR1 = true;
			}
			nRIndex = ((Common.DeviceData)Common.g_AxisDataList[1]).strDeviceName.IndexOf("R");
			if (nRIndex >= 0)
			{
				FrmMain.TypeR2 = true;
			}
			nRIndex = ((Common.DeviceData)Common.g_AxisDataList[2]).strDeviceName.IndexOf("R");
			if (nRIndex >= 0)
			{
				FrmMain.TypeR3 = true;
			}
			nRIndex = ((Common.DeviceData)Common.g_AxisDataList[3]).strDeviceName.IndexOf("R");
			if (nRIndex >= 0)
			{
				FrmMain.TypeR4 = true;
			}
		}

		/// <summary>
		/// Rebuilds g_AxisNameList as four entries of the form resource label (220–223), ":", then
		/// device name, taken from g_AxisDataList[0..3]. It then clears D_AXISNAME_CHANGE and
		/// rewrites the row 0 captions of flgdData.
		/// </summary>
		public void UpdateAxisName()
		{
			Common.g_AxisNameList.Clear();
			Common.g_AxisNameList.Add(Common.GetResourceStr(220) + ":" + ((Common.DeviceData)Common.g_AxisDataList[0]).strDeviceName);
			Common.g_AxisNameList.Add(Common.GetResourceStr(221) + ":" + ((Common.DeviceData)Common.g_AxisDataList[1]).strDeviceName);
			Common.g_AxisNameList.Add(Common.GetResourceStr(222) + ":" + ((Common.DeviceData)Common.g_AxisDataList[2]).strDeviceName);
			Common.g_AxisNameList.Add(Common.GetResourceStr(223) + ":" + ((Common.DeviceData)Common.g_AxisDataList[3]).strDeviceName);
			Common.D_AXISNAME_CHANGE = false;
			flgdData.SetData(0, 1, Common.g_AxisNameList[0]);
			flgdData.SetData(0, 2, Common.g_AxisNameList[0]);
			flgdData.SetData(0, 3, Common.g_AxisNameList[0]);
			flgdData.SetData(0, 4, Common.g_AxisNameList[1]);
			flgdData.SetData(0, 5, Common.g_AxisNameList[1]);
			flgdData.SetData(0, 6, Common.g_AxisNameList[1]);
			flgdData.SetData(0, 7, Common.g_AxisNameList[2]);
			flgdData.SetData(0, 8, Common.g_AxisNameList[2]);
			flgdData.SetData(0, 9, Common.g_AxisNameList[2]);
			flgdData.SetData(0, 10, Common.g_AxisNameList[3]);
			flgdData.SetData(0, 11, Common.g_AxisNameList[3]);
			flgdData.SetData(0, 12, Common.g_AxisNameList[3]);
		}

		public void ChangeToNormalStyle()
		{
			ChangeToNormalStyle(m_nStartIdx, m_nPositionNum);
		}

		/// <summary>
		/// Converts the absolute start index to a grid row offset by subtracting m_nStartIdx. With
		/// m_nStartIdx = 100, p_nStartIdx = 105 and p_nPositionNum = 3, it restyles rows
		/// D_POS_DATA_ROW + 5 through + 7. It uses the same column-parity alternation as
		/// UpdatePositionData, but with the "Normal" styles.
		/// </summary>
		public void ChangeToNormalStyle(int p_nStartIdx, int p_nPositionNum)
		{
			int nColOffset = 0;
			for (int i = p_nStartIdx - m_nStartIdx; i < p_nStartIdx - m_nStartIdx + p_nPositionNum; i++)
			{
				nColOffset = 0;
				for (int j = 0; j < m_arrPosInfo.arrPosData.Count; j++)
				{
					int nFirstCol = 3 * j + 1;
					if (nFirstCol % 2 == 0)
					{
						flgdData.SetCellStyle(D_POS_DATA_ROW + i, 3 * j + 1, "NormalCell");
						flgdData.SetCellStyle(D_POS_DATA_ROW + i, 3 * j + 2, "NormalCell");
						flgdData.SetCellStyle(D_POS_DATA_ROW + i, 3 * j + 3, "NormalCell");
						flgdData_Next.SetCellStyle(D_POS_DATA_ROW + i, 3 * j + 1, "NormalCell_Next");
						flgdData_Next.SetCellStyle(D_POS_DATA_ROW + i, 3 * j + 2, "NormalCell_Next");
						flgdData_Next.SetCellStyle(D_POS_DATA_ROW + i, 3 * j + 3, "NormalCell_Next");
					}
					else
					{
						flgdData.SetCellStyle(D_POS_DATA_ROW + i, 3 * j + 1, "NormalColorCell");
						flgdData.SetCellStyle(D_POS_DATA_ROW + i, 3 * j + 2, "NormalColorCell");
						flgdData.SetCellStyle(D_POS_DATA_ROW + i, 3 * j + 3, "NormalColorCell");
						flgdData_Next.SetCellStyle(D_POS_DATA_ROW + i, 3 * j + 1, "NormalColorCell_Next");
						flgdData_Next.SetCellStyle(D_POS_DATA_ROW + i, 3 * j + 2, "NormalColorCell_Next");
						flgdData_Next.SetCellStyle(D_POS_DATA_ROW + i, 3 * j + 3, "NormalColorCell_Next");
					}
				}
				if (Common.g_SystemInfo.nAxisNum % 2 == 0)
				{
					flgdData.SetCellStyle(D_POS_DATA_ROW + i, 13, "NormalColorCell");
					flgdData.SetCellStyle(D_POS_DATA_ROW + i, 14, "NormalColorCell");
					flgdData_Next.SetCellStyle(D_POS_DATA_ROW + i, 13, "NormalColorCell_Next");
					flgdData_Next.SetCellStyle(D_POS_DATA_ROW + i, 14, "NormalColorCell_Next");
				}
				else
				{
					flgdData.SetCellStyle(D_POS_DATA_ROW + i, 13, "NormalCell");
					flgdData.SetCellStyle(D_POS_DATA_ROW + i, 14, "NormalCell");
					flgdData_Next.SetCellStyle(D_POS_DATA_ROW + i, 13, "NormalCell_Next");
					flgdData_Next.SetCellStyle(D_POS_DATA_ROW + i, 14, "NormalCell_Next");
				}
				flgdData.SetCellStyle(D_POS_DATA_ROW + i, 15, "NormalCommentCell");
				flgdData_Next.SetCellStyle(D_POS_DATA_ROW + i, 15, "NormalCommentCell_Next");
			}
		}

		/// <summary>
		/// Inserts one blank position after the current row of whichever grid bClickFlex selects.
		/// It does nothing unless the window's end is below D_POS_MAX.
		/// </summary>
		public void AddRow()
		{
			int nNewRow = flgdData.Row + 1;
			if (bClickFlex)
			{
				nNewRow = flgdData_Next.Row + 1;
			}
			PosDataSwap = true;
			if (m_nStartIdx + m_nPositionNum < Common.D_POS_MAX)
			{
				// With the cursor on the first data row (Row = D_POS_DATA_ROW), nNewRow is the
				// next row and nNewIdx = m_nStartIdx + 1, so the blank lands right after the first
				// shown position.
				int nNewIdx = m_nStartIdx + nNewRow - D_POS_DATA_ROW;
				for (int j = 0; j < m_arrPosInfo.arrPosData.Count; j++)
				{
					Common.PositionData[] arrPosData = (Common.PositionData[])m_arrPosInfo.arrPosData[j];
					Common.Insert(arrPosData, new Common.PositionData(), nNewIdx);
				}
				// Shifts nH one step right from the end down to nNewIdx + 1. Walking backwards
				// copies each value before it is overwritten, and the last element drops off.
				for (int k = m_arrPosInfo.nH.Length - 1; nNewIdx < k; k--)
				{
					m_arrPosInfo.nH[k] = m_arrPosInfo.nH[k - 1];
				}
				m_arrPosInfo.nH[nNewIdx] = 0;
				for (int k = m_arrPosInfo.nOut.Length - 1; nNewIdx < k; k--)
				{
					m_arrPosInfo.nOut[k] = m_arrPosInfo.nOut[k - 1];
				}
				m_arrPosInfo.nOut[nNewIdx] = 0;
				Common.Insert(m_arrPosInfo.strComment, "", nNewIdx);
				// This tab-separated default row is appended at the bottom of both grids. Its
				// contents do not survive, because UpdatePositionData removes everything from
				// nNewRow down and rebuilds it. What matters is the extra row, which lets the
				// guard in UpdatePositionData pass when the cursor was on the last row.
				string strRowLine = (m_nStartIdx + flgdData.Row).ToString();
				for (int i = 0; i < Common.g_SystemInfo.nAxisNum; i++)
				{
					strRowLine = strRowLine + "\t" + Common.D_INIT_VEL;
					strRowLine = strRowLine + "\t" + Common.D_INIT_ACC;
					strRowLine = strRowLine + "\t" + Common.D_INIT_POS;
				}
				strRowLine = strRowLine + "\t" + Common.D_INIT_OUT;
				strRowLine = strRowLine + "\t" + Common.D_INIT_ITPL;
				strRowLine = strRowLine + "\t" + Common.D_INIT_COMMENT;
				flgdData.AddItem(strRowLine);
				flgdData_Next.AddItem(strRowLine);
				m_nPositionNum++;
				UpdatePositionData(nNewRow - D_POS_DATA_ROW);
				DataEdit = true;
			}
			PosDataSwap = false;
		}

		/// <summary>
		/// Inserts as many blank positions as rows are selected, at the top of the selection,
		/// pushing the selected and following entries down. Only the first nAxisNum axis arrays are
		/// shifted here.
		/// </summary>
		public void InsertRow()
		{
			int nTopRow = flgdData.Row;
			int row = flgdData.RowSel;
			if (bClickFlex)
			{
				nTopRow = flgdData_Next.Row;
				row = flgdData_Next.RowSel;
			}
			PosDataSwap = true;
			// Row and RowSel are swapped when needed so that nTopRow is always the top of the
			// selection, whichever way it was dragged.
			if (row < nTopRow)
			{
				int nTmpRow = nTopRow;
				nTopRow = row;
				row = nTmpRow;
			}
			// With Row = 7 and RowSel = 5, the swap gives nTopRow = 5 and row = 7, so 3 blanks are
			// inserted.
			int nInsertNum = row - nTopRow + 1;
			if (D_POS_DATA_ROW < nTopRow || m_nStartIdx + nTopRow < Common.D_POS_MAX + D_POS_DATA_ROW)
			{
				// Each pass inserts at the same index, so n passes leave n consecutive blanks
				// there.
				for (int i = 0; i < nInsertNum; i++)
				{
					for (int j = 0; j < Common.g_SystemInfo.nAxisNum; j++)
					{
						Common.PositionData[] arrPosData = (Common.PositionData[])m_arrPosInfo.arrPosData[j];
						Common.Insert(arrPosData, new Common.PositionData(), m_nStartIdx + nTopRow - D_POS_DATA_ROW);
					}
					// The shift runs only when the insert index isn't the last slot. The new slot
					// is zeroed either way.
					if (m_nStartIdx + nTopRow - D_POS_DATA_ROW < m_arrPosInfo.nH.Length - 1)
					{
						for (int nHIdx = m_arrPosInfo.nH.Length - 1; m_nStartIdx + nTopRow - D_POS_DATA_ROW < nHIdx; nHIdx--)
						{
							m_arrPosInfo.nH[nHIdx] = m_arrPosInfo.nH[nHIdx - 1];
						}
					}
					m_arrPosInfo.nH[m_nStartIdx + nTopRow - D_POS_DATA_ROW] = 0;
					if (m_nStartIdx + nTopRow - D_POS_DATA_ROW < m_arrPosInfo.nOut.Length - 1)
					{
						for (int nOutIdx = m_arrPosInfo.nOut.Length - 1; m_nStartIdx + nTopRow - D_POS_DATA_ROW < nOutIdx; nOutIdx--)
						{
							m_arrPosInfo.nOut[nOutIdx] = m_arrPosInfo.nOut[nOutIdx - 1];
						}
					}
					m_arrPosInfo.nOut[m_nStartIdx + nTopRow - D_POS_DATA_ROW] = 0;
					Common.Insert(m_arrPosInfo.strComment, "", m_nStartIdx + nTopRow - D_POS_DATA_ROW);
				}
				m_nPositionNum += nInsertNum;
				// If the count now runs past D_POS_MAX, it is cut back so the window ends exactly
				// at D_POS_MAX.
				if (Common.D_POS_MAX < m_nStartIdx + m_nPositionNum)
				{
					m_nPositionNum = Common.D_POS_MAX - m_nStartIdx;
				}
				// No AddItem is needed here because nTopRow is an existing selected row, so the
				// guard in UpdatePositionData passes.
				UpdatePositionData(nTopRow - D_POS_DATA_ROW);
				DataEdit = true;
			}
			else
			{
				// Shown when the range check fails. It joins resource strings 388 and 389 on two
				// lines under the product name.
				MessageBox.Show(Common.GetResourceStr(388) + "\r\n" + Common.GetResourceStr(389), Application.ProductName);
			}
			PosDataSwap = false;
		}
	}
}
