/*
 * Modal dialog for choosing which position numbers to create: all data, or a start-to-end range.
 * It opens with the range option checked and the full range 1 to Common.D_POS_MAX. The all-data
 * button enables or disables the two spinners. Each spinner's change handler pushes the other one
 * so that start never exceeds end. OK and Cancel only set DialogResult, and the internal controls
 * are read afterwards.
 */
using System;
using System.Windows.Forms;

#region FrmSelectPosNo1

namespace XA_PB4 {

/// *****************************************************************************
/// <summary>
///     位置No.選択(FrmSelectPosNo1)クラス
/// </summary>
/// <remarks>
///     新規作成する位置データの範囲(全データまたは開始・終了位置No.)を選択するクラスです。
/// </remarks>
/// *****************************************************************************
public class FrmSelectPosNo1 : System.Windows.Forms.Form {
	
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
	/// <summary>
	/// Only rdoAllData has a CheckedChanged handler. Checking rdoRange unchecks rdoAllData, which
	/// raises that event, so one handler covers both buttons.
	/// </summary>
	internal System.Windows.Forms.RadioButton rdoAllData;
	internal System.Windows.Forms.RadioButton rdoRange;
	private System.Windows.Forms.Label lblStart;
	internal System.Windows.Forms.NumericUpDown numStart;
	private System.Windows.Forms.Label lblEnd;
	internal System.Windows.Forms.NumericUpDown numEnd;
	private System.Windows.Forms.Button btnOK;
	private System.Windows.Forms.Button btnCancel;
	[System.Diagnostics.DebuggerStepThrough()]
	private void InitializeComponent() {
		this.rdoAllData = new System.Windows.Forms.RadioButton();
		this.rdoRange = new System.Windows.Forms.RadioButton();
		this.lblStart = new System.Windows.Forms.Label();
		this.numStart = new System.Windows.Forms.NumericUpDown();
		this.lblEnd = new System.Windows.Forms.Label();
		this.numEnd = new System.Windows.Forms.NumericUpDown();
		this.btnOK = new System.Windows.Forms.Button();
		this.btnCancel = new System.Windows.Forms.Button();
		((System.ComponentModel.ISupportInitialize)(this.numStart)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.numEnd)).BeginInit();
		this.SuspendLayout();
		
		//rdoAllData
		this.rdoAllData.AutoSize = true;
		this.rdoAllData.Location = new System.Drawing.Point(16, 16);
		this.rdoAllData.Name = "rdoAllData";
		this.rdoAllData.Size = new System.Drawing.Size(65, 16);
		this.rdoAllData.TabIndex = 0;
		this.rdoAllData.Tag = "3261";
		this.rdoAllData.Text = "全データ";
		this.rdoAllData.UseVisualStyleBackColor = true;
		this.rdoAllData.CheckedChanged += new System.EventHandler(this.rdoAllData_CheckedChanged);
		
		//rdoRange
		this.rdoRange.AutoSize = true;
		this.rdoRange.Checked = true;
		this.rdoRange.Location = new System.Drawing.Point(16, 40);
		this.rdoRange.Name = "rdoRange";
		this.rdoRange.Size = new System.Drawing.Size(71, 16);
		this.rdoRange.TabIndex = 1;
		this.rdoRange.TabStop = true;
		this.rdoRange.Tag = "3262";
		this.rdoRange.Text = "範囲指定";
		this.rdoRange.UseVisualStyleBackColor = true;
		
		//lblStart
		this.lblStart.AutoSize = true;
		this.lblStart.Location = new System.Drawing.Point(36, 68);
		this.lblStart.Name = "lblStart";
		this.lblStart.Size = new System.Drawing.Size(83, 12);
		this.lblStart.TabIndex = 2;
		this.lblStart.Tag = "530";
		this.lblStart.Text = "スタート位置No";
		
		//numStart
		this.numStart.Location = new System.Drawing.Point(144, 64);
		this.numStart.Maximum = Common.D_POS_MAX;
		this.numStart.Minimum = 1;
		this.numStart.Name = "numStart";
		this.numStart.Size = new System.Drawing.Size(72, 19);
		this.numStart.TabIndex = 3;
		this.numStart.Value = 1;
		this.numStart.ValueChanged += new System.EventHandler(this.numStart_ValueChanged);
		
