/*
 * Modal dialog that tells the user the axis data on the PC and on the controller differ, and lets
 * them pick one of the two. OK and Cancel only set DialogResult. The two radio buttons are
 * internal, so other code in the assembly can read which one is checked after ShowDialog returns.
 * Load centers the form through Common.InitFormDisp.
 */
using System;
using System.Windows.Forms;

#region FrmOnlineSelDevice

namespace XA_PB4 {

/// *****************************************************************************
/// <summary>
///     軸データ選択(FrmOnlineSelDevice)クラス
/// </summary>
/// <remarks>
///     PCとコントローラの軸データが異なるときに、どちらを使用するかを選択するクラスです。
/// </remarks>
/// *****************************************************************************
public class FrmOnlineSelDevice : System.Windows.Forms.Form {
	
	#region "コンポーネント デザイナで生成されたコード "
	
	//Form は、コンポーネントの一覧に後処理を実行するために dispose をオーバーライドします。
	protected override void Dispose(bool disposing) {
		if (disposing) {
			if ((components != null)) {
				components.Dispose();
			}
		}
		// The base call runs whether or not disposing is true, so the form's own window resources
		// are released in both cases.
		base.Dispose(disposing);
	}
	
	//Windows フォーム デザイナで必要です。
	private System.ComponentModel.IContainer components = null;
	private System.Windows.Forms.Label lblMessage;
	/// <summary>
	/// rdoReadControl is checked in the designer, so pressing OK without touching the options
	/// selects the controller data. Both buttons sit directly on the form, so checking one unchecks
	/// the other.
	/// </summary>
	internal System.Windows.Forms.RadioButton rdoReadControl;
	internal System.Windows.Forms.RadioButton rdoPcData;
	private System.Windows.Forms.Button btnOK;
	private System.Windows.Forms.Button btnCancel;
	[System.Diagnostics.DebuggerStepThrough()]
	private void InitializeComponent() {
		this.lblMessage = new System.Windows.Forms.Label();
		this.rdoReadControl = new System.Windows.Forms.RadioButton();
		this.rdoPcData = new System.Windows.Forms.RadioButton();
		this.btnOK = new System.Windows.Forms.Button();
		this.btnCancel = new System.Windows.Forms.Button();
		this.SuspendLayout();
		
		//lblMessage
		this.lblMessage.AutoSize = true;
		this.lblMessage.Location = new System.Drawing.Point(16, 16);
		this.lblMessage.Name = "lblMessage";
		this.lblMessage.Size = new System.Drawing.Size(239, 12);
		this.lblMessage.TabIndex = 0;
		this.lblMessage.Tag = "3268";
		this.lblMessage.Text = "PCとコントローラの軸データが異なります。";
		
		//rdoReadControl
		this.rdoReadControl.AutoSize = true;
		this.rdoReadControl.Checked = true;
		this.rdoReadControl.Location = new System.Drawing.Point(28, 40);
		this.rdoReadControl.Name = "rdoReadControl";
		this.rdoReadControl.Size = new System.Drawing.Size(197, 16);
		this.rdoReadControl.TabIndex = 1;
		this.rdoReadControl.TabStop = true;
		this.rdoReadControl.Tag = "3269";
		this.rdoReadControl.Text = "コントローラの軸データを使用する";
		this.rdoReadControl.UseVisualStyleBackColor = true;
		
		//rdoPcData
		this.rdoPcData.AutoSize = true;
		this.rdoPcData.Location = new System.Drawing.Point(28, 64);
		this.rdoPcData.Name = "rdoPcData";
		this.rdoPcData.Size = new System.Drawing.Size(155, 16);
		this.rdoPcData.TabIndex = 2;
		this.rdoPcData.Tag = "3270";
		this.rdoPcData.Text = "PCの軸データを使用する";
		this.rdoPcData.UseVisualStyleBackColor = true;
		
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
		
		//FrmOnlineSelDevice
		this.AcceptButton = this.btnOK;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.CancelButton = this.btnCancel;
		this.ClientSize = new System.Drawing.Size(360, 131);
		this.Controls.Add(this.btnCancel);
		this.Controls.Add(this.btnOK);
		this.Controls.Add(this.rdoPcData);
		this.Controls.Add(this.rdoReadControl);
		this.Controls.Add(this.lblMessage);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "FrmOnlineSelDevice";
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Tag = "3267";
		this.Text = "軸データの選択";
		this.Load += new System.EventHandler(this.FrmOnlineSelDevice_Load);
		this.ResumeLayout(false);
		this.PerformLayout();
	}
	#endregion
	
	
	///********************************************************************************
	///<summary>
	///標準コンストラクタ
	///</summary>
	///********************************************************************************
	public FrmOnlineSelDevice() : base() {
		InitializeComponent();
	}
	
	///********************************************************************************
	///<summary>
	///軸データ選択フォームのロードイベント時の処理
	///</summary>
	///<param name="sender">イベントの発生元</param>
	///<param name="e"></param>
	///********************************************************************************
	private void FrmOnlineSelDevice_Load(System.Object sender, System.EventArgs e) {
		//フォームの集中化
		Common.InitFormDisp(this);
	}
}

}
#endregion
