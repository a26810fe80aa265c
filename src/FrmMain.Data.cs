/*
 * Builds and edits the position data that is sent to a motion controller, using the device list,
 * the axis list and the position table held in `Common`. A device list file is merged into a size
 * → speed → detail tree. Position writes to the controller follow a fixed order: range-check the
 * rows, confirm that no axis is moving, switch the IO mode to Check, write the rows, store them in
 * EEPROM, then switch back to Normal. Range checks and comparisons all return per-position lists
 * of pass/fail flags in the same layout, which `FrmCollationRst` displays. Helpers also open a
 * blank position window, read a command definition file and pick a position file to load.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace XA_PB4
{
	public partial class FrmMain : Form
	{
		/// <summary>
		/// Reads the device list file in the startup folder as shift_jis. The first line is the row
		/// count. Each later row, with quotes stripped, is filed into `p_arrList` by its first
		/// field: characters 0–2 are the size key, character 3 is the speed key and characters 5–7
		/// are the stroke. Entries already in `p_arrList` are extended, not replaced. Returns false
		/// if the file is missing or the count does not parse. Any exception shows a message and
		/// returns false, but rows filed before the failure stay in the list.
		/// </summary>
		public bool CreateDeviceList(ArrayList p_arrList)
		{
			bool result = false;
			string line = "";
			string[] fields = null;
			string filePath = Application.StartupPath + "\\" + Common.D_DEVICE_LIST_FILE;
			if (File.Exists(filePath))
			{
				StreamReader streamReader = new StreamReader(filePath, System.Text.Encoding.GetEncoding("shift_jis"));
				try
				{
					int deviceCount = 0;
					line = streamReader.ReadLine();
					if (int.TryParse(line, out deviceCount))
					{
						int lineIdx = 0;
						while (lineIdx < deviceCount)
						{
							// If the file has fewer rows than the count says, `ReadLine` returns
							// null and `Replace` throws, which ends the load through the catch
							// block.
							line = streamReader.ReadLine().Replace("\"", "");
							fields = line.Split(',');
							Common.DeviceDetail deviceDetail = new Common.DeviceDetail();
							// The first field must be at least 8 characters long, or `Substring`
							// throws and the whole load stops. A field that does not parse leaves
							// its target at 0.
							int.TryParse(fields[0].Substring(5, 3), out deviceDetail.nStroke);
							int.TryParse(fields[1], out deviceDetail.nLead);
							int.TryParse(fields[2], out deviceDetail.nPPR);
							int pgType = 0;
							int.TryParse(fields[3], out pgType);
							deviceDetail.bPgType = (pgType != 0) ? true : false;
							int.TryParse(fields[4], out deviceDetail.nVtype);
							int.TryParse(fields[5], out deviceDetail.nElectric);
							int.TryParse(fields[6], out deviceDetail.nWideSlider);
							unchecked
							{
								// The maximum pulse is the number of screw turns over the stroke
								// times the pulses per turn, rounded up. For example, stroke 100,
								// lead 6 and PPR 800 give 100/6*800 = 13333.3, which becomes
								// 13334.
								deviceDetail.nMaxPulse = (long)Math.Ceiling((double)deviceDetail.nStroke / (double)deviceDetail.nLead * (double)deviceDetail.nPPR);
							}
							Common.DeviceSize deviceSize = new Common.DeviceSize();
							Common.DeviceSpeed deviceSpeed = new Common.DeviceSpeed();
							bool sizeFound = false;
							int sizeIdx = 0;
							// This loop is a linear search over the sizes. It stops at the first
							// size whose key matches, or appends a new size once the list is
							// exhausted.
							while (true)
							{
								if (sizeIdx < p_arrList.Count)
								{
									deviceSize = (Common.DeviceSize)p_arrList[sizeIdx];
									string strSize = deviceSize.strSize;
									string strA = fields[0].Substring(0, 3);
									if (strSize.CompareTo(strA) == 0)
									{
										bool speedFound = false;
										int speedIdx = 0;
										while (speedIdx < deviceSize.arrSpeedList.Count)
										{
											deviceSpeed = (Common.DeviceSpeed)deviceSize.arrSpeedList[speedIdx];
											string strSpeed = deviceSpeed.strSpeed;
											string strA2 = fields[0].Substring(3, 1);
											if (strSpeed.CompareTo(strA2) == 0)
											{
												// The detail is attached to the first speed entry
												// with the same key, so rows that share a size and
												// speed collect in one detail list, in file order.
												deviceSpeed.arrDetailList.Add(deviceDetail);
												speedFound = true;
												break;
											}
											checked
											{
												speedIdx++;
											}
										}
										if (!speedFound)
										{
											Common.DeviceSpeed newSpeed = new Common.DeviceSpeed();
											newSpeed.strSpeed = fields[0].Substring(3, 1);
											newSpeed.arrDetailList.Add(deviceDetail);
											deviceSize.arrSpeedList.Add(newSpeed);
										}
										sizeFound = true;
										break;
									}
									checked
									{
										sizeIdx++;
									}
									continue;
								}
								// This point is reached only after every size has been compared
								// without a match. A new size is then created with a single speed
								// that holds this detail.
								if (!sizeFound)
								{
									Common.DeviceSize newSize = new Common.DeviceSize();
									Common.DeviceSpeed newSizeSpeed = new Common.DeviceSpeed();
									newSize.strSize = fields[0].Substring(0, 3);
									newSizeSpeed.arrDetailList.Add(deviceDetail);
									newSizeSpeed.strSpeed = fields[0].Substring(3, 1);
									newSize.arrSpeedList.Add(newSizeSpeed);
									p_arrList.Add(newSize);
								}
								break;
							}
							checked
							{
								lineIdx++;
							}
						}
						result = true;
					}
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message + "\r\n" + "CreateDeviceList( ArrayList p_arrList )", Application.ProductName);
				}
				finally
				{
					streamReader.Close();
				}
			}
			return result;
		}

		/// <summary>
		/// Creates an `FrmPosition` only to learn its `Name`, then searches the MDI children for a
		/// form with that name. If one is found it is returned and `p_bExist` is true. Otherwise a
		/// new, unshown instance is returned and `p_bExist` is false.
		/// </summary>
		public FrmPosition GetPositionFrm(out bool p_bExist)
		{
			bool result = false;
			FrmPosition frmPosition = new FrmPosition(this);
			Form[] mdiChildren = base.MdiChildren;
			checked
			{
				int idx = 0;
				while (true)
				{
					if (idx < mdiChildren.Length)
					{
						if (mdiChildren[idx].Name == frmPosition.Name)
						{
							frmPosition = (FrmPosition)mdiChildren[idx];
							result = true;
							break;
						}
						idx++;
						continue;
					}
					break;
				}
				p_bExist = result;
				if (!p_bExist)
				{
					frmPosition = new FrmPosition(this);
				}
				return frmPosition;
			}
		}

		/// <summary>
		/// Writes the rows `p_nStartIdx` to `p_nStartIdx`+`p_nWritePosNum`-1 of `p_PosInfo` to the
		/// controller. Out-of-range rows are shown in `FrmCollationRst` and nothing is written. A
		/// moving axis shows message 424. Returns true only if the EEPROM store succeeds.
		/// </summary>
		public bool WritePosToCtrl(FrmPosition p_frmPosition, Common.PositionInfo p_PosInfo, int p_nStartIdx, int p_nWritePosNum)
		{
			bool result = false;
			if (p_frmPosition.IsPositionInput())
			{
				ArrayList checkResults = new ArrayList();
				if (!CheckPos(p_nStartIdx, p_nWritePosNum, p_PosInfo, Common.g_SystemInfo.nAxisNum, checkResults))
				{
					FrmCollationRst frmCollationRst = new FrmCollationRst();
					frmCollationRst.EnableAxisNum = Common.g_SystemInfo.nAxisNum;
					frmCollationRst.ArrRslt = checkResults;
					frmCollationRst.CollationFlg = false;
					frmCollationRst.ShowDialog();
					return result;
				}
				bool p_bRslt = false;
				if (IsAxisMove(Common.g_SystemInfo.nAxisNum, out p_bRslt))
				{
					if (!p_bRslt)
					{
						// If switching to Check mode fails, nothing is written and the mode is not
						// restored, since it never changed.
						if (ChangeMode(Common.JogMode.Disable, Common.IoMode.Check, Common.g_SystemInfo.nAxisNum))
						{
							if (WritePosData(p_nStartIdx, p_nWritePosNum, p_PosInfo, Common.g_AxisDataList))
							{
								lblProgress.Text = Common.GetResourceStr(90) + Common.GetResourceStr(91);
								DispProgress(true, ProgressBarStyle.Marquee);
								// The data write and the EEPROM store are separate steps. The
								// marquee progress bar is shown only while the EEPROM store runs.
								bool isWritten = WriteEEPROM(p_nStartIdx, p_nWritePosNum);
								DispProgress(false);
								if (isWritten)
								{
									result = true;
								}
							}
							// Normal mode is restored whether or not the write succeeded, so a
							// failed write does not leave the controller in Check mode.
							ChangeMode(Common.JogMode.Disable, Common.IoMode.Normal, Common.g_SystemInfo.nAxisNum);
						}
					}
					else
					{
						Common.DispMessage(424);
					}
				}
			}
			else
			{
				string message = Common.GetResourceStr(433) + "\r\n" + Common.GetResourceStr(434);
				MessageBox.Show(message, Application.ProductName);
			}
			return result;
		}

		/// <summary>
		/// Interactive form of the write. It first compares the PC's device setup with the
		/// controller's. If they differ and the user picks the controller side, the global axis
		/// list, the axis count and the axis names are replaced and the form is refreshed. The user
		/// then picks a range of position numbers to write, which are checked and written to
		/// `Common.g_PosInfo` in the same order as the other overload.
		/// </summary>
		public bool WritePosToCtrl(FrmPosition p_frmPosition)
		{
			bool result = false;
			bool isSame = true;
			int p_nLocalAxisNum = 1;
			ArrayList p_arrDeviceList = new ArrayList();
			checked
			{
				try
				{
					if (!ComparePcWithCtrl(out isSame, p_arrDeviceList, out p_nLocalAxisNum))
					{
						// A failed comparison ends the method silently, returning false.
						return result;
					}
					if (!isSame)
					{
						FrmOnlineSelDevice frmOnlineSelDevice = new FrmOnlineSelDevice();
						DialogResult dialogResult = frmOnlineSelDevice.ShowDialog();
						if (dialogResult == DialogResult.OK && frmOnlineSelDevice.rdoReadControl.Checked)
						{
							Common.g_AxisDataList = (ArrayList)p_arrDeviceList.Clone();
							Common.g_SystemInfo.nAxisNum = p_nLocalAxisNum;
							int resourceIdx = 220;
							for (int i = 0; i < Common.g_SystemInfo.nAxisNum; i++)
							{
								// Each axis name is resource 220+i, then ":", then that axis's
								// device name. Resources 220, 221 and so on are therefore taken as
								// one per axis.
								Common.g_AxisNameList[i] = Common.GetResourceStr(resourceIdx) + ":" + ((Common.DeviceData)Common.g_AxisDataList[i]).strDeviceName;
								resourceIdx++;
							}
							p_frmPosition.UpdateDevice();
							p_frmPosition.UpdatePosData();
						}
					}
					if (p_frmPosition.IsPositionInput())
					{
						FrmSelectPosNo3 frmSelectPosNo = new FrmSelectPosNo3();
						// The dialog shows 1-based position numbers limited to the rows the form
						// displays, from `StartIdx`+1 to `StartIdx`+`PosNum`.
						frmSelectPosNo.numStart.Minimum = p_frmPosition.StartIdx + 1;
						frmSelectPosNo.numEnd.Minimum = p_frmPosition.StartIdx + 1;
						frmSelectPosNo.numStart.Maximum = p_frmPosition.StartIdx + p_frmPosition.PosNum;
						frmSelectPosNo.numEnd.Maximum = p_frmPosition.StartIdx + p_frmPosition.PosNum;
						frmSelectPosNo.numStart.Value = p_frmPosition.StartIdx + 1;
						frmSelectPosNo.numEnd.Value = p_frmPosition.StartIdx + p_frmPosition.PosNum;
						if (frmSelectPosNo.ShowDialog() == DialogResult.OK)
						{
							// Converts the picked range back to a 0-based start and a count. For
							// example, a pick of 3..10 gives `startIndex` 2 and `posCount` 8.
							int startIndex = (int)frmSelectPosNo.numStart.Value - 1;
							int posCount = (int)(frmSelectPosNo.numEnd.Value - frmSelectPosNo.numStart.Value + 1m);
							ArrayList checkResults = new ArrayList();
							if (!CheckPos(startIndex, posCount, Common.g_PosInfo, Common.g_SystemInfo.nAxisNum, checkResults))
							{
								FrmCollationRst frmCollationRst = new FrmCollationRst();
								frmCollationRst.EnableAxisNum = Common.g_SystemInfo.nAxisNum;
								frmCollationRst.ArrRslt = checkResults;
								frmCollationRst.CollationFlg = false;
								frmCollationRst.ShowDialog();
							}
							else
							{
								bool p_bRslt = false;
								if (IsAxisMove(Common.g_SystemInfo.nAxisNum, out p_bRslt))
								{
									if (!p_bRslt)
									{
										if (ChangeMode(Common.JogMode.Disable, Common.IoMode.Check, Common.g_SystemInfo.nAxisNum))
										{
											if (WritePosData(startIndex, posCount, Common.g_PosInfo, Common.g_AxisDataList))
											{
												lblProgress.Text = Common.GetResourceStr(90) + Common.GetResourceStr(91);
												DispProgress(true, ProgressBarStyle.Marquee);
												bool isWritten = WriteEEPROM(startIndex, posCount);
												DispProgress(false);
												if (isWritten)
												{
													// Only after the EEPROM store succeeds are the
													// written rows restyled and the form marked as
													// connected and unedited.
													p_frmPosition.ChangeToNormalStyle(startIndex, posCount);
													p_frmPosition.ConnectCtrl = true;
													p_frmPosition.DataEdit = false;
													result = true;
												}
											}
											ChangeMode(Common.JogMode.Disable, Common.IoMode.Normal, Common.g_SystemInfo.nAxisNum);
										}
									}
									else
									{
										Common.DispMessage(424);
									}
								}
							}
						}
					}
					else
					{
						string message = Common.GetResourceStr(433) + "\r\n" + Common.GetResourceStr(434);
						MessageBox.Show(message, Application.ProductName);
					}
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.ToString(), "Exception:");
				}
				return result;
			}
		}

		/// <summary>
		/// Checks each position in [`p_nStartIdx`, `p_nStartIdx`+`p_nPosNum`) against the device
		/// limits. Every position gets three flags per axis for all `D_MAX_AXIS_NUM` axes (speed
		/// 1..max, acceleration 1..max, pulse 0..max), then a flag for H and one for OUT. That
		/// makes 3*`D_MAX_AXIS_NUM`+2 flags. Only positions with at least one false flag are added
		/// to `p_arrRslt`, which is cleared first.
		/// </summary>
		public bool CheckPos(int p_nStartIdx, int p_nPosNum, Common.PositionInfo p_PosInfo, int p_nEnableAxisNum, ArrayList p_arrRslt)
		{
			bool result = true;
			p_arrRslt.Clear();
			checked
			{
				for (int i = p_nStartIdx; i < p_nStartIdx + p_nPosNum; i++)
				{
					Common.PosErrorData posErrorData = new Common.PosErrorData();
					bool hasError = false;
					posErrorData.nIdx = i + 1;
					long value = 0L;
					long maxValue = 0L;
					long minValue = 0L;
					for (int j = 0; j < Common.D_MAX_AXIS_NUM; j++)
					{
						// Every axis up to `D_MAX_AXIS_NUM` is read, so both `arrPosData` and
						// `g_AxisDataList` must hold that many entries, even when fewer axes are
						// enabled.
						Common.PositionData[] posData = (Common.PositionData[])p_PosInfo.arrPosData[j];
						for (int k = 0; k <= 2; k++)
						{
							switch (k)
							{
							case 0:
								value = posData[i].nVel;
								maxValue = ((Common.DeviceData)Common.g_AxisDataList[j]).nDevMaxVel;
								minValue = 1L;
								break;
							case 1:
								value = posData[i].nAcc;
								maxValue = ((Common.DeviceData)Common.g_AxisDataList[j]).nDevMaxAcc;
								minValue = 1L;
								break;
							case 2:
								value = posData[i].nPulse;
								maxValue = ((Common.DeviceData)Common.g_AxisDataList[j]).nDevMaxPulse;
								minValue = 0L;
								break;
							}
							if (value < minValue || maxValue < value)
							{
								// A value out of range on an axis at or beyond `p_nEnableAxisNum`
								// is recorded as true, so disabled axes never fail the check.
								if (j < p_nEnableAxisNum)
								{
									posErrorData.Item_arrRslt.Add(false);
									hasError = true;
									result = false;
								}
								else
								{
									posErrorData.Item_arrRslt.Add(true);
								}
							}
							else
							{
								posErrorData.Item_arrRslt.Add(true);
							}
						}
					}
					int hValue = p_PosInfo.nH[i];
					int outValue = p_PosInfo.nOut[i];
					// The H and OUT limits come from the device on axis 0 alone.
					if (hValue < 0 || ((Common.DeviceData)Common.g_AxisDataList[0]).nDevMaxH < hValue)
					{
						posErrorData.Item_arrRslt.Add(false);
						hasError = true;
						result = false;
					}
					else
					{
						posErrorData.Item_arrRslt.Add(true);
					}
					if (outValue < 0 || ((Common.DeviceData)Common.g_AxisDataList[0]).nDevMaxOUT < outValue)
					{
						posErrorData.Item_arrRslt.Add(false);
						hasError = true;
						result = false;
					}
					else
					{
						posErrorData.Item_arrRslt.Add(true);
					}
					if (hasError)
					{
						p_arrRslt.Add(posErrorData);
					}
				}
				return result;
			}
		}

		/// <summary>
		/// Validates one pasted cell for grid column `fld_Col`. Columns 1–12 form four groups of
		/// three, one group per axis: speed, acceleration, position. Column 13 is H and column 14
		/// is OUT. Column 15 is always accepted. Any other column leaves both limits at 0, so only
		/// 0 passes.
		/// </summary>
		public bool CheckPosPos(Common.PositionInfo p_PosInfo, int fld_Col, string sPaste)
		{
			bool result = true;
			long maxValue = 0L;
			long minValue = 0L;
			double pasteValue = 0.0;
			// Every '-' is removed before parsing, so "-5" is checked as 5. This parse is outside
			// the try, so a value that contains '-' and still fails to parse throws to the caller.
			if (sPaste.Contains("-"))
			{
				pasteValue = double.Parse(sPaste.Replace("-", ""));
			}
			else
			{
				try
				{
					pasteValue = double.Parse(sPaste);
				}
				catch
				{
					return false;
				}
			}
			switch (fld_Col)
			{
			case 1:
			case 4:
			case 7:
			case 10:
				if (fld_Col == 1)
				{
					maxValue = ((Common.DeviceData)Common.g_AxisDataList[0]).nDevMaxVel;
				}
				if (fld_Col == 4)
				{
					maxValue = ((Common.DeviceData)Common.g_AxisDataList[1]).nDevMaxVel;
				}
				if (fld_Col == 7)
				{
					maxValue = ((Common.DeviceData)Common.g_AxisDataList[2]).nDevMaxVel;
				}
				if (fld_Col == 10)
				{
					maxValue = ((Common.DeviceData)Common.g_AxisDataList[3]).nDevMaxVel;
				}
				minValue = 1L;
				break;
			case 2:
			case 5:
			case 8:
			case 11:
				if (fld_Col == 2)
				{
					maxValue = ((Common.DeviceData)Common.g_AxisDataList[0]).nDevMaxAcc;
				}
				if (fld_Col == 5)
				{
					maxValue = ((Common.DeviceData)Common.g_AxisDataList[1]).nDevMaxAcc;
				}
				if (fld_Col == 8)
				{
					maxValue = ((Common.DeviceData)Common.g_AxisDataList[2]).nDevMaxAcc;
				}
				if (fld_Col == 11)
				{
					maxValue = ((Common.DeviceData)Common.g_AxisDataList[3]).nDevMaxAcc;
				}
				minValue = 1L;
				break;
			case 3:
			case 6:
			case 9:
			case 12:
				// When `nDispMmUnit` is 1, the position columns are checked against the device
				// stroke. Otherwise they are checked against the maximum pulse.
				if (Common.g_SystemInfo.nDispMmUnit == 1)
				{
					if (fld_Col == 3)
					{
						maxValue = ((Common.DeviceData)Common.g_AxisDataList[0]).nDevMaxStroke;
					}
					if (fld_Col == 6)
					{
						maxValue = ((Common.DeviceData)Common.g_AxisDataList[1]).nDevMaxStroke;
					}
					if (fld_Col == 9)
					{
						maxValue = ((Common.DeviceData)Common.g_AxisDataList[2]).nDevMaxStroke;
					}
					if (fld_Col == 12)
					{
						maxValue = ((Common.DeviceData)Common.g_AxisDataList[3]).nDevMaxStroke;
					}
				}
				else
				{
					if (fld_Col == 3)
					{
						maxValue = ((Common.DeviceData)Common.g_AxisDataList[0]).nDevMaxPulse;
					}
					if (fld_Col == 6)
					{
						maxValue = ((Common.DeviceData)Common.g_AxisDataList[1]).nDevMaxPulse;
					}
					if (fld_Col == 9)
					{
						maxValue = ((Common.DeviceData)Common.g_AxisDataList[2]).nDevMaxPulse;
					}
					if (fld_Col == 12)
					{
						maxValue = ((Common.DeviceData)Common.g_AxisDataList[3]).nDevMaxPulse;
					}
				}
				minValue = 0L;
				break;
			case 13:
				maxValue = ((Common.DeviceData)Common.g_AxisDataList[0]).nDevMaxH;
				minValue = 0L;
				break;
			case 14:
				maxValue = ((Common.DeviceData)Common.g_AxisDataList[0]).nDevMaxOUT;
				minValue = 0L;
				break;
			}
			if (fld_Col != 15)
			{
				// The comparison is done in double, so a fractional value just above the maximum
				// fails. For example, pasting 250 in column 5 passes only if axis 1's `nDevMaxAcc`
				// is at least 250.
				result = ((!(pasteValue < (double)minValue) && !((double)maxValue < pasteValue)) ? true : false);
			}
			else
			{
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Range-checks revised positions in mm. `p_arrPosData` holds one list of `RevPosition` per
		/// axis number, and the row count comes from element 0. The j-th flag triple belongs to the
		/// j-th axis in `p_arrAxisNo`. Its speed and acceleration flags are always true, and the
		/// position is converted to pulses and must lie within 0..`nDevMaxPulse`. Later triples and
		/// the H and OUT flags are all true, so the result layout matches the other `CheckPos`.
		/// </summary>
		public bool CheckPos(ArrayList p_arrPosData, int p_nStartIdx, ArrayList p_arrAxisNo, ArrayList p_arrRslt)
		{
			bool result = true;
			p_arrRslt.Clear();
			checked
			{
				for (int i = 0; i < ((ArrayList)p_arrPosData[0]).Count; i++)
				{
					Common.PosErrorData posErrorData = new Common.PosErrorData();
					bool hasError = false;
					for (int j = 0; j < Common.D_MAX_AXIS_NUM; j++)
					{
						if (j < p_arrAxisNo.Count)
						{
							int axisNo = (int)p_arrAxisNo[j];
							long maxPulse = ((Common.DeviceData)Common.g_AxisDataList[axisNo]).nDevMaxPulse;
							// The reported position number is 1-based and offset by `p_nStartIdx`.
							posErrorData.nIdx = i + p_nStartIdx + 1;
							posErrorData.Item_arrRslt.Add(true);
							posErrorData.Item_arrRslt.Add(true);
							long mmToPulse = Common.GetMmToPulse((Common.DeviceData)Common.g_AxisDataList[axisNo], ((FrmPosRev.RevPosition)((ArrayList)p_arrPosData[axisNo])[i]).fPosition);
							if (mmToPulse < 0L || maxPulse < mmToPulse)
							{
								posErrorData.Item_arrRslt.Add(false);
								hasError = true;
								result = false;
							}
							else
							{
								posErrorData.Item_arrRslt.Add(true);
							}
						}
						else
						{
							posErrorData.Item_arrRslt.Add(true);
							posErrorData.Item_arrRslt.Add(true);
							posErrorData.Item_arrRslt.Add(true);
						}
					}
					posErrorData.Item_arrRslt.Add(true);
					posErrorData.Item_arrRslt.Add(true);
					if (hasError)
					{
						p_arrRslt.Add(posErrorData);
					}
				}
				return result;
			}
		}

		/// <summary>
		/// Compares source and destination position tables over the same range and in the same flag
		/// layout as `CheckPos`. The third flag of each axis is false if either the direction or
		/// the pulse differs. Disabled axes always get three true flags, while H and OUT are
		/// compared for every position.
		/// </summary>
		public bool CollationPos(int p_nStartIdx, int p_nPosNum, Common.PositionInfo p_PosInfoSrc, Common.PositionInfo p_PosInfoDes, int p_nEnableAxisNum, ArrayList p_arrRslt)
		{
			bool result = true;
			p_arrRslt.Clear();
			checked
			{
				for (int i = p_nStartIdx; i < p_nStartIdx + p_nPosNum; i++)
				{
					Common.PosErrorData posErrorData = new Common.PosErrorData();
					bool hasError = false;
					for (int j = 0; j < Common.D_MAX_AXIS_NUM; j++)
					{
						Common.PositionData[] srcData = (Common.PositionData[])p_PosInfoSrc.arrPosData[j];
						Common.PositionData[] desData = (Common.PositionData[])p_PosInfoDes.arrPosData[j];
						posErrorData.nIdx = i + 1;
						if (j < p_nEnableAxisNum)
						{
							if (srcData[i].nVel != desData[i].nVel)
							{
								posErrorData.Item_arrRslt.Add(false);
								hasError = true;
								result = false;
							}
							else
							{
								posErrorData.Item_arrRslt.Add(true);
							}
							if (srcData[i].nAcc != desData[i].nAcc)
							{
								posErrorData.Item_arrRslt.Add(false);
								hasError = true;
								result = false;
							}
							else
							{
								posErrorData.Item_arrRslt.Add(true);
							}
							if (srcData[i].nWay != desData[i].nWay || srcData[i].nPulse != desData[i].nPulse)
							{
								posErrorData.Item_arrRslt.Add(false);
								hasError = true;
								result = false;
							}
							else
							{
								posErrorData.Item_arrRslt.Add(true);
							}
						}
						else
						{
							posErrorData.Item_arrRslt.Add(true);
							posErrorData.Item_arrRslt.Add(true);
							posErrorData.Item_arrRslt.Add(true);
						}
					}
					if (p_PosInfoSrc.nH[i] != p_PosInfoDes.nH[i])
					{
						posErrorData.Item_arrRslt.Add(false);
						hasError = true;
						result = false;
					}
					else
					{
						posErrorData.Item_arrRslt.Add(true);
					}
					if (p_PosInfoSrc.nOut[i] != p_PosInfoDes.nOut[i])
					{
						posErrorData.Item_arrRslt.Add(false);
						hasError = true;
						result = false;
					}
					else
					{
						posErrorData.Item_arrRslt.Add(true);
					}
					if (hasError)
					{
						p_arrRslt.Add(posErrorData);
					}
				}
				return result;
			}
		}

		/// <summary>
		/// Resets `Common.g_PosInfo` to `D_MAX_AXIS_NUM` arrays of `D_POS_MAX` new position
		/// entries, with H, OUT and comments cleared. It then opens a new position window on that
		/// data as an MDI child. The window title is resource 213 and its width is 30 less than the
		/// main form's.
		/// </summary>
		public void DispNewPosDlg(int p_nStartIdx, int p_nPosNum)
		{
			Common.g_PosInfo.arrPosData.Clear();
			checked
			{
				for (int i = 0; i < Common.D_MAX_AXIS_NUM; i++)
				{
					Common.PositionData[] posData = new Common.PositionData[Common.D_POS_MAX];
					for (int j = 0; j < Common.D_POS_MAX; j++)
					{
						posData[j] = new Common.PositionData();
						Common.g_PosInfo.nH[j] = 0;
						Common.g_PosInfo.nOut[j] = 0;
						Common.g_PosInfo.strComment[j] = "";
					}
					Common.g_PosInfo.arrPosData.Add(posData);
				}
				FrmPosition frmPosition = new FrmPosition(this);
				frmPosition.MdiParent = this;
				frmPosition.PosInfo = Common.g_PosInfo;
				frmPosition.FilePath = Common.GetResourceStr(213);
				frmPosition.StartIdx = p_nStartIdx;
				frmPosition.Width = base.Width - 30;
				frmPosition.PosNum = p_nPosNum;
				frmPosition.Show();
			}
		}

		/// <summary>
		/// The check, write and collate menu items are always enabled or disabled together.
		/// </summary>
		public void UpdatePosMenu(bool p_bEnable)
		{
			mnuCheckPos.Enabled = p_bEnable;
			mnuWritePos.Enabled = p_bEnable;
			mnuCollationPos.Enabled = p_bEnable;
		}

		/// <summary>
		/// Reads a command definition file as shift_jis and appends each command to
		/// `Common.g_CommandList`, which is not cleared first. A missing or empty file shows
		/// resource messages 367 and 20 and returns false. The first line, with quotes stripped, is
		/// the command count. A count that does not parse becomes 0, so no commands are read but
		/// the method still returns true.
		/// </summary>
		public bool ReadCommandList(string p_strFileName)
		{
			bool result = false;
			if (!File.Exists(p_strFileName))
			{
				MessageBox.Show(p_strFileName + "\r\n" + Common.GetResourceStr(367) + "\r\n" + Common.GetResourceStr(20), Application.ProductName);
				return result;
			}
			using (StreamReader streamReader = new StreamReader(p_strFileName, System.Text.Encoding.GetEncoding("shift_jis")))
			{
				string line;
				try
				{
					if (streamReader.Peek() < 0)
					{
						MessageBox.Show(p_strFileName + "\r\n" + Common.GetResourceStr(367) + "\r\n" + Common.GetResourceStr(20), Application.ProductName);
						streamReader.Close();
					}
					else
					{
						line = streamReader.ReadLine().Replace("\"", "");
						int commandCount;
						int.TryParse(line, out commandCount);
						int lineNo = 1;
						// Reading stops at the stated count, or earlier when `Peek` finds no
						// further character.
						while (lineNo <= commandCount && streamReader.Peek() > 0)
						{
							Common.ProgramFormat programFormat = new Common.ProgramFormat();
							line = streamReader.ReadLine().Replace("\"", "");
							string[] dataList = line.Split(',');
							int itemIdx = 0;
							int upperBound;
							while (true)
							{
								upperBound = dataList.GetUpperBound(0);
								if (itemIdx > upperBound)
								{
									break;
								}
								string itemText;
								if (itemIdx == 0)
								{
									// Field 0 is the command name. Each other field has its spaces
									// removed and is split on '|'. Every non-empty piece goes to
									// the list chosen by casting the field index to `PrgFileItem`,
									// and indexes outside the four handled cases are ignored.
									programFormat.strCmd = dataList[itemIdx];
								}
								else
								{
									itemText = dataList[itemIdx].Replace(" ", "");
									string[] values = itemText.Split('|');
									foreach (string value in values)
									{
										if (!(value == ""))
										{
											Common.PrgFileItem index = (Common.PrgFileItem)itemIdx;
											switch (index)
											{
											case Common.PrgFileItem.Operation1:
												programFormat.arrOperation1.Add(value);
												break;
											case Common.PrgFileItem.Operation2:
												programFormat.arrOperation2.Add(value);
												break;
											case Common.PrgFileItem.Condition:
												programFormat.arrCondition.Add(value);
												break;
											case Common.PrgFileItem.Result:
												programFormat.arrResult.Add(value);
												break;
											}
										}
									}
								}
								itemIdx++;
							}
							if (programFormat.strCmd != null)
							{
								Common.g_CommandList.Add(programFormat);
							}
							checked
							{
								lineNo++;
							}
						}
						result = true;
					}
				}
				catch (Exception ex)
				{
					MessageBox.Show(Common.GetResourceStr(367) + "\r\n" + ex.Message + "\r\n" + "ReadCommandList( string p_strFileName )", Application.ProductName);
				}
				finally
				{
					streamReader.Close();
				}
				return result;
			}
		}

		/// <summary>
		/// Asks the user for a position file, using filter resource 351 and default extension
		/// "xad". Cancelling returns false with the outputs left empty or 0. Otherwise the file is
		/// loaded into `Common.g_PosInfo` by the path-based overload, and the chosen path is
		/// returned even when that load fails.
		/// </summary>
		public bool OpenPosData(out string p_strReadFile, out int p_nStartIdx, out int p_nPositionNum)
		{
			bool result = false;
			string p_strFilePath = "";
			p_strReadFile = "";
			p_nStartIdx = 0;
			p_nPositionNum = 0;
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Title = Common.GetResourceStr(364);
			openFileDialog.Filter = Common.GetResourceStr(351);
			openFileDialog.InitialDirectory = "";
			openFileDialog.DefaultExt = "xad";
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				p_strFilePath = openFileDialog.FileName;
			}
			else
			{
				return result;
			}
			result = OpenPosData(p_strFilePath, out p_nStartIdx, out p_nPositionNum, Common.g_PosInfo);
			p_strReadFile = p_strFilePath;
			return result;
		}
	}
}
