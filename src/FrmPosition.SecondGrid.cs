/*
 * Event handlers for the second position grid, flgdData_Next, which filter keystrokes, validate
 * and normalize edited values, and copy committed values into the main grid flgdData and the
 * per-axis arrays in m_arrPosInfo. During an edit, StartEdit disables the parent's menu and
 * toolbars, and KeyPressEdit filters each character. ValidateEdit then range-checks the text,
 * writes it to every selected row of the column and re-enables the menu. CellChanged mirrors the
 * cell into flgdData, marks it red and converts it into the model. Most handlers do nothing while
 * PosDataSwap is true, and each grid row maps to array element m_nStartIdx + row - D_POS_DATA_ROW.
 */
using System;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using System.Text;

namespace XA_PB4
{
	/// <summary>
	/// ポジションデータ画面のクラスです
	/// </summary>
	public partial class FrmPosition : System.Windows.Forms.Form
	{
    /// <summary>
    /// セルの内容を変更した後のイベント処理です<br />
    /// </summary>
    /// <param name="sender">イベント発行元のオブジェクト</param>
    /// <param name="e">イベント発生時のパラメータ</param>
		private void flgdData_Next_CellChanged(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			// Columns outside the four axis ranges (H, OUT, Comment) keep index 0. The range tests
			// assume each axis's columns run contiguously from its _Vel column up to its position
			// column.
			int	nIndex = 0 ;
	
			// 編集された列の軸インデックスを求めます
			if ( ((int)Common.PosColumn.Axis1_Vel <= e.Col ) && ( e.Col <= (int)Common.PosColumn.Axis1 ) )
			{
				nIndex = 0 ;
			}
			else if ( ((int)Common.PosColumn.Axis2_Vel <=  e.Col) && (e.Col <= (int)Common.PosColumn.Axis2 ) )
			{
				nIndex = 1 ;
			}
			else if ( ((int)Common.PosColumn.Axis3_Vel <= e.Col) && ( e.Col <= (int)Common.PosColumn.Axis3 ) )
			{
				nIndex = 2 ;
			}
			else if ( ((int)Common.PosColumn.Axis4_Vel <= e.Col) && ( e.Col <= (int)Common.PosColumn.Axis4 ) ) 
			{
				nIndex = 3 ;
			}

			// Only cells inside the position-data rows and columns 1..Comment are handled, and
			// nothing is handled while PosDataSwap is set.
			if ( (PosDataSwap == false )
				&& ((D_POS_DATA_ROW <= e.Row) && (e.Row <= (m_nPositionNum + 1)) )
				&& ( (1 <= e.Col) && ( e.Col <= (int)Common.PosColumn.Comment ) ) 
				)
			{
				// Any accepted change marks the position data as edited.
				DataEdit = true ;

        // 編集内容を反映
				flgdData[e.Row, e.Col] = flgdData_Next[e.Row, e.Col];

				// セルスタイル取得
				CellStyle cs = flgdData_Next.GetCellStyle(e.Row,e.Col);
	
				// A cell with no style returns here, before the red marking and before the value
				// reaches m_arrPosInfo, so only flgdData receives it.
				if( cs == null ) return ;

        // 編集したセルを赤文字にする
				switch(cs.Name)
				{
					// Each known style is swapped for its red counterpart in both grids, keeping
					// the selected/normal, colored and comment distinctions.
					case "SelectCell_Next" :
					{
						flgdData_Next.SetCellStyle(e.Row,e.Col,flgdData_Next.Styles["SelectRedCell_Next"]);
						flgdData.SetCellStyle(e.Row,e.Col,flgdData.Styles["SelectRedCell"]);
						break;
					}
					case "NormalCell_Next" :
					{	
						flgdData_Next.SetCellStyle(e.Row,e.Col,flgdData_Next.Styles["NormalRedCell_Next"]);
						flgdData.SetCellStyle(e.Row,e.Col,flgdData.Styles["NormalRedCell"]);
						break;
					}
					case "NormalColorCell_Next" :
					{
						flgdData_Next.SetCellStyle(e.Row,e.Col,flgdData_Next.Styles["NormalRedColorCell_Next"]);
						flgdData.SetCellStyle(e.Row,e.Col,flgdData.Styles["NormalRedColorCell"]);
						break;
					}
					case "SelectColorCell_Next" :
					{
						flgdData_Next.SetCellStyle(e.Row,e.Col,flgdData_Next.Styles["SelectRedColorCell_Next"]);
						flgdData.SetCellStyle(e.Row,e.Col,flgdData.Styles["SelectRedColorCell"]);
						break;
					}
					case "SelectCommentCell_Next" :
					{
						flgdData_Next.SetCellStyle(e.Row,e.Col,flgdData_Next.Styles["SelectCommentRedCell_Next"]);
						flgdData.SetCellStyle(e.Row,e.Col,flgdData.Styles["SelectCommentRedCell"]);
						break;
					}
					case "NormalCommentCell_Next" :
					{
						flgdData_Next.SetCellStyle(e.Row,e.Col,flgdData_Next.Styles["NormalCommentRedCell_Next"]);
						flgdData.SetCellStyle(e.Row,e.Col,flgdData.Styles["NormalCommentRedCell"]);
						break;
					}
					// Other style names, including cells that are already red, keep their style.
					default :
					{
						break;
					}
				}

				switch ( e.Col )
				{
              // 位置の列
					case (int)Common.PosColumn.Axis1 :
					case (int)Common.PosColumn.Axis2 :
					case (int)Common.PosColumn.Axis3 :
					case (int)Common.PosColumn.Axis4 :
					{
						// All cases share one row-to-element mapping. For example, with
						// m_nStartIdx = 10, grid row D_POS_DATA_ROW + 2 updates element 12.
						Common.PositionData[] arrPosdata = (Common.PositionData[])m_arrPosInfo.arrPosData[nIndex] ;

						// パルス/mm設定にチェック
						Common.DeviceData dData = (Common.DeviceData)Common.g_AxisDataList[nIndex];
						// nDispMmUnit == 1 means positions are typed in mm. In that mode the mm
						// value is stored and the pulse count is derived from it.
						if ( Common.g_SystemInfo.nDispMmUnit == 1  )
						{
              // 位置がmmで入力されたらパルスに変換する
							double dPos = 0 ;
							// A failed parse leaves 0, so "N" stores position 0. The sign is
							// dropped by Abs, so "-12.5" stores 12.5 and the direction is recorded
							// separately below.
							double.TryParse ( ( flgdData_Next[e.Row,e.Col] ).ToString() , out dPos ) ;
							dPos = System.Math.Abs ( dPos ) ;

							// mmからパルスに変更
							arrPosdata[m_nStartIdx + e.Row - D_POS_DATA_ROW].dPosition = dPos;
							arrPosdata[m_nStartIdx + e.Row - D_POS_DATA_ROW].nPulse = Common.GetMmToPulse(dData, dPos);

						}
						else
						{
              // 位置がパルスで入力されたらmmに変換する

							long lPos = 0 ;
							// In pulse mode the same happens with a whole number. For example,
							// "+800" stores 800 pulses plus the mm value converted from it.
							long.TryParse ( ( flgdData_Next[e.Row,e.Col] ).ToString() , out lPos ) ;
							lPos = System.Math.Abs ( lPos ) ;
							
							// パルスをmmに変換
							arrPosdata[m_nStartIdx + e.Row - D_POS_DATA_ROW].nPulse = lPos;
							arrPosdata[m_nStartIdx + e.Row - D_POS_DATA_ROW].dPosition = Common.GetPulseToMm(dData, lPos);
						}

						// 入力された符号から移動方向を記憶する
						if ( ( flgdData_Next[e.Row,e.Col] ).ToString().IndexOf('+') >= 0 )
						{
							// '+' is tested before '-', so text containing both gives nWay 2. nWay
							// is 3 for '-', 0 for exactly "N", and 1 for an unsigned number.
							arrPosdata[m_nStartIdx + e.Row - D_POS_DATA_ROW].nWay = 2;
						}
						else if ( ( flgdData_Next[e.Row,e.Col] ).ToString().IndexOf('-') >= 0 )
						{
							arrPosdata[m_nStartIdx + e.Row - D_POS_DATA_ROW].nWay = 3;
						}
						else if ( ( flgdData_Next[e.Row,e.Col] ).ToString() == "N" )
						{
							arrPosdata[m_nStartIdx + e.Row - D_POS_DATA_ROW].nWay = 0;
						}
						else
						{
							arrPosdata[m_nStartIdx + e.Row - D_POS_DATA_ROW].nWay = 1;
						}
						break ;
					}
					case (int)Common.PosColumn.Axis1_Vel :
					case (int)Common.PosColumn.Axis2_Vel :
					case (int)Common.PosColumn.Axis3_Vel :
					case (int)Common.PosColumn.Axis4_Vel :
					{
						// The out argument is assigned even when parsing fails, so unparsable text
						// stores 0 in nVel. The acceleration, H and OUT cases behave the same way.
						Common.PositionData[] arrPosdata = (Common.PositionData[])m_arrPosInfo.arrPosData[nIndex] ;
            // 速度の変換
						int.TryParse ( ( flgdData_Next[e.Row,e.Col] ).ToString() , out arrPosdata[m_nStartIdx + e.Row - D_POS_DATA_ROW].nVel ) ;
						break ;
					}
					case (int)Common.PosColumn.Axis1_Acc :
					case (int)Common.PosColumn.Axis2_Acc :
					case (int)Common.PosColumn.Axis3_Acc :
					case (int)Common.PosColumn.Axis4_Acc :
					{
						Common.PositionData[] arrPosdata = (Common.PositionData[])m_arrPosInfo.arrPosData[nIndex] ;
            // 加減速度の変換
						int.TryParse ( ( flgdData_Next[e.Row,e.Col] ).ToString() , out arrPosdata[m_nStartIdx + e.Row - D_POS_DATA_ROW].nAcc ) ;
						break ;
					}
					// H and OUT are stored per row in m_arrPosInfo, not per axis, so nIndex is not
					// used here.
					case (int)Common.PosColumn.H :
					{
            // ツールの変換
						int.TryParse ( ( flgdData_Next[e.Row,e.Col] ).ToString() , out m_arrPosInfo.nH[m_nStartIdx + e.Row - D_POS_DATA_ROW] ) ;
						break ;
					}
					case (int)Common.PosColumn.OUT :
					{
            // OUTの変換
						int.TryParse ( ( flgdData_Next[e.Row,e.Col] ).ToString() , out m_arrPosInfo.nOut[m_nStartIdx + e.Row - D_POS_DATA_ROW] ) ;
						break ;
					}
					// The comment is stored as typed. Its length limits are enforced earlier, in
					// KeyPressEdit and ValidateEdit.
					case (int)Common.PosColumn.Comment :
					{
            // コメントの変換
						m_arrPosInfo.strComment[m_nStartIdx + e.Row - D_POS_DATA_ROW] = ( flgdData_Next[e.Row,e.Col] ).ToString() ;
						break ;
					}
				}
			}
		}

