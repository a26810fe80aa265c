/*
 * Builds the printed position-table pages and runs the main window's file, drag-and-drop,
 * menu-state and monitor commands. PrintPosHeader draws a page's title, file name, axis names and
 * column headings, plus a footer rule and timestamp, and returns the Y coordinate where data rows
 * begin. PrintPosData then draws rows from that Y until the page's bottom margin or the end index,
 * and returns the next row to print, so a page handler can call the pair once per page. The file
 * commands and the drop handler share the FrmPosition child returned by GetPositionFrm and the
 * static Common state (g_PosInfo, g_AxisDataList, g_AxisNameList, g_SystemInfo.nAxisNum). Each of
 * them asks about unsaved edits before it loads or creates data over the current table.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace XA_PB4
{
	public partial class FrmMain : System.Windows.Forms.Form
	{
		
		#region Global

		#endregion Global

		#region Private Methods

		/// -----------------------------------------------------------------------------
		/// Project      : XA-PB4
		/// Class        : FrmMain
		/// Function     : PrintPosHeader
		///
		/// <summary>位置印刷(ヘッド部分を印刷)</summary>
		/// <returns>現在位置</returns>
		/// <remarks></remarks>
		/// <history>
		/// 	<param name="p_Graphics">印刷用Graphicsオブジェクト</param>
		/// 	<param name="p_rtPrint">印刷領域</param>
		/// 	<param name="p_arrDeviceData">デバイス情報配列</param>
		/// 	<param name="p_strFileName">ファイル名</param>
		/// </history>
		/// -----------------------------------------------------------------------------
		public long PrintPosHeader(Graphics p_Graphics, Rectangle p_rtPrint, ArrayList p_arrDeviceData, String p_strFileName)
		{
			long PrintPosHeader = 0;
			System.String strData = "";
			// lngY is the vertical cursor: it starts at the top of the print rectangle and each
			// block adds its measured height plus a fixed gap.
			long lngY = p_rtPrint.Top;
			// H_WIDTH and ValueW2 grow once per axis, so each column moves further right than its
			// plain multiplier gives. After the loop, ValueW1 keeps the last axis's sub-heading X,
			// which places the trailing headings.
			int H_WIDTH = 0;
			int ValueW1 = 0;
			int ValueW2 = 0;

            // フォントの定義
            Font head_1 = new Font("MS UI Gothic", 14, FontStyle.Bold | FontStyle.Italic);
            Font head_2 = new Font("MS UI Gothic", 13);
            Font head_3 = new Font("MS UI Gothic", 10);
            Font head_4 = new Font("MS UI Gothic", 10);
            Font head_5 = new Font("MS UI Gothic", 7);
            Font head_6 = new Font("MS UI Gothic", 9);
            Font head_7 = new Font("MS UI Gothic", 8);

            // When g_OsType is 1, head_4 drops to 9 pt. That changes both the table label and the
            // footer timestamp.
            if (Common.g_OsType == 1)
            {
                head_4 = new Font("MS UI Gothic", 9);
            }
			
			//見出し
			strData = Common.GetResourceStr(201) + " " + Common.GetResourceStr(202);
			// The title comes from resources 201 and 202 and starts at the left edge. The page
			// number below is right-aligned by subtracting its measured width from the right edge.
			p_Graphics.DrawString(strData, head_1, System.Drawing.Brushes.Black, p_rtPrint.Left, lngY);
			
			strData = "Page：" + m_PrintInfo.nCurrentPage.ToString();
			p_Graphics.DrawString(strData, head_2, System.Drawing.Brushes.Black, (p_rtPrint.Right - p_Graphics.MeasureString(strData, head_2).Width), lngY);
			
			// The advance uses the height of the page-number text in head_2, plus a 5-unit gap.
			lngY = lngY + (int) (p_Graphics.MeasureString(strData, head_2).Height + 5);
			
			//ファイル名
			if (p_strFileName.Length > 0)
			{
				lngY = lngY + 5;
				
				strData = "( " + Common.GetResourceStr(212) + p_strFileName + " )";
				p_Graphics.DrawString(strData, head_3, System.Drawing.Brushes.Black, p_rtPrint.Left, lngY);
				
				lngY = lngY + (int) (p_Graphics.MeasureString(strData, head_3).Height);
			}
			
			lngY = lngY + 20;
			
			//デバイス名
			int i;
			// Draws one device name per axis, each 180 units further right. p_arrDeviceData must
			// hold at least nAxisNum Common.DeviceData entries, or the index or the cast throws.
			for (i = 0; i < Common.g_SystemInfo.nAxisNum; i++)
			{
                Common.DeviceData tmpDevice = (Common.DeviceData)p_arrDeviceData[i];
				strData = "AXIS" + (i + 1).ToString() + "：" + tmpDevice.strDeviceName;
				p_Graphics.DrawString(strData, head_2, System.Drawing.Brushes.Black, p_rtPrint.Left + 180 * i, lngY);
			}
			
			// strData still holds the last axis label, so its height sets the gap. With nAxisNum 0
			// it would be the file-name or page text instead.
			lngY = lngY + (int) (p_Graphics.MeasureString(strData, head_2).Height + 10);
			
			p_Graphics.DrawLine(System.Drawing.Pens.Black, new Point(p_rtPrint.Left, (int) lngY), new Point(p_rtPrint.Right, (int) lngY));
			lngY = lngY + 5;
			
			strData = Common.GetResourceStr(248);
			// The table label is drawn 6 units lower than the axis headings on the same band.
			p_Graphics.DrawString(strData, head_4, System.Drawing.Brushes.Black, p_rtPrint.Left, lngY + 6);
			
			for (i = 0; i < Common.g_SystemInfo.nAxisNum; i++)
			{
                // The unit suffix defaults to "(mm)" and becomes "(deg)" when that axis's TypeR
                // flag is set. Only axes 1 to 4 have flags, so any further axis keeps "(mm)".
                String strUnit = "(mm)";
                switch (i + 1)
                {
                    case 1:
                        if (TypeR1) strUnit = "(deg)";
                        break;
                    case 2:
                        if (TypeR2) strUnit = "(deg)";
                        break;
                    case 3:
                        if (TypeR3)	strUnit = "(deg)";
                        break;
                    case 4:
                        if (TypeR4) strUnit = "(deg)";
                        break;
                }
              
                // With renamed axes, the custom name starts at 140 + 95*i + H_WIDTH and moves left
                // 8 units per character while it is still above 78 + 90*i + H_WIDTH. For i=0: a
                // 3-character name lands at 116, and any name of 8 or more characters stops at 76.
                if (Common.D_AXISNAME_CHANGE)
                {
                    ValueW1 = 140 + (95 * i + H_WIDTH);
                    for(int tmp = 0; tmp < Common.g_AxisNameList[i].ToString().Length; tmp++)
                    {
                        if (ValueW1 > 78 + (90*i + H_WIDTH)) ValueW1 -= 8;

                    }

                    //見出し名を変更した場合は、変更した名前を出力する
                    p_Graphics.DrawString(Common.g_AxisNameList[i].ToString(), head_6, System.Drawing.Brushes.Black, ValueW1, lngY);
                } 
                else 
                {
				    // Without renamed axes, the heading is "AXISn" at 110 + 95*i + H_WIDTH. With
				    // H_WIDTH rising 50 per axis, the step is 145, so axis 2 sits at 255.
				    ValueW1 = 110 + (95 * i + H_WIDTH);
				    strData = "AXIS" + (i + 1).ToString();
				    p_Graphics.DrawString(strData, head_6, System.Drawing.Brushes.Black, ValueW1, lngY);
                }
				// The sub-heading X steps 90 per axis plus 50 accumulated in ValueW2 in mm mode,
				// or 130 plus 14 otherwise. For i=2 that gives 75+180+100=355 in mm mode and
				// 75+260+28=363 otherwise.
				if(Common.g_SystemInfo.nDispMmUnit == 1)
				{
					ValueW1 = 75 + (90 * i + ValueW2);
				}
				else
				{
					ValueW1 = 75 + (130 * i + ValueW2);
				}
				// The sub-heading joins resources 225, 226 and 228, then the mm/deg unit in mm
				// mode or resource 229 in the other mode.
				strData = Common.GetResourceStr(225) + "     " + Common.GetResourceStr(226) + "     " + Common.GetResourceStr(228) + ((Common.g_SystemInfo.nDispMmUnit == 1)? strUnit : Common.GetResourceStr(229));
				p_Graphics.DrawString(strData, head_5, System.Drawing.Brushes.Black, ValueW1, lngY + 20);
				if (Common.g_SystemInfo.nDispMmUnit == 1)
				{
					ValueW2 = ValueW2 + 50;
				}
				else
				{
					ValueW2 = ValueW2 + 14;
				}
				H_WIDTH = H_WIDTH + 50;
			}
			
            
			// These three trailing headings hang off the last axis's sub-heading X, at fixed
			// offsets 131, 157 and 196. They sit 12 units down, between the heading row and the
			// sub-heading row. If nAxisNum is 0, ValueW1 stays 0 and they land near the left.
			strData = Common.GetResourceStr(231);
			p_Graphics.DrawString(strData, head_7, System.Drawing.Brushes.Black, ValueW1 + 131, lngY + 12);
            
			strData = "OUT ";
			p_Graphics.DrawString(strData, head_7, System.Drawing.Brushes.Black, ValueW1 + 157, lngY + 12);
            
			strData = Common.GetResourceStr(234);
			p_Graphics.DrawString(strData, head_7, System.Drawing.Brushes.Black, ValueW1 + 196, lngY + 12);

			// The cast happens before the doubling, so the advance is twice the truncated head_4
			// height, plus 5.
			lngY = lngY + (int) (p_Graphics.MeasureString(strData, head_4).Height)*2 + 5;
			p_Graphics.DrawLine(System.Drawing.Pens.Black, new Point(p_rtPrint.Left, (int) lngY), new Point(p_rtPrint.Right, (int) lngY));
			lngY = lngY + 10;
			// The bottom rule sits on the rectangle's bottom edge. The timestamp goes 5 units
			// below it, right-aligned, which puts it outside the print rectangle.
			p_Graphics.DrawLine(System.Drawing.Pens.Black, new Point(p_rtPrint.Left, p_rtPrint.Bottom), new Point(p_rtPrint.Right, p_rtPrint.Bottom));
			strData = System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
			p_Graphics.DrawString(strData, (head_4), System.Drawing.Brushes.Black, (p_rtPrint.Right - p_Graphics.MeasureString(strData, head_4).Width), p_rtPrint.Bottom + 5);

			// The returned Y is 10 units below the second rule; pass it to PrintPosData as
			// p_nLineHeight.
			PrintPosHeader = lngY;
			return PrintPosHeader;
		}
		
		/// -----------------------------------------------------------------------------
		/// Project      : XA-PB4
		/// Class        : FrmMain
		/// Function     : PrintPosData
		///
		/// <summary>位置印刷(位置データを印刷)</summary>
		/// <returns>出力終了ページ</returns>
		/// <remarks></remarks>
		/// <history>
		/// 	<param name="p_Graphics">印刷用Graphicsオブジェクト</param>
		/// 	<param name="p_rtPrint">印刷領域</param>
		/// 	<param name="p_nLineHeight">現在位置</param>
		/// 	<param name="p_PosInfo">位置データ</param>
		/// 	<param name="p_nPosIdx">開始位置</param>
		/// 	<param name="p_nEndPosIdx">終了位置</param>
		/// </history>
		/// -----------------------------------------------------------------------------
		public int PrintPosData(Graphics p_Graphics, Rectangle p_rtPrint, long p_nLineHeight, Common.PositionInfo p_PosInfo, int p_nPosIdx, int p_nEndPosIdx)
		{
			// The result is the index of the first row not drawn on this page.
			int PrintPosData = 0;
			int nWayNum = 0;
			System.String strData = "";
			int i = 0;
			long lngY = p_nLineHeight;
			int nX = 0;
			int H_WIDTH = 0;

            // This dotted pen (1 on, 3 off) draws the vertical column separators. It is disposed
            // before returning.
            Pen aPen = new Pen(Color.Black, 1);
            aPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            aPen.DashPattern = new float[] { 1, 3 };

            // フォントの定義
            Font head_1 = new Font("MS UI Gothic", 10);
            Font head_2 = new Font("MS UI Gothic", 8);

			// Rows run from p_nPosIdx through p_nEndPosIdx inclusive.
			i = p_nPosIdx;;
			for(; i <= p_nEndPosIdx; i++)
			{
				Common.PositionData[] stPosDatas;
				
				H_WIDTH = 0;
				// Stops once the cursor is within 40 units of the bottom and leaves i on the
				// unprinted row, so the next page resumes there. With Bottom 1000, a start at 200
				// and a 25-unit pitch, rows at 200 to 950 print (31 rows) and 975 breaks.
				if (p_rtPrint.Bottom - 40 <= lngY)
				{
					break;
				}
				
				//スペースNo.
				strData = (i + 1).ToString();
				// The 1-based row number is drawn at a fixed X of 30, not relative to the
				// rectangle's left edge.
				p_Graphics.DrawString(strData, head_1, System.Drawing.Brushes.Black, 30, lngY);
				
				//位置テーブル
				int j = 0;
				for (j = 0; j < Common.g_SystemInfo.nAxisNum; j++)
				{
					// arrPosData holds one PositionData array per axis, indexed by row. Each must
					// have at least p_nEndPosIdx+1 elements.
					stPosDatas = (Common.PositionData[]) p_PosInfo.arrPosData[j];
					
					//位置続く
					strData = "";
					nWayNum = stPosDatas[i].nWay;
					
					//位置数値
					if (Common.g_SystemInfo.nDispMmUnit == 1)
					{
						//速度描画MMBD
						strData = stPosDatas[i].nVel.ToString();
						if (stPosDatas[i].nVel < 10)
						{
							nX = H_WIDTH + 78 + (95 * j);
						}
						else if (stPosDatas[i].nVel >= 10 && stPosDatas[i].nVel < 100)
						{
							nX = H_WIDTH + 75 + (95 * j);
						}
						else
						{
							nX = H_WIDTH + 72 + (95 * j);
						}
						p_Graphics.DrawString(strData, head_1, System.Drawing.Brushes.Black, nX, lngY);
						
						//加速度描画mmBD
						strData = stPosDatas[i].nAcc + "　  ";
						if (stPosDatas[i].nAcc < 10)
						{
							nX = H_WIDTH + 116 + (95 * j);
						}
						else if (stPosDatas[i].nAcc >= 10 && stPosDatas[i].nAcc < 100)
						{
							nX = H_WIDTH + 112 + (95 * j);
						}
						else
						{
							nX = H_WIDTH + 109 + (95 * j);
						}
						p_Graphics.DrawString(strData, head_1, System.Drawing.Brushes.Black, nX, lngY);
						
						//位置方向描画
						if (nWayNum == 0)
						{
							strData = "    N";
						}
						else
						{
							if (nWayNum == 1)
							{
								strData = " ";
							}
							else if (nWayNum == 2)
							{
								strData = "+";
							}
							else if (nWayNum == 3)
							{
								strData = "-";
							}
							strData = strData + stPosDatas[i].dPosition.ToString("f3");
						}
						nX = H_WIDTH + 146 + (95 * j);
						p_Graphics.DrawString(strData, head_1, System.Drawing.Brushes.Black, nX, lngY);
					}
					else
					{
						//速度描画BD
						nX = H_WIDTH + 78 + (100 * j);
						strData = stPosDatas[i].nVel.ToString();
						p_Graphics.DrawString(strData, head_1, System.Drawing.Brushes.Black, nX, lngY);
						
						//加速度描画BD
						strData = stPosDatas[i].nAcc + "　  ";
						nX = H_WIDTH + 115 + (100 * j);
						p_Graphics.DrawString(strData, head_1, System.Drawing.Brushes.Black, nX, lngY);
						
						//位置方向描画
						if (Common.g_SystemInfo.nDispMmUnit == 1)
						{
							nX = H_WIDTH + 162 + (100 * j);
						}
						else
						{
							// The position X is 150 + 98*j + H_WIDTH. For j=2 with H_WIDTH 90,
							// that is 150+196+90=436.
							nX = (int)(H_WIDTH - (2 * j) + 150) + (100 * j);
						}
						if (nWayNum == 0)
						{
							strData = "    N";
						}
						else
						{
							if (nWayNum == 1)
							{
								strData = " ";
							}
							else if (nWayNum == 2)
							{
								strData = "+";
							}
							else if (nWayNum == 3)
							{
								strData = "-";
							}
							// Pulse mode shows the integer pulse count instead of the millimetre
							// position.
							strData = strData + stPosDatas[i].nPulse.ToString();
						}
						p_Graphics.DrawString(strData, head_1, System.Drawing.Brushes.Black, nX, lngY);
						
					}
                    //点線
                    p_Graphics.DrawLine(aPen, p_rtPrint.Left + 35, 105, p_rtPrint.Left + 35, lngY + 20);
                    p_Graphics.DrawLine(aPen, nX + 58, 105, nX + 58, lngY + 20);
					
					// H_WIDTH adds 45 per axis within a row and is reset at the start of each row.
					H_WIDTH = H_WIDTH + 45;
				}
				
				
				//入力疎密度(H)
				strData = "   ";
				// After the axis loop, nX holds the last axis's position X, so the H, OUT and
				// comment columns hang off it (+69, +92, +115).
				p_Graphics.DrawString(strData, head_1, System.Drawing.Brushes.Black, nX + 26, lngY);
				// nH, nOut and strComment are per-row arrays on p_PosInfo, indexed like the
				// position rows.
				strData = p_PosInfo.nH[i].ToString();
				p_Graphics.DrawString(strData, head_1, System.Drawing.Brushes.Black, nX + 69, lngY);
				
				//出力制御
				strData = p_PosInfo.nOut[i].ToString();
				p_Graphics.DrawString(strData, head_1, System.Drawing.Brushes.Black, nX + 92, lngY);
				
				//ｺﾒﾝﾄ
                //1行分(10文字)を表示し、それを超える場合2行目を出力！
                
                    strData = p_PosInfo.strComment[i].ToString();
                    // Comments of 9 characters or fewer print in the 10 pt font. Longer ones print
                    // their first 10 characters in 8 pt and the rest 10 units below:
                    // "ABCDEFGHIJKL" gives "ABCDEFGHIJ" and "KL", and exactly 10 characters gives
                    // an empty second line. The remainder is not wrapped again.
                    if(strData.Length > 9)
                    {
                        String AAA = strData.Substring(0, 10);
                        p_Graphics.DrawString(AAA, head_2, System.Drawing.Brushes.Black, (nX + 115), lngY);
                        AAA = strData.Substring(10, strData.Length - 10);
                        p_Graphics.DrawString(AAA, head_2, System.Drawing.Brushes.Black, (nX + 115), lngY + 10);
                    }
                    else
                    {
                        p_Graphics.DrawString(strData, head_1, System.Drawing.Brushes.Black, (nX + 115), lngY);
                    }
				// The row pitch stays 25 whether or not the comment wrapped; the second comment
				// line fits inside it.
				lngY = lngY + 25;
			}
			
			// If every requested row fit, this equals p_nEndPosIdx + 1.
			PrintPosData = i;

            aPen.Dispose();
			return PrintPosData;

		}

        #endregion

        #region Public Methods

        //--------------------------------------------------------------------
        // 関数定義
        //--------------------------------------------------------------------

        public void FrmMain_DragDrop(System.Object sender, System.Windows.Forms.DragEventArgs e)
        {
            // Drops are re-classified here. Only position files are acted on; a recognised program
            // file passes the check but does nothing in this handler.
            Common.DropFileType enDropFileType = CheckDragData(e);

            if (enDropFileType != Common.DropFileType.Non)
            {
                // Only the first dropped path is used.
                String[] astrFileInfo = (String[])e.Data.GetData(DataFormats.FileDrop);
                if (enDropFileType == Common.DropFileType.Position) //位置データをドロップ
                {
                    // 位置テーブルの取得
                    int nSelIndex = 0;
                    int nSelNum = 0;
                    bool reade = false;

                    // 位置テーブル画面が表示されているかチェック
                    FrmPosition tmpFrm = GetPositionFrm(out reade);
                    if (reade && tmpFrm.DataEdit)
                    {
                        // 位置データが変更ありの場合
                        DialogResult tmpResult = Common.DispMessage(394, MessageBoxButtons.YesNoCancel);
                        if (tmpResult == DialogResult.Yes)
                        {
                            bool bSaveRet = false;
                            string tmpstrBackupFilePath = tmpFrm.FilePath;
                            // An existing path is overwritten directly. Otherwise the overload
                            // with an out path supplies where the data went.
                            if (File.Exists(tmpstrBackupFilePath))
                            {
                                bSaveRet = SavePosData(tmpFrm.StartIdx, tmpFrm.PosNum, tmpstrBackupFilePath, Common.g_PosInfo);
                            }
                            else
                            {
                                bSaveRet = SavePosData(tmpFrm.StartIdx, tmpFrm.PosNum, out tmpstrBackupFilePath, Common.g_PosInfo);
                            }
                            // 上書き保存キャンセルまたは保存失敗時は終了
                            if (!bSaveRet) return;
                        }
                        else if (tmpResult == DialogResult.Cancel) // 取り消し
                        {

                            return;
                        }
                    }

                    // OpenPosData loads the dropped file into Common.g_PosInfo and reports the
                    // start index and row count. A negative start is clamped to 0.
                    if (OpenPosData(astrFileInfo[0], out nSelIndex, out nSelNum, Common.g_PosInfo))
                    {
                        if (nSelIndex < 0) nSelIndex = 0;

                        tmpFrm.MdiParent = this;
                        tmpFrm.PosInfo = Common.g_PosInfo;
                        tmpFrm.FilePath = astrFileInfo[0];
                        tmpFrm.StartIdx = nSelIndex;
                        // The child is made 30 units narrower than the main window.
                        tmpFrm.Width = this.Width - 30;
                        tmpFrm.PosNum = nSelNum;
                        if (reade)
                        {
                            // When axis names are not customised, the list is rebuilt from
                            // resources 220 to 223 and the first four device names. g_AxisDataList
                            // must therefore hold at least four entries.
                            if (Common.D_AXISNAME_CHANGE == false)
                            {
                                Common.g_AxisNameList.Clear();
                                Common.g_AxisNameList.Add(Common.GetResourceStr(220) + ":" + ((Common.DeviceData)Common.g_AxisDataList[0]).strDeviceName);
                                Common.g_AxisNameList.Add(Common.GetResourceStr(221) + ":" + ((Common.DeviceData)Common.g_AxisDataList[1]).strDeviceName);
                                Common.g_AxisNameList.Add(Common.GetResourceStr(222) + ":" + ((Common.DeviceData)Common.g_AxisDataList[2]).strDeviceName);
                                Common.g_AxisNameList.Add(Common.GetResourceStr(223) + ":" + ((Common.DeviceData)Common.g_AxisDataList[3]).strDeviceName);
                            }
                            // An already-open table is redrawn from the new data and its device
                            // info updated, instead of being shown again.
                            tmpFrm.DispPositionData();
                            tmpFrm.UpdateDevice();
                        }
                        else
                        {
                            tmpFrm.Show();
                        }
                    }
                }
            }
        }

        public void FrmMain_DragEnter(System.Object sender, System.Windows.Forms.DragEventArgs e)
        {
            // Only recognised files get the Copy effect; anything else leaves e.Effect as it was,
            // so the drop is refused.
            Common.DropFileType enDropFileType = CheckDragData(e);

            if (enDropFileType != Common.DropFileType.Non)
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

        /// <summary>
        /// Classifies only the first path, and only if that file exists. The extension test uses
        /// IndexOf, so it matches anywhere in the path. The position extension is checked first, so
        /// a path containing both counts as Position.
        /// </summary>
        public Common.DropFileType CheckDragData(System.Windows.Forms.DragEventArgs e)
        {
            Common.DropFileType enDropFileType = Common.DropFileType.Non;

            if ((e.Data.GetDataPresent(DataFormats.FileDrop)))
            {
                String[] astrFileInfo = (String[])e.Data.GetData(DataFormats.FileDrop);

                if (astrFileInfo.Length > 0 && File.Exists(astrFileInfo[0]))
                {
                    if (astrFileInfo[0].IndexOf(Common.D_POS_EXTENSION) >= 0)
                    {
                        enDropFileType = Common.DropFileType.Position;
                    }
                    else if (astrFileInfo[0].IndexOf(Common.D_PRG_EXTENSION) >= 0)
                    {
                        enDropFileType = Common.DropFileType.Program;
                    }
                }
            }

            return enDropFileType;
        }

        public void UpdateFileSaveMenu()
        {

            // With any child active, Save As and the edit commands start enabled and Save starts
            // disabled. The branches below then narrow this by child type.
            if (ActiveMdiChild != null)
            {
                mnuFileSaveAs.Enabled = true;
                mnuFileSave.Enabled = false;

                tb5_InsertLine.Enabled = true;
                mnuEditInsertLine.Enabled = true;
                tb6_DeleteLine.Enabled = true;
                mnuEditLineDelete.Enabled = true;
                tb7_Copy.Enabled = true;
                mnuEditCopy.Enabled = true;
                tb8_Paste.Enabled = true;
                mnuEditPaste.Enabled = true;

                // Children are recognised by their Name string. A position table in input mode
                // enables editing, controller, monitor and view commands; any other mode disables
                // them.
                if (ActiveMdiChild.Name == "FrmPosition")
                {
                    FrmPosition tmpFrm = (FrmPosition)ActiveMdiChild;

                    if (tmpFrm.rdoInput.Checked)
                    {
                        mnuEdit.Enabled = true;
                        tb5_InsertLine.Enabled = true;
                        tb6_DeleteLine.Enabled = true;
                        tb7_Copy.Enabled = true;
                        tb8_Paste.Enabled = true;
                        
                        tb9_ReadCtPos.Enabled = true;
                        tb11_WriteCt.Enabled = true;
                        
                        mnuPosi.Enabled = true;

                        tb12_DataVerify.Enabled = true;
                        tb10_DataCheck.Enabled = true;

                        tb14_Monitor.Enabled = true;

                        mnuMonitor.Enabled = true;

                        mnuView.Enabled = true;

                    }
                    else
                    {
                        mnuEdit.Enabled = false;
                        tb5_InsertLine.Enabled = false;
                        tb6_DeleteLine.Enabled = false;
                        tb7_Copy.Enabled = false;
                        tb8_Paste.Enabled = false;
                        tb9_ReadCtPos.Enabled = false;
                        tb11_WriteCt.Enabled = false;
                        mnuPosi.Enabled = false;

                        tb12_DataVerify.Enabled = false;
                        tb10_DataCheck.Enabled = false;

                        tb14_Monitor.Enabled = false;

                        mnuMonitor.Enabled = false;

                        mnuView.Enabled = false;


                    }

                    //上書き保存可？
                    if (tmpFrm.DataEdit == true)
                    {
                        mnuFileSave.Enabled = true;
                    }

                    //印刷可能？ 常に可能とする。
                    mnuFilePrint.Enabled = true;
                    tb13_Print.Enabled = true;

                }
                else
                {
                    // Any other child type keeps the controller commands but turns off the Save As
                    // enabled above.
                    tb9_ReadCtPos.Enabled = true;
                    tb11_WriteCt.Enabled = true;
                    mnuPosi.Enabled = true;

                    mnuFileSaveAs.Enabled = false;
                }
                
            }
            // ポジションウィンドウが消えた時
            else
            {
                // With no child open, file and edit commands are off, but the controller commands
                // stay available.
                mnuFileSave.Enabled = false;
                mnuFileSaveAs.Enabled = false;
                mnuFilePrint.Enabled = false;
                tb13_Print.Enabled = false;
                tb5_InsertLine.Enabled = false;
                mnuEditInsertLine.Enabled = false;
                tb6_DeleteLine.Enabled = false;
                mnuEditLineDelete.Enabled = false;
                tb7_Copy.Enabled = false;
                mnuEditCopy.Enabled = false;
                tb8_Paste.Enabled = false;
                mnuEditPaste.Enabled = false;

                tb9_ReadCtPos.Enabled = true;
                tb11_WriteCt.Enabled = true;
                mnuPosi.Enabled = true;
                
            }

        }

        public void PosReadEnable(bool p_bFlg)
        {
            // Enables or disables the menu, toolbar, online and alarm-reset buttons, and every MDI
            // child, together. Call it with false before a long operation and true after.
            MainMenu.Enabled = p_bFlg;
            tbMainToolBar.Enabled = p_bFlg;
            btnOnline.Enabled = p_bFlg;
            btnAlarmReset.Enabled = p_bFlg;

            System.Windows.Forms.Form[] objChild = MdiChildren;
            foreach (Form Child in objChild)
            {

                    Child.Enabled = p_bFlg;
            }
        }


        private void tbMainToolBar_ItemClicked(System.Object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
        {

        }

        public bool CTKidoutyu()
        {
            // Returns true only when the version read, the starting-state read and
            // WaitStarting(15000) all succeed.
            bool bRet = true;
            String strVersion = "";
            bool bStarting = false;

            if (GetVersionInfo(out strVersion))
            {
                if ( GetStartingState(out bStarting)) 
                {

                // The marquee progress is shown while waiting. The label is set to resource 3210
                // only when the state says starting has not begun.
                DispProgress(true, ProgressBarStyle.Marquee);
                if (!bStarting)
                {
                    this.lblProgress.Text = Common.GetResourceStr(3210);
                }
                if (WaitStarting(15000))
                {

                    DispProgress(false);
                }
                else
                {
                    // The progress display is hidden on both success and timeout before returning.
                    bRet = false;
                    DispProgress(false);
                }

                }
                else
                {
                    bRet = false;
                }          
            }
            else
            {
                bRet = false;
            }

            return bRet;

        }

        private void mnuFileNew_Click(System.Object sender, System.EventArgs e)
        {

            bool reade = false;

            // 位置テーブル画面が表示されているかチェック
            FrmPosition tmpFrm = GetPositionFrm(out reade);
            if (reade && tmpFrm.DataEdit)
            {
                // 位置データが変更ありの場合
                DialogResult tmpResult = Common.DispMessage(394, MessageBoxButtons.YesNoCancel);
                if (tmpResult == DialogResult.Yes)
                {
                    bool bSaveRet = false;
                    string tmpstrBackupFilePath = tmpFrm.FilePath;
                    if (File.Exists(tmpstrBackupFilePath))
                    {
                        bSaveRet = SavePosData(tmpFrm.StartIdx, tmpFrm.PosNum, tmpstrBackupFilePath, Common.g_PosInfo);
                    }
                    else
                    {
                        bSaveRet = SavePosData(tmpFrm.StartIdx, tmpFrm.PosNum, out tmpstrBackupFilePath, Common.g_PosInfo);
                    }
                    // 上書き保存キャンセルまたは保存失敗時は終了
                    if (!bSaveRet) return;
                    tmpFrm.DataEdit = false;
                }
                else if (tmpResult == DialogResult.No)
                {
                    tmpFrm.DataEdit = false;
                }
                else if (tmpResult == DialogResult.Cancel) // 取り消し
                {


                    return;
                }
            }

            // The current table window is closed before a new one is set up, whatever reade
            // reported.
            tmpFrm.Close();
            
            FrmSelectPosNo1 dlgSelectPos = new FrmSelectPosNo1();
            
            // The outer loop reopens the position-range dialog when the device-file dialog is
            // cancelled (bBack). Any other outcome leaves it.
            while (true)
            {
                if (dlgSelectPos.ShowDialog() == DialogResult.OK)
                {
                    // 選択した範囲の取得
                    int nSelectStart = 0;
                    int nSelectRow = 0;
                    // "All data" means start 0 with D_POS_MAX rows. Otherwise the 1-based range
                    // becomes a 0-based start and an inclusive count: start 5 and end 12 give
                    // start 4 and 8 rows.
                    if (dlgSelectPos.rdoAllData.Checked)
                    {
                        nSelectStart = 0;
                        nSelectRow = Common.D_POS_MAX;
                    }
                    else
                    {
                        nSelectStart = (int) (dlgSelectPos.numStart.Value - 1);
                        nSelectRow = (int) (dlgSelectPos.numEnd.Value - dlgSelectPos.numStart.Value + 1);
                    }

                    // デバイスファイルの選択
                    FrmDeviceFileSel dlgDeviceFile = new FrmDeviceFileSel();
                    bool bBack = false;
                    while (true)
                    {
                        // Offline, the device setup comes from the dialogs below; online, it is
                        // read from the controller.
                        if (dlgDeviceFile.Offline)
                        {
                            if (dlgDeviceFile.ShowDialog() == DialogResult.OK)
                            {
                                // The default-file choice opens device selection. Otherwise a
                                // parameter file is read and applied to g_AxisDataList.
                                if (dlgDeviceFile.DefaultFile)
                                {
                                    FrmDeviceSelect dlgDevSelect = new FrmDeviceSelect();
                                    dlgDevSelect.ArrInitAxis = Common.g_AxisDataList;
                                    dlgDevSelect.InitAxisNum = Common.g_SystemInfo.nAxisNum;
                                    dlgDevSelect.DispBtnBack = true;

                                    DialogResult tmpResult = dlgDevSelect.ShowDialog();
                                    // OK applies the selection; Retry loops back to the
                                    // device-file dialog; anything else leaves the inner loop.
                                    if (tmpResult == DialogResult.OK)
                                    {
                                        ArrayList arrDeviceData = new ArrayList();
                                        ArrayList arrParameter = new ArrayList();
                                        dlgDevSelect.GetDeviceData(arrDeviceData);

                                        // When the selected device count differs from nAxisNum,
                                        // message 1151/1152 asks whether to keep it. Yes keeps the
                                        // selection. No trims from the end or pads with empty
                                        // DeviceData: nAxisNum 3 with 4 selected removes the last
                                        // one.
                                        if (arrDeviceData.Count != Common.g_SystemInfo.nAxisNum)
                                        {
                                            String strMsg = Common.GetResourceStr(1151) + "\r\n" +
                                                            Common.GetResourceStr(1152);
                                            if (MessageBox.Show(strMsg, Application.ProductName,
                                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                            {
                                                int nNewCount = arrDeviceData.Count;
                                                if (Common.g_SystemInfo.nAxisNum < arrDeviceData.Count)
                                                {
                                                    for (int i = 0; i < (nNewCount - Common.g_SystemInfo.nAxisNum); i++)
                                                    {
                                                        arrDeviceData.RemoveAt(arrDeviceData.Count - 1);
                                                    }
                                                }
                                                else
                                                {
                                                    for (int i = 0; i < (Common.g_SystemInfo.nAxisNum - nNewCount); i++)
                                                    {
                                                        arrDeviceData.Add(new Common.DeviceData());
                                                    }
                                                }
                                            }
                                        }

                                        FrmParameter dlgParam = new FrmParameter(this);
                                        // Each selected device takes the first default parameter
                                        // whose first detail matches its size, speed and stroke.
                                        // Device slots beyond the selection, up to D_MAX_AXIS_NUM,
                                        // are reset with new DeviceData(i).
                                        if (dlgParam.GetDefaultParam(arrParameter))
                                        {
                                            bool[] bCheckArray = new bool[arrDeviceData.Count];
                                            int nValidAxis = 0;
                                            for (int i = 0; i < Common.D_MAX_AXIS_NUM; i++)
                                            {
                                                if (i < arrDeviceData.Count)
                                                {
                                                    bCheckArray[i] = false;
                                                    Common.DeviceData tmpDevice = (Common.DeviceData)arrDeviceData[i];
                                                    for (int j = 0; j < arrParameter.Count; j++)
                                                    {
                                                        Common.Parameter stParam = (Common.Parameter)arrParameter[j];
                                                        if (stParam.arrDetail.Count > 0)
                                                        {
                                                            Common.DetailParam stDetail = new Common.DetailParam();
                                                            stDetail.Copy((Common.DetailParam)stParam.arrDetail[0]);
                                                            if (stDetail.nActuatorSize == tmpDevice.nDevSize &&
                                                                stDetail.nActuatorSpeed == tmpDevice.nDevSpeed &&
                                                                stDetail.nActuatorStroke == tmpDevice.nDevStroke)
                                                            {
                                                                // strAxisActuator must have at least 7 characters.
                                                                // With "ABCDEFG", PG and a wide slider, the name
                                                                // becomes "XA-ABCD-EFGEW"; without either it becomes
                                                                // "XA-ABCD-EFG_".
                                                                String strCtrlName = "XA-" +
                                                                    stDetail.strAxisActuator.Substring(0, 4) + "-" +
                                                                    stDetail.strAxisActuator.Substring(4, 3);
                                                                if (tmpDevice.nWithPG == 1)
                                                                {
                                                                    strCtrlName += "E";
                                                                }
                                                                else
                                                                {
                                                                    strCtrlName += "_";
                                                                }
                                                                if (tmpDevice.nWideSlider == 1)
                                                                {
                                                                    strCtrlName += "W";
                                                                }
                                                                tmpDevice.strDeviceName = strCtrlName;
                                                                tmpDevice.nDevLead = (int) stDetail.nAxisLead;
                                                                tmpDevice.nDevPPR = (int) stDetail.nAxisPulse;
                                                                tmpDevice.nDevMaxPulse = stDetail.nAxisStroke;
                                                                SetMaxStrokeCt(tmpDevice);
                                                                SetMaxVelCt(tmpDevice);
                                                                SetMaxAccCt(tmpDevice);
                                                                SetMaxMethodCt(tmpDevice);
                                                                SetMaxHCt(tmpDevice);
                                                                SetMaxOUTCt(tmpDevice);
                                                                // g_AxisDataList must already have D_MAX_AXIS_NUM
                                                                // slots, since entries are replaced by index.
                                                                // Matched axes are written even if a later axis
                                                                // fails to match.
                                                                Common.g_AxisDataList[i] = tmpDevice;
                                                                nValidAxis++;
                                                                bCheckArray[i] = true;
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    Common.g_AxisDataList[i] = new Common.DeviceData(i);
                                                }
                                            }

                                            bool bCheckValid = true;
                                            String strErrAxis = "";
                                            // Unmatched axes are listed 1-based, each followed by
                                            // resource 593 and a comma. The last comma is dropped
                                            // before resource 3209 is appended, e.g. axes 2 and 3
                                            // give "2…,3…".
                                            for (int i = 0; i < bCheckArray.Length; i++)
                                            {
                                                if (!bCheckArray[i])
                                                {
                                                    strErrAxis = strErrAxis + (i + 1).ToString() +
                                                                    Common.GetResourceStr(593) + ",";
                                                    bCheckValid = false;
                                                }
                                            }
                                            if (bCheckValid)
                                            {
                                                // On success, the axis count becomes the number of
                                                // matched devices before the new-table dialog opens.
                                                Common.g_SystemInfo.nAxisNum = nValidAxis;
                                                DispNewPosDlg(nSelectStart, nSelectRow);
                                                break;
                                            }
                                            else
                                            {
                                                MessageBox.Show(strErrAxis.Substring(0, strErrAxis.Length - 1) + " : " +
                                                                Common.GetResourceStr(3209), Application.ProductName);
                                                break;
                                            }
                                        }

                                        // This also leaves the loop when the default parameters
                                        // cannot be read.
                                        break;
                                    }
                                    else if (tmpResult == DialogResult.Retry)
                                    {
                                        continue;
                                    }
                                    
                                    break;
                                }
                                else
                                {
                                    FrmParameter dlgParam = new FrmParameter(this);
                                    Common.Parameter stParam = new Common.Parameter();
                                    if (dlgParam.ReadParamFile(stParam))
                                    {
                                        // SetParamToDeviceData writes the axis count straight into
                                        // g_SystemInfo.nAxisNum. On failure, the device-file
                                        // dialog is shown again.
                                        if (!dlgParam.SetParamToDeviceData(stParam, Common.g_AxisDataList, out Common.g_SystemInfo.nAxisNum))
                                        {
                                            continue;
                                        }
                                        DispNewPosDlg(nSelectStart, nSelectRow);
                                        break;
                                    }
                                    break;
                                }
                            }
                            else
                            {
                                // 位置番号の選択に戻る
                                bBack = true;
                                break;
                            }
                        }
                        else   // online
                        {

                            ArrayList arrSelAxisInfo = new ArrayList();
                            int nEnableAxisNum = 0;
                            // Online setup needs the controller ready, then the enabled axis
                            // count, then device info. A failure at any step ends without opening
                            // the new-table dialog.
                            if(CTKidoutyu())
                            {
                                if(GetEnableAxisNum(out nEnableAxisNum))
                                {
                                        // The axis count is updated before GetDeviceInfo, so it
                                        // changes even if that call fails.
                                        Common.g_SystemInfo.nAxisNum=nEnableAxisNum;                                    
                                        if (GetDeviceInfo(arrSelAxisInfo, Common.g_SystemInfo.nAxisNum))
                                        {
                                            // g_AxisDataList is replaced by a shallow clone of the
                                            // list read from the controller.
                                            Common.g_AxisDataList = (ArrayList) arrSelAxisInfo.Clone();
                                            DispNewPosDlg(nSelectStart, nSelectRow);
                                    
                                        }
                                }
                            }
                        }
                        break;

                    }
                    // Only the Back path repeats the range dialog; every other path ends here.
                    if (bBack) continue;
                    break;
                }
                else
                {
                    break;
                }
            }
        }

        private void mnuFileOpen_Click(System.Object sender, System.EventArgs e)
        {
            int nSelIndex = 0;
            int nSelNum = 0;
            bool reade = false;

            // 位置テーブル画面が表示されているかチェック
            FrmPosition tmpFrm = GetPositionFrm(out reade);
            if (reade && tmpFrm.DataEdit)
            {
                // 位置データが変更ありの場合
                DialogResult tmpResult = Common.DispMessage(394, MessageBoxButtons.YesNoCancel);
                if (tmpResult == DialogResult.Yes)
                {
                    bool bSaveRet = false;
                    string tmpstrBackupFilePath = tmpFrm.FilePath;
                    if (File.Exists(tmpstrBackupFilePath))
                    {
                        bSaveRet = SavePosData(tmpFrm.StartIdx, tmpFrm.PosNum, tmpstrBackupFilePath, Common.g_PosInfo);

                    }
                    else
                    {
                        bSaveRet = SavePosData(tmpFrm.StartIdx, tmpFrm.PosNum, out tmpstrBackupFilePath, Common.g_PosInfo);
                    }
                    // 上書き保存キャンセルまたは保存失敗時は終了
                    if (!bSaveRet) return;
                }
                else if (tmpResult == DialogResult.Cancel) // 取り消し
                {

                    return;
                }
            }

            String strFilePath = "";
            // This overload asks for the file itself and returns its path, start index and row
            // count. Nothing changes if it fails.
            if (OpenPosData(out strFilePath, out nSelIndex, out nSelNum))
            {

                tmpFrm.MdiParent = this;
                tmpFrm.PosInfo = Common.g_PosInfo;
                tmpFrm.FilePath = strFilePath;
                tmpFrm.StartIdx = nSelIndex;
                tmpFrm.PosNum = nSelNum;
                tmpFrm.Width = this.Width - 30;
                // A table opened from a file starts marked as not connected to the controller.
                tmpFrm.ConnectCtrl = false;

                if (reade)
                {
                    // An already-open table is switched to input mode before its names and data
                    // are refreshed.
                    tmpFrm.ChangeInputData();
                    if (Common.D_AXISNAME_CHANGE == false)
                    {
                        Common.g_AxisNameList.Clear();
                        Common.g_AxisNameList.Add(Common.GetResourceStr(220) + ":" + ((Common.DeviceData)Common.g_AxisDataList[0]).strDeviceName);
                        Common.g_AxisNameList.Add(Common.GetResourceStr(221) + ":" + ((Common.DeviceData)Common.g_AxisDataList[1]).strDeviceName);
                        Common.g_AxisNameList.Add(Common.GetResourceStr(222) + ":" + ((Common.DeviceData)Common.g_AxisDataList[2]).strDeviceName);
                        Common.g_AxisNameList.Add(Common.GetResourceStr(223) + ":" + ((Common.DeviceData)Common.g_AxisDataList[3]).strDeviceName);
                    }
                    tmpFrm.DispPositionData();
                    tmpFrm.UpdateDevice();
                }
                else
                {
                    tmpFrm.Show();
                }
            }

        }

        private void mnuMonitor_Click(object sender, EventArgs e)
        {
            Form[] objChild = MdiChildren;
            Form objActiveForm = ActiveMdiChild;

            // Nothing is disabled unless the controller is ready.
            if (CTKidoutyu())
            {
                
                for (int i = 0; i < objChild.Length; i++)
                {
                    // All children are disabled, and the active one is focused, for the duration
                    // of the monitor session.
                    objChild[i].Enabled = false;
                }
                if (objActiveForm != null)
                {
                    objActiveForm.Enabled = false;
                    objActiveForm.Focus();
                }

                // The monitor opens only after ErrorReset succeeds. The progress and cancel button
                // are shown and hidden again straight away.
                if (ErrorReset())
                {
                    FrmPrgExec dlgMonitor = new FrmPrgExec(this);
                    DispMenu(false);
                    DispProgress(true, ProgressBarStyle.Marquee);
                    btnCancel.Visible = true;
                    DispProgress(false);
                    DispMenu(true);
                    btnCancel.Visible = false;

                    // WaitOne(0) only polls the cancel event. If it is set, message 425 is shown
                    // and the event is reset so the next attempt isn't cancelled too.
                    if (m_evConnectCancel.WaitOne(0, false) == false)
                    {
                        dlgMonitor.ShowDialog();
                    }
                    else
                    {
                        Common.DispMessage(425);
                        m_evConnectCancel.Reset();
                    }

                   
                }
                // Children are re-enabled whether or not ErrorReset succeeded.
                for (int i = 0; i < objChild.Length; i++)
                {
                    objChild[i].Enabled = true;
                }
            }

        }

        private void tb14_Monitor_Click(object sender, EventArgs e)
        {
            // The toolbar button runs the same monitor path as the menu item.
            mnuMonitor_Click(sender, e);
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {

        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Turns the settings menu on; nothing here turns it off again.
            mnuSetting.Enabled = true;
        }


        private void mnuViewAxis_Click(object sender, EventArgs e)
        {

            if (ActiveMdiChild != null)
            {
                if (ActiveMdiChild.Name == "FrmPosition")
                {
                }
            }
        }

        private void mnuWindowDevide_Click(object sender, EventArgs e)
        {
            bool reade = false;

            if (ActiveMdiChild != null)
            {
                if (ActiveMdiChild.Name == "FrmPosition")
                {                                       
                        // The split is applied only when the active child is a position table that
                        // GetPositionFrm reports via reade. The menu's Checked state selects split
                        // or restore.
                        FrmPosition tmpFrm = GetPositionFrm(out reade);
                        if(reade)
                        {
                            if (mnuWindowDevide.Checked==true)
                            {
                                tmpFrm.GridDevide();
                            }
                            else
                            {
                                tmpFrm.GrideDevide_Return();
                            }

                        }

                }
            }
            else
            {
                // With no active child, the check mark is cleared so it can't suggest a split that
                // isn't there.
                mnuWindowDevide.Checked = false;
            
            }
            
        }
        public void DevideOfForm()
        {

                // Clears only the check mark; the grid layout itself is not touched here.
                mnuWindowDevide.Checked = false;
            


        }


        private void mnuWindow_Click(object sender, EventArgs e)
        {

        
        }

        private void mnuSetting_Click(object sender, EventArgs e)
        {

        }

        #endregion

    }
}
