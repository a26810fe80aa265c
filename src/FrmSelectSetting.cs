using System;
using System.Windows.Forms;

#region FrmSelectSetting

namespace XA_PB4 {

/// *****************************************************************************
/// <summary>
///     有効軸数選択(FrmSelectSetting)クラス
/// </summary>
/// <remarks>
///     パラメータ書込み時に、PCとコントローラの有効軸数が異なるとき、
///     PCの軸数を書き込むかコントローラの軸数を使用するかを選択するクラスです。
/// </remarks>
/// *****************************************************************************
public class FrmSelectSetting : System.Windows.Forms.Form {
	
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
	private System.Windows.Forms.Label lblMessage;
	internal System.Windows.Forms.RadioButton rdoPcSoft;
	internal System.Windows.Forms.RadioButton rdoController;
	private System.Windows.Forms.Button btnOK;
	private System.Windows.Forms.Button btnCancel;
	[System.Diagnostics.DebuggerStepThrough()]
	private void InitializeComponent() {
		this.lblMessage = new System.Windows.Forms.Label();
		this.rdoPcSoft = new System.Windows.Forms.RadioButton();
		this.rdoController = new System.Windows.Forms.RadioButton();
		this.btnOK = new System.Windows.Forms.Button();
		this.btnCancel = new System.Windows.Forms.Button();
		this.SuspendLayout();
		
		//lblMessage
		this.lblMessage.AutoSize = true;
		this.lblMessage.Location = new System.Drawing.Point(16, 16);
		this.lblMessage.Name = "lblMessage";
		this.lblMessage.Size = new System.Drawing.Size(245, 12);
		this.lblMessage.TabIndex = 0;
		this.lblMessage.Tag = "3275";
		this.lblMessage.Text = "有効軸数がPCとコントローラで異なります。";
		
		//rdoPcSoft
		this.rdoPcSoft.AutoSize = true;
		this.rdoPcSoft.Checked = true;
		this.rdoPcSoft.Location = new System.Drawing.Point(28, 40);
		this.rdoPcSoft.Name = "rdoPcSoft";
		this.rdoPcSoft.Size = new System.Drawing.Size(203, 16);
		this.rdoPcSoft.TabIndex = 1;
		this.rdoPcSoft.TabStop = true;
		this.rdoPcSoft.Tag = "3276";
		this.rdoPcSoft.Text = "PCの軸数をコントローラに書き込む";
		this.rdoPcSoft.UseVisualStyleBackColor = true;
		
		//rdoController
		this.rdoController.AutoSize = true;
		this.rdoController.Location = new System.Drawing.Point(28, 64);
		this.rdoController.Name = "rdoController";
		this.rdoController.Size = new System.Drawing.Size(179, 16);
		this.rdoController.TabIndex = 2;
		this.rdoController.Tag = "3277";
		this.rdoController.Text = "コントローラの軸数を使用する";
		this.rdoController.UseVisualStyleBackColor = true;
		
		//btnOK
		this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.btnOK.Location = new System.Drawing.Point(192, 96);
		this.btnOK.Name = "btnOK";
		this.btnOK.Size = new System.Drawing.Size(75, 23);
		this.btnOK.TabIndex = 3;
		this.btnOK.Text = "OK";
		this.btnOK.UseVisualStyleBackColor = true;
		
		//btnCancel
		this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.btnCancel.Location = new System.Drawing.Point(273, 96);
		this.btnCancel.Name = "btnCancel";
		this.btnCancel.Size = new System.Drawing.Size(75, 23);
		this.btnCancel.TabIndex = 4;
		this.btnCancel.Tag = "1404";
		this.btnCancel.Text = "キャンセル";
		this.btnCancel.UseVisualStyleBackColor = true;
		
		//FrmSelectSetting
		this.AcceptButton = this.btnOK;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.CancelButton = this.btnCancel;
		this.ClientSize = new System.Drawing.Size(360, 131);
		this.Controls.Add(this.btnCancel);
		this.Controls.Add(this.btnOK);
		this.Controls.Add(this.rdoController);
		this.Controls.Add(this.rdoPcSoft);
		this.Controls.Add(this.lblMessage);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "FrmSelectSetting";
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Tag = "3274";
		this.Text = "有効軸数の選択";
		this.Load += new System.EventHandler(this.FrmSelectSetting_Load);
		this.ResumeLayout(false);
		this.PerformLayout();
	}
	#endregion
	
	
	///********************************************************************************
	///<summary>
	///標準コンストラクタ
	///</summary>
	///********************************************************************************
	public FrmSelectSetting() : base() {
		InitializeComponent();
	}
	
	///********************************************************************************
	///<summary>
	///有効軸数選択フォームのロードイベント時の処理
	///</summary>
	///<param name="sender">イベントの発生元</param>
	///<param name="e"></param>
	///********************************************************************************
	private void FrmSelectSetting_Load(System.Object sender, System.EventArgs e) {
		//フォームの集中化
		Common.InitFormDisp(this);
	}
}

}
#endregion
