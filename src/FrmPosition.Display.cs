/*
 * Fills the two position-data grids, flgdData and flgdData_Next, with the same content from
 * m_arrPosInfo. Each grid gets a header row of axis names, a unit row, and one row per position
 * starting at m_nStartIdx. DispPositionData rebuilds the data rows from scratch and sets the jump
 * box range, while UpdatePosData only rewrites values and styles in rows that already exist, so it
 * relies on an earlier DispPositionData call to have added them. Both methods recompute the shared
 * FrmMain.TypeR1 to TypeR4 flags from the device names in Common.g_AxisDataList, and these flags
 * decide whether an axis's unit label reads "(deg)" in mm mode.
 */
using System;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace XA_PB4
{
	public partial class FrmPosition : System.Windows.Forms.Form
	{
		//==============================
		// 位置決めデータ画面表示更新
		//==============================
		public void DispPositionData()
		{
			// Works in a fixed order: header rows, then the data rows for positions m_nStartIdx to
			// m_nStartIdx+m_nPositionNum-1, then the jump range. lRow is the header row being
			// written: 0 for axis names, 1 for units.
			int lRow = 0;
			String strMmUnit = "";

			// 表示更新準備
			PosDataSwap = true;

			//-------------
			// ヘッダの設定 
			//-------------

			// 軸設定
			lRow = 0;
			// Each axis owns a block of three columns (speed, acceleration, position), so axis k
			// sits at columns 3k+1 to 3k+3: axis 0 fills 1 to 3 and axis 3 fills 10 to 12. The
			// axis name is repeated in all three cells of its block, and Common.g_AxisNameList
			// needs at least four entries.
			flgdData.SetData(lRow,1,Common.g_AxisNameList[0]);
			flgdData.SetData(lRow,2,Common.g_AxisNameList[0]);
			flgdData.SetData(lRow,3,Common.g_AxisNameList[0]);
			flgdData.SetData(lRow,4,Common.g_AxisNameList[1]);
			flgdData.SetData(lRow,5,Common.g_AxisNameList[1]);
			flgdData.SetData(lRow,6,Common.g_AxisNameList[1]);
			flgdData.SetData(lRow,7,Common.g_AxisNameList[2]);
			flgdData.SetData(lRow,8,Common.g_AxisNameList[2]);
			flgdData.SetData(lRow,9,Common.g_AxisNameList[2]);
			flgdData.SetData(lRow,10,Common.g_AxisNameList[3]);
			flgdData.SetData(lRow,11,Common.g_AxisNameList[3]);
			flgdData.SetData(lRow,12,Common.g_AxisNameList[3]);

			lRow = 0;
			// The Next grid gets the identical header, so both grids keep the same column layout.
			flgdData_Next.SetData(lRow,1,Common.g_AxisNameList[0]);
			flgdData_Next.SetData(lRow,2,Common.g_AxisNameList[0]);
			flgdData_Next.SetData(lRow,3,Common.g_AxisNameList[0]);
			flgdData_Next.SetData(lRow,4,Common.g_AxisNameList[1]);
			flgdData_Next.SetData(lRow,5,Common.g_AxisNameList[1]);
			flgdData_Next.SetData(lRow,6,Common.g_AxisNameList[1]);
			flgdData_Next.SetData(lRow,7,Common.g_AxisNameList[2]);
			flgdData_Next.SetData(lRow,8,Common.g_AxisNameList[2]);
			flgdData_Next.SetData(lRow,9,Common.g_AxisNameList[2]);
			flgdData_Next.SetData(lRow,10,Common.g_AxisNameList[3]);
			flgdData_Next.SetData(lRow,11,Common.g_AxisNameList[3]);
			flgdData_Next.SetData(lRow,12,Common.g_AxisNameList[3]);

            // The four flags are cleared before testing so that an axis whose device name no
            // longer contains "R" loses its flag. They are static members of FrmMain, so code
            // outside this form sees the result. Common.g_AxisDataList must hold four DeviceData
            // entries with non-null names.
            FrmMain.TypeR1 = false;
            FrmMain.TypeR2 = false;
            FrmMain.TypeR3 = false;
            FrmMain.TypeR4 = false;

			int result;
			// IndexOf gives the index of the first "R" or -1, so an uppercase R anywhere in the
			// name marks the axis, not only a leading one.
			result = ((Common.DeviceData)Common.g_AxisDataList[0]).strDeviceName.IndexOf("R");
			if(result >= 0)
			{
				FrmMain.TypeR1 = true;
			}
			result = ((Common.DeviceData)Common.g_AxisDataList[1]).strDeviceName.IndexOf("R");
			if(result >= 0)
			{
				FrmMain.TypeR2 = true;
			}
			result = ((Common.DeviceData)Common.g_AxisDataList[2]).strDeviceName.IndexOf("R");
			if(result >= 0)
			{
				FrmMain.TypeR3 = true;
			}
			result = ((Common.DeviceData)Common.g_AxisDataList[3]).strDeviceName.IndexOf("R");
			if(result >= 0)
			{
				FrmMain.TypeR4 = true;
			}
			//----------
			// 表示単位
			//----------
			lRow++;
			// Only nDispMmUnit equal to 1 selects the mm label; any other value, 0 included,
			// selects the pulse label.
			if(Common.g_SystemInfo.nDispMmUnit == 1)
			{
				strMmUnit = Common.GetResourceStr(230);		//mm
			}
			else
			{
				strMmUnit = Common.GetResourceStr(229);		//pulse
			}
			// Cleared on every full rebuild; UpdatePosData leaves DataEdit unchanged.
			DataEdit = false;
			if(Common.g_SystemInfo.nDispMmUnit == 1)
			{
				// In mm mode an axis flagged as R shows "(deg)" in place of the mm text. The local
				// copy is reset to strMmUnit before each axis so one axis's "(deg)" does not carry
				// into the next. The label goes over the block's third column, the position
				// column, for example column 3 for axis 0 and column 12 for axis 3.
				string localEditMmUnit = strMmUnit;

				if (FrmMain.TypeR1)
				{
					localEditMmUnit = "(deg)";
				}
				flgdData.SetData(lRow,3,Common.GetResourceStr(228) + localEditMmUnit);	//単位
				flgdData_Next.SetData(lRow,3,Common.GetResourceStr(228) + localEditMmUnit);	//単位

				localEditMmUnit = strMmUnit;
				if (FrmMain.TypeR2)
				{
					localEditMmUnit = "(deg)";
				}
				flgdData.SetData(lRow,6,Common.GetResourceStr(228) + localEditMmUnit);	//単位
				flgdData_Next.SetData(lRow,6,Common.GetResourceStr(228) + localEditMmUnit);	//単位

				localEditMmUnit = strMmUnit;
				if (FrmMain.TypeR3)
				{
					localEditMmUnit = "(deg)";
				}
				flgdData.SetData(lRow,9,Common.GetResourceStr(228) + localEditMmUnit);	//単位
				flgdData_Next.SetData(lRow,9,Common.GetResourceStr(228) + localEditMmUnit);	//単位

				localEditMmUnit = strMmUnit;
				if (FrmMain.TypeR4)
				{
					localEditMmUnit = "(deg)";
				}
				flgdData.SetData(lRow,12,Common.GetResourceStr(228) + localEditMmUnit);	//単位
				flgdData_Next.SetData(lRow,12,Common.GetResourceStr(228) + localEditMmUnit);	//単位
			}
			else
			{
                // In pulse mode every axis shows the pulse unit, whether or not it is flagged as
                // R.
                flgdData.SetData(lRow, 3, Common.GetResourceStr(228) + strMmUnit);	//単位
                flgdData.SetData(lRow, 6, Common.GetResourceStr(228) + strMmUnit);	//単位
                flgdData.SetData(lRow, 9, Common.GetResourceStr(228) + strMmUnit);	//単位
                flgdData.SetData(lRow, 12, Common.GetResourceStr(228) + strMmUnit);	//単位

				flgdData_Next.SetData(lRow,3,Common.GetResourceStr(228) + strMmUnit);	//単位
				flgdData_Next.SetData(lRow,6,Common.GetResourceStr(228) + strMmUnit);	//単位
				flgdData_Next.SetData(lRow,9,Common.GetResourceStr(228) + strMmUnit);	//単位
				flgdData_Next.SetData(lRow,12,Common.GetResourceStr(228) + strMmUnit);	//単位
			}

			// Redraw stays off while rows are removed and added, so the grids repaint once when it
			// is switched back on after the loop.
			flgdData.Redraw = false;
			flgdData_Next.Redraw = false;

			//--------
			// 行挿入
			//--------
			if( (m_arrPosInfo != null) && (Common.g_arrDeviceList != null) )
			{
				// Every row from D_POS_DATA_ROW to the end is removed, which keeps the header rows
				// and rebuilds all data rows from nothing. When m_arrPosInfo or the device list is
				// null, this block is skipped and the old data rows remain.
				flgdData.Rows.RemoveRange(D_POS_DATA_ROW,flgdData.Rows.Count-D_POS_DATA_ROW);
				flgdData_Next.Rows.RemoveRange(D_POS_DATA_ROW,flgdData_Next.Rows.Count-D_POS_DATA_ROW);
				// Each axis array in arrPosData, and nH, nOut and strComment, must hold at least
				// m_nStartIdx+m_nPositionNum entries, or the indexing below throws. With
				// m_nPositionNum 0 no rows are added and only the headers remain.
				for(int i=0;i<m_nPositionNum;i++)
				{
					// 行挿入
					flgdData.Rows.Add();
					// Rows are appended at the bottom, so the new row's index is D_POS_DATA_ROW+i,
					// the index every write below uses.
					flgdData_Next.Rows.Add();

					// No.
					flgdData.SetData(i+D_POS_DATA_ROW,0,(m_nStartIdx+i+1).ToString());
					// The No. text is 1-based: with m_nStartIdx 100, the first added row (i 0)
					// reads "101". The jump range at the end parses this text back into numbers.
					flgdData_Next.SetData(i+D_POS_DATA_ROW,0,(m_nStartIdx+i+1).ToString());

					//---------
					// 軸データ
					//---------
					for(int axis=0;axis<m_arrPosInfo.arrPosData.Count;axis++)
					{
						// 位置決めデータ取得
						Common.PositionData[] arrPosData= (Common.PositionData[])m_arrPosInfo.arrPosData[axis];

						// 速度
						flgdData.SetData(i+D_POS_DATA_ROW,3*axis+1,arrPosData[m_nStartIdx+i].nVel.ToString());
						// Speed and acceleration fill the first two columns of the axis block; for
						// axis 2 these are columns 7 and 8.
						flgdData.SetData(i+D_POS_DATA_ROW,3*axis+2,arrPosData[m_nStartIdx+i].nAcc.ToString());
						flgdData_Next.SetData(i+D_POS_DATA_ROW,3*axis+1,arrPosData[m_nStartIdx+i].nVel.ToString());
						flgdData_Next.SetData(i+D_POS_DATA_ROW,3*axis+2,arrPosData[m_nStartIdx+i].nAcc.ToString());

						//-------------
						// セルスタイル
						//-------------
						int nColNo_1 = (3*axis)+0+1;
						// Block shading follows the parity of the block's first column. Axis 0
						// starts at column 1 (odd, NormalColorCell), axis 1 at 4 (even,
						// NormalCell), axis 2 at 7 (colored) and axis 3 at 10 (plain), so the
						// blocks alternate.
						int nColNo_2 = (3*axis)+1+1;
						int nColNo_3 = (3*axis)+2+1;
						// The _n columns hold the same numbers as the plain ones; the Next grid
						// differs only in using its own _Next style names.
						int nColNo_1_n = (3*axis)+0+1;
						int nColNo_2_n = (3*axis)+1+1;
						int nColNo_3_n = (3*axis)+2+1;
						//フレキシブルフォーカス
						if(nColNo_1%2 == 0)
						{
							flgdData.SetCellStyle(i+D_POS_DATA_ROW,nColNo_1,"NormalCell");
							flgdData.SetCellStyle(i+D_POS_DATA_ROW,nColNo_2,"NormalCell");
							flgdData.SetCellStyle(i+D_POS_DATA_ROW,nColNo_3,"NormalCell");
						}
						else
						{
							flgdData.SetCellStyle(i+D_POS_DATA_ROW,nColNo_1,"NormalColorCell");
							flgdData.SetCellStyle(i+D_POS_DATA_ROW,nColNo_2,"NormalColorCell");
							flgdData.SetCellStyle(i+D_POS_DATA_ROW,nColNo_3,"NormalColorCell");
						}
						////////////////////
						//フレキシブルフォーカス
						if(nColNo_1_n%2 == 0)
						{
							flgdData_Next.SetCellStyle(i+D_POS_DATA_ROW,nColNo_1_n,"NormalCell_Next");
							flgdData_Next.SetCellStyle(i+D_POS_DATA_ROW,nColNo_2_n,"NormalCell_Next");
							flgdData_Next.SetCellStyle(i+D_POS_DATA_ROW,nColNo_3_n,"NormalCell_Next");
						}
						else
						{
							flgdData_Next.SetCellStyle(i+D_POS_DATA_ROW,nColNo_1_n,"NormalColorCell_Next");
							flgdData_Next.SetCellStyle(i+D_POS_DATA_ROW,nColNo_2_n,"NormalColorCell_Next");
							flgdData_Next.SetCellStyle(i+D_POS_DATA_ROW,nColNo_3_n,"NormalColorCell_Next");
						}
						/////////////////////
						// ポジション
						String strData;
						// nDispMmUnit 0 shows the raw pulse count, and any other value shows
						// dPosition with three decimals, so 12.5 becomes "12.500". This method
						// shows dPosition as stored and does not recompute it from nPulse the way
						// UpdatePosData does.
						if(Common.g_SystemInfo.nDispMmUnit == 0)
						{
							strData = arrPosData[m_nStartIdx+i].nPulse.ToString();
						}
						else
						{
							strData = arrPosData[m_nStartIdx+i].dPosition.ToString("f3");
						}
						// nWay rewrites the text: 0 replaces it with "N", 2 prefixes "+", 3
						// prefixes "-", and any other value, 1 included, leaves the number
						// unchanged. For example, pulse 500 with nWay 2 shows "+500".
						switch(arrPosData[m_nStartIdx+i].nWay)
						{
							case 0:
								strData = "N";
							break;

							// 1方向
							case 2:
								strData = "+" + strData;
							break;

							// 1方向
							case 3:
								strData = "-" + strData;
							break;
						}
						// Position goes into the block's third column, the same column whose
						// header cell holds the unit label.
						flgdData.SetData(i+D_POS_DATA_ROW,3*axis+3,strData);
						flgdData_Next.SetData(i+D_POS_DATA_ROW,3*axis+3,strData);
					}

					//-----
					// H
					//-----
					flgdData.SetData(i+D_POS_DATA_ROW,13,m_arrPosInfo.nH[m_nStartIdx+i].ToString());
					// 小出力指定
					flgdData.SetData(i+D_POS_DATA_ROW,14,m_arrPosInfo.nOut[m_nStartIdx+i].ToString());
					// コメント
					flgdData.SetData(i+D_POS_DATA_ROW,15,m_arrPosInfo.strComment[m_nStartIdx+i]);
					// Columns 13, 14 and 15 follow the four axis blocks. They hold H, the output
					// number and the comment from m_arrPosInfo, taken at the same index as the
					// axis data.
					flgdData_Next.SetData(i+D_POS_DATA_ROW,13,m_arrPosInfo.nH[m_nStartIdx+i].ToString());
					flgdData_Next.SetData(i+D_POS_DATA_ROW,14,m_arrPosInfo.nOut[m_nStartIdx+i].ToString());
					flgdData_Next.SetData(i+D_POS_DATA_ROW,15,m_arrPosInfo.strComment[m_nStartIdx+i]);

					//-------------
					// セルスタイル
					//-------------
					//フレキシブルフォーカス
					if(Common.g_SystemInfo.nAxisNum%2 == 0)
					{
						// Columns 13 and 14 are colored when nAxisNum is even and plain when odd.
						// With nAxisNum 4 the last block (axis 3, plain) is followed by colored
						// columns; with 3, the colored axis 2 block is followed by plain ones.
						flgdData.SetCellStyle(i+D_POS_DATA_ROW,13,"NormalColorCell");
						flgdData.SetCellStyle(i+D_POS_DATA_ROW,14,"NormalColorCell");
						flgdData_Next.SetCellStyle(i+D_POS_DATA_ROW,13,"NormalColorCell_Next");
						flgdData_Next.SetCellStyle(i+D_POS_DATA_ROW,14,"NormalColorCell_Next");
					}
					else
					{
						flgdData.SetCellStyle(i+D_POS_DATA_ROW,13,"NormalCell");
						flgdData.SetCellStyle(i+D_POS_DATA_ROW,14,"NormalCell");
						flgdData_Next.SetCellStyle(i+D_POS_DATA_ROW,13,"NormalCell_Next");
						flgdData_Next.SetCellStyle(i+D_POS_DATA_ROW,14,"NormalCell_Next");
					}
					// The comment column always uses its own style, whatever the axis count.
					flgdData.SetCellStyle(i+D_POS_DATA_ROW,15,"NormalCommentCell");
					flgdData_Next.SetCellStyle(i+D_POS_DATA_ROW,15,"NormalCommentCell_Next");

					//--------
					// 文字配置
					//--------
					flgdData.Rows[i+D_POS_DATA_ROW].TextAlign = TextAlignEnum.CenterCenter;
					// Centering is set per row only here; UpdatePosData does not touch alignment,
					// so rows keep what this method gave them.
					flgdData_Next.Rows[i+D_POS_DATA_ROW].TextAlign = TextAlignEnum.CenterCenter;
				}
			}
			// Redraw is restored even when the null check skipped the row rebuild.
			flgdData.Redraw = true;
			flgdData_Next.Redraw = true;

			// The jump box's range comes from the No. column text, so it is always 1-based: the
			// first shown row gives m_nStartIdx+1, and the row at m_nPositionNum+1 gives the last.
			// If D_POS_DATA_ROW is 2, that is the last data row, so with m_nStartIdx 100 and 50
			// rows the range is 101 to 150. If no rows were added (null data or zero count), the
			// range is left as it was.
			if( (m_arrPosInfo != null) && (Common.g_arrDeviceList != null) && (m_nPositionNum > 0) )
			{
				txtJump.Minimum = int.Parse(flgdData[D_POS_DATA_ROW,0].ToString());
				txtJump.Maximum = int.Parse(flgdData[m_nPositionNum+1,0].ToString());
			}

			// 表示更新完了
			PosDataSwap = false;
		}

		// 特定位置決めデータ表示更新
		public void UpdatePosData()
		{
			// Refreshes values and styles in the data rows already in the grids and rewrites the
			// unit row (lRow 1). It adds and removes no rows, and it leaves header row 0, the No.
			// column, alignment, Redraw and the jump range unchanged. The window of positions is
			// still m_nStartIdx with m_nPositionNum rows.
			int lRow = 1;
			String strMmUnit = "";
			int nWkX = 0;

			// Held true from before the first cell write until the last line of each method.
			// Neither method uses try/finally, so an exception thrown in between leaves
			// PosDataSwap true.
			PosDataSwap = true;

			//----------
			// 表示単位
			//----------
			if(Common.g_SystemInfo.nDispMmUnit == 1)
			{
				strMmUnit = Common.GetResourceStr(230);		//mm
			}
			else
			{
				strMmUnit = Common.GetResourceStr(229);		//pulse
			}

			// 軸が設定によって変わるかもしれないので。。
			UpdateSpeedSetting();

			// These writes give every axis the plain unit. After UpdateSpeedSetting returns, the
			// TypeR flags are recomputed and the same cells are written again below, so the later
			// writes decide the final text.
			flgdData.SetData(lRow,3,Common.GetResourceStr(228) + strMmUnit);	//単位
			flgdData.SetData(lRow,6,Common.GetResourceStr(228) + strMmUnit);	//単位
			flgdData.SetData(lRow,9,Common.GetResourceStr(228) + strMmUnit);	//単位
			flgdData.SetData(lRow,12,Common.GetResourceStr(228) + strMmUnit);	//単位
			flgdData_Next.SetData(lRow,3,Common.GetResourceStr(228) + strMmUnit);	//単位
			flgdData_Next.SetData(lRow,6,Common.GetResourceStr(228) + strMmUnit);	//単位
			flgdData_Next.SetData(lRow,9,Common.GetResourceStr(228) + strMmUnit);	//単位
			flgdData_Next.SetData(lRow,12,Common.GetResourceStr(228) + strMmUnit);	//単位

            // Recomputed after UpdateSpeedSetting so the flags match the axis devices as they
            // stand once that call has returned. The rule is the same as in DispPositionData.
            FrmMain.TypeR1 = false;
            FrmMain.TypeR2 = false;
            FrmMain.TypeR3 = false;
            FrmMain.TypeR4 = false;

			int result;
			result = ((Common.DeviceData)Common.g_AxisDataList[0]).strDeviceName.IndexOf("R");
			if(result >= 0)
			{
				FrmMain.TypeR1 = true;
			}
			result = ((Common.DeviceData)Common.g_AxisDataList[1]).strDeviceName.IndexOf("R");
			if(result >= 0)
			{
				FrmMain.TypeR2 = true;
			}
			result = ((Common.DeviceData)Common.g_AxisDataList[2]).strDeviceName.IndexOf("R");
			if(result >= 0)
			{
				FrmMain.TypeR3 = true;
			}
			result = ((Common.DeviceData)Common.g_AxisDataList[3]).strDeviceName.IndexOf("R");
			if(result >= 0)
			{
				FrmMain.TypeR4 = true;
			}

			// Same labelling as DispPositionData: in mm mode R axes show "(deg)", and in any other
			// mode every axis shows the pulse unit.
			if(Common.g_SystemInfo.nDispMmUnit == 1)
			{
				string localEditMmUnit = strMmUnit;

				if (FrmMain.TypeR1)
				{
					localEditMmUnit = "(deg)";
				}
				flgdData.SetData(lRow,3,Common.GetResourceStr(228) + localEditMmUnit);	//単位
				flgdData_Next.SetData(lRow,3,Common.GetResourceStr(228) + localEditMmUnit);	//単位
				
				localEditMmUnit = strMmUnit;
				if (FrmMain.TypeR2)
				{
					localEditMmUnit = "(deg)";
				}
				flgdData.SetData(lRow,6,Common.GetResourceStr(228) + localEditMmUnit);	//単位
				flgdData_Next.SetData(lRow,6,Common.GetResourceStr(228) + localEditMmUnit);	//単位

				localEditMmUnit = strMmUnit;
				if (FrmMain.TypeR3)
				{
					localEditMmUnit = "(deg)";
				}
				flgdData.SetData(lRow,9,Common.GetResourceStr(228) + localEditMmUnit);	//単位
				flgdData_Next.SetData(lRow,9,Common.GetResourceStr(228) + localEditMmUnit);	//単位

				localEditMmUnit = strMmUnit;
				if (FrmMain.TypeR4)
				{
					localEditMmUnit = "(deg)";
				}
				flgdData.SetData(lRow,12,Common.GetResourceStr(228) + localEditMmUnit);	//単位
				flgdData_Next.SetData(lRow,12,Common.GetResourceStr(228) + localEditMmUnit);	//単位
			}
			else
			{
                flgdData.SetData(lRow, 3, Common.GetResourceStr(228) + strMmUnit);	//単位
                flgdData.SetData(lRow, 6, Common.GetResourceStr(228) + strMmUnit);	//単位
                flgdData.SetData(lRow, 9, Common.GetResourceStr(228) + strMmUnit);	//単位
                flgdData.SetData(lRow, 12, Common.GetResourceStr(228) + strMmUnit);	//単位

				flgdData_Next.SetData(lRow,3,Common.GetResourceStr(228) + strMmUnit);	//単位
				flgdData_Next.SetData(lRow,6,Common.GetResourceStr(228) + strMmUnit);	//単位
				flgdData_Next.SetData(lRow,9,Common.GetResourceStr(228) + strMmUnit);	//単位
				flgdData_Next.SetData(lRow,12,Common.GetResourceStr(228) + strMmUnit);	//単位
			}

			//--------
			// 行更新
			//--------
			if( (m_arrPosInfo != null) && (Common.g_arrDeviceList != null) )
			{
				// The loop stops at m_nPositionNum or at the last existing flgdData row, whichever
				// comes first. With 50 positions but only 30 data rows present, only 30 are
				// refreshed, and missing rows are never added. The bound checks flgdData only, so
				// flgdData_Next must have at least as many rows.
				for(int y=0;(y<m_nPositionNum)&&((D_POS_DATA_ROW+y)<flgdData.Rows.Count);y++)
				{
					//---------
					// 軸データ
					//---------
					for(int axis=0;axis<m_arrPosInfo.arrPosData.Count;axis++)
					{
						nWkX = 1;
						// 位置決めデータ取得
						Common.PositionData[] arrPosData= (Common.PositionData[])m_arrPosInfo.arrPosData[axis];

						int nColNo_1 = (3*axis)+0+1;
						int nColNo_2 = (3*axis)+1+1;
						int nColNo_3 = (3*axis)+2+1;
						int nColNo_1_n = (3*axis)+0+1;
						int nColNo_2_n = (3*axis)+1+1;
						int nColNo_3_n = (3*axis)+2+1;

						// 速度
						flgdData.SetData(y+D_POS_DATA_ROW,(3*axis)+1,arrPosData[m_nStartIdx+y].nVel.ToString());
						flgdData.SetData(y+D_POS_DATA_ROW,(3*axis)+2,arrPosData[m_nStartIdx+y].nAcc.ToString());
						flgdData_Next.SetData(y+D_POS_DATA_ROW,(3*axis)+1,arrPosData[m_nStartIdx+y].nVel.ToString());
						flgdData_Next.SetData(y+D_POS_DATA_ROW,(3*axis)+2,arrPosData[m_nStartIdx+y].nAcc.ToString());

						// ポジション
						String strData="";
						if(Common.g_SystemInfo.nDispMmUnit == 0)
						{
							strData = arrPosData[m_nStartIdx+y].nPulse.ToString();
						}
						else
						{
							// In mm mode the position is recomputed from nPulse with
							// Common.GetPulseToMm and the axis's DeviceData, then stored back into
							// the element of m_arrPosInfo's own array. A later DispPositionData
							// therefore shows this converted value. The same axis index reads both
							// lists, so g_AxisDataList must be in the same order as arrPosData.
							arrPosData[m_nStartIdx+y].dPosition = Common.GetPulseToMm((Common.DeviceData)Common.g_AxisDataList[axis],arrPosData[m_nStartIdx+y].nPulse);
							strData = arrPosData[m_nStartIdx+y].dPosition.ToString("f3");
						}
						// Direction marks work as in DispPositionData: 0 gives "N", and 2 and 3
						// prefix "+" and "-".
						switch(arrPosData[m_nStartIdx+y].nWay)
						{
							case 0:
								strData = "N";
							break;

							// 1方向
							case 2:
								strData = "+" + strData;
							break;

							// 1方向
							case 3:
								strData = "-" + strData;
							break;
						}


						// Both grids receive the identical position text, in the block's third
						// column.
						flgdData.SetData(y+D_POS_DATA_ROW,(3*axis)+3,strData);
						flgdData_Next.SetData(y+D_POS_DATA_ROW,(3*axis)+3,strData);

						//-------------
						// セルスタイル
						//-------------
						//フレキシブル
						//フレキシブルフォーカス
						if(nColNo_1%2 == 0)
						{
							flgdData.SetCellStyle(y+D_POS_DATA_ROW,nColNo_1,"NormalCell");
							flgdData.SetCellStyle(y+D_POS_DATA_ROW,nColNo_2,"NormalCell");
							flgdData.SetCellStyle(y+D_POS_DATA_ROW,nColNo_3,"NormalCell");
						}
						else
						{
							flgdData.SetCellStyle(y+D_POS_DATA_ROW,nColNo_1,"NormalColorCell");
							flgdData.SetCellStyle(y+D_POS_DATA_ROW,nColNo_2,"NormalColorCell");
							flgdData.SetCellStyle(y+D_POS_DATA_ROW,nColNo_3,"NormalColorCell");
						}
						////////////////////////////////////////////
						if(nColNo_1%2 == 0)
						{
							// The Next grid's parity test uses nColNo_1, which equals nColNo_1_n,
							// so both grids shade the same blocks.
							flgdData_Next.SetCellStyle(y+D_POS_DATA_ROW,nColNo_1_n,"NormalCell_Next");
							flgdData_Next.SetCellStyle(y+D_POS_DATA_ROW,nColNo_2_n,"NormalCell_Next");
							flgdData_Next.SetCellStyle(y+D_POS_DATA_ROW,nColNo_3_n,"NormalCell_Next");
						}
						else
						{
							flgdData_Next.SetCellStyle(y+D_POS_DATA_ROW,nColNo_1_n,"NormalColorCell_Next");
							flgdData_Next.SetCellStyle(y+D_POS_DATA_ROW,nColNo_2_n,"NormalColorCell_Next");
							flgdData_Next.SetCellStyle(y+D_POS_DATA_ROW,nColNo_3_n,"NormalColorCell_Next");
						}
                        ////////////////////////////////////////////////////////
						nWkX += 2;
					}

					//-----
					// H
					//-----
					flgdData.SetData(y+D_POS_DATA_ROW,13,m_arrPosInfo.nH[m_nStartIdx+y].ToString());
					// 小出力指定
					flgdData.SetData(y+D_POS_DATA_ROW,14,m_arrPosInfo.nOut[m_nStartIdx+y].ToString());
					// コメント
					flgdData.SetData(y+D_POS_DATA_ROW,15,m_arrPosInfo.strComment[m_nStartIdx+y]);
					// H, output and comment are refreshed for every visited row, from the same
					// index m_nStartIdx+y as the axis data.
					flgdData_Next.SetData(y+D_POS_DATA_ROW,13,m_arrPosInfo.nH[m_nStartIdx+y].ToString());
					flgdData_Next.SetData(y+D_POS_DATA_ROW,14,m_arrPosInfo.nOut[m_nStartIdx+y].ToString());
					flgdData_Next.SetData(y+D_POS_DATA_ROW,15,m_arrPosInfo.strComment[m_nStartIdx+y]);

					//-------------
					// セルスタイル
					//-------------
					//フレキシブル
					//フレキシブルフォーカス
					if(Common.g_SystemInfo.nAxisNum%2 == 0)
					{
						// Same nAxisNum parity rule as DispPositionData: an even axis count colors
						// columns 13 and 14, and an odd count leaves them plain.
						flgdData.SetCellStyle(y+D_POS_DATA_ROW,13,"NormalColorCell");
						flgdData.SetCellStyle(y+D_POS_DATA_ROW,14,"NormalColorCell");
						flgdData_Next.SetCellStyle(y+D_POS_DATA_ROW,13,"NormalColorCell_Next");
						flgdData_Next.SetCellStyle(y+D_POS_DATA_ROW,14,"NormalColorCell_Next");
					}
					else
					{
						flgdData.SetCellStyle(y+D_POS_DATA_ROW,13,"NormalCell");
						flgdData.SetCellStyle(y+D_POS_DATA_ROW,14,"NormalCell");
						flgdData_Next.SetCellStyle(y+D_POS_DATA_ROW,13,"NormalCell_Next");
						flgdData_Next.SetCellStyle(y+D_POS_DATA_ROW,14,"NormalCell_Next");
					}
					// The comment column keeps its fixed style in both grids, whatever the axis
					// count.
					flgdData.SetCellStyle(y+D_POS_DATA_ROW,15,"NormalCommentCell");
					flgdData_Next.SetCellStyle(y+D_POS_DATA_ROW,15,"NormalCommentCell_Next");
				}
			}

			// 表示更新完了
			PosDataSwap = false;
		}
	}
}
