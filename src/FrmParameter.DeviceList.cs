/*
 * Fills each axis's device selection controls on the parameter form from a list of device sizes.
 * Each size holds speeds, and each speed holds stroke details. The size, speed and stroke combo
 * boxes are filled in a chain: the chosen size picks the speeds shown, and the chosen speed picks
 * the strokes shown. Selections, the function combo and the wide-slider checkbox all come from
 * that axis's entry in Common.g_AxisDataList.
 */
namespace XA_PB4
{
    using C1.Win.C1FlexGrid;
    using System;
    using System.Collections;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;

    public partial class FrmParameter : System.Windows.Forms.Form
    {

        /// <summary>
        /// Does nothing when p_arrList is empty. Otherwise, every axis from 0 to
        /// Common.D_MAX_AXIS_NUM - 1 is filled from its own g_AxisDataList entry and its own five
        /// named controls.
        /// </summary>
        public void DispDeviceList(System.Collections.ArrayList p_arrList)
        {
            int nSelIdx = 0;
            int nItem = 0;
            if (p_arrList.Count > 0)
            {
                Common.DeviceSize size = new Common.DeviceSize();
                Common.DeviceSpeed speed = new Common.DeviceSpeed();
                Common.DeviceDetail detail = new Common.DeviceDetail();
                for (int i = 0; i < Common.D_MAX_AXIS_NUM; i++)
                {
                    // Controls are found by name with the axis number counted from 1, searching
                    // nested containers, so axis 0 uses cmbActSize1; the first match of each name
                    // is used.
                    Control[] ctrSize = base.Controls.Find("cmbActSize" + (i + 1).ToString(), true);
                    Control[] ctrSpeed = base.Controls.Find("cmbActSpeed" + (i + 1).ToString(), true);
                    Control[] ctrStroke = base.Controls.Find("cmbActStroke" + (i + 1).ToString(), true);
                    Control[] ctrFunction = base.Controls.Find("cmbFunction" + (i + 1).ToString(), true);
                    Control[] ctrWide = base.Controls.Find("chkWideSlider" + (i + 1).ToString(), true);
                    nSelIdx = 0;
                    for (nItem = 0; nItem < p_arrList.Count; nItem++)
                    {
                        size = (Common.DeviceSize) p_arrList[nItem];
                        ((ComboBox) ctrSize[0]).Items.Add(size.strSize);
                        // The axis's stored index is selected when it is within the list;
                        // otherwise nSelIdx stays 0.
                        if (nItem == ((Common.DeviceData) Common.g_AxisDataList[i]).nDevSize)
                        {
                            nSelIdx = nItem;
                        }
                    }
                    ((ComboBox) ctrSize[0]).SelectedIndex = nSelIdx;
                    // The selected size, not the stored index, supplies the speed list; for
                    // example, with three sizes and nDevSize 5, index 0 is selected and its speeds
                    // are listed.
                    size = (Common.DeviceSize) p_arrList[nSelIdx];
                    nSelIdx = 0;
                    ((ComboBox) ctrSpeed[0]).Items.Clear();
                    for (nItem = 0; nItem < size.arrSpeedList.Count; nItem++)
                    {
                        speed = (Common.DeviceSpeed) size.arrSpeedList[nItem];
                        ((ComboBox) ctrSpeed[0]).Items.Add(speed.strSpeed);
                        if (nItem == ((Common.DeviceData) Common.g_AxisDataList[i]).nDevSpeed)
                        {
                            nSelIdx = nItem;
                        }
                    }
                    ((ComboBox) ctrSpeed[0]).SelectedIndex = nSelIdx;
                    speed = (Common.DeviceSpeed) size.arrSpeedList[nSelIdx];
                    nSelIdx = 0;
                    ((ComboBox) ctrStroke[0]).Items.Clear();
                    for (nItem = 0; nItem < speed.arrDetailList.Count; nItem++)
                    {
                        detail = (Common.DeviceDetail) speed.arrDetailList[nItem];
                        ((ComboBox) ctrStroke[0]).Items.Add(detail.nStroke.ToString());
                        if (nItem == ((Common.DeviceData) Common.g_AxisDataList[i]).nDevStroke)
                        {
                            nSelIdx = nItem;
                        }
                    }
                    ((ComboBox) ctrStroke[0]).SelectedIndex = nSelIdx;
                    // Only the value 1 changes these controls; any other value leaves the function
                    // combo and checkbox as they already were.
                    if (((Common.DeviceData) Common.g_AxisDataList[i]).nWithPG == 1)
                    {
                        ((ComboBox) ctrFunction[0]).SelectedIndex = 1;
                    }
                    if (((Common.DeviceData) Common.g_AxisDataList[i]).nWideSlider == 1)
                    {
                        ((CheckBox) ctrWide[0]).Checked = true;
                    }
                }
            }
        }
    }
}