    /// <summary>
    /// グリッドにフォーカスを入れた時の処理です<br />
    /// </summary>
    /// <param name="sender">イベント発行元のオブジェクト</param>
    /// <param name="e">イベント発生時のパラメータ</param>
		private void flgdData_Next_EnterCell(object sender, System.EventArgs e)
		{
			// The IME is switched on only for the comment column, so numeric cells take direct
			// keyboard input. The rule is the same as in flgdData_Next_Enter.
			if (( (D_POS_DATA_ROW <= flgdData_Next.Row) && ( flgdData_Next.Row <= (m_nPositionNum + 1) ) )
				&& ( (1 <= flgdData_Next.Col) && ( flgdData_Next.Col <= (int)Common.PosColumn.Comment ) ) 
				)
			{
        // コメント欄はIMEを入れるセル
				if ( flgdData_Next.Col == (int)Common.PosColumn.Comment )
				{
					flgdData_Next.ImeMode = ImeMode.On ;
				}
				else
				{
					flgdData_Next.ImeMode = ImeMode.Off ;
				}
			}
		}

    /// <summary>
    /// グリッドで文章変更が完了したときです<br />
    /// </summary>
    /// <param name="sender">イベント発行元のオブジェクト</param>
    /// <param name="e">イベント発生時のパラメータ</param>
		private void flgdData_Next_KeyDownEdit(object sender, C1.Win.C1FlexGrid.KeyEditEventArgs e)
		{
			// Enter while editing is the only key handled, and only when editing is enabled.
			if ( e.KeyCode == Keys.Return && m_bEnableEdit==true )
			{
				// A new row is added only from the Comment column of the last grid row, so Enter
				// there continues onto a fresh position row.
				if ( flgdData_Next.Row == flgdData_Next.Rows.Count - 1 )
				{
					if ( flgdData_Next.Col == (int)Common.PosColumn.Comment )
					{
						AddRow ( ) ;
					}
				}
			}
		}

