/*
 * Chooses the axis count and, for each axis, an actuator from the three-level catalog in
 * Common.g_arrDeviceList. DeviceSize entries hold DeviceSpeed lists, which hold DeviceDetail
 * entries with the stroke, the PG flag and the wide-slider flag. A row's size, speed and stroke
 * lists cascade through their SelectedIndexChanged events. Picking a size rebuilds the speeds and
 * selects the first, which rebuilds the strokes and selects the first, which decides which check
 * boxes may be used. The caller sets ArrInitAxis, InitAxisNum and DispBtnBack before showing the
 * form and calls GetDeviceData after OK.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

#region FrmDeviceSelect

namespace XA_PB4 {

/// *****************************************************************************
/// <summary>
///     アクチュエータ選択(FrmDeviceSelect)クラス
/// </summary>
/// <remarks>
///     軸数と、軸ごとのアクチュエータ(サイズ・速度・ストローク、PG付き、ワイドスライダ)を
///     デバイスリスト(Common.g_arrDeviceList)から選択するクラスです。
///     OK で確定、戻る(DispBtnBack のときだけ表示)は DialogResult.Retry を返します。
/// </remarks>
/// *****************************************************************************
public class FrmDeviceSelect : System.Windows.Forms.Form {
	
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
	private System.Windows.Forms.Label lblAxisNum;
	private System.Windows.Forms.ComboBox cmbAxisNum;
	private System.Windows.Forms.Label lblSize;
	private System.Windows.Forms.Label lblSpeed;
	private System.Windows.Forms.Label lblStroke;
	private System.Windows.Forms.Label lblAxis1;
	private System.Windows.Forms.ComboBox cmbActSize1;
	private System.Windows.Forms.ComboBox cmbActSpeed1;
	private System.Windows.Forms.ComboBox cmbActStroke1;
	private System.Windows.Forms.CheckBox chkWithPG1;
	private System.Windows.Forms.CheckBox chkWideSlider1;
	private System.Windows.Forms.Label lblAxis2;
	private System.Windows.Forms.ComboBox cmbActSize2;
	private System.Windows.Forms.ComboBox cmbActSpeed2;
	private System.Windows.Forms.ComboBox cmbActStroke2;
	private System.Windows.Forms.CheckBox chkWithPG2;
	private System.Windows.Forms.CheckBox chkWideSlider2;
	private System.Windows.Forms.Label lblAxis3;
	private System.Windows.Forms.ComboBox cmbActSize3;
	private System.Windows.Forms.ComboBox cmbActSpeed3;
	private System.Windows.Forms.ComboBox cmbActStroke3;
	private System.Windows.Forms.CheckBox chkWithPG3;
	private System.Windows.Forms.CheckBox chkWideSlider3;
	private System.Windows.Forms.Label lblAxis4;
	private System.Windows.Forms.ComboBox cmbActSize4;
	private System.Windows.Forms.ComboBox cmbActSpeed4;
	private System.Windows.Forms.ComboBox cmbActStroke4;
	private System.Windows.Forms.CheckBox chkWithPG4;
	private System.Windows.Forms.CheckBox chkWideSlider4;
	private System.Windows.Forms.Button btnBack;
	private System.Windows.Forms.Button btnOK;
	private System.Windows.Forms.Button btnCancel;
	//メモ : 以下のプロシージャは Windows フォーム デザイナで必要です。
	//Windows フォーム デザイナを使用して変更可能です。  
	//コード エディタを使って変更しないでください。
	[System.Diagnostics.DebuggerStepThrough()]
	private void InitializeComponent() {
		this.lblAxisNum = new System.Windows.Forms.Label();
		this.cmbAxisNum = new System.Windows.Forms.ComboBox();
		this.lblSize = new System.Windows.Forms.Label();
		this.lblSpeed = new System.Windows.Forms.Label();
		this.lblStroke = new System.Windows.Forms.Label();
		this.lblAxis1 = new System.Windows.Forms.Label();
		this.cmbActSize1 = new System.Windows.Forms.ComboBox();
		this.cmbActSpeed1 = new System.Windows.Forms.ComboBox();
		this.cmbActStroke1 = new System.Windows.Forms.ComboBox();
		this.chkWithPG1 = new System.Windows.Forms.CheckBox();
		this.chkWideSlider1 = new System.Windows.Forms.CheckBox();
		this.lblAxis2 = new System.Windows.Forms.Label();
		this.cmbActSize2 = new System.Windows.Forms.ComboBox();
		this.cmbActSpeed2 = new System.Windows.Forms.ComboBox();
		this.cmbActStroke2 = new System.Windows.Forms.ComboBox();
		this.chkWithPG2 = new System.Windows.Forms.CheckBox();
		this.chkWideSlider2 = new System.Windows.Forms.CheckBox();
		this.lblAxis3 = new System.Windows.Forms.Label();
		this.cmbActSize3 = new System.Windows.Forms.ComboBox();
		this.cmbActSpeed3 = new System.Windows.Forms.ComboBox();
		this.cmbActStroke3 = new System.Windows.Forms.ComboBox();
		this.chkWithPG3 = new System.Windows.Forms.CheckBox();
		this.chkWideSlider3 = new System.Windows.Forms.CheckBox();
		this.lblAxis4 = new System.Windows.Forms.Label();
		this.cmbActSize4 = new System.Windows.Forms.ComboBox();
		this.cmbActSpeed4 = new System.Windows.Forms.ComboBox();
		this.cmbActStroke4 = new System.Windows.Forms.ComboBox();
		this.chkWithPG4 = new System.Windows.Forms.CheckBox();
		this.chkWideSlider4 = new System.Windows.Forms.CheckBox();
		this.btnBack = new System.Windows.Forms.Button();
		this.btnOK = new System.Windows.Forms.Button();
		this.btnCancel = new System.Windows.Forms.Button();
		this.SuspendLayout();
		
		//lblAxisNum
		this.lblAxisNum.AutoSize = true;
		this.lblAxisNum.Location = new System.Drawing.Point(12, 16);
		this.lblAxisNum.Name = "lblAxisNum";
		this.lblAxisNum.Size = new System.Drawing.Size(60, 12);
		this.lblAxisNum.TabIndex = 0;
		this.lblAxisNum.Tag = "3281";
		this.lblAxisNum.Text = "軸数";
		
		//cmbAxisNum
		this.cmbAxisNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cmbAxisNum.Location = new System.Drawing.Point(112, 12);
		this.cmbAxisNum.Name = "cmbAxisNum";
		this.cmbAxisNum.Size = new System.Drawing.Size(80, 20);
		this.cmbAxisNum.TabIndex = 1;
		this.cmbAxisNum.SelectedIndexChanged += new System.EventHandler(this.cmbAxisNum_SelectedIndexChanged);
		
		//lblSize
		this.lblSize.AutoSize = true;
		this.lblSize.Location = new System.Drawing.Point(64, 48);
		this.lblSize.Name = "lblSize";
		this.lblSize.Size = new System.Drawing.Size(72, 12);
		this.lblSize.TabIndex = 2;
		this.lblSize.Tag = "3282";
		this.lblSize.Text = "サイズ";
		
		//lblSpeed
		this.lblSpeed.AutoSize = true;
		this.lblSpeed.Location = new System.Drawing.Point(144, 48);
		this.lblSpeed.Name = "lblSpeed";
		this.lblSpeed.Size = new System.Drawing.Size(72, 12);
		this.lblSpeed.TabIndex = 3;
		this.lblSpeed.Tag = "225";
		this.lblSpeed.Text = "速度";
		
		//lblStroke
		this.lblStroke.AutoSize = true;
		this.lblStroke.Location = new System.Drawing.Point(224, 48);
		this.lblStroke.Name = "lblStroke";
		this.lblStroke.Size = new System.Drawing.Size(72, 12);
		this.lblStroke.TabIndex = 4;
		this.lblStroke.Tag = "3283";
		this.lblStroke.Text = "ストローク";
		
		//lblAxis1
		this.lblAxis1.AutoSize = true;
		this.lblAxis1.Location = new System.Drawing.Point(12, 70);
		this.lblAxis1.Name = "lblAxis1";
		this.lblAxis1.Size = new System.Drawing.Size(48, 12);
		this.lblAxis1.TabIndex = 10;
		this.lblAxis1.Tag = "220";
		this.lblAxis1.Text = "1軸";
		
		//cmbActSize1
		this.cmbActSize1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cmbActSize1.Location = new System.Drawing.Point(64, 66);
		this.cmbActSize1.Name = "cmbActSize1";
		this.cmbActSize1.Size = new System.Drawing.Size(72, 20);
		this.cmbActSize1.TabIndex = 11;
		this.cmbActSize1.SelectedIndexChanged += new System.EventHandler(this.cmbActSize1_SelectedIndexChanged);
		
		//cmbActSpeed1
		this.cmbActSpeed1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cmbActSpeed1.Location = new System.Drawing.Point(144, 66);
		this.cmbActSpeed1.Name = "cmbActSpeed1";
		this.cmbActSpeed1.Size = new System.Drawing.Size(72, 20);
		this.cmbActSpeed1.TabIndex = 12;
		this.cmbActSpeed1.SelectedIndexChanged += new System.EventHandler(this.cmbActSpeed1_SelectedIndexChanged);
		
		//cmbActStroke1
		this.cmbActStroke1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cmbActStroke1.Location = new System.Drawing.Point(224, 66);
		this.cmbActStroke1.Name = "cmbActStroke1";
		this.cmbActStroke1.Size = new System.Drawing.Size(72, 20);
		this.cmbActStroke1.TabIndex = 13;
		this.cmbActStroke1.SelectedIndexChanged += new System.EventHandler(this.cmbActStroke1_SelectedIndexChanged);
		
		//chkWithPG1
		this.chkWithPG1.AutoSize = true;
		this.chkWithPG1.Location = new System.Drawing.Point(308, 68);
		this.chkWithPG1.Name = "chkWithPG1";
		this.chkWithPG1.Size = new System.Drawing.Size(66, 16);
		this.chkWithPG1.TabIndex = 14;
		this.chkWithPG1.Tag = "3284";
		this.chkWithPG1.Text = "PG付き";
		this.chkWithPG1.UseVisualStyleBackColor = true;
		
		//chkWideSlider1
		this.chkWideSlider1.AutoSize = true;
		this.chkWideSlider1.Location = new System.Drawing.Point(384, 68);
		this.chkWideSlider1.Name = "chkWideSlider1";
		this.chkWideSlider1.Size = new System.Drawing.Size(86, 16);
		this.chkWideSlider1.TabIndex = 15;
		this.chkWideSlider1.Tag = "3072";
		this.chkWideSlider1.Text = "ワイドスライダ";
		this.chkWideSlider1.UseVisualStyleBackColor = true;
		
		//lblAxis2
		this.lblAxis2.AutoSize = true;
		this.lblAxis2.Location = new System.Drawing.Point(12, 98);
		this.lblAxis2.Name = "lblAxis2";
		this.lblAxis2.Size = new System.Drawing.Size(48, 12);
		this.lblAxis2.TabIndex = 20;
		this.lblAxis2.Tag = "221";
		this.lblAxis2.Text = "2軸";
		
		//cmbActSize2
		this.cmbActSize2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cmbActSize2.Location = new System.Drawing.Point(64, 94);
		this.cmbActSize2.Name = "cmbActSize2";
		this.cmbActSize2.Size = new System.Drawing.Size(72, 20);
		this.cmbActSize2.TabIndex = 21;
		this.cmbActSize2.SelectedIndexChanged += new System.EventHandler(this.cmbActSize2_SelectedIndexChanged);
		
		//cmbActSpeed2
		this.cmbActSpeed2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cmbActSpeed2.Location = new System.Drawing.Point(144, 94);
		this.cmbActSpeed2.Name = "cmbActSpeed2";
		this.cmbActSpeed2.Size = new System.Drawing.Size(72, 20);
		this.cmbActSpeed2.TabIndex = 22;
		this.cmbActSpeed2.SelectedIndexChanged += new System.EventHandler(this.cmbActSpeed2_SelectedIndexChanged);
		
		//cmbActStroke2
		this.cmbActStroke2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cmbActStroke2.Location = new System.Drawing.Point(224, 94);
		this.cmbActStroke2.Name = "cmbActStroke2";
		this.cmbActStroke2.Size = new System.Drawing.Size(72, 20);
		this.cmbActStroke2.TabIndex = 23;
		this.cmbActStroke2.SelectedIndexChanged += new System.EventHandler(this.cmbActStroke2_SelectedIndexChanged);
		
		//chkWithPG2
		this.chkWithPG2.AutoSize = true;
		this.chkWithPG2.Location = new System.Drawing.Point(308, 96);
		this.chkWithPG2.Name = "chkWithPG2";
		this.chkWithPG2.Size = new System.Drawing.Size(66, 16);
		this.chkWithPG2.TabIndex = 24;
		this.chkWithPG2.Tag = "3284";
		this.chkWithPG2.Text = "PG付き";
		this.chkWithPG2.UseVisualStyleBackColor = true;
		
		//chkWideSlider2
		this.chkWideSlider2.AutoSize = true;
		this.chkWideSlider2.Location = new System.Drawing.Point(384, 96);
		this.chkWideSlider2.Name = "chkWideSlider2";
		this.chkWideSlider2.Size = new System.Drawing.Size(86, 16);
		this.chkWideSlider2.TabIndex = 25;
		this.chkWideSlider2.Tag = "3072";
		this.chkWideSlider2.Text = "ワイドスライダ";
		this.chkWideSlider2.UseVisualStyleBackColor = true;
		
		//lblAxis3
		this.lblAxis3.AutoSize = true;
		this.lblAxis3.Location = new System.Drawing.Point(12, 126);
		this.lblAxis3.Name = "lblAxis3";
		this.lblAxis3.Size = new System.Drawing.Size(48, 12);
		this.lblAxis3.TabIndex = 30;
		this.lblAxis3.Tag = "222";
		this.lblAxis3.Text = "3軸";
		
		//cmbActSize3
		this.cmbActSize3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cmbActSize3.Location = new System.Drawing.Point(64, 122);
		this.cmbActSize3.Name = "cmbActSize3";
		this.cmbActSize3.Size = new System.Drawing.Size(72, 20);
		this.cmbActSize3.TabIndex = 31;
		this.cmbActSize3.SelectedIndexChanged += new System.EventHandler(this.cmbActSize3_SelectedIndexChanged);
		
		//cmbActSpeed3
		this.cmbActSpeed3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cmbActSpeed3.Location = new System.Drawing.Point(144, 122);
		this.cmbActSpeed3.Name = "cmbActSpeed3";
		this.cmbActSpeed3.Size = new System.Drawing.Size(72, 20);
		this.cmbActSpeed3.TabIndex = 32;
		this.cmbActSpeed3.SelectedIndexChanged += new System.EventHandler(this.cmbActSpeed3_SelectedIndexChanged);
		
		//cmbActStroke3
		this.cmbActStroke3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cmbActStroke3.Location = new System.Drawing.Point(224, 122);
		this.cmbActStroke3.Name = "cmbActStroke3";
		this.cmbActStroke3.Size = new System.Drawing.Size(72, 20);
		this.cmbActStroke3.TabIndex = 33;
		this.cmbActStroke3.SelectedIndexChanged += new System.EventHandler(this.cmbActStroke3_SelectedIndexChanged);
		
		//chkWithPG3
		this.chkWithPG3.AutoSize = true;
		this.chkWithPG3.Location = new System.Drawing.Point(308, 124);
		this.chkWithPG3.Name = "chkWithPG3";
		this.chkWithPG3.Size = new System.Drawing.Size(66, 16);
		this.chkWithPG3.TabIndex = 34;
		this.chkWithPG3.Tag = "3284";
		this.chkWithPG3.Text = "PG付き";
		this.chkWithPG3.UseVisualStyleBackColor = true;
		
		//chkWideSlider3
		this.chkWideSlider3.AutoSize = true;
		this.chkWideSlider3.Location = new System.Drawing.Point(384, 124);
		this.chkWideSlider3.Name = "chkWideSlider3";
		this.chkWideSlider3.Size = new System.Drawing.Size(86, 16);
		this.chkWideSlider3.TabIndex = 35;
		this.chkWideSlider3.Tag = "3072";
		this.chkWideSlider3.Text = "ワイドスライダ";
		this.chkWideSlider3.UseVisualStyleBackColor = true;
		
		//lblAxis4
		this.lblAxis4.AutoSize = true;
		this.lblAxis4.Location = new System.Drawing.Point(12, 154);
		this.lblAxis4.Name = "lblAxis4";
		this.lblAxis4.Size = new System.Drawing.Size(48, 12);
		this.lblAxis4.TabIndex = 40;
		this.lblAxis4.Tag = "223";
		this.lblAxis4.Text = "4軸";
		
		//cmbActSize4
		this.cmbActSize4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cmbActSize4.Location = new System.Drawing.Point(64, 150);
		this.cmbActSize4.Name = "cmbActSize4";
		this.cmbActSize4.Size = new System.Drawing.Size(72, 20);
		this.cmbActSize4.TabIndex = 41;
		this.cmbActSize4.SelectedIndexChanged += new System.EventHandler(this.cmbActSize4_SelectedIndexChanged);
		
		//cmbActSpeed4
		this.cmbActSpeed4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cmbActSpeed4.Location = new System.Drawing.Point(144, 150);
		this.cmbActSpeed4.Name = "cmbActSpeed4";
		this.cmbActSpeed4.Size = new System.Drawing.Size(72, 20);
		this.cmbActSpeed4.TabIndex = 42;
		this.cmbActSpeed4.SelectedIndexChanged += new System.EventHandler(this.cmbActSpeed4_SelectedIndexChanged);
		
		//cmbActStroke4
		this.cmbActStroke4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cmbActStroke4.Location = new System.Drawing.Point(224, 150);
		this.cmbActStroke4.Name = "cmbActStroke4";
		this.cmbActStroke4.Size = new System.Drawing.Size(72, 20);
		this.cmbActStroke4.TabIndex = 43;
		this.cmbActStroke4.SelectedIndexChanged += new System.EventHandler(this.cmbActStroke4_SelectedIndexChanged);
		
		//chkWithPG4
		this.chkWithPG4.AutoSize = true;
		this.chkWithPG4.Location = new System.Drawing.Point(308, 152);
		this.chkWithPG4.Name = "chkWithPG4";
		this.chkWithPG4.Size = new System.Drawing.Size(66, 16);
		this.chkWithPG4.TabIndex = 44;
		this.chkWithPG4.Tag = "3284";
		this.chkWithPG4.Text = "PG付き";
		this.chkWithPG4.UseVisualStyleBackColor = true;
		
		//chkWideSlider4
		this.chkWideSlider4.AutoSize = true;
		this.chkWideSlider4.Location = new System.Drawing.Point(384, 152);
		this.chkWideSlider4.Name = "chkWideSlider4";
		this.chkWideSlider4.Size = new System.Drawing.Size(86, 16);
		this.chkWideSlider4.TabIndex = 45;
		this.chkWideSlider4.Tag = "3072";
		this.chkWideSlider4.Text = "ワイドスライダ";
		this.chkWideSlider4.UseVisualStyleBackColor = true;
		
		//btnBack
		this.btnBack.DialogResult = System.Windows.Forms.DialogResult.Retry;
		this.btnBack.Location = new System.Drawing.Point(210, 186);
		this.btnBack.Name = "btnBack";
		this.btnBack.Size = new System.Drawing.Size(80, 26);
		this.btnBack.TabIndex = 50;
		this.btnBack.Tag = "3266";
		this.btnBack.Text = "戻る";
		this.btnBack.UseVisualStyleBackColor = true;
		
		//btnOK
		this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.btnOK.Location = new System.Drawing.Point(300, 186);
		this.btnOK.Name = "btnOK";
		this.btnOK.Size = new System.Drawing.Size(80, 26);
		this.btnOK.TabIndex = 51;
		this.btnOK.Text = "OK";
		this.btnOK.UseVisualStyleBackColor = true;
		
		//btnCancel
		this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.btnCancel.Location = new System.Drawing.Point(390, 186);
		this.btnCancel.Name = "btnCancel";
		this.btnCancel.Size = new System.Drawing.Size(80, 26);
		this.btnCancel.TabIndex = 52;
		this.btnCancel.Tag = "1404";
		this.btnCancel.Text = "キャンセル";
		this.btnCancel.UseVisualStyleBackColor = true;
		
		//FrmDeviceSelect
		this.AcceptButton = this.btnOK;
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
		this.CancelButton = this.btnCancel;
		this.ClientSize = new System.Drawing.Size(484, 224);
		this.Controls.Add(this.lblAxisNum);
		this.Controls.Add(this.cmbAxisNum);
		this.Controls.Add(this.lblSize);
		this.Controls.Add(this.lblSpeed);
		this.Controls.Add(this.lblStroke);
		this.Controls.Add(this.lblAxis1);
		this.Controls.Add(this.cmbActSize1);
		this.Controls.Add(this.cmbActSpeed1);
		this.Controls.Add(this.cmbActStroke1);
		this.Controls.Add(this.chkWithPG1);
		this.Controls.Add(this.chkWideSlider1);
		this.Controls.Add(this.lblAxis2);
		this.Controls.Add(this.cmbActSize2);
		this.Controls.Add(this.cmbActSpeed2);
		this.Controls.Add(this.cmbActStroke2);
		this.Controls.Add(this.chkWithPG2);
		this.Controls.Add(this.chkWideSlider2);
		this.Controls.Add(this.lblAxis3);
		this.Controls.Add(this.cmbActSize3);
		this.Controls.Add(this.cmbActSpeed3);
		this.Controls.Add(this.cmbActStroke3);
		this.Controls.Add(this.chkWithPG3);
		this.Controls.Add(this.chkWideSlider3);
		this.Controls.Add(this.lblAxis4);
		this.Controls.Add(this.cmbActSize4);
		this.Controls.Add(this.cmbActSpeed4);
		this.Controls.Add(this.cmbActStroke4);
		this.Controls.Add(this.chkWithPG4);
		this.Controls.Add(this.chkWideSlider4);
		this.Controls.Add(this.btnBack);
		this.Controls.Add(this.btnOK);
		this.Controls.Add(this.btnCancel);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "FrmDeviceSelect";
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Tag = "3280";
		this.Text = "アクチュエータ選択";
		this.Load += new System.EventHandler(this.FrmDeviceSelect_Load);
		this.ResumeLayout(false);
		this.PerformLayout();
	}
	#endregion
	
	
	//----------------------------------------------------------------------------
	// フォームレベルで使用する変数
	//----------------------------------------------------------------------------
	
	// 初期表示するアクチュエータ構成(Common.DeviceData のリスト)
	private ArrayList m_arrInitAxis = null;
	
	// 初期表示する軸数
	private int m_nInitAxisNum = 0;
	
	// 戻るボタンの表示
	private bool m_bDispBtnBack = false;
	
	
	#region プロパティの定義
	
	///********************************************************************************
	///<summary>
	///プロパティ：初期表示するアクチュエータ構成(Get/Let)
	///</summary>
	///<remarks>
	///表示の初期値に使うだけで、リストもその要素も変更しない。
	///</remarks>
	///********************************************************************************
	public ArrayList ArrInitAxis {
		get {
			return m_arrInitAxis;
		}
		set {
			// Read only in Load. A null list, or one with fewer entries than rows, leaves the
			// remaining rows on their first items.
			m_arrInitAxis = value;
		}
	}
	
	///********************************************************************************
	///<summary>
	///プロパティ：初期表示する軸数(Get/Let)
	///</summary>
	///********************************************************************************
	public int InitAxisNum {
		get {
			return m_nInitAxisNum;
		}
		set {
			// Clamped in Load to the range 1 through Common.D_MAX_AXIS_NUM, so out-of-range values
			// are accepted here.
			m_nInitAxisNum = value;
		}
	}
	
	///********************************************************************************
	///<summary>
	///プロパティ：戻るボタンを表示するか(Get/Let)
	///</summary>
	///********************************************************************************
	public bool DispBtnBack {
		get {
			return m_bDispBtnBack;
		}
		set {
			// Applied to btnBack.Visible only during Load.
			m_bDispBtnBack = value;
		}
	}
	#endregion
	
	///********************************************************************************
	///<summary>
	///標準コンストラクタ
	///</summary>
	///********************************************************************************
	public FrmDeviceSelect() : base() {
		InitializeComponent();
	}
	
	#region フォームイベントプロシージャ
	
	///********************************************************************************
	///<summary>
	///ロードイベント時の処理
	///</summary>
	///<remarks>
	///4軸分のリストを初期構成で選択してから軸数を選ぶ。軸数の選択で各行の有効/無効が決まる。
	///</remarks>
	///********************************************************************************
	private void FrmDeviceSelect_Load(System.Object eventSender, System.EventArgs eventArgs) {
		Common.InitFormDisp(this);
		
		// The back button closes with DialogResult.Retry. While it is hidden it cannot be pressed,
		// so only OK or Cancel can come back.
		btnBack.Visible = DispBtnBack;
		
		// Every row is filled, including rows beyond the initial axis count, so raising the count
		// later shows ready selections. This needs a named control set for every row up to
		// Common.D_MAX_AXIS_NUM.
		for (int nAxis = 0; nAxis < Common.D_MAX_AXIS_NUM; nAxis++) {
			// 軸数の選択項目(インデックス＋1が軸数)
			cmbAxisNum.Items.Add(Common.GetResourceStr(220 + nAxis));
			
			Common.DeviceData devData = null;
			if (m_arrInitAxis != null && nAxis < m_arrInitAxis.Count) {
				devData = (Common.DeviceData)m_arrInitAxis[nAxis];
			}
			// cmbAxisNum has no selection yet, so any ChangeActStroke reached through the cascade
			// here treats the row as disabled. The real enabled states come from the axis-count
			// selection below.
			DispDevice(nAxis, devData);
		}
		
		// 範囲外の軸数は1～最大軸数に丸める
		int nAxisNum = m_nInitAxisNum;
		// Example: InitAxisNum 0 becomes 1 and shows one enabled row, and a value above the
		// maximum becomes the maximum.
		if (nAxisNum < 1) {
			nAxisNum = 1;
		}
		if (nAxisNum > Common.D_MAX_AXIS_NUM) {
			nAxisNum = Common.D_MAX_AXIS_NUM;
		}
		// The list had no selection before, so this always raises SelectedIndexChanged. That runs
		// ChangeEnableAxis, which sets each row's enabled state and its check boxes.
		cmbAxisNum.SelectedIndex = nAxisNum - 1;
	}
	#endregion
	
	#region コントロールイベントプロシージャ
	
	private void cmbAxisNum_SelectedIndexChanged(object sender, System.EventArgs e) {
		// Example: index 2 means three axes, so rows 0 to 2 are enabled and row 3 is disabled.
		ChangeEnableAxis(cmbAxisNum.SelectedIndex + 1);
	}
	
	/// <summary>
	/// Each size, speed and stroke handler only passes its zero-based row, so the controls numbered
	/// 1 map to axis 0.
	/// </summary>
	private void cmbActSize1_SelectedIndexChanged(object sender, System.EventArgs e) {
		ChangeActSize(0);
	}
	
	private void cmbActSize2_SelectedIndexChanged(object sender, System.EventArgs e) {
		ChangeActSize(1);
	}
	
	private void cmbActSize3_SelectedIndexChanged(object sender, System.EventArgs e) {
		ChangeActSize(2);
	}
	
	private void cmbActSize4_SelectedIndexChanged(object sender, System.EventArgs e) {
		ChangeActSize(3);
	}
	
	private void cmbActSpeed1_SelectedIndexChanged(object sender, System.EventArgs e) {
		ChangeActSpeed(0);
	}
	
	private void cmbActSpeed2_SelectedIndexChanged(object sender, System.EventArgs e) {
		ChangeActSpeed(1);
	}
	
	private void cmbActSpeed3_SelectedIndexChanged(object sender, System.EventArgs e) {
		ChangeActSpeed(2);
	}
	
	private void cmbActSpeed4_SelectedIndexChanged(object sender, System.EventArgs e) {
		ChangeActSpeed(3);
	}
	
	private void cmbActStroke1_SelectedIndexChanged(object sender, System.EventArgs e) {
		ChangeActStroke(0);
	}
	
	private void cmbActStroke2_SelectedIndexChanged(object sender, System.EventArgs e) {
		ChangeActStroke(1);
	}
	
	private void cmbActStroke3_SelectedIndexChanged(object sender, System.EventArgs e) {
		ChangeActStroke(2);
	}
	
	private void cmbActStroke4_SelectedIndexChanged(object sender, System.EventArgs e) {
		ChangeActStroke(3);
	}
	#endregion
	
	#region メソッド
	
	///********************************************************************************
	///<summary>
	///選択したアクチュエータ構成の取得
	///</summary>
	///<param name="p_arrDevice">(I/O) 選択した軸数分の Common.DeviceData を追加するリスト</param>
	///<remarks>
	///サイズ・速度・ストロークは Common.g_arrDeviceList のインデックス(未選択は -1)。
	///リード、パルス、デバイス名などは呼び出し側でデフォルトパラメータから設定する。
	///</remarks>
	///********************************************************************************
	public void GetDeviceData(ArrayList p_arrDevice) {
		// Adds one entry per enabled row and never clears the list, so entries are appended after
		// whatever the caller passed in. With no axis count selected, the loop adds nothing.
		for (int nAxis = 0; nAxis < cmbAxisNum.SelectedIndex + 1; nAxis++) {
			Common.DeviceData devData = new Common.DeviceData(nAxis);
			
			// An empty list has SelectedIndex -1, so a row whose catalog entry has no speeds or
			// strokes reports -1 for them.
			devData.nDevSize = GetCombo("cmbActSize", nAxis).SelectedIndex;
			devData.nDevSpeed = GetCombo("cmbActSpeed", nAxis).SelectedIndex;
			devData.nDevStroke = GetCombo("cmbActStroke", nAxis).SelectedIndex;
			// ChangeActStroke unchecks options that the chosen detail does not support, so 1 here
			// means that detail supports the option.
			devData.nWithPG = (GetCheck("chkWithPG", nAxis).Checked ? 1 : 0);
			devData.nWideSlider = (GetCheck("chkWideSlider", nAxis).Checked ? 1 : 0);
			
			p_arrDevice.Add(devData);
		}
	}
	
	///********************************************************************************
	///<summary>
	///軸のアクチュエータを初期表示する
	///</summary>
	///<param name="p_nAxis">軸No(0～)</param>
	///<param name="p_DevData">初期構成(null のときは先頭項目)</param>
	///********************************************************************************
	private void DispDevice(int p_nAxis, Common.DeviceData p_DevData) {
		// Items are appended, not replaced, so this must run only once per row. Load is its only
		// caller.
		ComboBox cmbSize = GetCombo("cmbActSize", p_nAxis);
		
		for (int nIdx = 0; nIdx < Common.g_arrDeviceList.Count; nIdx++) {
			// Item order matches the catalog order, so a SelectedIndex is also the catalog index
			// that GetSelectSpeed and GetDeviceData use.
			cmbSize.Items.Add(((Common.DeviceSize)Common.g_arrDeviceList[nIdx]).strSize);
		}
		
		// サイズ→速度→ストロークの順に選択する(選択のたびに次のリストが作り直される)
		SelectComboIdx(cmbSize, (p_DevData != null ? p_DevData.nDevSize : 0));
		// The speed items exist only because selecting the size just rebuilt them. A stored index
		// past the end falls back to 0; for example, nDevSpeed 5 with three speeds selects the
		// first.
		SelectComboIdx(GetCombo("cmbActSpeed", p_nAxis), (p_DevData != null ? p_DevData.nDevSpeed : 0));
		SelectComboIdx(GetCombo("cmbActStroke", p_nAxis), (p_DevData != null ? p_DevData.nDevStroke : 0));
		
		// PG付き・ワイドスライダは、選択したアクチュエータで使える場合だけ初期構成を反映する
		Common.DeviceDetail deviceDetail = GetSelectDetail(p_nAxis);
		// Without an initial configuration or a valid detail, the boxes keep their unchecked
		// state.
		if (p_DevData != null && deviceDetail != null) {
			// Example: the stored configuration asks for PG but the chosen detail has bPgType
			// false, so the box stays unchecked.
			GetCheck("chkWithPG", p_nAxis).Checked = (deviceDetail.bPgType && p_DevData.nWithPG == 1);
			GetCheck("chkWideSlider", p_nAxis).Checked = (deviceDetail.nWideSlider == 1 && p_DevData.nWideSlider == 1);
		}
	}
	
	///********************************************************************************
	///<summary>
	///有効な軸の設定
	///</summary>
	///<param name="p_nAxisNum">軸数</param>
	///********************************************************************************
	private void ChangeEnableAxis(int p_nAxisNum) {
		// Disabled rows keep their selections, so lowering and then raising the count brings them
		// back unchanged.
		for (int nAxis = 0; nAxis < Common.D_MAX_AXIS_NUM; nAxis++) {
			bool bEnable = (nAxis < p_nAxisNum);
			
			// A missing label is skipped, whereas GetCombo and GetCheck require their controls to
			// exist.
			Control[] arrLabel = this.Controls.Find("lblAxis" + (nAxis + 1).ToString(), true);
			if (arrLabel.Length > 0) {
				arrLabel[0].Enabled = bEnable;
			}
			GetCombo("cmbActSize", nAxis).Enabled = bEnable;
			GetCombo("cmbActSpeed", nAxis).Enabled = bEnable;
			GetCombo("cmbActStroke", nAxis).Enabled = bEnable;
			
			// チェックボックスはアクチュエータの可否も合わせて設定する
			ChangeActStroke(nAxis);
		}
	}
	
	///********************************************************************************
	///<summary>
	///サイズ選択時の処理(速度の選択項目を作り直し、先頭項目を選択)
	///</summary>
	///<param name="p_nAxis">軸No(0～)</param>
	///********************************************************************************
	private void ChangeActSize(int p_nAxis) {
		ComboBox cmbSize = GetCombo("cmbActSize", p_nAxis);
		ComboBox cmbSpeed = GetCombo("cmbActSpeed", p_nAxis);
		int nSizeIdx = cmbSize.SelectedIndex;
		
		// Clearing resets SelectedIndex to -1, so the selection below always counts as a change.
		cmbSpeed.Items.Clear();
		//サイズの存在チェック
		if (0 <= nSizeIdx && nSizeIdx < Common.g_arrDeviceList.Count) {
			// The bounds check guards against an index of -1, which the size list has before any
			// item is selected.
			Common.DeviceSize deviceSize = (Common.DeviceSize)Common.g_arrDeviceList[nSizeIdx];
			for (int nIdx = 0; nIdx < deviceSize.arrSpeedList.Count; nIdx++) {
				cmbSpeed.Items.Add(((Common.DeviceSpeed)deviceSize.arrSpeedList[nIdx]).strSpeed);
			}
		}
		//先頭項目を選択(選択イベントでストロークを作り直す。項目が無ければここで空にする)
		if (cmbSpeed.Items.Count > 0) {
			// Raises SelectedIndexChanged on the speed list, which calls ChangeActSpeed and
			// rebuilds the strokes.
			cmbSpeed.SelectedIndex = 0;
		} else {
			// With no speeds no event would fire, so the stroke list is emptied here directly.
			// Otherwise it would keep the strokes of the previous size.
			ChangeActSpeed(p_nAxis);
		}
	}
	
	///********************************************************************************
	///<summary>
	///速度選択時の処理(ストロークの選択項目を作り直し、先頭項目を選択)
	///</summary>
	///<param name="p_nAxis">軸No(0～)</param>
	///********************************************************************************
	private void ChangeActSpeed(int p_nAxis) {
		ComboBox cmbStroke = GetCombo("cmbActStroke", p_nAxis);
		// Resolved from the current size and speed selections, and null when either one is
		// missing.
		Common.DeviceSpeed deviceSpeed = GetSelectSpeed(p_nAxis);
		
		cmbStroke.Items.Clear();
		if (deviceSpeed != null) {
			for (int nIdx = 0; nIdx < deviceSpeed.arrDetailList.Count; nIdx++) {
				// Strokes are listed as their number text in detail order, so the stroke index
				// matches arrDetailList.
				cmbStroke.Items.Add(((Common.DeviceDetail)deviceSpeed.arrDetailList[nIdx]).nStroke.ToString());
			}
		}
		//先頭項目を選択(選択イベントでチェックボックスを設定する。項目が無ければここで設定する)
		if (cmbStroke.Items.Count > 0) {
			// The event this raises runs ChangeActStroke for the new first stroke.
			cmbStroke.SelectedIndex = 0;
		} else {
			// An empty stroke list raises no event, so the check boxes are updated here, and both
			// end up unchecked and disabled.
			ChangeActStroke(p_nAxis);
		}
	}
	
	///********************************************************************************
	///<summary>
	///ストローク選択時の処理(PG付き・ワイドスライダの選択可否を設定)
	///</summary>
	///<param name="p_nAxis">軸No(0～)</param>
	///<remarks>
	///選択できないものはチェックを外す。無効な軸の行では両方とも選択不可。
	///</remarks>
	///********************************************************************************
	private void ChangeActStroke(int p_nAxis) {
		CheckBox chkWithPG = GetCheck("chkWithPG", p_nAxis);
		CheckBox chkWideSlider = GetCheck("chkWideSlider", p_nAxis);
		Common.DeviceDetail deviceDetail = GetSelectDetail(p_nAxis);
		bool bPgType = (deviceDetail != null && deviceDetail.bPgType);
		bool bWideSlider = (deviceDetail != null && deviceDetail.nWideSlider == 1);
		// Rows at or beyond the axis count are disabled. While cmbAxisNum has no selection (-1),
		// this is false for every row.
		bool bEnable = (p_nAxis < cmbAxisNum.SelectedIndex + 1);
		
		// Unchecking here keeps GetDeviceData from reporting an option that the chosen detail
		// lacks.
		if (!bPgType) {
			chkWithPG.Checked = false;
		}
		if (!bWideSlider) {
			chkWideSlider.Checked = false;
		}
		// A supported option on a disabled row keeps its check mark but cannot be changed, for
		// example axis index 2 when two axes are selected.
		chkWithPG.Enabled = (bEnable && bPgType);
		chkWideSlider.Enabled = (bEnable && bWideSlider);
	}
	
	///********************************************************************************
	///<summary>
	///選択中の速度データの取得
	///</summary>
	///<param name="p_nAxis">軸No(0～)</param>
	///<returns>速度データ(未選択は null)</returns>
	///********************************************************************************
	private Common.DeviceSpeed GetSelectSpeed(int p_nAxis) {
		int nSizeIdx = GetCombo("cmbActSize", p_nAxis).SelectedIndex;
		int nSpeedIdx = GetCombo("cmbActSpeed", p_nAxis).SelectedIndex;
		
		// An out-of-range size index, including -1 for no selection, gives null.
		if (nSizeIdx < 0 || Common.g_arrDeviceList.Count <= nSizeIdx) {
			return null;
		}
		Common.DeviceSize deviceSize = (Common.DeviceSize)Common.g_arrDeviceList[nSizeIdx];
		// The same check is applied to the speed within the chosen size.
		if (nSpeedIdx < 0 || deviceSize.arrSpeedList.Count <= nSpeedIdx) {
			return null;
		}
		return (Common.DeviceSpeed)deviceSize.arrSpeedList[nSpeedIdx];
	}
	
	///********************************************************************************
	///<summary>
	///選択中のアクチュエータ詳細データの取得
	///</summary>
	///<param name="p_nAxis">軸No(0～)</param>
	///<returns>詳細データ(未選択は null)</returns>
	///********************************************************************************
	private Common.DeviceDetail GetSelectDetail(int p_nAxis) {
		Common.DeviceSpeed deviceSpeed = GetSelectSpeed(p_nAxis);
		int nStrokeIdx = GetCombo("cmbActStroke", p_nAxis).SelectedIndex;
		
		// A null from GetSelectSpeed short-circuits the test before arrDetailList is touched.
		if (deviceSpeed == null || nStrokeIdx < 0 || deviceSpeed.arrDetailList.Count <= nStrokeIdx) {
			return null;
		}
		return (Common.DeviceDetail)deviceSpeed.arrDetailList[nStrokeIdx];
	}
	
	///********************************************************************************
	///<summary>
	///項目の選択(範囲外のインデックスは先頭項目、項目が無ければ未選択)
	///</summary>
	///********************************************************************************
	private void SelectComboIdx(ComboBox p_Combo, int p_nIdx) {
		// An empty list stays at -1 and raises no event.
		if (p_Combo.Items.Count <= 0) {
			return;
		}
		// Example: index 5 on a three-item list selects item 0, and so does -1.
		if (p_nIdx < 0 || p_Combo.Items.Count <= p_nIdx) {
			p_nIdx = 0;
		}
		// Raises SelectedIndexChanged only when the index actually changes, and that event drives
		// the cascade to the next list.
		p_Combo.SelectedIndex = p_nIdx;
	}
	
	// 軸ごとのコンボボックス(名前＋軸番号)
	private ComboBox GetCombo(string p_strName, int p_nAxis) {
		// Example: ("cmbActSize", 0) finds cmbActSize1. Find also searches child controls, and
		// indexing [0] throws if no control has that name.
		return (ComboBox)this.Controls.Find(p_strName + (p_nAxis + 1).ToString(), true)[0];
	}
	
	// 軸ごとのチェックボックス(名前＋軸番号)
	private CheckBox GetCheck(string p_strName, int p_nAxis) {
		// Uses the same name rule as GetCombo; for example, ("chkWithPG", 3) finds chkWithPG4.
		return (CheckBox)this.Controls.Find(p_strName + (p_nAxis + 1).ToString(), true)[0];
	}
	#endregion
}

}

#endregion
