/*
 * Event handlers for the position-data grid flgdData. They check cell edits against per-axis
 * limits held in Common.g_AxisDataList and copy each accepted value into every selected row of the
 * edited column. They also handle keyboard copy, paste, row adding and comment clearing, and set
 * header highlighting and the context menu on mouse-down. When the current cell changes, the
 * parent's status labels show that column's input range and unit conversion; when the selection
 * changes, start and end position numbers are filled in. PosDataSwap suppresses both change
 * handlers, and m_bEnableEdit gates row adding and the context menu.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using System.IO.Ports;

namespace XA_PB4
{
	public partial class FrmPosition : System.Windows.Forms.Form
	{
        // 位置情報データ編集制御
        private void flgdData_ValidateEdit(System.Object sender, C1.Win.C1FlexGrid.ValidateEditEventArgs e)
        {
            // strResult keeps the text as typed, before the coordinate branch may rewrite the
            // editor (for example "n" to "N" or reformatting to three decimals).
            string strResult = flgdData.Editor.Text;

            // Both parse targets default to 0 and stay 0 when parsing fails, so a failed parse
            // must be caught through IResult or DResult rather than through the value.
            int iResult = 0;
            double dResult = 0;

            bool bValuecheck = true;

            // Both parses run for every column; each case below picks the one it needs. "1.5"
            // passes the double parse but fails the integer parse, so it is rejected in the pulse,
            // speed, acceleration, H and OUT cases.
            bool IResult = Int32.TryParse(strResult, out iResult);
            bool DResult = Double.TryParse(strResult, out dResult);

            // Each group of three consecutive columns maps to one axis index. For columns outside
            // 1..12, nAxisData stays 0; only the coordinate branch reads it.
            int nAxisData = 0;

            //軸データとカラム番号設定
            if (1 <= e.Col && e.Col <= 3)
            {
                nAxisData = (int)(Common.AxisNo.Axis1);
            }
            if (4 <= e.Col && e.Col <= 6)
            {
                nAxisData = (int)(Common.AxisNo.Axis2);
            }
            if (7 <= e.Col && e.Col <= 9)
            {
                nAxisData = (int)(Common.AxisNo.Axis3);
            }
            if (10 <= e.Col && e.Col <= 12)
            {
                nAxisData = (int)(Common.AxisNo.Axis4);
            }

            // Empty text is rejected for every column except the comment. This test uses the
            // grid's current column flgdData.Col, while the switch below uses e.Col.
            if (flgdData.Editor.Text == "" && flgdData.Col != (int)Common.PosColumn.Comment)
            {
                bValuecheck = false;
            }
            else
            {
                // The H, OUT, speed and acceleration cases take the integer parsed above, so text
                // that is not an integer clears bValuecheck.
                switch (e.Col)
                {
                    //実座標
                    case (int)Common.PosColumn.Axis1:
                    // "N" (or "n", which is upper-cased first) is accepted as is and skips every
                    // range check in this case.
                    case (int)Common.PosColumn.Axis2:
                    case (int)Common.PosColumn.Axis3:
                    case (int)Common.PosColumn.Axis4:

                        //小文字が入力された場合、大文字に訂正
                        if (flgdData.Editor.Text == "n")
                        {
                            flgdData.Editor.Text = "N";
                        }

                        if (flgdData.Editor.Text != "N")
                        {
                            // 入力[mm]単位の場合
                            if (Common.g_SystemInfo.nDispMmUnit == 1)
                            {
                                // A length outside 1..8 only clears the flag. The conversion below
                                // still runs, but the edit is cancelled at the end regardless of
                                // what it writes.
                                if (1 > flgdData.Editor.Text.Length || flgdData.Editor.Text.Length > 8)
                                {
                                    bValuecheck = false;
                                }

                                // The typed millimetre value goes through GetMmToUseMm and then
                                // GetMmToPulse, so the range check is done in pulses against the
                                // axis's symmetric limit of plus or minus nDevMaxPulse.
                                Common.DeviceData ddAxisData = (Common.DeviceData)Common.g_AxisDataList[nAxisData];
                                double dResultUseMm = Common.GetMmToUseMm(ddAxisData.nDevLead, ddAxisData.nDevPPR, dResult);
                                long nPulseValue = Common.GetMmToPulse(
                                    (Common.DeviceData)Common.g_AxisDataList[nAxisData], dResultUseMm
                                );

                                long nMaxPulse = ((Common.DeviceData)Common.g_AxisDataList[nAxisData]).nDevMaxPulse;

                                // When the text is not a number, dResult is 0 and the pulse value
                                // computed above comes from 0. This branch rejects it before that
                                // value can pass the range test.
                                if (strResult != "N" && !DResult)
                                {
                                    bValuecheck = false;
                                }
                                else if (nPulseValue < nMaxPulse * -1 || nPulseValue > nMaxPulse)
                                {
                                    bValuecheck = false;
                                }
                                else
                                {
                                    //変換した数値を位置情報データに反映
                                    double dPulseValue = Common.GetPulseToMm(
                                        (Common.DeviceData)Common.g_AxisDataList[nAxisData], nPulseValue
                                    );

                                    // A leading "+" is put back because ToString drops it. "+12.5"
                                    // becomes "+12.500"; a minus sign comes from the number
                                    // itself.
                                    string strPlus = "";
                                    if (flgdData.Editor.Text.IndexOf("+") == 0)
                                    {
                                        strPlus = "+";
                                    }

                                    flgdData.Editor.Text = strPlus + dPulseValue.ToString("f3");
                                }
                            }
                            // 入力[Pulse]単位の場合
                            else
                            {
                                // In pulse mode the limit is 7 characters, sign included, and the
                                // text is checked but never rewritten.
                                if (1 > flgdData.Editor.Text.Length || flgdData.Editor.Text.Length > 7)
                                {
                                    bValuecheck = false;
                                }

                                // When parsing fails, iResult is 0 and passes the range test
                                // below, so this flag is what rejects non-integer text.
                                if (strResult != "N" && !IResult)
                                {
                                    bValuecheck = false;
                                }

                                long nMaxPulse = ((Common.DeviceData)Common.g_AxisDataList[nAxisData]).nDevMaxPulse;

                                if (iResult < nMaxPulse * -1 || iResult > nMaxPulse)
                                {
                                    bValuecheck = false;
                                }
                            }
                        }
                        break;
                    //軸１速度
                    case (int)Common.PosColumn.Axis1_Vel:
                        // Speed must be a whole number from 1 to the axis's nDevMaxVel. List
                        // indexes 0 to 3 are used directly for axes 1 to 4.
                        long nMaxVel1 = ((Common.DeviceData)Common.g_AxisDataList[0]).nDevMaxVel;
                        if (!IResult || iResult < 1 || iResult > nMaxVel1)
                        {
                            bValuecheck = false;
                        }
                        break;
                    //軸２速度
                    case (int)Common.PosColumn.Axis2_Vel:
                        long nMaxVel2 = ((Common.DeviceData)Common.g_AxisDataList[1]).nDevMaxVel;
                        if (!IResult || iResult < 1 || iResult > nMaxVel2)
                        {
                            bValuecheck = false;
                        }
                        break;
                    //軸３速度
                    case (int)Common.PosColumn.Axis3_Vel:
                        long nMaxVel3 = ((Common.DeviceData)Common.g_AxisDataList[2]).nDevMaxVel;
                        if (!IResult || iResult < 1 || iResult > nMaxVel3)
                        {
                            bValuecheck = false;
                        }
                        break;
                    //軸４速度
                    case (int)Common.PosColumn.Axis4_Vel:
                        long nMaxVel4 = ((Common.DeviceData)Common.g_AxisDataList[3]).nDevMaxVel;
                        if (!IResult || iResult < 1 || iResult > nMaxVel4)
                        {
                            bValuecheck = false;
                        }
                        break;
                    //軸１加速度
                    case (int)Common.PosColumn.Axis1_Acc:
                        // Acceleration follows the same 1-to-maximum rule, using nDevMaxAcc of the
                        // matching axis.
                        long nMaxAcc1 = ((Common.DeviceData)Common.g_AxisDataList[0]).nDevMaxAcc;
                        if (!IResult || iResult < 1 || iResult > nMaxAcc1)
                        {
                            bValuecheck = false;
                        }
                        break;
                    //軸２加速度
                    case (int)Common.PosColumn.Axis2_Acc:
                        long nMaxAcc2 = ((Common.DeviceData)Common.g_AxisDataList[1]).nDevMaxAcc;
                        if (!IResult || iResult < 1 || iResult > nMaxAcc2)
                        {
                            bValuecheck = false;
                        }
                        break;
                    //軸３加速度
                    case (int)Common.PosColumn.Axis3_Acc:
                        long nMaxAcc3 = ((Common.DeviceData)Common.g_AxisDataList[2]).nDevMaxAcc;
                        if (!IResult || iResult < 1 || iResult > nMaxAcc3)
                        {
                            bValuecheck = false;
                        }
                        break;
                    //軸４加速度
                    case (int)Common.PosColumn.Axis4_Acc:
                        long nMaxAcc4 = ((Common.DeviceData)Common.g_AxisDataList[3]).nDevMaxAcc;
                        if (!IResult || iResult < 1 || iResult > nMaxAcc4)
                        {
                            bValuecheck = false;
                        }
                        break;
                    //H情報
                    case (int)Common.PosColumn.H:
                        // H must be a whole number from 0 upward. Its upper limit always comes
                        // from the Axis1 device data, whatever the row.
                        if (!IResult || iResult < 0 || iResult > ((Common.DeviceData)Common.g_AxisDataList[(int)Common.AxisNo.Axis1]).nDevMaxH)
                        {
                            bValuecheck = false;
                        }
                        break;
                    //OUT情報
                    case (int)Common.PosColumn.OUT:
                        // OUT uses the same 0-based rule, with nDevMaxOUT taken from the Axis1
                        // device data.
                        if (!IResult || iResult < 0 || iResult > ((Common.DeviceData)Common.g_AxisDataList[(int)Common.AxisNo.Axis1]).nDevMaxOUT)
                        {
                            bValuecheck = false;
                        }
                        break;
                    //コメント
                    case (int)Common.PosColumn.Comment:
                        // Comments are limited to 40 bytes in Shift_JIS, where double-byte
                        // characters count as 2. Longer text is cut rather than rejected.
                        if (Encoding.GetEncoding("Shift_JIS").GetByteCount(flgdData.Editor.Text) > 40)
                        {
                            // The prefix grows one character at a time until its byte count first
                            // exceeds 40, and the text is then cut one character shorter. For
                            // example, 25 double-byte characters (50 bytes) stop at position 21
                            // (42 bytes), leaving 20 characters (40 bytes). Substring cannot
                            // overrun because the full text is known to exceed 40 bytes.
                            int position = 0;
                            do
                            {
                                position += 1;
                            }
                            while (Encoding.GetEncoding("Shift_JIS").GetByteCount(flgdData.Editor.Text.Substring(0, position)) <= 40);
                            flgdData.Editor.Text = flgdData.Editor.Text.Substring(0, position - 1);
                        }
                        break;
                }
            }
            // On rejection, the editor is reset to the cell's stored value, Cancel blocks the
            // commit, and the early return skips both the multi-row fill and re-enabling the
            // menus.
            if (!bValuecheck)
            {
                flgdData.Editor.Text = flgdData[e.Row, e.Col].ToString();
                e.Cancel = true;

                return;
            }
            else
            {
                // An accepted value is written to every row between the edited row and RowSel in
                // the edited column. For example, editing row 7 with RowSel 3 fills rows 3 to 7.
                // RowSel can lie above the edited row, hence the swap.
                int nStart = e.Row;
                int nEnd = flgdData.RowSel;
                int nSwap;

                // 開始行が終了行より大きい場合、値を入れ替える
                if (nStart > nEnd)
                {
                    nSwap = nStart;
                    nStart = nEnd;
                    nEnd = nSwap;
                }

                // The range spans only e.Col, so other selected columns are left unchanged.
                CellRange crCellRange = flgdData.GetCellRange(nStart, e.Col, nEnd, e.Col);
                // Dataの初期化
                crCellRange.Data = "";
                //グリッドのセル選択範囲に値を代入
                crCellRange.Data = flgdData.Editor.Text; ;

                //メニュー・ツールバー・サブツールバー動作活性状態に設定
                m_pParent.ctrlMainMenu.Enabled = true;
                // The parent's menu and toolbars are re-enabled only along the accepted path.
                m_pParent.ctrlMainToolBar.Enabled = true;
                m_pParent.ctrlSubToolBar.Enabled = true;
            }
        }

        private void flgdData_Enter(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Leaving the grid clears the parent's PosEditButton flag.
        /// </summary>
        private void flgdData_Leave(object sender, EventArgs e)
        {
            //ボタン押下状態解除
            m_pParent.PosEditButton = false;
        }

        //--------------------------------
        // キー押下  
        //
        //【引数】
        // e : イベント引数
        //（コピー）
        // Ctrl + C  ：クリップボードに設定
        //（貼り付け)
        // Ctrl + V  : 
        //（行追加）
        // ↓         : 最終行で操作すると下に行追加
        //（コメントクリア）
        // Backspace //
        // Del       //
        //--------------------------------
        private void flgdData_KeyDown(object sender, KeyEventArgs e)
        {
            //コピー：クリップボードに設定
            if (e.KeyData == (Keys.C | Keys.Control))
            {
                //クリップボードの解除
                Clipboard.Clear();


                // The clipboard is cleared first, so copying an empty selection leaves it empty
                // rather than holding older content.
                if (flgdData.Clip.Length > 0)
                {
                    Clipboard.SetText(flgdData.Clip);
                }
            }
            //貼り付け
            else if (e.KeyData == (Keys.V | Keys.Control))
            {
                // Paste is handled entirely by PosDataPaste.
                PosDataPaste();
            }

            //行追加処理
            if (e.KeyCode == Keys.Down && m_bEnableEdit &&
                    flgdData.Row == flgdData.Rows.Count - 1)
            {

                // This test is a separate if, so it runs after any Ctrl+C or Ctrl+V handling.
                // Pressing Down on the last row appends a row, but only while editing is enabled.
                AddRow();
            }

            //削除押下
            if ((e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back))
            {
                // nResult + 1 is the number of selected rows. For example, Row 5 and RowSel 2 give
                // nResult 3, and the loop clears rows 2 to 5 starting from whichever end is
                // smaller.
                int nStart = 0;
                int nEnd = 0;
                int nResult = 0;
                nStart = flgdData.Row;
                nEnd = flgdData.RowSel;
                nResult = Math.Abs(nEnd - nStart);

                //項目行あるいはグリッド外クリック判定
                if (bClickFlex == false)
                {
                    //では抽出したデータ数を一行ずつクリアしていく
                    for (int i = 0; i < nResult + 1; i++)
                    {
                        //選択データ編集フラグtrue
                        DataEdit = true;

                        //コメントテキストクリア
                        if (this.flgdData.Col == (int)Common.PosColumn.Comment)
                        {
                            // Only the comment column is cleared, and the check uses the current
                            // column alone. Other columns in a multi-column selection keep their
                            // values. DataEdit is set to true around each write and back to false
                            // afterwards.
                            if (nStart > nEnd)
                            {
                                this.flgdData[flgdData.RowSel + i, this.flgdData.Col] = "";
                            }
                            else
                            {
                                this.flgdData[flgdData.Row + i, this.flgdData.Col] = "";
                            }
                        }

                        //選択データ編集フラグfalse
                        DataEdit = false;
                    }
                }
            }
        }

        //--------------------------------
        // セルの編集中にEnterKeyが押された時
        // 最終行のコメント列であれば行を追加する
        //
        //【引数】
        // sender : オブジェクト
        // e : イベント引数
        //--------------------------------
        private void flgdData_KeyDownEdit(
          object sender, KeyEditEventArgs e)
        {
            //Enterキー入力かつコメント列判定、入力行は最終行　でデータ行追加
            if (e.KeyCode == Keys.Return && m_bEnableEdit &&
                flgdData.Row == flgdData.Rows.Count - 1 && flgdData.Col == (int)Common.PosColumn.Comment)
            {
                // Enter while editing a comment on the last row appends a row, provided editing is
                // enabled.
                AddRow();
            }
        }

        // 位置情報データマウス左クリック制御
        private void flgdData_MouseDown(object sender, MouseEventArgs e)
        {
            //項目行クリック時は2行目を選択
            if (flgdData.MouseRow == 0)
            {
                // A header click moves the current cell to row 2 in the clicked column and blanks
                // the three status labels, which RowColChange fills again on the next cell change.
                flgdData.Row = 2;
                flgdData.Col = flgdData.MouseCol;
                flgdData.Select(2, flgdData.MouseCol);

                m_pParent.lblStatus.Text = "";
                m_pParent.lblPulsePerMm.Text = "";
                m_pParent.lblMmPerPulse.Text = "";
            }

            //左クリック
            if (e.Button == MouseButtons.Left)
            {
                int Col = flgdData.MouseCol;

                //項目行クリック
                if (flgdData.MouseRow == 0)
                {
                    // Header clicks switch the grid to single-cell selection, but the last block
                    // of this method may reset the mode on the same click.
                    flgdData.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
                    flgdData.Select();

                    if (1 <= Col && Col <= (int)Common.PosColumn.Axis4)
                    {
                        // Every header cell from column 1 to Axis4 is first reset to the grey
                        // style, so only one highlight is ever visible at a time.
                        flgdData.Styles.Add("CustomStyle2");
                        flgdData.Styles["CustomStyle2"].BackColor = Color.Gainsboro;
                        CellRange range = flgdData.GetCellRange(0, Col);
                        for (int i = 1; i <= (int)Common.PosColumn.Axis4; i++)
                        {
                            range = flgdData.GetCellRange(0, i);
                            range.Style = flgdData.Styles["CustomStyle2"];
                        }

                        flgdData.Styles.Add("CustomStyle");
                        flgdData.Styles["CustomStyle"].BackColor = Color.LightSteelBlue;
                        flgdData.Styles["CustomStyle"].Font = new Font("MS UI Gothic", 11, FontStyle.Bold);

                        // The coordinate, speed and acceleration columns of an axis all highlight
                        // that axis's speed header. Clicking a speed header also selects a fixed
                        // cell in row 2. A column in range that matches no case leaves range at
                        // the last header cell set by the loop, (0, Axis4), and that cell gets the
                        // highlight.
                        switch (Col)
                        {
                            //加速度・実座標
                            case (int)Common.PosColumn.Axis1_Acc:
                            case (int)Common.PosColumn.Axis1:
                                range = flgdData.GetCellRange(0, (int)Common.PosColumn.Axis1_Vel);
                                break;
                            case (int)Common.PosColumn.Axis2_Acc:
                            case (int)Common.PosColumn.Axis2:
                                range = flgdData.GetCellRange(0, (int)Common.PosColumn.Axis2_Vel);
                                break;
                            case (int)Common.PosColumn.Axis3_Acc:
                            case (int)Common.PosColumn.Axis3:
                                range = flgdData.GetCellRange(0, (int)Common.PosColumn.Axis3_Vel);
                                break;
                            case (int)Common.PosColumn.Axis4_Acc:
                            case (int)Common.PosColumn.Axis4:
                                range = flgdData.GetCellRange(0, (int)Common.PosColumn.Axis4_Vel);
                                break;

                            //速度
                            case (int)Common.PosColumn.Axis1_Vel:
                                flgdData.Select(2, 2);
                                range = flgdData.GetCellRange(0, (int)Common.PosColumn.Axis1_Vel);
                                break;
                            case (int)Common.PosColumn.Axis2_Vel:
                                flgdData.Select(2, 5);
                                range = flgdData.GetCellRange(0, (int)Common.PosColumn.Axis2_Vel);
                                break;
                            case (int)Common.PosColumn.Axis3_Vel:
                                flgdData.Select(2, 8);
                                range = flgdData.GetCellRange(0, (int)Common.PosColumn.Axis3_Vel);
                                break;
                            case (int)Common.PosColumn.Axis4_Vel:
                                flgdData.Select(2, 11);
                                range = flgdData.GetCellRange(0, (int)Common.PosColumn.Axis4_Vel);
                                break;
                        }

                        range.Style = flgdData.Styles["CustomStyle"];

                        // bClickHead is true only after a header click inside columns 1..Axis4;
                        // every other left click clears it.
                        bClickHead = true;
                    }
                    else
                    {
                        // A header click beyond Axis4 only removes the highlight.
                        flgdData.Styles.Add("CustomStyle2");
                        flgdData.Styles["CustomStyle2"].BackColor = Color.Gainsboro;
                        CellRange range = flgdData.GetCellRange(0, Col);
                        for (int i = 1; i <= (int)Common.PosColumn.Axis4; i++)
                        {
                            range = flgdData.GetCellRange(0, i);
                            range.Style = flgdData.Styles["CustomStyle2"];
                        }
                        bClickHead = false;
                    }
                }
                else
                {
                    // A left click on a data row likewise resets every header cell in 1..Axis4 to
                    // grey.
                    flgdData.Styles.Add("CustomStyle2");
                    flgdData.Styles["CustomStyle2"].BackColor = Color.Gainsboro;
                    CellRange range = flgdData.GetCellRange(0, Col);
                    for (int i = 1; i <= (int)Common.PosColumn.Axis4; i++)
                    {
                        range = flgdData.GetCellRange(0, i);
                        range.Style = flgdData.Styles["CustomStyle2"];
                    }
                    bClickHead = false;
                }
            }

            //右クリック
            if (e.Button == MouseButtons.Right)
            {
                //右クリック動作有効
                if (m_bEnableEdit)
                {
                    //位置情報リストの全列が選択されている場合
                    if (flgdData.Col == (int)Common.PosColumn.Axis1 &&
                        flgdData.ColSel == (int)Common.PosColumn.Comment ||
                        flgdData.Col == (int)Common.PosColumn.Comment &&
                        flgdData.ColSel == (int)Common.PosColumn.Axis1)
                    {
                        //右クリックメニュー項目を活性化
                        for (int i = 0; i < 4; i++)
                        {
                            // The selection spans from Axis1 to Comment in either direction, that
                            // is, whole rows. The first four menu items are enabled here.
                            ctxPosEditMenu.Items[i].Enabled = true;
                        }

                        //行が最終行or位置情報リスト全体ctrl＋AでRowがすべての行と同等の場合
                        if (flgdData.Rows.Count == D_POS_DATA_ROW + 1 ||
                            (flgdData.RowSel - flgdData.Row + 1 == flgdData.Rows.Count - 1))
                        {
                            // Item 3 is disabled when the grid has exactly D_POS_DATA_ROW + 1
                            // rows, or when the selection covers every data row (Rows.Count - 1,
                            // which leaves out the header). For example, with 11 rows, selecting
                            // rows 1 to 10 gives 10 == 10, so the item is disabled.
                            ctxPosEditMenu.Items[3].Enabled = false;
                        }

                        //右クリックメニュー(ctxPosEditMenu)をセルグリッドに表示
                        flgdData.ContextMenuStrip = ctxPosEditMenu;
                    }
                    else
                    {
                        // A partial-column selection gets items 0 to 2 only. The menu is attached
                        // during mouse-down, so it applies to this same right click.
                        ctxPosEditMenu.Items[0].Enabled = true;
                        ctxPosEditMenu.Items[1].Enabled = true;
                        ctxPosEditMenu.Items[2].Enabled = true;
                        ctxPosEditMenu.Items[3].Enabled = false;
                        flgdData.ContextMenuStrip = ctxPosEditMenu;
                    }
                }
                else
                {
                    //右クリック無効
                    flgdData.ContextMenuStrip = null;
                }
            }

            //左クリック
            if (e.Button == MouseButtons.Left)
            {
                // This block runs last, so its selection mode replaces the Cell mode set by a
                // header click. Teaching and move-test modes select whole rows.
                if (rdoTeaching.Checked == true || rdoMoveTest.Checked == true)
                {
                    flgdData.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
                }
                else
                {
                    flgdData.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Default;
                }
            }
        }

        //--------------------------------
        // 選択セルが変わったイベント
        //
        //【引数】
        // sender : オブジェクト
        // e : イベント引数
        //--------------------------------
        private void flgdData_RowColChange(object sender, System.EventArgs e)
        {
            //データ入れ替え中でない場合、選択列の入力範囲をステータスバーに表示
            if (PosDataSwap == false)
            {
                // The three status labels are blanked first, so any column that matches no case
                // below ends up with empty guidance.
                string strGuide = "";
                string strLead = "";
                string strAxis = "";

                // ddDeviceData starts as the Axis1 device. The OUT case relies on this default
                // because it does not pick a device of its own.
                Common.DeviceData ddDeviceData = (Common.DeviceData)Common.g_AxisDataList[(int)Common.AxisNo.Axis1];

                m_pParent.lblStatus.Text = strGuide;
                m_pParent.lblPulsePerMm.Text = strLead;
                m_pParent.lblMmPerPulse.Text = strLead;

                // The position number comes from column 0 of the current row.
                lblPosiNo.Text = flgdData.GetData(flgdData.Row, 0).ToString();

                switch (flgdData.Col)
                {
                    //実座標
                    case (int)Common.PosColumn.Axis1:
                    case (int)Common.PosColumn.Axis2:
                    case (int)Common.PosColumn.Axis3:
                    case (int)Common.PosColumn.Axis4:
                        if ((int)Common.PosColumn.Axis1 == flgdData.Col)
                        {
                            ddDeviceData = (Common.DeviceData)Common.g_AxisDataList[0];
                            strAxis = ((int)Common.AxisNo.Axis1 + 1).ToString();
                        }
                        else if ((int)Common.PosColumn.Axis2 == flgdData.Col)
                        {
                            ddDeviceData = (Common.DeviceData)Common.g_AxisDataList[1];
                            strAxis = ((int)Common.AxisNo.Axis2 + 1).ToString();
                        }
                        else if ((int)Common.PosColumn.Axis3 == flgdData.Col)
                        {
                            ddDeviceData = (Common.DeviceData)Common.g_AxisDataList[2];
                            strAxis = ((int)Common.AxisNo.Axis3 + 1).ToString();
                        }
                        else if ((int)Common.PosColumn.Axis4 == flgdData.Col)
                        {
                            ddDeviceData = (Common.DeviceData)Common.g_AxisDataList[3];
                            strAxis = ((int)Common.AxisNo.Axis4 + 1).ToString();
                        }

                        // In mm mode the range is shown as 0.000 up to nDevMaxStroke with three
                        // decimals; in pulse mode it is 0 up to nDevMaxPulse.
                        if (Common.g_SystemInfo.nDispMmUnit == 1)
                        {
                            strGuide = Common.GetResourceStr((int)Common.RESSTRNO.GUIDE_RANGE) +
                                "0.000" + Common.GetResourceStr((int)Common.RESSTRNO.GUIDE_RANGE_WAVE) +
                                ddDeviceData.nDevMaxStroke.ToString("f3") + Common.GetResourceStr((int)Common.RESSTRNO.GUIDE_MM);
                        }
                        else
                        {
                            strGuide = Common.GetResourceStr((int)Common.RESSTRNO.GUIDE_RANGE) +
            "0" + Common.GetResourceStr((int)Common.RESSTRNO.GUIDE_RANGE_WAVE) +
            ddDeviceData.nDevMaxPulse.ToString() + Common.GetResourceStr((int)Common.RESSTRNO.GUIDE_PULSE);
                        }

                        // nLead is the pulse count for 1 unit of distance, and dLead is the
                        // distance covered by 1 pulse, both from the same conversion helpers used
                        // in validation.
                        long nLead = Common.GetMmToPulse(ddDeviceData, 1);
                        double dLead = Common.GetPulseToMm(ddDeviceData, 1);

                        // nAxisID is the column's offset from the Axis1 column plus one, compared
                        // with each AxisNo value plus one. An axis whose FrmMain.TypeR flag is set
                        // is labelled in degrees instead of mm.
                        int nAxisID = flgdData.Col - (int)Common.PosColumn.Axis1 + 1;
                        string strUnit = "mm";
                        if (FrmMain.TypeR1)
                        {
                            if (nAxisID == (int)Common.AxisNo.Axis1 + 1) strUnit = "deg";
                        }
                        if (FrmMain.TypeR2)
                        {
                            if (nAxisID == (int)Common.AxisNo.Axis2 + 1) strUnit = "deg";
                        }
                        if (FrmMain.TypeR3)
                        {
                            if (nAxisID == (int)Common.AxisNo.Axis3 + 1) strUnit = "deg";
                        }
                        if (FrmMain.TypeR4)
                        {
                            if (nAxisID == (int)Common.AxisNo.Axis4 + 1) strUnit = "deg";
                        }

                        // For example, with strAxis "1", unit "mm" and nLead 1000, this label
                        // reads "<1>1mm= 1000" followed by the pulse unit string.
                        m_pParent.lblPulsePerMm.Text = "<" + strAxis + ">1" +
                            strUnit + "= " + nLead.ToString() + Common.GetResourceStr((int)Common.RESSTRNO.UNIT_PULSE);

                        m_pParent.lblMmPerPulse.Text = "<" + strAxis + ">1" +
                            Common.GetResourceStr((int)Common.RESSTRNO.UNIT_PULSE) + " = " + dLead.ToString("F3") + strUnit;
                        break;

                    //速度
                    case (int)Common.PosColumn.Axis1_Vel:
                    case (int)Common.PosColumn.Axis2_Vel:
                    case (int)Common.PosColumn.Axis3_Vel:
                    case (int)Common.PosColumn.Axis4_Vel:
                        if ((int)Common.PosColumn.Axis1_Vel == flgdData.Col)
                        {
                            ddDeviceData = (Common.DeviceData)Common.g_AxisDataList[0];
                        }
                        else if ((int)Common.PosColumn.Axis2_Vel == flgdData.Col)
                        {
                            ddDeviceData = (Common.DeviceData)Common.g_AxisDataList[1];
                        }
                        else if ((int)Common.PosColumn.Axis3_Vel == flgdData.Col)
                        {
                            ddDeviceData = (Common.DeviceData)Common.g_AxisDataList[2];
                        }
                        else if ((int)Common.PosColumn.Axis4_Vel == flgdData.Col)
                        {
                            ddDeviceData = (Common.DeviceData)Common.g_AxisDataList[3];
                        }

                        // The speed and acceleration guides show the same 1-to-maximum range that
                        // ValidateEdit enforces.
                        strGuide = Common.GetResourceStr((int)Common.RESSTRNO.GUIDE_RANGE) + "1"
                            + Common.GetResourceStr((int)Common.RESSTRNO.GUIDE_RANGE_WAVE)
                            + ddDeviceData.nDevMaxVel.ToString()
                            + Common.GetResourceStr((int)Common.RESSTRNO.GUIDE_SPEED_UNIT);
                        break;

                    //加速度
                    case (int)Common.PosColumn.Axis1_Acc:
                    case (int)Common.PosColumn.Axis2_Acc:
                    case (int)Common.PosColumn.Axis3_Acc:
                    case (int)Common.PosColumn.Axis4_Acc:
                        if ((int)Common.PosColumn.Axis1_Acc == flgdData.Col)
                        {
                            ddDeviceData = (Common.DeviceData)Common.g_AxisDataList[0];
                        }
                        else if ((int)Common.PosColumn.Axis2_Acc == flgdData.Col)
                        {
                            ddDeviceData = (Common.DeviceData)Common.g_AxisDataList[1];
                        }
                        else if ((int)Common.PosColumn.Axis3_Acc == flgdData.Col)
                        {
                            ddDeviceData = (Common.DeviceData)Common.g_AxisDataList[2];
                        }
                        else if ((int)Common.PosColumn.Axis4_Acc == flgdData.Col)
                        {
                            ddDeviceData = (Common.DeviceData)Common.g_AxisDataList[3];
                        }

                        strGuide = Common.GetResourceStr((int)Common.RESSTRNO.GUIDE_RANGE) + "1"
                            + Common.GetResourceStr((int)Common.RESSTRNO.GUIDE_RANGE_WAVE)
                            + ddDeviceData.nDevMaxAcc.ToString()
                            + Common.GetResourceStr((int)Common.RESSTRNO.GUIDE_ACC_UNIT);
                        break;

                    //H情報
                    case (int)Common.PosColumn.H:
                        strGuide = Common.GetResourceStr((int)Common.RESSTRNO.GUIDE_SELECT_H);
                        break;

                    //OUT情報
                    case (int)Common.PosColumn.OUT:
                        // OUT guidance shows 0 up to the Axis1 device's nDevMaxOUT, followed by
                        // the output option texts.
                        strGuide = Common.GetResourceStr((int)Common.RESSTRNO.GUIDE_RANGE) + "0" +
                            Common.GetResourceStr((int)Common.RESSTRNO.GUIDE_RANGE_WAVE) +
                            ddDeviceData.nDevMaxOUT.ToString() + " / " + Common.GetResourceStr((int)Common.RESSTRNO.GUIDE_OUTPUT_OFF) +
                            Common.GetResourceStr((int)Common.RESSTRNO.GUIDE_OUTPUT_ON) +
                            Common.GetResourceStr((int)Common.RESSTRNO.GUIDE_OUTPUT_SHORT) +
                            Common.GetResourceStr((int)Common.RESSTRNO.GUIDE_OUTPUT_OPTION) +
                            Common.GetResourceStr((int)Common.RESSTRNO.GUIDE_OUTPUT_HEX);
                        break;

                    //コメント
                    case (int)Common.PosColumn.Comment:
                        strGuide = Common.GetResourceStr((int)Common.RESSTRNO.GUIDE_COMMENT);

                        // The comment column has no unit conversion, so both conversion labels are
                        // cleared.
                        m_pParent.lblPulsePerMm.Text = "";
                        m_pParent.lblMmPerPulse.Text = "";
                        break;
                }
                m_pParent.lblStatus.Text = strGuide;
            }
        }

        //--------------------------------
        // 選択セル範囲が変わったイベント
        //
        //【引数】
        // sender : オブジェクト
        // e : イベント引数
        //--------------------------------
        private void flgdData_SelChange(object sender, System.EventArgs e)
        {
            //データ入れ替え中でない場合
            if (PosDataSwap == false)
            {
                //位置番号の始点終点
                int nStart =
                  int.Parse(flgdData[flgdData.Row, 0].ToString());
                // Both rows must hold integer text in column 0, or int.Parse throws.
                int nEnd =
                  int.Parse(flgdData[flgdData.RowSel, 0].ToString());

                //始点＞終点の場合、入れ替える
                if (nEnd < nStart)
                {
                    // After the swap, start is always less than or equal to end, whichever
                    // direction the selection was dragged.
                    int nCountWk = nStart;
                    nStart = nEnd;
                    nEnd = nCountWk;
                }

                //連続移動の場合は始点・終点を、それ以外は始点のみを設定
                if (rdoMoveWay_Continue.Checked == true)
                {
                    // NumericUpDown.Value throws if the number lies outside the control's Minimum
                    // and Maximum, so those bounds must cover every position number.
                    lblStartPosiNo.Text = nStart.ToString();
                    lblEndPosiNo.Text = nEnd.ToString();
                    updownStartPosiNo.Value = nStart;
                    updownEndPosiNo.Value = nEnd;
                }
                else
                {
                    // Outside continuous-move mode, both up-down controls are set to the start
                    // position, while the end label still shows the selected end.
                    lblStartPosiNo.Text = nStart.ToString();
                    lblEndPosiNo.Text = nEnd.ToString();
                    updownStartPosiNo.Value = nStart;
                    updownEndPosiNo.Value = nStart;
                }
            }
        }
    }
}