    /// <summary>
    /// グリッドのキー入力を制御しています<br />
    /// </summary>
    /// <param name="sender">イベント発行元のオブジェクト</param>
    /// <param name="e">イベント発生時のパラメータ</param>
		private void flgdData_Next_KeyPressEdit(object sender, C1.Win.C1FlexGrid.KeyPressEditEventArgs e)
		{
			int ikey = (int)e.KeyChar;
			
			// Every key is rejected by default, and each rule below re-allows specific characters
			// for the column being edited.
			e.Handled = true;
			
			switch ( e.Col )
			{
				case (int)Common.PosColumn.Axis1 :
				case (int)Common.PosColumn.Axis2 :
				case (int)Common.PosColumn.Axis3 :
				case (int)Common.PosColumn.Axis4 :
				{
					// 0x30..0x39 are the characters '0' to '9'.
					if ( ( 0x30 <= ikey ) && ( ikey <= 0x39 ) )
					{
						e.Handled = false ;
					}

					// mm表示設定の場合は小数が入力できます。
					if ( Common.g_SystemInfo.nDispMmUnit == 1 && ( ikey == 0x2E  ) )
					{
						// 0x2E is '.', and it is allowed only when positions are entered in mm.
						e.Handled = false ;
					}

					// N が押されたらNを入力できます。
					if ( ikey == 0x4e || e.KeyChar == 'n' )
					{
						// 0x4E is 'N'. Lower-case 'n' is also allowed and is turned into "N" by
						// ValidateEdit.
						e.Handled = false ;
					}

					// 符号を通す
					if ( e.KeyChar == '+' || e.KeyChar == '-' )
					{
						e.Handled = false ;
					}
					break ;
				}
				case (int)Common.PosColumn.Axis1_Vel :
				case (int)Common.PosColumn.Axis2_Vel :
				case (int)Common.PosColumn.Axis3_Vel :
				case (int)Common.PosColumn.Axis4_Vel :
				case (int)Common.PosColumn.Axis1_Acc :
				case (int)Common.PosColumn.Axis2_Acc :
				case (int)Common.PosColumn.Axis3_Acc :
				case (int)Common.PosColumn.Axis4_Acc :
				case (int)Common.PosColumn.H :
				case (int)Common.PosColumn.OUT :
				{
					// Speed, acceleration, H and OUT take digits only, so these columns cannot
					// take signs or decimals.
					if ( ( 0x30 <= ikey ) && ( ikey <= 0x39 ) )
					{
						e.Handled = false ;
					}
					break ;
				}
				case (int)Common.PosColumn.Comment :
				{
					// The comment column accepts any character, limited only by the length check
					// below.
					e.Handled = false;
					break ;
				}
			}
			// Backspace (8) is allowed in every column.
			if ( ikey == 8 ) e.Handled = false ;

			// コメント欄は20文字を超える入力を受け付けない
			if ( flgdData_Next.Col == (int)Common.PosColumn.Comment  && flgdData_Next.Editor.Text.Length > 19 && e.KeyChar != 8 )
			{
				// After 20 characters the comment accepts only backspace. The byte limit is
				// applied again in ValidateEdit.
				e.Handled = true ;
			}
		}

