using System;
using System.Windows.Forms;

#region FrmSelectPosNo2

namespace XA_PB4 {

/// *****************************************************************************
/// <summary>
///     位置No.選択(FrmSelectPosNo2)クラス
/// </summary>
/// <remarks>
///     読み込みまたは印刷する位置データの範囲(全データまたは開始・終了位置No.)を選択するクラスです。
///     画面と操作は FrmSelectPosNo1 と同じです。
/// </remarks>
/// *****************************************************************************
public class FrmSelectPosNo2 : FrmSelectPosNo1 {
}

}
#endregion