		//lblEnd
		this.lblEnd.AutoSize = true;
		this.lblEnd.Location = new System.Drawing.Point(36, 96);
		this.lblEnd.Name = "lblEnd";
		this.lblEnd.Size = new System.Drawing.Size(71, 12);
		this.lblEnd.TabIndex = 4;
		this.lblEnd.Tag = "531";
		this.lblEnd.Text = "終了位置No";
		
		//numEnd
		this.numEnd.Location = new System.Drawing.Point(144, 92);
		this.numEnd.Maximum = Common.D_POS_MAX;
		this.numEnd.Minimum = 1;
		this.numEnd.Name = "numEnd";
		this.numEnd.Size = new System.Drawing.Size(72, 19);
		this.numEnd.TabIndex = 5;
		this.numEnd.Value = Common.D_POS_MAX;
		this.numEnd.ValueChanged += new System.EventHandler(this.numEnd_ValueChanged);
		
		//btnOK
		this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.btnOK.Location = new System.Drawing.Point(68, 128);
		this.btnOK.Name = "btnOK";
		this.btnOK.Size = new System.Drawing.Size(75, 23);
		this.btnOK.TabIndex = 6;
		this.btnOK.Text = "OK";
		this.btnOK.UseVisualStyleBackColor = true;
		
		//btnCancel
		this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.btnCancel.Location = new System.Drawing.Point(149, 128);
		this.btnCancel.Name = "btnCancel";
		this.btnCancel.Size = new System.Drawing.Size(75, 23);
		this.btnCancel.TabIndex = 7;
		this.btnCancel.Tag = "1404";
		this.btnCancel.Text = "キャンセル";
		this.btnCancel.UseVisualStyleBackColor = true;
		
		//FrmSelectPosNo1
		this.AcceptButton = this.btnOK;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.CancelButton = this.btnCancel;
		this.ClientSize = new System.Drawing.Size(236, 163);
		this.Controls.Add(this.btnCancel);
		this.Controls.Add(this.btnOK);
		this.Controls.Add(this.numEnd);
		this.Controls.Add(this.lblEnd);
		this.Controls.Add(this.numStart);
		this.Controls.Add(this.lblStart);
		this.Controls.Add(this.rdoRange);
		this.Controls.Add(this.rdoAllData);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "FrmSelectPosNo1";
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Tag = "3260";
		this.Text = "位置No.の選択";
		this.Load += new System.EventHandler(this.FrmSelectPosNo1_Load);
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
	public FrmSelectPosNo1() : base() {
		InitializeComponent();
	}
	
	///********************************************************************************
	///<summary>
	///位置No.選択フォームのロードイベント時の処理
	///</summary>
	///<param name="sender">イベントの発生元</param>
	///<param name="e"></param>
	///********************************************************************************
	private void FrmSelectPosNo1_Load(System.Object sender, System.EventArgs e) {
		//フォームの集中化
		Common.InitFormDisp(this);
		
		// The designer's initial state never raises rdoAllData's CheckedChanged, so the handler is
		// called here to set the spinners' enabled state on first display.
		rdoAllData_CheckedChanged(sender, e);
	}
	
	///********************************************************************************
	///<summary>
	///全データ選択変更時の処理（範囲の入力可否を切り替える）
	///</summary>
	///<param name="sender">イベントの発生元</param>
	///<param name="e"></param>
	///********************************************************************************
	private void rdoAllData_CheckedChanged(System.Object sender, System.EventArgs e) {
		// Disabling the spinners does not reset their values, so the last range stays in them
		// while all data is selected.
		numStart.Enabled = !rdoAllData.Checked;
		numEnd.Enabled = !rdoAllData.Checked;
	}
	
	///********************************************************************************
	///<summary>
	///開始位置No.変更時の処理（終了位置No.が開始位置No.より前にならないようにする）
	///</summary>
	///<param name="sender">イベントの発生元</param>
	///<param name="e"></param>
	///********************************************************************************
	private void numStart_ValueChanged(System.Object sender, System.EventArgs e) {
		// Example: end 5, start raised to 8, so end becomes 8. Setting end raises its own handler,
		// which finds end ≥ start and does nothing, so the two handlers do not loop. Math.Min
		// keeps the assigned value within numEnd's maximum.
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
		// Mirror of the start handler: start 8, end lowered to 3, so start becomes 3. Math.Max
		// keeps the value within numStart's minimum, and the nested start handler finds the pair
		// already ordered.
		if (numEnd.Value < numStart.Value) {
			numStart.Value = Math.Max(numEnd.Value, numStart.Minimum);
		}
	}
}

}
#endregion
