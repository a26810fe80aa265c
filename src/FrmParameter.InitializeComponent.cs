using System;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.VisualBasic;

namespace XA_PB4
{
	public partial class FrmParameter : System.Windows.Forms.Form
	{

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmParameter));
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.rdoFile = new System.Windows.Forms.RadioButton();
			this.rdoController = new System.Windows.Forms.RadioButton();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.btnPrint = new System.Windows.Forms.Button();
			this.btnCollation = new System.Windows.Forms.Button();
			this.btnWriteSave = new System.Windows.Forms.Button();
			this.btnReadOpen = new System.Windows.Forms.Button();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.btnInit = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.printDocument = new System.Drawing.Printing.PrintDocument();
			this.printDialog = new System.Windows.Forms.PrintDialog();
			this.tabPage5 = new System.Windows.Forms.TabPage();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.label65 = new System.Windows.Forms.Label();
			this.label43 = new System.Windows.Forms.Label();
			this.label35 = new System.Windows.Forms.Label();
			this.label64 = new System.Windows.Forms.Label();
			this.txtInpWID4 = new System.Windows.Forms.TextBox();
			this.txtInpWID3 = new System.Windows.Forms.TextBox();
			this.txtInpWID2 = new System.Windows.Forms.TextBox();
			this.txtInpWID1 = new System.Windows.Forms.TextBox();
			this.label40 = new System.Windows.Forms.Label();
			this.txtHomeOut = new System.Windows.Forms.TextBox();
			this.label59 = new System.Windows.Forms.Label();
			this.pnlNoHome = new System.Windows.Forms.Panel();
			this.rdoNoHome_OK = new System.Windows.Forms.RadioButton();
			this.rdoNoHome_NO = new System.Windows.Forms.RadioButton();
			this.pnlZenjiku = new System.Windows.Forms.Panel();
			this.rdoZenjiku_On = new System.Windows.Forms.RadioButton();
			this.rdoZenjiku_Off = new System.Windows.Forms.RadioButton();
			this.label63 = new System.Windows.Forms.Label();
			this.label62 = new System.Windows.Forms.Label();
			this.pnlAutoHome = new System.Windows.Forms.Panel();
			this.rdoAutoHomeOff = new System.Windows.Forms.RadioButton();
			this.rdoAutoHomeOn = new System.Windows.Forms.RadioButton();
			this.pnlOutmode = new System.Windows.Forms.Panel();
			this.rdoOutMode1 = new System.Windows.Forms.RadioButton();
			this.rdoOutMode2 = new System.Windows.Forms.RadioButton();
			this.pnlPputWrite = new System.Windows.Forms.Panel();
			this.rdoPputWriteOff = new System.Windows.Forms.RadioButton();
			this.rdoPputWriteOn = new System.Windows.Forms.RadioButton();
			this.pnlAlmClear = new System.Windows.Forms.Panel();
			this.rdoAlarmClearOn = new System.Windows.Forms.RadioButton();
			this.rdoAlarmClearOff = new System.Windows.Forms.RadioButton();
			this.txtAutoPrg = new System.Windows.Forms.TextBox();
			this.pnlEmgLogic = new System.Windows.Forms.Panel();
			this.rdoEmgLogic_B = new System.Windows.Forms.RadioButton();
			this.rdoEmgLogic_A = new System.Windows.Forms.RadioButton();
			this.cmbSoftLimit4 = new System.Windows.Forms.ComboBox();
			this.cmbSoftLimit3 = new System.Windows.Forms.ComboBox();
			this.cmbSoftLimit2 = new System.Windows.Forms.ComboBox();
			this.cmbSoftLimit1 = new System.Windows.Forms.ComboBox();
			this.cmbAxis = new System.Windows.Forms.ComboBox();
			this.chkSpecialParam = new System.Windows.Forms.CheckBox();
			this.txtLsTimer4 = new System.Windows.Forms.TextBox();
			this.txtLsTimer3 = new System.Windows.Forms.TextBox();
			this.txtLsTimer2 = new System.Windows.Forms.TextBox();
			this.txtPgTimer4 = new System.Windows.Forms.TextBox();
			this.txtPgTimer3 = new System.Windows.Forms.TextBox();
			this.txtPgTimer2 = new System.Windows.Forms.TextBox();
			this.txtPgTimer1 = new System.Windows.Forms.TextBox();
			this.txtLsTimer1 = new System.Windows.Forms.TextBox();
			this.label46 = new System.Windows.Forms.Label();
			this.label47 = new System.Windows.Forms.Label();
			this.label61 = new System.Windows.Forms.Label();
			this.label48 = new System.Windows.Forms.Label();
			this.label60 = new System.Windows.Forms.Label();
			this.label49 = new System.Windows.Forms.Label();
			this.label58 = new System.Windows.Forms.Label();
			this.label55 = new System.Windows.Forms.Label();
			this.label52 = new System.Windows.Forms.Label();
			this.label57 = new System.Windows.Forms.Label();
			this.label50 = new System.Windows.Forms.Label();
			this.label56 = new System.Windows.Forms.Label();
			this.label51 = new System.Windows.Forms.Label();
			this.label53 = new System.Windows.Forms.Label();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.cmbFunction4 = new System.Windows.Forms.ComboBox();
			this.cmbFunction3 = new System.Windows.Forms.ComboBox();
			this.cmbFunction2 = new System.Windows.Forms.ComboBox();
			this.cmbFunction1 = new System.Windows.Forms.ComboBox();
			this.txtAlarm4 = new System.Windows.Forms.TextBox();
			this.txtAlarm3 = new System.Windows.Forms.TextBox();
			this.txtAlarm2 = new System.Windows.Forms.TextBox();
			this.txtAlarm1 = new System.Windows.Forms.TextBox();
			this.label31 = new System.Windows.Forms.Label();
			this.label32 = new System.Windows.Forms.Label();
			this.label33 = new System.Windows.Forms.Label();
			this.label34 = new System.Windows.Forms.Label();
			this.label42 = new System.Windows.Forms.Label();
			this.label44 = new System.Windows.Forms.Label();
			this.label45 = new System.Windows.Forms.Label();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.chkWideSlider4 = new System.Windows.Forms.CheckBox();
			this.chkWideSlider3 = new System.Windows.Forms.CheckBox();
			this.chkWideSlider2 = new System.Windows.Forms.CheckBox();
			this.chkWideSlider1 = new System.Windows.Forms.CheckBox();
			this.cmbActStroke4 = new System.Windows.Forms.ComboBox();
			this.cmbActStroke3 = new System.Windows.Forms.ComboBox();
			this.cmbActStroke2 = new System.Windows.Forms.ComboBox();
			this.cmbActStroke1 = new System.Windows.Forms.ComboBox();
			this.cmbActSpeed4 = new System.Windows.Forms.ComboBox();
			this.cmbActSpeed3 = new System.Windows.Forms.ComboBox();
			this.cmbActSpeed2 = new System.Windows.Forms.ComboBox();
			this.cmbActSpeed1 = new System.Windows.Forms.ComboBox();
			this.cmbActSize4 = new System.Windows.Forms.ComboBox();
			this.cmbActSize3 = new System.Windows.Forms.ComboBox();
			this.cmbActSize2 = new System.Windows.Forms.ComboBox();
			this.cmbType4 = new System.Windows.Forms.ComboBox();
			this.cmbType3 = new System.Windows.Forms.ComboBox();
			this.cmbType2 = new System.Windows.Forms.ComboBox();
			this.cmbType1 = new System.Windows.Forms.ComboBox();
			this.cmbAutoDrive4 = new System.Windows.Forms.ComboBox();
			this.cmbAutoDrive3 = new System.Windows.Forms.ComboBox();
			this.cmbAutoDrive2 = new System.Windows.Forms.ComboBox();
			this.cmbAutoDrive1 = new System.Windows.Forms.ComboBox();
			this.cmbActSize1 = new System.Windows.Forms.ComboBox();
			this.lblKomejirusi_10 = new System.Windows.Forms.Label();
			this.lblActuator = new System.Windows.Forms.Label();
			this.txtJogVel4 = new System.Windows.Forms.TextBox();
			this.txtJogVel3 = new System.Windows.Forms.TextBox();
			this.txtJogVel2 = new System.Windows.Forms.TextBox();
			this.txtJogVel1 = new System.Windows.Forms.TextBox();
			this.txtPulse4 = new System.Windows.Forms.TextBox();
			this.txtPulse3 = new System.Windows.Forms.TextBox();
			this.txtPulse2 = new System.Windows.Forms.TextBox();
			this.txtLead4 = new System.Windows.Forms.TextBox();
			this.txtLead3 = new System.Windows.Forms.TextBox();
			this.txtLead2 = new System.Windows.Forms.TextBox();
			this.txtPulse1 = new System.Windows.Forms.TextBox();
			this.txtStroke4 = new System.Windows.Forms.TextBox();
			this.txtStroke3 = new System.Windows.Forms.TextBox();
			this.txtStroke2 = new System.Windows.Forms.TextBox();
			this.txtLead1 = new System.Windows.Forms.TextBox();
			this.label24 = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.label26 = new System.Windows.Forms.Label();
			this.txtStroke1 = new System.Windows.Forms.TextBox();
			this.label27 = new System.Windows.Forms.Label();
			this.label28 = new System.Windows.Forms.Label();
			this.label29 = new System.Windows.Forms.Label();
			this.label30 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.txtSeq4 = new System.Windows.Forms.TextBox();
			this.txtSeq3 = new System.Windows.Forms.TextBox();
			this.txtSeq2 = new System.Windows.Forms.TextBox();
			this.txtSeq1 = new System.Windows.Forms.TextBox();
			this.txtPushVel4 = new System.Windows.Forms.TextBox();
			this.txtPushVel3 = new System.Windows.Forms.TextBox();
			this.txtPushVel2 = new System.Windows.Forms.TextBox();
			this.txtPushVel1 = new System.Windows.Forms.TextBox();
			this.txtOfsVel4 = new System.Windows.Forms.TextBox();
			this.txtOfsVel3 = new System.Windows.Forms.TextBox();
			this.txtOfsVel2 = new System.Windows.Forms.TextBox();
			this.txtOfsVel1 = new System.Windows.Forms.TextBox();
			this.txtVel4 = new System.Windows.Forms.TextBox();
			this.txtVel3 = new System.Windows.Forms.TextBox();
			this.txtVel2 = new System.Windows.Forms.TextBox();
			this.txtPush4 = new System.Windows.Forms.TextBox();
			this.txtPush3 = new System.Windows.Forms.TextBox();
			this.txtPush2 = new System.Windows.Forms.TextBox();
			this.txtVel1 = new System.Windows.Forms.TextBox();
			this.txtOffset4 = new System.Windows.Forms.TextBox();
			this.txtOffset3 = new System.Windows.Forms.TextBox();
			this.txtOffset2 = new System.Windows.Forms.TextBox();
			this.txtPush1 = new System.Windows.Forms.TextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.txtOffset1 = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.groupBox6.SuspendLayout();
			this.groupBox7.SuspendLayout();
			this.groupBox8.SuspendLayout();
			this.tabPage5.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.pnlNoHome.SuspendLayout();
			this.pnlZenjiku.SuspendLayout();
			this.pnlAutoHome.SuspendLayout();
			this.pnlOutmode.SuspendLayout();
			this.pnlPputWrite.SuspendLayout();
			this.pnlAlmClear.SuspendLayout();
			this.pnlEmgLogic.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.tabControl.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.rdoFile);
			this.groupBox6.Controls.Add(this.rdoController);
			this.groupBox6.Location = new System.Drawing.Point(15, 406);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(107, 82);
			this.groupBox6.TabIndex = 1;
			this.groupBox6.TabStop = false;
			this.groupBox6.Tag = "625";
			this.groupBox6.Text = "操作対象";
			// 
			// rdoFile
			// 
			this.rdoFile.AutoSize = true;
			this.rdoFile.Location = new System.Drawing.Point(9, 47);
			this.rdoFile.Name = "rdoFile";
			this.rdoFile.Size = new System.Drawing.Size(57, 16);
			this.rdoFile.TabIndex = 0;
			this.rdoFile.Tag = "627";
			this.rdoFile.Text = "ファイル";
			this.rdoFile.UseVisualStyleBackColor = true;
			// 
			// rdoController
			// 
			this.rdoController.AutoSize = true;
			this.rdoController.Checked = true;
			this.rdoController.Location = new System.Drawing.Point(9, 25);
			this.rdoController.Name = "rdoController";
			this.rdoController.Size = new System.Drawing.Size(75, 16);
			this.rdoController.TabIndex = 0;
			this.rdoController.TabStop = true;
			this.rdoController.Tag = "626";
			this.rdoController.Text = "コントローラ";
			this.rdoController.UseVisualStyleBackColor = true;
			this.rdoController.CheckedChanged += new System.EventHandler(this.rdoController_CheckedChanged);
			// 
			// groupBox7
			// 
			this.groupBox7.Controls.Add(this.btnPrint);
			this.groupBox7.Controls.Add(this.btnCollation);
			this.groupBox7.Controls.Add(this.btnWriteSave);
			this.groupBox7.Controls.Add(this.btnReadOpen);
			this.groupBox7.Location = new System.Drawing.Point(140, 404);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(229, 82);
			this.groupBox7.TabIndex = 2;
			this.groupBox7.TabStop = false;
			// 
			// btnPrint
			// 
			this.btnPrint.Location = new System.Drawing.Point(167, 16);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Size = new System.Drawing.Size(48, 58);
			this.btnPrint.TabIndex = 0;
			this.btnPrint.Tag = "989";
			this.btnPrint.Text = "印刷";
			this.btnPrint.UseVisualStyleBackColor = true;
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
			// 
			// btnCollation
			// 
			this.btnCollation.Location = new System.Drawing.Point(116, 16);
			this.btnCollation.Name = "btnCollation";
			this.btnCollation.Size = new System.Drawing.Size(48, 58);
			this.btnCollation.TabIndex = 0;
			this.btnCollation.Tag = "986";
			this.btnCollation.Text = "照合";
			this.btnCollation.UseVisualStyleBackColor = true;
			this.btnCollation.Click += new System.EventHandler(this.btnCollation_Click);
			// 
			// btnWriteSave
			// 
			this.btnWriteSave.Location = new System.Drawing.Point(65, 16);
			this.btnWriteSave.Name = "btnWriteSave";
			this.btnWriteSave.Size = new System.Drawing.Size(48, 58);
			this.btnWriteSave.TabIndex = 0;
			this.btnWriteSave.Text = "書込み/保存";
			this.btnWriteSave.UseVisualStyleBackColor = true;
			this.btnWriteSave.Click += new System.EventHandler(this.btnWriteSave_Click);
			// 
			// btnReadOpen
			// 
			this.btnReadOpen.Location = new System.Drawing.Point(14, 16);
			this.btnReadOpen.Name = "btnReadOpen";
			this.btnReadOpen.Size = new System.Drawing.Size(48, 58);
			this.btnReadOpen.TabIndex = 0;
			this.btnReadOpen.Text = "読込み/開く";
			this.btnReadOpen.UseVisualStyleBackColor = true;
			this.btnReadOpen.Click += new System.EventHandler(this.btnReadOpen_Click);
			// 
			// groupBox8
			// 
			this.groupBox8.Controls.Add(this.btnInit);
			this.groupBox8.Location = new System.Drawing.Point(391, 404);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Size = new System.Drawing.Size(79, 82);
			this.groupBox8.TabIndex = 2;
			this.groupBox8.TabStop = false;
			// 
			// btnInit
			// 
			this.btnInit.Location = new System.Drawing.Point(12, 16);
			this.btnInit.Name = "btnInit";
			this.btnInit.Size = new System.Drawing.Size(55, 58);
			this.btnInit.TabIndex = 0;
			this.btnInit.Tag = "990";
			this.btnInit.Text = "初期値";
			this.btnInit.UseVisualStyleBackColor = true;
			this.btnInit.Click += new System.EventHandler(this.btnInit_Click);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(489, 437);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 3;
			this.btnClose.Tag = "703";
			this.btnClose.Text = "閉じる";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// printDocument
			// 
			this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
			// 
			// printDialog
			// 
			this.printDialog.Document = this.printDocument;
			this.printDialog.UseEXDialog = true;
			// 
			// tabPage5
			// 
			this.tabPage5.Controls.Add(this.groupBox5);
			this.tabPage5.Location = new System.Drawing.Point(4, 22);
			this.tabPage5.Name = "tabPage5";
			this.tabPage5.Size = new System.Drawing.Size(544, 360);
			this.tabPage5.TabIndex = 4;
			this.tabPage5.Tag = "596";
			this.tabPage5.Text = "特殊";
			this.tabPage5.UseVisualStyleBackColor = true;
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.label65);
			this.groupBox5.Controls.Add(this.label43);
			this.groupBox5.Controls.Add(this.label35);
			this.groupBox5.Controls.Add(this.label64);
			this.groupBox5.Controls.Add(this.txtInpWID4);
			this.groupBox5.Controls.Add(this.txtInpWID3);
			this.groupBox5.Controls.Add(this.txtInpWID2);
			this.groupBox5.Controls.Add(this.txtInpWID1);
			this.groupBox5.Controls.Add(this.label40);
			this.groupBox5.Controls.Add(this.txtHomeOut);
			this.groupBox5.Controls.Add(this.label59);
			this.groupBox5.Controls.Add(this.pnlNoHome);
			this.groupBox5.Controls.Add(this.pnlZenjiku);
			this.groupBox5.Controls.Add(this.label63);
			this.groupBox5.Controls.Add(this.label62);
			this.groupBox5.Controls.Add(this.pnlAutoHome);
			this.groupBox5.Controls.Add(this.pnlOutmode);
			this.groupBox5.Controls.Add(this.pnlPputWrite);
			this.groupBox5.Controls.Add(this.pnlEmgLogic);
			this.groupBox5.Controls.Add(this.cmbSoftLimit4);
			this.groupBox5.Controls.Add(this.cmbSoftLimit3);
			this.groupBox5.Controls.Add(this.cmbSoftLimit2);
			this.groupBox5.Controls.Add(this.cmbSoftLimit1);
			this.groupBox5.Controls.Add(this.cmbAxis);
			this.groupBox5.Controls.Add(this.chkSpecialParam);
			this.groupBox5.Controls.Add(this.txtLsTimer4);
			this.groupBox5.Controls.Add(this.txtLsTimer3);
			this.groupBox5.Controls.Add(this.txtLsTimer2);
			this.groupBox5.Controls.Add(this.txtPgTimer4);
			this.groupBox5.Controls.Add(this.txtPgTimer3);
			this.groupBox5.Controls.Add(this.txtPgTimer2);
			this.groupBox5.Controls.Add(this.txtPgTimer1);
			this.groupBox5.Controls.Add(this.txtLsTimer1);
			this.groupBox5.Controls.Add(this.label46);
			this.groupBox5.Controls.Add(this.label47);
			this.groupBox5.Controls.Add(this.label61);
			this.groupBox5.Controls.Add(this.label48);
			this.groupBox5.Controls.Add(this.label60);
			this.groupBox5.Controls.Add(this.label49);
			this.groupBox5.Controls.Add(this.label58);
			this.groupBox5.Controls.Add(this.label55);
			this.groupBox5.Controls.Add(this.label52);
			this.groupBox5.Controls.Add(this.label57);
			this.groupBox5.Controls.Add(this.label50);
			this.groupBox5.Controls.Add(this.label56);
			this.groupBox5.Controls.Add(this.label51);
			this.groupBox5.Controls.Add(this.label53);
			this.groupBox5.Location = new System.Drawing.Point(10, 5);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(520, 342);
			this.groupBox5.TabIndex = 0;
			this.groupBox5.TabStop = false;
			// 
			// label65
			// 
			this.label65.AutoSize = true;
			this.label65.Enabled = false;
			this.label65.Location = new System.Drawing.Point(204, 314);
			this.label65.Name = "label65";
			this.label65.Size = new System.Drawing.Size(65, 12);
			this.label65.TabIndex = 35;
			this.label65.Tag = "289";
			this.label65.Text = "初期設定値";
			// 
			// label43
			// 
			this.label43.AutoSize = true;
			this.label43.Enabled = false;
			this.label43.Location = new System.Drawing.Point(193, 314);
			this.label43.Name = "label43";
			this.label43.Size = new System.Drawing.Size(11, 12);
			this.label43.TabIndex = 34;
			this.label43.Text = "*";
			// 
			// label35
			// 
			this.label35.AutoSize = true;
			this.label35.Location = new System.Drawing.Point(17, 261);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(13, 12);
			this.label35.TabIndex = 30;
			this.label35.Text = "8.";
			// 
			// label64
			// 
			this.label64.AutoSize = true;
			this.label64.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label64.Location = new System.Drawing.Point(83, 101);
			this.label64.Name = "label64";
			this.label64.Size = new System.Drawing.Size(41, 11);
			this.label64.TabIndex = 29;
			this.label64.Text = "( pulse )";
			// 
			// txtInpWID4
			// 
			this.txtInpWID4.Enabled = false;
			this.txtInpWID4.Location = new System.Drawing.Point(415, 98);
			this.txtInpWID4.Name = "txtInpWID4";
			this.txtInpWID4.Size = new System.Drawing.Size(90, 19);
			this.txtInpWID4.TabIndex = 28;
			this.txtInpWID4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtInpWID3
			// 
			this.txtInpWID3.Enabled = false;
			this.txtInpWID3.Location = new System.Drawing.Point(319, 98);
			this.txtInpWID3.Name = "txtInpWID3";
			this.txtInpWID3.Size = new System.Drawing.Size(90, 19);
			this.txtInpWID3.TabIndex = 27;
			this.txtInpWID3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtInpWID2
			// 
			this.txtInpWID2.Enabled = false;
			this.txtInpWID2.Location = new System.Drawing.Point(223, 98);
			this.txtInpWID2.Name = "txtInpWID2";
			this.txtInpWID2.Size = new System.Drawing.Size(90, 19);
			this.txtInpWID2.TabIndex = 26;
			this.txtInpWID2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtInpWID1
			// 
			this.txtInpWID1.Enabled = false;
			this.txtInpWID1.Location = new System.Drawing.Point(127, 98);
			this.txtInpWID1.Name = "txtInpWID1";
			this.txtInpWID1.Size = new System.Drawing.Size(90, 19);
			this.txtInpWID1.TabIndex = 24;
			this.txtInpWID1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label40
			// 
			this.label40.AutoSize = true;
			this.label40.Location = new System.Drawing.Point(18, 100);
			this.label40.Name = "label40";
			this.label40.Size = new System.Drawing.Size(65, 12);
			this.label40.TabIndex = 25;
			this.label40.Text = "2. IN-P WID";
			// 
			// txtHomeOut
			// 
			this.txtHomeOut.Enabled = false;
			this.txtHomeOut.Location = new System.Drawing.Point(424, 185);
			this.txtHomeOut.Name = "txtHomeOut";
			this.txtHomeOut.Size = new System.Drawing.Size(90, 19);
			this.txtHomeOut.TabIndex = 23;
			this.txtHomeOut.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtHomeOut.Visible = false;
			// 
			// label59
			// 
			this.label59.AutoSize = true;
			this.label59.Location = new System.Drawing.Point(433, 205);
			this.label59.Name = "label59";
			this.label59.Size = new System.Drawing.Size(76, 12);
			this.label59.TabIndex = 22;
			this.label59.Text = "2. HOME OUT";
			this.label59.Visible = false;
			// 
			// pnlNoHome
			// 
			this.pnlNoHome.Controls.Add(this.rdoNoHome_OK);
			this.pnlNoHome.Controls.Add(this.rdoNoHome_NO);
			this.pnlNoHome.Enabled = false;
			this.pnlNoHome.Location = new System.Drawing.Point(194, 230);
			this.pnlNoHome.Name = "pnlNoHome";
			this.pnlNoHome.Size = new System.Drawing.Size(190, 23);
			this.pnlNoHome.TabIndex = 21;
			// 
			// rdoNoHome_OK
			// 
			this.rdoNoHome_OK.AutoSize = true;
			this.rdoNoHome_OK.Location = new System.Drawing.Point(88, 4);
			this.rdoNoHome_OK.Name = "rdoNoHome_OK";
			this.rdoNoHome_OK.Size = new System.Drawing.Size(47, 16);
			this.rdoNoHome_OK.TabIndex = 1;
			this.rdoNoHome_OK.TabStop = true;
			this.rdoNoHome_OK.Tag = "689";
			this.rdoNoHome_OK.Text = "有効";
			this.rdoNoHome_OK.UseVisualStyleBackColor = true;
			// 
			// rdoNoHome_NO
			// 
			this.rdoNoHome_NO.AutoSize = true;
			this.rdoNoHome_NO.Location = new System.Drawing.Point(1, 3);
			this.rdoNoHome_NO.Name = "rdoNoHome_NO";
			this.rdoNoHome_NO.Size = new System.Drawing.Size(47, 16);
			this.rdoNoHome_NO.TabIndex = 0;
			this.rdoNoHome_NO.TabStop = true;
			this.rdoNoHome_NO.Tag = "688";
			this.rdoNoHome_NO.Text = "無効";
			this.rdoNoHome_NO.UseVisualStyleBackColor = true;
			// 
			// pnlZenjiku
			// 
			this.pnlZenjiku.Controls.Add(this.rdoZenjiku_On);
			this.pnlZenjiku.Controls.Add(this.rdoZenjiku_Off);
			this.pnlZenjiku.Enabled = false;
			this.pnlZenjiku.Location = new System.Drawing.Point(194, 202);
			this.pnlZenjiku.Name = "pnlZenjiku";
			this.pnlZenjiku.Size = new System.Drawing.Size(189, 23);
			this.pnlZenjiku.TabIndex = 20;
			// 
			// rdoZenjiku_On
			// 
			this.rdoZenjiku_On.AutoSize = true;
			this.rdoZenjiku_On.Location = new System.Drawing.Point(88, 3);
			this.rdoZenjiku_On.Name = "rdoZenjiku_On";
			this.rdoZenjiku_On.Size = new System.Drawing.Size(47, 16);
			this.rdoZenjiku_On.TabIndex = 1;
			this.rdoZenjiku_On.TabStop = true;
			this.rdoZenjiku_On.Tag = "692";
			this.rdoZenjiku_On.Text = "有効";
			this.rdoZenjiku_On.UseVisualStyleBackColor = true;
			// 
			// rdoZenjiku_Off
			// 
			this.rdoZenjiku_Off.AutoSize = true;
			this.rdoZenjiku_Off.Location = new System.Drawing.Point(1, 4);
			this.rdoZenjiku_Off.Name = "rdoZenjiku_Off";
			this.rdoZenjiku_Off.Size = new System.Drawing.Size(47, 16);
			this.rdoZenjiku_Off.TabIndex = 0;
			this.rdoZenjiku_Off.TabStop = true;
			this.rdoZenjiku_Off.Tag = "693";
			this.rdoZenjiku_Off.Text = "無効";
			this.rdoZenjiku_Off.UseVisualStyleBackColor = true;
			// 
			// label63
			// 
			this.label63.AutoSize = true;
			this.label63.Location = new System.Drawing.Point(18, 236);
			this.label63.Name = "label63";
			this.label63.Size = new System.Drawing.Size(128, 12);
			this.label63.TabIndex = 19;
			this.label63.Tag = "7001";
			this.label63.Text = "7. 原点復帰未完時エラー";
			// 
			// label62
			// 
			this.label62.AutoSize = true;
			this.label62.Location = new System.Drawing.Point(18, 209);
			this.label62.Name = "label62";
			this.label62.Size = new System.Drawing.Size(111, 12);
			this.label62.TabIndex = 18;
			this.label62.Tag = "7000";
			this.label62.Text = "6. 全軸移動なしエラー";
			// 
			// pnlAutoHome
			// 
			this.pnlAutoHome.Controls.Add(this.rdoAutoHomeOff);
			this.pnlAutoHome.Controls.Add(this.rdoAutoHomeOn);
			this.pnlAutoHome.Enabled = false;
			this.pnlAutoHome.Location = new System.Drawing.Point(193, 282);
			this.pnlAutoHome.Name = "pnlAutoHome";
			this.pnlAutoHome.Size = new System.Drawing.Size(190, 23);
			this.pnlAutoHome.TabIndex = 17;
			// 
			// rdoAutoHomeOff
			// 
			this.rdoAutoHomeOff.BackColor = System.Drawing.Color.Transparent;
			this.rdoAutoHomeOff.Cursor = System.Windows.Forms.Cursors.Default;
			this.rdoAutoHomeOff.ForeColor = System.Drawing.SystemColors.ControlText;
			this.rdoAutoHomeOff.Location = new System.Drawing.Point(2, 3);
			this.rdoAutoHomeOff.Name = "rdoAutoHomeOff";
			this.rdoAutoHomeOff.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.rdoAutoHomeOff.Size = new System.Drawing.Size(75, 17);
			this.rdoAutoHomeOff.TabIndex = 0;
			this.rdoAutoHomeOff.TabStop = true;
			this.rdoAutoHomeOff.Tag = "693";
			this.rdoAutoHomeOff.Text = "無効";
			this.rdoAutoHomeOff.UseVisualStyleBackColor = false;
			// 
			// rdoAutoHomeOn
			// 
			this.rdoAutoHomeOn.BackColor = System.Drawing.Color.Transparent;
			this.rdoAutoHomeOn.Cursor = System.Windows.Forms.Cursors.Default;
			this.rdoAutoHomeOn.ForeColor = System.Drawing.SystemColors.ControlText;
			this.rdoAutoHomeOn.Location = new System.Drawing.Point(89, 2);
			this.rdoAutoHomeOn.Name = "rdoAutoHomeOn";
			this.rdoAutoHomeOn.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.rdoAutoHomeOn.Size = new System.Drawing.Size(75, 17);
			this.rdoAutoHomeOn.TabIndex = 1;
			this.rdoAutoHomeOn.TabStop = true;
			this.rdoAutoHomeOn.Tag = "692";
			this.rdoAutoHomeOn.Text = "有効";
			this.rdoAutoHomeOn.UseVisualStyleBackColor = false;
			// 
			// pnlOutmode
			// 
			this.pnlOutmode.Controls.Add(this.rdoOutMode1);
			this.pnlOutmode.Controls.Add(this.rdoOutMode2);
			this.pnlOutmode.Enabled = false;
			this.pnlOutmode.Location = new System.Drawing.Point(193, 256);
			this.pnlOutmode.Name = "pnlOutmode";
			this.pnlOutmode.Size = new System.Drawing.Size(190, 23);
			this.pnlOutmode.TabIndex = 17;
			// 
			// rdoOutMode1
			// 
			this.rdoOutMode1.BackColor = System.Drawing.Color.Transparent;
			this.rdoOutMode1.Cursor = System.Windows.Forms.Cursors.Default;
			this.rdoOutMode1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.rdoOutMode1.Location = new System.Drawing.Point(2, 3);
			this.rdoOutMode1.Name = "rdoOutMode1";
			this.rdoOutMode1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.rdoOutMode1.Size = new System.Drawing.Size(75, 17);
			this.rdoOutMode1.TabIndex = 0;
			this.rdoOutMode1.TabStop = true;
			this.rdoOutMode1.Tag = "698";
			this.rdoOutMode1.Text = "汎用出力";
			this.rdoOutMode1.UseVisualStyleBackColor = false;
			// 
			// rdoOutMode2
			// 
			this.rdoOutMode2.BackColor = System.Drawing.Color.Transparent;
			this.rdoOutMode2.Cursor = System.Windows.Forms.Cursors.Default;
			this.rdoOutMode2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.rdoOutMode2.Location = new System.Drawing.Point(89, 3);
			this.rdoOutMode2.Name = "rdoOutMode2";
			this.rdoOutMode2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.rdoOutMode2.Size = new System.Drawing.Size(98, 19);
			this.rdoOutMode2.TabIndex = 1;
			this.rdoOutMode2.TabStop = true;
			this.rdoOutMode2.Tag = "699";
			this.rdoOutMode2.Text = "位置出力 ";
			this.rdoOutMode2.UseVisualStyleBackColor = false;
			// 
			// pnlPputWrite
			// 
			this.pnlPputWrite.Controls.Add(this.rdoPputWriteOff);
			this.pnlPputWrite.Controls.Add(this.rdoPputWriteOn);
			this.pnlPputWrite.Controls.Add(this.pnlAlmClear);
			this.pnlPputWrite.Enabled = false;
			this.pnlPputWrite.Location = new System.Drawing.Point(320, 20);
			this.pnlPputWrite.Name = "pnlPputWrite";
			this.pnlPputWrite.Size = new System.Drawing.Size(190, 23);
			this.pnlPputWrite.TabIndex = 17;
			this.pnlPputWrite.Visible = false;
			// 
			// rdoPputWriteOff
			// 
			this.rdoPputWriteOff.BackColor = System.Drawing.Color.Transparent;
			this.rdoPputWriteOff.Cursor = System.Windows.Forms.Cursors.Default;
			this.rdoPputWriteOff.ForeColor = System.Drawing.SystemColors.ControlText;
			this.rdoPputWriteOff.Location = new System.Drawing.Point(0, 3);
			this.rdoPputWriteOff.Name = "rdoPputWriteOff";
			this.rdoPputWriteOff.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.rdoPputWriteOff.Size = new System.Drawing.Size(75, 17);
			this.rdoPputWriteOff.TabIndex = 0;
			this.rdoPputWriteOff.TabStop = true;
			this.rdoPputWriteOff.Tag = "655";
			this.rdoPputWriteOff.Text = "無効";
			this.rdoPputWriteOff.UseVisualStyleBackColor = false;
			// 
			// rdoPputWriteOn
			// 
			this.rdoPputWriteOn.BackColor = System.Drawing.Color.Transparent;
			this.rdoPputWriteOn.Cursor = System.Windows.Forms.Cursors.Default;
			this.rdoPputWriteOn.ForeColor = System.Drawing.SystemColors.ControlText;
			this.rdoPputWriteOn.Location = new System.Drawing.Point(76, 3);
			this.rdoPputWriteOn.Name = "rdoPputWriteOn";
			this.rdoPputWriteOn.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.rdoPputWriteOn.Size = new System.Drawing.Size(75, 17);
			this.rdoPputWriteOn.TabIndex = 1;
			this.rdoPputWriteOn.TabStop = true;
			this.rdoPputWriteOn.Tag = "656";
			this.rdoPputWriteOn.Text = "有効";
			this.rdoPputWriteOn.UseVisualStyleBackColor = false;
			// 
			// pnlAlmClear
			// 
			this.pnlAlmClear.Controls.Add(this.rdoAlarmClearOn);
			this.pnlAlmClear.Controls.Add(this.rdoAlarmClearOff);
			this.pnlAlmClear.Controls.Add(this.txtAutoPrg);
			this.pnlAlmClear.Enabled = false;
			this.pnlAlmClear.Location = new System.Drawing.Point(5, 3);
			this.pnlAlmClear.Name = "pnlAlmClear";
			this.pnlAlmClear.Size = new System.Drawing.Size(190, 23);
			this.pnlAlmClear.TabIndex = 16;
			this.pnlAlmClear.Visible = false;
			// 
			// rdoAlarmClearOn
			// 
			this.rdoAlarmClearOn.BackColor = System.Drawing.Color.Transparent;
			this.rdoAlarmClearOn.Cursor = System.Windows.Forms.Cursors.Default;
			this.rdoAlarmClearOn.ForeColor = System.Drawing.SystemColors.ControlText;
			this.rdoAlarmClearOn.Location = new System.Drawing.Point(76, 3);
			this.rdoAlarmClearOn.Name = "rdoAlarmClearOn";
			this.rdoAlarmClearOn.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.rdoAlarmClearOn.Size = new System.Drawing.Size(75, 17);
			this.rdoAlarmClearOn.TabIndex = 1;
			this.rdoAlarmClearOn.TabStop = true;
			this.rdoAlarmClearOn.Tag = "656";
			this.rdoAlarmClearOn.Text = "有効";
			this.rdoAlarmClearOn.UseVisualStyleBackColor = false;
			// 
			// rdoAlarmClearOff
			// 
			this.rdoAlarmClearOff.BackColor = System.Drawing.Color.Transparent;
			this.rdoAlarmClearOff.Cursor = System.Windows.Forms.Cursors.Default;
			this.rdoAlarmClearOff.ForeColor = System.Drawing.SystemColors.ControlText;
			this.rdoAlarmClearOff.Location = new System.Drawing.Point(0, 3);
			this.rdoAlarmClearOff.Name = "rdoAlarmClearOff";
			this.rdoAlarmClearOff.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.rdoAlarmClearOff.Size = new System.Drawing.Size(75, 17);
			this.rdoAlarmClearOff.TabIndex = 0;
			this.rdoAlarmClearOff.TabStop = true;
			this.rdoAlarmClearOff.Tag = "655";
			this.rdoAlarmClearOff.Text = "無効";
			this.rdoAlarmClearOff.UseVisualStyleBackColor = false;
			// 
			// txtAutoPrg
			// 
			this.txtAutoPrg.Enabled = false;
			this.txtAutoPrg.Location = new System.Drawing.Point(0, 17);
			this.txtAutoPrg.Name = "txtAutoPrg";
			this.txtAutoPrg.Size = new System.Drawing.Size(90, 19);
			this.txtAutoPrg.TabIndex = 1;
			this.txtAutoPrg.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtAutoPrg.Visible = false;
			this.txtAutoPrg.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAutoPrg_KeyPress);
			this.txtAutoPrg.Validated += new System.EventHandler(this.txtAutoPrg_Validated);
			// 
			// pnlEmgLogic
			// 
			this.pnlEmgLogic.Controls.Add(this.rdoEmgLogic_B);
			this.pnlEmgLogic.Controls.Add(this.rdoEmgLogic_A);
			this.pnlEmgLogic.Enabled = false;
			this.pnlEmgLogic.Location = new System.Drawing.Point(194, 176);
			this.pnlEmgLogic.Name = "pnlEmgLogic";
			this.pnlEmgLogic.Size = new System.Drawing.Size(190, 23);
			this.pnlEmgLogic.TabIndex = 15;
			// 
			// rdoEmgLogic_B
			// 
			this.rdoEmgLogic_B.BackColor = System.Drawing.Color.Transparent;
			this.rdoEmgLogic_B.Cursor = System.Windows.Forms.Cursors.Default;
			this.rdoEmgLogic_B.ForeColor = System.Drawing.SystemColors.ControlText;
			this.rdoEmgLogic_B.Location = new System.Drawing.Point(88, 4);
			this.rdoEmgLogic_B.Name = "rdoEmgLogic_B";
			this.rdoEmgLogic_B.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.rdoEmgLogic_B.Size = new System.Drawing.Size(81, 17);
			this.rdoEmgLogic_B.TabIndex = 1;
			this.rdoEmgLogic_B.TabStop = true;
			this.rdoEmgLogic_B.Tag = "691";
			this.rdoEmgLogic_B.Text = "B接点";
			this.rdoEmgLogic_B.UseVisualStyleBackColor = false;
			// 
			// rdoEmgLogic_A
			// 
			this.rdoEmgLogic_A.BackColor = System.Drawing.Color.Transparent;
			this.rdoEmgLogic_A.Cursor = System.Windows.Forms.Cursors.Default;
			this.rdoEmgLogic_A.ForeColor = System.Drawing.SystemColors.ControlText;
			this.rdoEmgLogic_A.Location = new System.Drawing.Point(1, 3);
			this.rdoEmgLogic_A.Name = "rdoEmgLogic_A";
			this.rdoEmgLogic_A.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.rdoEmgLogic_A.Size = new System.Drawing.Size(81, 17);
			this.rdoEmgLogic_A.TabIndex = 0;
			this.rdoEmgLogic_A.TabStop = true;
			this.rdoEmgLogic_A.Tag = "690";
			this.rdoEmgLogic_A.Text = "A接点";
			this.rdoEmgLogic_A.UseVisualStyleBackColor = false;
			// 
			// cmbSoftLimit4
			// 
			this.cmbSoftLimit4.BackColor = System.Drawing.SystemColors.Window;
			this.cmbSoftLimit4.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmbSoftLimit4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSoftLimit4.Enabled = false;
			this.cmbSoftLimit4.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.cmbSoftLimit4.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cmbSoftLimit4.Location = new System.Drawing.Point(424, 231);
			this.cmbSoftLimit4.Name = "cmbSoftLimit4";
			this.cmbSoftLimit4.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmbSoftLimit4.Size = new System.Drawing.Size(90, 19);
			this.cmbSoftLimit4.TabIndex = 14;
			this.cmbSoftLimit4.Visible = false;
			// 
			// cmbSoftLimit3
			// 
			this.cmbSoftLimit3.BackColor = System.Drawing.SystemColors.Window;
			this.cmbSoftLimit3.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmbSoftLimit3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSoftLimit3.Enabled = false;
			this.cmbSoftLimit3.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.cmbSoftLimit3.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cmbSoftLimit3.Location = new System.Drawing.Point(424, 231);
			this.cmbSoftLimit3.Name = "cmbSoftLimit3";
			this.cmbSoftLimit3.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmbSoftLimit3.Size = new System.Drawing.Size(90, 19);
			this.cmbSoftLimit3.TabIndex = 11;
			this.cmbSoftLimit3.Visible = false;
			// 
			// cmbSoftLimit2
			// 
			this.cmbSoftLimit2.BackColor = System.Drawing.SystemColors.Window;
			this.cmbSoftLimit2.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmbSoftLimit2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSoftLimit2.Enabled = false;
			this.cmbSoftLimit2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.cmbSoftLimit2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cmbSoftLimit2.Location = new System.Drawing.Point(424, 231);
			this.cmbSoftLimit2.Name = "cmbSoftLimit2";
			this.cmbSoftLimit2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmbSoftLimit2.Size = new System.Drawing.Size(90, 19);
			this.cmbSoftLimit2.TabIndex = 8;
			this.cmbSoftLimit2.Visible = false;
			// 
			// cmbSoftLimit1
			// 
			this.cmbSoftLimit1.BackColor = System.Drawing.SystemColors.Window;
			this.cmbSoftLimit1.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmbSoftLimit1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSoftLimit1.Enabled = false;
			this.cmbSoftLimit1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.cmbSoftLimit1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cmbSoftLimit1.Location = new System.Drawing.Point(424, 231);
			this.cmbSoftLimit1.Name = "cmbSoftLimit1";
			this.cmbSoftLimit1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmbSoftLimit1.Size = new System.Drawing.Size(90, 19);
			this.cmbSoftLimit1.TabIndex = 5;
			this.cmbSoftLimit1.Visible = false;
			// 
			// cmbAxis
			// 
			this.cmbAxis.BackColor = System.Drawing.SystemColors.Window;
			this.cmbAxis.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmbAxis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbAxis.Enabled = false;
			this.cmbAxis.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.cmbAxis.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cmbAxis.Location = new System.Drawing.Point(127, 50);
			this.cmbAxis.Name = "cmbAxis";
			this.cmbAxis.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmbAxis.Size = new System.Drawing.Size(90, 19);
			this.cmbAxis.TabIndex = 2;
			this.cmbAxis.SelectedIndexChanged += new System.EventHandler(this.cmbAxis_SelectedIndexChanged);
			// 
			// chkSpecialParam
			// 
			this.chkSpecialParam.AutoSize = true;
			this.chkSpecialParam.Location = new System.Drawing.Point(22, 21);
			this.chkSpecialParam.Name = "chkSpecialParam";
			this.chkSpecialParam.Size = new System.Drawing.Size(144, 16);
			this.chkSpecialParam.TabIndex = 0;
			this.chkSpecialParam.Tag = "619";
			this.chkSpecialParam.Text = "特殊パラメータを変更する";
			this.chkSpecialParam.UseVisualStyleBackColor = true;
			this.chkSpecialParam.CheckedChanged += new System.EventHandler(this.chkSpecialParam_CheckedChanged);
			// 
			// txtLsTimer4
			// 
			this.txtLsTimer4.Enabled = false;
			this.txtLsTimer4.Location = new System.Drawing.Point(415, 148);
			this.txtLsTimer4.Name = "txtLsTimer4";
			this.txtLsTimer4.Size = new System.Drawing.Size(90, 19);
			this.txtLsTimer4.TabIndex = 13;
			this.txtLsTimer4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtLsTimer4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLsTimer4_KeyPress);
			this.txtLsTimer4.Validated += new System.EventHandler(this.txtLsTimer4_Validated);
			// 
			// txtLsTimer3
			// 
			this.txtLsTimer3.Enabled = false;
			this.txtLsTimer3.Location = new System.Drawing.Point(319, 148);
			this.txtLsTimer3.Name = "txtLsTimer3";
			this.txtLsTimer3.Size = new System.Drawing.Size(90, 19);
			this.txtLsTimer3.TabIndex = 10;
			this.txtLsTimer3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtLsTimer3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLsTimer3_KeyPress);
			this.txtLsTimer3.Validated += new System.EventHandler(this.txtLsTimer3_Validated);
			// 
			// txtLsTimer2
			// 
			this.txtLsTimer2.Enabled = false;
			this.txtLsTimer2.Location = new System.Drawing.Point(223, 148);
			this.txtLsTimer2.Name = "txtLsTimer2";
			this.txtLsTimer2.Size = new System.Drawing.Size(90, 19);
			this.txtLsTimer2.TabIndex = 7;
			this.txtLsTimer2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtLsTimer2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLsTimer2_KeyPress);
			this.txtLsTimer2.Validated += new System.EventHandler(this.txtLsTimer2_Validated);
			// 
			// txtPgTimer4
			// 
			this.txtPgTimer4.Enabled = false;
			this.txtPgTimer4.Location = new System.Drawing.Point(415, 123);
			this.txtPgTimer4.Name = "txtPgTimer4";
			this.txtPgTimer4.Size = new System.Drawing.Size(90, 19);
			this.txtPgTimer4.TabIndex = 12;
			this.txtPgTimer4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtPgTimer4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPgTimer4_KeyPress);
			this.txtPgTimer4.Validated += new System.EventHandler(this.txtPgTimer4_Validated);
			// 
			// txtPgTimer3
			// 
			this.txtPgTimer3.Enabled = false;
			this.txtPgTimer3.Location = new System.Drawing.Point(319, 123);
			this.txtPgTimer3.Name = "txtPgTimer3";
			this.txtPgTimer3.Size = new System.Drawing.Size(90, 19);
			this.txtPgTimer3.TabIndex = 9;
			this.txtPgTimer3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtPgTimer3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPgTimer3_KeyPress);
			this.txtPgTimer3.Validated += new System.EventHandler(this.txtPgTimer3_Validated);
			// 
			// txtPgTimer2
			// 
			this.txtPgTimer2.Enabled = false;
			this.txtPgTimer2.Location = new System.Drawing.Point(223, 123);
			this.txtPgTimer2.Name = "txtPgTimer2";
			this.txtPgTimer2.Size = new System.Drawing.Size(90, 19);
			this.txtPgTimer2.TabIndex = 6;
			this.txtPgTimer2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtPgTimer2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPgTimer2_KeyPress);
			this.txtPgTimer2.Validated += new System.EventHandler(this.txtPgTimer2_Validated);
			// 
			// txtPgTimer1
			// 
			this.txtPgTimer1.Enabled = false;
			this.txtPgTimer1.Location = new System.Drawing.Point(127, 123);
			this.txtPgTimer1.Name = "txtPgTimer1";
			this.txtPgTimer1.Size = new System.Drawing.Size(90, 19);
			this.txtPgTimer1.TabIndex = 3;
			this.txtPgTimer1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtPgTimer1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPgTimer1_KeyPress);
			this.txtPgTimer1.Validated += new System.EventHandler(this.txtPgTimer1_Validated);
			// 
			// txtLsTimer1
			// 
			this.txtLsTimer1.Enabled = false;
			this.txtLsTimer1.Location = new System.Drawing.Point(127, 148);
			this.txtLsTimer1.Name = "txtLsTimer1";
			this.txtLsTimer1.Size = new System.Drawing.Size(90, 19);
			this.txtLsTimer1.TabIndex = 4;
			this.txtLsTimer1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtLsTimer1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLsTimer1_KeyPress);
			this.txtLsTimer1.Validated += new System.EventHandler(this.txtLsTimer1_Validated);
			// 
			// label46
			// 
			this.label46.Location = new System.Drawing.Point(413, 79);
			this.label46.Name = "label46";
			this.label46.Size = new System.Drawing.Size(90, 12);
			this.label46.TabIndex = 0;
			this.label46.Tag = "223";
			this.label46.Text = "4軸";
			this.label46.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label47
			// 
			this.label47.Location = new System.Drawing.Point(317, 79);
			this.label47.Name = "label47";
			this.label47.Size = new System.Drawing.Size(90, 12);
			this.label47.TabIndex = 0;
			this.label47.Tag = "222";
			this.label47.Text = "3軸";
			this.label47.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label61
			// 
			this.label61.AutoSize = true;
			this.label61.Location = new System.Drawing.Point(17, 287);
			this.label61.Name = "label61";
			this.label61.Size = new System.Drawing.Size(84, 12);
			this.label61.TabIndex = 0;
			this.label61.Text = "9. AUTO HOME";
			// 
			// label48
			// 
			this.label48.Location = new System.Drawing.Point(221, 79);
			this.label48.Name = "label48";
			this.label48.Size = new System.Drawing.Size(90, 12);
			this.label48.TabIndex = 0;
			this.label48.Tag = "221";
			this.label48.Text = "2軸";
			this.label48.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label60
			// 
			this.label60.AutoSize = true;
			this.label60.Location = new System.Drawing.Point(31, 262);
			this.label60.Name = "label60";
			this.label60.Size = new System.Drawing.Size(64, 12);
			this.label60.TabIndex = 0;
			this.label60.Tag = "328";
			this.label60.Text = "OUT MODE";
			// 
			// label49
			// 
			this.label49.Location = new System.Drawing.Point(127, 79);
			this.label49.Name = "label49";
			this.label49.Size = new System.Drawing.Size(90, 12);
			this.label49.TabIndex = 0;
			this.label49.Tag = "220";
			this.label49.Text = "1軸";
			this.label49.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label58
			// 
			this.label58.AutoSize = true;
			this.label58.Location = new System.Drawing.Point(243, 25);
			this.label58.Name = "label58";
			this.label58.Size = new System.Drawing.Size(76, 12);
			this.label58.TabIndex = 0;
			this.label58.Text = "8. PPUT Write";
			this.label58.Visible = false;
			// 
			// label55
			// 
			this.label55.AutoSize = true;
			this.label55.Location = new System.Drawing.Point(433, 259);
			this.label55.Name = "label55";
			this.label55.Size = new System.Drawing.Size(78, 12);
			this.label55.TabIndex = 0;
			this.label55.Text = "5. SOFT LIMIT";
			this.label55.Visible = false;
			// 
			// label52
			// 
			this.label52.AutoSize = true;
			this.label52.Location = new System.Drawing.Point(18, 52);
			this.label52.Name = "label52";
			this.label52.Size = new System.Drawing.Size(42, 12);
			this.label52.TabIndex = 0;
			this.label52.Text = "1. AXIS";
			// 
			// label57
			// 
			this.label57.AutoSize = true;
			this.label57.Location = new System.Drawing.Point(238, 31);
			this.label57.Name = "label57";
			this.label57.Size = new System.Drawing.Size(81, 12);
			this.label57.TabIndex = 0;
			this.label57.Text = "7. ALM CLEAR";
			this.label57.Visible = false;
			// 
			// label50
			// 
			this.label50.AutoSize = true;
			this.label50.Location = new System.Drawing.Point(18, 151);
			this.label50.Name = "label50";
			this.label50.Size = new System.Drawing.Size(68, 12);
			this.label50.TabIndex = 0;
			this.label50.Text = "4. LS TIMER";
			// 
			// label56
			// 
			this.label56.AutoSize = true;
			this.label56.Location = new System.Drawing.Point(18, 183);
			this.label56.Name = "label56";
			this.label56.Size = new System.Drawing.Size(78, 12);
			this.label56.TabIndex = 0;
			this.label56.Text = "5. EMG LOGIC";
			// 
			// label51
			// 
			this.label51.AutoSize = true;
			this.label51.Location = new System.Drawing.Point(236, 13);
			this.label51.Name = "label51";
			this.label51.Size = new System.Drawing.Size(68, 12);
			this.label51.TabIndex = 0;
			this.label51.Text = "1. Auto PRG";
			this.label51.Visible = false;
			// 
			// label53
			// 
			this.label53.AutoSize = true;
			this.label53.Location = new System.Drawing.Point(18, 127);
			this.label53.Name = "label53";
			this.label53.Size = new System.Drawing.Size(70, 12);
			this.label53.TabIndex = 0;
			this.label53.Text = "3. PG TIMER";
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.groupBox3);
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new System.Drawing.Size(544, 360);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Tag = "594";
			this.tabPage3.Text = "PG";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.cmbFunction4);
			this.groupBox3.Controls.Add(this.cmbFunction3);
			this.groupBox3.Controls.Add(this.cmbFunction2);
			this.groupBox3.Controls.Add(this.cmbFunction1);
			this.groupBox3.Controls.Add(this.txtAlarm4);
			this.groupBox3.Controls.Add(this.txtAlarm3);
			this.groupBox3.Controls.Add(this.txtAlarm2);
			this.groupBox3.Controls.Add(this.txtAlarm1);
			this.groupBox3.Controls.Add(this.label31);
			this.groupBox3.Controls.Add(this.label32);
			this.groupBox3.Controls.Add(this.label33);
			this.groupBox3.Controls.Add(this.label34);
			this.groupBox3.Controls.Add(this.label42);
			this.groupBox3.Controls.Add(this.label44);
			this.groupBox3.Controls.Add(this.label45);
			this.groupBox3.Location = new System.Drawing.Point(10, 5);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(520, 316);
			this.groupBox3.TabIndex = 0;
			this.groupBox3.TabStop = false;
			// 
			// cmbFunction4
			// 
			this.cmbFunction4.BackColor = System.Drawing.SystemColors.Window;
			this.cmbFunction4.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmbFunction4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbFunction4.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.cmbFunction4.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cmbFunction4.Location = new System.Drawing.Point(402, 45);
			this.cmbFunction4.Name = "cmbFunction4";
			this.cmbFunction4.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmbFunction4.Size = new System.Drawing.Size(90, 19);
			this.cmbFunction4.TabIndex = 6;
			// 
			// cmbFunction3
			// 
			this.cmbFunction3.BackColor = System.Drawing.SystemColors.Window;
			this.cmbFunction3.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmbFunction3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbFunction3.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.cmbFunction3.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cmbFunction3.Location = new System.Drawing.Point(306, 45);
			this.cmbFunction3.Name = "cmbFunction3";
			this.cmbFunction3.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmbFunction3.Size = new System.Drawing.Size(90, 19);
			this.cmbFunction3.TabIndex = 4;
			// 
			// cmbFunction2
			// 
			this.cmbFunction2.BackColor = System.Drawing.SystemColors.Window;
			this.cmbFunction2.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmbFunction2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbFunction2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.cmbFunction2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cmbFunction2.Location = new System.Drawing.Point(210, 45);
			this.cmbFunction2.Name = "cmbFunction2";
			this.cmbFunction2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmbFunction2.Size = new System.Drawing.Size(90, 19);
			this.cmbFunction2.TabIndex = 2;
			// 
			// cmbFunction1
			// 
			this.cmbFunction1.BackColor = System.Drawing.SystemColors.Window;
			this.cmbFunction1.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmbFunction1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbFunction1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.cmbFunction1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cmbFunction1.Location = new System.Drawing.Point(114, 45);
			this.cmbFunction1.Name = "cmbFunction1";
			this.cmbFunction1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmbFunction1.Size = new System.Drawing.Size(90, 19);
			this.cmbFunction1.TabIndex = 0;
			// 
			// txtAlarm4
			// 
			this.txtAlarm4.Location = new System.Drawing.Point(402, 72);
			this.txtAlarm4.Name = "txtAlarm4";
			this.txtAlarm4.Size = new System.Drawing.Size(90, 19);
			this.txtAlarm4.TabIndex = 7;
			this.txtAlarm4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtAlarm4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAlarm4_KeyPress);
			this.txtAlarm4.Validated += new System.EventHandler(this.txtAlarm4_Validated);
			// 
			// txtAlarm3
			// 
			this.txtAlarm3.Location = new System.Drawing.Point(306, 72);
			this.txtAlarm3.Name = "txtAlarm3";
			this.txtAlarm3.Size = new System.Drawing.Size(90, 19);
			this.txtAlarm3.TabIndex = 5;
			this.txtAlarm3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtAlarm3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAlarm3_KeyPress);
			this.txtAlarm3.Validated += new System.EventHandler(this.txtAlarm3_Validated);
			// 
			// txtAlarm2
			// 
			this.txtAlarm2.Location = new System.Drawing.Point(210, 72);
			this.txtAlarm2.Name = "txtAlarm2";
			this.txtAlarm2.Size = new System.Drawing.Size(90, 19);
			this.txtAlarm2.TabIndex = 3;
			this.txtAlarm2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtAlarm2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAlarm2_KeyPress);
			this.txtAlarm2.Validated += new System.EventHandler(this.txtAlarm2_Validated);
			// 
			// txtAlarm1
			// 
			this.txtAlarm1.Location = new System.Drawing.Point(114, 72);
			this.txtAlarm1.Name = "txtAlarm1";
			this.txtAlarm1.Size = new System.Drawing.Size(90, 19);
			this.txtAlarm1.TabIndex = 1;
			this.txtAlarm1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtAlarm1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAlarm1_KeyPress);
			this.txtAlarm1.Validated += new System.EventHandler(this.txtAlarm1_Validated);
			// 
			// label31
			// 
			this.label31.Location = new System.Drawing.Point(402, 21);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(90, 12);
			this.label31.TabIndex = 0;
			this.label31.Tag = "223";
			this.label31.Text = "4軸";
			this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label32
			// 
			this.label32.Location = new System.Drawing.Point(306, 21);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(90, 12);
			this.label32.TabIndex = 0;
			this.label32.Tag = "222";
			this.label32.Text = "3軸";
			this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label33
			// 
			this.label33.Location = new System.Drawing.Point(210, 21);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(90, 12);
			this.label33.TabIndex = 0;
			this.label33.Tag = "221";
			this.label33.Text = "2軸";
			this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label34
			// 
			this.label34.Location = new System.Drawing.Point(114, 21);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(90, 12);
			this.label34.TabIndex = 0;
			this.label34.Tag = "220";
			this.label34.Text = "1軸";
			this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label42
			// 
			this.label42.AutoSize = true;
			this.label42.Location = new System.Drawing.Point(25, 75);
			this.label42.Name = "label42";
			this.label42.Size = new System.Drawing.Size(40, 12);
			this.label42.TabIndex = 0;
			this.label42.Text = "2. ALM";
			// 
			// label44
			// 
			this.label44.AutoSize = true;
			this.label44.Location = new System.Drawing.Point(25, 48);
			this.label44.Name = "label44";
			this.label44.Size = new System.Drawing.Size(74, 12);
			this.label44.TabIndex = 0;
			this.label44.Text = "1. FUNCTION";
			// 
			// label45
			// 
			this.label45.AutoSize = true;
			this.label45.Location = new System.Drawing.Point(16, 48);
			this.label45.Name = "label45";
			this.label45.Size = new System.Drawing.Size(11, 12);
			this.label45.TabIndex = 0;
			this.label45.Text = "*";
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.groupBox2);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(544, 360);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Tag = "593";
			this.tabPage2.Text = "軸";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.chkWideSlider4);
			this.groupBox2.Controls.Add(this.chkWideSlider3);
			this.groupBox2.Controls.Add(this.chkWideSlider2);
			this.groupBox2.Controls.Add(this.chkWideSlider1);
			this.groupBox2.Controls.Add(this.cmbActStroke4);
			this.groupBox2.Controls.Add(this.cmbActStroke3);
			this.groupBox2.Controls.Add(this.cmbActStroke2);
			this.groupBox2.Controls.Add(this.cmbActStroke1);
			this.groupBox2.Controls.Add(this.cmbActSpeed4);
			this.groupBox2.Controls.Add(this.cmbActSpeed3);
			this.groupBox2.Controls.Add(this.cmbActSpeed2);
			this.groupBox2.Controls.Add(this.cmbActSpeed1);
			this.groupBox2.Controls.Add(this.cmbActSize4);
			this.groupBox2.Controls.Add(this.cmbActSize3);
			this.groupBox2.Controls.Add(this.cmbActSize2);
			this.groupBox2.Controls.Add(this.cmbType4);
			this.groupBox2.Controls.Add(this.cmbType3);
			this.groupBox2.Controls.Add(this.cmbType2);
			this.groupBox2.Controls.Add(this.cmbType1);
			this.groupBox2.Controls.Add(this.cmbAutoDrive4);
			this.groupBox2.Controls.Add(this.cmbAutoDrive3);
			this.groupBox2.Controls.Add(this.cmbAutoDrive2);
			this.groupBox2.Controls.Add(this.cmbAutoDrive1);
			this.groupBox2.Controls.Add(this.cmbActSize1);
			this.groupBox2.Controls.Add(this.lblKomejirusi_10);
			this.groupBox2.Controls.Add(this.lblActuator);
			this.groupBox2.Controls.Add(this.txtJogVel4);
			this.groupBox2.Controls.Add(this.txtJogVel3);
			this.groupBox2.Controls.Add(this.txtJogVel2);
			this.groupBox2.Controls.Add(this.txtJogVel1);
			this.groupBox2.Controls.Add(this.txtPulse4);
			this.groupBox2.Controls.Add(this.txtPulse3);
			this.groupBox2.Controls.Add(this.txtPulse2);
			this.groupBox2.Controls.Add(this.txtLead4);
			this.groupBox2.Controls.Add(this.txtLead3);
			this.groupBox2.Controls.Add(this.txtLead2);
			this.groupBox2.Controls.Add(this.txtPulse1);
			this.groupBox2.Controls.Add(this.txtStroke4);
			this.groupBox2.Controls.Add(this.txtStroke3);
			this.groupBox2.Controls.Add(this.txtStroke2);
			this.groupBox2.Controls.Add(this.txtLead1);
			this.groupBox2.Controls.Add(this.label24);
			this.groupBox2.Controls.Add(this.label25);
			this.groupBox2.Controls.Add(this.label26);
			this.groupBox2.Controls.Add(this.txtStroke1);
			this.groupBox2.Controls.Add(this.label27);
			this.groupBox2.Controls.Add(this.label28);
			this.groupBox2.Controls.Add(this.label29);
			this.groupBox2.Controls.Add(this.label30);
			this.groupBox2.Controls.Add(this.label16);
			this.groupBox2.Controls.Add(this.label17);
			this.groupBox2.Controls.Add(this.label18);
			this.groupBox2.Controls.Add(this.label19);
			this.groupBox2.Controls.Add(this.label20);
			this.groupBox2.Controls.Add(this.label21);
			this.groupBox2.Controls.Add(this.label22);
			this.groupBox2.Controls.Add(this.label23);
			this.groupBox2.Location = new System.Drawing.Point(10, 5);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(520, 316);
			this.groupBox2.TabIndex = 0;
			this.groupBox2.TabStop = false;
			// 
			// chkWideSlider4
			// 
			this.chkWideSlider4.AutoSize = true;
			this.chkWideSlider4.Location = new System.Drawing.Point(404, 275);
			this.chkWideSlider4.Name = "chkWideSlider4";
			this.chkWideSlider4.Size = new System.Drawing.Size(86, 16);
			this.chkWideSlider4.TabIndex = 39;
			this.chkWideSlider4.Tag = "3072";
			this.chkWideSlider4.Text = "ワイドスライダ";
			this.chkWideSlider4.UseVisualStyleBackColor = true;
			this.chkWideSlider4.Visible = false;
			// 
			// chkWideSlider3
			// 
			this.chkWideSlider3.AutoSize = true;
			this.chkWideSlider3.Location = new System.Drawing.Point(308, 275);
			this.chkWideSlider3.Name = "chkWideSlider3";
			this.chkWideSlider3.Size = new System.Drawing.Size(86, 16);
			this.chkWideSlider3.TabIndex = 29;
			this.chkWideSlider3.Tag = "3072";
			this.chkWideSlider3.Text = "ワイドスライダ";
			this.chkWideSlider3.UseVisualStyleBackColor = true;
			this.chkWideSlider3.Visible = false;
			// 
			// chkWideSlider2
			// 
			this.chkWideSlider2.AutoSize = true;
			this.chkWideSlider2.Location = new System.Drawing.Point(212, 275);
			this.chkWideSlider2.Name = "chkWideSlider2";
			this.chkWideSlider2.Size = new System.Drawing.Size(86, 16);
			this.chkWideSlider2.TabIndex = 19;
			this.chkWideSlider2.Tag = "3072";
			this.chkWideSlider2.Text = "ワイドスライダ";
			this.chkWideSlider2.UseVisualStyleBackColor = true;
			this.chkWideSlider2.Visible = false;
			// 
			// chkWideSlider1
			// 
			this.chkWideSlider1.AutoSize = true;
			this.chkWideSlider1.Location = new System.Drawing.Point(116, 275);
			this.chkWideSlider1.Name = "chkWideSlider1";
			this.chkWideSlider1.Size = new System.Drawing.Size(86, 16);
			this.chkWideSlider1.TabIndex = 9;
			this.chkWideSlider1.Tag = "3072";
			this.chkWideSlider1.Text = "ワイドスライダ";
			this.chkWideSlider1.UseVisualStyleBackColor = true;
			this.chkWideSlider1.Visible = false;
			// 
			// cmbActStroke4
			// 
			this.cmbActStroke4.BackColor = System.Drawing.SystemColors.Window;
			this.cmbActStroke4.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmbActStroke4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbActStroke4.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.cmbActStroke4.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cmbActStroke4.Location = new System.Drawing.Point(402, 247);
			this.cmbActStroke4.Name = "cmbActStroke4";
			this.cmbActStroke4.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmbActStroke4.Size = new System.Drawing.Size(90, 19);
			this.cmbActStroke4.TabIndex = 38;
			this.cmbActStroke4.SelectedIndexChanged += new System.EventHandler(this.cmbActStroke4_SelectedIndexChanged);
			// 
			// cmbActStroke3
			// 
			this.cmbActStroke3.BackColor = System.Drawing.SystemColors.Window;
			this.cmbActStroke3.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmbActStroke3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbActStroke3.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.cmbActStroke3.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cmbActStroke3.Location = new System.Drawing.Point(306, 247);
			this.cmbActStroke3.Name = "cmbActStroke3";
			this.cmbActStroke3.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmbActStroke3.Size = new System.Drawing.Size(90, 19);
			this.cmbActStroke3.TabIndex = 28;
			this.cmbActStroke3.SelectedIndexChanged += new System.EventHandler(this.cmbActStroke3_SelectedIndexChanged);
			// 
			// cmbActStroke2
			// 
			this.cmbActStroke2.BackColor = System.Drawing.SystemColors.Window;
			this.cmbActStroke2.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmbActStroke2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbActStroke2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.cmbActStroke2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cmbActStroke2.Location = new System.Drawing.Point(210, 247);
			this.cmbActStroke2.Name = "cmbActStroke2";
			this.cmbActStroke2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmbActStroke2.Size = new System.Drawing.Size(90, 19);
			this.cmbActStroke2.TabIndex = 18;
			this.cmbActStroke2.SelectedIndexChanged += new System.EventHandler(this.cmbActStroke2_SelectedIndexChanged);
			// 
			// cmbActStroke1
			// 
			this.cmbActStroke1.BackColor = System.Drawing.SystemColors.Window;
			this.cmbActStroke1.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmbActStroke1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbActStroke1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.cmbActStroke1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cmbActStroke1.Location = new System.Drawing.Point(114, 247);
			this.cmbActStroke1.Name = "cmbActStroke1";
			this.cmbActStroke1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmbActStroke1.Size = new System.Drawing.Size(90, 19);
			this.cmbActStroke1.TabIndex = 8;
			this.cmbActStroke1.SelectedIndexChanged += new System.EventHandler(this.cmbActStroke1_SelectedIndexChanged);
			// 
			// cmbActSpeed4
			// 
			this.cmbActSpeed4.BackColor = System.Drawing.SystemColors.Window;
			this.cmbActSpeed4.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmbActSpeed4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbActSpeed4.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.cmbActSpeed4.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cmbActSpeed4.Location = new System.Drawing.Point(402, 222);
			this.cmbActSpeed4.Name = "cmbActSpeed4";
			this.cmbActSpeed4.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmbActSpeed4.Size = new System.Drawing.Size(90, 19);
			this.cmbActSpeed4.TabIndex = 37;
			this.cmbActSpeed4.SelectedIndexChanged += new System.EventHandler(this.cmbActSpeed4_SelectedIndexChanged);
			// 
			// cmbActSpeed3
			// 
			this.cmbActSpeed3.BackColor = System.Drawing.SystemColors.Window;
			this.cmbActSpeed3.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmbActSpeed3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbActSpeed3.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.cmbActSpeed3.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cmbActSpeed3.Location = new System.Drawing.Point(306, 222);
			this.cmbActSpeed3.Name = "cmbActSpeed3";
			this.cmbActSpeed3.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmbActSpeed3.Size = new System.Drawing.Size(90, 19);
			this.cmbActSpeed3.TabIndex = 27;
			this.cmbActSpeed3.SelectedIndexChanged += new System.EventHandler(this.cmbActSpeed3_SelectedIndexChanged);
			// 
			// cmbActSpeed2
			// 
			this.cmbActSpeed2.BackColor = System.Drawing.SystemColors.Window;
			this.cmbActSpeed2.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmbActSpeed2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbActSpeed2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.cmbActSpeed2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cmbActSpeed2.Location = new System.Drawing.Point(210, 222);
			this.cmbActSpeed2.Name = "cmbActSpeed2";
			this.cmbActSpeed2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmbActSpeed2.Size = new System.Drawing.Size(90, 19);
			this.cmbActSpeed2.TabIndex = 17;
			this.cmbActSpeed2.SelectedIndexChanged += new System.EventHandler(this.cmbActSpeed2_SelectedIndexChanged);
			// 
			// cmbActSpeed1
			// 
			this.cmbActSpeed1.BackColor = System.Drawing.SystemColors.Window;
			this.cmbActSpeed1.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmbActSpeed1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbActSpeed1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.cmbActSpeed1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cmbActSpeed1.Location = new System.Drawing.Point(114, 222);
			this.cmbActSpeed1.Name = "cmbActSpeed1";
			this.cmbActSpeed1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmbActSpeed1.Size = new System.Drawing.Size(90, 19);
			this.cmbActSpeed1.TabIndex = 7;
			this.cmbActSpeed1.SelectedIndexChanged += new System.EventHandler(this.cmbActSpeed1_SelectedIndexChanged);
			// 
			// cmbActSize4
			// 
			this.cmbActSize4.BackColor = System.Drawing.SystemColors.Window;
			this.cmbActSize4.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmbActSize4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbActSize4.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.cmbActSize4.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cmbActSize4.Location = new System.Drawing.Point(402, 197);
			this.cmbActSize4.Name = "cmbActSize4";
			this.cmbActSize4.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmbActSize4.Size = new System.Drawing.Size(90, 19);
			this.cmbActSize4.TabIndex = 36;
			this.cmbActSize4.SelectedIndexChanged += new System.EventHandler(this.cmbActSize4_SelectedIndexChanged);
			// 
			// cmbActSize3
			// 
			this.cmbActSize3.BackColor = System.Drawing.SystemColors.Window;
			this.cmbActSize3.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmbActSize3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbActSize3.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.cmbActSize3.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cmbActSize3.Location = new System.Drawing.Point(306, 197);
			this.cmbActSize3.Name = "cmbActSize3";
			this.cmbActSize3.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmbActSize3.Size = new System.Drawing.Size(90, 19);
			this.cmbActSize3.TabIndex = 26;
			this.cmbActSize3.SelectedIndexChanged += new System.EventHandler(this.cmbActSize3_SelectedIndexChanged);
			// 
			// cmbActSize2
			// 
			this.cmbActSize2.BackColor = System.Drawing.SystemColors.Window;
			this.cmbActSize2.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmbActSize2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbActSize2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.cmbActSize2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cmbActSize2.Location = new System.Drawing.Point(210, 197);
			this.cmbActSize2.Name = "cmbActSize2";
			this.cmbActSize2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmbActSize2.Size = new System.Drawing.Size(90, 19);
			this.cmbActSize2.TabIndex = 16;
			this.cmbActSize2.SelectedIndexChanged += new System.EventHandler(this.cmbActSize2_SelectedIndexChanged);
			// 
			// cmbType4
			// 
			this.cmbType4.BackColor = System.Drawing.SystemColors.Window;
			this.cmbType4.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmbType4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbType4.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.cmbType4.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cmbType4.Location = new System.Drawing.Point(7, 291);
			this.cmbType4.Name = "cmbType4";
			this.cmbType4.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmbType4.Size = new System.Drawing.Size(90, 19);
			this.cmbType4.TabIndex = 35;
			this.cmbType4.Visible = false;
			// 
			// cmbType3
			// 
			this.cmbType3.BackColor = System.Drawing.SystemColors.Window;
			this.cmbType3.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmbType3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbType3.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.cmbType3.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cmbType3.Location = new System.Drawing.Point(7, 279);
			this.cmbType3.Name = "cmbType3";
			this.cmbType3.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmbType3.Size = new System.Drawing.Size(90, 19);
			this.cmbType3.TabIndex = 25;
			this.cmbType3.Visible = false;
			// 
			// cmbType2
			// 
			this.cmbType2.BackColor = System.Drawing.SystemColors.Window;
			this.cmbType2.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmbType2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbType2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.cmbType2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cmbType2.Location = new System.Drawing.Point(7, 254);
			this.cmbType2.Name = "cmbType2";
			this.cmbType2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmbType2.Size = new System.Drawing.Size(90, 19);
			this.cmbType2.TabIndex = 15;
			this.cmbType2.Visible = false;
			// 
			// cmbType1
			// 
			this.cmbType1.BackColor = System.Drawing.SystemColors.Window;
			this.cmbType1.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmbType1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbType1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.cmbType1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cmbType1.Location = new System.Drawing.Point(7, 229);
			this.cmbType1.Name = "cmbType1";
			this.cmbType1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmbType1.Size = new System.Drawing.Size(90, 19);
			this.cmbType1.TabIndex = 5;
			this.cmbType1.Visible = false;
			// 
			// cmbAutoDrive4
			// 
			this.cmbAutoDrive4.BackColor = System.Drawing.SystemColors.Window;
			this.cmbAutoDrive4.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmbAutoDrive4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbAutoDrive4.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.cmbAutoDrive4.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cmbAutoDrive4.Location = new System.Drawing.Point(402, 167);
			this.cmbAutoDrive4.Name = "cmbAutoDrive4";
			this.cmbAutoDrive4.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmbAutoDrive4.Size = new System.Drawing.Size(90, 19);
			this.cmbAutoDrive4.TabIndex = 34;
			// 
			// cmbAutoDrive3
			// 
			this.cmbAutoDrive3.BackColor = System.Drawing.SystemColors.Window;
			this.cmbAutoDrive3.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmbAutoDrive3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbAutoDrive3.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.cmbAutoDrive3.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cmbAutoDrive3.Location = new System.Drawing.Point(306, 167);
			this.cmbAutoDrive3.Name = "cmbAutoDrive3";
			this.cmbAutoDrive3.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmbAutoDrive3.Size = new System.Drawing.Size(90, 19);
			this.cmbAutoDrive3.TabIndex = 24;
			// 
			// cmbAutoDrive2
			// 
			this.cmbAutoDrive2.BackColor = System.Drawing.SystemColors.Window;
			this.cmbAutoDrive2.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmbAutoDrive2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbAutoDrive2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.cmbAutoDrive2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cmbAutoDrive2.Location = new System.Drawing.Point(210, 167);
			this.cmbAutoDrive2.Name = "cmbAutoDrive2";
			this.cmbAutoDrive2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmbAutoDrive2.Size = new System.Drawing.Size(90, 19);
			this.cmbAutoDrive2.TabIndex = 14;
			// 
			// cmbAutoDrive1
			// 
			this.cmbAutoDrive1.BackColor = System.Drawing.SystemColors.Window;
			this.cmbAutoDrive1.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmbAutoDrive1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbAutoDrive1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.cmbAutoDrive1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cmbAutoDrive1.Location = new System.Drawing.Point(114, 167);
			this.cmbAutoDrive1.Name = "cmbAutoDrive1";
			this.cmbAutoDrive1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmbAutoDrive1.Size = new System.Drawing.Size(90, 19);
			this.cmbAutoDrive1.TabIndex = 4;
			// 
			// cmbActSize1
			// 
			this.cmbActSize1.BackColor = System.Drawing.SystemColors.Window;
			this.cmbActSize1.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmbActSize1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbActSize1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.cmbActSize1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cmbActSize1.Location = new System.Drawing.Point(114, 197);
			this.cmbActSize1.Name = "cmbActSize1";
			this.cmbActSize1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmbActSize1.Size = new System.Drawing.Size(90, 19);
			this.cmbActSize1.TabIndex = 6;
			this.cmbActSize1.SelectedIndexChanged += new System.EventHandler(this.cmbActSize1_SelectedIndexChanged);
			// 
			// lblKomejirusi_10
			// 
			this.lblKomejirusi_10.BackColor = System.Drawing.Color.Transparent;
			this.lblKomejirusi_10.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblKomejirusi_10.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblKomejirusi_10.Location = new System.Drawing.Point(16, 199);
			this.lblKomejirusi_10.Name = "lblKomejirusi_10";
			this.lblKomejirusi_10.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblKomejirusi_10.Size = new System.Drawing.Size(9, 9);
			this.lblKomejirusi_10.TabIndex = 107;
			this.lblKomejirusi_10.Text = "*";
			// 
			// lblActuator
			// 
			this.lblActuator.BackColor = System.Drawing.Color.Transparent;
			this.lblActuator.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblActuator.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblActuator.Location = new System.Drawing.Point(25, 199);
			this.lblActuator.Name = "lblActuator";
			this.lblActuator.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblActuator.Size = new System.Drawing.Size(89, 17);
			this.lblActuator.TabIndex = 108;
			this.lblActuator.Text = "6. ACTUATOR";
			// 
			// txtJogVel4
			// 
			this.txtJogVel4.Location = new System.Drawing.Point(402, 136);
			this.txtJogVel4.Name = "txtJogVel4";
			this.txtJogVel4.Size = new System.Drawing.Size(90, 19);
			this.txtJogVel4.TabIndex = 33;
			this.txtJogVel4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtJogVel4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtJogVel4_KeyPress);
			this.txtJogVel4.Validated += new System.EventHandler(this.txtJogVel4_Validated);
			// 
			// txtJogVel3
			// 
			this.txtJogVel3.Location = new System.Drawing.Point(306, 136);
			this.txtJogVel3.Name = "txtJogVel3";
			this.txtJogVel3.Size = new System.Drawing.Size(90, 19);
			this.txtJogVel3.TabIndex = 23;
			this.txtJogVel3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtJogVel3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtJogVel3_KeyPress);
			this.txtJogVel3.Validated += new System.EventHandler(this.txtJogVel3_Validated);
			// 
			// txtJogVel2
			// 
			this.txtJogVel2.Location = new System.Drawing.Point(210, 136);
			this.txtJogVel2.Name = "txtJogVel2";
			this.txtJogVel2.Size = new System.Drawing.Size(90, 19);
			this.txtJogVel2.TabIndex = 13;
			this.txtJogVel2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtJogVel2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtJogVel2_KeyPress);
			this.txtJogVel2.Validated += new System.EventHandler(this.txtJogVel2_Validated);
			// 
			// txtJogVel1
			// 
			this.txtJogVel1.Location = new System.Drawing.Point(114, 136);
			this.txtJogVel1.Name = "txtJogVel1";
			this.txtJogVel1.Size = new System.Drawing.Size(90, 19);
			this.txtJogVel1.TabIndex = 3;
			this.txtJogVel1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtJogVel1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtJogVel1_KeyPress);
			this.txtJogVel1.Validated += new System.EventHandler(this.txtJogVel1_Validated);
			// 
			// txtPulse4
			// 
			this.txtPulse4.Location = new System.Drawing.Point(402, 106);
			this.txtPulse4.Name = "txtPulse4";
			this.txtPulse4.Size = new System.Drawing.Size(90, 19);
			this.txtPulse4.TabIndex = 32;
			this.txtPulse4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtPulse4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPulse4_KeyPress);
			this.txtPulse4.Validated += new System.EventHandler(this.txtPulse4_Validated);
			// 
			// txtPulse3
			// 
			this.txtPulse3.Location = new System.Drawing.Point(306, 106);
			this.txtPulse3.Name = "txtPulse3";
			this.txtPulse3.Size = new System.Drawing.Size(90, 19);
			this.txtPulse3.TabIndex = 22;
			this.txtPulse3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtPulse3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPulse3_KeyPress);
			this.txtPulse3.Validated += new System.EventHandler(this.txtPulse3_Validated);
			// 
			// txtPulse2
			// 
			this.txtPulse2.Location = new System.Drawing.Point(210, 106);
			this.txtPulse2.Name = "txtPulse2";
			this.txtPulse2.Size = new System.Drawing.Size(90, 19);
			this.txtPulse2.TabIndex = 12;
			this.txtPulse2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtPulse2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPulse2_KeyPress);
			this.txtPulse2.Validated += new System.EventHandler(this.txtPulse2_Validated);
			// 
			// txtLead4
			// 
			this.txtLead4.Location = new System.Drawing.Point(402, 76);
			this.txtLead4.Name = "txtLead4";
			this.txtLead4.Size = new System.Drawing.Size(90, 19);
			this.txtLead4.TabIndex = 31;
			this.txtLead4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtLead4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLead4_KeyPress);
			this.txtLead4.Validated += new System.EventHandler(this.txtLead4_Validated);
			// 
			// txtLead3
			// 
			this.txtLead3.Location = new System.Drawing.Point(306, 76);
			this.txtLead3.Name = "txtLead3";
			this.txtLead3.Size = new System.Drawing.Size(90, 19);
			this.txtLead3.TabIndex = 21;
			this.txtLead3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtLead3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLead3_KeyPress);
			this.txtLead3.Validated += new System.EventHandler(this.txtLead3_Validated);
			// 
			// txtLead2
			// 
			this.txtLead2.Location = new System.Drawing.Point(210, 76);
			this.txtLead2.Name = "txtLead2";
			this.txtLead2.Size = new System.Drawing.Size(90, 19);
			this.txtLead2.TabIndex = 11;
			this.txtLead2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtLead2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLead2_KeyPress);
			this.txtLead2.Validated += new System.EventHandler(this.txtLead2_Validated);
			// 
			// txtPulse1
			// 
			this.txtPulse1.Location = new System.Drawing.Point(114, 106);
			this.txtPulse1.Name = "txtPulse1";
			this.txtPulse1.Size = new System.Drawing.Size(90, 19);
			this.txtPulse1.TabIndex = 2;
			this.txtPulse1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtPulse1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPulse1_KeyPress);
			this.txtPulse1.Validated += new System.EventHandler(this.txtPulse1_Validated);
			// 
			// txtStroke4
			// 
			this.txtStroke4.Location = new System.Drawing.Point(402, 47);
			this.txtStroke4.Name = "txtStroke4";
			this.txtStroke4.Size = new System.Drawing.Size(90, 19);
			this.txtStroke4.TabIndex = 30;
			this.txtStroke4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtStroke4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtStroke4_KeyPress);
			this.txtStroke4.Validated += new System.EventHandler(this.txtStroke4_Validated);
			// 
			// txtStroke3
			// 
			this.txtStroke3.Location = new System.Drawing.Point(306, 47);
			this.txtStroke3.Name = "txtStroke3";
			this.txtStroke3.Size = new System.Drawing.Size(90, 19);
			this.txtStroke3.TabIndex = 20;
			this.txtStroke3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtStroke3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtStroke3_KeyPress);
			this.txtStroke3.Validated += new System.EventHandler(this.txtStroke3_Validated);
			// 
			// txtStroke2
			// 
			this.txtStroke2.Location = new System.Drawing.Point(210, 47);
			this.txtStroke2.Name = "txtStroke2";
			this.txtStroke2.Size = new System.Drawing.Size(90, 19);
			this.txtStroke2.TabIndex = 10;
			this.txtStroke2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtStroke2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtStroke2_KeyPress);
			this.txtStroke2.Validated += new System.EventHandler(this.txtStroke2_Validated);
			// 
			// txtLead1
			// 
			this.txtLead1.Location = new System.Drawing.Point(114, 76);
			this.txtLead1.Name = "txtLead1";
			this.txtLead1.Size = new System.Drawing.Size(90, 19);
			this.txtLead1.TabIndex = 1;
			this.txtLead1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtLead1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLead1_KeyPress);
			this.txtLead1.Validated += new System.EventHandler(this.txtLead1_Validated);
			// 
			// label24
			// 
			this.label24.Location = new System.Drawing.Point(402, 23);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(90, 12);
			this.label24.TabIndex = 0;
			this.label24.Tag = "223";
			this.label24.Text = "4軸";
			this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label25
			// 
			this.label25.Location = new System.Drawing.Point(306, 23);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(90, 12);
			this.label25.TabIndex = 0;
			this.label25.Tag = "222";
			this.label25.Text = "3軸";
			this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label26
			// 
			this.label26.Location = new System.Drawing.Point(210, 23);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(90, 12);
			this.label26.TabIndex = 0;
			this.label26.Tag = "221";
			this.label26.Text = "2軸";
			this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtStroke1
			// 
			this.txtStroke1.Location = new System.Drawing.Point(114, 47);
			this.txtStroke1.Name = "txtStroke1";
			this.txtStroke1.Size = new System.Drawing.Size(90, 19);
			this.txtStroke1.TabIndex = 0;
			this.txtStroke1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtStroke1.TextChanged += new System.EventHandler(this.txtStroke1_TextChanged);
			this.txtStroke1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtStroke1_KeyPress);
			this.txtStroke1.Validated += new System.EventHandler(this.txtStroke1_Validated);
			// 
			// label27
			// 
			this.label27.Location = new System.Drawing.Point(114, 23);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(90, 12);
			this.label27.TabIndex = 0;
			this.label27.Tag = "220";
			this.label27.Text = "1軸";
			this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.Location = new System.Drawing.Point(25, 219);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(45, 12);
			this.label28.TabIndex = 0;
			this.label28.Text = "6. TYPE";
			this.label28.Visible = false;
			// 
			// label29
			// 
			this.label29.AutoSize = true;
			this.label29.Location = new System.Drawing.Point(25, 170);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(72, 12);
			this.label29.TabIndex = 0;
			this.label29.Text = "5. Auto Drive";
			// 
			// label30
			// 
			this.label30.AutoSize = true;
			this.label30.Location = new System.Drawing.Point(16, 219);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(11, 12);
			this.label30.TabIndex = 0;
			this.label30.Text = "*";
			this.label30.Visible = false;
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(25, 139);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(65, 12);
			this.label16.TabIndex = 0;
			this.label16.Text = "4. JOG VEL";
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(16, 139);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(11, 12);
			this.label17.TabIndex = 0;
			this.label17.Text = "*";
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(25, 109);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(52, 12);
			this.label18.TabIndex = 0;
			this.label18.Text = "3. PULSE";
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(16, 109);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(11, 12);
			this.label19.TabIndex = 0;
			this.label19.Text = "*";
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(25, 79);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(46, 12);
			this.label20.TabIndex = 0;
			this.label20.Text = "2. LEAD";
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point(16, 79);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(11, 12);
			this.label21.TabIndex = 0;
			this.label21.Text = "*";
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point(25, 50);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(61, 12);
			this.label22.TabIndex = 0;
			this.label22.Text = "1. STROKE";
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Location = new System.Drawing.Point(16, 50);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(11, 12);
			this.label23.TabIndex = 0;
			this.label23.Text = "*";
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.groupBox1);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(544, 360);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Tag = "592";
			this.tabPage1.Text = "原点復帰";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.txtSeq4);
			this.groupBox1.Controls.Add(this.txtSeq3);
			this.groupBox1.Controls.Add(this.txtSeq2);
			this.groupBox1.Controls.Add(this.txtSeq1);
			this.groupBox1.Controls.Add(this.txtPushVel4);
			this.groupBox1.Controls.Add(this.txtPushVel3);
			this.groupBox1.Controls.Add(this.txtPushVel2);
			this.groupBox1.Controls.Add(this.txtPushVel1);
			this.groupBox1.Controls.Add(this.txtOfsVel4);
			this.groupBox1.Controls.Add(this.txtOfsVel3);
			this.groupBox1.Controls.Add(this.txtOfsVel2);
			this.groupBox1.Controls.Add(this.txtOfsVel1);
			this.groupBox1.Controls.Add(this.txtVel4);
			this.groupBox1.Controls.Add(this.txtVel3);
			this.groupBox1.Controls.Add(this.txtVel2);
			this.groupBox1.Controls.Add(this.txtPush4);
			this.groupBox1.Controls.Add(this.txtPush3);
			this.groupBox1.Controls.Add(this.txtPush2);
			this.groupBox1.Controls.Add(this.txtVel1);
			this.groupBox1.Controls.Add(this.txtOffset4);
			this.groupBox1.Controls.Add(this.txtOffset3);
			this.groupBox1.Controls.Add(this.txtOffset2);
			this.groupBox1.Controls.Add(this.txtPush1);
			this.groupBox1.Controls.Add(this.label15);
			this.groupBox1.Controls.Add(this.label14);
			this.groupBox1.Controls.Add(this.label13);
			this.groupBox1.Controls.Add(this.txtOffset1);
			this.groupBox1.Controls.Add(this.label11);
			this.groupBox1.Controls.Add(this.label12);
			this.groupBox1.Controls.Add(this.label10);
			this.groupBox1.Controls.Add(this.label9);
			this.groupBox1.Controls.Add(this.label8);
			this.groupBox1.Controls.Add(this.label7);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Location = new System.Drawing.Point(10, 5);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(520, 316);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
			// 
			// txtSeq4
			// 
			this.txtSeq4.Location = new System.Drawing.Point(402, 180);
			this.txtSeq4.Name = "txtSeq4";
			this.txtSeq4.Size = new System.Drawing.Size(90, 19);
			this.txtSeq4.TabIndex = 23;
			this.txtSeq4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtSeq4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSeq4_KeyPress);
			this.txtSeq4.Validated += new System.EventHandler(this.txtSeq4_Validated);
			// 
			// txtSeq3
			// 
			this.txtSeq3.Location = new System.Drawing.Point(306, 180);
			this.txtSeq3.Name = "txtSeq3";
			this.txtSeq3.Size = new System.Drawing.Size(90, 19);
			this.txtSeq3.TabIndex = 17;
			this.txtSeq3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtSeq3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSeq3_KeyPress);
			this.txtSeq3.Validated += new System.EventHandler(this.txtSeq3_Validated);
			// 
			// txtSeq2
			// 
			this.txtSeq2.Location = new System.Drawing.Point(210, 180);
			this.txtSeq2.Name = "txtSeq2";
			this.txtSeq2.Size = new System.Drawing.Size(90, 19);
			this.txtSeq2.TabIndex = 11;
			this.txtSeq2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtSeq2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSeq2_KeyPress);
			this.txtSeq2.Validated += new System.EventHandler(this.txtSeq2_Validated);
			// 
			// txtSeq1
			// 
			this.txtSeq1.Location = new System.Drawing.Point(114, 180);
			this.txtSeq1.Name = "txtSeq1";
			this.txtSeq1.Size = new System.Drawing.Size(90, 19);
			this.txtSeq1.TabIndex = 5;
			this.txtSeq1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtSeq1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSeq1_KeyPress);
			this.txtSeq1.Validated += new System.EventHandler(this.txtSeq1_Validated);
			// 
			// txtPushVel4
			// 
			this.txtPushVel4.Location = new System.Drawing.Point(402, 153);
			this.txtPushVel4.Name = "txtPushVel4";
			this.txtPushVel4.Size = new System.Drawing.Size(90, 19);
			this.txtPushVel4.TabIndex = 22;
			this.txtPushVel4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtPushVel4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPushVel4_KeyPress);
			this.txtPushVel4.Validated += new System.EventHandler(this.txtPushVel4_Validated);
			// 
			// txtPushVel3
			// 
			this.txtPushVel3.Location = new System.Drawing.Point(306, 153);
			this.txtPushVel3.Name = "txtPushVel3";
			this.txtPushVel3.Size = new System.Drawing.Size(90, 19);
			this.txtPushVel3.TabIndex = 16;
			this.txtPushVel3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtPushVel3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPushVel3_KeyPress);
			this.txtPushVel3.Validated += new System.EventHandler(this.txtPushVel3_Validated);
			// 
			// txtPushVel2
			// 
			this.txtPushVel2.Location = new System.Drawing.Point(210, 153);
			this.txtPushVel2.Name = "txtPushVel2";
			this.txtPushVel2.Size = new System.Drawing.Size(90, 19);
			this.txtPushVel2.TabIndex = 10;
			this.txtPushVel2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtPushVel2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPushVel2_KeyPress);
			this.txtPushVel2.Validated += new System.EventHandler(this.txtPushVel2_Validated);
			// 
			// txtPushVel1
			// 
			this.txtPushVel1.Location = new System.Drawing.Point(114, 153);
			this.txtPushVel1.Name = "txtPushVel1";
			this.txtPushVel1.Size = new System.Drawing.Size(90, 19);
			this.txtPushVel1.TabIndex = 4;
			this.txtPushVel1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtPushVel1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPushVel1_KeyPress);
			this.txtPushVel1.Validated += new System.EventHandler(this.txtPushVel1_Validated);
			// 
			// txtOfsVel4
			// 
			this.txtOfsVel4.Location = new System.Drawing.Point(402, 126);
			this.txtOfsVel4.Name = "txtOfsVel4";
			this.txtOfsVel4.Size = new System.Drawing.Size(90, 19);
			this.txtOfsVel4.TabIndex = 21;
			this.txtOfsVel4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtOfsVel4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOfsVel4_KeyPress);
			this.txtOfsVel4.Validated += new System.EventHandler(this.txtOfsVel4_Validated);
			// 
			// txtOfsVel3
			// 
			this.txtOfsVel3.Location = new System.Drawing.Point(306, 126);
			this.txtOfsVel3.Name = "txtOfsVel3";
			this.txtOfsVel3.Size = new System.Drawing.Size(90, 19);
			this.txtOfsVel3.TabIndex = 15;
			this.txtOfsVel3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtOfsVel3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOfsVel3_KeyPress);
			this.txtOfsVel3.Validated += new System.EventHandler(this.txtOfsVel3_Validated);
			// 
			// txtOfsVel2
			// 
			this.txtOfsVel2.Location = new System.Drawing.Point(210, 126);
			this.txtOfsVel2.Name = "txtOfsVel2";
			this.txtOfsVel2.Size = new System.Drawing.Size(90, 19);
			this.txtOfsVel2.TabIndex = 9;
			this.txtOfsVel2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtOfsVel2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOfsVel2_KeyPress);
			this.txtOfsVel2.Validated += new System.EventHandler(this.txtOfsVel2_Validated);
			// 
			// txtOfsVel1
			// 
			this.txtOfsVel1.Location = new System.Drawing.Point(114, 126);
			this.txtOfsVel1.Name = "txtOfsVel1";
			this.txtOfsVel1.Size = new System.Drawing.Size(90, 19);
			this.txtOfsVel1.TabIndex = 3;
			this.txtOfsVel1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtOfsVel1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOfsVel1_KeyPress);
			this.txtOfsVel1.Validated += new System.EventHandler(this.txtOfsVel1_Validated);
			// 
			// txtVel4
			// 
			this.txtVel4.Location = new System.Drawing.Point(402, 99);
			this.txtVel4.Name = "txtVel4";
			this.txtVel4.Size = new System.Drawing.Size(90, 19);
			this.txtVel4.TabIndex = 20;
			this.txtVel4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtVel4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVel4_KeyPress);
			this.txtVel4.Validated += new System.EventHandler(this.txtVel4_Validated);
			// 
			// txtVel3
			// 
			this.txtVel3.Location = new System.Drawing.Point(306, 99);
			this.txtVel3.Name = "txtVel3";
			this.txtVel3.Size = new System.Drawing.Size(90, 19);
			this.txtVel3.TabIndex = 14;
			this.txtVel3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtVel3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVel3_KeyPress);
			this.txtVel3.Validated += new System.EventHandler(this.txtVel3_Validated);
			// 
			// txtVel2
			// 
			this.txtVel2.Location = new System.Drawing.Point(210, 99);
			this.txtVel2.Name = "txtVel2";
			this.txtVel2.Size = new System.Drawing.Size(90, 19);
			this.txtVel2.TabIndex = 8;
			this.txtVel2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtVel2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVel2_KeyPress);
			this.txtVel2.Validated += new System.EventHandler(this.txtVel2_Validated);
			// 
			// txtPush4
			// 
			this.txtPush4.Location = new System.Drawing.Point(402, 72);
			this.txtPush4.Name = "txtPush4";
			this.txtPush4.Size = new System.Drawing.Size(90, 19);
			this.txtPush4.TabIndex = 19;
			this.txtPush4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtPush4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPush4_KeyPress);
			this.txtPush4.Validated += new System.EventHandler(this.txtPush4_Validated);
			// 
			// txtPush3
			// 
			this.txtPush3.Location = new System.Drawing.Point(306, 72);
			this.txtPush3.Name = "txtPush3";
			this.txtPush3.Size = new System.Drawing.Size(90, 19);
			this.txtPush3.TabIndex = 13;
			this.txtPush3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtPush3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPush3_KeyPress);
			this.txtPush3.Validated += new System.EventHandler(this.txtPush3_Validated);
			// 
			// txtPush2
			// 
			this.txtPush2.Location = new System.Drawing.Point(210, 72);
			this.txtPush2.Name = "txtPush2";
			this.txtPush2.Size = new System.Drawing.Size(90, 19);
			this.txtPush2.TabIndex = 7;
			this.txtPush2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtPush2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPush2_KeyPress);
			this.txtPush2.Validated += new System.EventHandler(this.txtPush2_Validated);
			// 
			// txtVel1
			// 
			this.txtVel1.Location = new System.Drawing.Point(114, 99);
			this.txtVel1.Name = "txtVel1";
			this.txtVel1.Size = new System.Drawing.Size(90, 19);
			this.txtVel1.TabIndex = 2;
			this.txtVel1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtVel1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVel1_KeyPress);
			this.txtVel1.Validated += new System.EventHandler(this.txtVel1_Validated);
			// 
			// txtOffset4
			// 
			this.txtOffset4.Location = new System.Drawing.Point(402, 45);
			this.txtOffset4.Name = "txtOffset4";
			this.txtOffset4.Size = new System.Drawing.Size(90, 19);
			this.txtOffset4.TabIndex = 18;
			this.txtOffset4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtOffset4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOffset4_KeyPress);
			this.txtOffset4.Validated += new System.EventHandler(this.txtOffset4_Validated);
			// 
			// txtOffset3
			// 
			this.txtOffset3.Location = new System.Drawing.Point(306, 45);
			this.txtOffset3.Name = "txtOffset3";
			this.txtOffset3.Size = new System.Drawing.Size(90, 19);
			this.txtOffset3.TabIndex = 12;
			this.txtOffset3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtOffset3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOffset3_KeyPress);
			this.txtOffset3.Validated += new System.EventHandler(this.txtOffset3_Validated);
			// 
			// txtOffset2
			// 
			this.txtOffset2.Location = new System.Drawing.Point(210, 45);
			this.txtOffset2.Name = "txtOffset2";
			this.txtOffset2.Size = new System.Drawing.Size(90, 19);
			this.txtOffset2.TabIndex = 6;
			this.txtOffset2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtOffset2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOffset2_KeyPress);
			this.txtOffset2.Validated += new System.EventHandler(this.txtOffset2_Validated);
			// 
			// txtPush1
			// 
			this.txtPush1.Location = new System.Drawing.Point(114, 72);
			this.txtPush1.Name = "txtPush1";
			this.txtPush1.Size = new System.Drawing.Size(90, 19);
			this.txtPush1.TabIndex = 1;
			this.txtPush1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtPush1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPush1_KeyPress);
			this.txtPush1.Validated += new System.EventHandler(this.txtPush1_Validated);
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(402, 21);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(90, 12);
			this.label15.TabIndex = 0;
			this.label15.Tag = "223";
			this.label15.Text = "4軸";
			this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(306, 21);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(90, 12);
			this.label14.TabIndex = 0;
			this.label14.Tag = "222";
			this.label14.Text = "3軸";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(210, 21);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(90, 12);
			this.label13.TabIndex = 0;
			this.label13.Tag = "221";
			this.label13.Text = "2軸";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtOffset1
			// 
			this.txtOffset1.Location = new System.Drawing.Point(114, 45);
			this.txtOffset1.Name = "txtOffset1";
			this.txtOffset1.Size = new System.Drawing.Size(90, 19);
			this.txtOffset1.TabIndex = 0;
			this.txtOffset1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtOffset1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOffset1_KeyPress);
			this.txtOffset1.Validated += new System.EventHandler(this.txtOffset1_Validated);
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(114, 21);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(90, 12);
			this.label11.TabIndex = 0;
			this.label11.Tag = "220";
			this.label11.Text = "1軸";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(25, 183);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(39, 12);
			this.label12.TabIndex = 0;
			this.label12.Text = "6. SEQ";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(25, 156);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(68, 12);
			this.label10.TabIndex = 0;
			this.label10.Text = "5. PUSHVEL";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(16, 156);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(11, 12);
			this.label9.TabIndex = 0;
			this.label9.Text = "*";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(25, 129);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(60, 12);
			this.label8.TabIndex = 0;
			this.label8.Text = "4. OFSVEL";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(16, 129);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(11, 12);
			this.label7.TabIndex = 0;
			this.label7.Text = "*";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(25, 102);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(38, 12);
			this.label6.TabIndex = 0;
			this.label6.Text = "3. VEL";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(16, 102);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(11, 12);
			this.label5.TabIndex = 0;
			this.label5.Text = "*";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(25, 75);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(47, 12);
			this.label4.TabIndex = 0;
			this.label4.Text = "2. PUSH";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(16, 75);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(11, 12);
			this.label3.TabIndex = 0;
			this.label3.Text = "*";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(25, 48);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(60, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "1. OFFSET";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(16, 48);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(11, 12);
			this.label2.TabIndex = 0;
			this.label2.Text = "*";
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.tabPage1);
			this.tabControl.Controls.Add(this.tabPage2);
			this.tabControl.Controls.Add(this.tabPage3);
			this.tabControl.Controls.Add(this.tabPage5);
			this.tabControl.Location = new System.Drawing.Point(12, 12);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(552, 386);
			this.tabControl.TabIndex = 0;
			// 
			// FrmParameter
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(574, 500);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.groupBox8);
			this.Controls.Add(this.groupBox7);
			this.Controls.Add(this.groupBox6);
			this.Controls.Add(this.tabControl);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon) (resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmParameter";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Tag = "601";
			this.Text = "パラメータ";
			this.Load += new System.EventHandler(this.FrmParameter_Load);
			this.groupBox6.ResumeLayout(false);
			this.groupBox6.PerformLayout();
			this.groupBox7.ResumeLayout(false);
			this.groupBox8.ResumeLayout(false);
			this.tabPage5.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.pnlNoHome.ResumeLayout(false);
			this.pnlNoHome.PerformLayout();
			this.pnlZenjiku.ResumeLayout(false);
			this.pnlZenjiku.PerformLayout();
			this.pnlAutoHome.ResumeLayout(false);
			this.pnlOutmode.ResumeLayout(false);
			this.pnlPputWrite.ResumeLayout(false);
			this.pnlAlmClear.ResumeLayout(false);
			this.pnlAlmClear.PerformLayout();
			this.pnlEmgLogic.ResumeLayout(false);
			this.tabPage3.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.tabPage1.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.tabControl.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
