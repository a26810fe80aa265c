using System;
using System.Windows.Forms;

#region FrmSelectPosNo3

namespace XA_PB4 {

/// *****************************************************************************
/// <summary>
///     位置No.選択(FrmSelectPosNo3)クラス
/// </summary>
/// <remarks>
///     チェック・照合・書き込みする位置データの範囲(開始・終了位置No.)を選択するクラスです。
///     範囲の入れ物としてだけ(ShowDialogせずに)使われることもあります。
/// </remarks>
/// *****************************************************************************
public class FrmSelectPosNo3 : System.Windows.Forms.Form {
	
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
	private System.Windows.Forms.Label lblStart;
	internal System.Windows.Forms.NumericUpDown numStart;
	private System.Windows.Forms.Label lblEnd;
	internal System.Windows.Forms.NumericUpDown numEnd;
	private System.Windows.Forms.Button btnOK;
	private System.Windows.Forms.Button btnCancel;
	[System.Diagnostics.DebuggerStepThrough()]
	private void InitializeComponent() {
		this.lblStart = new System.Windows.Forms.Label();
		this.numStart = new System.Windows.Forms.NumericUpDown();
		this.lblEnd = new System.Windows.Forms.Label();
		this.numEnd = new System.Windows.Forms.NumericUpDown();
		this.btnOK = new System.Windows.Forms.Button();
		this.btnCancel = new System.Windows.Forms.Button();
		((System.ComponentModel.ISupportInitialize)(this.numStart)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.numEnd)).BeginInit();
		this.SuspendLayout();
		
		//lblStart
		this.lblStart.AutoSize = true;
		this.lblStart.Location = new System.Drawing.Point(16, 20);
		this.lblStart.Name = "lblStart";
		this.lblStart.Size = new System.Drawing.Size(83, 12);
		this.lblStart.TabIndex = 0;
		this.lblStart.Tag = "530";
		this.lblStart.Text = "スタート位置No";
		
		//numStart
		this.numStart.Location = new System.Drawing.Point(124, 16);
		this.numStart.Maximum = Common.D_POS_MAX;
		this.numStart.Minimum = 1;
		this.numStart.Name = "numStart";
		this.numStart.Size = new System.Drawing.Size(72, 19);
		this.numStart.TabIndex = 1;
		this.numStart.Value = 1;
		this.numStart.ValueChanged += new System.EventHandler(this.numStart_ValueChanged);
		
		//lblEnd
		this.lblEnd.AutoSize = true;
		this.lblEnd.Location = new System.Drawing.Point(16, 48);
		this.lblEnd.Name = "lblEnd";
		this.lblEnd.Size = new System.Drawing.Size(71, 12);
		this.lblEnd.TabIndex = 2;
		this.lblEnd.Tag = "531";
		this.lblEnd.Text = "終了位置No";
		
		//numEnd
		this.numEnd.Location = new System.Drawing.Point(124, 44);
		this.numEnd.Maximum = Common.D_POS_MAX;
		this.numEnd.Minimum = 1;
		this.numEnd.Name = "numEnd";
		this.numEnd.Size = new System.Drawing.Size(72, 19);
		this.numEnd.TabIndex = 3;
		this.numEnd.Value = Common.D_POS_MAX;
		this.numEnd.ValueChanged += new System.EventHandler(this.numEnd_ValueChanged);
		
		//btnOK
		this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.btnOK.Location = new System.Drawing.Point(48, 80);
		this.btnOK.Name = "btnOK";
		this.btnOK.Size = new System.Drawing.Size(75, 23);
		this.btnOK.TabIndex = 4;
		this.btnOK.Text = "OK";
		this.btnOK.UseVisualStyleBackColor = true;
		
		//btnCancel
		this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.btnCancel.Location = new System.Drawing.Point(129, 80);
		this.btnCancel.Name = "btnCancel";
		this.btnCancel.Size = new System.Drawing.Size(75, 23);
		this.btnCancel.TabIndex = 5;
		this.btnCancel.Tag = "1404";
		this.btnCancel.Text = "キャンセル";
		this.btnCancel.UseVisualStyleBackColor = true;
		
		//FrmSelectPosNo3
		this.AcceptButton = this.btnOK;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.CancelButton = this.btnCancel;
		this.ClientSize = new System.Drawing.Size(216, 115);
		this.Controls.Add(this.btnCancel);
		this.Controls.Add(this.btnOK);
		this.Controls.Add(this.numEnd);
		this.Controls.Add(this.lblEnd);
		this.Controls.Add(this.numStart);
		this.Controls.Add(this.lblStart);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "FrmSelectPosNo3";
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Tag = "3260";
		this.Text = "位置No.の選択";
		this.Load += new System.EventHandler(this.FrmSelectPosNo3_Load);
		((System.ComponentModel.ISupportInitialize)(this.numStart)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.numEnd)).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
	#endregion
	
	
	///********************************************************************************
	///<summary>
	///標準コンストラクタ
	///</summary>
	///********************************************************************************
	public FrmSelectPosNo3() : base() {
		InitializeComponent();
	}
	
	///********************************************************************************
	///<summary>
	///位置No.選択フォームのロードイベント時の処理
	///</summary>
	///<param name="sender">イベントの発生元</param>
	///<param name="e"></param>
	///********************************************************************************
	private void FrmSelectPosNo3_Load(System.Object sender, System.EventArgs e) {
		//フォームの集中化
		Common.InitFormDisp(this);
	}
	
	///********************************************************************************
	///<summary>
	///開始位置No.変更時の処理（終了位置No.が開始位置No.より前にならないようにする）
	///</summary>
	///<param name="sender">イベントの発生元</param>
	///<param name="e"></param>
	///********************************************************************************
	private void numStart_ValueChanged(System.Object sender, System.EventArgs e) {
		if (numEnd.Value < numStart.Value) {
			numEnd.Value = Math.Min(numStart.Value, numEnd.Maximum);
		}
	}
	
	///********************************************************************************
	///<summary>
	///終了位置No.変更時の処理（開始位置No.が終了位置No.より後にならないようにする）
	///</summary>
	///<param name="sender">イベントの発生元</param>
	///<param name="e"></param>
	///********************************************************************************
	private void numEnd_ValueChanged(System.Object sender, System.EventArgs e) {
		if (numEnd.Value < numStart.Value) {
			numStart.Value = Math.Max(numEnd.Value, numStart.Minimum);
		}
	}
}

}
#endregion
