/*
 * Deletes the selected grid rows from the position data, reading the selection from flgdData_Next
 * when bClickFlex is set and from flgdData otherwise. At one index it shifts out each axis's
 * position array, nH, nOut and the comment list, lowers m_nPositionNum and redraws from there.
 * PosDataSwap is true for the whole call.
 */
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace XA_PB4
{
	public partial class FrmPosition : Form
	{
		//******************************************************************************
		//프로그램명 : Position Editor
		//모  듈  명 : FrmPosition
		//기      능 : 위치데이터 Editor
		//******************************************************************************

		public void DeleteRow()
		{
			int nFlgCPRow = flgdData.Row, nFlgCPRowSel = flgdData.RowSel;
			int nF_FirstCol = D_POS_DATA_ROW;

			if(bClickFlex == true) {
				nFlgCPRow = flgdData_Next.Row;
				nFlgCPRowSel = flgdData_Next.RowSel;
				nF_FirstCol = D_POS_DATA_ROW;
			}

			PosDataSwap = true;

			int temp;
			// Row and RowSel can come in either order, so swapping makes nFlgCPRow the top row.
			if(nFlgCPRowSel < nFlgCPRow) { //Row,Sel배치
				temp = nFlgCPRow;
				nFlgCPRow = nFlgCPRowSel;
				nFlgCPRowSel = temp;
			}

			int cnt = nFlgCPRowSel - nFlgCPRow + 1;
			// At least one position stays: with 3 rows selected and m_nPositionNum 2, cnt becomes
			// 1.
			if(m_nPositionNum - cnt < 1) {
				cnt = m_nPositionNum - 1;
			}

			if(nF_FirstCol <= nFlgCPRow &&
				(m_nStartIdx + nFlgCPRow) < (Common.D_POS_MAX + nF_FirstCol)) {
				// Each pass removes at the same index, because each removal moves the following
				// entries up into it.
				for(int i = 0; i < cnt; i++) {
					for(int j = 0; j < Common.g_SystemInfo.nAxisNum; j++) {
						Common.PositionData[] lngPulse = (Common.PositionData[])m_arrPosInfo.arrPosData[j];
						Common.RemoveAt(lngPulse, new Common.PositionData(), m_nStartIdx + nFlgCPRow - nF_FirstCol);
					}
					if((m_nStartIdx + nFlgCPRow - nF_FirstCol) < (m_arrPosInfo.nH.Length - 1)) {
						for(int k = (m_nStartIdx + nFlgCPRow - nF_FirstCol); k < m_arrPosInfo.nH.Length - 1; k++)
							m_arrPosInfo.nH[k] = m_arrPosInfo.nH[k + 1];
					}
					// The freed last slot is zeroed, as is nOut's below.
					m_arrPosInfo.nH[m_arrPosInfo.nH.Length - 1] = 0;
					if((m_nStartIdx + nFlgCPRow - nF_FirstCol) < (m_arrPosInfo.nOut.Length - 1)) {
						for(int k = (m_nStartIdx + nFlgCPRow - nF_FirstCol); k < m_arrPosInfo.nOut.Length - 1; k++)
							m_arrPosInfo.nOut[k] = m_arrPosInfo.nOut[k + 1];
					}

					m_arrPosInfo.nOut[m_arrPosInfo.nOut.Length - 1] = 0;
					Common.RemoveAt(m_arrPosInfo.strComment, "", m_nStartIdx + nFlgCPRow - nF_FirstCol);
				}
				m_nPositionNum = m_nPositionNum - cnt;
				// Redraw begins at the first deleted row, counted from the first data row.
				UpdatePositionData(nFlgCPRow - nF_FirstCol);
				DataEdit = true;
			} else {
				MessageBox.Show(
					Common.GetResourceStr(386) + "\r\n" +
					Common.GetResourceStr(387), Application.ProductName);
			}
			PosDataSwap = false;
		}
	}
}
