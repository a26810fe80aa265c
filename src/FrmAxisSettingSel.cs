/*
 * Lets the user pick which axis data to use when an opened position file disagrees with the
 * current setup: the current setting, the file's setting or a parameter file. The only button is
 * OK, which closes with DialogResult.OK. There is no CancelButton, so closing from the title bar
 * is the one way to leave with another result. After the dialog closes, the caller reads
 * NowSetting and FileSetting, which combine the checked radio button with that result.
 */
using System;
using System.Windows.Forms;

#region FrmAxisSettingSel

namespace XA_PB4 {

/// *****************************************************************************
/// <summary>
///     軸設定選択(FrmAxisSettingSel)クラス
/// </summary>
/// <remarks>
///     開いた位置データファイルの軸データが現在の設定と異なるときに、現在の設定、
///     ファイルの設定、パラメータファイルのどれを使用するかを選択するクラスです。
/// </remarks>
/// *****************************************************************************
public class FrmAxisSettingSel : System.Windows.Forms.Form {
	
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
	private System.Windows.Forms.RadioButton rdoNowSetting;
	private System.Windows.Forms.RadioButton rdoFileSetting;
	private System.Windows.Forms.RadioButton rdoReadParam;
	private System.Windows.Forms.Button btnOK;
	[System.Diagnostics.DebuggerStepThrough()]
	private void InitializeComponent() {
		this.lblMessage = new System.Windows.Forms.Label();
		this.rdoNowSetting = new System.Windows.Forms.RadioButton();
		this.rdoFileSetting = new System.Windows.Forms.RadioButton();
		this.rdoReadParam = new System.Windows.Forms.RadioButton();
		this.btnOK = new System.Windows.Forms.Button();
		this.SuspendLayout();
		
		//lblMessage
		this.lblMessage.AutoSize = true;
		this.lblMessage.Location = new System.Drawing.Point(16, 16);
		this.lblMessage.Name = "lblMessage";
		this.lblMessage.Size = new System.Drawing.Size(329, 12);
		this.lblMessage.TabIndex = 0;
		this.lblMessage.Tag = "3271";
		this.lblMessage.Text = "位置データファイルの軸データが現在の設定と異なります。";
		
		//rdoNowSetting
		this.rdoNowSetting.AutoSize = true;
		this.rdoNowSetting.Checked = true;
		this.rdoNowSetting.Location = new System.Drawing.Point(28, 40);
		this.rdoNowSetting.Name = "rdoNowSetting";
		this.rdoNowSetting.Size = new System.Drawing.Size(131, 16);
		this.rdoNowSetting.TabIndex = 1;
		this.rdoNowSetting.TabStop = true;
		this.rdoNowSetting.Tag = "3272";
		this.rdoNowSetting.Text = "現在の設定を使用する";
		this.rdoNowSetting.UseVisualStyleBackColor = true;
		
		//rdoFileSetting
		this.rdoFileSetting.AutoSize = true;
		this.rdoFileSetting.Location = new System.Drawing.Point(28, 64);
		this.rdoFileSetting.Name = "rdoFileSetting";
		this.rdoFileSetting.Size = new System.Drawing.Size(143, 16);
		this.rdoFileSetting.TabIndex = 2;
		this.rdoFileSetting.Tag = "3273";
		this.rdoFileSetting.Text = "ファイルの設定を使用する";
		this.rdoFileSetting.UseVisualStyleBackColor = true;
		
		//rdoReadParam
		this.rdoReadParam.AutoSize = true;
		this.rdoReadParam.Location = new System.Drawing.Point(28, 88);
		this.rdoReadParam.Name = "rdoReadParam";
		this.rdoReadParam.Size = new System.Drawing.Size(179, 16);
		this.rdoReadParam.TabIndex = 3;
		this.rdoReadParam.Tag = "3265";
		this.rdoReadParam.Text = "パラメータファイルから読み込む";
		this.rdoReadParam.UseVisualStyleBackColor = true;
		
		//btnOK
		this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.btnOK.Location = new System.Drawing.Point(273, 120);
		this.btnOK.Name = "btnOK";
		this.btnOK.Size = new System.Drawing.Size(75, 23);
		this.btnOK.TabIndex = 4;
		this.btnOK.Text = "OK";
		this.btnOK.UseVisualStyleBackColor = true;
		
		//FrmAxisSettingSel
		this.AcceptButton = this.btnOK;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(360, 155);
		this.Controls.Add(this.btnOK);
		this.Controls.Add(this.rdoReadParam);
		this.Controls.Add(this.rdoFileSetting);
		this.Controls.Add(this.rdoNowSetting);
		this.Controls.Add(this.lblMessage);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "FrmAxisSettingSel";
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Tag = "3267";
		this.Text = "軸データの選択";
		this.Load += new System.EventHandler(this.FrmAxisSettingSel_Load);
		this.ResumeLayout(false);
		this.PerformLayout();
	}
	#endregion
	
	
	#region プロパティの定義
	
	// The caller ignores the ShowDialog result and reads only these two flags; neither flag
	// means "read a parameter file". A window closed without OK keeps the current setting.
	
	///********************************************************************************
	///<summary>
	///プロパティ：現在の設定を使用するか(Get)
	///</summary>
	///********************************************************************************
	public bool NowSetting {
		get {
			// Example: OK with the parameter-file option checked gives false here and in
			// FileSetting. Closing from the title bar gives DialogResult.Cancel, and this returns
			// true whatever option is checked.
			return (this.DialogResult != System.Windows.Forms.DialogResult.OK) || rdoNowSetting.Checked;
		}
	}
	
	///********************************************************************************
	///<summary>
	///プロパティ：ファイルの設定を使用するか(Get)
	///</summary>
	///********************************************************************************
	public bool FileSetting {
		get {
			// All three radio buttons sit in the form's own control collection and so exclude each
			// other, which keeps this and NowSetting from both being true.
			return (this.DialogResult == System.Windows.Forms.DialogResult.OK) && rdoFileSetting.Checked;
		}
	}
	#endregion
	
	///********************************************************************************
	///<summary>
	///標準コンストラクタ
	///</summary>
	///********************************************************************************
	public FrmAxisSettingSel() : base() {
		InitializeComponent();
	}
	
	///********************************************************************************
	///<summary>
	///軸設定選択フォームのロードイベント時の処理
	///</summary>
	///<param name="sender">イベントの発生元</param>
	///<param name="e"></param>
	///********************************************************************************
	private void FrmAxisSettingSel_Load(System.Object sender, System.EventArgs e) {
		//フォームの集中化
		Common.InitFormDisp(this);
	}
}

}
#endregion
