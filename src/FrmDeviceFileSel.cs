/*
 * Lets the user choose, when offline, between picking the device type from defaults and loading a
 * parameter file. OK and the cancel button close through their DialogResult values, and the caller
 * then reads DefaultFile for the choice. CancelMode must be set before ShowDialog, because only
 * Load reads it, to decide the cancel button's caption. Offline does not use the dialog's controls
 * and can be read before the form is shown.
 */
using System;
using System.Windows.Forms;

#region FrmDeviceFileSel

namespace XA_PB4 {

/// *****************************************************************************
/// <summary>
///     機種の設定方法選択(FrmDeviceFileSel)クラス
/// </summary>
/// <remarks>
///     オフラインのときに、機種を初期値から選択するか、パラメータファイルから
///     読み込むかを選択するクラスです。
/// </remarks>
/// *****************************************************************************
public class FrmDeviceFileSel : System.Windows.Forms.Form {
	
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
	private System.Windows.Forms.RadioButton rdoDefaultFile;
	private System.Windows.Forms.RadioButton rdoParamFile;
	private System.Windows.Forms.Button btnOK;
	private System.Windows.Forms.Button btnCancel;
	[System.Diagnostics.DebuggerStepThrough()]
	private void InitializeComponent() {
		this.rdoDefaultFile = new System.Windows.Forms.RadioButton();
		this.rdoParamFile = new System.Windows.Forms.RadioButton();
		this.btnOK = new System.Windows.Forms.Button();
		this.btnCancel = new System.Windows.Forms.Button();
		this.SuspendLayout();
		
		//rdoDefaultFile
		this.rdoDefaultFile.AutoSize = true;
		this.rdoDefaultFile.Checked = true;
		this.rdoDefaultFile.Location = new System.Drawing.Point(16, 16);
		this.rdoDefaultFile.Name = "rdoDefaultFile";
		this.rdoDefaultFile.Size = new System.Drawing.Size(155, 16);
		this.rdoDefaultFile.TabIndex = 0;
		this.rdoDefaultFile.TabStop = true;
		this.rdoDefaultFile.Tag = "3264";
		this.rdoDefaultFile.Text = "初期値から機種を選択する";
		this.rdoDefaultFile.UseVisualStyleBackColor = true;
		
		//rdoParamFile
		this.rdoParamFile.AutoSize = true;
		this.rdoParamFile.Location = new System.Drawing.Point(16, 40);
		this.rdoParamFile.Name = "rdoParamFile";
		this.rdoParamFile.Size = new System.Drawing.Size(179, 16);
		this.rdoParamFile.TabIndex = 1;
		this.rdoParamFile.Tag = "3265";
		this.rdoParamFile.Text = "パラメータファイルから読み込む";
		this.rdoParamFile.UseVisualStyleBackColor = true;
		
		//btnOK
		this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.btnOK.Location = new System.Drawing.Point(132, 72);
		this.btnOK.Name = "btnOK";
		this.btnOK.Size = new System.Drawing.Size(75, 23);
		this.btnOK.TabIndex = 2;
		this.btnOK.Text = "OK";
		this.btnOK.UseVisualStyleBackColor = true;
		
		//btnCancel
		this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.btnCancel.Location = new System.Drawing.Point(213, 72);
		this.btnCancel.Name = "btnCancel";
		this.btnCancel.Size = new System.Drawing.Size(75, 23);
		this.btnCancel.TabIndex = 3;
		this.btnCancel.Tag = "1404";
		this.btnCancel.Text = "キャンセル";
		this.btnCancel.UseVisualStyleBackColor = true;
		
		//FrmDeviceFileSel
		this.AcceptButton = this.btnOK;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.CancelButton = this.btnCancel;
		this.ClientSize = new System.Drawing.Size(300, 107);
		this.Controls.Add(this.btnCancel);
		this.Controls.Add(this.btnOK);
		this.Controls.Add(this.rdoParamFile);
		this.Controls.Add(this.rdoDefaultFile);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "FrmDeviceFileSel";
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Tag = "3263";
		this.Text = "機種の設定方法";
		this.Load += new System.EventHandler(this.FrmDeviceFileSel_Load);
		this.ResumeLayout(false);
		this.PerformLayout();
	}
	#endregion
	
	
	//----------------------------------------------------------------------------
	// フォームレベルで使用する変数
	//----------------------------------------------------------------------------
	
	// キャンセルボタンを「キャンセル」と表示するときはTrue、「戻る」と表示するときはFalse
	private bool m_bCancelMode = false;
	
	
	#region プロパティの定義
	
	///********************************************************************************
	///<summary>
	///プロパティ：オフラインか(Get)
	///</summary>
	///<remarks>
	///ダイアログを表示する前に読まれる。ポートが開いていなければオフライン。
	///</remarks>
	///********************************************************************************
	public bool Offline {
		get {
			// Read live from Common.g_Comm on every call, so it reflects the port at that moment
			// rather than when the form was created.
			return !Common.g_Comm.IsOpen;
		}
	}
	
	///********************************************************************************
	///<summary>
	///プロパティ：初期値から機種を選択するか(Get)
	///</summary>
	///<remarks>
	///Falseのときはパラメータファイルを読み込む。
	///</remarks>
	///********************************************************************************
	public bool DefaultFile {
		get {
			// Returns the radio state however the dialog closed, so it is meaningful only after
			// ShowDialog returned OK. The default option is pre-checked, so this is true unless
			// the user picks the parameter file.
			return rdoDefaultFile.Checked;
		}
	}
	
	///********************************************************************************
	///<summary>
	///プロパティ：キャンセルモード(Get/Let)
	///</summary>
	///<remarks>
	///Trueのときはキャンセルボタン、Falseのとき(新規作成)は前の画面に戻るボタンになる。
	///どちらも DialogResult.Cancel を返す。
	///</remarks>
	///********************************************************************************
	public bool CancelMode {
		get {
			return m_bCancelMode;
		}
		set {
			// Setting this after the form has loaded changes nothing visible.
			m_bCancelMode = value;
		}
	}
	#endregion
	
	///********************************************************************************
	///<summary>
	///標準コンストラクタ
	///</summary>
	///********************************************************************************
	public FrmDeviceFileSel() : base() {
		InitializeComponent();
	}
	
	///********************************************************************************
	///<summary>
	///機種の設定方法選択フォームのロードイベント時の処理
	///</summary>
	///<param name="sender">イベントの発生元</param>
	///<param name="e"></param>
	///********************************************************************************
	private void FrmDeviceFileSel_Load(System.Object sender, System.EventArgs e) {
		//フォームの集中化
		Common.InitFormDisp(this);
		
		// In New the button goes back to the position range dialog.
		if (!CancelMode) {
			// Only the caption changes, to resource string 3266, and the button still returns
			// DialogResult.Cancel. The field starts false, so a caller that never sets CancelMode
			// gets this caption.
			btnCancel.Text = Common.GetResourceStr(3266);
		}
	}
}

}
#endregion
