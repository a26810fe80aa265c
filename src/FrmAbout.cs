/*
 * Shows a fixed-size modal box with the program's product name and version. InitializeComponent
 * builds two labels and one OK button. That button is both the accept and the cancel button, so
 * Enter, Esc and a click all close the dialog with DialogResult.OK. On Load the form is positioned
 * through Common.InitFormDisp, and both design-time label texts are replaced with values read at
 * run time.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

#region FrmAbout

namespace XA_PB4 {

/// *****************************************************************************
/// <summary>
///     バージョン情報(FrmAbout)クラス
/// </summary>
/// <remarks>
///     プログラム名とバージョンを表示するクラスです。
/// </remarks>
/// *****************************************************************************
public class FrmAbout : System.Windows.Forms.Form {
	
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
	private System.Windows.Forms.Label lblProductName;
	private System.Windows.Forms.Label lblVersion;
	private System.Windows.Forms.Button btnOK;
	[System.Diagnostics.DebuggerStepThrough()]
	private void InitializeComponent() {
		this.lblProductName = new System.Windows.Forms.Label();
		this.lblVersion = new System.Windows.Forms.Label();
		this.btnOK = new System.Windows.Forms.Button();
		this.SuspendLayout();
		
		//lblProductName
		this.lblProductName.AutoSize = true;
		this.lblProductName.Font = new System.Drawing.Font("MS UI Gothic", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)128);
		this.lblProductName.Location = new System.Drawing.Point(16, 20);
		this.lblProductName.Name = "lblProductName";
		this.lblProductName.Size = new System.Drawing.Size(94, 12);
		this.lblProductName.TabIndex = 0;
		this.lblProductName.Text = "PositionEditor";
		
		//lblVersion
		this.lblVersion.AutoSize = true;
		this.lblVersion.Location = new System.Drawing.Point(16, 44);
		this.lblVersion.Name = "lblVersion";
		this.lblVersion.Size = new System.Drawing.Size(53, 12);
		this.lblVersion.TabIndex = 1;
		this.lblVersion.Text = "バージョン";
		
		//btnOK
		this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.btnOK.Location = new System.Drawing.Point(201, 72);
		this.btnOK.Name = "btnOK";
		this.btnOK.Size = new System.Drawing.Size(75, 23);
		this.btnOK.TabIndex = 2;
		this.btnOK.Text = "OK";
		this.btnOK.UseVisualStyleBackColor = true;
		
		//FrmAbout
		this.AcceptButton = this.btnOK;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.CancelButton = this.btnOK;
		this.ClientSize = new System.Drawing.Size(288, 107);
		this.Controls.Add(this.btnOK);
		this.Controls.Add(this.lblVersion);
		this.Controls.Add(this.lblProductName);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "FrmAbout";
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Tag = "3250";
		this.Text = "バージョン情報";
		this.Load += new System.EventHandler(this.FrmAbout_Load);
		this.ResumeLayout(false);
		this.PerformLayout();
	}
	#endregion
	
	
	///********************************************************************************
	///<summary>
	///標準コンストラクタ
	///</summary>
	///********************************************************************************
	public FrmAbout() : base() {
		InitializeComponent();
	}
	
	///********************************************************************************
	///<summary>
	///バージョン情報フォームのロードイベント時の処理
	///</summary>
	///<param name="sender">イベントの発生元</param>
	///<param name="e"></param>
	///********************************************************************************
	private void FrmAbout_Load(System.Object sender, System.EventArgs e) {
		//フォームの集中化
		Common.InitFormDisp(this);
		
		// Name and version come from the assembly.
		lblProductName.Text = Application.ProductName;
		lblVersion.Text = Common.GetResourceStr(3251) + " " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
	}
}

}
#endregion
