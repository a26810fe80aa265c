/*
 * Asks whether position data is checked against the controller or against a file, or neither. Each
 * button carries its own DialogResult, so a click closes the modal dialog with that result and no
 * click handlers are needed. Enter chooses the controller button and Esc the cancel button. Load
 * only positions the form through Common.InitFormDisp.
 */
using System;
using System.Windows.Forms;

#region FrmCollation

namespace XA_PB4 {

/// *****************************************************************************
/// <summary>
///     照合先選択(FrmCollation)クラス
/// </summary>
/// <remarks>
///     位置データをコントローラと照合するか、ファイルと照合するかを選択するクラスです。
///     コントローラは DialogResult.Yes、ファイルは DialogResult.OK を返します。
/// </remarks>
/// *****************************************************************************
public class FrmCollation : System.Windows.Forms.Form {
	
	#region "コンポーネント デザイナで生成されたコード "
	
	//Form は、コンポーネントの一覧に後処理を実行するために dispose をオーバーライドします。
	protected override void Dispose(bool disposing) {
		if (disposing) {
			if ((components != null)) {
				components.Dispose();
			}
		}
		// Called in both cases, so the base Form releases its own resources even when disposing is
		// false.
		base.Dispose(disposing);
	}
	
	//Windows フォーム デザイナで必要です。
	private System.ComponentModel.IContainer components = null;
	private System.Windows.Forms.Label lblMessage;
	private System.Windows.Forms.Button btnController;
	private System.Windows.Forms.Button btnFile;
	private System.Windows.Forms.Button btnCancel;
	[System.Diagnostics.DebuggerStepThrough()]
	private void InitializeComponent() {
		this.lblMessage = new System.Windows.Forms.Label();
		this.btnController = new System.Windows.Forms.Button();
		this.btnFile = new System.Windows.Forms.Button();
		this.btnCancel = new System.Windows.Forms.Button();
		this.SuspendLayout();
		
		//lblMessage
		this.lblMessage.AutoSize = true;
		this.lblMessage.Location = new System.Drawing.Point(16, 16);
		this.lblMessage.Name = "lblMessage";
		this.lblMessage.Size = new System.Drawing.Size(191, 12);
		this.lblMessage.TabIndex = 0;
		this.lblMessage.Tag = "3278";
		this.lblMessage.Text = "照合する相手を選択してください。";
		
		//btnController
		this.btnController.DialogResult = System.Windows.Forms.DialogResult.Yes;
		this.btnController.Location = new System.Drawing.Point(30, 44);
		this.btnController.Name = "btnController";
		this.btnController.Size = new System.Drawing.Size(81, 23);
		this.btnController.TabIndex = 1;
		this.btnController.Tag = "626";
		this.btnController.Text = "コントローラ";
		this.btnController.UseVisualStyleBackColor = true;
		
		//btnFile
		this.btnFile.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.btnFile.Location = new System.Drawing.Point(117, 44);
		this.btnFile.Name = "btnFile";
		this.btnFile.Size = new System.Drawing.Size(81, 23);
		this.btnFile.TabIndex = 2;
		this.btnFile.Tag = "627";
		this.btnFile.Text = "ファイル";
		this.btnFile.UseVisualStyleBackColor = true;
		
		//btnCancel
		this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.btnCancel.Location = new System.Drawing.Point(204, 44);
		this.btnCancel.Name = "btnCancel";
		this.btnCancel.Size = new System.Drawing.Size(81, 23);
		this.btnCancel.TabIndex = 3;
		this.btnCancel.Tag = "1404";
		this.btnCancel.Text = "キャンセル";
		this.btnCancel.UseVisualStyleBackColor = true;
		
		//FrmCollation
		this.AcceptButton = this.btnController;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.CancelButton = this.btnCancel;
		this.ClientSize = new System.Drawing.Size(300, 79);
		this.Controls.Add(this.btnCancel);
		this.Controls.Add(this.btnFile);
		this.Controls.Add(this.btnController);
		this.Controls.Add(this.lblMessage);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "FrmCollation";
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Tag = "205";
		this.Text = "照合";
		this.Load += new System.EventHandler(this.FrmCollation_Load);
		this.ResumeLayout(false);
		this.PerformLayout();
	}
	#endregion
	
	
	//----------------------------------------------------------------------------
	// フォームレベルで使用する変数
	//----------------------------------------------------------------------------
	
	// 親フォーム
	private FrmMain m_pParent;
	
	///********************************************************************************
	///<summary>
	///コンストラクタ
	///</summary>
	///<param name="p_frmMain">親フォーム(メイン画面)</param>
	///********************************************************************************
	public FrmCollation(FrmMain p_frmMain) : base() {
		InitializeComponent();
		// The main form passed in is kept in m_pParent for the life of the dialog.
		m_pParent = p_frmMain;
	}
	
	///********************************************************************************
	///<summary>
	///照合先選択フォームのロードイベント時の処理
	///</summary>
	///<param name="sender">イベントの発生元</param>
	///<param name="e"></param>
	///********************************************************************************
	private void FrmCollation_Load(System.Object sender, System.EventArgs e) {
		//フォームの集中化
		Common.InitFormDisp(this);
	}
}

}
#endregion
