/*
 * Modeless window, owned by another form, that plots a list of PointF positions and highlights two
 * base points and one selected point. The owner assigns arrPosPoint, BaseIdx1, BaseIdx2 and
 * SelectIdx, then calls UpdateDisplay. Paint recomputes the bounds, scale and screen coordinates
 * from those fields every time, so no derived state is cached between paints. The window follows
 * its owner's visibility and hides instead of closing when the user closes it.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

#region FrmScreen

namespace XA_PB4 {

/// *****************************************************************************
/// <summary>
///     グラフィック表示(FrmScreen)クラス
/// </summary>
/// <remarks>
///     位置補正画面(FrmPosRev)が持つモードレスの画面です。対象位置(X,Y)を点で描画し、
///     基点1・基点2と選択中の位置を強調します。点の座標は arrPosPoint (PointF のリスト、
///     位置補正画面と共有)から描画のたびに読み取ります。
///     閉じるボタンでは破棄せずに隠し、位置補正画面から再表示できるようにします。
/// </remarks>
/// *****************************************************************************
public class FrmScreen : System.Windows.Forms.Form {
	//----------------------------------------------------------------------------
	// 定数の定義
	//----------------------------------------------------------------------------
	
	// 描画領域の余白
	private const int D_MARGIN = 20;
	
	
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
	//メモ : 以下のプロシージャは Windows フォーム デザイナで必要です。
	//Windows フォーム デザイナを使用して変更可能です。  
	//コード エディタを使って変更しないでください。
	[System.Diagnostics.DebuggerStepThrough()]
	private void InitializeComponent() {
		this.SuspendLayout();
		
		//FrmScreen
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
		this.BackColor = System.Drawing.Color.White;
		this.ClientSize = new System.Drawing.Size(400, 400);
		this.DoubleBuffered = true;
		this.MinimizeBox = false;
		this.Name = "FrmScreen";
		this.ShowInTaskbar = false;
		this.Tag = "3235";
		this.Text = "グラフィック表示";
		this.Load += new System.EventHandler(this.FrmScreen_Load);
		this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmScreen_Paint);
		this.Resize += new System.EventHandler(this.FrmScreen_Resize);
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmScreen_FormClosing);
		this.ResumeLayout(false);
	}
	#endregion
	
	
	//----------------------------------------------------------------------------
	// フォームレベルで使用する変数
	//----------------------------------------------------------------------------
	
	// 表示する位置(PointF のリスト)。位置補正画面と共有し、中身は位置補正画面が入れ替える。
	public ArrayList arrPosPoint = null;
	
	// 基点1・基点2のインデックス(arrPosPoint 内。範囲外・負は表示なし)
	public int BaseIdx1 = -1;
	public int BaseIdx2 = -1;
	
	// 選択中の位置のインデックス(arrPosPoint 内。範囲外・負は表示なし)
	public int SelectIdx = -1;
	
	///********************************************************************************
	///<summary>
	///標準コンストラクタ
	///</summary>
	///********************************************************************************
	public FrmScreen() : base() {
		InitializeComponent();
	}
	
	#region フォームイベントプロシージャ
	
	///********************************************************************************
	///<summary>
	///ロードイベント時の処理(最初の表示時)
	///</summary>
	///<remarks>
	///位置補正画面(オーナー)が閉じて隠れたら、この画面も隠す。
	///</remarks>
	///********************************************************************************
	private void FrmScreen_Load(System.Object eventSender, System.EventArgs eventArgs) {
		Common.InitFormDisp(this);
		
		// The owner must be set before the first Show for this hook to exist. Load runs once, so
		// the handler is attached once.
		if (this.Owner != null) {
			this.Owner.VisibleChanged += new System.EventHandler(this.Owner_VisibleChanged);
		}
	}
	
	private void Owner_VisibleChanged(System.Object eventSender, System.EventArgs eventArgs) {
		// This handler only hides. Showing the owner again does not bring this window back; it
		// must be shown explicitly.
		if (!this.Owner.Visible) {
			this.Hide();
		}
	}
	
	private void FrmScreen_Resize(System.Object eventSender, System.EventArgs eventArgs) {
		// The scale depends on ClientSize, so the whole area is repainted on resize. Without this,
		// parts of the old drawing would stay at the old scale.
		this.Invalidate();
	}
	
	///********************************************************************************
	///<summary>
	///フォームを閉じる時の処理
	///</summary>
	///<remarks>
	///閉じるボタンでは破棄せずに隠す(位置補正画面から再表示する)。
	///</remarks>
	///********************************************************************************
	private void FrmScreen_FormClosing(System.Object eventSender, System.Windows.Forms.FormClosingEventArgs eventArgs) {
		// Only a user close is cancelled. Other reasons, such as the owner closing or the
		// application exiting, let the form close and be disposed.
		if (eventArgs.CloseReason == CloseReason.UserClosing) {
			eventArgs.Cancel = true;
			this.Hide();
		}
	}
	
	///********************************************************************************
	///<summary>
	///描画
	///</summary>
	///<remarks>
	///全点が余白の内側に収まるように、X・Y同じ倍率で拡大して中央に置く(Yは上向き)。
	///</remarks>
	///********************************************************************************
	private void FrmScreen_Paint(System.Object eventSender, System.Windows.Forms.PaintEventArgs eventArgs) {
		Graphics g = eventArgs.Graphics;
		// The drawing area is the client area minus a 20-pixel margin on each side. For example, a
		// 400x400 client gives a rectangle at (20,20) of size 360x360.
		Rectangle rcArea = new Rectangle(D_MARGIN, D_MARGIN, this.ClientSize.Width - D_MARGIN * 2, this.ClientSize.Height - D_MARGIN * 2);
		
		// Nothing is drawn when there are no points, or when the client is 40 pixels or less in
		// either direction.
		if (arrPosPoint == null || arrPosPoint.Count <= 0 || rcArea.Width <= 0 || rcArea.Height <= 0) {
			return;
		}
		g.SmoothingMode = SmoothingMode.AntiAlias;
		
		// 表示範囲
		PointF ptFirst = (PointF)arrPosPoint[0];
		// The bounds are seeded from the first point, so no sentinel values are needed. Every
		// entry must be a boxed PointF, or the unboxing cast throws.
		float fMinX = ptFirst.X;
		float fMaxX = ptFirst.X;
		float fMinY = ptFirst.Y;
		float fMaxY = ptFirst.Y;
		foreach (PointF pt in arrPosPoint) {
			fMinX = Math.Min(fMinX, pt.X);
			fMaxX = Math.Max(fMaxX, pt.X);
			fMinY = Math.Min(fMinY, pt.Y);
			fMaxY = Math.Max(fMaxY, pt.Y);
		}
		
		// 倍率(幅の無い方向は倍率に使わない)
		float fScale = float.MaxValue;
		// The smaller of the two axis scales wins, so both axes fit. Example: X spans 0..100 and Y
		// spans 0..50 in a 360x360 area, giving 3.6 versus 7.2, so 3.6 is used. The int width is
		// promoted to float, so the division is not truncated.
		if (fMaxX > fMinX) {
			fScale = Math.Min(fScale, rcArea.Width / (fMaxX - fMinX));
		}
		if (fMaxY > fMinY) {
			fScale = Math.Min(fScale, rcArea.Height / (fMaxY - fMinY));
		}
		// When all points coincide, neither axis has a span. Scale 1 then places the single spot
		// in the center.
		if (fScale == float.MaxValue) {
			fScale = 1.0f;
		}
		// The leftover space is split evenly on both sides. Continuing the example: fLeft = 20 +
		// (360 - 360)/2 = 20, and fBottom = 380 - (360 - 180)/2 = 290.
		float fLeft = rcArea.Left + (rcArea.Width - (fMaxX - fMinX) * fScale) / 2;
		float fBottom = rcArea.Bottom - (rcArea.Height - (fMaxY - fMinY) * fScale) / 2;
		
		// 画面座標に変換
		PointF[] arrScreen = new PointF[arrPosPoint.Count];
		for (int i = 0; i < arrPosPoint.Count; i++) {
			PointF pt = (PointF)arrPosPoint[i];
			// Y is subtracted from fBottom so that larger Y values appear higher on screen. In the
			// example, (0,0) maps to (20,290) and (100,50) maps to (380,110).
			arrScreen[i] = new PointF(fLeft + (pt.X - fMinX) * fScale, fBottom - (pt.Y - fMinY) * fScale);
		}
		
		float fRadius = Common.D_POINT_RADIUS;
		
		// 位置
		foreach (PointF pt in arrScreen) {
			// The dot radius is a fixed pixel size from Common.D_POINT_RADIUS and does not grow
			// with the scale.
			g.FillEllipse(Brushes.Blue, pt.X - fRadius, pt.Y - fRadius, fRadius * 2, fRadius * 2);
		}
		
		// 基点1・基点2
		int[] arrBaseIdx = new int[] { BaseIdx1, BaseIdx2 };
		// Base markers are drawn after the blue dots so they cover them. Each marker is labeled
		// "1" or "2" (i + 1) just above and to the right of it.
		for (int i = 0; i < arrBaseIdx.Length; i++) {
			// Indexes are checked against the current point count because the owner can replace
			// the list without resetting them.
			if (0 <= arrBaseIdx[i] && arrBaseIdx[i] < arrScreen.Length) {
				PointF pt = arrScreen[arrBaseIdx[i]];
				float fBase = fRadius * 1.5f;
				g.FillEllipse(Brushes.Red, pt.X - fBase, pt.Y - fBase, fBase * 2, fBase * 2);
				g.DrawString((i + 1).ToString(), this.Font, Brushes.Red, pt.X + fBase, pt.Y - fBase * 2);
			}
		}
		
		// 選択中の位置
		if (0 <= SelectIdx && SelectIdx < arrScreen.Length) {
			PointF pt = arrScreen[SelectIdx];
			float fSelect = fRadius * 2.5f;
			using (Pen pen = new Pen(Color.DarkOrange, 2)) {
				g.DrawEllipse(pen, pt.X - fSelect, pt.Y - fSelect, fSelect * 2, fSelect * 2);
			}
		}
	}
	#endregion
	
	#region メソッド
	
	///********************************************************************************
	///<summary>
	///表示の更新(arrPosPoint・基点・選択位置を描き直す)
	///</summary>
	///********************************************************************************
	public void UpdateDisplay() {
		// Nothing watches the public fields or the list, so this must be called after changing
		// them. Invalidate only queues a repaint; the actual Paint runs later on the UI thread.
		this.Invalidate();
	}
	#endregion
}

}

#endregion