     /// <summary>
    /// グリッドのカーソルが変更したらイベントを処理します<br />
    /// </summary>
    /// <param name="sender">イベント発行元のオブジェクト</param>
    /// <param name="e">イベント発生時のパラメータ</param>
		private void flgdData_Next_RowColChange(object sender, System.EventArgs e)
		{
			// While PosDataSwap is set, the status line and labels keep their previous contents.
			if ( this.PosDataSwap == false )
			{

				string strMessage="";

				// The status and both conversion labels are cleared first, so columns that set no
				// message leave them blank.
				m_pParent.lblStatus.Text=strMessage;

				m_pParent.lblPulsePerMm.Text="";
				m_pParent.lblMmPerPulse.Text="";

				string strTab="";

				// Axis 1's device data is the default, and the OUT message uses its nDevMaxOUT.
				Common.DeviceData dData = (Common.DeviceData)Common.g_AxisDataList[0];

				// Column 0 of each row holds the position number, which is shown for the current
				// row.
				this.lblPosiNo.Text = ( flgdData_Next.GetData( flgdData_Next.Row , 0 ) ).ToString ( ) ;

				switch	( flgdData_Next.Col )
				{
					case (int)Common.PosColumn.Axis1 :
					case (int)Common.PosColumn.Axis2 :
					case (int)Common.PosColumn.Axis3 :
					case (int)Common.PosColumn.Axis4 :
					{
						if ( flgdData_Next.Col == (int)Common.PosColumn.Axis1 )
						{
							dData = (Common.DeviceData)Common.g_AxisDataList[0] ;
							strTab = "1" ;
						}
						else if ( flgdData_Next.Col == (int)Common.PosColumn.Axis2 )
						{
							dData = (Common.DeviceData)Common.g_AxisDataList[1] ;
							strTab = "2" ;
						}
						else if ( flgdData_Next.Col == (int)Common.PosColumn.Axis3 )
						{
							dData = (Common.DeviceData)Common.g_AxisDataList[2] ;
							strTab = "3" ;
						}
						else if ( flgdData_Next.Col == (int)Common.PosColumn.Axis4 )
						{
							dData = (Common.DeviceData)Common.g_AxisDataList[3] ;
							strTab = "4" ;
						}

						// The range hint follows the input unit: 0.000 to the axis's maximum
						// stroke in mm, or 0 to its maximum pulse count.
						if ( Common.g_SystemInfo.nDispMmUnit == 1 )
						{
							strMessage = Common.GetResourceStr ( 50 ) + "0.000" + Common.GetResourceStr ( 51 ) + dData.nDevMaxStroke.ToString("f3") + Common.GetResourceStr ( 52 ) ;
						}
						else
						{
							strMessage = Common.GetResourceStr ( 50 ) + "0" + Common.GetResourceStr ( 51 ) + dData.nDevMaxPulse.ToString() + Common.GetResourceStr ( 53 ) ;
						}

						// These are the conversion factors for one unit: pulses in 1 mm (or deg),
						// and mm (or deg) in 1 pulse.
						long	lmm		= Common.GetMmToPulse(dData, 1	);
						double	lplus	= Common.GetPulseToMm(dData, 1	);

						// This assumes the axis position columns are 3 apart. For example, if
						// Axis3 = Axis1 + 6, then 6 / 3 + 1 gives axis 3.
						int nAxis = ((flgdData_Next.Col) - (int)Common.PosColumn.Axis1) / 3 + 1;
						string strUnit="mm";

						switch ( nAxis )
						{
							case 1 :
							{
								// When the TypeR flag of an axis is set, its position is labelled
								// in degrees instead of mm.
								if ( FrmMain.TypeR1 == true ) strUnit="deg";
								break ;
							}
							case 2 :
							{
								if ( FrmMain.TypeR2 == true ) strUnit="deg";
								break ;
							}
							case 3 :
							{
								if ( FrmMain.TypeR3 == true ) strUnit="deg";
								break ;
							}
							case 4 :
							{
								if ( FrmMain.TypeR4 == true ) strUnit="deg";
								break ;
							}
						}

						// 換算値を表示
						m_pParent.lblPulsePerMm.Text = "<" + strTab + ">1" + strUnit + "= " + lmm   + Common.GetResourceStr(6) ;
						// The labels read, for example, "<2>1mm= 800" followed by resource string
						// 6, and "<2>1" + resource string 6 + " = 0.001mm".
						m_pParent.lblMmPerPulse.Text = "<" + strTab + ">1" + Common.GetResourceStr(6) + " = " + lplus.ToString("F3") + strUnit ;
						break ;
					}
					case (int)Common.PosColumn.Axis1_Vel :
					case (int)Common.PosColumn.Axis2_Vel :
					case (int)Common.PosColumn.Axis3_Vel :
					case (int)Common.PosColumn.Axis4_Vel :
					{
						if ( flgdData_Next.Col == (int)Common.PosColumn.Axis1_Vel )
						{
							dData = (Common.DeviceData)Common.g_AxisDataList[0] ;
						}
						else if ( flgdData_Next.Col == (int)Common.PosColumn.Axis2_Vel )
						{
							dData = (Common.DeviceData)Common.g_AxisDataList[1] ;
						}
						else if ( flgdData_Next.Col == (int)Common.PosColumn.Axis3_Vel )
						{
							dData = (Common.DeviceData)Common.g_AxisDataList[2] ;
						}
						else if ( flgdData_Next.Col == (int)Common.PosColumn.Axis4_Vel )
						{
							dData = (Common.DeviceData)Common.g_AxisDataList[3] ;
						}

						// The speed range starts at 1, which matches the lower limit ValidateEdit
						// enforces.
						strMessage = Common.GetResourceStr ( 50 ) + 
										"1" + 
										Common.GetResourceStr ( 51 ) + 
										dData.nDevMaxVel.ToString() ;

						break ;
					}
					case (int)Common.PosColumn.Axis1_Acc :
					case (int)Common.PosColumn.Axis2_Acc :
					case (int)Common.PosColumn.Axis3_Acc :
					case (int)Common.PosColumn.Axis4_Acc :
					{
						if ( flgdData_Next.Col == (int)Common.PosColumn.Axis1_Acc )
						{
							dData = (Common.DeviceData)Common.g_AxisDataList[0] ;
						}
						else if ( flgdData_Next.Col == (int)Common.PosColumn.Axis2_Acc )
						{
							dData = (Common.DeviceData)Common.g_AxisDataList[1] ;
						}
						else if ( flgdData_Next.Col == (int)Common.PosColumn.Axis3_Acc )
						{
							dData = (Common.DeviceData)Common.g_AxisDataList[2] ;
						}
						else if ( flgdData_Next.Col == (int)Common.PosColumn.Axis4_Acc )
						{
							dData = (Common.DeviceData)Common.g_AxisDataList[3] ;
						}

						// Acceleration also has a lower bound of 1 and uses the selected axis's
						// nDevMaxAcc.
						strMessage = Common.GetResourceStr ( 50 ) + 
										"1" + 
										Common.GetResourceStr ( 51 ) + 
										dData.nDevMaxAcc.ToString() ;

						break ;
					}
					case (int)Common.PosColumn.H :
					{
						// H shows only a fixed resource message, with no computed range.
						strMessage = Common.GetResourceStr(326);
						break ;
					}
					case (int)Common.PosColumn.OUT :
					{
						// The OUT range runs from 0 to axis 1's nDevMaxOUT, followed by a series
						// of fixed resource strings.
						strMessage = Common.GetResourceStr(50) + 
										"0" + 
										Common.GetResourceStr(51) + 
										dData.nDevMaxOUT.ToString() + 
										" / " + 
										Common.GetResourceStr(332) + 
										Common.GetResourceStr(328) + 
										Common.GetResourceStr(329) + 
										Common.GetResourceStr(716) + 
										Common.GetResourceStr(327) ;
						break ;
					}
					case (int)Common.PosColumn.Comment :
					{
						// ポジションデータのコメント欄にカーソルを置いたら
						// 全角20文字まで入力して下さいを表示
						strMessage = Common.GetResourceStr( 58 ) ;
						// The conversion labels are cleared again for the comment column.
						m_pParent.lblPulsePerMm.Text = "" ;
						m_pParent.lblMmPerPulse.Text = "" ;
						break ;
					}
				}
				// The message is written once, after the switch. Columns with no case leave it
				// empty.
				m_pParent.lblStatus.Text=strMessage ;
			}

		}
		/// <summary>
		/// グリッドでセル編集を開始する前のイベント処理です<br />
		/// </summary>
		/// <param name="sender">イベント発行元のオブジェクト</param>
		/// <param name="e">イベント発生時のパラメータ</param>
		private void flgdData_Next_StartEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			// The menu and both toolbars stay disabled until ValidateEdit accepts a value, and are
			// re-enabled only on that success path.
			m_pParent.ctrlMainMenu.Enabled=false;
			m_pParent.ctrlMainToolBar.Enabled=false;
			m_pParent.ctrlSubToolBar.Enabled=false;
		}

