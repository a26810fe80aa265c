/*
 * Draws a printed summary of one motion-controller parameter set onto a supplied Graphics surface,
 * laid out as a table with one label column and one value column per axis. PrintData walks a fixed
 * sequence of sections (homing, axis, PG and SP parameters), moving a running vertical position
 * down by a constant step after each row. Per-axis values come from the DetailParam entries in the
 * parameter's arrDetail list, and some values are turned into display text by looking up items in
 * this form's combo boxes. The method reads form controls but changes no form state. The two event
 * handlers at the end have empty bodies.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.XPath;
using C1.Win.C1FlexGrid;


namespace XA_PB4
{
    public partial class FrmParameter : Form
    {
        /// <summary>
        /// Renders every section top to bottom in a single pass and returns 0. The caller supplies
        /// the surface, the printable rectangle and the starting vertical offset, and owns page
        /// breaks, because nothing here checks whether l_y passes p_rtPrint.Bottom. Columns past
        /// p_Parameter.nAxis print "---". The combo-box lookups need this form's named controls to
        /// exist and hold enough items, or the call throws partway through drawing.
        /// </summary>
        public int PrintData(Graphics p_Graphics, Rectangle p_rtPrint, long p_nLineHeight,Common.Parameter p_Parameter)
        {
            int rtn = 0;
            string strTemp = "";
            int i = 0, j = 0;
            // p_nLineHeight is the y coordinate of the first row, not a per-row height; each later
            // row adds l_WidHeiOfs to it.
            long l_y = p_nLineHeight;
            // Left edge of the first value column, 230 units right of the label column at
            // p_rtPrint.Left.
            long l_x = p_rtPrint.Left + 230;
            // Vertical step between rows. Section ends add a further 20, giving a 40-unit gap
            // before the next section header.
            long l_WidHeiOfs = 20;
            // Horizontal width of each axis column. Axis index j is drawn at l_x + 130 * j, so
            // axis 3 (j = 2) lands at Left + 230 + 260 = Left + 490.
            long l_YOfs = 130;
            // A new font is created on every call and used for all text on the page.
            Font font_M = new Font("MS UI Gothic", 10);

            //Homing parameter
            strTemp = "<< HOMING PARAMETER >>";
            p_Graphics.DrawString(strTemp, font_M, Brushes.Black, p_rtPrint.Left, l_y);
            // The header row labels the column for every possible axis, from 1 to D_MAX_AXIS_NUM,
            // including axes this parameter set does not use.
            for (i = 0; i < Common.D_MAX_AXIS_NUM; i++)
            {
                strTemp = "< AXIS " + (i + 1).ToString() + " >";
                p_Graphics.DrawString(strTemp, font_M, Brushes.Black, l_x + l_YOfs * i, l_y);
            }
            l_y += l_WidHeiOfs;

            //1.OFFSET
            strTemp = "1.OFFSET:";
            p_Graphics.DrawString(strTemp, font_M, Brushes.Black, p_rtPrint.Left, l_y);
            // Each per-axis row follows this same loop: every possible column is drawn so the grid
            // stays aligned, and values are filled in only for configured axes.
            for (j = 0; j < Common.D_MAX_AXIS_NUM; j++)
            {
                // Only indices below nAxis have meaningful detail data. With two axes configured,
                // j = 0 and j = 1 show values and every later column shows "---".
                if (j < p_Parameter.nAxis)
                {
                    // arrDetail holds untyped entries, so each one is cast to DetailParam. An
                    // entry of another type would throw InvalidCastException here.
                    Common.DetailParam dtParam = (Common.DetailParam)p_Parameter.arrDetail[j];
                    strTemp = dtParam.nHomeOffset.ToString();
                }
                else
                {
                    strTemp = "---";
                }
                p_Graphics.DrawString(strTemp, font_M, Brushes.Black, l_x + l_YOfs * j, l_y);
            }
            l_y += l_WidHeiOfs;

            //2.PUSH :
            strTemp = "2.PUSH:";
            p_Graphics.DrawString(strTemp, font_M, Brushes.Black, p_rtPrint.Left, l_y);
            for (j = 0; j < Common.D_MAX_AXIS_NUM; j++)
            {
                if (j < p_Parameter.nAxis)
                {
                    Common.DetailParam dtParam = (Common.DetailParam)p_Parameter.arrDetail[j];
                    strTemp = dtParam.nHomePush.ToString();
                }
                else
                {
                    strTemp = "---";
                }
                p_Graphics.DrawString(strTemp, font_M, Brushes.Black, l_x + l_YOfs * j, l_y);
            }
            l_y += l_WidHeiOfs;

            //3.VEL:
            strTemp = "3.VEL:";
            p_Graphics.DrawString(strTemp, font_M, Brushes.Black, p_rtPrint.Left, l_y);
            for (j = 0; j < Common.D_MAX_AXIS_NUM; j++)
            {
                if (j < p_Parameter.nAxis)
                {
                    Common.DetailParam dtParam = (Common.DetailParam)p_Parameter.arrDetail[j];
                    strTemp = dtParam.nHomeVel.ToString();
                }
                else
                {
                    strTemp = "---";
                }
                p_Graphics.DrawString(strTemp, font_M, Brushes.Black, l_x + l_YOfs * j, l_y);
            }
            l_y += l_WidHeiOfs;

            //4.OFSVEL:
            strTemp = "4.OFSVEL:";
            p_Graphics.DrawString(strTemp, font_M, Brushes.Black, p_rtPrint.Left, l_y);
            for (j = 0; j < Common.D_MAX_AXIS_NUM; j++)
            {
                if (j < p_Parameter.nAxis)
                {
                    Common.DetailParam dtParam = (Common.DetailParam)p_Parameter.arrDetail[j];
                    strTemp = dtParam.nHomeOfsVel.ToString();
                }
                else
                {
                    strTemp = "---";
                }
                p_Graphics.DrawString(strTemp, font_M, Brushes.Black, l_x + l_YOfs * j, l_y);
            }
            l_y += l_WidHeiOfs;

            //5.PUSHVEL:
            strTemp = "5.PUSHVEL:";
            p_Graphics.DrawString(strTemp, font_M, Brushes.Black, p_rtPrint.Left, l_y);
            for (j = 0; j < Common.D_MAX_AXIS_NUM; j++)
            {
                if (j < p_Parameter.nAxis)
                {
                    Common.DetailParam dtParam = (Common.DetailParam)p_Parameter.arrDetail[j];
                    strTemp = dtParam.nHomePushVel.ToString();
                }
                else
                {
                    strTemp = "---";
                }
                p_Graphics.DrawString(strTemp, font_M, Brushes.Black, l_x + l_YOfs * j, l_y);
            }
            l_y += l_WidHeiOfs;

            //6.SEQ:
            strTemp = "6.SEQ:";
            p_Graphics.DrawString(strTemp, font_M, Brushes.Black, p_rtPrint.Left, l_y);
            for (j = 0; j < Common.D_MAX_AXIS_NUM; j++)
            {
                if (j < p_Parameter.nAxis)
                {
                    Common.DetailParam dtParam = (Common.DetailParam)p_Parameter.arrDetail[j];
                    strTemp = dtParam.nHomeSeq.ToString();
                }
                else
                {
                    strTemp = "---";
                }
                p_Graphics.DrawString(strTemp, font_M, Brushes.Black, l_x + l_YOfs * j, l_y);
            }
            // The extra 20 closes the homing section, so the "AXIS PARAMETER" header sits 40 units
            // below the SEQ row.
            l_y += l_WidHeiOfs + 20;

            //Axis parameter
            strTemp = "<< AXIS PARAMETER >>";
            p_Graphics.DrawString(strTemp, font_M, Brushes.Black, p_rtPrint.Left, l_y);
            l_y += l_WidHeiOfs;

            //1.STROKE:
            strTemp = "1.STROKE:";
            p_Graphics.DrawString(strTemp, font_M, Brushes.Black, p_rtPrint.Left, l_y);
            for (j = 0; j < Common.D_MAX_AXIS_NUM; j++)
            {
                if (j < p_Parameter.nAxis)
                {
                    // Stroke is stored in pulses. A temporary DeviceData is filled with this
                    // axis's lead and pulse count so that GetPulseToMm can convert the stroke into
                    // a length for display.
                    Common.DeviceData dev = new Common.DeviceData();
                    Common.DetailParam dtParam = (Common.DetailParam)p_Parameter.arrDetail[j];
                    // The explicit casts narrow the stored lead and pulse values to int to fit the
                    // DeviceData fields.
                    dev.nDevLead = (int)dtParam.nAxisLead;
                    dev.nDevPPR = (int)dtParam.nAxisPulse;
                    // "f3" formats the converted stroke with exactly three decimal places. For
                    // example, 12.5 prints as "12.500".
                    strTemp = Common.GetPulseToMm(dev, dtParam.nAxisStroke).ToString("f3");
                }
                else
                {
                    strTemp = "---";
                }
                p_Graphics.DrawString(strTemp, font_M, Brushes.Black, l_x + l_YOfs * j, l_y);
            }
            l_y += l_WidHeiOfs;

            //2.LEAD:
            strTemp = "2.LEAD:";
            p_Graphics.DrawString(strTemp, font_M, Brushes.Black, p_rtPrint.Left, l_y);
            for (j = 0; j < Common.D_MAX_AXIS_NUM; j++)
            {
                if (j < p_Parameter.nAxis)
                {
                    Common.DetailParam dtParam = (Common.DetailParam)p_Parameter.arrDetail[j];
                    strTemp = dtParam.nAxisLead.ToString();
                }
                else
                {
                    strTemp = "---";
                }
                p_Graphics.DrawString(strTemp, font_M, Brushes.Black, l_x + l_YOfs * j, l_y);
            }
            l_y += l_WidHeiOfs;

            //3.PULSE:
            strTemp = "3.PULSE:";
            p_Graphics.DrawString(strTemp, font_M, Brushes.Black, p_rtPrint.Left, l_y);
            for (j = 0; j < Common.D_MAX_AXIS_NUM; j++)
            {
                if (j < p_Parameter.nAxis)
                {
                    Common.DetailParam dtParam = (Common.DetailParam)p_Parameter.arrDetail[j];
                    strTemp = dtParam.nAxisPulse.ToString();
                }
                else
                {
                    strTemp = "---";
                }
                p_Graphics.DrawString(strTemp, font_M, Brushes.Black, l_x + l_YOfs * j, l_y);
            }
            l_y += l_WidHeiOfs;

            //4.JOG VEL:
            strTemp = "4.JOG VEL:";
            p_Graphics.DrawString(strTemp, font_M, Brushes.Black, p_rtPrint.Left, l_y);
            for (j = 0; j < Common.D_MAX_AXIS_NUM; j++)
            {
                if (j < p_Parameter.nAxis)
                {
                    Common.DetailParam dtParam = (Common.DetailParam)p_Parameter.arrDetail[j];
                    strTemp = dtParam.nAxisJogVel.ToString();
                }
                else
                {
                    strTemp = "---";
                }
                p_Graphics.DrawString(strTemp, font_M, Brushes.Black, l_x + l_YOfs * j, l_y);
            }
            l_y += l_WidHeiOfs;

            //5.AUTO DRIVE:
            strTemp = "5.AUTO DRIVE:";
            p_Graphics.DrawString(strTemp, font_M, Brushes.Black, p_rtPrint.Left, l_y);
            for (j = 0; j < Common.D_MAX_AXIS_NUM; j++)
            {
                if (j < p_Parameter.nAxis)
                {
                    // Finds this axis's auto-drive combo box by building its name from the 1-based
                    // axis number (cmbAutoDrive1, cmbAutoDrive2, …). The search includes nested
                    // child controls, such as those inside group boxes. If no control has that
                    // name, the result is empty and cmb[0] throws.
                    Control[] cmb = this.Controls.Find("cmbAutoDrive" + (j + 1).ToString(), true);

                    Common.DetailParam dtParam = (Common.DetailParam)p_Parameter.arrDetail[j];
                    // The stored auto-drive setting is used as an index into that combo box's item
                    // list, so the printout shows the same text as the on-screen selection. A
                    // value outside the list's range throws ArgumentOutOfRangeException.
                    strTemp = ((ComboBox)cmb[0]).Items[(int)dtParam.nAxisAutoDrv].ToString();
                }
                else
                {
                    strTemp = "---";
                }
                p_Graphics.DrawString(strTemp, font_M, Brushes.Black, l_x + l_YOfs * j, l_y);
            }
            l_y += l_WidHeiOfs;

            //6.ACTUATOR:
            strTemp = "6.ACTUATOR:";
            p_Graphics.DrawString(strTemp, font_M, Brushes.Black, p_rtPrint.Left, l_y);
            for (j = 0; j < Common.D_MAX_AXIS_NUM; j++)
            {
                if (j < p_Parameter.nAxis)
                {
                    Common.DetailParam dtParam = (Common.DetailParam)p_Parameter.arrDetail[j];
                    // When nWideSlider is exactly 1, a "W" is appended to the actuator name. Any
                    // other value prints the name unchanged.
                    if (dtParam.nWideSlider == 1)
                    {
                        strTemp = dtParam.strAxisActuator + "W";
                    }
                    else
                    {
                        strTemp = dtParam.strAxisActuator;
                    }
                }
                else
                {
                    strTemp = "---";
                }
                p_Graphics.DrawString(strTemp, font_M, Brushes.Black, l_x + l_YOfs * j, l_y);
            }
            // Section gap before the PG header, matching the other section ends.
            l_y += l_WidHeiOfs + 20;

            //PG parameter
            strTemp = "<< PG PARAMETER >>";
            p_Graphics.DrawString(strTemp, font_M, Brushes.Black, p_rtPrint.Left, l_y);
            l_y += l_WidHeiOfs;

            //1.FUNCTION:
            strTemp = "1.FUNCTION:";
            p_Graphics.DrawString(strTemp, font_M, Brushes.Black, p_rtPrint.Left, l_y);
            for (j = 0; j < Common.D_MAX_AXIS_NUM; j++)
            {
                if (j < p_Parameter.nAxis)
                {
                    // Same name-based lookup as the auto-drive row, this time against the
                    // cmbFunction controls. The same rules apply: the control must exist, and
                    // nPgFunc must be a valid item index.
                    Control[] cmb = this.Controls.Find("cmbFunction" + (j + 1).ToString(), true);

                    Common.DetailParam dtParam = (Common.DetailParam)p_Parameter.arrDetail[j];
                    strTemp = ((ComboBox)cmb[0]).Items[(int)dtParam.nPgFunc].ToString();
                }
                else
                {
                    strTemp = "---";
                }
                p_Graphics.DrawString(strTemp, font_M, Brushes.Black, l_x + l_YOfs * j, l_y);
            }
            l_y += l_WidHeiOfs;

            //2.ALM:
            strTemp = "2.ALM:";
            p_Graphics.DrawString(strTemp, font_M, Brushes.Black, p_rtPrint.Left, l_y);
            for (j = 0; j < Common.D_MAX_AXIS_NUM; j++)
            {
                if (j < p_Parameter.nAxis)
                {
                    Common.DetailParam dtParam = (Common.DetailParam)p_Parameter.arrDetail[j];
                    strTemp = dtParam.nPgAlarm.ToString();
                }
                else
                {
                    strTemp = "---";
                }
                p_Graphics.DrawString(strTemp, font_M, Brushes.Black, l_x + l_YOfs * j, l_y);
            }
            // Another 40-unit section gap, this time before the SP section.
            l_y += l_WidHeiOfs + 20;

            //SP parameter
            strTemp = "<< SP Parameter >>";
            p_Graphics.DrawString(strTemp, font_M, Brushes.Black, p_rtPrint.Left, l_y);
            l_y += l_WidHeiOfs;

            //1.Axis
            strTemp = "1.AXIS:";
            p_Graphics.DrawString(strTemp, font_M, Brushes.Black, p_rtPrint.Left, l_y);
            // The axis count prints as one value in the first column rather than per axis. nAxis -
            // 1 indexes cmbAxis, so one axis shows item 0. An nAxis of 0, or one beyond the item
            // count, throws here.
            strTemp = cmbAxis.Items[(int)p_Parameter.nAxis - 1].ToString();
            p_Graphics.DrawString(strTemp, font_M, Brushes.Black, l_x, l_y);
            l_y += l_WidHeiOfs;
            //2.IN-P WID:
            strTemp = "2.IN-P WID:";
            p_Graphics.DrawString(strTemp, font_M, Brushes.Black, p_rtPrint.Left, l_y);
            for (j = 0; j < Common.D_MAX_AXIS_NUM; j++)
            {
                if (j < p_Parameter.nAxis)
                {
                    Common.DetailParam dtParam = (Common.DetailParam)p_Parameter.arrDetail[j];
                    strTemp = dtParam.nInpWid.ToString();
                }
                else
                {
                    strTemp = "---";
                }
                p_Graphics.DrawString(strTemp, font_M, Brushes.Black, l_x + l_YOfs * j, l_y);
            }
            l_y += l_WidHeiOfs;

            //3.PG TIMER:
            strTemp = "3.PG TIMER:";
            p_Graphics.DrawString(strTemp, font_M, Brushes.Black, p_rtPrint.Left, l_y);
            for (j = 0; j < Common.D_MAX_AXIS_NUM; j++)
            {
                if (j < p_Parameter.nAxis)
                {
                    Common.DetailParam dtParam = (Common.DetailParam)p_Parameter.arrDetail[j];
                    strTemp = dtParam.nPgTimer.ToString();
                }
                else
                {
                    strTemp = "---";
                }
                p_Graphics.DrawString(strTemp, font_M, Brushes.Black, l_x + l_YOfs * j, l_y);
            }
            l_y += l_WidHeiOfs;

            //4.LS TIMER:
            strTemp = "4.LS TIMER:";
            p_Graphics.DrawString(strTemp, font_M, Brushes.Black, p_rtPrint.Left, l_y);
            for (j = 0; j < Common.D_MAX_AXIS_NUM; j++)
            {
                if (j < p_Parameter.nAxis)
                {
                    Common.DetailParam dtParam = (Common.DetailParam)p_Parameter.arrDetail[j];
                    strTemp = dtParam.nLsTimer.ToString();
                }
                else
                {
                    strTemp = "---";
                }
                p_Graphics.DrawString(strTemp, font_M, Brushes.Black, l_x + l_YOfs * j, l_y);
            }
            l_y += l_WidHeiOfs;

            //5.EMG LOGIC:
            strTemp = "5.EMG LOGIC:";
            p_Graphics.DrawString(strTemp, font_M, Brushes.Black, p_rtPrint.Left, l_y);
            // The single-value settings below print as "<number>. <text>". The number is the raw
            // stored value, and the text is a localized resource string picked by that value.
            strTemp = p_Parameter.nEMGLogic.ToString() + ". ";
            // Only a value of exactly 0 selects the first resource string; every other value
            // selects the second. For example, nEMGLogic = 1 prints "1. " followed by resource
            // 690.
            strTemp += p_Parameter.nEMGLogic == 0 ? Common.GetResourceStr(691) : Common.GetResourceStr(690);
            p_Graphics.DrawString(strTemp, font_M, Brushes.Black, l_x, l_y);
            l_y += l_WidHeiOfs;

            //6.NO MOTION DATA ERROR:
            strTemp = "6.NO MOTION DATA ERR";
            p_Graphics.DrawString(strTemp, font_M, Brushes.Black, p_rtPrint.Left, l_y);
            strTemp = p_Parameter.nNoMoveErr.ToString() + ". ";
            // Same two-way choice as the EMG row, here using resources 693 and 692; rows 7 and 9
            // reuse this same pair.
            strTemp += p_Parameter.nNoMoveErr == 0 ? Common.GetResourceStr(693) : Common.GetResourceStr(692);
            p_Graphics.DrawString(strTemp, font_M, Brushes.Black, l_x, l_y);
            l_y += l_WidHeiOfs;

            //7.HOME UNCOMPLETED ERROR:
            strTemp = "7.HOME UNCOMPLETED ERR:";
            p_Graphics.DrawString(strTemp, font_M, Brushes.Black, p_rtPrint.Left, l_y);
            strTemp = p_Parameter.nHomeUnCompErr.ToString() + ". ";
            strTemp += p_Parameter.nHomeUnCompErr == 0 ? Common.GetResourceStr(693) : Common.GetResourceStr(692);
            p_Graphics.DrawString(strTemp, font_M, Brushes.Black, l_x, l_y);
            l_y += l_WidHeiOfs;

            //8.OUT MODE:
            strTemp = "8.OUT MODE:";
            p_Graphics.DrawString(strTemp, font_M, Brushes.Black, p_rtPrint.Left, l_y);
            strTemp = p_Parameter.nOutMode.ToString() + ". ";
            // The output-mode row uses its own resource pair, 699 for 0 and 698 for any other
            // value.
            strTemp += p_Parameter.nOutMode == 0 ? Common.GetResourceStr(699) : Common.GetResourceStr(698);
            p_Graphics.DrawString(strTemp, font_M, Brushes.Black, l_x, l_y);
            l_y += l_WidHeiOfs;

            //9.AUTO HOME:
            strTemp = "9.AUTO HOME:";
            p_Graphics.DrawString(strTemp, font_M, Brushes.Black, p_rtPrint.Left, l_y);
            strTemp = p_Parameter.nAutoHome.ToString() + ". ";
            strTemp += p_Parameter.nAutoHome == 0 ? Common.GetResourceStr(693) : Common.GetResourceStr(692);
            p_Graphics.DrawString(strTemp, font_M, Brushes.Black, l_x, l_y);
            // The final position is not returned, so a caller cannot learn from this method how
            // far down the page drawing reached.
            l_y += l_WidHeiOfs;

            // rtn is never reassigned, so the result is always 0.
            return rtn;
        }

        /// <summary>
        /// Has no body, so entering the group box causes no action from this form.
        /// </summary>
        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Has no body, so text changes in this stroke box trigger no action here.
        /// </summary>
        private void txtStroke1_TextChanged(object sender, EventArgs e)
        {

        }


    }
}
