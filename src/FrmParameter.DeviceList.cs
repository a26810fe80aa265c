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

        public void DispDeviceList(System.Collections.ArrayList p_arrList)
        {
            int num = 0;
            int num2 = 0;
            // An empty device list leaves all combos unchanged.
            if (p_arrList.Count > 0)
            {
                Common.DeviceSize size = new Common.DeviceSize();
                Common.DeviceSpeed speed = new Common.DeviceSpeed();
                Common.DeviceDetail detail = new Common.DeviceDetail();
                for (int i = 0; i < 4; i++)
                {
                    // Controls are found by name with suffix 1 to 4, searching nested containers.
                    // Element [0] is used directly, so each control must exist.
                    Control[] controlArray = base.Controls.Find("cmbActSize" + (i + 1).ToString(), true);
                    Control[] controlArray2 = base.Controls.Find("cmbActSpeed" + (i + 1).ToString(), true);
                    Control[] controlArray3 = base.Controls.Find("cmbActStroke" + (i + 1).ToString(), true);
                    Control[] controlArray4 = base.Controls.Find("cmbFunction" + (i + 1).ToString(), true);
                    Control[] controlArray5 = base.Controls.Find("chkWideSlider" + (i + 1).ToString(), true);
                    // Builds the choices as a chain: size list, then speeds of the selected size,
                    // then strokes of the selected speed. Each later list depends on the selection
                    // made before it.
                    num = 0;
                    for (num2 = 0; num2 < p_arrList.Count; num2++)
                    {
                        size = (Common.DeviceSize) p_arrList[num2];
                        ((ComboBox) controlArray[0]).Items.Add(size.strSize);
                        // The axis's stored index is selected when it is within the list;
                        // otherwise num stays 0.
                        if (num2 == ((Common.DeviceData) Common.g_AxisDataList[i]).nDevSize)
                        {
                            num = num2;
                        }
                    }
                    ((ComboBox) controlArray[0]).SelectedIndex = num;
                    size = (Common.DeviceSize) p_arrList[num];
                    num = 0;
                    ((ComboBox) controlArray2[0]).Items.Clear();
                    for (num2 = 0; num2 < size.arrSpeedList.Count; num2++)
                    {
                        speed = (Common.DeviceSpeed) size.arrSpeedList[num2];
                        ((ComboBox) controlArray2[0]).Items.Add(speed.strSpeed);
                        if (num2 == ((Common.DeviceData) Common.g_AxisDataList[i]).nDevSpeed)
                        {
                            num = num2;
                        }
                    }
                    ((ComboBox) controlArray2[0]).SelectedIndex = num;
                    speed = (Common.DeviceSpeed) size.arrSpeedList[num];
                    num = 0;
                    ((ComboBox) controlArray3[0]).Items.Clear();
                    for (num2 = 0; num2 < speed.arrDetailList.Count; num2++)
                    {
                        detail = (Common.DeviceDetail) speed.arrDetailList[num2];
                        ((ComboBox) controlArray3[0]).Items.Add(detail.nStroke.ToString());
                        if (num2 == ((Common.DeviceData) Common.g_AxisDataList[i]).nDevStroke)
                        {
                            num = num2;
                        }
                    }
                    ((ComboBox) controlArray3[0]).SelectedIndex = num;
                    // Only the "on" states are applied. Otherwise the function combo and
                    // wide-slider box keep whatever they already show.
                    if (((Common.DeviceData) Common.g_AxisDataList[i]).nWithPG == 1)
                    {
                        ((ComboBox) controlArray4[0]).SelectedIndex = 1;
                    }
                    if (((Common.DeviceData) Common.g_AxisDataList[i]).nWideSlider == 1)
                    {
                        ((CheckBox) controlArray5[0]).Checked = true;
                    }
                }
            }
        }
    }
}
