/*
 * Modal dialog that lets the user choose another communication port from a drop-down. Load centers
 * the form and fills the combo through the static SetPortList, which the options dialog also
 * calls. SetPortList gathers the COM numbers reported by SerialPort.GetPortNames and adds the
 * configured port from Common.g_SystemInfo even when it is absent. It then sorts the numbers,
 * lists them as "COMn" and preselects the configured one.
 */
using System;
using System.Collections;
using System.Windows.Forms;

#region FrmSelectPort

namespace XA_PB4 {

/// *****************************************************************************
/// <summary>
///     通信ポート選択(FrmSelectPort)クラス
/// </summary>
/// <remarks>
///     ポートが開けなかったときに、別の通信ポートを選択するクラスです。
/// </remarks>
/// *****************************************************************************
public class FrmSelectPort : System.Windows.Forms.Form {
	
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
	private System.Windows.Forms.Label lblPort;
	internal System.Windows.Forms.ComboBox comboPortNo;
	private System.Windows.Forms.Button btnOK;
	private System.Windows.Forms.Button btnCancel;
	[System.Diagnostics.DebuggerStepThrough()]
	private void InitializeComponent() {
		this.lblPort = new System.Windows.Forms.Label();
		this.comboPortNo = new System.Windows.Forms.ComboBox();
		this.btnOK = new System.Windows.Forms.Button();
		this.btnCancel = new System.Windows.Forms.Button();
		this.SuspendLayout();
		
		//lblPort
		this.lblPort.AutoSize = true;
		this.lblPort.Location = new System.Drawing.Point(16, 20);
		this.lblPort.Name = "lblPort";
		this.lblPort.Size = new System.Drawing.Size(47, 12);
		this.lblPort.TabIndex = 0;
		this.lblPort.Tag = "3221";
		this.lblPort.Text = "ComPort";
		
		//comboPortNo
		this.comboPortNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.comboPortNo.FormattingEnabled = true;
		this.comboPortNo.Location = new System.Drawing.Point(88, 16);
		this.comboPortNo.Name = "comboPortNo";
		this.comboPortNo.Size = new System.Drawing.Size(100, 20);
		this.comboPortNo.TabIndex = 1;
		
		//btnOK
		this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.btnOK.Location = new System.Drawing.Point(40, 56);
		this.btnOK.Name = "btnOK";
		this.btnOK.Size = new System.Drawing.Size(75, 23);
		this.btnOK.TabIndex = 2;
		this.btnOK.Text = "OK";
		this.btnOK.UseVisualStyleBackColor = true;
		
		//btnCancel
		this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.btnCancel.Location = new System.Drawing.Point(121, 56);
		this.btnCancel.Name = "btnCancel";
		this.btnCancel.Size = new System.Drawing.Size(75, 23);
		this.btnCancel.TabIndex = 3;
		this.btnCancel.Tag = "1404";
		this.btnCancel.Text = "キャンセル";
		this.btnCancel.UseVisualStyleBackColor = true;
		
		//FrmSelectPort
		this.AcceptButton = this.btnOK;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.CancelButton = this.btnCancel;
		this.ClientSize = new System.Drawing.Size(208, 91);
		this.Controls.Add(this.btnCancel);
		this.Controls.Add(this.btnOK);
		this.Controls.Add(this.comboPortNo);
		this.Controls.Add(this.lblPort);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "FrmSelectPort";
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Tag = "3253";
		this.Text = "通信ポート";
		this.Load += new System.EventHandler(this.FrmSelectPort_Load);
		this.ResumeLayout(false);
		this.PerformLayout();
	}
	#endregion
	
	
	///********************************************************************************
	///<summary>
	///標準コンストラクタ
	///</summary>
	///********************************************************************************
	public FrmSelectPort() : base() {
		InitializeComponent();
	}
	
	///********************************************************************************
	///<summary>
	///通信ポート選択フォームのロードイベント時の処理
	///</summary>
	///<param name="sender">イベントの発生元</param>
	///<param name="e"></param>
	///********************************************************************************
	private void FrmSelectPort_Load(System.Object sender, System.EventArgs e) {
		//フォームの集中化
		Common.InitFormDisp(this);
		
		SetPortList(comboPortNo);
	}
	
	///********************************************************************************
	///<summary>
	///通信ポートの一覧を設定（"COMn" の名前のポートと現在のポート）
	///</summary>
	///********************************************************************************
	internal static void SetPortList(ComboBox comboPortNo) {
		ArrayList arrPortNo = new ArrayList();
		int nNo;
		
		// The caller strips "COM" and parses the rest, so only "COMn" names are listed.
		foreach (string strPort in System.IO.Ports.SerialPort.GetPortNames()) {
			// "COM3" yields 3. Names with a non-numeric suffix such as "COM3a", a bare "COM", or a
			// number of 0 or less are skipped.
			if (strPort.StartsWith("COM") && int.TryParse(strPort.Substring(3), out nNo) && 0 < nNo) {
				// Duplicate names reported by the system collapse to one entry.
				if (!arrPortNo.Contains(nNo)) {
					arrPortNo.Add(nNo);
				}
			}
		}
		// The configured port stays selectable even when no such device is present now. A
		// configured value of 0 or less is not added.
		if (0 < Common.g_SystemInfo.nPort && !arrPortNo.Contains(Common.g_SystemInfo.nPort)) {
			arrPortNo.Add(Common.g_SystemInfo.nPort);
		}
		// The list holds boxed ints, so the sort is numeric: COM10 comes after COM9, not after
		// COM1 as a string sort would put it.
		arrPortNo.Sort();
		
		// The list is cleared first so that repeated calls do not append duplicate entries.
		comboPortNo.Items.Clear();
		foreach (int nPortNo in arrPortNo) {
			comboPortNo.Items.Add("COM" + nPortNo.ToString());
		}
		
		// The caller reads Items[SelectedIndex] without a check, so an item is always selected
		// when there is one.
		if (0 < comboPortNo.Items.Count) {
			// IndexOf returns -1 when the configured port is not listed (for example, a value of
			// 0), and Math.Max turns that into the first item. Example: with [1,3,5] and a
			// configured port of 3, index 1 (COM3) is selected.
			comboPortNo.SelectedIndex = Math.Max(arrPortNo.IndexOf(Common.g_SystemInfo.nPort), 0);
		}
	}
}

}
#endregion