    /// <summary>
    /// グリッドで選択が変更したときのイベントを処理します<br />
    /// </summary>
    /// <param name="sender">イベント発行元のオブジェクト</param>
    /// <param name="e">イベント発生時のパラメータ</param>
		private void flgdData_Next_SelChange(object sender, System.EventArgs e)
		{
			// The selected position numbers are copied into the start/end labels and up-down
			// controls unless PosDataSwap is set.
			if ( this.PosDataSwap == false )
			{
				int iStart = 0 ;
				int iEnd   = 0 ;
				// Row and RowSel are read from column 0, so these are position numbers, not grid
				// indexes.
				iStart = int.Parse((flgdData_Next[flgdData_Next.Row,0]).ToString());
				iEnd   = int.Parse((flgdData_Next[flgdData_Next.RowSel,0]).ToString());
	
				// The selection can extend upward, so the two numbers are put in ascending order.
				// For example, numbers 5 and 2 become start 2 and end 5.
				if (iEnd <  iStart)
				{
					int iWork = iStart;
					iStart = iEnd;
					iEnd   = iWork;
				}
				
				// In continuous mode the whole selected range is used. Otherwise the end is set
				// equal to the start, so 2..5 becomes 2..2 in the up-down controls.
				if (rdoMoveWay_Continue.Checked==true)
				{
					this.lblStartPosiNo.Text = iStart.ToString(); 
					this.lblEndPosiNo.Text = iEnd.ToString(); 
					this.updownStartPosiNo.Value = iStart; 
					this.updownEndPosiNo.Value = iEnd;
				}
				else
				{
					this.lblStartPosiNo.Text = iStart.ToString(); 
					this.lblEndPosiNo.Text = iEnd.ToString(); 
					this.updownStartPosiNo.Value = iStart; 
					this.updownEndPosiNo.Value = iStart;
				}
			}
		}

