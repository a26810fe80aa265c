/*
 * Shows the outcome of a collation, or of a collation check, as a grid with one row per result
 * entry and an OK or × cell per checked item. The caller sets CollationFlg and ArrRslt before
 * showing the form. The Load handler then picks the title and label text from the flag and calls
 * InitGridColumn. InitGridColumn builds two header rows, hides the column groups of axes beyond
 * the configured axis count, and fills the data rows from the result list. The Close button, or
 * Enter pressed on it or on the grid, sets DialogResult to OK.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

#region FrmCollationRst

namespace XA_PB4 {

/// *****************************************************************************
/// <summary>
///     照合の結果(FrmCollationRst)クラス
/// </summary>
/// <remarks>
///     照合の結果を表示するクラスです。
/// </remarks>
/// *****************************************************************************
public class FrmCollationRst : System.Windows.Forms.Form {
	//----------------------------------------------------------------------------
	// 定数の定義
	//----------------------------------------------------------------------------
	
	// データ表示開始行
	private const int D_DATA_ROW = 2;
	
	
	#region "コンポーネント デザイナで生成されたコード "
	
	//Form は、コンポーネントの一覧に後処理を実行するために dispose をオーバーライドします。
	protected override void Dispose(bool disposing) {
		// disposing is true only for an explicit Dispose call; the designer's component container
		// is released only in that case, and not during finalization.
		if (disposing) {
			if ((components != null)) {
				components.Dispose();
			}
		}
		base.Dispose(disposing);
	}
	
	//Windows フォーム デザイナで必要です。
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.Button btnClose;
	private System.Windows.Forms.Label lblSyogoKekka;
	private C1.Win.C1FlexGrid.C1FlexGrid flgData;
	//メモ : 以下のプロシージャは Windows フォーム デザイナで必要です。
	//Windows フォーム デザイナを使用して変更可能です。  
	//コード エディタを使って変更しないでください。
	private System.Windows.Forms.FontDialog fontDialog1;
	/// <summary>
	/// The debugger steps over this designer-generated method instead of entering it.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough()]
	private void InitializeComponent() {
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCollationRst));
		this.btnClose = new System.Windows.Forms.Button();
		this.lblSyogoKekka = new System.Windows.Forms.Label();
		this.flgData = new C1.Win.C1FlexGrid.C1FlexGrid();
		this.fontDialog1 = new System.Windows.Forms.FontDialog();
		((System.ComponentModel.ISupportInitialize)(this.flgData)).BeginInit();
		this.SuspendLayout();
		
		//btnClose
		this.btnClose.Location = new System.Drawing.Point(244, 440);
		this.btnClose.Name = "btnClose";
		this.btnClose.Size = new System.Drawing.Size(81, 41);
		this.btnClose.TabIndex = 5;
		this.btnClose.Tag = "524";
		this.btnClose.Text = "閉じる";
		this.btnClose.UseVisualStyleBackColor = true;
		this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
		this.btnClose.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Total_KeyDown);
		
		//lblSyogoKekka
		this.lblSyogoKekka.AutoEllipsis = true;
		this.lblSyogoKekka.AutoSize = true;
		this.lblSyogoKekka.Location = new System.Drawing.Point(8, 16);
		this.lblSyogoKekka.Name = "lblSyogoKekka";
		this.lblSyogoKekka.Size = new System.Drawing.Size(326, 12);
		this.lblSyogoKekka.TabIndex = 4;
		this.lblSyogoKekka.Tag = "2303";
		this.lblSyogoKekka.Text = "照合の結果、ﾃﾞｰﾀに違う箇所がありました。詳細は以下の通りです。";
		
		//flgData
		this.flgData.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
		this.flgData.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
		this.flgData.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.flgData.AutoResize = true;
		this.flgData.ColumnInfo = resources.GetString("flgData.ColumnInfo");
		this.flgData.Font = new System.Drawing.Font("MS UI Gothic", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)128);
		this.flgData.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
		this.flgData.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
		this.flgData.Location = new System.Drawing.Point(7, 31);
		this.flgData.Name = "flgData";
		this.flgData.Rows.Count = 2;
		this.flgData.Rows.DefaultSize = 15;
		this.flgData.Rows.Fixed = 2;
		this.flgData.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.ScrollByRowColumn;
		this.flgData.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
		this.flgData.Size = new System.Drawing.Size(605, 392);
		this.flgData.StyleInfo = resources.GetString("flgData.StyleInfo");
		this.flgData.TabIndex = 3;
		this.flgData.VisibleChanged += new System.EventHandler(this.flgData_VisibleChanged);
		this.flgData.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Total_KeyDown);
		
		//FrmCollationRst
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
		this.AutoSize = true;
		this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.ClientSize = new System.Drawing.Size(616, 499);
		this.ControlBox = false;
		this.Controls.Add(this.flgData);
		this.Controls.Add(this.btnClose);
		this.Controls.Add(this.lblSyogoKekka);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
		this.Icon = (System.Drawing.Icon)(resources.GetObject("$this.Icon"));
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "FrmCollationRst";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "照合の結果";
		this.Load += new System.EventHandler(this.FrmCollationRst_Load);
		((System.ComponentModel.ISupportInitialize)(this.flgData)).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
	#endregion
	
	
	//----------------------------------------------------------------------------
	// フォームレベルで使用する変数
	//----------------------------------------------------------------------------
	
	// 照合のときはTrueを、照合チェックのときはFalseを格納する。
	private bool m_bCollation;
	
	// 有効な軸数
	private int m_nAxisNum;
	
	/// <summary>
	/// Holds the Common.PosErrorData entries shown by the grid, one data row per entry in list
	/// order.
	/// </summary>
	private ArrayList m_arrRslt;
	
	
	#region プロパティの定義
	
	///********************************************************************************
	///<summary>
	///プロパティ：照合かのフラグ(Get/Let)
	///</summary>
	///********************************************************************************
	public bool CollationFlg {
		get {
			return m_bCollation;
		}
		set {
			m_bCollation = value;
		}
	}
	
	///********************************************************************************
	///<summary>
	///プロパティ：有効軸数(Let)
	///</summary>
	///********************************************************************************
	public int EnableAxisNum {
		set {
			m_nAxisNum = value;
		}
	}
	
	///********************************************************************************
	///<summary>
	///プロパティ：照合結果配列(Let)
	///</summary>
	///********************************************************************************
	public System.Collections.ArrayList ArrRslt {
		// Stores the caller's list reference. InitGridColumn reads its Count during Load, so it
		// must be assigned before the form is shown or Load fails on a null list.
		set {
			m_arrRslt = value;
		}
	}
	#endregion
	
	///********************************************************************************
	///<summary>
	///標準コンストラクタ
	///</summary>
	///********************************************************************************
	public FrmCollationRst() : base() {
		// Builds the controls and wires the Load, Click, KeyDown and VisibleChanged handlers; no
		// result data is read until Load runs.
		InitializeComponent();
	}
	
	#region フォームイベントプロシージャ
	
	///********************************************************************************
	///<summary>
	///照合表示フォームのロードイベント時の処理
	///</summary>
	///<param name="eventSender">イベントの発生元</param>
	///<param name="eventArgs"></param>
	///********************************************************************************
	private void FrmCollationRst_Load(System.Object eventSender, System.EventArgs eventArgs) {
		//フォームの集中化
		Common.InitFormDisp(this);
		
		// The flag picks between resource pairs 2301/2303 and 2302/2304 for the title and the
		// label, replacing the designer's fixed Japanese text.
		if (CollationFlg == true) {
			this.Text = Common.GetResourceStr(2301);
			lblSyogoKekka.Text = Common.GetResourceStr(2303);
		} else {
			this.Text = Common.GetResourceStr(2302);
			lblSyogoKekka.Text = Common.GetResourceStr(2304);
		}
		
		btnClose.Text = Common.GetResourceStr(2202);
		
		//GRIDの項目表示設定
		InitGridColumn();
		
	}
	#endregion
	
	///********************************************************************************
	///<summary>
	///閉じるボタンのクリックされた時の処理
	///</summary>
	///<param name="eventSender">イベントの発生元</param>
	///<param name="eventArgs"></param>
	///********************************************************************************
	private void btnClose_Click(System.Object eventSender, System.EventArgs eventArgs) {
		//終了処理
		this.DialogResult = System.Windows.Forms.DialogResult.OK;
	}
	
	#region メソッド
	
	///********************************************************************************
	///<summary>
	///GRIDの項目表示設定
	///</summary>
	///<remarks></remarks>
	///********************************************************************************
	private void InitGridColumn() {
		int i;
		int j;
		
		//しきり線、文字位置の初期化
		CellStyle NewStyle;
		
		//２行タイトルのスタイル
		NewStyle = flgData.Styles.Add("Head");
		NewStyle.TextAlign = TextAlignEnum.CenterCenter;
		
		// Rows 0 and 1 are the grid's two fixed header rows; every column in them, including the
		// index column 0, gets the centered "Head" style.
		for (i = 0; i <= 2 - 1; i++) {
			for (j = 0; j <= flgData.Cols.Count - 1; j++) {
				flgData.SetCellStyle(i, j, NewStyle);
			}
		}
		CellStyle ErrStyle;
		CellStyle NorStyle;

		//背景色
		ErrStyle = flgData.Styles.Add("ErrorCell");
		NorStyle = flgData.Styles.Add("NormalCell");
		
		// Failed items are shown in plum and passed items in white; both styles are applied per
		// cell in the fill loop below.
		ErrStyle.BackColor = Color.Plum;
		NorStyle.BackColor = Color.White;
		
		//文字の位置（中央、ノーマル色）
		ErrStyle.TextAlign = TextAlignEnum.CenterCenter;
		NorStyle.TextAlign = TextAlignEnum.CenterCenter;
		
		//行の高さ
		flgData.Rows[0].Height = 20;
		flgData.Rows[1].Height = 20;
		
		// 単位をセット
		string strBuf;
		if (Common.g_SystemInfo.nDispMmUnit == 1) {
			strBuf = Common.GetResourceStr(230);
		} else {
			strBuf = Common.GetResourceStr(229);
		}
		
		//AXIS1
		flgData.AllowMerging = AllowMergingEnum.Custom;
		// Row 0, columns 1 to 3 (6 - 3 = 3) merge under the AXIS1 caption. The later groups follow
		// the same arithmetic: 4–6, 7–9 and 10–12. With Custom merging, only ranges added to
		// MergedRanges are merged.
		CellRange NewRange1 = flgData.GetCellRange(0, 1, 0, 6 - 3);
		NewRange1.Data = "AXIS1";
		flgData.MergedRanges.Add(NewRange1);
		
		// Row 1 carries each axis's three sub-headings from resources 225, 226 and 228, in the
		// same order for every axis.
		flgData.SetData(1, 1, Common.GetResourceStr(225));
		flgData.SetData(1, 2, Common.GetResourceStr(226));
		flgData.SetData(1, 3, Common.GetResourceStr(228));
		
		//AXIS2
		flgData.AllowMerging = AllowMergingEnum.Custom;
		CellRange NewRange2 = flgData.GetCellRange(0, 6 - 2, 0, 9 - 3);
		NewRange2.Data = "AXIS2";
		flgData.MergedRanges.Add(NewRange2);
		
		flgData.SetData(1, 4, Common.GetResourceStr(225));
		flgData.SetData(1, 5, Common.GetResourceStr(226));
		flgData.SetData(1, 6, Common.GetResourceStr(228));
		
		//AXIS3
		flgData.AllowMerging = AllowMergingEnum.Custom;
		CellRange NewRange3 = flgData.GetCellRange(0, 9 - 2, 0, 12 - 3);
		NewRange3.Data = "AXIS3";
		flgData.MergedRanges.Add(NewRange3);
		
		flgData.SetData(1, 7, Common.GetResourceStr(225));
		flgData.SetData(1, 8, Common.GetResourceStr(226));
		flgData.SetData(1, 9, Common.GetResourceStr(228));
		
		//AXIS4
		flgData.AllowMerging = AllowMergingEnum.Custom;
		CellRange NewRange4 = flgData.GetCellRange(0, 12 - 2, 0, 15 - 3);
		NewRange4.Data = "AXIS4";
		flgData.MergedRanges.Add(NewRange4);
		
		flgData.SetData(1, 10, Common.GetResourceStr(225));
		flgData.SetData(1, 11, Common.GetResourceStr(226));
		flgData.SetData(1, 12, Common.GetResourceStr(228));
		
		// Columns 13 and 14 stand alone outside the axis groups: one takes a caption from resource
		// 231 and the other is labelled OUT.
		flgData.SetData(1, 13, Common.GetResourceStr(231));
		
		flgData.SetData(1, 14, "OUT");
		
		// Sets columns 1 to 14 to width 40, so the grid loaded from the ColumnInfo resource must
		// have at least 15 columns.
		for (i = 0; i <= 14 - 1; i++) {
			flgData.Cols[1 + i].Width = 40;
		}

		int j_MinPos = 0;
		int k_Rate = 0;
		int l_AccDec = 0;

		// Maps each axis index to its three columns. For example, i = 2 selects columns 7, 8 and
		// 9.
		for (i = 0; i < Common.D_MAX_AXIS_NUM; i++) {
			switch (i) {
				case 0:
					j_MinPos = 1;
					k_Rate = 2;
					l_AccDec = 3;
					break;
				case 1:
					j_MinPos = 4;
					k_Rate = 5;
					l_AccDec = 6;
					break;
				case 2:
					j_MinPos = 7;
					k_Rate = 8;
					l_AccDec = 9;
					break;
				case 3:
					j_MinPos = 10;
					k_Rate = 11;
					l_AccDec = 12;
					break;
			}
			
			// Axes below the system's axis count stay 40 wide; the rest get width 0, which hides
			// them. For example, nAxisNum = 2 hides columns 7 to 12, while columns 13 and 14 stay
			// visible.
			if (i < Common.g_SystemInfo.nAxisNum) {
				flgData.Cols[j_MinPos].Width = 40;
				flgData.Cols[k_Rate].Width = 40;
				flgData.Cols[l_AccDec].Width = 40;
			} else {
				flgData.Cols[j_MinPos].Width = 0;
				flgData.Cols[k_Rate].Width = 0;
				flgData.Cols[l_AccDec].Width = 0;
			}
		}

		// Drops every row after the two header rows, so data filling always starts at row
		// D_DATA_ROW.
		flgData.Rows.RemoveRange(D_DATA_ROW, flgData.Rows.Count - D_DATA_ROW);
		
		Common.PosErrorData RsltData;
		
		bool bRslt;
		
		// Entry i goes to row D_DATA_ROW + i, with its nIdx text in column 0.
		for (i = 0; i <= m_arrRslt.Count - 1; i++) {
			RsltData = (Common.PosErrorData) m_arrRslt[i];
			flgData.Rows.Add();
			flgData.Rows[D_DATA_ROW + i].Height = 20;
			flgData.SetData(D_DATA_ROW + i, 0, RsltData.nIdx.ToString());
			
			j = 0;
			// k runs from 0 to Cols.Count - 2, and j always equals k, so flag k lands in column 1
			// + k. With 15 columns, 14 flags fill columns 1 to 14. Item_arrRslt therefore needs at
			// least Cols.Count - 1 elements, each a boxed bool, or the index or the cast throws.
			// True gives a white "OK" cell and false gives a plum "×" cell.
			for (int k = 0; k <= flgData.Cols.Count - 1 - 1; k++) {
				bRslt = (bool) RsltData.Item_arrRslt[k];
				if (bRslt == true) {
					flgData.SetCellStyle(D_DATA_ROW + i, 1 + j, NorStyle);
					flgData.SetData(D_DATA_ROW + i, 1 + j, "OK");
				} else {
					flgData.SetCellStyle(D_DATA_ROW + i, 1 + j, ErrStyle);
					flgData.SetData(D_DATA_ROW + i, 1 + j, "×");
				}
				j = j + 1;
			}
		}
	}
	
	#endregion
	///********************************************************************************
	///<summary>
	///全体のKeyDown時の処理（Enter押下したときのみ閉じる）</summary>
	///<param name="sender">イベントの発生元</param>
	///<param name="e">Keysの割合</param>
	///<remarks></remarks>
	///********************************************************************************
	private void Total_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e) {
		// KeyData must equal Keys.Enter exactly, so Enter with Shift, Ctrl or Alt held is ignored.
		// The button and the grid both route here, so Enter on either sets DialogResult through
		// the Close handler.
		if (e.KeyData == Keys.Enter) {
			btnClose_Click(sender, e);
		}
	}
	
	private void flgData_VisibleChanged(System.Object sender, System.EventArgs e) {
	}
}

}
#endregion
