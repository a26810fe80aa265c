using System;
using System.Windows.Forms;

namespace XA_PB4
{
	partial class FrmParameter
	{
		
		private void btnInit_Click(object sender, System.EventArgs e)
		{
			FrmDeviceSelect dlg = new FrmDeviceSelect();

			// 現在の軸数のアクチュエータ構成表を初期化に使用する
			dlg.ArrInitAxis = Common.g_AxisDataList;
			dlg.InitAxisNum = Common.g_SystemInfo.nAxisNum;

			// アクチュエータ構成表示
			if(dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
				System.Collections.ArrayList arrDevice = new System.Collections.ArrayList();
				System.Collections.ArrayList arrEnableParam = new System.Collections.ArrayList();
				// デバイス情報の取得
				dlg.GetDeviceData(arrDevice);

				if(arrDevice.Count != m_nAxisNum) {
					// 軸数を合わせるか確認する
					string strMsg = Common.GetResourceStr(1151) + "\r\n" +
						Common.GetResourceStr(1152);
					if(System.Windows.Forms.MessageBox.Show(strMsg, System.Windows.Forms.Application.ProductName,
						System.Windows.Forms.MessageBoxButtons.YesNo,
						System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No) {
						// 軸数を取得
						int iCount = arrDevice.Count;

						// 多かった場合は最後から減らす
						if(m_nAxisNum < arrDevice.Count) {
							for(int i = 0; i < (iCount - m_nAxisNum); i++) {
								arrDevice.RemoveAt(arrDevice.Count - 1);
							}
						}
						// 少なかった場合は足りない分を追加する
						else {
							for(int i = 0; i < m_nAxisNum - iCount; i++) {
								arrDevice.Add(new Common.DeviceData());
							}
						}
					}
				}

				Common.Parameter Param = new Common.Parameter();
				// 使用可能なパラメータを取得
				if(GetDefaultParam(arrEnableParam)) {
					if(arrEnableParam.Count > 0) {
						// システムパラメータをコピー
						Common.Parameter SorcParam = (Common.Parameter)arrEnableParam[0];
						Param.nAutoPrg      = SorcParam.nAutoPrg;
						Param.nAxis			= 0;
						Param.nEMGLogic		= SorcParam.nEMGLogic;
						Param.nAlarmClear	= SorcParam.nAlarmClear;
						Param.nPputWrite	= SorcParam.nPputWrite;
						Param.nOutMode		= SorcParam.nOutMode;
						Param.nHomeOut		= SorcParam.nHomeOut;
						Param.nAutoHome		= SorcParam.nAutoHome;
						Param.nNoMoveErr	= SorcParam.nNoMoveErr;
						Param.nHomeUnCompErr= SorcParam.nHomeUnCompErr;
					}

					for(int i = 0; i < arrDevice.Count; i++) {
						bool bSetFlag = false;
						Common.DeviceData DevData = (Common.DeviceData)arrDevice[i];
						// 使用可能パラメータから該当するものを検索
						for(int j = 0; j < arrEnableParam.Count; j++) {
							Common.Parameter SearchParam = (Common.Parameter)arrEnableParam[j];
							if(SearchParam.arrDetail.Count > 0) {
								// 現在対象としているパラメータを取得（型式は１つ目、パラメータは全て同じ）
								Common.DetailParam DetailParam = new Common.DetailParam();
								DetailParam.Copy((Common.DetailParam)SearchParam.arrDetail[0]);
								//DeviceDataと合致する場合
								if(DetailParam.nActuatorSize == DevData.nDevSize &&
									DetailParam.nActuatorSpeed == DevData.nDevSpeed &&
									DetailParam.nActuatorStroke == DevData.nDevStroke)  {
									// PG付きの可否を反映
									if(DevData.nWithPG == 1) {
										DetailParam.nPgFunc  = 1;
									}
									// ワイドスライダの可否を反映
									if(DevData.nWideSlider == 1) {
										DetailParam.nWideSlider  = 1;
									}

									// 軸情報を追加
									Param.arrDetail.Add(DetailParam);
									Param.nAxis++;
									bSetFlag = true;
									break;
								}
							}
						}

						// 該当が無かった場合はエラー表示を行い、クリア
						if(bSetFlag == false) {
							System.Windows.Forms.MessageBox.Show(Convert.ToString(i + 1) + Common.GetResourceStr(593) + " : " + Common.GetResourceStr(3209),
								Application.ProductName);
							ClearCtrl(i);
							// A null keeps later devices at their own axes; SetParamToCtrl skips it.
							Param.arrDetail.Add(null);
						}
					}


					if(Param.nAxis > 0) {
						// パラメータを設定
						SetParamToCtrl(Param);
					}

					m_nAxisNum = arrDevice.Count;
					// 使用可能な軸を反映
					ChangeEnableAxis(m_nAxisNum);

				}
			}
		}

		private void btnReadOpen_Click(object sender, System.EventArgs e)
		{
			if(rdoController.Checked == true) {

				// 入力不可なパラメータが入力可に設定されていないか
				if(IsExistEmpty(new System.Collections.ArrayList()) == false) {
					// 入力不可なパラメータが入力可に設定されていない場合

					// 読み込み時には、有効なパラメータを読み直すかを確認する
					System.Windows.Forms.DialogResult ret;
					ret = System.Windows.Forms.MessageBox.Show(Common.GetResourceStr(355), Application.ProductName, 
								System.Windows.Forms.MessageBoxButtons.YesNoCancel,
								System.Windows.Forms.MessageBoxIcon.Question);

					switch(ret) {
					// 「はい」が押されたら有効なパラメータを読みなおす
					case System.Windows.Forms.DialogResult.Yes:
	                    Common.Parameter Param = new Common.Parameter();
						System.Collections.ArrayList arrDefaultParam = new System.Collections.ArrayList();
						// ＧＵＩからパラメータを取得
						GetParamFromCtrl(Param);

						// 取得したパラメータをデフォルト値と比較する
						if(CheckParamValue(Param, arrDefaultParam) == false) {
							// エラーの場合は、エラーメッセージを表示して終了
							string strMsg = Common.GetResourceStr(9) +  "\r\n" +
								Common.GetResourceStr(10) +  "\r\n" + "\r\n";
							for(int i = 0; i < arrDefaultParam.Count; i++) {
								strMsg = strMsg + (string)arrDefaultParam[i] +  "\r\n";
							}
							System.Windows.Forms.MessageBox.Show(strMsg, Application.ProductName);
							return;
						}

						// 保存
						SaveParamData(Param);
						break;

					// 「いいえ」が押されたら続行
					case System.Windows.Forms.DialogResult.No:
						break;

					// 「キャンセル」が押されたら終了
					case System.Windows.Forms.DialogResult.Cancel:
						return;
					}
				}

				int nAxis = 0;
				// 有効軸数を取得
				if(m_pParent.GetEnableAxisNum(out nAxis) == true) {
	
					// 使用可能軸を反映
					m_nAxisNum = nAxis;
					ChangeEnableAxis(m_nAxisNum);

					// 位置調整画面の開き方を確認
					bool bExist = false;
					FrmPosition dlg = m_pParent.GetPositionFrm(out bExist);

					// 位置調整画面を開いている場合
					if(bExist == true) {
						System.Collections.ArrayList arrDevice = new System.Collections.ArrayList();
						bool bDiff = false;

						// コントロールのデバイス情報を取得
						if(m_pParent.GetDeviceInfo(arrDevice, m_nAxisNum) == false) {
							// 終了
							return ;
						}

						// 有効軸数が同じ場合
						if(Common.g_SystemInfo.nAxisNum == m_nAxisNum) {
							// システムファイルの軸数分を比較
							for(int i = 0; i < Common.g_SystemInfo.nAxisNum; i++) {
								Common.DeviceData DevSys = (Common.DeviceData)Common.g_AxisDataList[i];
								Common.DeviceData DevCtrl = (Common.DeviceData)arrDevice[i];
								// 異なるものがあったら現在のデータを更新する
								if(DevSys.Compare(DevCtrl) == false) {
									bDiff = true;
									break;
								}
							}
						}
						else {
							// 軸数が違う場合
							bDiff = true;
						}

						// 異なった場合
						if(bDiff == true) {
							string strMsg = Common.GetResourceStr(357) + "\r\n" +
								Common.GetResourceStr(358);
							if(System.Windows.Forms.MessageBox.Show(strMsg, System.Windows.Forms.Application.ProductName,
									System.Windows.Forms.MessageBoxButtons.OKCancel ,
									System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK) {
								// データのコピー
								Common.g_SystemInfo.nAxisNum = m_nAxisNum;
								Common.g_AxisDataList = (System.Collections.ArrayList)arrDevice.Clone();

								// 画面情報を更新
								dlg.UpdateDevice();
								dlg.UpdatePosData();
							}
							else {
								// キャンセルを選択された場合はパラメータ読込を取りやめる
								return ;
							}
						}
					}
					Common.Parameter Param = new Common.Parameter();
					// パラメータを取得する。
					if(m_pParent.ReadParamater(m_nAxisNum, Param) == true && Param.arrDetail.Count >0) {
						SetParamToCtrl(Param);
					}
				}
			}
			else {
				// 読み込み
				if(ReadParamFile(m_Paramater) == true) {
					m_nAxisNum = 0;
					// パラメータを設定する
					SetParamToCtrl(m_Paramater);
					m_nAxisNum = (int)m_Paramater.nAxis;
					ChangeEnableAxis(m_nAxisNum);
				}

			}
		}

		private void btnWriteSave_Click(object sender, System.EventArgs e)
		{
			System.Collections.ArrayList arrError = new System.Collections.ArrayList();
			Common.Parameter Param = new Common.Parameter();

			// 入力不可なパラメータが入力可に設定されていないか
			if(IsExistEmpty(arrError) == true) {
				string strMsg = Common.GetResourceStr(7) + "\r\n" +
					Common.GetResourceStr(8) + "\r\n" + "\r\n";
				for(int i = 0; i < arrError.Count; i++) {
					strMsg = strMsg + (string)arrError[i] + "\r\n";
				}
				System.Windows.Forms.MessageBox.Show(strMsg, Application.ProductName);
				return;
			}

			// パラメータを取得する
			GetParamFromCtrl(Param);

			arrError.Clear();
			// 取得したパラメータを比較する
			if(CheckParamValue(Param, arrError) == true) {
				// コントローラの場合は書込みか確認する
				if(rdoController.Checked == true) {	// コントローラ
					System.Windows.Forms.DialogResult ret;
					ret = System.Windows.Forms.MessageBox.Show(Common.GetResourceStr(470), Application.ProductName, 
								System.Windows.Forms.MessageBoxButtons.YesNo,
								System.Windows.Forms.MessageBoxIcon.Question);
					if(ret == System.Windows.Forms.DialogResult.Yes) {
						// 書込みの場合

						// システムパラメータを読込む（有効軸数を取得する）
						bool bRebootFlag = false;
						if(m_pParent.ReadSystemParam(Common.g_SystemParam) == false) {
							return ;
						}

						int nEnableAxisNum = 0;
						// 有効軸数を取得
						if(m_pParent.GetEnableAxisNum(out nEnableAxisNum) == true) {
							// 有効軸数が性状と違っている場合は変更するか無いようでの動作が変わることを確認
							if(nEnableAxisNum != m_nAxisNum) {
								FrmSelectSetting dlg = new FrmSelectSetting();
								if(dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
									// PCによって有効軸設定変更が選択された場合
									if(dlg.rdoPcSoft.Checked == true) {
										// 有効軸を設定
										if(m_pParent.WriteEnableAxisNum(m_nAxisNum) == false) {
											return ;
										}
										// 再起動が必要
										bRebootFlag = true;
									}
									// コントローラによって制限する場合
									else {
										// 有効軸数に設定
										m_nAxisNum = nEnableAxisNum;
										ChangeEnableAxis(m_nAxisNum);
									}
								}
								else {
									return;
								}
							}
						}

						// アンプ機能で制限してある場合はエラー表示
						int nCtrnEnableAxisNum = 1;
						if(m_pParent.GetCtrlEnableAxisNum(out nCtrnEnableAxisNum) == true) {
							if(nCtrnEnableAxisNum < m_nAxisNum) {
								string strMsg;
								strMsg = Common.GetResourceStr(631) + "\r\n" +
									Common.GetResourceStr(632) + "\r\n" +
									Common.GetResourceStr(633);
								// 「いいえ」を選択された場合は処理を中断
								if(System.Windows.Forms.MessageBox.Show(strMsg, System.Windows.Forms.Application.ProductName,
									System.Windows.Forms.MessageBoxButtons.YesNo,
									System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No) {
									return ;
								}
							}
						}

						bool bMove = false;
						if(m_pParent.IsAxisMove(nEnableAxisNum, out bMove) == true) {
							if(bMove == false) {
								if(m_pParent.ChangeMode(Common.JogMode.Disable, Common.IoMode.Check, m_nAxisNum) == false) {
									return ;
								}
								// パラメータを書込む
								if(m_pParent.WriteParamater(m_nAxisNum, Param, Common.g_SystemParam) == false) {
									return ;
								}
								if(m_pParent.ChangeMode(Common.JogMode.Disable, Common.IoMode.Normal, m_nAxisNum) == false) {
									return ;
								}
							}
							else {
								Common.DispMessage(424);
								return;
							}
						}
						else {
							return;
						}

						// 軸名を現在の型式名に設定する
						if(System.Windows.Forms.MessageBox.Show(Common.GetResourceStr(685), System.Windows.Forms.Application.ProductName, 
							System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question)
							== System.Windows.Forms.DialogResult.Yes) {
							SetParamToDeviceData(Param, Common.g_AxisDataList, out Common.g_SystemInfo.nAxisNum);

							// 軸名設定
							bool bExist = false;
							FrmPosition dlg = m_pParent.GetPositionFrm(out bExist);
							int nStrID = 220;
							for(int i = 0; i < Common.g_SystemInfo.nAxisNum; i++) {
								Common.g_AxisNameList[i] = Common.GetResourceStr(nStrID) + ":" + 
									((Common.DeviceData)Common.g_AxisDataList[i]).strDeviceName;
								nStrID++;
							}

							// 位置調整画面が開いている場合は、デバイス情報を更新
							// 状態のポーリングも行っているので、軸数が違う場合でも、エラーにはならない
							if(bExist == true) {
								dlg.UpdateDevice();
								dlg.UpdatePosData();
							}
						}

						// 有効軸を設定している場合は、再起動を促す
						if(bRebootFlag == true) {
							Common.DispMessage(3202);
						}
					}
				}
				else {
					// ファイルの場合は保存へ
					SaveParamData(Param);
				}
			}
			else {
				// エラーの場合はエラーメッセージを表示して終了
				string strMsg = Common.GetResourceStr(9) +  "\r\n" +
					Common.GetResourceStr(10) +  "\r\n" + "\r\n";
				for(int i = 0; i < arrError.Count; i++) {
					strMsg = strMsg + (string)arrError[i] +  "\r\n";
				}
				System.Windows.Forms.MessageBox.Show(strMsg, Application.ProductName);
			}
		}

		private void btnCollation_Click(object sender, System.EventArgs e)
		{
			System.Collections.ArrayList arrError = new System.Collections.ArrayList();
			Common.Parameter Param = new Common.Parameter();

			// 入力不可なパラメータが入力可に設定されていないか
			if(IsExistEmpty(arrError) == true) {
				string strMsg = Common.GetResourceStr(7) + "\r\n" +
					Common.GetResourceStr(8) + "\r\n" + "\r\n";
				for(int i = 0; i < arrError.Count; i++) {
					strMsg = strMsg + (string)arrError[i] + "\r\n";
				}
				System.Windows.Forms.MessageBox.Show(strMsg, Application.ProductName);
				return;
			}

			// パラメータを取得する
			GetParamFromCtrl(Param);

			arrError.Clear();
			// 取得したパラメータを比較する
			if(CheckParamValue(Param, arrError) == true) {
				// コントローラの場合（コントローラのパラメータを比較する
				if(rdoController.Checked == true) {	// コントローラ
					int nAxis = 0;
					// 有効軸数を取得
					if(m_pParent.GetEnableAxisNum(out nAxis) == true) {
						// パラメータを取得する
						Common.Parameter Pka3Param = new Common.Parameter();
						if(m_pParent.ReadParamater(nAxis, Pka3Param) == true) {
							if(CollationParam(Param, Pka3Param, arrError) == true) {
								Common.DispMessage(826);
							}
							else {
								string strMsg = Common.GetResourceStr(823) + "\r\n" + "\r\n";
								for(int i = 0; i < arrError.Count; i++) {
									strMsg = strMsg + (string)arrError[i] + "\r\n";
								}
								System.Windows.Forms.MessageBox.Show(strMsg, Application.ProductName);
							}
						}
					}
				}
				else {
					// コントローラ以外からは読込んで比較
					Common.Parameter FileParam = new Common.Parameter();
					arrError.Clear();
					// まずは読込る
					if(ReadParamFile(FileParam) == true) {
						// パラメータを比較する
						if(CollationParam(Param, FileParam, arrError) == true) {
							Common.DispMessage(826);
						}
						else {
							string strMsg = Common.GetResourceStr(823) + "\r\n" + "\r\n";
							for(int i = 0; i < arrError.Count; i++) {
								strMsg = strMsg + (string)arrError[i] + "\r\n";
							}
							System.Windows.Forms.MessageBox.Show(strMsg, Application.ProductName);
						}
					}
				}
			}
			else {
				// エラーの場合はエラーメッセージを表示
				string strMsg = Common.GetResourceStr(9) +  "\r\n" +
					Common.GetResourceStr(10) +  "\r\n" + "\r\n";
				for(int i = 0; i < arrError.Count; i++) {
					strMsg = strMsg + (string)arrError[i] +  "\r\n";
				}
				System.Windows.Forms.MessageBox.Show(strMsg, Application.ProductName);
			}
		}

		private void btnPrint_Click(object sender, System.EventArgs e)
		{
			if(rdoController.Checked == true) {
				System.Collections.ArrayList arrError = new System.Collections.ArrayList();

				// 入力不可なパラメータが入力可に設定されていないか
				if(IsExistEmpty(arrError) == false) {
					Common.Parameter Param = new Common.Parameter();

					// パラメータを取得する
					GetParamFromCtrl(Param);

					arrError.Clear();
					// 取得したパラメータを比較する
					if(CheckParamValue(Param, arrError) == true) {
						// 表示確認
						if(Common.DispMessage(684, MessageBoxButtons.OKCancel) == DialogResult.OK) {
							// 印刷用に情報を作る
							m_PrintInfo.Parameter = Param;
							m_PrintInfo.strFile = "";

							// 印刷ダイヤログ
							if(printDialog.ShowDialog() == DialogResult.OK) {
								printDialog.Document.Print();
							}
						}
					}
					else {
						// エラーの場合はエラーメッセージを表示して終了
						string strMsg = Common.GetResourceStr(9) +  "\r\n" +
							Common.GetResourceStr(10) +  "\r\n" + "\r\n";
						for(int i = 0; i < arrError.Count; i++) {
							strMsg = strMsg + (string)arrError[i] +  "\r\n";
						}
						System.Windows.Forms.MessageBox.Show(strMsg, Application.ProductName);
						return;
					}
				}
				else {
					string strMsg = Common.GetResourceStr(7) + "\r\n" +
						Common.GetResourceStr(8) + "\r\n" + "\r\n";
					for(int i = 0; i < arrError.Count; i++) {
						strMsg = strMsg + (string)arrError[i] + "\r\n";
					}
					System.Windows.Forms.MessageBox.Show(strMsg, Application.ProductName);
					return;
				}
			}
			else {
				// 表示前にダイヤログを開く
				Common.Parameter Param = new Common.Parameter();
				string strFile = "";

				// 表示確認
				if(Common.DispMessage(682, MessageBoxButtons.OKCancel) == DialogResult.OK) {
					// ファイル選択と読込む
					if(ReadParamFile(Param) == true) {
						// 印刷用に情報を作る
						m_PrintInfo.Parameter = Param;
						m_PrintInfo.strFile = strFile;

						// 印刷ダイヤログ
						if(printDialog.ShowDialog() == DialogResult.OK) {
							printDialog.Document.Print();
						}
					}
				}
			}
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
		}

		/// <summary>
		/// 書込み、読込みボタンの内容を設定する
		/// </summary>
		/// <param name="p_Object">選択されているオブジェクト</param>
		public void SetButtonDisp(Common.ParamOpeObject p_Object)
		{
			switch(p_Object) {
			// コントローラ
			case Common.ParamOpeObject.Controller:
				btnReadOpen.Text	= Common.GetResourceStr(984);
				btnWriteSave.Text	= Common.GetResourceStr(985);
				break;
			// ファイル
			case Common.ParamOpeObject.File:
				btnReadOpen.Text	= Common.GetResourceStr(981);
				btnWriteSave.Text	= Common.GetResourceStr(982);
				break;
			}
		}


		private void txtOfsVel4_Validated(object sender, System.EventArgs e)
		{
			// 入力チェック
			if(CheckInputText(txtOfsVel4.Text, 1, 60) == false) {
				txtOfsVel4.Text = "";
			}
		}

		private void txtPushVel1_Validated(object sender, System.EventArgs e)
		{
			// 入力チェック
			if(CheckInputText(txtPushVel1.Text, 1, 60) == false) {
				txtPushVel1.Text = "";
			}
		}

		private void txtPushVel2_Validated(object sender, System.EventArgs e)
		{
			// 入力チェック
			if(CheckInputText(txtPushVel2.Text, 1, 60) == false) {
				txtPushVel2.Text = "";
			}
		}

		private void txtPushVel3_Validated(object sender, System.EventArgs e)
		{
			// 入力チェック
			if(CheckInputText(txtPushVel3.Text, 1, 60) == false) {
				txtPushVel3.Text = "";
			}
		}

		private void txtPushVel4_Validated(object sender, System.EventArgs e)
		{
			// 入力チェック
			if(CheckInputText(txtPushVel4.Text, 1, 60) == false) {
				txtPushVel4.Text = "";
			}
		}

		private void txtSeq1_Validated(object sender, System.EventArgs e)
		{
			// 入力チェック
			if(CheckInputText(txtSeq1.Text, 1, 4) == false) {
				txtSeq1.Text = "";
			}
		}

		private void txtSeq2_Validated(object sender, System.EventArgs e)
		{
			// 入力チェック
			if(CheckInputText(txtSeq2.Text, 1, 4) == false) {
				txtSeq2.Text = "";
			}
		}

		private void txtSeq3_Validated(object sender, System.EventArgs e)
		{
			// 入力チェック
			if(CheckInputText(txtSeq3.Text, 1, 4) == false) {
				txtSeq3.Text = "";
			}
		}

		private void txtSeq4_Validated(object sender, System.EventArgs e)
		{
			// 入力チェック
			if(CheckInputText(txtSeq4.Text, 1, 4) == false) {
				txtSeq4.Text = "";
			}
		}

		private void txtStroke1_Validated(object sender, System.EventArgs e)
		{
			double dVal;
			// 入力チェック
			if(StrokeValidate(0, out dVal) == false) {
				txtStroke1.Text = "";
			}
			else {
				txtStroke1.Text = dVal.ToString("f3");
			}
		}

		private void txtStroke2_Validated(object sender, System.EventArgs e)
		{
			double dVal;
			// 入力チェック
			if(StrokeValidate(1, out dVal) == false) {
				txtStroke2.Text = "";
			}
			else {
				txtStroke2.Text = dVal.ToString("f3");
			}
		}

		private void txtStroke3_Validated(object sender, System.EventArgs e)
		{
			double dVal;
			// 入力チェック
			if(StrokeValidate(2, out dVal) == false) {
				txtStroke3.Text = "";
			}
			else {
				txtStroke3.Text = dVal.ToString("f3");
			}
		}

		private void txtStroke4_Validated(object sender, System.EventArgs e)
		{
			double dVal;
			// 入力チェック
			if(StrokeValidate(3, out dVal) == false) {
				txtStroke4.Text = "";
			}
			else {
				txtStroke4.Text = dVal.ToString("f3");
			}
		}

		private void txtLead1_Validated(object sender, System.EventArgs e)
		{
			// 入力チェック
			if(CheckInputText(txtLead1.Text, 1, 255) == false) {
				txtLead1.Text = "";
			}
		}

		private void txtLead2_Validated(object sender, System.EventArgs e)
		{
			// 入力チェック
			if(CheckInputText(txtLead2.Text, 1, 255) == false) {
				txtLead2.Text = "";
			}
		}

		private void txtLead3_Validated(object sender, System.EventArgs e)
		{
			// 入力チェック
			if(CheckInputText(txtLead3.Text, 1, 255) == false) {
				txtLead3.Text = "";
			}
		}

		private void txtLead4_Validated(object sender, System.EventArgs e)
		{
			// 入力チェック
			if(CheckInputText(txtLead4.Text, 1, 255) == false) {
				txtLead4.Text = "";
			}
		}

		private void txtPulse1_Validated(object sender, System.EventArgs e)
		{
			// 入力チェック
			if(CheckInputText(txtPulse1.Text, 1, 32767) == false) {
				txtPulse1.Text = "";
			}
		}

		private void txtPulse2_Validated(object sender, System.EventArgs e)
		{
			// 入力チェック
			if(CheckInputText(txtPulse2.Text, 1, 32767) == false) {
				txtPulse2.Text = "";
			}
		}

		private void txtPulse3_Validated(object sender, System.EventArgs e)
		{
			// 入力チェック
			if(CheckInputText(txtPulse3.Text, 1, 32767) == false) {
				txtPulse3.Text = "";
			}
		}

		private void txtPulse4_Validated(object sender, System.EventArgs e)
		{
			// 入力チェック
			if(CheckInputText(txtPulse4.Text, 1, 32767) == false) {
				txtPulse4.Text = "";
			}
		}

		private void txtJogVel1_Validated(object sender, System.EventArgs e)
		{
			// 入力チェック
			if(CheckInputText(txtJogVel1.Text, 1, 50) == false) {
				txtJogVel1.Text = "";
			}
		}

		private void txtJogVel2_Validated(object sender, System.EventArgs e)
		{
			// 入力チェック
			if(CheckInputText(txtJogVel2.Text, 1, 50) == false) {
				txtJogVel2.Text = "";
			}
		}

		private void txtJogVel3_Validated(object sender, System.EventArgs e)
		{
			// 入力チェック
			if(CheckInputText(txtJogVel3.Text, 1, 50) == false) {
				txtJogVel3.Text = "";
			}
		}

		private void txtJogVel4_Validated(object sender, System.EventArgs e)
		{
			// 入力チェック
			if(CheckInputText(txtJogVel4.Text, 1, 50) == false) {
				txtJogVel4.Text = "";
			}
		}

		private void txtAlarm1_Validated(object sender, System.EventArgs e)
		{
			// 入力チェック
			if(CheckInputText(txtAlarm1.Text, 5, 65535) == false) {
				txtAlarm1.Text = "";
			}
		}

		private void txtAlarm2_Validated(object sender, System.EventArgs e)
		{
			// 入力チェック
			if(CheckInputText(txtAlarm2.Text, 5, 65535) == false) {
				txtAlarm2.Text = "";
			}
		}

		private void txtAlarm3_Validated(object sender, System.EventArgs e)
		{
			// 入力チェック
			if(CheckInputText(txtAlarm3.Text, 5, 65535) == false) {
				txtAlarm3.Text = "";
			}
		}

		private void txtAlarm4_Validated(object sender, System.EventArgs e)
		{
			// 入力チェック
			if(CheckInputText(txtAlarm4.Text, 5, 65535) == false) {
				txtAlarm4.Text = "";
			}
		}

		private void txtInpWID1_Validated(object sender, System.EventArgs e)
		{
			// 入力チェック
			if(CheckInputText(txtInpWID1.Text, 0, 255) == false) {
				txtInpWID1.Text = "";
			}
		}

		private void txtInpWID2_Validated(object sender, System.EventArgs e)
		{
			// 入力チェック
			if(CheckInputText(txtInpWID2.Text, 0, 255) == false) {
				txtInpWID2.Text = "";
			}
		}

		private void txtInpWID3_Validated(object sender, System.EventArgs e)
		{
			// 入力チェック
			if(CheckInputText(txtInpWID3.Text, 0, 255) == false) {
				txtInpWID3.Text = "";
			}
		}

		private void txtInpWID4_Validated(object sender, System.EventArgs e)
		{
			// 入力チェック
			if(CheckInputText(txtInpWID4.Text, 0, 255) == false) {
				txtInpWID4.Text = "";
			}
		}

		private void txtAutoPrg_Validated(object sender, System.EventArgs e)
		{
			// 入力チェック
			if(CheckInputText(txtAutoPrg.Text, 0, 255) == false) {
				txtAutoPrg.Text = "";
			}		
		}

		private void txtPgTimer1_Validated(object sender, System.EventArgs e)
		{
			// 入力チェック
			if(CheckInputText(txtPgTimer1.Text, 0, 255) == false) {
				txtPgTimer1.Text = "";
			}		
		}

		private void txtPgTimer2_Validated(object sender, System.EventArgs e)
		{
			// 入力チェック
			if(CheckInputText(txtPgTimer2.Text, 0, 255) == false) {
				txtPgTimer2.Text = "";
			}		
		}

		private void txtPgTimer3_Validated(object sender, System.EventArgs e)
		{
			// 入力チェック
			if(CheckInputText(txtPgTimer3.Text, 0, 255) == false) {
				txtPgTimer3.Text = "";
			}		
		}

		private void txtPgTimer4_Validated(object sender, System.EventArgs e)
		{
			// 入力チェック
			if(CheckInputText(txtPgTimer4.Text, 0, 255) == false) {
				txtPgTimer4.Text = "";
			}		
		}

		private void txtLsTimer1_Validated(object sender, System.EventArgs e)
		{
			// 入力チェック
			if(CheckInputText(txtLsTimer1.Text, 0, 255) == false) {
				txtLsTimer1.Text = "";
			}		
		}

		private void txtLsTimer2_Validated(object sender, System.EventArgs e)
		{
			// 入力チェック
			if(CheckInputText(txtLsTimer2.Text, 0, 255) == false) {
				txtLsTimer2.Text = "";
			}		
		}

		private void txtLsTimer3_Validated(object sender, System.EventArgs e)
		{
			// 入力チェック
			if(CheckInputText(txtLsTimer3.Text, 0, 255) == false) {
				txtLsTimer3.Text = "";
			}		
		}

		private void txtLsTimer4_Validated(object sender, System.EventArgs e)
		{
			// 入力チェック
			if(CheckInputText(txtLsTimer4.Text, 0, 255) == false) {
				txtLsTimer4.Text = "";
			}		
		}

		private void cmbActSize1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// 型式変更
			ChangeActSize(0);
		}

		private void cmbActSize2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// 型式変更
			ChangeActSize(1);
		}

		private void cmbActSize3_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// 型式変更
			ChangeActSize(2);
		}

