/*
 * Sets up the main window and handles its menus. Loading reads the settings, builds one position
 * buffer and one device-data entry per axis, checks the COM port, opens serial communication and
 * starts the port timer; closing signals the cancel event and writes settings back. Menu handlers
 * forward edit commands to the active FrmPosition child, save and print its range, and run
 * controller operations: read, check, write, compare against the controller or a file, and show
 * the version. All of these share static state on Common: g_PosInfo, g_AxisDataList,
 * g_AxisNameList, g_SystemInfo and g_Comm. Later handlers index the lists built at load by axis
 * number, so loading must finish first.
 */
using System;
using System.Collections;
using System.IO.Ports;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Threading;
using C1.Win.C1FlexGrid; 

namespace XA_PB4
{
	public partial class FrmMain 
        : Form
	{
	#region Designer

	/// <summary>
	/// Exposes the designer's menu strip to outside code; the two toolbar properties below do the
	/// same for the toolbars.
	/// </summary>
	public MenuStrip ctrlMainMenu
	{
		get {
			return this.MainMenu;
		}
	}

	public ToolStrip ctrlMainToolBar
	{
		get {
			return this.tbMainToolBar;
		}
	}

	public ToolStrip ctrlSubToolBar
	{
		get {
			return this.tbSubToolBar;
		}
	}

	/// <summary>
	/// Write-only switch for the four edit menu items and the four matching toolbar buttons, set
	/// together so menu and toolbar agree about copy, paste, insert and delete.
	/// </summary>
	public bool PosEditButton
	{
		set {
			this.mnuEditCopy.Enabled = value;
			this.mnuEditPaste.Enabled = value;
			this.mnuEditInsertLine.Enabled = value;
			this.mnuEditLineDelete.Enabled = value;
			this.tb5_InsertLine.Enabled = value;
			this.tb6_DeleteLine.Enabled = value;
			this.tb7_Copy.Enabled = value;
			this.tb8_Paste.Enabled = value;
		}
	}

	#endregion

	#region メッセージ
	string m_strNowErr = "";

	/// <summary>
	/// Holds the range and data handed to printing; mnuFilePrint_Click fills it and resets
	/// nCurrentPage and nCurrentNo before each Print call, so a new job starts at the first
	/// selected position.
	/// </summary>
	private Common.PrintInfo m_PrintInfo = new Common.PrintInfo();

	/// <summary>
	/// Starts unsignaled; FrmMain_FormClosed sets it, and as a manual-reset event it stays set, so
	/// any wait on it after closing returns at once.
	/// </summary>
	public System.Threading.ManualResetEvent m_evConnectCancel
		= new System.Threading.ManualResetEvent(false);
	#endregion

	private System.Text.Encoding encSjis = System.Text.Encoding.GetEncoding("shift-jis");

	public FrmMain()
	{
		InitializeComponent();
	}

	private void FrmMain_Load(object sender, System.EventArgs e)
	{
		// The splash is modal, so the rest of loading waits until it is closed.
		FrmSplash frm = new FrmSplash();
		frm.ShowDialog();

		//iniファイルからデータを読込
		Common.g_SystemInfo.ReadIni();

		// Stretches the progress label so its right edge lines up with the cancel button's right
		// edge.
		lblProgress.Width = btnCancel.Right - lblProgress.Left;

		//デバイス名のコンボックス用&システムにIndex
		if ( !CreateDeviceList( Common.g_arrDeviceList ) )
		{
			// A failed device list is only reported; loading carries on.
			string strMessage = "";
			strMessage += Common.GetResourceStr(15) + "\r\n";
			strMessage += Common.GetResourceStr(16);

			MessageBox.Show( strMessage, Application.ProductName );
		}

		//システムに位置データの形統設定
		Common.g_PosInfo.arrPosData.Clear();
		// Both lists are rebuilt from empty so index i in each means axis i; FrmMain_FormClosed
		// later casts g_AxisDataList[i] for every i below D_MAX_AXIS_NUM.
		Common.g_AxisDataList.Clear();

		for( int i =0; i < Common.D_MAX_AXIS_NUM; i++ )
		{
			// One array of D_POS_MAX entries per axis, each slot filled with a new object so no
			// slot is null.
			Common.PositionData[] newData = new Common.PositionData[Common.D_POS_MAX];

			int j;
			for( j =0; j < Common.D_POS_MAX; j++ )
			{
				newData[j] = new Common.PositionData();
			}
			Common.g_PosInfo.arrPosData.Add( newData );

			//パラメータ設定
			Common.DeviceData DevInfo = new Common.DeviceData( i );

			// Each axis's settings come from the ini file and pass through ConvertIniData before
			// the object joins the list.
			DevInfo.ReadIni();
			ConvertIniData( DevInfo );

			Common.g_AxisDataList.Add( DevInfo );
		}

		//エラーリストの設定
		if ( !GetErrList( Common.g_ErrorList ) )
		{
			// As with the device list, a missing error list only produces a message.
			string strMessage = "";
			strMessage += Common.GetResourceStr(30) + "\r\n";
			strMessage += Common.GetResourceStr(31);
			MessageBox.Show( strMessage, Application.ProductName );
		}

		//COMポートの有無チェック
		Common.g_SystemInfo.nPort = CheckPortNo( Common.g_SystemInfo.nPort);

		//コミュニケーション

		Common.g_Comm.Init(
			"COM" + Common.g_SystemInfo.nPort.ToString(),
			Common.D_COMM_SPEED,
			Common.D_COMM_PARITY,
			Common.D_COMM_DATA_BITS,
			Common.D_COMM_STOP_BITS,
			"\r\n",
			Common.D_COMM_TIME_OUT,
			Common.D_COMM_BUFF_SIZE );

		//コマンドリストの読込
		ReadCommandList( System.Windows.Forms.Application.StartupPath + @"\" + Common.D_COMMAND_LIST_FILE );

		//パネルコンパチ切り替え
		Common.InitFormDisp( this );

		// システムにポートデータ登録
		Common.g_Comm.frmMain = this;

		// ポート監視開始
		TimerPort.Enabled = true;


		//位置データ名のクリア
		Common.g_AxisNameList.Clear();

		// Four empty placeholder names, so later code that assigns g_AxisNameList[i] by index has
		// entries to replace.
		Common.g_AxisNameList.Add( "" );
		Common.g_AxisNameList.Add( "" );
		Common.g_AxisNameList.Add( "" );
		Common.g_AxisNameList.Add( "" );

	}

	private void FrmMain_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
	{
		//接続処理の中止
		m_evConnectCancel.Set();
		m_bMainExit = true;

		//システム情報を保存
		Common.g_SystemInfo.WriteIni();

		//パラメータ情報を保存
		for( int i = 0; i < Common.D_MAX_AXIS_NUM; i++ )
		{
			// Relies on the list holding D_MAX_AXIS_NUM entries; each DeviceData writes itself
			// back to the ini file.
			Common.DeviceData DevInfo = (Common.DeviceData)Common.g_AxisDataList[i];
			DevInfo.WriteIni();
		}
	}


	private void mnuClose_Click(object sender, System.EventArgs e)
	{
		// With no active child the close menu does nothing.
		if ( ActiveMdiChild!=null)
		{
			//位置データ操作
			bool bPosiFlag=false;
			// Only a position window is closed here, but the axis-name flag is cleared for any
			// active child.
			if( ActiveMdiChild.Name == "FrmPosition" )
			{
				FrmPosition posFrm = GetPositionFrm( out bPosiFlag);
				posFrm.Close();
			}
			//位置名称変更フラグクリア
			Common.D_AXISNAME_CHANGE = false;
		}
	}


	private void mnuFileSave_Click(object sender, System.EventArgs e)
	{
		string path = "";
		bool   bFlag= false;
		bool bResult = false;

		if ( ActiveMdiChild != null && ActiveMdiChild.Name == "FrmPosition" )
		{
			FrmPosition posFrm = GetPositionFrm( out bFlag );

			//位置データファイルが存在していたら、そのまま保存
			if ( System.IO.File.Exists( posFrm.FilePath ) )
			{
				// An existing file is overwritten at its current path with no dialog; the saved
				// range is the window's StartIdx and PosNum.
				bResult = SavePosData( posFrm.StartIdx,posFrm.PosNum, posFrm.FilePath, Common.g_PosInfo );
			}
			else
			{
				//存在しなかったらSaveFileダイアログ
					bResult = SavePosData( posFrm.StartIdx,posFrm.PosNum, out path, Common.g_PosInfo );

					// The path returned by the dialog overload becomes the window's file path.
					posFrm.FilePath = path;

			}
			if ( bResult )
			{
				// The edited flag is cleared only when saving succeeded, so a failed save still
				// counts as unsaved.
				posFrm.DataEdit = false;
			}
		}
	}


	private void mnuFileSaveAs_Click(object sender, System.EventArgs e)
	{
		string path = "";

		bool   bFlag= false;
		bool bResult = false;

		if ( ActiveMdiChild != null && ActiveMdiChild.Name == "FrmPosition" )
		{
			FrmPosition posFrm = GetPositionFrm( out bFlag );

			// Save As asks for a path every time, and the window's path and edited flag change
			// only on success.
			bResult = SavePosData( posFrm.StartIdx, posFrm.PosNum,out path, Common.g_PosInfo );
			if ( bResult )
			{
				posFrm.FilePath = path;
				posFrm.DataEdit = false;
			}
		}
	}


	private void mnuFilePageSetup_Click(object sender, System.EventArgs e)
	{
		// Only opens the print dialog; nothing is printed from this menu.
		printDialog.ShowDialog();
	}


	private void mnuFilePrint_Click(object sender, System.EventArgs e)
	{
		// Printing needs an active child, and only a position window prints.
		if ( ActiveMdiChild == null )
		{
			return;
		}

		//位置データを印刷する
		if ( ActiveMdiChild.Name == "FrmPosition" )
		{
			FrmPosition posFrm = (FrmPosition)ActiveMdiChild;

			//位置データ番号選択
			FrmSelectPosNo2 frmSelect = new FrmSelectPosNo2();
			// The selector is 1-based: with StartIdx 100 and PosNum 50 it opens at 101 to 150.
			frmSelect.numStart.Value = posFrm.StartIdx + 1;
			frmSelect.numEnd.Value = posFrm.StartIdx + posFrm.PosNum;

			if ( frmSelect.ShowDialog() == DialogResult.OK )
			{
				int nStart, nEnd;

				if ( frmSelect.rdoAllData.Checked )
				{
					// All data covers every slot from 0 to D_POS_MAX-1, not just the window's
					// range.
					nStart = 0;
					nEnd = Common.D_POS_MAX-1;
				}
				else
				{
					// Converts back to 0-based: 101 to 150 become 100 to 149.
					nStart = (int)frmSelect.numStart.Value-1;
					nEnd = (int)frmSelect.numEnd.Value-1;
				}

				// An end number past the window's last loaded position stops printing with a
				// message; with the range above, 151 is refused.
				if ( (int)frmSelect.numEnd.Value > posFrm.StartIdx + posFrm.PosNum )
				{
					MessageBox.Show( Common.GetResourceStr(1207) );
					return;
				}

				//印刷情報を設定
				m_PrintInfo.nStartPos = nStart;
				m_PrintInfo.nEndPos = nEnd;
				m_PrintInfo.PosInfo = Common.g_PosInfo;
				m_PrintInfo.arrDeviceData = Common.g_AxisDataList;
				m_PrintInfo.strFile = "";

				m_PrintInfo.PrintMode = Common.PrintMode.Position;

				// The extended dialog style is on only for this print and is switched off
				// afterwards, also after an error caught below.
				printDialog.UseEXDialog = true;

				try
				{
					if ( printDialog.ShowDialog() == DialogResult.OK )
					{
						// Page and current number are reset here so each job starts on the first
						// selected position.
						m_PrintInfo.nCurrentPage = 0;
						m_PrintInfo.nCurrentNo = m_PrintInfo.nStartPos;
						printDocument.Print();
					}
				}
				catch(System.Exception err)
				{
					MessageBox.Show(err.Message, Application.ProductName);
				}

				printDialog.UseEXDialog = false;
			}
		}
	}


	private void mnuFileExit_Click(object sender, System.EventArgs e)
	{
		// Closing the form leads to FrmMain_FormClosed, where settings are saved.
		Close();
	}

	#region [編集]メニュー

	private void mnuEditCopy_Click(object sender, System.EventArgs e)
	{
		// The four edit handlers share one pattern: they forward to the position window's own
		// handler only when GetPositionFrm reports one through its flag.
		bool bFlag = false;
		if ( ActiveMdiChild != null && ActiveMdiChild.Name == "FrmPosition" )
		{
			FrmPosition posFrm = GetPositionFrm( out bFlag );
			if ( bFlag )
			{
				posFrm.mnuCopy_Click( sender, e );
			}
		}
	}

	private void mnuEditPaste_Click(object sender, System.EventArgs e)
	{
		bool bFlag = false;
		if ( ActiveMdiChild != null && ActiveMdiChild.Name == "FrmPosition" )
		{
			FrmPosition posFrm = GetPositionFrm( out bFlag );
			if ( bFlag )
			{
				posFrm.mnuPaste_Click( sender, e );
			}
		}
	}

	private void mnuEditInsertLine_Click(object sender, System.EventArgs e)
	{
		bool bFlag = false;
		if ( ActiveMdiChild != null && ActiveMdiChild.Name == "FrmPosition" )
		{
			FrmPosition posFrm = GetPositionFrm( out bFlag );
			if ( bFlag )
			{
				posFrm.mnuInsert_Click( sender, e );
			}
		}
	}

	private void mnuEditLineDelete_Click(object sender, System.EventArgs e)
	{
		bool bFlag = false;
		if ( ActiveMdiChild != null && ActiveMdiChild.Name == "FrmPosition" )
		{
			FrmPosition posFrm = GetPositionFrm( out bFlag );
			if ( bFlag )
			{
				posFrm.mnuDelete_Click( sender, e );
			}
		}
	}

	#endregion


	#region [表示]メニュー

		private void mnuViewParameta_Click(object sender, System.EventArgs e)
		{
			// The parameter window receives this form and is shown modally.
			FrmParameter frm = new FrmParameter( this );
			frm.ShowDialog();
		}

		//オプションの変更
		private void mnuViewOption_Click(object sender, System.EventArgs e)
		{
			// The current port and language are kept to detect changes after the dialog.
			string strNowComPort = Common.g_SystemInfo.nPort.ToString();
			int    nNowLang = Common.g_SystemInfo.nLanguage;

			FrmOption frm = new FrmOption();
			if ( frm.ShowDialog() == DialogResult.OK )
			{
				//コミュニケーションポートの変更
				string strText;
				// An empty port list leaves the port untouched.
				if ( frm.comboPortNo.Items.Count > 0 )
				{
					try
					{
						// An item such as "COM3" becomes "3" before it is compared with the
						// current number; a SelectedIndex of -1 throws, and the empty catch leaves
						// the port unchanged.
						strText = frm.comboPortNo.Items[frm.comboPortNo.SelectedIndex].ToString();
						//接頭語消去
						strText = strText.Replace("COM", "");

						if ( strText != strNowComPort )
						{
							// The port is closed before the number changes; the new number is
							// stored in the settings and on g_Comm, and text that does not parse
							// makes TryParse store 0.
							Common.g_Comm.PortClose();

							int.TryParse( strText, out Common.g_SystemInfo.nPort );

							Common.g_Comm.PortNo = Common.g_SystemInfo.nPort;
						}
					}
					catch
					{
					}
				}

				//速度計算の変更
				if ( frm.rdoCalcUp.Checked )
				{
					// 1 when rdoCalcUp is checked, else 0; the mm display below uses the same 1/0
					// coding.
					Common.g_SystemInfo.nCalcMethod = 1;
				}
				else
				{
					Common.g_SystemInfo.nCalcMethod = 0;
				}

				//位置画面の単位表示変更
				if ( frm.optDispPos_mm.Checked )
				{
					Common.g_SystemInfo.nDispMmUnit = 1;
				}
				else
				{
					Common.g_SystemInfo.nDispMmUnit = 0;
				}

				//位置データの更新を行う
				bool bFlag = false;
				// Redraws an open position window so the unit and calculation choices show at
				// once.
				FrmPosition posFrm = GetPositionFrm( out bFlag );
				if ( bFlag )
				{
					posFrm.UpdatePosData();
				}

				//言語モードの変更
				if ( Common.g_OsType == 0 )
				{
					// Language is taken from the dialog only when g_OsType is 0; the notice below
					// sits in the same block, so it appears only then and only when the language
					// changed.
					if ( frm.optLang_Japanese.Checked )
					{
						Common.g_SystemInfo.nLanguage = 0;
					}
					else
					{
						Common.g_SystemInfo.nLanguage = 1;
					}

				if ( nNowLang != Common.g_SystemInfo.nLanguage )
				{
					string strMessage = "";
					strMessage = Common.GetResourceStr(420) + "\r\n";		//リソースファイル置換
					strMessage += Common.GetResourceStr(421);		//リソースファイル置換

						MessageBox.Show( strMessage, Application.ProductName );
					}
				}
			}
		}
		#endregion

	#region [コントローラ]メニュー

	//	位置データ読出し
		private void mnuReadPos_Click(object sender, System.EventArgs e)
		{
			// Read, check and write buttons are disabled first and re-enabled at the end whatever
			// happens inside, because every failure below exits through the catch.
			bool bFlag = false;
			//判断軸データチェック
			FrmPosition posFrm = GetPositionFrm( out bFlag );

			//位置データ読込み/CHECK/書込みボタン連続押下不可
			PosReadEnable(false);

			// 接続チェック
			if ( CTKidoutyu() )
			{
				// Inside this try, throw new Exception() abandons the read: cancel, a failed save,
				// a failed comparison or a refused axis choice all jump to the empty catch with no
				// message.
				try
				{
					//編集中の位置データを保存、あるいは放棄
					if ( bFlag )
					{
						if ( posFrm.DataEdit )
						{
							DialogResult result;
							// Yes saves (in place when the file exists, otherwise through a
							// dialog), No discards the edits and goes on, Cancel abandons the
							// read.
							result = Common.DispMessage( 394, MessageBoxButtons.YesNoCancel );

							bool bSaveResult = false;
							if ( result == DialogResult.Yes )
							{
								string strPath = posFrm.FilePath;

								if ( System.IO.File.Exists( strPath ) )
								{
									bSaveResult = SavePosData( posFrm.StartIdx,posFrm.PosNum, strPath, Common.g_PosInfo );
								}
								else
								{
									bSaveResult = SavePosData( posFrm.StartIdx,posFrm.PosNum, out strPath, Common.g_PosInfo );
								}

								if ( !bSaveResult )
								{
									throw new System.Exception();
								}
							}
							else if ( result == DialogResult.Cancel )
							{
								throw new System.Exception();
							}
						}

						//PCとコントローラの軸データ比較
						bool bAxisCheck = true;
						int nAxisNum = 1;
						ArrayList arrDevice = new ArrayList();
						// ComparePcWithCtrl fills arrDevice and nAxisNum from the controller; a
						// false return means the comparison itself failed, while bAxisCheck false
						// means the PC's axis data differs.
						if ( ComparePcWithCtrl( out bAxisCheck, arrDevice, out nAxisNum ) )
						{
							if ( !bAxisCheck )
							{
								//軸データの設定、軸数が異なるとき、読込を行った後に、メッセージを表示させる
								FrmOnlineSelDevice frmSel = new FrmOnlineSelDevice();

								if ( frmSel.ShowDialog() == DialogResult.OK )
								{
									// Axis list, axis count and names are replaced only when the
									// user picks the controller's data; otherwise the PC's axis
									// data stays and reading goes on.
									if ( frmSel.rdoReadControl.Checked )
									{
										//コントローラの軸データで軸情報を更新
										Common.g_AxisDataList = (ArrayList)arrDevice.Clone();
										Common.g_SystemInfo.nAxisNum = nAxisNum;

										// Each name is a resource text from 220 onward, a colon
										// and the device name, so the second axis uses resource
										// 221.
										int nNameNo = 220;
										for ( int i = 0; i < Common.g_SystemInfo.nAxisNum; i++ )
										{
											Common.g_AxisNameList[i] =
												Common.GetResourceStr( nNameNo ) + ":"
												+ ((Common.DeviceData)Common.g_AxisDataList[i]).strDeviceName;
											nNameNo++;
										}
										posFrm.UpdateDevice();
										posFrm.UpdatePosData();
									}
								}
								else
								{
									throw new System.Exception();
								}
							}
						}
						else
						{
							throw new System.Exception();
						}
					}
					else
					{
						//コントローラから軸数と軸データを取得
						int nEnableAxisNum = 0;
						ArrayList arrDeviceInfo = new ArrayList();
						// With no position window, the axis count and device data come from the
						// controller first and replace g_AxisDataList.
						if ( GetEnableAxisNum( out nEnableAxisNum ) )
						{
							Common.g_SystemInfo.nAxisNum = nEnableAxisNum;
							if ( GetDeviceInfo( arrDeviceInfo, nEnableAxisNum ) )
							{
								Common.g_AxisDataList = (ArrayList)arrDeviceInfo.Clone();
							}
							else
							{
								throw new System.Exception();
							}
						}
						else
						{
							throw new System.Exception();
						}
					}

					//位置データ番号選択
					FrmSelectPosNo2 frmSelect = new FrmSelectPosNo2();
					if ( frmSelect.ShowDialog() == DialogResult.OK )
					{
						int nStart = 0;
						int nNum = 0;

						if ( frmSelect.rdoAllData.Checked )
						{
							nStart = 0;
							// All data means from slot 0 for D_POS_MAX positions.
							nNum = Common.D_POS_MAX;
						}
						else
						{
							// A range of 5 to 14 gives nStart 4 and nNum 10.
							nStart = (int)frmSelect.numStart.Value - 1;
							nNum = (int)(frmSelect.numEnd.Value - frmSelect.numStart.Value + 1);
						}

						//位置データの読込
						if ( ReadPosData( nStart, nNum, Common.g_PosInfo, Common.g_AxisDataList ) )
						{
							// After a read, the window's path is set to a resource text, and the
							// window records the loaded range.
							posFrm.FilePath = Common.GetResourceStr( 374 );
							posFrm.ConnectCtrl = true;
							posFrm.StartIdx = nStart;
							posFrm.PosNum = nNum;

							if ( bFlag )
							{
								//軸名称を更新
								if ( !Common.D_AXISNAME_CHANGE )
								{
									// Names are rebuilt from device data unless the user renamed
									// axes, and the rebuild reads all D_MAX_AXIS_NUM entries of
									// g_AxisDataList, not only enabled axes.
									Common.g_AxisNameList.Clear();
									for ( int i = 0; i < Common.D_MAX_AXIS_NUM; i++ )
									{
										Common.g_AxisNameList.Add(
											Common.GetResourceStr( 220 + i ) + ":"
											+ ((Common.DeviceData)Common.g_AxisDataList[i]).strDeviceName );
									}
								}
								posFrm.DispPositionData();
								posFrm.UpdateDevice();
							}
							else
							{
								//位置データ画面を表示
								posFrm.MdiParent = this;
								// With no earlier window, posFrm is bound to g_PosInfo and shown
								// as an MDI child 30 pixels narrower than the main window.
								posFrm.PosInfo = Common.g_PosInfo;
								posFrm.Width = this.Width - 30;
								posFrm.Show();
							}
						}
					}
				}

				catch ( System.Exception )
				{
				}
			}

			//位置データ読込み/CHECK/書込みボタン連続押下許
			PosReadEnable(true);
		}

	private void mnuCheckPos_Click(object sender, System.EventArgs e)
	{
		bool bFlag = false;
		FrmPosition posFrm = GetPositionFrm( out bFlag );
		// Checks only the data entered on the PC, with no connection check; the menus are disabled
		// for the duration.
		DispMenu( false );
		if ( bFlag )
		{

			if ( posFrm.IsPositionInput() )
			{
				// Both selectors are limited to the window's loaded range: StartIdx 0 and PosNum
				// 20 allow 1 to 20, and the dialog opens at that full range.
				FrmSelectPosNo3 frmSelect = new FrmSelectPosNo3();

				// 範囲設定
				frmSelect.numStart.Minimum
					= frmSelect.numEnd.Minimum
					= posFrm.StartIdx + 1;

				frmSelect.numStart.Maximum
					= frmSelect.numEnd.Maximum
					= posFrm.StartIdx + posFrm.PosNum;

				frmSelect.numStart.Value = posFrm.StartIdx + 1;
				frmSelect.numEnd.Value = posFrm.StartIdx + posFrm.PosNum;

				// ダイアログ OK
				if ( frmSelect.ShowDialog() == DialogResult.OK )
				{
					int nPosStart = (int)frmSelect.numStart.Value - 1;
					int nPosNum = (int)(frmSelect.numEnd.Value - frmSelect.numStart.Value + 1);

					ArrayList arrRslt = new ArrayList();

					// CheckPos returns true when no position fails; failures come back in arrRslt
					// and are shown with CollationFlg false, marking them as check results rather
					// than a comparison.
					if ( !CheckPos( nPosStart, nPosNum, Common.g_PosInfo, Common.g_SystemInfo.nAxisNum, arrRslt ) )
					{
						FrmCollationRst frm = new FrmCollationRst();

						frm.EnableAxisNum = Common.g_SystemInfo.nAxisNum;
						frm.ArrRslt = arrRslt;
						frm.CollationFlg = false;

						frm.ShowDialog();
					}
					else		// NGデータ無
					{
						Common.DispMessage( 140 );
					}
				}
			}
			else			// 入力データ無
			{
				// Shown when the window has no position input yet.
				string strMessage = "";

				strMessage += Common.GetResourceStr(433) + "\r\n";
				strMessage += Common.GetResourceStr(434);

				MessageBox.Show( strMessage, Application.ProductName );
			}
		}

		DispMenu( true );
	}

		//	位置データ書込み
	private void mnuWritePos_Click(object sender, System.EventArgs e)
	{
		bool bFlag = false;
		FrmPosition posFrm = GetPositionFrm( out bFlag );
		if ( bFlag )
		{
			// Both menu groups are disabled for the write and restored afterwards, also when the
			// connection check fails.
			DispMenu( false );
			DispMenu_Pos( false );
			//接続チェック
			if ( CTKidoutyu() )
			{
				WritePosToCtrl( posFrm );
			}
			DispMenu( true );
			DispMenu_Pos( true );
		}
	}

		private void mnuCollationPos_Click(object sender, System.EventArgs e)
	{
		FrmCollation frmCollation = new FrmCollation( this );

		DialogResult retCtl = frmCollation.ShowDialog();

		// The dialog result picks the source: Yes compares with the controller, OK compares with a
		// file, and any other result does nothing.
		if ( retCtl == DialogResult.Yes )
		{
			mnuPosiShogoCt();
		}
		else if ( retCtl == DialogResult.OK )
		{
			mnuPosiShogoFile();
		}
	}

		public void mnuPosiShogoCt()
		{
			bool bFlag = false;
			FrmPosition posFrm = GetPositionFrm( out bFlag );
			// The menus come back at the end of the method on every path, since it has no early
			// return.
			DispMenu( false );

			//接続チェック
			if ( CTKidoutyu() )
			{
				if ( bFlag )
				{
					if ( posFrm.IsPositionInput() )
					{
						FrmSelectPosNo3 frmSelect = new FrmSelectPosNo3();

						// 範囲設定
						frmSelect.numStart.Minimum
							= frmSelect.numEnd.Minimum
							= posFrm.StartIdx + 1;

						frmSelect.numStart.Maximum
							= frmSelect.numEnd.Maximum
							= posFrm.StartIdx + posFrm.PosNum;

						frmSelect.numStart.Value = posFrm.StartIdx + 1;
						frmSelect.numEnd.Value = posFrm.StartIdx + posFrm.PosNum;

						// OKボタン
						if ( frmSelect.ShowDialog() == DialogResult.OK )
						{
							// A separate buffer for the controller's data, so g_PosInfo, the PC
							// side of the comparison, is not overwritten.
							Common.PositionInfo posInfo = new Common.PositionInfo();

							int nPosStart = (int)frmSelect.numStart.Value - 1;
							int nPosNum = (int)(frmSelect.numEnd.Value - frmSelect.numStart.Value + 1);

							ArrayList arrRslt = new ArrayList();

							// The local data must pass CheckPos before the controller is read; if
							// it fails, the check results are shown and nothing is read.
							if ( CheckPos( nPosStart, nPosNum, Common.g_PosInfo, Common.g_SystemInfo.nAxisNum, arrRslt ) )
							{
								// Built in the load-time shape, D_MAX_AXIS_NUM arrays of D_POS_MAX
								// new entries, so ReadPosData can fill any slot.
								for ( int i = 0; i < Common.D_MAX_AXIS_NUM; i++ )
								{
									Common.PositionData[] newData = new Common.PositionData[Common.D_POS_MAX];

									int j;
									for ( j = 0; j < Common.D_POS_MAX; j++ )
									{
										newData[j] = new Common.PositionData();
									}
									posInfo.arrPosData.Add( newData );
								}

								// コントローラから位置データを読込
								if ( ReadPosData( nPosStart, nPosNum, posInfo, Common.g_AxisDataList ) )
								{
									ArrayList arrRslts = new ArrayList();
									// CollationPos compares the same range in both buffers; false
									// means differences, which are listed in arrRslts and shown
									// with CollationFlg true.
									if ( !CollationPos( nPosStart, nPosNum,
										  Common.g_PosInfo, posInfo,
										  Common.g_SystemInfo.nAxisNum, arrRslts ) )
									{
										// 不一致有
										FrmCollationRst frm = new FrmCollationRst();

										frm.EnableAxisNum = Common.g_SystemInfo.nAxisNum;
										frm.ArrRslt = arrRslts;
										frm.CollationFlg = true;
										frm.ShowDialog();
									}
									else
									{
										// 不一致無
										string strMesage;
										strMesage = Common.GetResourceStr( 354 ) + "\r\n\r\n"
											+ Common.GetResourceStr( 826 );
										MessageBox.Show( strMesage, Application.ProductName );
									}
								}
							}
							else
							{
								// 不一致有
								FrmCollationRst frm = new FrmCollationRst();

								frm.EnableAxisNum = Common.g_SystemInfo.nAxisNum;
								frm.ArrRslt = arrRslt;
								frm.CollationFlg = false;

								frm.ShowDialog();
							}
						}
					}
					else
					{
						string strMessage = Common.GetResourceStr(433) +"\r\n";	//指定した位置データが入力されていません
						strMessage += Common.GetResourceStr(434);				//先に位置データを入力してから不一致点検

						MessageBox.Show( strMessage, Application.ProductName );
					}
				}
			}
			DispMenu( true );
		}





		public void mnuPosiShogoFile()
		{
			// No connection check and no menu disabling here, since the other side of the
			// comparison is a file.
			bool bFlag = false;
			int nPosStart = 0;
			int nPosNum = 0;
			FrmPosition posFrm = GetPositionFrm( out bFlag );

			if ( posFrm.IsPositionInput() )
			{
				// 位置データ読込み
				FrmSelectPosNo3 frmSelect = new FrmSelectPosNo3();

				// 範囲設定
				frmSelect.numStart.Minimum
					= frmSelect.numEnd.Minimum
					= posFrm.StartIdx + 1;

				frmSelect.numStart.Maximum
					= frmSelect.numEnd.Maximum
					= posFrm.StartIdx + posFrm.PosNum;

				frmSelect.numStart.Value = posFrm.StartIdx + 1;
				frmSelect.numEnd.Value = posFrm.StartIdx + posFrm.PosNum;

				// The range dialog is built but ShowDialog is not called, so the check covers the
				// window's full loaded range taken from the default values.
				nPosStart = (int)frmSelect.numStart.Value - 1;
				nPosNum = (int)(frmSelect.numEnd.Value - frmSelect.numStart.Value + 1);

				ArrayList arrRslt = new ArrayList();

				if ( CheckPos( nPosStart, nPosNum, Common.g_PosInfo, Common.g_SystemInfo.nAxisNum, arrRslt ) )
				{
					if ( bFlag )
					{
						// 不一致点検対象
						Common.PositionInfo posInfo = new Common.PositionInfo();

						// 位置データファイルを読込む
						string path = "";

						// File dialog with default extension "xad"; its title and filter come from
						// resources.
						OpenFileDialog ofd = new OpenFileDialog();

						ofd.Title = Common.GetResourceStr( 364 );								// リソースファイル置換
						ofd.Filter = Common.GetResourceStr( 351 );	// リソースファイル置換

						ofd.InitialDirectory = "";
						ofd.DefaultExt = "xad";
						if ( ofd.ShowDialog() == DialogResult.OK )
						{
							path = ofd.FileName;

							string strTargetHeader = "";
							string dataString = "";
							string[] posdata = new string[256];

							// Start and count are reset and then taken from the file's rows.
							nPosStart = 0;
							nPosNum = 0;

							//非存在ならスルー
							if ( System.IO.File.Exists( path ) )
							{
								System.IO.StreamReader sr = new System.IO.StreamReader(
									path, System.Text.Encoding.GetEncoding("shift_jis") );	// SjisのSJISに合わせて変更
																							// UTF-16だとSJISを読み込んた時に読み込んだ
																							// データに\0が付加されて表示がおかしくなる
								try
								{
									//空のファイル
									if ( sr.Peek() < 0 )
									{
										// An empty file is rejected with the same message as a
										// wrong header.
										MessageBox.Show( Common.GetResourceStr( 21 ) + "\r\n" + Common.GetResourceStr( 20 ) , Application.ProductName );  //リソースファイル置き換え
										sr.Close();
										return;
									}

									dataString = sr.ReadLine().Replace("\"","");

									// データ分割
									posdata = dataString.Split( ',' );

									//機種
									strTargetHeader = "";
									strTargetHeader = posdata[0];
									// The first field of the first line must equal D_KIND_NAME,
									// otherwise the file is rejected.
									if ( posdata[0] != Common.D_KIND_NAME )
									{
										MessageBox.Show( Common.GetResourceStr( 21 ) + "\r\n" + Common.GetResourceStr( 20 ) , Application.ProductName );  //リソースファイル置き換え
										sr.Close();
										return;
									}

									//位置データ名称
									dataString = sr.ReadLine().Replace("\"","");

									//開始番号、件数
									dataString = sr.ReadLine().Replace("\"","");
									// The start-and-count line is split, but the data rows below
									// decide the compared range.
									posdata = dataString.Split(',');

									//見出し行
									if ( strTargetHeader == Common.D_KIND_NAME )
									{
										// This test always holds here, because a different header
										// has already returned; the heading line is skipped, then
										// the pulse line.
										dataString = sr.ReadLine().Replace("\"","");
									}
									dataString = sr.ReadLine().Replace("\"","");		//パルス行

									int nRows;			// 行

									int nSaveCols	= 0;				// 位置データ保存列

									for ( int i = 0; i < Common.D_MAX_AXIS_NUM; i++ )
									{
										// Fresh buffers in the load-time shape for the file's
										// data.
										Common.PositionData[] newData = new Common.PositionData[Common.D_POS_MAX];

										int j;
										for ( j = 0; j < Common.D_POS_MAX; j++ )
										{
											newData[j] = new Common.PositionData();
										}
										posInfo.arrPosData.Add( newData );
									}

									//─┐位置データ(データ部)
									for ( nRows = 0; nRows < Common.D_POS_MAX; nRows++ )
									{
										//読込み終了検知
										if ( sr.Peek() <= 0 )
										{
											// Stops at end of file, so at most D_POS_MAX data rows
											// are read.
											break;
										}

										//1行
										dataString = sr.ReadLine().Replace("\"","");

										// データ分割
										posdata = dataString.Split(',');

										// The first field is the 1-based position number, so "12"
										// goes to slot 11; a field that does not parse gives 0 and
										// slot -1, which is skipped below.
										int.TryParse( posdata[0], out nSaveCols );		//対象Posiを保護
										nSaveCols = nSaveCols-1;

										// The compared range starts at the first data row's slot,
										// even when that row is then skipped.
										if( nRows == 0 )
											nPosStart = nSaveCols;							//開始Pos数を保護
										//編集不可のデータは読み込まない
										if( 0 <= nSaveCols && nSaveCols < Common.D_POS_MAX )
										{
											// パルス情報設定

											// 軸数分ループ
											if( posdata.Length >= (Common.D_MAX_AXIS_NUM*6)+5)
											{
												// Each axis takes six fields: for axis index 1,
												// speed, acceleration, way and pulse are fields 7 to
												// 10; fields that fail to parse stay 0.
												for( int jj = 0; jj < Common.D_MAX_AXIS_NUM; jj++ )
												{
													Common.PositionData[] dd = (Common.PositionData[])posInfo.arrPosData[jj];

													int.TryParse( posdata[1 + (6*jj)], out dd[nSaveCols].nVel );
													int.TryParse( posdata[2 + (6*jj)], out dd[nSaveCols].nAcc );
													int.TryParse( posdata[3 + (6*jj)], out dd[nSaveCols].nWay );
													long.TryParse( posdata[4 + (6*jj)], out dd[nSaveCols].nPulse );

													// The mm position is derived from the pulses with
													// the PC's device data for that axis, not from data
													// in the file.
													dd[nSaveCols].dPosition = Common.GetPulseToMm(
															(Common.DeviceData)Common.g_AxisDataList[jj],
															dd[nSaveCols].nPulse );
												}
											}
											else
											{
												// A row with fewer than D_MAX_AXIS_NUM*6+5 fields
												// rejects the whole file, discarding rows already
												// read.
												MessageBox.Show( Common.GetResourceStr( 21 )
													+ "\r\n"
													+ Common.GetResourceStr( 20 )
													, Application.ProductName );  //リソースファイル置き換え
												sr.Close();
												return;
											}

											// H番号,出力設定,コメント設定
											int.TryParse( posdata[ posdata.Length - 4 ], out posInfo.nH[nSaveCols] );
											// H number and output come from the fourth- and
											// third-last fields, counted from the end of the row,
											// and the comment is the last field.
											int.TryParse( posdata[ posdata.Length - 3 ], out posInfo.nOut[nSaveCols] );
											posInfo.strComment[nSaveCols] = posdata[ posdata.Length - 1 ];
										}
									}
									//─┘

									// The count handed to CollationPos is the rows read, wherever
									// the file starts: rows 1..10 and rows 5..14 both give 10.
									nPosNum = nRows;


									//整合性点検処理へ
									ArrayList arrRslts = new ArrayList();
									// Same comparison and result display as the controller path in
									// mnuPosiShogoCt.
									if ( !CollationPos( nPosStart, nPosNum,
										  Common.g_PosInfo, posInfo,
										  Common.g_SystemInfo.nAxisNum, arrRslts ) )
									{
										// 不一致有
										FrmCollationRst frm = new FrmCollationRst();

										frm.EnableAxisNum = Common.g_SystemInfo.nAxisNum;
										frm.ArrRslt = arrRslts;
										frm.CollationFlg = true;
										frm.ShowDialog();
									}
									else
									{
										// 不一致無
										string strMesage;
										strMesage = Common.GetResourceStr( 354 ) + "\r\n\r\n"
											 + Common.GetResourceStr( 826 );
										MessageBox.Show( strMesage, Application.ProductName );
									}


								}
								// 例外
								catch ( System.Exception er )
								{
									// Any exception while reading or comparing is reported, and
									// the finally block closes the reader.
									MessageBox.Show( Common.GetResourceStr( 367 )	//リソースファイル置き換え
										+ "\r\n" + er.Message + "\r\nOpenPosData( string p_strReadFile )"
										, Application.ProductName );
								}
								finally
								{
									sr.Close();
								}
							}
						}
					}
					else
					{
						// 直前の操作の画面を表示する。
						posFrm.Show();
					}
				}
				else
				{
					// 不一致有
					FrmCollationRst frm = new FrmCollationRst();

					// Shown when the local data fails CheckPos; no file is opened in that case.
					frm.EnableAxisNum = Common.g_SystemInfo.nAxisNum;
					frm.ArrRslt = arrRslt;
					frm.CollationFlg = false;

					frm.ShowDialog();
				}
			}
		}


		//バージョンの確認
		private void mnuContCtversion_Click(object sender, System.EventArgs e)
		{
			// 接続チェック
			if( !CTKidoutyu() )
			{
				return;
			}

			//コントローラバージョン取得
			string strVer = "";

			if ( !GetVersionInfoGetAxisNo( out strVer ) )
			{
				return;
			}
			ArrayList alVer = new ArrayList();

			// The axis number is the single character at index 5 of the reply, and the first four
			// characters are shown as the controller version.
			int nAxisNo = Int32.Parse(strVer.Substring(5,1));
			string strData = "";

			strData = strVer.Substring(0,4);




			if ( GetAxisVersionInfo( nAxisNo, alVer ) )
			{
				string strMessage = Common.GetResourceStr( 426 ) + "\r\n\r\n"
					+ "<" + Common.GetResourceStr( 427 ) + "> " + strData + "\r\n\r\n";

				// One line per entry from GetAxisVersionInfo; labels start at resource 1405, so
				// the third entry uses 1407.
				for ( int i= 0; i < alVer.Count; i++ )
				{
					strMessage += "<" + Common.GetResourceStr( 1405 + i ) + "> "
						+ (string)alVer[i] + "\r\n\r\n";
				}

				MessageBox.Show( strMessage, Application.ProductName );
			}
		}

		//アラームリセット
		private void mnuContModeReset_Click(object sender, System.EventArgs e)
		{
			// The menu item runs the same code as the alarm reset button.
			btnAlarmReset_Click( sender, e );
		}

		#endregion

		#region [セッティング]メニュー

		//オンライン処理
		private void mnuSettingOnline_Click(object sender, System.EventArgs e)
		{
			// The online and offline menu items both call btnOnline_Click; any difference between
			// them is left to that handler.
			btnOnline_Click( sender, e );
		}
		//オフライン処理
		private void mnuSettingOffline_Click(object sender, System.EventArgs e)
		{
			btnOnline_Click( sender, e );
		}

		#endregion
	}
}