    /// <summary>
    /// グリッドで入力終了のときです<br />
    /// </summary>
    /// <param name="sender">イベント発行元のオブジェクト</param>
    /// <param name="e">イベント発生時のパラメータ</param>
		private void flgdData_Next_ValidateEdit(object sender, C1.Win.C1FlexGrid.ValidateEditEventArgs e)
		{
			// The raw editor text is kept in strEdit, and later changes to Editor.Text do not
			// affect the checks that use it.
			string	strEdit = flgdData_Next.Editor.Text ;

			int		nEdit = 0 ;
			double	dEdit = 0 ;

			bool	bRet = true ;

			bool	bRet1 ;
			bool	bRet2 ;

			// Both parses are done up front. bRet1 serves the integer columns and bRet2 the mm
			// positions.
			bRet1 = int.TryParse ( strEdit , out nEdit ) ;			// 整数値かどうか
			bRet2 = double.TryParse ( strEdit , out dEdit ) ;		// 浮動小数点値（実数値）かどうか

      // This is the same column-to-axis mapping as in CellChanged. Non-axis columns use index 0.
      int nIndex = 0;

			/*	現IndexNo	*/		
			if		( ( (int)Common.PosColumn.Axis1_Vel <= e.Col ) && ( e.Col <= (int)Common.PosColumn.Axis1 ) )
			{	nIndex = 0 ;	}
			else if ( ( (int)Common.PosColumn.Axis2_Vel <= e.Col ) && ( e.Col <= (int)Common.PosColumn.Axis2 ) )
			{	nIndex = 1 ;	}
			else if ( ( (int)Common.PosColumn.Axis3_Vel <= e.Col ) && ( e.Col <= (int)Common.PosColumn.Axis3 ) )
			{	nIndex = 2 ;	}
			else if ( ( (int)Common.PosColumn.Axis4_Vel <= e.Col ) && ( e.Col <= (int)Common.PosColumn.Axis4 ) ) 
			{	nIndex = 3 ;	}


			// Empty input is rejected for every column except Comment, which may be cleared.
			if ( ( ( flgdData_Next.Editor.Text == "" ) && ( flgdData_Next.Col != (int)Common.PosColumn.Comment ) ) )
			{
				bRet = false ;
			}
			else
			{
				switch ( e.Col )
				{
					case (int)Common.PosColumn.Axis1 :
					case (int)Common.PosColumn.Axis2 :
					case (int)Common.PosColumn.Axis3 :
					case (int)Common.PosColumn.Axis4 :
					{
						// Lower-case n is normalized so that the stored text matches the exact "N"
						// test in CellChanged.
						if ( flgdData_Next.Editor.Text == "n" )
						{
							flgdData_Next.Editor.Text = "N" ;
						}

						// "N" skips all numeric checks and is accepted as it is.
						if (flgdData_Next.Editor.Text != "N")
						{
							// 現入力がmmにしているかどうかチェック
							if ( Common.g_SystemInfo.nDispMmUnit == 1  )
							{
								//　文字数のチェック
								if ( ( flgdData_Next.Editor.Text.Length < 1 ) || ( flgdData_Next.Editor.Text.Length > 8 ) )
								{
									bRet = false;
								}

								// ポジションデータ 位置　最大パルスをリミットオーバーするとき入力値を無効にする
								// mm表示設定の場合値は小数(実数)で入力されるが位置はパルス数では設定しているので
								// ｍｍ表示設定の場合の値は一旦ｍｍからパルス数に変計算する。（ドット抜け対策）
								Common.DeviceData dData = (Common.DeviceData)Common.g_AxisDataList[nIndex];

								// The mm value is adjusted with the axis's lead and PPR and
								// converted to pulses, so the limit is checked in pulses, the unit
								// the axis maximum is kept in.
								double	dTmp	= Common.GetMmToUseMm(	dData.nDevLead				,
																		dData.nDevPPR				,
																		(Double)dEdit				) ;
								long	lPulse	= Common.GetMmToPulse(	(Common.DeviceData)Common.g_AxisDataList[nIndex] ,
																		(Double)dTmp				) ;

								// The allowed range is symmetric: -nDevMaxPulse to +nDevMaxPulse.
								long	lParaMaxPulse = ((Common.DeviceData)Common.g_AxisDataList[nIndex]).nDevMaxPulse ;

								// チェック
								if ( strEdit != "N" && bRet2 == false )
								{
									// Non-numeric text is rejected before the range test.
									bRet = false;
								}
								else if ( ( lPulse < lParaMaxPulse * -1 ) || ( lParaMaxPulse < lPulse )  )
								{
									// For example, with nDevMaxPulse = 100000, a value that
									// converts to 100001 pulses is rejected.
									bRet = false;
								}
								else
								{
									double dMm  = Common.GetPulseToMm ( (Common.DeviceData)Common.g_AxisDataList[nIndex] , lPulse ) ;
									string strWork = "";

									/* 符号 + を保持する		*/
									if ( strEdit.IndexOf("+") == 0 )
									{	strWork = "+" ;	}

									// Accepted text is rewritten as the mm equivalent of the whole
									// pulse count, to 3 decimals. A leading '+' is kept so
									// CellChanged still records the direction.
									flgdData_Next.Editor.Text = strWork + dMm.ToString("f3");
								}
							}
							else
							{
								//　文字数のチェック
								if ( ( flgdData_Next.Editor.Text.Length < 1 ) || ( flgdData_Next.Editor.Text.Length > 7 ) )
								{
									// Pulse mode allows at most 7 characters, and the value must
									// be an integer within plus or minus nDevMaxPulse.
									bRet = false;
								}
								
								// 整数型かどうかチェック
								if ( strEdit != "N"  &&  bRet1 == false )
								{	bRet = false;	}

								// チェック
								long	lMaxPulse = ((Common.DeviceData)Common.g_AxisDataList[nIndex]).nDevMaxPulse ;
								// If the integer parse failed, nEdit is 0 and passes this test,
								// but bRet is already false from the check above.
								if ( ( nEdit < lMaxPulse * -1 ) || ( lMaxPulse < nEdit ) )
								{	bRet = false;	}
							}
						}
						break;
					}
					case (int)Common.PosColumn.Axis1_Vel :
					{
						// Each speed column is checked against its own axis: an integer from 1 to
						// nDevMaxVel.
						long	lMaxVel	= ((Common.DeviceData)Common.g_AxisDataList[0]).nDevMaxVel ;
						if ( ( bRet1 == false ) || ( nEdit < 1 ) || ( nEdit > lMaxVel ) )
						{	bRet = false;	}
						break;
					}

					case (int)Common.PosColumn.Axis2_Vel :
					{
						long	lMaxVel	= ((Common.DeviceData)Common.g_AxisDataList[1]).nDevMaxVel ;
						if ( ( bRet1 == false ) || ( nEdit < 1 ) || ( nEdit > lMaxVel ) )
						{	bRet = false;	}
						break;
					}

					case (int)Common.PosColumn.Axis3_Vel :
					{
						long	lMaxVel	= ((Common.DeviceData)Common.g_AxisDataList[2]).nDevMaxVel ;
						if ( ( bRet1 == false ) || ( nEdit < 1 ) || ( nEdit > lMaxVel ) )
						{	bRet = false;	}
						break;
					}

					case (int)Common.PosColumn.Axis4_Vel :
					{
						long	lMaxVel	= ((Common.DeviceData)Common.g_AxisDataList[3]).nDevMaxVel ;
						if ( ( bRet1 == false ) || ( nEdit < 1 ) || ( nEdit > lMaxVel ) )
						{	bRet = false;	}
						break;
					}

					// Acceleration follows the same rule, 1 to nDevMaxAcc of the column's axis.
					case (int)Common.PosColumn.Axis1_Acc :
					{
						long	lMaxAcc	= ((Common.DeviceData)Common.g_AxisDataList[0]).nDevMaxAcc ;
						if ( ( bRet1 == false ) || ( nEdit < 1 ) || ( nEdit > lMaxAcc ) )
						{	bRet = false;	}
						break;
					}

					case (int)Common.PosColumn.Axis2_Acc :
					{
						long	lMaxAcc	= ((Common.DeviceData)Common.g_AxisDataList[1]).nDevMaxAcc ;
						if ( ( bRet1 == false ) || ( nEdit < 1 ) || ( nEdit > lMaxAcc ) )
						{	bRet = false;	}
						break;
					}

					case (int)Common.PosColumn.Axis3_Acc :
					{
						long	lMaxAcc	= ((Common.DeviceData)Common.g_AxisDataList[2]).nDevMaxAcc ;
						if ( ( bRet1 == false ) || ( nEdit < 1 ) || ( nEdit > lMaxAcc ) )
						{	bRet = false;	}
						break;
					}

					case (int)Common.PosColumn.Axis4_Acc :
					{
						long	lMaxAcc	= ((Common.DeviceData)Common.g_AxisDataList[3]).nDevMaxAcc ;
						if ( ( bRet1 == false ) || ( nEdit < 1 ) || ( nEdit > lMaxAcc ) )
						{	bRet = false;	}
						break;
					}

					// H is checked against axis 1's nDevMaxH for every row, and 0 is allowed.
					case (int)Common.PosColumn.H :
					{
						if ( ( bRet1 == false ) || ( nEdit  < 0 ) || 
							( nEdit > ((Common.DeviceData)Common.g_AxisDataList[0]).nDevMaxH ) )
						{	bRet = false;	}
						break;
					}

					case (int)Common.PosColumn.OUT :
					{
						// OUT also allows 0 and is limited by axis 1's nDevMaxOUT.
						if ( ( bRet1 == false ) || ( nEdit < 0 ) || 
							( nEdit > ((Common.DeviceData)Common.g_AxisDataList[0]).nDevMaxOUT ) )
						{	bRet = false;	}
						break;
					}

					case (int)Common.PosColumn.Comment :
					{
						// 文字数チェック(全角20文字制限)
						if ( Encoding.GetEncoding("Shift_JIS").GetByteCount(flgdData_Next.Editor.Text) > 40 )
						{
							// Over 40 Shift_JIS bytes, the longest prefix that fits is kept. For
							// example, 25 full-width characters (50 bytes) stop at i = 21 (42
							// bytes) and are cut to 20 characters.
							int i=0 ;

							do
							{
								i++ ;
							}while ( Encoding.GetEncoding("Shift_JIS").GetByteCount(flgdData_Next.Editor.Text.Substring(0, i)) <= 40 ) ;
							// i - 1 is the last prefix length that stayed within 40 bytes.
							flgdData_Next.Editor.Text = flgdData_Next.Editor.Text.Substring(0, ( i - 1 ) ) ;
						}
						break;
					}
				}
			}
			
			if ( bRet == false ) 
			{
				// On rejection the editor text reverts to the stored cell value, and cancelling
				// keeps the editor open.
				flgdData_Next.Editor.Text = (flgdData_Next[e.Row,e.Col]).ToString ( ) ;
				e.Cancel = true ;
				return ;
			}
			else 
			{
				// The accepted text fills every selected row in the edited column, so one entry
				// can set a whole block of positions.
				int iStNo = e.Row ;
				int iEdNo = flgdData_Next.RowSel ;
				
				if ( iStNo > iEdNo ) {
					int ivalue = iStNo ;
					iStNo = iEdNo ;
					iEdNo = ivalue ;
				}

				// The range is a single column, from the smaller to the larger of e.Row and
				// RowSel.
				CellRange cr = flgdData_Next.GetCellRange(iStNo,e.Col,iEdNo,e.Col);

				// The range is set to empty first and then to the edited text.
				cr.Data="" ;
				cr.Data=flgdData_Next.Editor.Text ;
			
				// This re-enables the controls that StartEdit disabled. It is reached only when
				// the value is accepted.
				m_pParent.ctrlMainMenu.Enabled=true;
				m_pParent.ctrlMainToolBar.Enabled=true;
				m_pParent.ctrlSubToolBar.Enabled=true;
			}
		}

