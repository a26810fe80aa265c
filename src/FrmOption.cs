/*
 * Modal options dialog for the communication port, calculation method, position display unit and
 * language. Load fills every control from Common.g_SystemInfo. The port list comes from the shared
 * FrmSelectPort.SetPortList. Nothing is written back to the settings here: OK and Cancel only set
 * DialogResult, and the internal controls are left for the code that showed the dialog to read.
 */
using System;
using System.Collections;
using System.Windows.Forms;

#region FrmOption

namespace XA_PB4 {

/// *****************************************************************************
/// <summary>
///     オプション(FrmOption)クラス
/// </summary>
/// <remarks>
///     通信ポート、演算方式、位置の表示単位、言語を選択するクラスです。
///     選択結果は呼び出し元(mnuViewOption_Click)がOK後に読み出します。
/// </remarks>
/// *****************************************************************************
public class FrmOption : System.Windows.Forms.Form {
	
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
	private System.Windows.Forms.GroupBox grpPort;
	/// <summary>
	/// DropDownList style means only the "COMn" entries filled in by SetPortList can be chosen; no
	/// free text can be typed.
	/// </summary>
	internal System.Windows.Forms.ComboBox comboPortNo;
	/// <summary>
	/// Each pair of radio buttons lives in its own group box, so the four groups toggle
	/// independently of one another.
	/// </summary>
	private System.Windows.Forms.GroupBox grpCalc;
	internal System.Windows.Forms.RadioButton rdoCalcUp;
	internal System.Windows.Forms.RadioButton rdoCalcDown;
	private System.Windows.Forms.GroupBox grpDispPos;
	internal System.Windows.Forms.RadioButton optDispPos_mm;
	internal System.Windows.Forms.RadioButton optDispPos_pulse;
	private System.Windows.Forms.GroupBox grpLang;
	internal System.Windows.Forms.RadioButton optLang_Japanese;
	internal System.Windows.Forms.RadioButton optLang_English;
	private System.Windows.Forms.Button btnOK;
	private System.Windows.Forms.Button btnCancel;
	[System.Diagnostics.DebuggerStepThrough()]
	private void InitializeComponent() {
		this.grpPort = new System.Windows.Forms.GroupBox();
		this.comboPortNo = new System.Windows.Forms.ComboBox();
		this.grpCalc = new System.Windows.Forms.GroupBox();
		this.rdoCalcUp = new System.Windows.Forms.RadioButton();
		this.rdoCalcDown = new System.Windows.Forms.RadioButton();
		this.grpDispPos = new System.Windows.Forms.GroupBox();
		this.optDispPos_mm = new System.Windows.Forms.RadioButton();
		this.optDispPos_pulse = new System.Windows.Forms.RadioButton();
		this.grpLang = new System.Windows.Forms.GroupBox();
		this.optLang_Japanese = new System.Windows.Forms.RadioButton();
		this.optLang_English = new System.Windows.Forms.RadioButton();
		this.btnOK = new System.Windows.Forms.Button();
		this.btnCancel = new System.Windows.Forms.Button();
		this.grpPort.SuspendLayout();
		this.grpCalc.SuspendLayout();
		this.grpDispPos.SuspendLayout();
		this.grpLang.SuspendLayout();
		this.SuspendLayout();
		
		//grpPort
		this.grpPort.Controls.Add(this.comboPortNo);
		this.grpPort.Location = new System.Drawing.Point(12, 12);
		this.grpPort.Name = "grpPort";
		this.grpPort.Size = new System.Drawing.Size(264, 52);
		this.grpPort.TabIndex = 0;
		this.grpPort.TabStop = false;
		this.grpPort.Tag = "3253";
		this.grpPort.Text = "通信ポート";
		
		//comboPortNo
		this.comboPortNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.comboPortNo.FormattingEnabled = true;
		this.comboPortNo.Location = new System.Drawing.Point(16, 20);
		this.comboPortNo.Name = "comboPortNo";
		this.comboPortNo.Size = new System.Drawing.Size(100, 20);
		this.comboPortNo.TabIndex = 0;
		
		//grpCalc
		this.grpCalc.Controls.Add(this.rdoCalcUp);
		this.grpCalc.Controls.Add(this.rdoCalcDown);
		this.grpCalc.Location = new System.Drawing.Point(12, 72);
		this.grpCalc.Name = "grpCalc";
		this.grpCalc.Size = new System.Drawing.Size(264, 48);
		this.grpCalc.TabIndex = 1;
		this.grpCalc.TabStop = false;
		this.grpCalc.Tag = "3254";
		this.grpCalc.Text = "演算方式";
		
		//rdoCalcUp
		this.rdoCalcUp.AutoSize = true;
		this.rdoCalcUp.Location = new System.Drawing.Point(16, 20);
		this.rdoCalcUp.Name = "rdoCalcUp";
		this.rdoCalcUp.Size = new System.Drawing.Size(71, 16);
		this.rdoCalcUp.TabIndex = 0;
		this.rdoCalcUp.TabStop = true;
		this.rdoCalcUp.Tag = "3255";
		this.rdoCalcUp.Text = "四捨五入";
		this.rdoCalcUp.UseVisualStyleBackColor = true;
		
		//rdoCalcDown
		this.rdoCalcDown.AutoSize = true;
		this.rdoCalcDown.Location = new System.Drawing.Point(136, 20);
		this.rdoCalcDown.Name = "rdoCalcDown";
		this.rdoCalcDown.Size = new System.Drawing.Size(71, 16);
		this.rdoCalcDown.TabIndex = 1;
		this.rdoCalcDown.Tag = "3256";
		this.rdoCalcDown.Text = "五捨六入";
		this.rdoCalcDown.UseVisualStyleBackColor = true;
		
		//grpDispPos
		this.grpDispPos.Controls.Add(this.optDispPos_mm);
		this.grpDispPos.Controls.Add(this.optDispPos_pulse);
		this.grpDispPos.Location = new System.Drawing.Point(12, 128);
		this.grpDispPos.Name = "grpDispPos";
		this.grpDispPos.Size = new System.Drawing.Size(264, 48);
		this.grpDispPos.TabIndex = 2;
		this.grpDispPos.TabStop = false;
		this.grpDispPos.Tag = "3257";
		this.grpDispPos.Text = "位置の表示単位";
		
		//optDispPos_mm
		this.optDispPos_mm.AutoSize = true;
		this.optDispPos_mm.Location = new System.Drawing.Point(16, 20);
		this.optDispPos_mm.Name = "optDispPos_mm";
		this.optDispPos_mm.Size = new System.Drawing.Size(39, 16);
		this.optDispPos_mm.TabIndex = 0;
		this.optDispPos_mm.TabStop = true;
		this.optDispPos_mm.Text = "mm";
		this.optDispPos_mm.UseVisualStyleBackColor = true;
		
		//optDispPos_pulse
		this.optDispPos_pulse.AutoSize = true;
		this.optDispPos_pulse.Location = new System.Drawing.Point(136, 20);
		this.optDispPos_pulse.Name = "optDispPos_pulse";
		this.optDispPos_pulse.Size = new System.Drawing.Size(53, 16);
		this.optDispPos_pulse.TabIndex = 1;
		this.optDispPos_pulse.Tag = "3258";
		this.optDispPos_pulse.Text = "パルス";
		this.optDispPos_pulse.UseVisualStyleBackColor = true;
		
		//grpLang
		this.grpLang.Controls.Add(this.optLang_Japanese);
		this.grpLang.Controls.Add(this.optLang_English);
		this.grpLang.Location = new System.Drawing.Point(12, 184);
		this.grpLang.Name = "grpLang";
		this.grpLang.Size = new System.Drawing.Size(264, 48);
		this.grpLang.TabIndex = 3;
		this.grpLang.TabStop = false;
		this.grpLang.Tag = "3259";
		this.grpLang.Text = "言語";
		
		//optLang_Japanese (the language names are shown as they are in both languages)
		this.optLang_Japanese.AutoSize = true;
		this.optLang_Japanese.Location = new System.Drawing.Point(16, 20);
		this.optLang_Japanese.Name = "optLang_Japanese";
		this.optLang_Japanese.Size = new System.Drawing.Size(59, 16);
		this.optLang_Japanese.TabIndex = 0;
		this.optLang_Japanese.TabStop = true;
		this.optLang_Japanese.Text = "日本語";
		this.optLang_Japanese.UseVisualStyleBackColor = true;
		
		//optLang_English
		this.optLang_English.AutoSize = true;
		this.optLang_English.Location = new System.Drawing.Point(136, 20);
		this.optLang_English.Name = "optLang_English";
		this.optLang_English.Size = new System.Drawing.Size(60, 16);
		this.optLang_English.TabIndex = 1;
		this.optLang_English.Text = "English";
		this.optLang_English.UseVisualStyleBackColor = true;
		
		//btnOK
		this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.btnOK.Location = new System.Drawing.Point(120, 244);
		this.btnOK.Name = "btnOK";
		this.btnOK.Size = new System.Drawing.Size(75, 23);
		this.btnOK.TabIndex = 4;
		this.btnOK.Text = "OK";
		this.btnOK.UseVisualStyleBackColor = true;
		
		//btnCancel
		this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.btnCancel.Location = new System.Drawing.Point(201, 244);
		this.btnCancel.Name = "btnCancel";
		this.btnCancel.Size = new System.Drawing.Size(75, 23);
		this.btnCancel.TabIndex = 5;
		this.btnCancel.Tag = "1404";
		this.btnCancel.Text = "キャンセル";
		this.btnCancel.UseVisualStyleBackColor = true;
		
		//FrmOption
		this.AcceptButton = this.btnOK;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.CancelButton = this.btnCancel;
		this.ClientSize = new System.Drawing.Size(288, 279);
		this.Controls.Add(this.btnCancel);
		this.Controls.Add(this.btnOK);
		this.Controls.Add(this.grpLang);
		this.Controls.Add(this.grpDispPos);
		this.Controls.Add(this.grpCalc);
		this.Controls.Add(this.grpPort);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "FrmOption";
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Tag = "3252";
		this.Text = "オプション";
		this.Load += new System.EventHandler(this.FrmOption_Load);
		this.grpPort.ResumeLayout(false);
		this.grpCalc.ResumeLayout(false);
		this.grpCalc.PerformLayout();
		this.grpDispPos.ResumeLayout(false);
		this.grpDispPos.PerformLayout();
		this.grpLang.ResumeLayout(false);
		this.grpLang.PerformLayout();
		this.ResumeLayout(false);
	}
	#endregion
	
	
	///********************************************************************************
	///<summary>
	///標準コンストラクタ
	///</summary>
	///********************************************************************************
	public FrmOption() : base() {
		InitializeComponent();
	}
	
