namespace XA_PB4
{
    partial class FrmPosRev
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPosRev));
            this.flgdData = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.grpAxisX = new System.Windows.Forms.GroupBox();
            this.imgHomeGreenX = new System.Windows.Forms.PictureBox();
            this.imgHomeWhite = new System.Windows.Forms.PictureBox();
            this.chkServoOnX = new System.Windows.Forms.CheckBox();
            this.label17 = new System.Windows.Forms.Label();
            this.cmdJOG_FwdX = new System.Windows.Forms.Button();
            this.cmdJOG_BckX = new System.Windows.Forms.Button();
            this.lblTeachingPosX = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.grpAxisY = new System.Windows.Forms.GroupBox();
            this.imgHomeGreenY = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.chkServoOnY = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmdJOG_FwdY = new System.Windows.Forms.Button();
            this.cmdJOG_BckY = new System.Windows.Forms.Button();
            this.lblTeachingPosY = new System.Windows.Forms.Label();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.lblAcc = new System.Windows.Forms.Label();
            this.lblVel = new System.Windows.Forms.Label();
            this.btnTeachSet = new System.Windows.Forms.Button();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.btnTeachMove = new System.Windows.Forms.Button();
            this.rdoBasePoint2 = new System.Windows.Forms.RadioButton();
            this.rdoBasePoint1 = new System.Windows.Forms.RadioButton();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.numVel = new System.Windows.Forms.NumericUpDown();
            this.lblPercent = new System.Windows.Forms.Label();
            this.rdoPulse100 = new System.Windows.Forms.RadioButton();
            this.rdoPulse10 = new System.Windows.Forms.RadioButton();
            this.rdoPulse1 = new System.Windows.Forms.RadioButton();
            this.rdoJog = new System.Windows.Forms.RadioButton();
            this.chkDirectTeach = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmbAxisX = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbAxisY = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbBasePosNo2 = new System.Windows.Forms.ComboBox();
            this.cmbBasePosNo1 = new System.Windows.Forms.ComboBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.txtBasePosNo2Y = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtBasePosNo2X = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.txtBasePosNo1Y = new System.Windows.Forms.TextBox();
            this.txtBasePosNo1X = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.txtActBase2Y = new System.Windows.Forms.TextBox();
            this.btnReadPos2 = new System.Windows.Forms.Button();
            this.txtActBase2X = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.txtActBase1Y = new System.Windows.Forms.TextBox();
            this.btnReadPos1 = new System.Windows.Forms.Button();
            this.txtActBase1X = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.btnRevProc = new System.Windows.Forms.Button();
            this.btnTeachingHome = new System.Windows.Forms.Button();
            this.btnDispGraphic = new System.Windows.Forms.Button();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.cmbTargetPosTo = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbTargetPosFrom = new System.Windows.Forms.ComboBox();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.flgdData)).BeginInit();
            this.grpAxisX.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgHomeGreenX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgHomeWhite)).BeginInit();
            this.grpAxisY.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgHomeGreenY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.groupBox10.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numVel)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.groupBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.SuspendLayout();
            // 
            // flgdData
            // 
            this.flgdData.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.flgdData.AllowEditing = false;
            this.flgdData.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.flgdData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.flgdData.AutoClipboard = true;
            this.flgdData.ColumnInfo = resources.GetString("flgdData.ColumnInfo");
            this.flgdData.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveDown;
            this.flgdData.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveDown;
            this.flgdData.Location = new System.Drawing.Point(12, 90);
            this.flgdData.Name = "flgdData";
            this.flgdData.Rows.Count = 2;
            this.flgdData.Rows.DefaultSize = 16;
            this.flgdData.Rows.Fixed = 2;
            this.flgdData.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.flgdData.Size = new System.Drawing.Size(319, 193);
            this.flgdData.StyleInfo = resources.GetString("flgdData.StyleInfo");
            this.flgdData.TabIndex = 8;
            this.flgdData.SelChange += new System.EventHandler(this.flgdData_SelChange);
            // 
            // grpAxisX
            // 
            this.grpAxisX.Controls.Add(this.imgHomeGreenX);
            this.grpAxisX.Controls.Add(this.imgHomeWhite);
            this.grpAxisX.Controls.Add(this.chkServoOnX);
            this.grpAxisX.Controls.Add(this.label17);
            this.grpAxisX.Controls.Add(this.cmdJOG_FwdX);
            this.grpAxisX.Controls.Add(this.cmdJOG_BckX);
            this.grpAxisX.Controls.Add(this.lblTeachingPosX);
            this.grpAxisX.Location = new System.Drawing.Point(335, 12);
            this.grpAxisX.Name = "grpAxisX";
            this.grpAxisX.Size = new System.Drawing.Size(99, 163);
            this.grpAxisX.TabIndex = 3;
            this.grpAxisX.TabStop = false;
            this.grpAxisX.Text = "AxisX";
            // 
            // imgHomeGreenX
            // 
            this.imgHomeGreenX.Cursor = System.Windows.Forms.Cursors.Default;
            this.imgHomeGreenX.Image = ((System.Drawing.Image)(resources.GetObject("imgHomeGreenX.Image")));
            this.imgHomeGreenX.Location = new System.Drawing.Point(64, 21);
            this.imgHomeGreenX.Name = "imgHomeGreenX";
            this.imgHomeGreenX.Size = new System.Drawing.Size(32, 32);
            this.imgHomeGreenX.TabIndex = 114;
            this.imgHomeGreenX.TabStop = false;
            // 
            // imgHomeWhite
            // 
            this.imgHomeWhite.Cursor = System.Windows.Forms.Cursors.Default;
            this.imgHomeWhite.Image = ((System.Drawing.Image)(resources.GetObject("imgHomeWhite.Image")));
            this.imgHomeWhite.Location = new System.Drawing.Point(64, 21);
            this.imgHomeWhite.Name = "imgHomeWhite";
            this.imgHomeWhite.Size = new System.Drawing.Size(32, 32);
            this.imgHomeWhite.TabIndex = 115;
            this.imgHomeWhite.TabStop = false;
            // 
            // chkServoOnX
            // 
            this.chkServoOnX.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkServoOnX.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkServoOnX.Location = new System.Drawing.Point(12, 128);
            this.chkServoOnX.Name = "chkServoOnX";
            this.chkServoOnX.Size = new System.Drawing.Size(78, 26);
            this.chkServoOnX.TabIndex = 2;
            this.chkServoOnX.Text = "Drive ON";
            this.chkServoOnX.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkServoOnX.UseVisualStyleBackColor = true;
            this.chkServoOnX.Visible = false;
            this.chkServoOnX.CheckedChanged += new System.EventHandler(this.chkServoOn_CheckedChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Cursor = System.Windows.Forms.Cursors.Default;
            this.label17.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label17.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label17.Location = new System.Drawing.Point(11, 30);
            this.label17.Name = "label17";
            this.label17.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label17.Size = new System.Drawing.Size(41, 13);
            this.label17.TabIndex = 113;
            this.label17.Tag = "217";
            this.label17.Text = "HOME";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmdJOG_FwdX
            // 
            this.cmdJOG_FwdX.BackColor = System.Drawing.SystemColors.Control;
            this.cmdJOG_FwdX.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdJOG_FwdX.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold);
            this.cmdJOG_FwdX.ForeColor = System.Drawing.Color.White;
            this.cmdJOG_FwdX.Image = ((System.Drawing.Image)(resources.GetObject("cmdJOG_FwdX.Image")));
            this.cmdJOG_FwdX.Location = new System.Drawing.Point(51, 88);
            this.cmdJOG_FwdX.Name = "cmdJOG_FwdX";
            this.cmdJOG_FwdX.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdJOG_FwdX.Size = new System.Drawing.Size(39, 33);
            this.cmdJOG_FwdX.TabIndex = 1;
            this.cmdJOG_FwdX.Text = "+";
            this.cmdJOG_FwdX.UseVisualStyleBackColor = false;
            this.cmdJOG_FwdX.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmdJOG_FwdX_MouseDown);
            this.cmdJOG_FwdX.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cmdJOG_MouseUp);
            // 
            // cmdJOG_BckX
            // 
            this.cmdJOG_BckX.BackColor = System.Drawing.SystemColors.Control;
            this.cmdJOG_BckX.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdJOG_BckX.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold);
            this.cmdJOG_BckX.ForeColor = System.Drawing.Color.White;
            this.cmdJOG_BckX.Image = ((System.Drawing.Image)(resources.GetObject("cmdJOG_BckX.Image")));
            this.cmdJOG_BckX.Location = new System.Drawing.Point(12, 88);
            this.cmdJOG_BckX.Name = "cmdJOG_BckX";
            this.cmdJOG_BckX.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdJOG_BckX.Size = new System.Drawing.Size(39, 33);
            this.cmdJOG_BckX.TabIndex = 0;
            this.cmdJOG_BckX.Text = "-";
            this.cmdJOG_BckX.UseVisualStyleBackColor = false;
            this.cmdJOG_BckX.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmdJOG_BckX_MouseDown);
            this.cmdJOG_BckX.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cmdJOG_MouseUp);
            // 
            // lblTeachingPosX
            // 
            this.lblTeachingPosX.BackColor = System.Drawing.Color.Black;
            this.lblTeachingPosX.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTeachingPosX.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTeachingPosX.Font = new System.Drawing.Font("Digital", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTeachingPosX.ForeColor = System.Drawing.Color.Lime;
            this.lblTeachingPosX.Location = new System.Drawing.Point(12, 59);
            this.lblTeachingPosX.Name = "lblTeachingPosX";
            this.lblTeachingPosX.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTeachingPosX.Size = new System.Drawing.Size(76, 22);
            this.lblTeachingPosX.TabIndex = 112;
            this.lblTeachingPosX.Text = "-";
            this.lblTeachingPosX.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(2, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 12);
            this.label1.TabIndex = 6;
            this.label1.Tag = "1220";
            this.label1.Text = "X軸";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grpAxisY
            // 
            this.grpAxisY.Controls.Add(this.imgHomeGreenY);
            this.grpAxisY.Controls.Add(this.pictureBox3);
            this.grpAxisY.Controls.Add(this.chkServoOnY);
            this.grpAxisY.Controls.Add(this.label2);
            this.grpAxisY.Controls.Add(this.cmdJOG_FwdY);
            this.grpAxisY.Controls.Add(this.cmdJOG_BckY);
            this.grpAxisY.Controls.Add(this.lblTeachingPosY);
            this.grpAxisY.Location = new System.Drawing.Point(440, 12);
            this.grpAxisY.Name = "grpAxisY";
            this.grpAxisY.Size = new System.Drawing.Size(99, 163);
            this.grpAxisY.TabIndex = 4;
            this.grpAxisY.TabStop = false;
            this.grpAxisY.Text = "AxisY";
            // 
            // imgHomeGreenY
            // 
            this.imgHomeGreenY.Cursor = System.Windows.Forms.Cursors.Default;
            this.imgHomeGreenY.Image = ((System.Drawing.Image)(resources.GetObject("imgHomeGreenY.Image")));
            this.imgHomeGreenY.Location = new System.Drawing.Point(64, 21);
            this.imgHomeGreenY.Name = "imgHomeGreenY";
            this.imgHomeGreenY.Size = new System.Drawing.Size(32, 32);
            this.imgHomeGreenY.TabIndex = 114;
            this.imgHomeGreenY.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(64, 21);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(32, 32);
            this.pictureBox3.TabIndex = 115;
            this.pictureBox3.TabStop = false;
            // 
            // chkServoOnY
            // 
            this.chkServoOnY.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkServoOnY.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkServoOnY.Location = new System.Drawing.Point(11, 128);
            this.chkServoOnY.Name = "chkServoOnY";
            this.chkServoOnY.Size = new System.Drawing.Size(78, 26);
            this.chkServoOnY.TabIndex = 2;
            this.chkServoOnY.Text = "Drive ON";
            this.chkServoOnY.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkServoOnY.UseVisualStyleBackColor = true;
            this.chkServoOnY.Visible = false;
            this.chkServoOnY.CheckedChanged += new System.EventHandler(this.chkServoOn_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Cursor = System.Windows.Forms.Cursors.Default;
            this.label2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(11, 30);
            this.label2.Name = "label2";
            this.label2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label2.Size = new System.Drawing.Size(41, 13);
            this.label2.TabIndex = 113;
            this.label2.Tag = "217";
            this.label2.Text = "HOME";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmdJOG_FwdY
            // 
            this.cmdJOG_FwdY.BackColor = System.Drawing.SystemColors.Control;
            this.cmdJOG_FwdY.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdJOG_FwdY.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold);
            this.cmdJOG_FwdY.ForeColor = System.Drawing.Color.White;
            this.cmdJOG_FwdY.Image = ((System.Drawing.Image)(resources.GetObject("cmdJOG_FwdY.Image")));
            this.cmdJOG_FwdY.Location = new System.Drawing.Point(50, 88);
            this.cmdJOG_FwdY.Name = "cmdJOG_FwdY";
            this.cmdJOG_FwdY.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdJOG_FwdY.Size = new System.Drawing.Size(39, 33);
            this.cmdJOG_FwdY.TabIndex = 1;
            this.cmdJOG_FwdY.Text = "+";
            this.cmdJOG_FwdY.UseVisualStyleBackColor = false;
            this.cmdJOG_FwdY.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmdJOG_FwdY_MouseDown);
            this.cmdJOG_FwdY.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cmdJOG_MouseUp);
            // 
            // cmdJOG_BckY
            // 
            this.cmdJOG_BckY.BackColor = System.Drawing.SystemColors.Control;
            this.cmdJOG_BckY.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdJOG_BckY.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold);
            this.cmdJOG_BckY.ForeColor = System.Drawing.Color.White;
            this.cmdJOG_BckY.Image = ((System.Drawing.Image)(resources.GetObject("cmdJOG_BckY.Image")));
            this.cmdJOG_BckY.Location = new System.Drawing.Point(11, 88);
            this.cmdJOG_BckY.Name = "cmdJOG_BckY";
            this.cmdJOG_BckY.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdJOG_BckY.Size = new System.Drawing.Size(39, 33);
            this.cmdJOG_BckY.TabIndex = 0;
            this.cmdJOG_BckY.Text = "-";
            this.cmdJOG_BckY.UseVisualStyleBackColor = false;
            this.cmdJOG_BckY.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmdJOG_BckY_MouseDown);
            this.cmdJOG_BckY.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cmdJOG_MouseUp);
            // 
            // lblTeachingPosY
            // 
            this.lblTeachingPosY.BackColor = System.Drawing.Color.Black;
            this.lblTeachingPosY.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTeachingPosY.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTeachingPosY.Font = new System.Drawing.Font("Digital", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTeachingPosY.ForeColor = System.Drawing.Color.Lime;
            this.lblTeachingPosY.Location = new System.Drawing.Point(11, 59);
            this.lblTeachingPosY.Name = "lblTeachingPosY";
            this.lblTeachingPosY.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTeachingPosY.Size = new System.Drawing.Size(76, 22);
            this.lblTeachingPosY.TabIndex = 112;
            this.lblTeachingPosY.Text = "-";
            this.lblTeachingPosY.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.btnTeachMove);
            this.groupBox10.Controls.Add(this.rdoBasePoint2);
            this.groupBox10.Controls.Add(this.rdoBasePoint1);
            this.groupBox10.Location = new System.Drawing.Point(699, 12);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(105, 163);
            this.groupBox10.TabIndex = 6;
            this.groupBox10.TabStop = false;
            this.groupBox10.Tag = "511";
            this.groupBox10.Text = "移動";
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.lblAcc);
            this.groupBox11.Controls.Add(this.lblVel);
            this.groupBox11.Controls.Add(this.btnTeachSet);
            this.groupBox11.Controls.Add(this.label26);
            this.groupBox11.Controls.Add(this.label27);
            this.groupBox11.Controls.Add(this.label28);
            this.groupBox11.Controls.Add(this.label29);
            this.groupBox11.Location = new System.Drawing.Point(805, 27);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(11, 110);
            this.groupBox11.TabIndex = 109;
            this.groupBox11.TabStop = false;
            this.groupBox11.Visible = false;
            // 
            // lblAcc
            // 
            this.lblAcc.BackColor = System.Drawing.Color.White;
            this.lblAcc.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAcc.Location = new System.Drawing.Point(11, 60);
            this.lblAcc.Name = "lblAcc";
            this.lblAcc.Size = new System.Drawing.Size(44, 13);
            this.lblAcc.TabIndex = 110;
            this.lblAcc.Text = "50";
            this.lblAcc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblVel
            // 
            this.lblVel.BackColor = System.Drawing.Color.White;
            this.lblVel.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblVel.Location = new System.Drawing.Point(12, 27);
            this.lblVel.Name = "lblVel";
            this.lblVel.Size = new System.Drawing.Size(44, 13);
            this.lblVel.TabIndex = 110;
            this.lblVel.Text = "50";
            this.lblVel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnTeachSet
            // 
            this.btnTeachSet.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnTeachSet.Location = new System.Drawing.Point(14, 81);
            this.btnTeachSet.Name = "btnTeachSet";
            this.btnTeachSet.Size = new System.Drawing.Size(75, 25);
            this.btnTeachSet.TabIndex = 109;
            this.btnTeachSet.Tag = "2030";
            this.btnTeachSet.Text = "設定";
            this.btnTeachSet.UseVisualStyleBackColor = true;
            this.btnTeachSet.Click += new System.EventHandler(this.btnTeachSet_Click);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.BackColor = System.Drawing.Color.Transparent;
            this.label26.Cursor = System.Windows.Forms.Cursors.Default;
            this.label26.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label26.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label26.Location = new System.Drawing.Point(12, 48);
            this.label26.Name = "label26";
            this.label26.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label26.Size = new System.Drawing.Size(38, 11);
            this.label26.TabIndex = 108;
            this.label26.Tag = "226";
            this.label26.Text = "加速度";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.BackColor = System.Drawing.Color.Transparent;
            this.label27.Cursor = System.Windows.Forms.Cursors.Default;
            this.label27.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label27.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label27.Location = new System.Drawing.Point(59, 61);
            this.label27.Name = "label27";
            this.label27.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label27.Size = new System.Drawing.Size(18, 11);
            this.label27.TabIndex = 108;
            this.label27.Text = "ms";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.BackColor = System.Drawing.Color.Transparent;
            this.label28.Cursor = System.Windows.Forms.Cursors.Default;
            this.label28.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label28.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label28.Location = new System.Drawing.Point(59, 28);
            this.label28.Name = "label28";
            this.label28.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label28.Size = new System.Drawing.Size(32, 11);
            this.label28.TabIndex = 108;
            this.label28.Text = "mm/s";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.BackColor = System.Drawing.Color.Transparent;
            this.label29.Cursor = System.Windows.Forms.Cursors.Default;
            this.label29.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label29.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label29.Location = new System.Drawing.Point(12, 15);
            this.label29.Name = "label29";
            this.label29.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label29.Size = new System.Drawing.Size(27, 11);
            this.label29.TabIndex = 108;
            this.label29.Tag = "225";
            this.label29.Text = "速度";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnTeachMove
            // 
            this.btnTeachMove.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnTeachMove.Image = ((System.Drawing.Image)(resources.GetObject("btnTeachMove.Image")));
            this.btnTeachMove.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnTeachMove.Location = new System.Drawing.Point(15, 76);
            this.btnTeachMove.Name = "btnTeachMove";
            this.btnTeachMove.Size = new System.Drawing.Size(78, 38);
            this.btnTeachMove.TabIndex = 2;
            this.btnTeachMove.Tag = "511";
            this.btnTeachMove.Text = "移動";
            this.btnTeachMove.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnTeachMove.UseVisualStyleBackColor = true;
            this.btnTeachMove.Click += new System.EventHandler(this.btnTeachMove_Click);
            // 
            // rdoBasePoint2
            // 
            this.rdoBasePoint2.AutoSize = true;
            this.rdoBasePoint2.Location = new System.Drawing.Point(12, 42);
            this.rdoBasePoint2.Name = "rdoBasePoint2";
            this.rdoBasePoint2.Size = new System.Drawing.Size(53, 16);
            this.rdoBasePoint2.TabIndex = 1;
            this.rdoBasePoint2.Tag = "3234";
            this.rdoBasePoint2.Text = "基点2";
            this.rdoBasePoint2.UseVisualStyleBackColor = true;
            // 
            // rdoBasePoint1
            // 
            this.rdoBasePoint1.AutoSize = true;
            this.rdoBasePoint1.Checked = true;
            this.rdoBasePoint1.Location = new System.Drawing.Point(12, 23);
            this.rdoBasePoint1.Name = "rdoBasePoint1";
            this.rdoBasePoint1.Size = new System.Drawing.Size(53, 16);
            this.rdoBasePoint1.TabIndex = 0;
            this.rdoBasePoint1.TabStop = true;
            this.rdoBasePoint1.Tag = "3233";
            this.rdoBasePoint1.Text = "基点1";
            this.rdoBasePoint1.UseVisualStyleBackColor = true;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.numVel);
            this.groupBox8.Controls.Add(this.lblPercent);
            this.groupBox8.Controls.Add(this.rdoPulse100);
            this.groupBox8.Controls.Add(this.rdoPulse10);
            this.groupBox8.Controls.Add(this.rdoPulse1);
            this.groupBox8.Controls.Add(this.rdoJog);
            this.groupBox8.Controls.Add(this.chkDirectTeach);
            this.groupBox8.Location = new System.Drawing.Point(546, 12);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(148, 163);
            this.groupBox8.TabIndex = 5;
            this.groupBox8.TabStop = false;
            this.groupBox8.Tag = "2207";
            this.groupBox8.Text = "動作選択";
            // 
            // numVel
            // 
            this.numVel.BackColor = System.Drawing.Color.White;
            this.numVel.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.numVel.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numVel.Location = new System.Drawing.Point(11, 37);
            this.numVel.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numVel.Name = "numVel";
            this.numVel.ReadOnly = true;
            this.numVel.Size = new System.Drawing.Size(63, 20);
            this.numVel.TabIndex = 0;
            this.numVel.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // lblPercent
            // 
            this.lblPercent.AutoSize = true;
            this.lblPercent.BackColor = System.Drawing.SystemColors.Control;
            this.lblPercent.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPercent.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPercent.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPercent.Location = new System.Drawing.Point(78, 39);
            this.lblPercent.Name = "lblPercent";
            this.lblPercent.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPercent.Size = new System.Drawing.Size(15, 15);
            this.lblPercent.TabIndex = 49;
            this.lblPercent.Text = "%";
            // 
            // rdoPulse100
            // 
            this.rdoPulse100.AutoSize = true;
            this.rdoPulse100.Location = new System.Drawing.Point(11, 103);
            this.rdoPulse100.Name = "rdoPulse100";
            this.rdoPulse100.Size = new System.Drawing.Size(123, 16);
            this.rdoPulse100.TabIndex = 3;
            this.rdoPulse100.Tag = "2211";
            this.rdoPulse100.Text = "パルス送り 100パルス";
            this.rdoPulse100.UseVisualStyleBackColor = true;
            // 
            // rdoPulse10
            // 
            this.rdoPulse10.AutoSize = true;
            this.rdoPulse10.Location = new System.Drawing.Point(11, 85);
            this.rdoPulse10.Name = "rdoPulse10";
            this.rdoPulse10.Size = new System.Drawing.Size(117, 16);
            this.rdoPulse10.TabIndex = 2;
            this.rdoPulse10.Tag = "2210";
            this.rdoPulse10.Text = "パルス送り 10パルス";
            this.rdoPulse10.UseVisualStyleBackColor = true;
            // 
            // rdoPulse1
            // 
            this.rdoPulse1.AutoSize = true;
            this.rdoPulse1.Location = new System.Drawing.Point(11, 67);
            this.rdoPulse1.Name = "rdoPulse1";
            this.rdoPulse1.Size = new System.Drawing.Size(111, 16);
            this.rdoPulse1.TabIndex = 1;
            this.rdoPulse1.Tag = "2209";
            this.rdoPulse1.Text = "パルス送り 1パルス";
            this.rdoPulse1.UseVisualStyleBackColor = true;
            // 
            // rdoJog
            // 
            this.rdoJog.AutoSize = true;
            this.rdoJog.Checked = true;
            this.rdoJog.Location = new System.Drawing.Point(11, 18);
            this.rdoJog.Name = "rdoJog";
            this.rdoJog.Size = new System.Drawing.Size(66, 16);
            this.rdoJog.TabIndex = 0;
            this.rdoJog.TabStop = true;
            this.rdoJog.Tag = "2208";
            this.rdoJog.Text = "JOG送り";
            this.rdoJog.UseVisualStyleBackColor = true;
            // 
            // chkDirectTeach
            // 
            this.chkDirectTeach.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkDirectTeach.BackColor = System.Drawing.SystemColors.Control;
            this.chkDirectTeach.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkDirectTeach.Location = new System.Drawing.Point(11, 128);
            this.chkDirectTeach.Name = "chkDirectTeach";
            this.chkDirectTeach.Size = new System.Drawing.Size(123, 26);
            this.chkDirectTeach.TabIndex = 4;
            this.chkDirectTeach.Tag = "2228";
            this.chkDirectTeach.Text = "ダイレクトティーチング";
            this.chkDirectTeach.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkDirectTeach.UseVisualStyleBackColor = false;
            this.chkDirectTeach.CheckedChanged += new System.EventHandler(this.chkDirectTeach_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmbAxisX);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cmbAxisY);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(115, 70);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Tag = "3239";
            this.groupBox1.Text = "軸選択";
            // 
            // cmbAxisX
            // 
            this.cmbAxisX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAxisX.DropDownWidth = 62;
            this.cmbAxisX.FormattingEnabled = true;
            this.cmbAxisX.Location = new System.Drawing.Point(47, 18);
            this.cmbAxisX.Name = "cmbAxisX";
            this.cmbAxisX.Size = new System.Drawing.Size(62, 20);
            this.cmbAxisX.TabIndex = 0;
            this.cmbAxisX.SelectedIndexChanged += new System.EventHandler(this.cmbAxisX_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(2, 44);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(44, 12);
            this.label4.TabIndex = 6;
            this.label4.Tag = "1221";
            this.label4.Text = "Y軸";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbAxisY
            // 
            this.cmbAxisY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAxisY.FormattingEnabled = true;
            this.cmbAxisY.Location = new System.Drawing.Point(47, 41);
            this.cmbAxisY.Name = "cmbAxisY";
            this.cmbAxisY.Size = new System.Drawing.Size(62, 20);
            this.cmbAxisY.TabIndex = 1;
            this.cmbAxisY.SelectedIndexChanged += new System.EventHandler(this.cmbAxisY_SelectedIndexChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.cmbBasePosNo2);
            this.groupBox2.Controls.Add(this.cmbBasePosNo1);
            this.groupBox2.Location = new System.Drawing.Point(126, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(117, 70);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Tag = "3240";
            this.groupBox2.Text = "基点PosNo選択";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(5, 44);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(42, 12);
            this.label3.TabIndex = 6;
            this.label3.Tag = "3234";
            this.label3.Text = "基点2";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(5, 21);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(42, 12);
            this.label5.TabIndex = 6;
            this.label5.Tag = "3233";
            this.label5.Text = "基点1";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbBasePosNo2
            // 
            this.cmbBasePosNo2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBasePosNo2.FormattingEnabled = true;
            this.cmbBasePosNo2.Location = new System.Drawing.Point(48, 41);
            this.cmbBasePosNo2.Name = "cmbBasePosNo2";
            this.cmbBasePosNo2.Size = new System.Drawing.Size(62, 20);
            this.cmbBasePosNo2.TabIndex = 1;
            this.cmbBasePosNo2.SelectedIndexChanged += new System.EventHandler(this.cmbBasePosNo2_SelectedIndexChanged);
            // 
            // cmbBasePosNo1
            // 
            this.cmbBasePosNo1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBasePosNo1.FormattingEnabled = true;
            this.cmbBasePosNo1.Location = new System.Drawing.Point(48, 18);
            this.cmbBasePosNo1.Name = "cmbBasePosNo1";
            this.cmbBasePosNo1.Size = new System.Drawing.Size(62, 20);
            this.cmbBasePosNo1.TabIndex = 0;
            this.cmbBasePosNo1.SelectedIndexChanged += new System.EventHandler(this.cmbBasePosNo1_SelectedIndexChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.groupBox5);
            this.groupBox3.Controls.Add(this.groupBox4);
            this.groupBox3.Location = new System.Drawing.Point(335, 181);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(155, 126);
            this.groupBox3.TabIndex = 9;
            this.groupBox3.TabStop = false;
            this.groupBox3.Tag = "3236";
            this.groupBox3.Text = "基点位置";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.txtBasePosNo2Y);
            this.groupBox5.Controls.Add(this.label6);
            this.groupBox5.Controls.Add(this.txtBasePosNo2X);
            this.groupBox5.Controls.Add(this.label13);
            this.groupBox5.Location = new System.Drawing.Point(10, 69);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(135, 50);
            this.groupBox5.TabIndex = 9;
            this.groupBox5.TabStop = false;
            this.groupBox5.Tag = "3234";
            this.groupBox5.Text = "基点2";
            // 
            // txtBasePosNo2Y
            // 
            this.txtBasePosNo2Y.Location = new System.Drawing.Point(64, 27);
            this.txtBasePosNo2Y.Name = "txtBasePosNo2Y";
            this.txtBasePosNo2Y.Size = new System.Drawing.Size(63, 19);
            this.txtBasePosNo2Y.TabIndex = 1;
            this.txtBasePosNo2Y.Text = "0";
            this.txtBasePosNo2Y.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(8, 29);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(47, 12);
            this.label6.TabIndex = 6;
            this.label6.Tag = "1221";
            this.label6.Text = "Y軸";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtBasePosNo2X
            // 
            this.txtBasePosNo2X.Location = new System.Drawing.Point(64, 10);
            this.txtBasePosNo2X.Name = "txtBasePosNo2X";
            this.txtBasePosNo2X.Size = new System.Drawing.Size(63, 19);
            this.txtBasePosNo2X.TabIndex = 0;
            this.txtBasePosNo2X.Text = "0";
            this.txtBasePosNo2X.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(8, 14);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(47, 12);
            this.label13.TabIndex = 6;
            this.label13.Tag = "1220";
            this.label13.Text = "X軸";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.txtBasePosNo1Y);
            this.groupBox4.Controls.Add(this.txtBasePosNo1X);
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Controls.Add(this.label9);
            this.groupBox4.Location = new System.Drawing.Point(10, 16);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(135, 50);
            this.groupBox4.TabIndex = 9;
            this.groupBox4.TabStop = false;
            this.groupBox4.Tag = "3233";
            this.groupBox4.Text = "基点1";
            // 
            // txtBasePosNo1Y
            // 
            this.txtBasePosNo1Y.Location = new System.Drawing.Point(64, 27);
            this.txtBasePosNo1Y.Name = "txtBasePosNo1Y";
            this.txtBasePosNo1Y.Size = new System.Drawing.Size(63, 19);
            this.txtBasePosNo1Y.TabIndex = 1;
            this.txtBasePosNo1Y.Text = "0";
            this.txtBasePosNo1Y.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtBasePosNo1X
            // 
            this.txtBasePosNo1X.Location = new System.Drawing.Point(64, 10);
            this.txtBasePosNo1X.Name = "txtBasePosNo1X";
            this.txtBasePosNo1X.Size = new System.Drawing.Size(63, 19);
            this.txtBasePosNo1X.TabIndex = 0;
            this.txtBasePosNo1X.Text = "0";
            this.txtBasePosNo1X.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(8, 29);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(47, 12);
            this.label8.TabIndex = 6;
            this.label8.Tag = "1221";
            this.label8.Text = "Y軸";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(8, 14);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(47, 12);
            this.label9.TabIndex = 6;
            this.label9.Tag = "1220";
            this.label9.Text = "X軸";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(499, 231);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(41, 27);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 10;
            this.pictureBox2.TabStop = false;
            // 
            // groupBox6
            // 
            this.groupBox6.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox6.Controls.Add(this.groupBox7);
            this.groupBox6.Controls.Add(this.groupBox9);
            this.groupBox6.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.groupBox6.Location = new System.Drawing.Point(550, 181);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(255, 126);
            this.groupBox6.TabIndex = 10;
            this.groupBox6.TabStop = false;
            this.groupBox6.Tag = "3237";
            this.groupBox6.Text = "実位置";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.txtActBase2Y);
            this.groupBox7.Controls.Add(this.btnReadPos2);
            this.groupBox7.Controls.Add(this.txtActBase2X);
            this.groupBox7.Controls.Add(this.label14);
            this.groupBox7.Controls.Add(this.label18);
            this.groupBox7.Location = new System.Drawing.Point(27, 67);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(209, 50);
            this.groupBox7.TabIndex = 1;
            this.groupBox7.TabStop = false;
            this.groupBox7.Tag = "3234";
            this.groupBox7.Text = "基点2";
            // 
            // txtActBase2Y
            // 
            this.txtActBase2Y.Location = new System.Drawing.Point(137, 27);
            this.txtActBase2Y.Name = "txtActBase2Y";
            this.txtActBase2Y.Size = new System.Drawing.Size(63, 19);
            this.txtActBase2Y.TabIndex = 3;
            this.txtActBase2Y.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnReadPos2
            // 
            this.btnReadPos2.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnReadPos2.Location = new System.Drawing.Point(6, 18);
            this.btnReadPos2.Name = "btnReadPos2";
            this.btnReadPos2.Size = new System.Drawing.Size(72, 23);
            this.btnReadPos2.TabIndex = 1;
            this.btnReadPos2.Tag = "2205";
            this.btnReadPos2.Text = "位置取込";
            this.btnReadPos2.UseVisualStyleBackColor = true;
            this.btnReadPos2.Click += new System.EventHandler(this.btnReadPos2_Click);
            // 
            // txtActBase2X
            // 
            this.txtActBase2X.Location = new System.Drawing.Point(137, 10);
            this.txtActBase2X.Name = "txtActBase2X";
            this.txtActBase2X.Size = new System.Drawing.Size(63, 19);
            this.txtActBase2X.TabIndex = 2;
            this.txtActBase2X.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(83, 29);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(47, 12);
            this.label14.TabIndex = 6;
            this.label14.Tag = "1221";
            this.label14.Text = "Y軸";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(83, 14);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(47, 12);
            this.label18.TabIndex = 6;
            this.label18.Tag = "1220";
            this.label18.Text = "X軸";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.txtActBase1Y);
            this.groupBox9.Controls.Add(this.btnReadPos1);
            this.groupBox9.Controls.Add(this.txtActBase1X);
            this.groupBox9.Controls.Add(this.label19);
            this.groupBox9.Controls.Add(this.label22);
            this.groupBox9.Location = new System.Drawing.Point(27, 15);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(209, 50);
            this.groupBox9.TabIndex = 0;
            this.groupBox9.TabStop = false;
            this.groupBox9.Tag = "3233";
            this.groupBox9.Text = "基点1";
            // 
            // txtActBase1Y
            // 
            this.txtActBase1Y.Location = new System.Drawing.Point(137, 27);
            this.txtActBase1Y.Name = "txtActBase1Y";
            this.txtActBase1Y.Size = new System.Drawing.Size(63, 19);
            this.txtActBase1Y.TabIndex = 2;
            this.txtActBase1Y.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnReadPos1
            // 
            this.btnReadPos1.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnReadPos1.Location = new System.Drawing.Point(6, 17);
            this.btnReadPos1.Name = "btnReadPos1";
            this.btnReadPos1.Size = new System.Drawing.Size(72, 23);
            this.btnReadPos1.TabIndex = 0;
            this.btnReadPos1.Tag = "2205";
            this.btnReadPos1.Text = "位置取込";
            this.btnReadPos1.UseVisualStyleBackColor = true;
            this.btnReadPos1.Click += new System.EventHandler(this.btnReadPos1_Click);
            // 
            // txtActBase1X
            // 
            this.txtActBase1X.Location = new System.Drawing.Point(137, 10);
            this.txtActBase1X.Name = "txtActBase1X";
            this.txtActBase1X.Size = new System.Drawing.Size(63, 19);
            this.txtActBase1X.TabIndex = 1;
            this.txtActBase1X.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(83, 29);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(47, 12);
            this.label19.TabIndex = 6;
            this.label19.Tag = "1221";
            this.label19.Text = "Y軸";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(83, 14);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(47, 12);
            this.label22.TabIndex = 6;
            this.label22.Tag = "1220";
            this.label22.Text = "X軸";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnRevProc
            // 
            this.btnRevProc.BackColor = System.Drawing.Color.FloralWhite;
            this.btnRevProc.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnRevProc.ForeColor = System.Drawing.Color.SlateBlue;
            this.btnRevProc.Location = new System.Drawing.Point(811, 215);
            this.btnRevProc.Name = "btnRevProc";
            this.btnRevProc.Size = new System.Drawing.Size(100, 56);
            this.btnRevProc.TabIndex = 11;
            this.btnRevProc.Tag = "3238";
            this.btnRevProc.Text = "位置補正";
            this.btnRevProc.UseVisualStyleBackColor = false;
            this.btnRevProc.Click += new System.EventHandler(this.btnRevProc_Click);
            // 
            // btnTeachingHome
            // 
            this.btnTeachingHome.BackColor = System.Drawing.SystemColors.Control;
            this.btnTeachingHome.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnTeachingHome.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnTeachingHome.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnTeachingHome.Image = ((System.Drawing.Image)(resources.GetObject("btnTeachingHome.Image")));
            this.btnTeachingHome.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnTeachingHome.Location = new System.Drawing.Point(819, 18);
            this.btnTeachingHome.Name = "btnTeachingHome";
            this.btnTeachingHome.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnTeachingHome.Size = new System.Drawing.Size(90, 47);
            this.btnTeachingHome.TabIndex = 7;
            this.btnTeachingHome.Tag = "542";
            this.btnTeachingHome.Text = "原点復帰";
            this.btnTeachingHome.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnTeachingHome.UseVisualStyleBackColor = false;
            this.btnTeachingHome.Click += new System.EventHandler(this.btnTeachingHome_Click);
            // 
            // btnDispGraphic
            // 
            this.btnDispGraphic.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnDispGraphic.Location = new System.Drawing.Point(237, 286);
            this.btnDispGraphic.Name = "btnDispGraphic";
            this.btnDispGraphic.Size = new System.Drawing.Size(88, 21);
            this.btnDispGraphic.TabIndex = 13;
            this.btnDispGraphic.Tag = "3235";
            this.btnDispGraphic.Text = "グラフィック表示";
            this.btnDispGraphic.UseVisualStyleBackColor = true;
            this.btnDispGraphic.Click += new System.EventHandler(this.btnDispGraphic_Click);
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.cmbTargetPosTo);
            this.groupBox12.Controls.Add(this.label7);
            this.groupBox12.Controls.Add(this.cmbTargetPosFrom);
            this.groupBox12.Location = new System.Drawing.Point(242, 12);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(82, 70);
            this.groupBox12.TabIndex = 2;
            this.groupBox12.TabStop = false;
            this.groupBox12.Tag = "3241";
            this.groupBox12.Text = "対象PosNo";
            // 
            // cmbTargetPosTo
            // 
            this.cmbTargetPosTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTargetPosTo.FormattingEnabled = true;
            this.cmbTargetPosTo.Location = new System.Drawing.Point(11, 45);
            this.cmbTargetPosTo.Name = "cmbTargetPosTo";
            this.cmbTargetPosTo.Size = new System.Drawing.Size(62, 20);
            this.cmbTargetPosTo.TabIndex = 1;
            this.cmbTargetPosTo.SelectedIndexChanged += new System.EventHandler(this.cmbTargetPosTo_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(20, 35);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(42, 12);
            this.label7.TabIndex = 2;
            this.label7.Text = "～";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmbTargetPosFrom
            // 
            this.cmbTargetPosFrom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTargetPosFrom.FormattingEnabled = true;
            this.cmbTargetPosFrom.Location = new System.Drawing.Point(11, 15);
            this.cmbTargetPosFrom.Name = "cmbTargetPosFrom";
            this.cmbTargetPosFrom.Size = new System.Drawing.Size(62, 20);
            this.cmbTargetPosFrom.TabIndex = 0;
            this.cmbTargetPosFrom.SelectedIndexChanged += new System.EventHandler(this.cmbTargetPosFrom_SelectedIndexChanged);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(811, 277);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 24);
            this.btnClose.TabIndex = 12;
            this.btnClose.Tag = "524";
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmPosRev
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(919, 314);
            this.Controls.Add(this.groupBox11);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDispGraphic);
            this.Controls.Add(this.btnTeachingHome);
            this.Controls.Add(this.btnRevProc);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox12);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox10);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.grpAxisY);
            this.Controls.Add(this.grpAxisX);
            this.Controls.Add(this.flgdData);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPosRev";
            this.Tag = "3242";
            this.Text = "位置補正処理";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmPosRev_FormClosed);
            this.Load += new System.EventHandler(this.FrmPosRev_Load);
            ((System.ComponentModel.ISupportInitialize)(this.flgdData)).EndInit();
            this.grpAxisX.ResumeLayout(false);
            this.grpAxisX.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgHomeGreenX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgHomeWhite)).EndInit();
            this.grpAxisY.ResumeLayout(false);
            this.grpAxisY.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgHomeGreenY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numVel)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.groupBox6.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private C1.Win.C1FlexGrid.C1FlexGrid flgdData;
        private System.Windows.Forms.GroupBox grpAxisX;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label label17;
        public System.Windows.Forms.Button cmdJOG_FwdX;
        public System.Windows.Forms.Button cmdJOG_BckX;
        public System.Windows.Forms.Label lblTeachingPosX;
        private System.Windows.Forms.CheckBox chkServoOnX;
        private System.Windows.Forms.GroupBox grpAxisY;
        private System.Windows.Forms.CheckBox chkServoOnY;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.Button cmdJOG_FwdY;
        public System.Windows.Forms.Button cmdJOG_BckY;
        public System.Windows.Forms.Label lblTeachingPosY;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.Label lblAcc;
        private System.Windows.Forms.Label lblVel;
        private System.Windows.Forms.Button btnTeachSet;
        public System.Windows.Forms.Label label26;
        public System.Windows.Forms.Label label27;
        public System.Windows.Forms.Label label28;
        public System.Windows.Forms.Label label29;
        private System.Windows.Forms.Button btnTeachMove;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.NumericUpDown numVel;
        public System.Windows.Forms.Label lblPercent;
        private System.Windows.Forms.RadioButton rdoPulse100;
        private System.Windows.Forms.RadioButton rdoPulse10;
        private System.Windows.Forms.RadioButton rdoPulse1;
        private System.Windows.Forms.RadioButton rdoJog;
        private System.Windows.Forms.CheckBox chkDirectTeach;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbAxisY;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbBasePosNo2;
        private System.Windows.Forms.ComboBox cmbBasePosNo1;
        private System.Windows.Forms.RadioButton rdoBasePoint2;
        private System.Windows.Forms.RadioButton rdoBasePoint1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Button btnReadPos1;
        private System.Windows.Forms.Button btnReadPos2;
        private System.Windows.Forms.Button btnRevProc;
        public System.Windows.Forms.Button btnTeachingHome;
        public System.Windows.Forms.PictureBox imgHomeGreenX;
        public System.Windows.Forms.PictureBox imgHomeWhite;
        public System.Windows.Forms.PictureBox imgHomeGreenY;
        public System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Button btnDispGraphic;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.ComboBox cmbTargetPosTo;
        private System.Windows.Forms.ComboBox cmbTargetPosFrom;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtBasePosNo2Y;
        private System.Windows.Forms.TextBox txtBasePosNo2X;
        private System.Windows.Forms.TextBox txtBasePosNo1Y;
        private System.Windows.Forms.TextBox txtBasePosNo1X;
        private System.Windows.Forms.TextBox txtActBase2Y;
        private System.Windows.Forms.TextBox txtActBase2X;
        private System.Windows.Forms.TextBox txtActBase1Y;
        private System.Windows.Forms.TextBox txtActBase1X;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.ComboBox cmbAxisX;
    }
}
