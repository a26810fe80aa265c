/*
 * A modal dialog for editing the move velocity, the acceleration and the Z-axis wait position. On
 * Load it fills its boxes from Common.g_SystemInfo, choosing mm or pulse units for the wait
 * position, and hides that row when ZReadPos is false. OK closes the form only when every shown
 * box parses; Cancel closes through the button's DialogResult with no checks. The caller sets
 * ZReadPos before showing the form and reads the results from the text boxes afterwards.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

#region FrmJogSetting

namespace XA_PB4 {

/// *****************************************************************************
/// <summary>
///     速度設定(FrmJogSetting)クラス
/// </summary>
/// <remarks>
///     ティーチング・移動テストで使う速度、加速度とZ軸待機点を入力するクラスです。
///     現在値(Common.g_SystemInfo の nMoveVel / nMoveAcc / nZWaitPos)を表示して開き、
///     入力値は呼び出し側が txtVel / txtAcc / txtReadyPos から読み取ります。
/// </remarks>
/// *****************************************************************************
public class FrmJogSetting : System.Windows.Forms.Form {
	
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
	private System.Windows.Forms.Label lblVel;
	/// <summary>
	/// Internal, so code elsewhere in the assembly can read the entered text once the dialog has
	/// returned.
	/// </summary>
	internal System.Windows.Forms.TextBox txtVel;
	private System.Windows.Forms.Label lblVelUnit;
	private System.Windows.Forms.Label lblAcc;
	internal System.Windows.Forms.TextBox txtAcc;
	private System.Windows.Forms.Label lblAccUnit;
	private System.Windows.Forms.Label lblReadyPos;
	internal System.Windows.Forms.TextBox txtReadyPos;
	private System.Windows.Forms.Label lblReadyPosUnit;
	private System.Windows.Forms.Button btnOK;
	private System.Windows.Forms.Button btnCancel;
	//メモ : 以下のプロシージャは Windows フォーム デザイナで必要です。
	//Windows フォーム デザイナを使用して変更可能です。  
	//コード エディタを使って変更しないでください。
	[System.Diagnostics.DebuggerStepThrough()]
	private void InitializeComponent() {
		this.lblVel = new System.Windows.Forms.Label();
		this.txtVel = new System.Windows.Forms.TextBox();
		this.lblVelUnit = new System.Windows.Forms.Label();
		this.lblAcc = new System.Windows.Forms.Label();
		this.txtAcc = new System.Windows.Forms.TextBox();
		this.lblAccUnit = new System.Windows.Forms.Label();
		this.lblReadyPos = new System.Windows.Forms.Label();
		this.txtReadyPos = new System.Windows.Forms.TextBox();
		this.lblReadyPosUnit = new System.Windows.Forms.Label();
		this.btnOK = new System.Windows.Forms.Button();
		this.btnCancel = new System.Windows.Forms.Button();
		this.SuspendLayout();
		
		//lblVel
		this.lblVel.AutoSize = true;
		this.lblVel.Location = new System.Drawing.Point(12, 17);
		this.lblVel.Name = "lblVel";
		this.lblVel.Size = new System.Drawing.Size(80, 12);
		this.lblVel.TabIndex = 0;
		this.lblVel.Tag = "225";
		this.lblVel.Text = "速度";
		
		//txtVel
		this.txtVel.Location = new System.Drawing.Point(120, 14);
		this.txtVel.Name = "txtVel";
		this.txtVel.Size = new System.Drawing.Size(72, 19);
		this.txtVel.TabIndex = 1;
		this.txtVel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		
		//lblVelUnit
		this.lblVelUnit.AutoSize = true;
		this.lblVelUnit.Location = new System.Drawing.Point(198, 17);
		this.lblVelUnit.Name = "lblVelUnit";
		this.lblVelUnit.Size = new System.Drawing.Size(40, 12);
		this.lblVelUnit.TabIndex = 2;
		this.lblVelUnit.Text = "mm/s";
		
		//lblAcc
		this.lblAcc.AutoSize = true;
		this.lblAcc.Location = new System.Drawing.Point(12, 45);
		this.lblAcc.Name = "lblAcc";
		this.lblAcc.Size = new System.Drawing.Size(80, 12);
		this.lblAcc.TabIndex = 3;
		this.lblAcc.Tag = "226";
		this.lblAcc.Text = "加速度";
		
		//txtAcc
		this.txtAcc.Location = new System.Drawing.Point(120, 42);
		this.txtAcc.Name = "txtAcc";
		this.txtAcc.Size = new System.Drawing.Size(72, 19);
		this.txtAcc.TabIndex = 4;
		this.txtAcc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		
		//lblAccUnit
		this.lblAccUnit.AutoSize = true;
		this.lblAccUnit.Location = new System.Drawing.Point(198, 45);
		this.lblAccUnit.Name = "lblAccUnit";
		this.lblAccUnit.Size = new System.Drawing.Size(40, 12);
		this.lblAccUnit.TabIndex = 5;
		this.lblAccUnit.Text = "ms";
		
		//lblReadyPos
		this.lblReadyPos.AutoSize = true;
		this.lblReadyPos.Location = new System.Drawing.Point(12, 73);
		this.lblReadyPos.Name = "lblReadyPos";
		this.lblReadyPos.Size = new System.Drawing.Size(80, 12);
		this.lblReadyPos.TabIndex = 6;
		this.lblReadyPos.Tag = "1224";
		this.lblReadyPos.Text = "Z軸待機点";
		
		//txtReadyPos
		this.txtReadyPos.Location = new System.Drawing.Point(120, 70);
		this.txtReadyPos.Name = "txtReadyPos";
		this.txtReadyPos.Size = new System.Drawing.Size(72, 19);
		this.txtReadyPos.TabIndex = 7;
		this.txtReadyPos.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		
		//lblReadyPosUnit
		this.lblReadyPosUnit.AutoSize = true;
		this.lblReadyPosUnit.Location = new System.Drawing.Point(198, 73);
		this.lblReadyPosUnit.Name = "lblReadyPosUnit";
		this.lblReadyPosUnit.Size = new System.Drawing.Size(40, 12);
		this.lblReadyPosUnit.TabIndex = 8;
		this.lblReadyPosUnit.Text = "mm";
		
		//btnOK
		this.btnOK.Location = new System.Drawing.Point(68, 104);
		this.btnOK.Name = "btnOK";
		this.btnOK.Size = new System.Drawing.Size(80, 26);
		this.btnOK.TabIndex = 9;
		this.btnOK.Text = "OK";
		this.btnOK.UseVisualStyleBackColor = true;
		this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
		
		//btnCancel
		this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.btnCancel.Location = new System.Drawing.Point(158, 104);
		this.btnCancel.Name = "btnCancel";
		this.btnCancel.Size = new System.Drawing.Size(80, 26);
		this.btnCancel.TabIndex = 10;
		this.btnCancel.Tag = "1404";
		this.btnCancel.Text = "キャンセル";
		this.btnCancel.UseVisualStyleBackColor = true;
		
		//FrmJogSetting
		this.AcceptButton = this.btnOK;
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
		this.CancelButton = this.btnCancel;
		this.ClientSize = new System.Drawing.Size(252, 142);
		this.Controls.Add(this.lblVel);
		this.Controls.Add(this.txtVel);
		this.Controls.Add(this.lblVelUnit);
		this.Controls.Add(this.lblAcc);
		this.Controls.Add(this.txtAcc);
		this.Controls.Add(this.lblAccUnit);
		this.Controls.Add(this.lblReadyPos);
		this.Controls.Add(this.txtReadyPos);
		this.Controls.Add(this.lblReadyPosUnit);
		this.Controls.Add(this.btnOK);
		this.Controls.Add(this.btnCancel);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "FrmJogSetting";
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Tag = "2030";
		this.Text = "設定";
		this.Load += new System.EventHandler(this.FrmJogSetting_Load);
		this.ResumeLayout(false);
		this.PerformLayout();
	}
	#endregion
	
	
	//----------------------------------------------------------------------------
	// フォームレベルで使用する変数
	//----------------------------------------------------------------------------
	
	// Z軸待機点を表示するか
	private bool m_bZReadPos = true;
	
	// Z軸待機点をmmで入力するか(falseはパルス)
	private bool m_bReadyPosMm = true;
	
	
	#region プロパティの定義
	
	///********************************************************************************
	///<summary>
	///プロパティ：Z軸待機点を表示するか(Get/Let)。既定は表示。
	///</summary>
	///********************************************************************************
	public bool ZReadPos {
		get {
			return m_bZReadPos;
		}
		// This only has an effect if it is set before the form loads, because Load and the OK
		// check both read it.
		set {
			m_bZReadPos = value;
		}
	}
	#endregion
	
	///********************************************************************************
	///<summary>
	///標準コンストラクタ
	///</summary>
	///********************************************************************************
	public FrmJogSetting() : base() {
		InitializeComponent();
	}
	
	#region フォームイベントプロシージャ
	
	///********************************************************************************
	///<summary>
	///ロードイベント時の処理
	///</summary>
	///<remarks>
	///Z軸待機点は3軸目のデータで換算し、位置データ画面と同じ単位(mm/パルス)で表示する。
	///表示しないとき(位置補正画面など)は、呼び出し側がmmとして読み戻すためmmで持たせる。
	///</remarks>
	///********************************************************************************
	private void FrmJogSetting_Load(System.Object eventSender, System.EventArgs eventArgs) {
		Common.InitFormDisp(this);
		
		txtVel.Text = Common.g_SystemInfo.nMoveVel.ToString();
		txtAcc.Text = Common.g_SystemInfo.nMoveAcc.ToString();
		
		// The value is in mm when the row is hidden or when nDispMmUnit is 1. For example,
		// ZReadPos true with nDispMmUnit 0 shows raw pulses.
		m_bReadyPosMm = (!m_bZReadPos || Common.g_SystemInfo.nDispMmUnit == 1);
		if (m_bReadyPosMm) {
			// The conversion uses the third entry of g_AxisDataList as the Z axis data.
			txtReadyPos.Text = Common.GetPulseToMm((Common.DeviceData)Common.g_AxisDataList[2], Common.g_SystemInfo.nZWaitPos).ToString();
			lblReadyPosUnit.Text = "mm";
		} else {
			txtReadyPos.Text = Common.g_SystemInfo.nZWaitPos.ToString();
			lblReadyPosUnit.Text = "pulse";
		}
		
		if (!m_bZReadPos) {
			// Z軸待機点の行を隠して、ボタンを詰める
			lblReadyPos.Visible = false;
			txtReadyPos.Visible = false;
			lblReadyPosUnit.Visible = false;
			// With the designer layout this is 104 - 70 = 34. Both buttons move up to 70, and the
			// client height drops from 142 to 108. AutoScaleMode is None, so these positions are
			// not rescaled.
			int nHeight = btnOK.Top - txtReadyPos.Top;
			btnOK.Top -= nHeight;
			btnCancel.Top -= nHeight;
			this.ClientSize = new System.Drawing.Size(this.ClientSize.Width, this.ClientSize.Height - nHeight);
		}
	}
	
	///********************************************************************************
	///<summary>
	///OKボタンがクリックされた時の処理
	///</summary>
	///<remarks>
	///呼び出し側の読み取りに合わせて、速度・加速度は整数、Z軸待機点はmmなら実数、
	///パルスなら整数として読めることを確認する。読めない欄があれば閉じない。
	///</remarks>
	///********************************************************************************
	private void btnOK_Click(System.Object eventSender, System.EventArgs eventArgs) {
		int nValue = 0;
		long lValue = 0;
		double dValue = 0.0;
		TextBox txtErr = null;
		
		// The checks stop at the first box that fails, in the order velocity, acceleration, wait
		// position. Only success matters, because the parsed values are thrown away. Empty text
		// fails.
		if (!int.TryParse(txtVel.Text, out nValue)) {
			txtErr = txtVel;
		} else if (!int.TryParse(txtAcc.Text, out nValue)) {
			txtErr = txtAcc;
		} else if (m_bZReadPos) {
			// The parse type follows the unit chosen in Load: double for mm, long for pulses.
			if (m_bReadyPosMm ? !double.TryParse(txtReadyPos.Text, out dValue) : !long.TryParse(txtReadyPos.Text, out lValue)) {
				txtErr = txtReadyPos;
			}
		}
		
		// Returning without setting DialogResult keeps the dialog open, with the bad box focused
		// and its text selected.
		if (txtErr != null) {
			Common.DispMessage(3286);
			txtErr.Focus();
			txtErr.SelectAll();
			return;
		}
		
		// Setting OK closes the modal form and makes ShowDialog return OK.
		this.DialogResult = System.Windows.Forms.DialogResult.OK;
	}
	#endregion
}

}

#endregion