		private void cmbActSize4_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// 型式変更
			ChangeActSize(3);
		}

		private void cmbActSpeed1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// 速度変更
			ChangeActSpeed(0);
		}

		private void cmbActSpeed2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// 速度変更
			ChangeActSpeed(1);
		}

		private void cmbActSpeed3_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// 速度変更
			ChangeActSpeed(2);
		}

		private void cmbActSpeed4_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// 速度変更
			ChangeActSpeed(3);
		}

		private void cmbActStroke1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// ストローク変更
			ChangeActStroke(0);
		}

		private void cmbActStroke2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// ストローク変更
			ChangeActStroke(1);
		}

		private void cmbActStroke3_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// ストローク変更
			ChangeActStroke(2);
		}

		private void cmbActStroke4_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// ストローク変更
			ChangeActStroke(3);
		}

		private void chkSpecialParam_CheckedChanged(object sender, System.EventArgs e)
		{
			bool bEnable = chkSpecialParam.Checked;
			if(bEnable) {
				string str = "";
				str = str + Common.GetResourceStr(671) + "\r\n";
				str = str + Common.GetResourceStr(672);

				// YesかNo
				if(System.Windows.Forms.MessageBox.Show(str, Application.ProductName,
					System.Windows.Forms.MessageBoxButtons.YesNo, 
					System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.No) {
					
					// チェックボックスをオフにする
					chkSpecialParam.Checked = false;
					bEnable = false;
				}
			}

			txtAutoPrg.Enabled		= bEnable;
			txtHomeOut.Enabled		= bEnable;
			cmbAxis.Enabled			= bEnable;
			pnlEmgLogic.Enabled		= bEnable;
			pnlAlmClear.Enabled		= bEnable;
			pnlPputWrite.Enabled	= bEnable;
			pnlOutmode.Enabled		= bEnable;
			pnlAutoHome.Enabled		= bEnable;
			pnlNoHome.Enabled		= bEnable;
			pnlZenjiku.Enabled		= bEnable;
			label65.Enabled			= bEnable;
			label43.Enabled			= bEnable;
			// 軸方向のパラメータ（現在有効になっている軸だけが対象）
			for(int i = 0; i < Common.D_MAX_AXIS_NUM; i ++) {
				Control[] cLocateWIDCtrl0	= Controls.Find("txtInpWID" + Convert.ToString(i + 1), true);
				Control[] cLTimerCtrl0		= Controls.Find("txtPgTimer" + Convert.ToString(i + 1), true);
				Control[] cTimerCtrl0		= Controls.Find("txtLsTimer" + Convert.ToString(i + 1), true);
				Control[] cSoftLimitCtrl0	= Controls.Find("cmbSoftLimit" + Convert.ToString(i + 1), true);


				// 表示されている軸の場合は可否を反映
				if(i < m_nAxisNum) {
					// 値を設定する
					if(0 < cLocateWIDCtrl0.Length) {
						cLocateWIDCtrl0[0].Enabled	    = bEnable;
					}
					if(0 < cLTimerCtrl0.Length) {
						cLTimerCtrl0[0].Enabled			= bEnable;
					}
					if(0 < cTimerCtrl0.Length) {
						cTimerCtrl0[0].Enabled			= bEnable;
					}
					if(0 < cSoftLimitCtrl0.Length) {
						cSoftLimitCtrl0[0].Enabled		= bEnable;
					}
				}
			}
		}

		private void cmbAxis_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(m_bSetData == false) {
				// 軸数変更を確認
				if(System.Windows.Forms.MessageBox.Show(Common.GetResourceStr(630), System.Windows.Forms.Application.ProductName, 
								System.Windows.Forms.MessageBoxButtons.OKCancel,
								System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK) {
					// 有効な軸を切替
					m_nAxisNum = cmbAxis.SelectedIndex + 1;
					ChangeEnableAxis(m_nAxisNum);

				}

			}
		}

		private void rdoController_CheckedChanged(object sender, System.EventArgs e)
		{
			if(rdoController.Checked == true) {
				// 読込書込として設定
				SetButtonDisp(Common.ParamOpeObject.Controller);
			}
			else {
				// 読込書込として設定
				SetButtonDisp(Common.ParamOpeObject.File);
			}
		}

	}
}
