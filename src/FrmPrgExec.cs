/*
 * A modal window shows input bits, output bits, home limit switches and per-axis current positions
 * read through the parent FrmMain, and lets the user change outputs. Load labels the grids and
 * starts two threads. MonitorProc calls GetAllData every 10 ms to fill the shared input, output
 * and position arrays, and to write m_bWriteOutData whenever m_bUpdate is set. DispProc marshals
 * UpdateDispDetail onto the UI thread every 10 ms to redraw from those arrays. Outputs change
 * through a double-click on a grid row or one hex digit typed into a BCD box: the box's Enter
 * stops both loops and its Leave builds the new output word and starts them again. Manual reset
 * events carry the stop requests and the completion signals, and FormClosed sets m_bFrmClose
 * before stopping both loops.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;

namespace XA_PB4
{
	/// <summary>
	/// モニタ実行を行うフォームクラスです。
	/// </summary>
	public class FrmPrgExec : System.Windows.Forms.Form
	{
		// FormClosedで使用
		private bool				m_bFrmClose;

		private System.Windows.Forms.Button btnClose;
		private ProgressBar			progressBar;
		private Label				lblMonitor;
		private Button				btnAlarmReset;
		private TabPage				tabIoMonitor;
		private GroupBox			groupBox5;
		private C1.Win.C1FlexGrid.C1FlexGrid flgdLs;
		private GroupBox			groupBox1;
		private RichTextBox			lblBCD2;
		private GroupBox			groupBox2;
		private GroupBox			groupBox3;
		private C1.Win.C1FlexGrid.C1FlexGrid flgdInput2;
		private C1.Win.C1FlexGrid.C1FlexGrid flgdInput1;
		private C1.Win.C1FlexGrid.C1FlexGrid flgdOutput1;
		private C1.Win.C1FlexGrid.C1FlexGrid flgdOutput2;
		private RichTextBox			lblBCD2_OUT;
		private GroupBox			groupBox4;
		private Label				lblCurrentPos4;
		private Label				lblIoAixs4;
		private Label				lblCurrentPos3;
		private Label				lblIoAixs3;
		private Label				lblCurrentPos2;
		private Label				lblIoAixs2;
		private Label				lblCurrentPos1;
		private Label				lblIoAixs1;
		private Panel				panel5;
		private Panel				panel6;
		private Panel				panel7;
		private Panel				panel8;
		private Panel				panel4;
		private Label				label7;
		private Panel				panel3;
		private Label				label6;
		private Panel				panel2;
		private Label				label5;
		private Panel				panel1;
		private Label				label4;
		private Label				label3;
		private Label				label1;
		private Label				label8;
		private Label				label9;
		private Label				label10;
		private Label				label11;
		private RichTextBox			lblBCD_1;
		private RichTextBox			lblBCDOUT1;
		private RichTextBox			lblBCD_4;
		private RichTextBox			lblBCD_3;
		private RichTextBox			lblBCD_2;
		private RichTextBox			lblBCDOUT4;
		private RichTextBox			lblBCDOUT3;
		private RichTextBox			lblBCDOUT2;
		private Label				label2;
		private GroupBox			groupBox6;
		private TabControl			tabControl;

		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only a disposing call releases the designer container; a finalizer call with
			// disposing false goes straight to the base class.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPrgExec));
			this.btnClose = new System.Windows.Forms.Button();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.lblMonitor = new System.Windows.Forms.Label();
			this.btnAlarmReset = new System.Windows.Forms.Button();
			this.tabIoMonitor = new System.Windows.Forms.TabPage();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.flgdLs = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.lblCurrentPos4 = new System.Windows.Forms.Label();
			this.lblIoAixs4 = new System.Windows.Forms.Label();
			this.lblCurrentPos3 = new System.Windows.Forms.Label();
			this.lblIoAixs3 = new System.Windows.Forms.Label();
			this.lblCurrentPos2 = new System.Windows.Forms.Label();
			this.lblIoAixs2 = new System.Windows.Forms.Label();
			this.lblCurrentPos1 = new System.Windows.Forms.Label();
			this.lblIoAixs1 = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.lblBCDOUT4 = new System.Windows.Forms.RichTextBox();
			this.lblBCDOUT3 = new System.Windows.Forms.RichTextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.flgdOutput2 = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.flgdOutput1 = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.lblBCDOUT2 = new System.Windows.Forms.RichTextBox();
			this.lblBCDOUT1 = new System.Windows.Forms.RichTextBox();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.lblBCD2_OUT = new System.Windows.Forms.RichTextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.lblBCD2 = new System.Windows.Forms.RichTextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblBCD_4 = new System.Windows.Forms.RichTextBox();
			this.lblBCD_3 = new System.Windows.Forms.RichTextBox();
			this.lblBCD_2 = new System.Windows.Forms.RichTextBox();
			this.lblBCD_1 = new System.Windows.Forms.RichTextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.flgdInput2 = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.flgdInput1 = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label4 = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.label5 = new System.Windows.Forms.Label();
			this.panel3 = new System.Windows.Forms.Panel();
			this.label6 = new System.Windows.Forms.Label();
			this.panel4 = new System.Windows.Forms.Panel();
			this.label7 = new System.Windows.Forms.Label();
			this.panel5 = new System.Windows.Forms.Panel();
			this.panel6 = new System.Windows.Forms.Panel();
			this.panel7 = new System.Windows.Forms.Panel();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.panel8 = new System.Windows.Forms.Panel();
			this.tabIoMonitor.SuspendLayout();
			this.groupBox5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.flgdLs)).BeginInit();
			this.groupBox4.SuspendLayout();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.flgdOutput2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.flgdOutput1)).BeginInit();
			this.groupBox6.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.flgdInput2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.flgdInput1)).BeginInit();
			this.tabControl.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(626, 630);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(49, 23);
			this.btnClose.TabIndex = 1;
			this.btnClose.Tag = "524";
			this.btnClose.Text = "閉じる";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// progressBar
			// 
			this.progressBar.Location = new System.Drawing.Point(14, 655);
			this.progressBar.MarqueeAnimationSpeed = 25;
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(663, 20);
			this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
			this.progressBar.TabIndex = 2;
			// 
			// lblMonitor
			// 
			this.lblMonitor.AutoSize = true;
			this.lblMonitor.Location = new System.Drawing.Point(15, 639);
			this.lblMonitor.Name = "lblMonitor";
			this.lblMonitor.Size = new System.Drawing.Size(49, 12);
			this.lblMonitor.TabIndex = 3;
			this.lblMonitor.Tag = "3206";
			this.lblMonitor.Text = "モニタ中...";
			// 
			// btnAlarmReset
			// 
			this.btnAlarmReset.Enabled = false;
			this.btnAlarmReset.Location = new System.Drawing.Point(574, 5);
			this.btnAlarmReset.Name = "btnAlarmReset";
			this.btnAlarmReset.Size = new System.Drawing.Size(103, 23);
			this.btnAlarmReset.TabIndex = 1;
			this.btnAlarmReset.Tag = "970";
			this.btnAlarmReset.Text = "アラームリセット";
			this.btnAlarmReset.UseVisualStyleBackColor = true;
			this.btnAlarmReset.Click += new System.EventHandler(this.btnAlarmReset_Click);
			// 
			// tabIoMonitor
			// 
			this.tabIoMonitor.Controls.Add(this.groupBox5);
			this.tabIoMonitor.Controls.Add(this.groupBox4);
			this.tabIoMonitor.Controls.Add(this.groupBox3);
			this.tabIoMonitor.Controls.Add(this.groupBox6);
			this.tabIoMonitor.Controls.Add(this.groupBox2);
			this.tabIoMonitor.Controls.Add(this.groupBox1);
			this.tabIoMonitor.Location = new System.Drawing.Point(4, 22);
			this.tabIoMonitor.Name = "tabIoMonitor";
			this.tabIoMonitor.Padding = new System.Windows.Forms.Padding(3);
			this.tabIoMonitor.Size = new System.Drawing.Size(661, 590);
			this.tabIoMonitor.TabIndex = 0;
			this.tabIoMonitor.Tag = "765";
			this.tabIoMonitor.Text = "IO・現在値";
			this.tabIoMonitor.UseVisualStyleBackColor = true;
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.flgdLs);
			this.groupBox5.Location = new System.Drawing.Point(486, 230);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(151, 194);
			this.groupBox5.TabIndex = 3;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "LS";
			// 
			// flgdLs
			// 
			this.flgdLs.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			this.flgdLs.ColumnInfo = resources.GetString("flgdLs.ColumnInfo");
			this.flgdLs.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
			this.flgdLs.Location = new System.Drawing.Point(13, 18);
			this.flgdLs.Name = "flgdLs";
			this.flgdLs.Rows.Count = 4;
			this.flgdLs.Rows.DefaultSize = 16;
			this.flgdLs.Rows.Fixed = 0;
			this.flgdLs.Size = new System.Drawing.Size(127, 157);
			this.flgdLs.TabIndex = 1;
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.lblCurrentPos4);
			this.groupBox4.Controls.Add(this.lblIoAixs4);
			this.groupBox4.Controls.Add(this.lblCurrentPos3);
			this.groupBox4.Controls.Add(this.lblIoAixs3);
			this.groupBox4.Controls.Add(this.lblCurrentPos2);
			this.groupBox4.Controls.Add(this.lblIoAixs2);
			this.groupBox4.Controls.Add(this.lblCurrentPos1);
			this.groupBox4.Controls.Add(this.lblIoAixs1);
			this.groupBox4.Location = new System.Drawing.Point(486, 11);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(151, 213);
			this.groupBox4.TabIndex = 3;
			this.groupBox4.TabStop = false;
			this.groupBox4.Tag = "2212";
			this.groupBox4.Text = "現在値";
			// 
			// lblCurrentPos4
			// 
			this.lblCurrentPos4.BackColor = System.Drawing.Color.White;
			this.lblCurrentPos4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblCurrentPos4.Font = new System.Drawing.Font("Digital", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCurrentPos4.ForeColor = System.Drawing.Color.Blue;
			this.lblCurrentPos4.Location = new System.Drawing.Point(14, 173);
			this.lblCurrentPos4.Name = "lblCurrentPos4";
			this.lblCurrentPos4.Size = new System.Drawing.Size(111, 23);
			this.lblCurrentPos4.TabIndex = 3;
			this.lblCurrentPos4.Text = "0";
			this.lblCurrentPos4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblIoAixs4
			// 
			this.lblIoAixs4.AutoSize = true;
			this.lblIoAixs4.Location = new System.Drawing.Point(14, 158);
			this.lblIoAixs4.Name = "lblIoAixs4";
			this.lblIoAixs4.Size = new System.Drawing.Size(23, 12);
			this.lblIoAixs4.TabIndex = 2;
			this.lblIoAixs4.Tag = "223";
			this.lblIoAixs4.Text = "4軸";
			// 
			// lblCurrentPos3
			// 
			this.lblCurrentPos3.BackColor = System.Drawing.Color.White;
			this.lblCurrentPos3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblCurrentPos3.Font = new System.Drawing.Font("Digital", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCurrentPos3.ForeColor = System.Drawing.Color.Blue;
			this.lblCurrentPos3.Location = new System.Drawing.Point(14, 128);
			this.lblCurrentPos3.Name = "lblCurrentPos3";
			this.lblCurrentPos3.Size = new System.Drawing.Size(111, 23);
			this.lblCurrentPos3.TabIndex = 3;
			this.lblCurrentPos3.Text = "0";
			this.lblCurrentPos3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblIoAixs3
			// 
			this.lblIoAixs3.AutoSize = true;
			this.lblIoAixs3.Location = new System.Drawing.Point(14, 113);
			this.lblIoAixs3.Name = "lblIoAixs3";
			this.lblIoAixs3.Size = new System.Drawing.Size(23, 12);
			this.lblIoAixs3.TabIndex = 2;
			this.lblIoAixs3.Tag = "222";
			this.lblIoAixs3.Text = "3軸";
			// 
			// lblCurrentPos2
			// 
			this.lblCurrentPos2.BackColor = System.Drawing.Color.White;
			this.lblCurrentPos2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblCurrentPos2.Font = new System.Drawing.Font("Digital", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCurrentPos2.ForeColor = System.Drawing.Color.Blue;
			this.lblCurrentPos2.Location = new System.Drawing.Point(14, 83);
			this.lblCurrentPos2.Name = "lblCurrentPos2";
			this.lblCurrentPos2.Size = new System.Drawing.Size(111, 23);
			this.lblCurrentPos2.TabIndex = 3;
			this.lblCurrentPos2.Text = "0";
			this.lblCurrentPos2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblIoAixs2
			// 
			this.lblIoAixs2.AutoSize = true;
			this.lblIoAixs2.Location = new System.Drawing.Point(14, 68);
			this.lblIoAixs2.Name = "lblIoAixs2";
			this.lblIoAixs2.Size = new System.Drawing.Size(23, 12);
			this.lblIoAixs2.TabIndex = 2;
			this.lblIoAixs2.Tag = "221";
			this.lblIoAixs2.Text = "2軸";
			// 
			// lblCurrentPos1
			// 
			this.lblCurrentPos1.BackColor = System.Drawing.Color.White;
			this.lblCurrentPos1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblCurrentPos1.Font = new System.Drawing.Font("Digital", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCurrentPos1.ForeColor = System.Drawing.Color.Blue;
			this.lblCurrentPos1.Location = new System.Drawing.Point(14, 38);
			this.lblCurrentPos1.Name = "lblCurrentPos1";
			this.lblCurrentPos1.Size = new System.Drawing.Size(111, 23);
			this.lblCurrentPos1.TabIndex = 3;
			this.lblCurrentPos1.Text = "0";
			this.lblCurrentPos1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblIoAixs1
			// 
			this.lblIoAixs1.AutoSize = true;
			this.lblIoAixs1.Location = new System.Drawing.Point(14, 23);
			this.lblIoAixs1.Name = "lblIoAixs1";
			this.lblIoAixs1.Size = new System.Drawing.Size(23, 12);
			this.lblIoAixs1.TabIndex = 2;
			this.lblIoAixs1.Tag = "220";
			this.lblIoAixs1.Text = "1軸";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.flgdOutput1);
			this.groupBox3.Controls.Add(this.panel5);
			this.groupBox3.Controls.Add(this.panel6);
			this.groupBox3.Controls.Add(this.panel8);
			this.groupBox3.Controls.Add(this.panel7);
			this.groupBox3.Controls.Add(this.label8);
			this.groupBox3.Controls.Add(this.label11);
			this.groupBox3.Controls.Add(this.label9);
			this.groupBox3.Controls.Add(this.label10);
			this.groupBox3.Controls.Add(this.lblBCDOUT4);
			this.groupBox3.Controls.Add(this.lblBCDOUT3);
			this.groupBox3.Controls.Add(this.label2);
			this.groupBox3.Controls.Add(this.flgdOutput2);
			this.groupBox3.Controls.Add(this.lblBCDOUT2);
			this.groupBox3.Controls.Add(this.lblBCDOUT1);
			this.groupBox3.Location = new System.Drawing.Point(248, 11);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(216, 565);
			this.groupBox3.TabIndex = 2;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "OUTPUT";
			// 
			// lblBCDOUT4
			// 
			this.lblBCDOUT4.Font = new System.Drawing.Font("Digital", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBCDOUT4.Location = new System.Drawing.Point(160, 341);
			this.lblBCDOUT4.MaxLength = 1;
			this.lblBCDOUT4.Name = "lblBCDOUT4";
			this.lblBCDOUT4.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
			this.lblBCDOUT4.Size = new System.Drawing.Size(38, 39);
			this.lblBCDOUT4.TabIndex = 15;
			this.lblBCDOUT4.TabStop = false;
			this.lblBCDOUT4.Text = Properties.Resources.RES0000332;
			this.lblBCDOUT4.Enter += new System.EventHandler(this.lblBCDOUT4_Enter);
			this.lblBCDOUT4.Leave += new System.EventHandler(this.lblBCDOUT4_Leave);
			this.lblBCDOUT4.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.lblBCDOUT4_PreviewKeyDown);
			// 
			// lblBCDOUT3
			// 
			this.lblBCDOUT3.Font = new System.Drawing.Font("Digital", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBCDOUT3.Location = new System.Drawing.Point(160, 247);
			this.lblBCDOUT3.MaxLength = 1;
			this.lblBCDOUT3.Name = "lblBCDOUT3";
			this.lblBCDOUT3.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
			this.lblBCDOUT3.Size = new System.Drawing.Size(38, 39);
			this.lblBCDOUT3.TabIndex = 14;
			this.lblBCDOUT3.TabStop = false;
			this.lblBCDOUT3.Text = Properties.Resources.RES0000332;
			this.lblBCDOUT3.Enter += new System.EventHandler(this.lblBCDOUT3_Enter);
			this.lblBCDOUT3.Leave += new System.EventHandler(this.lblBCDOUT3_Leave);
			this.lblBCDOUT3.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.lblBCDOUT3_PreviewKeyDown);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(166, 31);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(29, 12);
			this.label2.TabIndex = 11;
			this.label2.Text = "BCD";
			// 
			// flgdOutput2
			// 
			this.flgdOutput2.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			this.flgdOutput2.ColumnInfo = resources.GetString("flgdOutput2.ColumnInfo");
			this.flgdOutput2.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
			this.flgdOutput2.Location = new System.Drawing.Point(15, 410);
			this.flgdOutput2.Name = "flgdOutput2";
			this.flgdOutput2.Rows.Count = 4;
			this.flgdOutput2.Rows.DefaultSize = 16;
			this.flgdOutput2.Rows.Fixed = 0;
			this.flgdOutput2.Size = new System.Drawing.Size(117, 96);
			this.flgdOutput2.TabIndex = 1;
			this.flgdOutput2.DoubleClick += new System.EventHandler(this.flgdOutput2_DoubleClick);
			// 
			// flgdOutput1
			// 
			this.flgdOutput1.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			this.flgdOutput1.ColumnInfo = resources.GetString("flgdOutput1.ColumnInfo");
			this.flgdOutput1.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
			this.flgdOutput1.Location = new System.Drawing.Point(15, 31);
			this.flgdOutput1.Name = "flgdOutput1";
			this.flgdOutput1.Rows.Count = 16;
			this.flgdOutput1.Rows.DefaultSize = 16;
			this.flgdOutput1.Rows.Fixed = 0;
			this.flgdOutput1.Size = new System.Drawing.Size(117, 373);
			this.flgdOutput1.TabIndex = 1;
			this.flgdOutput1.DoubleClick += new System.EventHandler(this.flgdOutput1_DoubleClick);
			// 
			// lblBCDOUT2
			// 
			this.lblBCDOUT2.Font = new System.Drawing.Font("Digital", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBCDOUT2.Location = new System.Drawing.Point(160, 152);
			this.lblBCDOUT2.MaxLength = 1;
			this.lblBCDOUT2.Name = "lblBCDOUT2";
			this.lblBCDOUT2.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
			this.lblBCDOUT2.Size = new System.Drawing.Size(38, 39);
			this.lblBCDOUT2.TabIndex = 13;
			this.lblBCDOUT2.TabStop = false;
			this.lblBCDOUT2.Text = Properties.Resources.RES0000332;
			this.lblBCDOUT2.Enter += new System.EventHandler(this.lblBCDOUT2_Enter);
			this.lblBCDOUT2.Leave += new System.EventHandler(this.lblBCDOUT2_Leave);
			this.lblBCDOUT2.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.lblBCDOUT2_PreviewKeyDown);
			// 
			// lblBCDOUT1
			// 
			this.lblBCDOUT1.Font = new System.Drawing.Font("Digital", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBCDOUT1.Location = new System.Drawing.Point(160, 59);
			this.lblBCDOUT1.MaxLength = 1;
			this.lblBCDOUT1.Name = "lblBCDOUT1";
			this.lblBCDOUT1.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
			this.lblBCDOUT1.Size = new System.Drawing.Size(38, 39);
			this.lblBCDOUT1.TabIndex = 12;
			this.lblBCDOUT1.Text = Properties.Resources.RES0000332;
			this.lblBCDOUT1.Enter += new System.EventHandler(this.lblBCDOUT1_Enter);
			this.lblBCDOUT1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lblBCDOUT1_KeyDown);
			this.lblBCDOUT1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lblBCDOUT1_KeyPress);
			this.lblBCDOUT1.Leave += new System.EventHandler(this.lblBCDOUT1_Leave);
			this.lblBCDOUT1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.lblBCDOUT1_PreviewKeyDown);
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.lblBCD2_OUT);
			this.groupBox6.Controls.Add(this.label3);
			this.groupBox6.Location = new System.Drawing.Point(528, 441);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(101, 48);
			this.groupBox6.TabIndex = 6;
			this.groupBox6.TabStop = false;
			this.groupBox6.Visible = false;
			// 
			// lblBCD2_OUT
			// 
			this.lblBCD2_OUT.Font = new System.Drawing.Font("Digital", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBCD2_OUT.Location = new System.Drawing.Point(43, 14);
			this.lblBCD2_OUT.MaxLength = 4;
			this.lblBCD2_OUT.Name = "lblBCD2_OUT";
			this.lblBCD2_OUT.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
			this.lblBCD2_OUT.Size = new System.Drawing.Size(45, 23);
			this.lblBCD2_OUT.TabIndex = 7;
			this.lblBCD2_OUT.Text = "0000";
			this.lblBCD2_OUT.Enter += new System.EventHandler(this.lblBCD2_OUT_Enter);
			this.lblBCD2_OUT.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lblBCD2_OUT_KeyDown);
			this.lblBCD2_OUT.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.lblBCD2_OUT_PreviewKeyDown);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(8, 19);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(29, 12);
			this.label3.TabIndex = 2;
			this.label3.Text = "BCD";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.lblBCD2);
			this.groupBox2.Location = new System.Drawing.Point(528, 481);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(117, 50);
			this.groupBox2.TabIndex = 5;
			this.groupBox2.TabStop = false;
			this.groupBox2.Visible = false;
			// 
			// lblBCD2
			// 
			this.lblBCD2.Font = new System.Drawing.Font("Digital", 11.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBCD2.Location = new System.Drawing.Point(39, 14);
			this.lblBCD2.Name = "lblBCD2";
			this.lblBCD2.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
			this.lblBCD2.Size = new System.Drawing.Size(63, 23);
			this.lblBCD2.TabIndex = 6;
			this.lblBCD2.Text = "0000";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.flgdInput1);
			this.groupBox1.Controls.Add(this.panel4);
			this.groupBox1.Controls.Add(this.label7);
			this.groupBox1.Controls.Add(this.panel3);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.panel2);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.lblBCD_1);
			this.groupBox1.Controls.Add(this.panel1);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.lblBCD_4);
			this.groupBox1.Controls.Add(this.lblBCD_3);
			this.groupBox1.Controls.Add(this.lblBCD_2);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.flgdInput2);
			this.groupBox1.Location = new System.Drawing.Point(10, 11);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(216, 565);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "INPUT";
			// 
			// lblBCD_4
			// 
			this.lblBCD_4.Font = new System.Drawing.Font("Digital", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBCD_4.Location = new System.Drawing.Point(158, 341);
			this.lblBCD_4.Name = "lblBCD_4";
			this.lblBCD_4.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
			this.lblBCD_4.Size = new System.Drawing.Size(38, 39);
			this.lblBCD_4.TabIndex = 21;
			this.lblBCD_4.Text = Properties.Resources.RES0000332;
			// 
			// lblBCD_3
			// 
			this.lblBCD_3.Font = new System.Drawing.Font("Digital", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBCD_3.Location = new System.Drawing.Point(158, 247);
			this.lblBCD_3.Name = "lblBCD_3";
			this.lblBCD_3.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
			this.lblBCD_3.Size = new System.Drawing.Size(38, 39);
			this.lblBCD_3.TabIndex = 20;
			this.lblBCD_3.Text = Properties.Resources.RES0000332;
			// 
			// lblBCD_2
			// 
			this.lblBCD_2.Font = new System.Drawing.Font("Digital", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBCD_2.Location = new System.Drawing.Point(158, 152);
			this.lblBCD_2.Name = "lblBCD_2";
			this.lblBCD_2.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
			this.lblBCD_2.Size = new System.Drawing.Size(38, 39);
			this.lblBCD_2.TabIndex = 19;
			this.lblBCD_2.Text = Properties.Resources.RES0000332;
			// 
			// lblBCD_1
			// 
			this.lblBCD_1.Font = new System.Drawing.Font("Digital", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBCD_1.Location = new System.Drawing.Point(158, 62);
			this.lblBCD_1.Name = "lblBCD_1";
			this.lblBCD_1.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
			this.lblBCD_1.Size = new System.Drawing.Size(38, 39);
			this.lblBCD_1.TabIndex = 17;
			this.lblBCD_1.Text = Properties.Resources.RES0000332;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(164, 31);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(29, 12);
			this.label1.TabIndex = 2;
			this.label1.Text = "BCD";
			// 
			// flgdInput2
			// 
			this.flgdInput2.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			this.flgdInput2.ColumnInfo = resources.GetString("flgdInput2.ColumnInfo");
			this.flgdInput2.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
			this.flgdInput2.Location = new System.Drawing.Point(15, 410);
			this.flgdInput2.Name = "flgdInput2";
			this.flgdInput2.Rows.Count = 5;
			this.flgdInput2.Rows.DefaultSize = 16;
			this.flgdInput2.Rows.Fixed = 0;
			this.flgdInput2.Size = new System.Drawing.Size(117, 119);
			this.flgdInput2.TabIndex = 1;
			// 
			// flgdInput1
			// 
			this.flgdInput1.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			this.flgdInput1.ColumnInfo = resources.GetString("flgdInput1.ColumnInfo");
			this.flgdInput1.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
			this.flgdInput1.Location = new System.Drawing.Point(15, 31);
			this.flgdInput1.Name = "flgdInput1";
			this.flgdInput1.Rows.Count = 16;
			this.flgdInput1.Rows.DefaultSize = 16;
			this.flgdInput1.Rows.Fixed = 0;
			this.flgdInput1.Size = new System.Drawing.Size(117, 373);
			this.flgdInput1.StyleInfo = resources.GetString("flgdInput1.StyleInfo");
			this.flgdInput1.TabIndex = 1;
			// 
			// tabControl
			// 
			this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl.Controls.Add(this.tabIoMonitor);
			this.tabControl.Location = new System.Drawing.Point(10, 13);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(669, 616);
			this.tabControl.TabIndex = 0;
			this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Location = new System.Drawing.Point(108, 38);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(34, 82);
			this.panel1.TabIndex = 22;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("MS UI Gothic", 15F);
			this.label4.Location = new System.Drawing.Point(139, 72);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(19, 20);
			this.label4.TabIndex = 17;
			this.label4.Text = "-";
			// 
			// panel2
			// 
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel2.Location = new System.Drawing.Point(108, 134);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(34, 79);
			this.panel2.TabIndex = 24;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("MS UI Gothic", 15F);
			this.label5.Location = new System.Drawing.Point(139, 168);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(19, 20);
			this.label5.TabIndex = 23;
			this.label5.Text = "-";
			// 
			// panel3
			// 
			this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel3.Location = new System.Drawing.Point(108, 226);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(34, 81);
			this.panel3.TabIndex = 26;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Font = new System.Drawing.Font("MS UI Gothic", 15F);
			this.label6.Location = new System.Drawing.Point(139, 260);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(19, 20);
			this.label6.TabIndex = 25;
			this.label6.Text = "-";
			// 
			// panel4
			// 
			this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel4.Location = new System.Drawing.Point(108, 320);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(34, 74);
			this.panel4.TabIndex = 28;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Font = new System.Drawing.Font("MS UI Gothic", 15F);
			this.label7.Location = new System.Drawing.Point(139, 354);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(19, 20);
			this.label7.TabIndex = 27;
			this.label7.Text = "-";
			// 
			// panel5
			// 
			this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel5.Location = new System.Drawing.Point(108, 321);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(34, 74);
			this.panel5.TabIndex = 32;
			// 
			// panel6
			// 
			this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel6.Location = new System.Drawing.Point(108, 227);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(34, 81);
			this.panel6.TabIndex = 31;
			// 
			// panel7
			// 
			this.panel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel7.Location = new System.Drawing.Point(108, 135);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(34, 79);
			this.panel7.TabIndex = 30;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Font = new System.Drawing.Font("MS UI Gothic", 15F);
			this.label8.Location = new System.Drawing.Point(139, 352);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(19, 20);
			this.label8.TabIndex = 32;
			this.label8.Text = "-";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Font = new System.Drawing.Font("MS UI Gothic", 15F);
			this.label9.Location = new System.Drawing.Point(139, 258);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(19, 20);
			this.label9.TabIndex = 31;
			this.label9.Text = "-";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Font = new System.Drawing.Font("MS UI Gothic", 15F);
			this.label10.Location = new System.Drawing.Point(139, 162);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(19, 20);
			this.label10.TabIndex = 30;
			this.label10.Text = "-";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Font = new System.Drawing.Font("MS UI Gothic", 15F);
			this.label11.Location = new System.Drawing.Point(139, 70);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(19, 20);
			this.label11.TabIndex = 29;
			this.label11.Text = "-";
			// 
			// panel8
			// 
			this.panel8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel8.Location = new System.Drawing.Point(108, 39);
			this.panel8.Name = "panel8";
			this.panel8.Size = new System.Drawing.Size(34, 82);
			this.panel8.TabIndex = 29;
			// 
			// FrmPrgExec
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(686, 687);
			this.Controls.Add(this.lblMonitor);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnAlarmReset);
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.progressBar);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmPrgExec";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Tag = "3062";
			this.Text = "モニタ実行";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmPrgExec_FormClosed);
			this.Load += new System.EventHandler(this.FrmPrgExec_Load);
			this.Click += new System.EventHandler(this.FrmPrgExec_Click);
			this.tabIoMonitor.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.flgdLs)).EndInit();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.flgdOutput2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.flgdOutput1)).EndInit();
			this.groupBox6.ResumeLayout(false);
			this.groupBox6.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.flgdInput2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.flgdInput1)).EndInit();
			this.tabControl.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		// モニタ終了
		private	ManualResetEvent		m_evMonitorStop = new ManualResetEvent(false);
		// モニタ終了確認
		private	ManualResetEvent		m_evMonitorComp = new ManualResetEvent(false);
		// 一覧の更新の終了
		private	ManualResetEvent		m_evDispStop = new ManualResetEvent(false);
		// 一覧の更新の終了確認
		private	ManualResetEvent		m_evDispComp = new ManualResetEvent(false);

		// 親クラスへのポインタ
		private FrmMain					m_pParent;

		// 現在位置	
		private long[]					m_nNowPulse = new long[4];
		// IN データ
		private bool[]					m_bInputData = new bool[(int)Common.InputCh.Num];
		// OUT データ	
		private bool[]					m_bOutputData = new bool[(int)Common.OutputCh.Num];
		// 書き込みOUT データ
		private bool[]					m_bWriteOutData = new bool[(int)Common.OutputCh.Num];

		/// <summary>
		/// The UI thread sets this in the double-click and Leave handlers, and the monitor thread
		/// clears it after a successful write. While it is true, each GetAllData pass sends
		/// m_bWriteOutData to the device.
		/// </summary>
		private bool					m_bUpdate;			// 更新開始

		// プログラムステップ番号				
		private ArrayList				m_arrExecPrgList = new ArrayList();
		// プログラムステップ番号				
		private ArrayList				m_arrPrgStepNum = new ArrayList();
		// プログラム名
		private ArrayList				m_arrPrgTitle = new ArrayList();
		// プログラムデータ
		private ArrayList				m_arrProgramData = new ArrayList();

		/// <summary>
		/// Replaced with a fresh thread in Load, in btnAlarmReset_Click and in every BCD box Leave,
		/// because a thread object cannot be restarted once its loop has ended.
		/// </summary>
		private Thread					m_MonitorThread;	// モニタスレッド
		private Thread					m_DispThread;		// 表示スレッド
		/// <summary>
		/// Chooses which branch of GetAllData runs on each monitor pass: IO and position, the three
		/// variable lists, or position only.
		/// </summary>
		private Common.MonitorTab		m_MonitorTab;		// タブ
		/// <summary>
		/// Filled by GetEnableAxisNum in Load. Axis indexes at or above this count are greyed out
		/// in Load and shown as "-" by UpdateDispDetail.
		/// </summary>
		private int						m_nAxisNum;			// 有効軸数

		// ワード入力 保存用
		private string					m_sWordSave ="";

		// Output更新時にOffにする必要があるか？
		private bool					m_UpdateClear;


		// クリックかキーダブンを判別するためのフラグ
		private bool					m_btnLeave;

		/// <summary>
		/// デリゲート
		/// </summary>
		private delegate void UpdateDispDelegate();

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public FrmPrgExec( FrmMain p_Main )
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			// Every device read and write, and the alarm reset, go through this parent reference.
			m_pParent = p_Main;
		}
		
		/// <summary>
		/// フォームロード時処理
		/// </summary>
		private void FrmPrgExec_Load(object sender, System.EventArgs e)
		{
			Common.InitFormDisp( this );
			int			i;
			Control[]	ctl, ctl2;

			// If the axis count cannot be read, Load returns here. No thread starts, the alarm
			// reset button stays disabled as set in the designer, and the grids get no labels.
			if(!m_pParent.GetEnableAxisNum(out m_nAxisNum)) {
				return;
			}
			for( i = 0; i < Common.D_MAX_AXIS_NUM; i++ ) {
				// With searchAllChildren true, Find reaches labels nested inside groupBox4. ctl[0]
				// assumes that lblCurrentPosN and lblIoAixsN exist for every N from 1 to
				// D_MAX_AXIS_NUM.
				ctl = Controls.Find("lblCurrentPos" + (i + 1), true );
				ctl2 = Controls.Find("lblIoAixs" + (i + 1), true );
				if( m_nAxisNum <= i ) {
					ctl[0].Enabled = false;			// 現在位置
					ctl2[0].Enabled = false;		// 軸名
				}
			}

			// 入力IO用
			for( i = 0; i < flgdInput1.Rows.Count; i++ ) {
				// Every row is set to 23 pixels so the 16 rows line up with the BCD boxes and
				// separator panels beside the grid.
				flgdInput1.Rows[i].Height = 23;
			}
			// フレックスグリッドの行数挿入
			flgdInput1.SetData(0, 0, "IP1");
			// The row labels are hex bit weights. Row n stands for 1 shifted left n times, so rows
			// 0 to 3 make the lowest hex digit and rows 12 to 15 the highest. UpdateDispDetail
			// depends on this order when it builds the digits.
			flgdInput1.SetData(1, 0, "IP2");
			flgdInput1.SetData(2, 0, "IP4");
			flgdInput1.SetData(3, 0, "IP8");
			flgdInput1.SetData(4, 0, "IP10");
			flgdInput1.SetData(5, 0, "IP20");
			flgdInput1.SetData(6, 0, "IP40");
			flgdInput1.SetData(7, 0, "IP80");
			flgdInput1.SetData(8, 0, "IP100");
			flgdInput1.SetData(9, 0, "IP200");
			flgdInput1.SetData(10, 0, "IP400");
			flgdInput1.SetData(11, 0, "IP800");
			flgdInput1.SetData(12, 0, "IP1000");
			flgdInput1.SetData(13, 0, "IP2000");
			flgdInput1.SetData(14, 0, "IP4000");
			flgdInput1.SetData(15, 0, "IP8000");

			// 入力IO用
			string [] stInIoNm = {"RES", "STB", "HOME", "PAUSE", "STOP"};            
			// stInIoNm has five names, one for each of flgdInput2's five rows, in the order
			// UpdateDispDetail writes them: RES, STB, HOME, PAUSE, STOP.
			for( i = 0; i < flgdInput2.Rows.Count; i++ ) {
				flgdInput2.Rows[i].Height = 23;
				// フレックスグリッドの行数挿入
				flgdInput2.SetData(i, 0, stInIoNm[i] );
			}

			for(i = 0; i < flgdOutput1.Rows.Count; i++) {
				flgdOutput1.Rows[i].Height = 23;
			}

			// フレックスグリッドの行数挿入
			flgdOutput1.SetData(0, 0, "OP1");
			flgdOutput1.SetData(1, 0, "OP2");
			flgdOutput1.SetData(2, 0, "OP4");
			flgdOutput1.SetData(3, 0, "OP8");
			flgdOutput1.SetData(4, 0, "OP10");
			flgdOutput1.SetData(5, 0, "OP20");
			flgdOutput1.SetData(6, 0, "OP40");
			flgdOutput1.SetData(7, 0, "OP80");
			flgdOutput1.SetData(8, 0, "OP100");
			flgdOutput1.SetData(9, 0, "OP200");
			flgdOutput1.SetData(10, 0, "OP400");
			flgdOutput1.SetData(11, 0, "OP800");
			flgdOutput1.SetData(12, 0, "OP1000");
			flgdOutput1.SetData(13, 0, "OP2000");
			flgdOutput1.SetData(14, 0, "OP4000");
			flgdOutput1.SetData(15, 0, "OP8000");

			// 出力IO用
			string [] stOutIoNm = {"ALM", "RDY", "HCOMP", "IN-P"};            
			// The four names follow flgdOutput2's row order. UpdateDispDetail writes HCOMP to row
			// 2 and IN_P to row 3 to match.
			for(i = 0; i < flgdOutput2.Rows.Count; i++) {
				flgdOutput2.Rows[i].Height = 23;
				// フレックスグリッドの行数挿入
				flgdOutput2.SetData(i, 0, stOutIoNm[i] );
			}

			// LS用
			for( i = 0; i < flgdLs.Rows.Count; i++ ) {
				flgdLs.Rows[i].Height = 23;
				// フレックスグリッドの行数挿入
				flgdLs.SetData( i, 0, "HOME LS" + ( i + 1 ));
				// Rows for axes beyond the enabled count get their own style with grey text.
				// StyleNew gives the row a separate style, so greying one row leaves the others
				// unchanged.
				if( m_nAxisNum <= i ) {
					flgdLs.Rows[ i ].StyleNew.ForeColor = System.Drawing.SystemColors.GrayText;
					flgdLs.SetCellStyle( i, 0, flgdLs.Rows[i].StyleNew );
				}
			}
			
			// The button is enabled only after the axis count has been read, so a reset cannot
			// start threads on a form that was never set up.
			btnAlarmReset.Enabled = true;		// アラームリセットボタンの初期状態

			// The stop events are cleared before the threads start; a stop event left set would
			// end each loop on its first check.
			m_evMonitorStop.Reset();
			m_evDispStop.Reset();
			m_MonitorThread = new Thread( new ThreadStart( MonitorProc ) );
			m_MonitorThread.Start();
			m_DispThread = new Thread( new ThreadStart( DispProc ) );
			m_DispThread.Start();

			lblBCDOUT1.MaxLength = 1;
		}
		
		/// <summary>
		/// フォームクローズ時処理
		/// </summary>
		private void FrmPrgExec_FormClosed(object sender, FormClosedEventArgs e)
		{
			// The flag is set first. GetAllData then skips every device read and UpdateDisp
			// returns at once. The 100 ms sleep lets a pass already in progress finish before the
			// stop requests.
			m_bFrmClose = true;
			Thread.Sleep( 100 );
			// The display loop is stopped before the monitor loop, so nothing redraws the form
			// while the monitor thread shuts down.
			StopDisp();		// 一覧更新を停止する
			StopMonitor();	// モニタリング停止
		}

		/// <summary>
		/// アラームリセットボタンのクリック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnAlarmReset_Click(object sender, System.EventArgs e)
		{
			// The UI is re-enabled and the threads restarted only when the parent reports that the
			// error reset succeeded.
			if( m_pParent.ErrorReset() ) {
				tabControl.Enabled = true;
				progressBar.Visible = true;
				lblMonitor.Visible = true;

				// 通信してないのに動かしている場合があるので
				// 終了するスレッドを動かして初めて動かす
				// new中に止まったりする
				if( m_evMonitorComp.WaitOne( 0, false ) ) {
					// A set completion event means that loop has already ended, for example after
					// a failed device read, so a new thread is started. A loop that is still
					// running is left alone, so each loop runs on one thread at a time. Here the
					// monitor clears only its completion event before restarting.
					m_evMonitorComp.Reset();
					m_MonitorThread =  new Thread( new ThreadStart( MonitorProc ));
					m_MonitorThread.Start();
				}
				// For the display loop, only the stop event is cleared before a new DispProc
				// thread starts.
				if( m_evDispComp.WaitOne( 0, false ) ) {
					m_evDispStop.Reset();
					m_DispThread = new Thread(new ThreadStart( DispProc ));
					m_DispThread.Start();
				}
			}
		}

		/// <summary>
		/// 閉じるボタン押下時処理
		/// </summary>
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			// ダイアログの戻り値を OK に設定 → FormClosingへ
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Output1ダブルクリック時処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void flgdOutput1_DoubleClick(object sender, EventArgs e)
		{
			// The write buffer starts as a copy of the outputs last read, so only the clicked bit
			// differs from the device state. For example, a double-click on row 2 (OP4) flips OUT3
			// alone.
			m_bWriteOutData = (bool[])m_bOutputData.Clone();

			// The grid row is cast straight to OutputDisp1. A row that matches no case leaves the
			// copy unchanged, but m_bUpdate is still set, so the current outputs are written back
			// as they are.
			switch((Common.OutputDisp1)flgdOutput1.Row ) {
				case Common.OutputDisp1.OUT1: m_bWriteOutData[(int)Common.OutputCh.OUT1] = !m_bWriteOutData[(int)Common.OutputCh.OUT1]; break;
				case Common.OutputDisp1.OUT2: m_bWriteOutData[(int)Common.OutputCh.OUT2] = !m_bWriteOutData[(int)Common.OutputCh.OUT2]; break;
				case Common.OutputDisp1.OUT3: m_bWriteOutData[(int)Common.OutputCh.OUT3] = !m_bWriteOutData[(int)Common.OutputCh.OUT3]; break;
				case Common.OutputDisp1.OUT4: m_bWriteOutData[(int)Common.OutputCh.OUT4] = !m_bWriteOutData[(int)Common.OutputCh.OUT4]; break;
				case Common.OutputDisp1.OUT5: m_bWriteOutData[(int)Common.OutputCh.OUT5] = !m_bWriteOutData[(int)Common.OutputCh.OUT5]; break;
				case Common.OutputDisp1.OUT6: m_bWriteOutData[(int)Common.OutputCh.OUT6] = !m_bWriteOutData[(int)Common.OutputCh.OUT6]; break;
				case Common.OutputDisp1.OUT7: m_bWriteOutData[(int)Common.OutputCh.OUT7] = !m_bWriteOutData[(int)Common.OutputCh.OUT7]; break;
				case Common.OutputDisp1.OUT8: m_bWriteOutData[(int)Common.OutputCh.OUT8] = !m_bWriteOutData[(int)Common.OutputCh.OUT8]; break;
				case Common.OutputDisp1.OUT9: m_bWriteOutData[(int)Common.OutputCh.OUT9] = !m_bWriteOutData[(int)Common.OutputCh.OUT9]; break;
				case Common.OutputDisp1.OUT10: m_bWriteOutData[(int)Common.OutputCh.OUT10] = !m_bWriteOutData[(int)Common.OutputCh.OUT10]; break;
				case Common.OutputDisp1.OUT11: m_bWriteOutData[(int)Common.OutputCh.OUT11] = !m_bWriteOutData[(int)Common.OutputCh.OUT11]; break;
				case Common.OutputDisp1.OUT12: m_bWriteOutData[(int)Common.OutputCh.OUT12] = !m_bWriteOutData[(int)Common.OutputCh.OUT12]; break;
				case Common.OutputDisp1.OUT13: m_bWriteOutData[(int)Common.OutputCh.OUT13] = !m_bWriteOutData[(int)Common.OutputCh.OUT13]; break;
				case Common.OutputDisp1.OUT14: m_bWriteOutData[(int)Common.OutputCh.OUT14] = !m_bWriteOutData[(int)Common.OutputCh.OUT14]; break;
				case Common.OutputDisp1.OUT15: m_bWriteOutData[(int)Common.OutputCh.OUT15] = !m_bWriteOutData[(int)Common.OutputCh.OUT15]; break;
				case Common.OutputDisp1.OUT16: m_bWriteOutData[(int)Common.OutputCh.OUT16] = !m_bWriteOutData[(int)Common.OutputCh.OUT16]; break;
			}
			// The monitor thread sees the flag on its next pass, within about 10 ms, and writes
			// the whole buffer.
			m_bUpdate = true;
		}

		/// <summary>
		/// Output2ダブルクリック時処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void flgdOutput2_DoubleClick(object sender, EventArgs e)
		{
			// Row order is ALM, RDY, HCOMP, IN_P, matching the labels set in Load.
			m_bWriteOutData = (bool[])m_bOutputData.Clone();

			// Same scheme as flgdOutput1: copy the outputs read, flip the one bit for the selected
			// row, and flag a write.
			switch((Common.OutputDisp2)flgdOutput2.Row) {
				case Common.OutputDisp2.ALM: m_bWriteOutData[(int)Common.OutputCh.ALM] = !m_bWriteOutData[(int)Common.OutputCh.ALM]; break;
				case Common.OutputDisp2.RDY: m_bWriteOutData[(int)Common.OutputCh.RDY] = !m_bWriteOutData[(int)Common.OutputCh.RDY]; break;
				case Common.OutputDisp2.IN_P: m_bWriteOutData[(int)Common.OutputCh.IN_P] = !m_bWriteOutData[(int)Common.OutputCh.IN_P]; break;
				case Common.OutputDisp2.HCOMP: m_bWriteOutData[(int)Common.OutputCh.HCOMP] = !m_bWriteOutData[(int)Common.OutputCh.HCOMP]; break;
			}
			m_bUpdate = true;
		}

		/// <summary>
		/// 入出力モニタリング実行
		/// </summary>
		private void MonitorProc()
		{
			// WaitOne with a zero timeout only polls the event. The loop ends on a stop request or
			// on the first pass where GetAllData returns false.
			while( !m_evMonitorStop.WaitOne( 0, false )) {
				if( !GetAllData() ) {
					break;
				}
				// The 10 ms pause sets the polling rate and keeps the thread from spinning on the
				// device.
				Thread.Sleep( 10 );
			}
			// The event is set on both exits, the stop request and the failed read. StopMonitor
			// waits on it and btnAlarmReset_Click checks it.
			m_evMonitorComp.Set();
		}

		/// <summary>
		/// 表示更新
		/// </summary>
		private void DispProc()
		{
			// Each pass redraws once, with no check for changed data. The loop stops only when
			// m_evDispStop is set.
			while( !m_evDispStop.WaitOne( 0, false )) {
				UpdateDisp();
				Thread.Sleep( 10 );
			}
			// StopDisp waits on this signal, and btnAlarmReset_Click checks it to decide whether a
			// new display thread is needed.
			m_evDispComp.Set();
		}

		/// <summary>
		/// モニタ停止
		/// </summary>
		public void StopMonitor()
		{
			// Sets the stop request, then polls the completion event. Application.DoEvents keeps
			// the UI thread handling messages during the wait. If the loop has not finished after
			// 2000 ms, the thread is aborted.
			m_evMonitorStop.Set();
			Stopwatch sw = new Stopwatch();
			sw.Start();
			// If no monitor thread was ever created, the method returns right after setting the
			// stop event.
			if( m_MonitorThread != null ) {
				while( !m_evMonitorComp.WaitOne( 0, false ) ) {
					Application.DoEvents();
					if( 2000.0 < sw.Elapsed.TotalMilliseconds ) {
						m_MonitorThread.Abort();
						break;
					}
				}
			}
		}

		/// <summary>
		/// 表示停止
		/// </summary>
		public void StopDisp()
		{
			// DispProc may be blocked inside Invoke, waiting for the UI thread. DoEvents in this
			// wait lets that marshaled call run, so the loop can reach its stop check and set
			// m_evDispComp; without the pumping, the wait would run into the 2000 ms abort.
			m_evDispStop.Set();
			Stopwatch sw = new Stopwatch();
			sw.Start();
			if( m_DispThread != null ) {
				while( !m_evDispComp.WaitOne( 0, false ) ) {
					Application.DoEvents();
					if( 2000.0 < sw.Elapsed.TotalMilliseconds ) {
						m_DispThread.Abort();
						break;
					}
				}
			}
		}

		/// <summary>
		/// モニタリング処理
		/// </summary>
		/// <returns></returns>
		public bool GetAllData()
		{
			// Returns false at the first failed read or write. Arrays not yet reached on that pass
			// keep their values from the previous pass. While the form is closing it returns true
			// without touching the device.
			bool	bRet = false;

			if( !m_bFrmClose ) {
				// 統合モニタ実行選択時はこっち
				if( m_MonitorTab == Common.MonitorTab.IoCurrent ) {
					// 現在位置取得
					if( !m_pParent.ReadCurrentPosRpt( m_nAxisNum, m_nNowPulse ) ) {
						return bRet;
					}

					// IN 情報リード
					if( !m_pParent.ReadInputDataRpt( m_bInputData ) ) {
						return bRet;
					}
					
					// OUT 情報リード
					if( !m_pParent.ReadOutputDataRpt( m_bOutputData ) ) {
						return bRet;
					}

					// 書き込む必要があれば実行
					if( m_bUpdate ) {
						// m_bUpdate is cleared only after a successful write. A failed write
						// returns false with the flag still set, and the monitor loop ends.
						if( !m_pParent.WriteOutputDataRpt( m_bWriteOutData ) ) {
							return bRet;
						}
						m_bUpdate = false;
					}

				// 変数モニタ実行選択時はこっち
				} else if( m_MonitorTab == Common.MonitorTab.Variable ) {
					// In the variable branch, every entry of the flag, variable and
					// position-variable lists is read in turn, in that order, and the first
					// failure ends the pass.
					for (int i = 0; i < Common.g_arrFlgList.Count; i++) {
						Common.FlgVariableData s = (Common.FlgVariableData)Common.g_arrFlgList[i];
						if( !m_pParent.ReadFlgDataRpt( s ) ) {
							return bRet;
						}
					}

					for (int i = 0; i < Common.g_arrVariList.Count; i++) {
						Common.FlgVariableData s = (Common.FlgVariableData)Common.g_arrVariList[i];
						if( !m_pParent.ReadVariableDataRpt( s ) ) {
							return bRet;
						}
					}

					for( int i = 0; i < Common.g_arrPosVariList.Count; i++ ) {
						Common.FlgVariableData s = (Common.FlgVariableData)Common.g_arrPosVariList[i];
						if( !m_pParent.ReadPosVariableDataRpt( s ) ) {
							return bRet;
						}
					}

				//  プログラム選択時はこっち
				} else if( m_MonitorTab == Common.MonitorTab.Program ) {
					// The program branch reads only the axis positions.
					if( !m_pParent.ReadCurrentPosRpt( m_nAxisNum, m_nNowPulse ) ) {
						return bRet;
					}
				}
			}

			bRet = true;

			return bRet;
		}

		/// <summary>
		/// 表示一覧更新（モニタ用）
		/// </summary>
		public void UpdateDisp()
		{
			// Any exception is swallowed, such as one from Invoke once the window is gone during
			// close, so one failed redraw does not end the display thread.
			try {
				if( m_bFrmClose ) {
					return;
				}
				if( this.InvokeRequired ) {
					// Invoke is synchronous. The display thread blocks here until the UI thread
					// has run UpdateDispDetail, so passes never overlap.
					this.Invoke(new UpdateDispDelegate(UpdateDispDetail));
				} else {
					UpdateDispDetail();
				}
			} catch {
			}
		}

		/// <summary>
		/// 表示一覧更新
		/// </summary>
		public void UpdateDispDetail()
		{
			if( m_bFrmClose ) {
				return;
			}
			string sDisp = "";
			// m_UpdateClear is false while the grids are being rewritten and is set to true again
			// at the end of the method.
			m_UpdateClear = false; // Output更新加工

			// ------------------------------------------------------------
			// INPUTの表示
			if( m_bInputData[(int)Common.InputCh.IN1] ) {
				// Resource 3216 is the ON text. The hex digit code below treats any cell text
				// other than "-" as a 1 bit.
				sDisp = Common.GetResourceStr(3216);
			} else {
				sDisp = "-";
			}
			flgdInput1.SetData(0, 1, sDisp);
			
			if( m_bInputData[(int)Common.InputCh.IN2] ) {
				sDisp = Common.GetResourceStr(3216);
			} else {
				sDisp = "-";
			}
			flgdInput1.SetData(1, 1, sDisp);

			if( m_bInputData[(int)Common.InputCh.IN3] ) {
				sDisp = Common.GetResourceStr(3216);
			} else {
				sDisp = "-";
			}
			flgdInput1.SetData(2, 1, sDisp);

			if( m_bInputData[(int)Common.InputCh.IN4] ) {
				sDisp = Common.GetResourceStr(3216);
			} else {
				sDisp = "-";
			}
			flgdInput1.SetData(3, 1, sDisp);

			if( m_bInputData[(int)Common.InputCh.IN5] ) {
				sDisp = Common.GetResourceStr(3216);
			} else {
				sDisp = "-";
			}
			flgdInput1.SetData(4, 1, sDisp);

			if( m_bInputData[(int)Common.InputCh.IN6] ) {
				sDisp = Common.GetResourceStr(3216);
			} else {
				sDisp = "-";
			}
			flgdInput1.SetData(5, 1, sDisp);

			if( m_bInputData[(int)Common.InputCh.IN7] ) {
				sDisp = Common.GetResourceStr(3216);
			} else {
				sDisp = "-";
			}
			flgdInput1.SetData(6, 1, sDisp);

			if( m_bInputData[(int)Common.InputCh.IN8] ) {
				sDisp = Common.GetResourceStr(3216);
			} else {
				sDisp = "-";
			}
			flgdInput1.SetData(7, 1, sDisp);

			if( m_bInputData[(int)Common.InputCh.IN9] ) {
				sDisp = Common.GetResourceStr(3216);
			} else {
				sDisp = "-";
			}
			flgdInput1.SetData(8, 1, sDisp);

			if( m_bInputData[(int)Common.InputCh.IN10] ) {
				sDisp = Common.GetResourceStr(3216);
			} else {
				sDisp = "-";
			}
			flgdInput1.SetData(9, 1, sDisp);

			if( m_bInputData[(int)Common.InputCh.IN11] ) {
				sDisp = Common.GetResourceStr(3216);
			} else {
				sDisp = "-";
			}
			flgdInput1.SetData(10, 1, sDisp);

			if( m_bInputData[(int)Common.InputCh.IN12] ) {
				sDisp = Common.GetResourceStr(3216);
			} else {
				sDisp = "-";
			}
			flgdInput1.SetData(11, 1, sDisp);

			if( m_bInputData[(int)Common.InputCh.IN13] ) {
				sDisp = Common.GetResourceStr(3216);
			} else {
				sDisp = "-";
			}
			flgdInput1.SetData(12, 1, sDisp);

			if( m_bInputData[(int)Common.InputCh.IN14] ) {
				sDisp = Common.GetResourceStr(3216);
			} else {
				sDisp = "-";
			}
			flgdInput1.SetData(13, 1, sDisp);

			if( m_bInputData[(int)Common.InputCh.IN15] ) {
				sDisp = Common.GetResourceStr(3216);
			} else {
				sDisp = "-";
			}
			flgdInput1.SetData(14, 1, sDisp);

			if( m_bInputData[(int)Common.InputCh.IN16] ) {
				sDisp = Common.GetResourceStr(3216);
			} else {
				sDisp = "-";
			}
			flgdInput1.SetData(15, 1, sDisp);

			// bit0は抜かしてあるため1～16まで表示する。
			string[] bit2 = new string[16];
			// The hex digits are rebuilt from the grid cells just written, not from m_bInputData.
			// The grid text and the digits therefore always agree.
			string[] bcd_n = new string [4];
			string bin = "";
			Color color = System.Drawing.Color.Red;

			for( int i = 0; i < 16; i++ ){
				if( flgdInput1[i,1].ToString() == "-" ){
					bit2[i] = "0";
				}
				else{
					bit2[i] = "1";
				}
			}
			bin = "";
			// Each digit is built from its highest bit down. For example, if IP1 and IP4 are on,
			// bit2[0..3] is 1,0,1,0. Reading from index 3 down gives "0101", which is 5, so
			// lblBCD_1 shows "5".
			for( int i = 3; i >= 0; i-- ){
				bin = bin + bit2[i];
			}
			int num = Convert.ToInt32( bin,2 );
			// Convert.ToString with base 16 gives lowercase letters for 10 to 15. The loop below
			// changes them to uppercase.
			bcd_n[0] = Convert.ToString(num, 16);
			bin = "";
			for( int i = 7; i >= 4; i-- ){
				bin = bin + bit2[i];
			}
			num = Convert.ToInt32( bin,2 );
			bcd_n[1] = Convert.ToString(num, 16);
			bin = "";
			for( int i = 11; i >= 8; i-- ){
				bin = bin + bit2[i];
			}
			num = Convert.ToInt32( bin,2 );
			bcd_n[2] = Convert.ToString(num, 16);
			bin = "";
			for( int i = 15; i >= 12; i-- ){
				bin = bin + bit2[i];
			}
			num = Convert.ToInt32( bin,2 );
			bcd_n[3] = Convert.ToString(num, 16);
			for( int i = 0; i < 4; i++){
				if(bcd_n[i] =="a"){ bcd_n[i] = "A"; }
				else if(bcd_n[i] == "b"){ bcd_n[i] = "B"; }
				else if(bcd_n[i] == "c"){ bcd_n[i] = "C"; }
				else if(bcd_n[i] == "d"){ bcd_n[i] = "D"; }
				else if(bcd_n[i] == "e"){ bcd_n[i] = "E"; }
				else if(bcd_n[i] == "f"){ bcd_n[i] = "F"; }
			}
			lblBCD_1.Text = bcd_n[0];
			lblBCD_2.Text = bcd_n[1];
			lblBCD_3.Text = bcd_n[2];
			lblBCD_4.Text = bcd_n[3];
			// After Text is replaced, this alignment applies to the single-line content, which
			// centres the digit in the box.
			lblBCD_1.SelectionAlignment = HorizontalAlignment.Center;
			lblBCD_2.SelectionAlignment = HorizontalAlignment.Center;
			lblBCD_3.SelectionAlignment = HorizontalAlignment.Center;
			lblBCD_4.SelectionAlignment = HorizontalAlignment.Center;
			// Digits A to F are drawn in red because they are not decimal BCD digits. Digits 0 to
			// 9 go back to black on every pass.
			if(bcd_n[0] =="A" || bcd_n[0] == "B" || bcd_n[0] == "C" || bcd_n[0] == "D" || bcd_n[0] == "E" || bcd_n[0] == "F"){
				lblBCD_1.ForeColor = color;
			}
			else{
				lblBCD_1.ForeColor = System.Drawing.Color.Black;
			}
			if(bcd_n[1] =="A" || bcd_n[1] == "B" || bcd_n[1] == "C" || bcd_n[1] == "D" || bcd_n[1] == "E"|| bcd_n[1] == "F"){
				lblBCD_2.ForeColor = color;
			}
			else{
				lblBCD_2.ForeColor = System.Drawing.Color.Black;
			}
			if(bcd_n[2] =="A" || bcd_n[2] == "B" || bcd_n[2] == "C" || bcd_n[2] == "D" || bcd_n[2] == "E" || bcd_n[2] == "F"){
				lblBCD_3.ForeColor = color;
			}
			else{
				lblBCD_3.ForeColor = System.Drawing.Color.Black;
			}
			if(bcd_n[3] =="A" || bcd_n[3] == "B" || bcd_n[3] == "C" || bcd_n[3] == "D" || bcd_n[3] == "E"|| bcd_n[3] == "F"){
				lblBCD_4.ForeColor = color;
			}
			else{
				lblBCD_4.ForeColor = System.Drawing.Color.Black;
			}

			if( m_bInputData[(int)Common.InputCh.RES] ) {
				sDisp = Common.GetResourceStr(3216);
			} else {
				sDisp = "-";
			}
			flgdInput2.SetData(0, 1, sDisp);

			if( m_bInputData[(int)Common.InputCh.STB] ) {
				sDisp = Common.GetResourceStr(3216);
			} else {
				sDisp = "-";
			}
			flgdInput2.SetData(1, 1, sDisp);

			if( m_bInputData[(int)Common.InputCh.HOME] ) {
				sDisp = Common.GetResourceStr(3216);
			} else {
				sDisp = "-";
			}
			flgdInput2.SetData(2, 1, sDisp);

			if( m_bInputData[(int)Common.InputCh.PAUSE] ) {
				sDisp = Common.GetResourceStr(3216);
			} else {
				sDisp = "-";
			}
			flgdInput2.SetData(3, 1, sDisp);

			if( m_bInputData[(int)Common.InputCh.STOP] ) {
				sDisp = Common.GetResourceStr(3216);
			} else {
				sDisp = "-";
			}
			flgdInput2.SetData(4, 1, sDisp);

			for( int i = 0; i < Common.D_MAX_AXIS_NUM; i++ ) {
				// LS channels are read in descending order from LS1: axis 1 uses LS1, axis 2 the
				// channel just below it, and so on.
				if( m_bInputData[(int)Common.InputCh.LS1 - i] ) {
					sDisp = Common.GetResourceStr(3216);
				} else {
					sDisp = "-";
				}
				flgdLs.SetData(i, 1, sDisp);
			}

			// OUTPUTの表示
			if( m_bOutputData[(int)Common.OutputCh.OUT1] ) {
				sDisp = Common.GetResourceStr(3216);
			} else {
				sDisp = "-";
			}
			flgdOutput1.SetData(0, 1, sDisp);

			if( m_bOutputData[(int)Common.OutputCh.OUT2] ) {
				sDisp = Common.GetResourceStr(3216);
			} else {
				sDisp = "-";
			}
			flgdOutput1.SetData(1, 1, sDisp);

			if( m_bOutputData[(int)Common.OutputCh.OUT3] ) {
				sDisp = Common.GetResourceStr(3216);
			} else {
				sDisp = "-";
			}
			flgdOutput1.SetData(2, 1, sDisp);

			if( m_bOutputData[(int)Common.OutputCh.OUT4] ) {
				sDisp = Common.GetResourceStr(3216);
			} else {
				sDisp = "-";
			}
			flgdOutput1.SetData(3, 1, sDisp);

			if( m_bOutputData[(int)Common.OutputCh.OUT5] ) {
				sDisp = Common.GetResourceStr(3216);
			} else {
				sDisp = "-";
			}
			flgdOutput1.SetData(4, 1, sDisp);

			if( m_bOutputData[(int)Common.OutputCh.OUT6] ) {
				sDisp = Common.GetResourceStr(3216);
			} else {
				sDisp = "-";
			}
			flgdOutput1.SetData(5, 1, sDisp);

			if( m_bOutputData[(int)Common.OutputCh.OUT7] ) {
				sDisp = Common.GetResourceStr(3216);
			} else {
				sDisp = "-";
			}
			flgdOutput1.SetData(6, 1, sDisp);

			if( m_bOutputData[(int)Common.OutputCh.OUT8] ) {
				sDisp = Common.GetResourceStr(3216);
			} else {
				sDisp = "-";
			}
			flgdOutput1.SetData(7, 1, sDisp);

			if( m_bOutputData[(int)Common.OutputCh.OUT9] ) {
				sDisp = Common.GetResourceStr(3216);
			} else {
				sDisp = "-";
			}
			flgdOutput1.SetData(8, 1, sDisp);

			if( m_bOutputData[(int)Common.OutputCh.OUT10] ) {
				sDisp = Common.GetResourceStr(3216);
			} else {
				sDisp = "-";
			}
			flgdOutput1.SetData(9, 1, sDisp);

			if( m_bOutputData[(int)Common.OutputCh.OUT11] ) {
				sDisp = Common.GetResourceStr(3216);
			} else {
				sDisp = "-";
			}
			flgdOutput1.SetData(10, 1, sDisp);

			if( m_bOutputData[(int)Common.OutputCh.OUT12] ) {
				sDisp = Common.GetResourceStr(3216);
			} else {
				sDisp = "-";
			}
			flgdOutput1.SetData(11, 1, sDisp);

			if( m_bOutputData[(int)Common.OutputCh.OUT13] ) {
				sDisp = Common.GetResourceStr(3216);
			} else {
				sDisp = "-";
			}
			flgdOutput1.SetData(12, 1, sDisp);

			if( m_bOutputData[(int)Common.OutputCh.OUT14] ) {
				sDisp = Common.GetResourceStr(3216);
			} else {
				sDisp = "-";
			}
			flgdOutput1.SetData(13, 1, sDisp);

			if( m_bOutputData[(int)Common.OutputCh.OUT15] ) {
				sDisp = Common.GetResourceStr(3216);
			} else {
				sDisp = "-";
			}
			flgdOutput1.SetData(14, 1, sDisp);

			if( m_bOutputData[(int)Common.OutputCh.OUT16] ) {
				sDisp = Common.GetResourceStr(3216);
			} else {
				sDisp = "-";
			}
			flgdOutput1.SetData(15, 1, sDisp);

			// bit0は抜かしてあるため1～16まで表示する。
			string[] bit = new string[16];
			string[] bcdout_n = new string [4];
			string binout = "";
			Color internalcolor = System.Drawing.Color.Red;

			// As on the input side, the output digits come from the grid cells just written. For
			// example, OP2 and OP8 on gives "1010", which is A, shown in red in lblBCDOUT1.
			for( int i = 0; i < 16; i++ ){
				if( flgdOutput1[i,1].ToString() == "-" ){
					bit[i] = "0";
				}
				else{
					bit[i] = "1";
				}
			}
			binout = "";
			for( int i = 3; i >= 0; i-- ){
				binout = binout + bit[i];
			}
			num = Convert.ToInt32( binout,2 );
			bcdout_n[0] = Convert.ToString(num, 16);
			binout = "";
			for( int i = 7; i >= 4; i-- ){
				binout = binout + bit[i];
			}
			num = Convert.ToInt32( binout,2 );
			bcdout_n[1] = Convert.ToString(num, 16);
			binout = "";
			for( int i = 11; i >= 8; i-- ){
				binout = binout + bit[i];
			}
			num = Convert.ToInt32( binout,2 );
			bcdout_n[2] = Convert.ToString(num, 16);
			binout = "";
			for( int i = 15; i >= 12; i-- ){
				binout = binout + bit[i];
			}
			num = Convert.ToInt32( binout,2 );
			bcdout_n[3] = Convert.ToString(num, 16);
			for( int i = 0; i < 4; i++){
				if(bcdout_n[i] =="a"){ bcdout_n[i] = "A"; }
				else if(bcdout_n[i] == "b"){ bcdout_n[i] = "B"; }
				else if(bcdout_n[i] == "c"){ bcdout_n[i] = "C"; }
				else if(bcdout_n[i] == "d"){ bcdout_n[i] = "D"; }
				else if(bcdout_n[i] == "e"){ bcdout_n[i] = "E"  ; }
				else if(bcdout_n[i] == "f"){ bcdout_n[i] = "F"; }
			}
			lblBCDOUT1.Text = bcdout_n[0];
			lblBCDOUT2.Text = bcdout_n[1];
			lblBCDOUT3.Text = bcdout_n[2];
			lblBCDOUT4.Text = bcdout_n[3];
			lblBCDOUT1.SelectionAlignment = HorizontalAlignment.Center;
			lblBCDOUT2.SelectionAlignment = HorizontalAlignment.Center;
			lblBCDOUT3.SelectionAlignment = HorizontalAlignment.Center;
			lblBCDOUT4.SelectionAlignment = HorizontalAlignment.Center;
			if(bcdout_n[0] =="A" || bcdout_n[0] == "B" || bcdout_n[0] == "C" || bcdout_n[0] == "D" || bcdout_n[0] == "E" || bcdout_n[0] == "F"){
				lblBCDOUT1.ForeColor = internalcolor;
			}
			else{
				lblBCDOUT1.ForeColor = System.Drawing.Color.Black;
			}
			if(bcdout_n[1] =="A" || bcdout_n[1] == "B" || bcdout_n[1] == "C" || bcdout_n[1] == "D" || bcdout_n[1] == "E"|| bcdout_n[1] == "F"){
				lblBCDOUT2.ForeColor = internalcolor;
			}
			else{
				lblBCDOUT2.ForeColor = System.Drawing.Color.Black;
			}
			if(bcdout_n[2] =="A" || bcdout_n[2] == "B" || bcdout_n[2] == "C" || bcdout_n[2] == "D" || bcdout_n[2] == "E" || bcdout_n[2] == "F"){
				lblBCDOUT3.ForeColor = internalcolor;
			}
			else{
				lblBCDOUT3.ForeColor = System.Drawing.Color.Black;
			}
			if(bcdout_n[3] =="A" || bcdout_n[3] == "B" || bcdout_n[3] == "C" || bcdout_n[3] == "D" || bcdout_n[3] == "E"|| bcdout_n[3] == "F"){
				lblBCDOUT4.ForeColor = internalcolor;
			}
			else{
				lblBCDOUT4.ForeColor = System.Drawing.Color.Black;
			}



			if( m_bOutputData[(int)Common.OutputCh.ALM] ) {
				sDisp = Common.GetResourceStr(3216);
			} else {
				sDisp = "-";
			}
			flgdOutput2.SetData(0, 1, sDisp);

			if( m_bOutputData[(int)Common.OutputCh.RDY] ) {
				sDisp = Common.GetResourceStr(3216);
			} else {
				sDisp = "-";
			}
			flgdOutput2.SetData(1, 1, sDisp);

			if( m_bOutputData[(int)Common.OutputCh.IN_P] ) {
				sDisp = Common.GetResourceStr(3216);
			} else {
				sDisp = "-";
			}
			// IN_P is written to row 3 and HCOMP to row 2, which matches the label order set in
			// Load, not the order of these blocks.
			flgdOutput2.SetData(3, 1, sDisp);

			if( m_bOutputData[(int)Common.OutputCh.HCOMP] ) {
				sDisp = Common.GetResourceStr(3216);
			} else {
				sDisp = "-";
			}
			flgdOutput2.SetData(2, 1, sDisp);


			// ------------------------------------------------------------
			// 現在位置の表示
			for( int i = 0; i < Common.D_MAX_AXIS_NUM; i++ ) {
				Control[]	ctl;
				long		lPos;
				double		dPos;

				// Each axis label is looked up by name on every pass. Labels past the enabled axis
				// count show "-".
				ctl = Controls.Find("lblCurrentPos" + (i + 1), true );
				if( i < m_nAxisNum ) {
					lPos = (long)m_nNowPulse[i];
					// Readings of 1048000 or more are shown as 0 rather than as a position.
					if( lPos >= 1048000 ) {
						lPos = 0;		// 怪しい値が帰ってくるので。
					}
					// When the millimetre unit is selected, the pulse count is converted with that
					// axis's device data and shown to three decimals, for example 12.5 as
					// "12.500". Otherwise the raw pulse count is shown.
					if( Common.g_SystemInfo.nDispMmUnit == 1 ) {
						dPos = Common.GetPulseToMm( (Common.DeviceData)Common.g_AxisDataList[i], lPos );
						ctl[0].Text = dPos.ToString("f3");
					} else {
						ctl[0].Text = lPos.ToString();
					}
				} else {
					ctl[0].Text  = "-";
				}
			}
			// 表示更新
			if( !Common.g_Comm.IsOpen ) {
				// The marquee and the monitoring label are hidden once the port is closed. Only
				// btnAlarmReset_Click shows them again.
				progressBar.Visible = false;
				lblMonitor.Visible = false;
			}
            m_UpdateClear = true;  //Output更新加工
		}


		/// <summary>
		/// Colours every case-sensitive match of keyword in target. Each search starts one
		/// character after the previous match, so each occurrence is found once. The loop ends when
		/// Find returns -1, and the last match stays selected.
		/// </summary>
		public static void Coloring(RichTextBox target, string keyword, Color color)

		{

			// 1.一致する文字列の開始位置を初期化する
			int	pos = -1;

			// 2.一致しなくなるまで以下を繰り返す
			while (true)
			{

				// 2-1.キーワードが見つかる開始位置を返し、一致する文字列がない場合-1を返す
				pos = target.Find(keyword, pos + 1, RichTextBoxFinds.MatchCase);

				// 一致する文字列がない場合は繰り返し処理を終了する
				if( pos < 0 ) {
					break;
				}

				// 2.3 キーワードの選択
				target.SelectionStart = pos;
				target.SelectionLength = keyword.Length;
				// 2.4 キーワードの色変更
				target.SelectionColor = color;
			}

		}


		/// <summary>
		/// 入力/出力情報の取得
		/// </summary>
		/// <param name="p_arrList"></param>
		/// <param name="p_nPrgNo"></param>
		/// <param name="p_nItemNo"></param>
		/// <returns></returns>
		public bool AddItem( ArrayList p_arrList, int p_nPrgNo, int p_nItemNo)
		{
			// Appends a new FlgVariableData only when no entry already has the same program and
			// item number. It returns false for a duplicate and leaves the list unchanged.
			bool	bRet = true;

			foreach(Common.FlgVariableData s in p_arrList) {
				if( s.nPrgNo == p_nPrgNo && s.nItemNo == p_nItemNo) {
					bRet = false;
					break;
				}
			}
			if(bRet) {
				p_arrList.Add(new Common.FlgVariableData( p_nPrgNo, p_nItemNo));
			}
			return bRet;
		}
	
		/// <summary>
		/// TabControl選択インデックスが移動した後に発生
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
		{
		}
		
		/// <summary>
		/// フラグソート時に発生
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void flgdFlg_AfterSort(object sender, SortColEventArgs e)
		{
		}

		/// <summary>
		/// 変数ソート時に発生
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void flgdVariable_AfterSort(object sender, SortColEventArgs e)
		{
		}

		/// <summary>
		/// 座標変数ソート時に発生
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void flgdPosVariable_AfterSort(object sender, SortColEventArgs e)
		{
		}

		/// <summary>
		/// フラグ → データ更新
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void rdoFlgGlobal_CheckedChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// フラグ→追加ボタンのクリック時に発生
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnFlgAdd_Click(object sender, EventArgs e)
		{
		}
		
		/// <summary>
		/// フラグ→削除ボタンのクリック時に発生
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnFlgDelete_Click(object sender, EventArgs e)
		{
		}
		
		/// <summary>
		/// 変数 → データ更新
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void rdoVariGlobal_CheckedChanged(object sender, EventArgs e)
		{
		}
		
		/// <summary>
		/// 変数→追加ボタンのクリック時に発生
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnVariAdd_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// 変数→削除ボタンのクリック時に発生
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnVariDelete_Click(object sender, EventArgs e)
		{
		}
		
		/// <summary>
		/// 座標変数→追加ボタンのクリック時に発生
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnPosAdd_Click(object sender, EventArgs e)
		{
		}
		
		/// <summary>
		/// 座標変数→削除ボタンのクリック時に発生
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnPosDelete_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// ToBCD関数：10進数から16進数のByte配列へ変換
		/// </summary>
		/// <param name="num">10進数</param>
		/// <param name="byteCount">バイト数</param>
		/// <returns>bcdbyte[]</returns>
		private static byte[] ToBCD<T>(T num, int byteCount) where T : struct, IConvertible
		{ 
			// The value becomes packed BCD, most significant byte first, with two decimal digits
			// per byte. For example, 1234 with byteCount 2 gives 0x34 and then 0x12, so the result
			// is {0x12, 0x34}. Digits beyond byteCount*2 are dropped: 12345 in 2 bytes gives
			// {0x23, 0x45}. For a negative input, % yields negative digits and Convert.ToByte
			// throws OverflowException.
			long TempValue = Convert.ToInt64(num);
			byte[] bcdbyte = new byte[byteCount];     
        
			for (int i = 1; i <= byteCount; i++)
			{
				// BCD2 holds the lowest two decimal digits. BCD1 is the ones digit and BCD3 the
				// tens digit. The tens digit goes into the high nibble by multiplying by 16.
				long BCD2 = TempValue % 100;
				long BCD1 = BCD2 % 10;
				long BCD3 = (BCD2 - BCD1) / 10;
				bcdbyte[byteCount - i] = Convert.ToByte(BCD3 * 16 + BCD1);
				TempValue = (TempValue - BCD2) / 100;
			}
			return bcdbyte;
		}

		private void lblBCD2_OUT_Enter(object sender, EventArgs e)
		{
		}

		private void lblBCD2_OUT_KeyDown(object sender, KeyEventArgs e)
		{
			// Typed text in this box is set to black.
			lblBCD2_OUT.SelectionColor = System.Drawing.Color.Black; 
		}

		private void lblBCD2_OUT_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
		}
		
		/// <summary>
		/// ワード入力開始時、表示更新とモニタを停止して現在の値を保存する処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lblBCDOUT1_Enter(object sender, EventArgs e)
		{
			// The display is stopped first so that its 10 ms refresh cannot overwrite the digit
			// being typed. The monitor is stopped and waited for too, so that Leave starts the
			// only monitor thread that talks to the controller.
			StopDisp();
			StopMonitor();
			// The saved text is put back on Leave when focus leaves without Return, and is used as
			// the value when the typed text is not an accepted digit.
			m_sWordSave = lblBCDOUT1.Text;	// 保存
		}

		private void lblBCDOUT2_Enter(object sender, EventArgs e)
		{
			// Same as lblBCDOUT1_Enter: stop redraws and polling, then keep the digit shown before
			// editing.
			StopDisp();
			StopMonitor();
			m_sWordSave = lblBCDOUT2.Text;	// 保存
		}

		private void lblBCDOUT3_Enter(object sender, EventArgs e)
		{
			// Same stop-and-save sequence for the third output digit, OUT9 to OUT12.
			StopDisp();
			StopMonitor();
			m_sWordSave = lblBCDOUT3.Text;	// 保存
		}

		private void lblBCDOUT4_Enter(object sender, EventArgs e)
		{
			// Same stop-and-save sequence for the highest output digit, OUT13 to OUT16.
			StopDisp();
			StopMonitor();
			m_sWordSave = lblBCDOUT4.Text;	// 保存
		}

		/// <summary>
		/// ワードに任意の値が入った場合OnOffを変更する処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lblBCDOUT1_Leave(object sender, EventArgs e)
		{
			// m_btnLeave is true only when Return was pressed in a box's PreviewKeyDown. Any other
			// way of leaving takes the else branch, which restores the saved digit and writes
			// nothing.
			if( m_btnLeave )
			{
				// Spaces are removed before checking. A value outside the accepted list falls back
				// to the saved text.
				string st_BCDOUT1 = lblBCDOUT1.Text.Replace(" ", "");
					// 各桁を数値でない場合、保存した値を表示
					if( st_BCDOUT1 != "0" && st_BCDOUT1 != "1" && st_BCDOUT1 != "2" && st_BCDOUT1 != "3" && st_BCDOUT1 != "4" && st_BCDOUT1 != "5" && st_BCDOUT1 != "6" &&
						st_BCDOUT1 != "7" && st_BCDOUT1 != "8" && st_BCDOUT1 != "9" && st_BCDOUT1 != "10" && 
						st_BCDOUT1 != "A" && st_BCDOUT1 != "B" && st_BCDOUT1 != "C" && st_BCDOUT1 != "D" && st_BCDOUT1 != "E" && st_BCDOUT1 != "F" && 
						st_BCDOUT1 != "a" && st_BCDOUT1 != "b" && st_BCDOUT1 != "c" && st_BCDOUT1 != "d" && st_BCDOUT1 != "e" && st_BCDOUT1 != "f"){
						st_BCDOUT1 = m_sWordSave.Replace(" ", ""); }     // 保存
					string[] str = new string[16];
					bool[] outdata = {false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false};
					// The write buffer starts from the outputs last read, so only OUT1 to OUT4
					// change.
					m_bWriteOutData = (bool[])m_bOutputData.Clone();
					// The hex digit becomes a four-character binary string. For example, "6" gives
					// 6, then "110", padded to "0110". str[0] takes the last character, so
					// str[0..3] run from the lowest bit to the highest: 0,1,1,0.
					string outsprit = Convert.ToString(Convert.ToInt32( st_BCDOUT1, 16 ), 2).PadLeft(4, '0');

					// BCD入力値を2進数(1bit)に変換して左の桁(データラッチから見た右の桁)から値を入れる
					str[0] = outsprit.ToString().Substring(3, 1);
					str[1] = outsprit.ToString().Substring(2, 1);
					str[2] = outsprit.ToString().Substring(1, 1);
					str[3] = outsprit.ToString().Substring(0, 1);

					// データラッチ対応したOutputのBitから書き換える
					int num = 0;
					// outdata[15..12] receive str[0..3], so OUT1 gets the lowest bit. For "6" this
					// gives OUT1 off, OUT2 on, OUT3 on, OUT4 off.
					for (int i = 15; i > 11; i--)
					{
						if (str[num] == "1"){ outdata[i] = true; }
						else { outdata[i] = false; }
						num++;
					}

					// 書き込む配列に保存
					m_bWriteOutData[(int)Common.OutputCh.OUT1] = outdata[15];
					m_bWriteOutData[(int)Common.OutputCh.OUT2] = outdata[14];
					m_bWriteOutData[(int)Common.OutputCh.OUT3] = outdata[13];
					m_bWriteOutData[(int)Common.OutputCh.OUT4] = outdata[12];

					string sDisp;
					// フレックスグリッドに入力された2進数(1bit)を表示
					if( m_bWriteOutData[(int)Common.OutputCh.OUT1] ) {
						sDisp = Common.GetResourceStr(3216);
					} else {
						sDisp = "-";
					}
					// The grid rows are updated here as well, so the new bits show before the
					// display thread restarts and redraws from the device.
					flgdOutput1.SetData(0, 1, sDisp);

					if( m_bWriteOutData[(int)Common.OutputCh.OUT2] ) {
						sDisp = Common.GetResourceStr(3216);
					} else {
						sDisp = "-";
					}
					flgdOutput1.SetData(1, 1, sDisp);

					if( m_bWriteOutData[(int)Common.OutputCh.OUT3] ) {
						sDisp = Common.GetResourceStr(3216);
					} else {
						sDisp = "-";
					}
					flgdOutput1.SetData(2, 1, sDisp);

					if( m_bWriteOutData[(int)Common.OutputCh.OUT4] ) {
						sDisp = Common.GetResourceStr(3216);
					} else {
						sDisp = "-";
					}
					flgdOutput1.SetData(3, 1, sDisp);
					// The flag is cleared so that the next time focus leaves without Return, the
					// saved digit is restored instead.
					m_btnLeave = false;
					// m_bUpdate is set only here, on the Enter path. The monitor thread then
					// writes m_bWriteOutData on its next pass.
					m_bUpdate = true;		    // 画面更新実行
			}
			else
			{
				// Without Return, the digit shown before editing is put back and no write is
				// flagged.
				lblBCDOUT1.Text = m_sWordSave;
			}

			m_sWordSave = "";			// m_sWordSave(保存した値)リセット
			// The stop and completion events must be reset before the new threads start.
			// Otherwise the loops would see a stop event still set and exit at once, and the next
			// StopMonitor or StopDisp would not wait for them.
			m_evMonitorStop.Reset();
			m_evMonitorComp.Reset();
			m_evDispStop.Reset();
			m_evDispComp.Reset();
			// 画面更新
			m_MonitorThread = new Thread(new ThreadStart(MonitorProc));
			// Enter stopped both loops, so a fresh pair is started on every Leave, whichever
			// branch ran.
			m_MonitorThread.Start();
			m_DispThread = new Thread(new ThreadStart(DispProc));
			m_DispThread.Start();
		}
		private void lblBCDOUT2_Leave(object sender, EventArgs e)
		{
			if( m_btnLeave )
			{
					// Unlike the other three boxes, this text is checked as typed, without
					// removing spaces.
					string st_BCDOUT2 = lblBCDOUT2.Text;
					// 各桁を数値でない場合、保存した値を表示
					if( st_BCDOUT2 != "0" && st_BCDOUT2 != "1" && st_BCDOUT2 != "2" && st_BCDOUT2 != "3" && st_BCDOUT2 != "4" && st_BCDOUT2 != "5" && st_BCDOUT2 != "6" &&
						st_BCDOUT2 != "7" && st_BCDOUT2 != "8" && st_BCDOUT2 != "9" && st_BCDOUT2 != "10" && 
						st_BCDOUT2 != "A" && st_BCDOUT2 != "B" && st_BCDOUT2 != "C" && st_BCDOUT2 != "D" && st_BCDOUT2 != "E" && st_BCDOUT2 != "F" && 
						st_BCDOUT2 != "a" && st_BCDOUT2 != "b" && st_BCDOUT2 != "c" && st_BCDOUT2 != "d" && st_BCDOUT2 != "e" && st_BCDOUT2 != "f"){
						st_BCDOUT2 = m_sWordSave.Replace(" ", ""); }			// 保存
					string[] str = new string[16];
					bool[] outdata = {false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false};
					m_bWriteOutData = (bool[])m_bOutputData.Clone();
					// Same conversion as lblBCDOUT1_Leave, but the bits are stored in str[4..7],
					// again from the lowest bit to the highest.
					string outsprit = Convert.ToString(Convert.ToInt32( st_BCDOUT2, 16 ), 2).PadLeft(4, '0');

					// BCD入力値を2進数(1bit)に変換して左の桁(データラッチから見た右の桁)から値を入れる
					str[4] = outsprit.ToString().Substring(3, 1);
					str[5] = outsprit.ToString().Substring(2, 1);
					str[6] = outsprit.ToString().Substring(1, 1);
					str[7] = outsprit.ToString().Substring(0, 1);

					// データラッチ対応したOutputのBitから書き換える
					int num = 3;
					// num starts at 3, so the first pass reads str[3], which was never set here,
					// and writes false to outdata[12]. outdata[11..8] then receive str[4..7], so
					// OUT5 gets the lowest bit of the digit.
					for (int i = 12; i > 7; i--)
					{
						if (str[num] == "1"){ outdata[i] = true; }
						else { outdata[i] = false; }
						num++;
					}

					// 書き込む配列に保存
					m_bWriteOutData[(int)Common.OutputCh.OUT5] = outdata[11];
					// The four writes take outdata[11] down to outdata[8], which hold the digit's
					// lowest to highest bit.
					m_bWriteOutData[(int)Common.OutputCh.OUT6] = outdata[10];
					m_bWriteOutData[(int)Common.OutputCh.OUT7] = outdata[9];
					m_bWriteOutData[(int)Common.OutputCh.OUT8] = outdata[8];

					// フレックスグリッドに入力された2進数(1bit)を表示
					string sDisp;
					if( m_bWriteOutData[(int)Common.OutputCh.OUT5] ) {
						sDisp = Common.GetResourceStr(3216);
					} else {
						sDisp = "-";
					}
					flgdOutput1.SetData(4, 1, sDisp);

					if( m_bWriteOutData[(int)Common.OutputCh.OUT6] ) {
						sDisp = Common.GetResourceStr(3216);
					} else {
						sDisp = "-";
					}
					flgdOutput1.SetData(5, 1, sDisp);

					if( m_bWriteOutData[(int)Common.OutputCh.OUT7] ) {
						sDisp = Common.GetResourceStr(3216);
					} else {
						sDisp = "-";
					}
					flgdOutput1.SetData(6, 1, sDisp);

					if( m_bWriteOutData[(int)Common.OutputCh.OUT8] ) {
						sDisp = Common.GetResourceStr(3216);
					} else {
						sDisp = "-";
					}
					flgdOutput1.SetData(7, 1, sDisp);
					m_btnLeave = false;
					m_bUpdate = true;
			}
			else
			{
				lblBCDOUT2.Text = m_sWordSave;
			}

			m_sWordSave = "";
			m_evMonitorStop.Reset();
			m_evMonitorComp.Reset();
			m_evDispStop.Reset();
			m_evDispComp.Reset();
			// 画面更新
			m_MonitorThread = new Thread(new ThreadStart(MonitorProc));
			m_MonitorThread.Start();
			m_DispThread = new Thread(new ThreadStart(DispProc));
			m_DispThread.Start();
		}

		private void lblBCDOUT1_KeyDown(object sender, KeyEventArgs e)
		{	
		}
		
		private void lblBCDOUT3_Leave(object sender, EventArgs e)
		{
			if( m_btnLeave )
			{
					// Third digit. Spaces are removed, then the same validation and fallback to
					// the saved text apply.
					string st_BCDOUT3 = lblBCDOUT3.Text.Replace(" ", "");
					// 各桁を数値でない場合、保存した値を表示
					if( st_BCDOUT3 != "0" && st_BCDOUT3 != "1" && st_BCDOUT3 != "2" && st_BCDOUT3 != "3" && st_BCDOUT3 != "4" && st_BCDOUT3 != "5" && st_BCDOUT3 != "6" &&
						st_BCDOUT3 != "7" && st_BCDOUT3 != "8" && st_BCDOUT3 != "9" && st_BCDOUT3 != "10" && 
						st_BCDOUT3 != "A" && st_BCDOUT3 != "B" && st_BCDOUT3 != "C" && st_BCDOUT3 != "D" && st_BCDOUT3 != "E" && st_BCDOUT3 != "F" && 
						st_BCDOUT3 != "a" && st_BCDOUT3 != "b" && st_BCDOUT3 != "c" && st_BCDOUT3 != "d" && st_BCDOUT3 != "e" && st_BCDOUT3 != "f"){
						st_BCDOUT3 = m_sWordSave.Replace(" ", ""); }     // 保存
					string[] str = new string[16];
					bool[] outdata = {false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false};
					m_bWriteOutData = (bool[])m_bOutputData.Clone();
					// The binary digits go into str[8..11], from the lowest bit to the highest.
					string outsprit = Convert.ToString(Convert.ToInt32( st_BCDOUT3, 16 ), 2).PadLeft(4, '0');

					// BCD入力値を2進数(1bit)に変換して左の桁(データラッチから見た右の桁)から値を入れる
					str[8] = outsprit.ToString().Substring(3, 1);
					str[9] = outsprit.ToString().Substring(2, 1);
					str[10] = outsprit.ToString().Substring(1, 1);
					str[11] = outsprit.ToString().Substring(0, 1);

					// データラッチ対応したOutputのBitから書き換える
					int num = 7;
					// num starts at 7, so outdata[8] receives false from the unset str[7].
					// outdata[7..4] receive str[8..11], so OUT9 gets the lowest bit.
					for( int i = 8; i > 3; i-- ) {
						if (str[num] == "1"){ outdata[i] = true; }
						else { outdata[i] = false; }
						num++;
					}

					// 書き込む配列に保存
					m_bWriteOutData[(int)Common.OutputCh.OUT9] = outdata[7];
					m_bWriteOutData[(int)Common.OutputCh.OUT10] = outdata[6];
					m_bWriteOutData[(int)Common.OutputCh.OUT11] = outdata[5];
					m_bWriteOutData[(int)Common.OutputCh.OUT12] = outdata[4];

					// フレックスグリッドに入力された2進数(1bit)を表示
					string sDisp;
					if( m_bWriteOutData[(int)Common.OutputCh.OUT9] ) {
						sDisp = Common.GetResourceStr(3216);
					} else {
						sDisp = "-";
					}
					flgdOutput1.SetData(8, 1, sDisp);

					if( m_bWriteOutData[(int)Common.OutputCh.OUT10] ) {
						sDisp = Common.GetResourceStr(3216);
					} else {
						sDisp = "-";
					}
					flgdOutput1.SetData(9, 1, sDisp);

					if( m_bWriteOutData[(int)Common.OutputCh.OUT11] ) {
						sDisp = Common.GetResourceStr(3216);
					} else {
						sDisp = "-";
					}
					flgdOutput1.SetData(10, 1, sDisp);

					if( m_bWriteOutData[(int)Common.OutputCh.OUT12] ) {
						sDisp = Common.GetResourceStr(3216);
					} else {
						sDisp = "-";
					}
					flgdOutput1.SetData(11, 1, sDisp);
					m_btnLeave = false;
					// データ更新
					m_bUpdate = true;
			}
			else
			{
				lblBCDOUT3.Text = m_sWordSave;
			}

			m_sWordSave = "";
			m_evMonitorStop.Reset();
			m_evMonitorComp.Reset();
			m_evDispStop.Reset();
			m_evDispComp.Reset();
			// 画面更新
			m_MonitorThread = new Thread(new ThreadStart(MonitorProc));
			m_MonitorThread.Start();
			m_DispThread = new Thread(new ThreadStart(DispProc));
			m_DispThread.Start();
		}

		private void lblBCDOUT4_Leave(object sender, EventArgs e)
		{
			if( m_btnLeave )
			{
					// Highest digit. Spaces are removed, then the same validation and fallback to
					// the saved text apply.
					string st_BCDOUT4 = lblBCDOUT4.Text.Replace(" ", "");
					// 各桁を数値でない場合、保存した値を表示
					if( st_BCDOUT4 != "0" && st_BCDOUT4 != "1" && st_BCDOUT4 != "2" && st_BCDOUT4 != "3" && st_BCDOUT4 != "4" && st_BCDOUT4 != "5" && st_BCDOUT4 != "6" &&
						st_BCDOUT4 != "7" && st_BCDOUT4 != "8" && st_BCDOUT4 != "9" && st_BCDOUT4 != "10" && 
						st_BCDOUT4 != "A" && st_BCDOUT4 != "B" && st_BCDOUT4 != "C" && st_BCDOUT4 != "D" && st_BCDOUT4 != "E" && st_BCDOUT4 != "F" && 
						st_BCDOUT4 != "a" && st_BCDOUT4 != "b" && st_BCDOUT4 != "c" && st_BCDOUT4 != "d" && st_BCDOUT4 != "e" && st_BCDOUT4 != "f"){
						st_BCDOUT4 = m_sWordSave.Replace(" ", ""); }     // 保存
					string[] str = new string[16];
					bool[] outdata = {false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false};
					m_bWriteOutData = (bool[])m_bOutputData.Clone();
					string outsprit = Convert.ToString(Convert.ToInt32( st_BCDOUT4, 16 ), 2).PadLeft(4, '0');

					// BCD入力値を2進数(1bit)に変換して左の桁(データラッチから見た右の桁)から値を入れる
					str[12] = outsprit.ToString().Substring(3, 1);
					str[13] = outsprit.ToString().Substring(2, 1);
					str[14] = outsprit.ToString().Substring(1, 1);
					str[15] = outsprit.ToString().Substring(0, 1);

					// データラッチ対応したOutputのBitから書き換える
					int num = 11;
					// num starts at 11, so outdata[4] receives false from the unset str[11].
					// outdata[3..0] receive str[12..15], so OUT13 gets the lowest bit and OUT16
					// the highest.
					for (int i = 4; i >= 0; i--)
					{
						if (str[num] == "1"){ outdata[i] = true; }
						else { outdata[i] = false; }
						num++;
					}

					// 書き込む配列に保存
					m_bWriteOutData[(int)Common.OutputCh.OUT13] = outdata[3];
					m_bWriteOutData[(int)Common.OutputCh.OUT14] = outdata[2];
					m_bWriteOutData[(int)Common.OutputCh.OUT15] = outdata[1];
					m_bWriteOutData[(int)Common.OutputCh.OUT16] = outdata[0];

					// フレックスグリッドに入力された2進数(1bit)を表示
					string sDisp;
					if( m_bWriteOutData[(int)Common.OutputCh.OUT13] ) {
						sDisp = Common.GetResourceStr(3216);
					} else {
						sDisp = "-";
					}
					flgdOutput1.SetData(12, 1, sDisp);

					if( m_bWriteOutData[(int)Common.OutputCh.OUT14] ) {
						sDisp = Common.GetResourceStr(3216);
					} else {
						sDisp = "-";
					}
					flgdOutput1.SetData(13, 1, sDisp);

					if( m_bWriteOutData[(int)Common.OutputCh.OUT15] ) {
						sDisp = Common.GetResourceStr(3216);
					} else {
						sDisp = "-";
					}
					flgdOutput1.SetData(14, 1, sDisp);

					if( m_bWriteOutData[(int)Common.OutputCh.OUT16] ) {
						sDisp = Common.GetResourceStr(3216);
					} else {
						sDisp = "-";
					}
					flgdOutput1.SetData(15, 1, sDisp);
					m_btnLeave = false;
					// データ更新
					m_bUpdate = true;
			}
			else
			{
				lblBCDOUT4.Text = m_sWordSave;
			}

			m_sWordSave = "";
			m_evMonitorStop.Reset();
			m_evMonitorComp.Reset();
			m_evDispStop.Reset();
			m_evDispComp.Reset();
			// 画面更新
			m_MonitorThread = new Thread(new ThreadStart(MonitorProc));
			m_MonitorThread.Start();
			m_DispThread = new Thread(new ThreadStart(DispProc));
			m_DispThread.Start();
		}

		private void lblBCDOUT1_KeyPress(object sender, KeyPressEventArgs e)
		{
		}

		/// <summary>
		/// Enterキーが押された場合、タブを飛ばしてフォーカスを移動する処理
		/// リッチテキストボックスのPreviewKeyDown=lblBCDOUT1_PreviewKeyDown
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lblBCDOUT1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			// Return sets m_btnLeave before the queued TAB moves focus away, so the Leave handler
			// that follows applies the typed digit.
			if(e.KeyCode == Keys.Return)
			{
				m_btnLeave = true;
				// SendKeys queues the TAB rather than running it here, so this handler returns
				// before focus moves and Leave fires.
				SendKeys.Send("{TAB}");
			}
		}

		/// <summary>
		/// フォームクリック時処理
		/// </summary>
		private void FrmPrgExec_Click(object sender, EventArgs e)
		{
			// Moves focus off a focused BCD box, so its Leave runs. Unless Return was pressed
			// first, that Leave restores the saved digit. lblBCDOUT1 is the only BCD box with
			// TabStop left on, so a TAB can also move focus into it and run its Enter handler.
			SendKeys.Send("{TAB}");     // タブを飛ばしてフォーカスを移動するため、任意で移動する
		}
		
		private void lblBCDOUT2_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			if(e.KeyCode == Keys.Return)
			{
				// Same Return handling as lblBCDOUT1: set the flag, then move focus so
				// lblBCDOUT2_Leave writes OUT5 to OUT8.
				m_btnLeave = true;
				SendKeys.Send("{TAB}");
			}
		}

		private void lblBCDOUT3_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			if(e.KeyCode == Keys.Return)
			{
				// Return here leads to lblBCDOUT3_Leave applying the digit to OUT9 to OUT12.
				m_btnLeave = true;
				SendKeys.Send("{TAB}");
			}
		}

		private void lblBCDOUT4_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			if(e.KeyCode == Keys.Return)
			{
				// Return here leads to lblBCDOUT4_Leave applying the digit to OUT13 to OUT16.
				m_btnLeave = true;
				SendKeys.Send("{TAB}");
			}
		}

		private void lineShape5_Click(object sender, EventArgs e)
		{

		}

		private void lineShape6_Click(object sender, EventArgs e)
		{

		}

		private void lineShape7_Click(object sender, EventArgs e)
		{

		}
	}
}
