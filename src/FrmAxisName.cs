/*
 * Renames one axis in the shared name list Common.g_AxisNameList. The caller sets strParam to a
 * member name of Common.AxisNo before showing the dialog. Load turns that name into a list index
 * and fills the text box with the current name. OK writes the cleaned text back into the shared
 * list, sets Common.D_AXISNAME_CHANGE and makes the FrmPosition given to the constructor redraw
 * its headings. Cancel closes without touching any of this.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

#region FrmAxisName

namespace XA_PB4 {

/// *****************************************************************************
/// <summary>
///     軸名変更(FrmAxisName)クラス
/// </summary>
/// <remarks>
///     位置データ画面の見出しに表示する軸名(Common.g_AxisNameList)を変更するクラスです。
///     変更した軸名は位置データファイル(*.xad)に保存されます。
/// </remarks>
/// *****************************************************************************
public class FrmAxisName : System.Windows.Forms.Form {
	
	#region "コンポーネント デザイナで生成されたコード "
	
	//Form は、コンポーネントの一覧に後処理を実行するために dispose をオーバーライドします。
	protected override void Dispose(bool disposing) {
		if (disposing) {
			if ((components != null)) {
				components.Dispose();
			}
		}
		base.Dispose(disposing);
	}
	
	//Windows フォーム デザイナで必要です。
	private System.ComponentModel.IContainer components = null;
	private System.Windows.Forms.Label lblAxis;
	private System.Windows.Forms.TextBox txtAxisName;
	private System.Windows.Forms.Button btnOK;
	private System.Windows.Forms.Button btnCancel;
	//メモ : 以下のプロシージャは Windows フォーム デザイナで必要です。
	//Windows フォーム デザイナを使用して変更可能です。  
	//コード エディタを使って変更しないでください。
	[System.Diagnostics.DebuggerStepThrough()]
	private void InitializeComponent() {
		this.lblAxis = new System.Windows.Forms.Label();
		this.txtAxisName = new System.Windows.Forms.TextBox();
		this.btnOK = new System.Windows.Forms.Button();
		this.btnCancel = new System.Windows.Forms.Button();
		this.SuspendLayout();
		
		//lblAxis
		this.lblAxis.AutoSize = true;
		this.lblAxis.Location = new System.Drawing.Point(12, 18);
		this.lblAxis.Name = "lblAxis";
		this.lblAxis.Size = new System.Drawing.Size(48, 12);
		this.lblAxis.TabIndex = 0;
		this.lblAxis.Text = "1軸";
		
		//txtAxisName
		this.txtAxisName.Location = new System.Drawing.Point(64, 14);
		this.txtAxisName.Name = "txtAxisName";
		this.txtAxisName.Size = new System.Drawing.Size(220, 19);
		this.txtAxisName.TabIndex = 1;
		
		//btnOK
		this.btnOK.Location = new System.Drawing.Point(114, 48);
		this.btnOK.Name = "btnOK";
		this.btnOK.Size = new System.Drawing.Size(80, 26);
		this.btnOK.TabIndex = 2;
		this.btnOK.Text = "OK";
		this.btnOK.UseVisualStyleBackColor = true;
		this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
		
		//btnCancel
		this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.btnCancel.Location = new System.Drawing.Point(204, 48);
		this.btnCancel.Name = "btnCancel";
		this.btnCancel.Size = new System.Drawing.Size(80, 26);
		this.btnCancel.TabIndex = 3;
		this.btnCancel.Tag = "1404";
		this.btnCancel.Text = "キャンセル";
		this.btnCancel.UseVisualStyleBackColor = true;
		
		//FrmAxisName
		this.AcceptButton = this.btnOK;
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
		this.CancelButton = this.btnCancel;
		this.ClientSize = new System.Drawing.Size(298, 86);
		this.Controls.Add(this.lblAxis);
		this.Controls.Add(this.txtAxisName);
		this.Controls.Add(this.btnOK);
		this.Controls.Add(this.btnCancel);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "FrmAxisName";
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Tag = "3285";
		this.Text = "軸名変更";
		this.Load += new System.EventHandler(this.FrmAxisName_Load);
		this.ResumeLayout(false);
		this.PerformLayout();
	}
	#endregion
	
	
	//----------------------------------------------------------------------------
	// フォームレベルで使用する変数
	//----------------------------------------------------------------------------
	
	// 変更する軸(Common.AxisNo の名前 "Axis1"～"Axis4")。表示前に設定する。
	public string strParam = "";
	
	// 見出しを更新する位置データ画面
	private FrmPosition m_frmPosition;
	
	// 変更する軸のインデックス(0～)
	private int m_nAxisIdx;
	
	///********************************************************************************
	///<summary>
	///コンストラクタ
	///</summary>
	///<param name="p_frmPosition">見出しを更新する位置データ画面</param>
	///********************************************************************************
	public FrmAxisName(FrmPosition p_frmPosition) : base() {
		InitializeComponent();
		
		// Kept for btnOK_Click, which calls UpdateDevice on it after every accepted change.
		m_frmPosition = p_frmPosition;
	}
	
	#region フォームイベントプロシージャ
	
	///********************************************************************************
	///<summary>
	///ロードイベント時の処理
	///</summary>
	///********************************************************************************
	private void FrmAxisName_Load(System.Object eventSender, System.EventArgs eventArgs) {
		Common.InitFormDisp(this);
		
		// Enum.Parse throws if strParam still holds its default empty string or any text that is
		// not an AxisNo member name. The member's integer value is used directly as both the list
		// index and the resource offset.
		m_nAxisIdx = (int)Enum.Parse(typeof(Common.AxisNo), strParam);
		
		// 軸の表示(1軸～4軸)と現在の軸名
		lblAxis.Text = Common.GetResourceStr(220 + m_nAxisIdx);
		txtAxisName.Text = Common.g_AxisNameList[m_nAxisIdx].ToString();
		// Selecting the whole name lets the first keystroke replace it.
		txtAxisName.SelectAll();
	}
	
	///********************************************************************************
	///<summary>
	///OKボタンがクリックされた時の処理
	///</summary>
	///<remarks>
	///軸名を設定して軸名変更フラグを立て、位置データ画面の見出しを更新する。
	///ファイルでは軸名を「"」で囲みカンマで区切るため、この2文字は取り除く。
	///</remarks>
	///********************************************************************************
	private void btnOK_Click(System.Object eventSender, System.EventArgs eventArgs) {
		// Example: typing Arm "A", left stores Arm A left, and an empty box stores an empty name.
		Common.g_AxisNameList[m_nAxisIdx] = txtAxisName.Text.Replace("\"", "").Replace(",", "");
		Common.D_AXISNAME_CHANGE = true;
		
		// 見出し行(軸名)の再表示
		m_frmPosition.UpdateDevice();
		
		// btnOK has no DialogResult of its own, so the dialog closes only here, after the list and
		// the headings have been updated.
		this.DialogResult = System.Windows.Forms.DialogResult.OK;
	}
	#endregion
}

}

#endregion