    /// <summary>
    /// フォームでドラッグアンドドロップ処理をします<br />
    /// </summary>
    /// <param name="sender">イベント発行元のオブジェクト</param>
    /// <param name="e">イベント発生時のパラメータ</param>
		private void flgdData_Next_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// Drops on the grid are handled by the parent form's drag-and-drop handler.
			m_pParent.FrmMain_DragDrop(sender,e);
		}

    /// <summary>
    /// フォームにドラッグアンドドロップの処理をします<br />
    /// </summary>
    /// <param name="sender">イベント発行元のオブジェクト</param>
    /// <param name="e">イベント発生時のパラメータ</param>
		private void flgdData_Next_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// Drag entry is likewise handled by the parent form, so the grid accepts the same data
			// as the main window.
			m_pParent.FrmMain_DragEnter(sender,e);
		}

    /// <summary>
    /// フォームにフォーカスがあるときに表示するデータ(位置、加減速度など)のIMEを設定しています<br />
    /// </summary>
    /// <param name="sender">イベント発行元のオブジェクト</param>
    /// <param name="e">イベント発生時のパラメータ</param>
		private void flgdData_Next_Enter(object sender, System.EventArgs e)
		{
			// The IME is set when the grid gains focus as well as on EnterCell, so the first cell
			// focused follows the same rule.
			if (( (D_POS_DATA_ROW <= flgdData_Next.Row) && ( flgdData_Next.Row <= (m_nPositionNum + 1) ) )
				&& ( (1 <= flgdData_Next.Col) && ( flgdData_Next.Col <= (int)Common.PosColumn.Comment ) ) 
				)
			{
				// コメント欄はIMEを入れるセル
				if ( flgdData_Next.Col == (int)Common.PosColumn.Comment )
				{
					flgdData_Next.ImeMode = ImeMode.On ;
				}
				else
				{
					flgdData_Next.ImeMode = ImeMode.Off ;
				}
			}
		}

    /// <summary>
    /// フォームにフォーカスがなくなった時の処理をします<br />
    /// </summary>
    /// <param name="sender">イベント発行元のオブジェクト</param>
    /// <param name="e">イベント発生時のパラメータ</param>
		private void flgdData_Next_Leave(object sender, System.EventArgs e)
		{
			// Leaving the grid clears the parent's PosEditButton flag.
			m_pParent.PosEditButton = false ;
		}

	} // end public class
} // end namespace XA_PB4