	///********************************************************************************
	///<summary>
	///オプションフォームのロードイベント時の処理（現在の設定を表示）
	///</summary>
	///<param name="sender">イベントの発生元</param>
	///<param name="e"></param>
	///********************************************************************************
	private void FrmOption_Load(System.Object sender, System.EventArgs e) {
		//フォームの集中化
		Common.InitFormDisp(this);
		
		// 通信ポート
		FrmSelectPort.SetPortList(comboPortNo);
		
		// 演算方式 (CalcMethod 1 = rdoCalcUp)
		if (Common.g_SystemInfo.nCalcMethod == 1) {
			// Any nCalcMethod other than 1, including 0 or an unexpected value, checks
			// rdoCalcDown. This keeps exactly one button in the group checked.
			rdoCalcUp.Checked = true;
		} else {
			rdoCalcDown.Checked = true;
		}
		
		// 位置の表示単位 (DispMmUnit 1 = mm)
		if (Common.g_SystemInfo.nDispMmUnit == 1) {
			// Same fallback as above: any nDispMmUnit other than 1 selects the pulse unit.
			optDispPos_mm.Checked = true;
		} else {
			optDispPos_pulse.Checked = true;
		}
		
		// 言語 (Language 0 = Japanese). The caller applies the choice only on a Japanese
		// system, so the group is disabled elsewhere.
		if (Common.g_SystemInfo.nLanguage == (int)Common.OS_Type.Japanese) {
			optLang_Japanese.Checked = true;
		} else {
			optLang_English.Checked = true;
		}
		// A disabled group still shows the stored nLanguage, so on a non-Japanese OS the user sees
		// the current setting but cannot change it.
		grpLang.Enabled = (Common.g_OsType == (int)Common.OS_Type.Japanese);
	}

}

}
#endregion
