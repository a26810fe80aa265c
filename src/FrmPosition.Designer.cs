namespace XA_PB4
{
    partial class FrmPosition
    {
        private void flgdData_Next_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                if (m_bEnableEdit) // 편집권한
                {
                    // 선택영역이 Position만 있을때
                    if ((this.flgdData_Next.Col == 1 && this.flgdData_Next.ColSel == 15) ||
                        (this.flgdData_Next.Col == 15 && this.flgdData_Next.ColSel == 1))
                    {
                        for (int i = 0; i < 4; i++)
                            this.ctxPosEditMenu.Items[i].Enabled = true;

                        // Position 번호가 처음과 마지막일때 붙이기, 밀어넣기 불가능.
                        if (this.flgdData_Next.Rows.Count == D_POS_DATA_ROW + 1 ||
                            (this.flgdData_Next.RowSel - this.flgdData_Next.Row) + 1 == this.flgdData_Next.Rows.Count - 1)
                            this.ctxPosEditMenu.Items[3].Enabled = false;

                        this.flgdData_Next.ContextMenuStrip = this.ctxPosEditMenu; // 마우스 메뉴
                    }
                    else
                    {
                        // Position 을 제외한 나머지 선택영역있을때
                        this.ctxPosEditMenu.Items[0].Enabled = true;
                        this.ctxPosEditMenu.Items[1].Enabled = true;
                        this.ctxPosEditMenu.Items[2].Enabled = true;
                        this.ctxPosEditMenu.Items[3].Enabled = false;
                        this.flgdData_Next.ContextMenuStrip = this.ctxPosEditMenu;  // 마우스 메뉴
                    }
                }
                else
                {
                    this.flgdData_Next.ContextMenuStrip = null;    // 마우스메뉴 X
                }

            }

            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (this.rdoTeaching.Checked == true || this.rdoMoveTest.Checked == true)
                    this.flgdData_Next.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
                else
                    this.flgdData_Next.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Default;
            }
        }

        private void flgdData_Next_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {

        }


        private void txt_comSearch_TextChanged(object sender, System.EventArgs e)
        {

        }

        private void flgdData_Next_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            System.Windows.Forms.Cursor.Clip = System.Drawing.Rectangle.Empty;
        }




        private void flgdData_Next_Resize(object sender, System.EventArgs e)
        {

        }

        private void groupBox1_Enter(object sender, System.EventArgs e)
        {

        }

        private void cmdJOG_Fwd1_Click(object sender, System.EventArgs e)
        {

        }

        private void flgdData_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {

        }

        private void updownStartPosiNo_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {

        }

        private void cmdJOG_Fwd3_Click(object sender, System.EventArgs e)
        {

        }


        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



    }
}
