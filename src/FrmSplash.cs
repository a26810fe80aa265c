using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

#region FrmSplash

namespace XA_PB4 {

/// *****************************************************************************
/// <summary>
///     スプラッシュ(FrmSplash)クラス
/// </summary>
/// <remarks>
///     起動時にプログラム名とバージョンを表示し、一定時間後に自分で閉じるクラスです。
/// </remarks>
/// *****************************************************************************
public class FrmSplash : System.Windows.Forms.Form {
	//----------------------------------------------------------------------------
	// 定数の定義
	//----------------------------------------------------------------------------
	
	// 表示時間(msec)
	private const int D_DISP_TIME = 1500;
	
	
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
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.Label lblProductName;
	private System.Windows.Forms.Label lblVersion;
	private System.Windows.Forms.Timer TimerClose;
	[System.Diagnostics.DebuggerStepThrough()]
	private void InitializeComponent() {
		this.components = new System.ComponentModel.Container();
		this.lblProductName = new System.Windows.Forms.Label();
		this.lblVersion = new System.Windows.Forms.Label();
		this.TimerClose = new System.Windows.Forms.Timer(this.components);
		this.SuspendLayout();
		
		//lblProductName
		this.lblProductName.Font = new System.Drawing.Font("MS UI Gothic", 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)128);
		this.lblProductName.Location = new System.Drawing.Point(12, 28);
		this.lblProductName.Name = "lblProductName";
		this.lblProductName.Size = new System.Drawing.Size(336, 32);
		this.lblProductName.TabIndex = 0;
		this.lblProductName.Text = "PositionEditor";
		this.lblProductName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		
		//lblVersion
		this.lblVersion.Location = new System.Drawing.Point(12, 72);
		this.lblVersion.Name = "lblVersion";
		this.lblVersion.Size = new System.Drawing.Size(336, 20);
		this.lblVersion.TabIndex = 1;
		this.lblVersion.Text = "Ver.";
		this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		
		//TimerClose
		this.TimerClose.Interval = D_DISP_TIME;
		this.TimerClose.Tick += new System.EventHandler(this.TimerClose_Tick);
		
		//FrmSplash
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.BackColor = System.Drawing.Color.White;
		this.ClientSize = new System.Drawing.Size(360, 120);
		this.ControlBox = false;
		this.Controls.Add(this.lblVersion);
		this.Controls.Add(this.lblProductName);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "FrmSplash";
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Load += new System.EventHandler(this.FrmSplash_Load);
		this.ResumeLayout(false);
	}
	#endregion
	
	
	///********************************************************************************
	///<summary>
	///標準コンストラクタ
	///</summary>
	///********************************************************************************
	public FrmSplash() : base() {
		InitializeComponent();
	}
	
	///********************************************************************************
	///<summary>
	///スプラッシュのロードイベント時の処理
	///</summary>
	///<param name="sender">イベントの発生元</param>
	///<param name="e"></param>
	///********************************************************************************
	private void FrmSplash_Load(System.Object sender, System.EventArgs e) {
		// The splash is shown before the INI file is read, so it shows only the name and the
		// version, which need no language.
		lblProductName.Text = Application.ProductName;
		lblVersion.Text = "Ver. " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
		
		// Nobody closes the splash from outside; the timer closes it.
		TimerClose.Start();
	}
	
	///********************************************************************************
	///<summary>
	///表示時間経過時の処理（自分を閉じる）
	///</summary>
	///<param name="sender">イベントの発生元</param>
	///<param name="e"></param>
	///********************************************************************************
	private void TimerClose_Tick(System.Object sender, System.EventArgs e) {
		TimerClose.Stop();
		this.Close();
	}
}

}
#endregion
