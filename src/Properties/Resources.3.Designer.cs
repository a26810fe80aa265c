namespace XA_PB4.Properties
{
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class Resources {
        
        /// <summary>
        ///   Looks up a localized string similar to 見積が確定されていないため、保存処理を中止しました。見積入力画面にて見積を確定して断面を印刷してから、保存処理を行ってください。.
        /// </summary>
        internal static string RES0010697 {
            get {
                return ResourceManager.GetString("RES0010697", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 見積が未確定のためCSVファイルは作成出来ません。見積入力画面で見積を確定してから行ってください。.
        /// </summary>
        internal static string RES0010698 {
            get {
                return ResourceManager.GetString("RES0010698", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to データは見積入力画面で入力してください。.
        /// </summary>
        internal static string RES0010699 {
            get {
                return ResourceManager.GetString("RES0010699", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 特記仕様書を開く際にエラーが発生しました｡ファイル名：{0}.
        /// </summary>
        internal static string RES0010700 {
            get {
                return ResourceManager.GetString("RES0010700", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 型番が選択されていないので，出庫先を作成できません．.
        /// </summary>
        internal static string RES0010701 {
            get {
                return ResourceManager.GetString("RES0010701", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to モデルを選択してください．.
        /// </summary>
        internal static string RES0010702 {
            get {
                return ResourceManager.GetString("RES0010702", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to モデルを新規登録してから＋セットを追加してください．.
        /// </summary>
        internal static string RES0010703 {
            get {
                return ResourceManager.GetString("RES0010703", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ＋セットを既存モデルに追加登録してください．.
        /// </summary>
        internal static string RES0010704 {
            get {
                return ResourceManager.GetString("RES0010704", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 確定した見積のＣＳＶデータをサーバに保存します。
        ///よろしいですか？.
        /// </summary>
        internal static string RES0010706 {
            get {
                return ResourceManager.GetString("RES0010706", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 見積一覧登録.
        /// </summary>
        internal static string RES0010707 {
            get {
                return ResourceManager.GetString("RES0010707", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 見積NO.
        /// </summary>
        internal static string RES0010708 {
            get {
                return ResourceManager.GetString("RES0010708", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 確定した見積のＣＳＶデータをサーバに保存します。よろしいですか？.
        /// </summary>
        internal static string RES0010709 {
            get {
                return ResourceManager.GetString("RES0010709", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 受注処理が開始されたため新規見積登録できません.
        /// </summary>
        internal static string RES0010710 {
            get {
                return ResourceManager.GetString("RES0010710", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 取消し指示：取消済み. ｺｰﾄﾞ＝{0}, ｵｰﾀﾞｰ番号={1}, 製品NO={2} .
        /// </summary>
        internal static string RES0010711 {
            get {
                return ResourceManager.GetString("RES0010711", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 取消し指示日が入力されていないため，指定を行えません．.
        /// </summary>
        internal static string RES0010712 {
            get {
                return ResourceManager.GetString("RES0010712", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 取消指示日は翌日以降を指定してください．.
        /// </summary>
        internal static string RES0010713 {
            get {
                return ResourceManager.GetString("RES0010713", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 取消指示日が入力されていないため，取消できません．.
        /// </summary>
        internal static string RES0010714 {
            get {
                return ResourceManager.GetString("RES0010714", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 取消処理を実行しますか。.
        /// </summary>
        internal static string RES0010715 {
            get {
                return ResourceManager.GetString("RES0010715", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 取消指示.
        /// </summary>
        internal static string RES0010716 {
            get {
                return ResourceManager.GetString("RES0010716", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 0入力のため表示されません。.
        /// </summary>
        internal static string RES0010720 {
            get {
                return ResourceManager.GetString("RES0010720", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to デザイン設計書.
        /// </summary>
        internal static string RES0010721 {
            get {
                return ResourceManager.GetString("RES0010721", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 下記の通りとしたいのですが宜しいですか？
        ///１）製品NO＝{0}
        ///仮としていた製品NOを上記の製品NOとします.
        /// </summary>
        internal static string RES0010722 {
            get {
                return ResourceManager.GetString("RES0010722", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 製品番号.
        /// </summary>
        internal static string RES0010723 {
            get {
                return ResourceManager.GetString("RES0010723", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 該当するデータがありません。.
        /// </summary>
        internal static string RES0010724 {
            get {
                return ResourceManager.GetString("RES0010724", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 部屋名と部屋数量の【行数】が一致しません。ご確認ください。.
        /// </summary>
        internal static string RES0010725 {
            get {
                return ResourceManager.GetString("RES0010725", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ファイルは編集中のため保存できません。.
        /// </summary>
        internal static string RES0010726 {
            get {
                return ResourceManager.GetString("RES0010726", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 注番が入力されていないため、以下の項目の登録、修正が行えません。
        ///（注番未入力の場合はいま入力している作図指示点の情報は伝票指示には記録されません）
        ///
        ///□ 作図指示情報登録アイコン
        ///□ 作図指示履歴一覧/DMSに返信アイコン
        ///□ 作図指示情報登録/作図指示情報印刷ボタン.
        /// </summary>
        internal static string RES0010727 {
            get {
                return ResourceManager.GetString("RES0010727", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 作図指示：入力内容に誤りがあるため登録処理を中止します。見積NO見出番号スーパーを確認してください。.
        /// </summary>
        internal static string RES0010728 {
            get {
                return ResourceManager.GetString("RES0010728", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 伝票指示：入力内容に誤りがあるため、緊急対応となり登録処理を一時中止します.
        /// </summary>
        internal static string RES0010729 {
            get {
                return ResourceManager.GetString("RES0010729", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 伝票指示：入力内容に誤りがあるため登録処理を中止します。テンキーを押していないか、受注系伝票の図面作成者に連絡してください.
        /// </summary>
        internal static string RES0010730 {
            get {
                return ResourceManager.GetString("RES0010730", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 伝票指示：処理を中止します。.
        /// </summary>
        internal static string RES0010731 {
            get {
                return ResourceManager.GetString("RES0010731", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 伝票指示：商品情報取出し時のエラー.
        /// </summary>
        internal static string RES0010732 {
            get {
                return ResourceManager.GetString("RES0010732", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 伝票指示：ＳＰＳのテキスト作成時にエラーが発生しました.
        /// </summary>
        internal static string RES0010733 {
            get {
                return ResourceManager.GetString("RES0010733", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ポスト2F FAX番号と入力FAX番号が異なるため，チェックが行えません.
        /// </summary>
        internal static string RES0010736 {
            get {
                return ResourceManager.GetString("RES0010736", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FAX番号に問題はありません．.
        /// </summary>
        internal static string RES0010737 {
            get {
                return ResourceManager.GetString("RES0010737", resourceCulture);
            }
        }
        
        internal static string RES0010738 {
            get {
                return ResourceManager.GetString("RES0010738", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 本プログラムの起動に失敗しました.
        ///《ＰＧ起動パス》
        ///{0}
        ///
        ///ネットワークの障害・サーバの停止等の異障が考えられます。.
        /// </summary>
        internal static string RES0010739 {
            get {
                return ResourceManager.GetString("RES0010739", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0}　テキスト作成時にエラーが発生しました.
        /// </summary>
        internal static string RES0010740 {
            get {
                return ResourceManager.GetString("RES0010740", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ＦＡＸ送信を開始しました.
        /// </summary>
        internal static string RES0010741 {
            get {
                return ResourceManager.GetString("RES0010741", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ＦＡＸ送信対象がありません.
        /// </summary>
        internal static string RES0010742 {
            get {
                return ResourceManager.GetString("RES0010742", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ＦＡＸの送信状態を受信するデータファイルのファイル名が同一です.
        /// </summary>
        internal static string RES0010743 {
            get {
                return ResourceManager.GetString("RES0010743", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 鍵付き扉が存在しません.
        /// </summary>
        internal static string RES0010744 {
            get {
                return ResourceManager.GetString("RES0010744", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 仕上色（建具）が指定されていないため、対象となる扉に工場出荷時指定で仕上げます.
        /// </summary>
        internal static string RES0010745 {
            get {
                return ResourceManager.GetString("RES0010745", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 壁への追加手すり穴加工は対象となる扉にありません.
        /// </summary>
        internal static string RES0010746 {
            get {
                return ResourceManager.GetString("RES0010746", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 仕上色（建具）と壁への追加手すり穴加工は対象となる扉にありません.
        /// </summary>
        internal static string RES0010747 {
            get {
                return ResourceManager.GetString("RES0010747", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DMS送信日時が処理日の翌日以降である伝票指示履歴及び作図指示履歴が存在するため、エラーとなりました.
        ///（処理したい図番は取消処理【％】を行っても取消が不可能な状態です、対象の図番をDMS起動時にシステム課を
        /// FaceTimeでお呼び出し下さいご対応させていただきます）.
        /// </summary>
        internal static string RES0010748 {
            get {
                return ResourceManager.GetString("RES0010748", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 取消し時にエラーが発生しました.
        /// </summary>
        internal static string RES0010749 {
            get {
                return ResourceManager.GetString("RES0010749", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 該当する伝票指示履歴が存在しません.
        ///
        ///図面アイコンの横の数字を押していないか、
        ///受注系伝票の情報がＤＢに反映されていません.
        /// </summary>
        internal static string RES0010750 {
            get {
                return ResourceManager.GetString("RES0010750", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 無法指定本器具開始的尺寸。.
        /// </summary>
        internal static string RES0010751 {
            get {
                return ResourceManager.GetString("RES0010751", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 無法指定本器具結束的尺寸。.
        /// </summary>
        internal static string RES0010752 {
            get {
                return ResourceManager.GetString("RES0010752", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 无法指定本器具的尺寸线位置。.
        /// </summary>
        internal static string RES0010753 {
            get {
                return ResourceManager.GetString("RES0010753", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 该器具开始、结束、尺寸线位置的指定不正确。.
        /// </summary>
        internal static string RES0010754 {
            get {
                return ResourceManager.GetString("RES0010754", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 该ＰＴＳ配置图号不存在。是否继续检索？.
        /// </summary>
        internal static string RES0010755 {
            get {
                return ResourceManager.GetString("RES0010755", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ＤＭＳ送信日と処理日がまったく同一である伝票指示履歴及び作図指示履歴が存在するため、エラーとなりました。
        ///⇒ （処理したい指定番号は取消処理【％】を行っても取消が不可能な状態です.
        /// </summary>
        internal static string RES0010760 {
            get {
                return ResourceManager.GetString("RES0010760", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 作図指示編集：取消処理が実行されているため内容の修正、更新、削除が行えません。作図指示参照モードで画面表示します。
        ///⇒取消された図番は現場発生の原因などにより、修理出荷発生を避けるなど全工程で発生する手戻り工数に
        ///加え＜部材の無駄づくり＞＜無駄な材料費＞監修手直しなど数多くの＜新たな無駄仕事＞。
        ///結局は「戻せ」なんで仕組みの欠陥改善を優先してから対応へすすんでください.
        /// </summary>
        internal static string RES0010761 {
            get {
                return ResourceManager.GetString("RES0010761", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ＳＩゲージ取出し時にエラーが発生しました.
        /// </summary>
        internal static string RES0010762 {
            get {
                return ResourceManager.GetString("RES0010762", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ＳＩゲージ情報が存在しません.
        /// </summary>
        internal static string RES0010763 {
            get {
                return ResourceManager.GetString("RES0010763", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 収まり条件届出登録 送信済.
        /// </summary>
        internal static string RES0010764 {
            get {
                return ResourceManager.GetString("RES0010764", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 収まり条件届出登録 未送信.
        /// </summary>
        internal static string RES0010765 {
            get {
                return ResourceManager.GetString("RES0010765", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 収まり条件届出登録.
        /// </summary>
        internal static string RES0010766 {
            get {
                return ResourceManager.GetString("RES0010766", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 収まり条件届出登録 保存.
        /// </summary>
        internal static string RES0010767 {
            get {
                return ResourceManager.GetString("RES0010767", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 下記の製品が審査中扱いとして登録済みですので、登録できませんでそした．
        ///☆審査中の製品番号＝{0}
        ///☆メニュー：設計管理（TTS・BS）＞届出／認可＞収まり届出提出＞製品情報登録.
        /// </summary>
        internal static string RES0010770 {
            get {
                return ResourceManager.GetString("RES0010770", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 特記仕様書.
        /// </summary>
        internal static string RES0010800 {
            get {
                return ResourceManager.GetString("RES0010800", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 作図指示　：DMSへの送信を開始しました.
        /// </summary>
        internal static string RES0010802 {
            get {
                return ResourceManager.GetString("RES0010802", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 作図指示　：DMSへの送信対象がありません.
        /// </summary>
        internal static string RES0010803 {
            get {
                return ResourceManager.GetString("RES0010803", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 作図指示　：DMSへの送信状態を受信するデータファイルのファイル名が同一です.
        /// </summary>
        internal static string RES0010804 {
            get {
                return ResourceManager.GetString("RES0010804", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 作図指示：注番変換情報がありません.
        /// </summary>
        internal static string RES0010805 {
            get {
                return ResourceManager.GetString("RES0010805", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 製品2Fに年月を記録出来ません.
        ///（人事Ｇに依頼する情報が登録出来ないため、依頼伝票が発行出来ません）.
        /// </summary>
        internal static string RES0010806 {
            get {
                return ResourceManager.GetString("RES0010806", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 作図指示表印刷時にエラーが発生しました.
        /// </summary>
        internal static string RES0010807 {
            get {
                return ResourceManager.GetString("RES0010807", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 作図指示：入力内容に誤りがあるため登録処理を中止します。見積NO見出番号スーパーを確認してください.
        /// </summary>
        internal static string RES0010808 {
            get {
                return ResourceManager.GetString("RES0010808", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 結果コード.
        /// </summary>
        internal static string RES0010809 {
            get {
                return ResourceManager.GetString("RES0010809", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 結果情報.
        /// </summary>
        internal static string RES0010810 {
            get {
                return ResourceManager.GetString("RES0010810", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 取消し時にエラーが発生しました.
        /// </summary>
        internal static string RES0010811 {
            get {
                return ResourceManager.GetString("RES0010811", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 印刷中にエラーがっ発生しました.
        /// </summary>
        internal static string RES0010812 {
            get {
                return ResourceManager.GetString("RES0010812", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 伝票指示：範囲に誤りがあるため、登録処理を中止します。
        ///【％】依頼日が、注番の生産月で設定されていません。
        /// 依頼日を修正して下さい。.
        /// </summary>
        internal static string RES0010813 {
            get {
                return ResourceManager.GetString("RES0010813", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 作図指示：DMSの起動時に{0}の図番処理で指定できる図番及び数量の組合せは15件です。ご確認下さい。.
        /// </summary>
        internal static string RES0010820 {
            get {
                return ResourceManager.GetString("RES0010820", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 図面の色[{0}]から色コードが取得できませんでした。.
        /// </summary>
        internal static string RES0010821 {
            get {
                return ResourceManager.GetString("RES0010821", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 開始寸法 !=０だが 開き側=右、引戸左行き勝手ではないため中止.
        /// </summary>
        internal static string RES0010823 {
            get {
                return ResourceManager.GetString("RES0010823", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 開始寸法 !=０だが 開き側=左、引戸右行き勝手ではないため中止.
        /// </summary>
        internal static string RES0010824 {
            get {
                return ResourceManager.GetString("RES0010824", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 終了寸法 !=０で 開き側=左、片引き=右行勝手ではないため中止.
        /// </summary>
        internal static string RES0010825 {
            get {
                return ResourceManager.GetString("RES0010825", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 終了寸法 !=０で 開き側=右、片引き=左行勝手ではないため中止.
        /// </summary>
        internal static string RES0010826 {
            get {
                return ResourceManager.GetString("RES0010826", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 開始寸法、終了寸法の両方共に輪郭線の長さより大きいため中止.
        /// </summary>
        internal static string RES0010827 {
            get {
                return ResourceManager.GetString("RES0010827", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 開始寸法が輪郭線の長さより大きいため中止.
        /// </summary>
        internal static string RES0010828 {
            get {
                return ResourceManager.GetString("RES0010828", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 終了寸法が輪郭線の長さより大きいため中止.
        /// </summary>
        internal static string RES0010829 {
            get {
                return ResourceManager.GetString("RES0010829", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 開始Ｘと内法寸法Ａと開き巾寸法Ｒとの加算が輪郭線の長さを超えるため中止.
        /// </summary>
        internal static string RES0010830 {
            get {
                return ResourceManager.GetString("RES0010830", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 終了Ｘと内法寸法Ａと開き巾寸法Ｒとの加算が輪郭線の長さを超えるため中止.
        /// </summary>
        internal static string RES0010831 {
            get {
                return ResourceManager.GetString("RES0010831", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 戸先内法高さ寸法Ｙが０のため表示されません.
        /// </summary>
        internal static string RES0010832 {
            get {
                return ResourceManager.GetString("RES0010832", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 括弧内の数値は「参考値」です。図面上の戸先内法高さ寸法Ｙは括弧内の数値と異なる場合があります。.
        /// </summary>
        internal static string RES0010833 {
            get {
                return ResourceManager.GetString("RES0010833", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 残尺（建具）寸法が輪郭線の長さを超えるため中止.
        /// </summary>
        internal static string RES0010834 {
            get {
                return ResourceManager.GetString("RES0010834", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 天挨拶周り内々法ＥとＦの配置が同じなので表示されません.
        /// </summary>
        internal static string RES0010835 {
            get {
                return ResourceManager.GetString("RES0010835", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 戸先内法高さ寸法Ｙ仕上げ {0}の{1}で　{2}なので表示されない.
        /// </summary>
        internal static string RES0010836 {
            get {
                return ResourceManager.GetString("RES0010836", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 図面を取得できませんでした。.
        /// </summary>
        internal static string RES0010837 {
            get {
                return ResourceManager.GetString("RES0010837", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 確定した見積CSVデータの送信時にエラーが発生しました。
        ///    見積NO玄関スーパー：{0}.
        /// </summary>
        internal static string RES0010838 {
            get {
                return ResourceManager.GetString("RES0010838", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 確定した見積CSVデータを送信しました。送信結果の正常終了詳細コードを受信できませんでしたので、
        ///再度、確定した見積CSVデータの送信を行ってください。.
        /// </summary>
        internal static string RES0010839 {
            get {
                return ResourceManager.GetString("RES0010839", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 開き勝手[{0}]が無効です。.
        /// </summary>
        internal static string RES0010901 {
            get {
                return ResourceManager.GetString("RES0010901", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 開始寸法＝０で開き側=左、引戸 右行き勝手ではないため中止.
        /// </summary>
        internal static string RES0010902 {
            get {
                return ResourceManager.GetString("RES0010902", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 終了寸法 !=０で開き側=右、引戸 外付け側=左側設置ではないため中止.
        /// </summary>
        internal static string RES0010904 {
            get {
                return ResourceManager.GetString("RES0010904", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 開始寸法＝０で開き側右、引戸ではないため中止.
        /// </summary>
        internal static string RES0010905 {
            get {
                return ResourceManager.GetString("RES0010905", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 開始寸法＝０で開き側右、引戸左外付け では中止.
        /// </summary>
        internal static string RES0010906 {
            get {
                return ResourceManager.GetString("RES0010906", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 開始寸法＝０で開き側左、引戸右外付け では中止.
        /// </summary>
        internal static string RES0010907 {
            get {
                return ResourceManager.GetString("RES0010907", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 開始寸法と終了寸法の加算が輪郭線の全長を超えるため表示指定されません.
        /// </summary>
        internal static string RES0010908 {
            get {
                return ResourceManager.GetString("RES0010908", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 開き側外付けが左側で表示拒否＆開き側が右。よって表示されません.
        /// </summary>
        internal static string RES0010909 {
            get {
                return ResourceManager.GetString("RES0010909", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 開き側外付けが右側で表示拒否＆開き側が左。よって表示されません.
        /// </summary>
        internal static string RES0010910 {
            get {
                return ResourceManager.GetString("RES0010910", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 有効な輪郭線が存在しないため、注記寸法（種類「＊色」のみ）が表示できません.
        /// </summary>
        internal static string RES0010911 {
            get {
                return ResourceManager.GetString("RES0010911", resourceCulture);
            }
        }
        
        internal static string RES0010912 {
            get {
                return ResourceManager.GetString("RES0010912", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 「商品仕様書図面作成システム」利用時に解決が必要な設定</T
        ///><CR>
        ///<TTB><L>◆ Microsoft Office 2010 Excel ファイルから外部サーバー上のファイルへのハイパーリンク機能の制限の解除設定</L><CR>
        ///■本システムではExcelマクロでファイルへのハイパーリンクの変更を行っています。<CR>
        ///　そのため、Microsoft Excelのセキュリティ機能「リンクを含むワークブックのブロック設定」により、<CR>
        ///　業務で使用されておられるプリンターの印刷ドライバのインストール先と<CR>
        ///　本システムで作成する図面PDFファイルの保存先が「プリンタードライバー起動時設定」がEXCELの<CR>
        ///　セキュリティで通常のWindowsアクセスと認められてしまい、プリンター印刷への制「リンクを含むワークブックのブロック設定」の項<CR>
        ///　設定画面上部に表示されるファイル形式から「PRINTER」を除外する設定を行ってください。.
        /// </summary>
        internal static string RES0010913 {
            get {
                return ResourceManager.GetString("RES0010913", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to { 追加.
        /// </summary>
        internal static string RES0010914 {
            get {
                return ResourceManager.GetString("RES0010914", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 見積CSV送信.
        /// </summary>
        internal static string RES0010920 {
            get {
                return ResourceManager.GetString("RES0010920", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 開き勝手が[引戸左行き右外付け]に設定して開始寸法 !=０で開き側=右ではないため中止.
        /// </summary>
        internal static string RES0010921 {
            get {
                return ResourceManager.GetString("RES0010921", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 開き勝手が[左開き６０度内側右外付け]に設定して開始寸法 !=０で開き側=右ではないため中止.
        /// </summary>
        internal static string RES0010922 {
            get {
                return ResourceManager.GetString("RES0010922", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 開き勝手が[左開き内付け左側外付け]に設定して開始寸法 !=０で開き側=右ではないため中止.
        /// </summary>
        internal static string RES0010923 {
            get {
                return ResourceManager.GetString("RES0010923", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 開き勝手が[左開き内付け左側外付け]に設定して終了寸法 !=０が指定されているので中止.
        /// </summary>
        internal static string RES0010924 {
            get {
                return ResourceManager.GetString("RES0010924", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 開き勝手が[左開き内付け左側外付け]に設定して開始という引数 !=０が指定されているので中止.
        /// </summary>
        internal static string RES0010925 {
            get {
                return ResourceManager.GetString("RES0010925", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 開き勝手が[右開き内付け右側外付け]に設定して開始寸法 !=０で開き側=左ではないため中止.
        /// </summary>
        internal static string RES0010926 {
            get {
                return ResourceManager.GetString("RES0010926", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 開き勝手が[右開き内付け右側外付け]に設定して終了寸法 !=０が指定されているので中止.
        /// </summary>
        internal static string RES0010927 {
            get {
                return ResourceManager.GetString("RES0010927", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 開き勝手が[右開き内付け右側外付け]に設定して開始という引数 !=０が指定されているので中止.
        /// </summary>
        internal static string RES0010928 {
            get {
                return ResourceManager.GetString("RES0010928", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 開き勝手が[引戸右行き内付け右側外付け]に設定して開始寸法 !=０で開き側=右ではないため中止.
        /// </summary>
        internal static string RES0010929 {
            get {
                return ResourceManager.GetString("RES0010929", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 開き勝手が[引戸右行き内付け右側外付け]に設定して終了寸法 !=０が指定されているので中止.
        /// </summary>
        internal static string RES0010930 {
            get {
                return ResourceManager.GetString("RES0010930", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 開き勝手が[引戸右行き内付け右側外付け]に設定して開始寸法 !=０が指定されているので中止.
        /// </summary>
        internal static string RES0010931 {
            get {
                return ResourceManager.GetString("RES0010931", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 開き勝手が[引戸右行き内付け左側外付け]に設定して開始寸法 !=０で開き側=右ではないため中止.
        /// </summary>
        internal static string RES0010932 {
            get {
                return ResourceManager.GetString("RES0010932", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 開き勝手が[引戸右行き内付け左側外付け]に設定して終了寸法 !=０が指定されているので中止.
        /// </summary>
        internal static string RES0010933 {
            get {
                return ResourceManager.GetString("RES0010933", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 開き勝手が[引戸右行き内付け左側外付け]に設定して開始寸法 !=０が指定されているので中止.
        /// </summary>
        internal static string RES0010934 {
            get {
                return ResourceManager.GetString("RES0010934", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 開き勝手が[推測の未設定]に設定して終了寸法 !=０が指定されているので中止.
        /// </summary>
        internal static string RES0010935 {
            get {
                return ResourceManager.GetString("RES0010935", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 開き勝手が[推測の未設定]に設定して開始寸法 !=０が指定されているので中止.
        /// </summary>
        internal static string RES0010936 {
            get {
                return ResourceManager.GetString("RES0010936", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 開始＋残尺寸法＋終了の加算が輪郭線（建具）の全長を超えた場合は表示を拒否.
        /// </summary>
        internal static string RES0010937 {
            get {
                return ResourceManager.GetString("RES0010937", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 片引き：じゃま長さ＋開始＋終了＋残尺（参考値）寸法＋開き幅＋残尺（建具）表示拒否＋カスの様な表示範囲超えなので中止.
        /// </summary>
        internal static string RES0010938 {
            get {
                return ResourceManager.GetString("RES0010938", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 輪郭線（建具）＝型番起票以下も参照画面では表示.
        /// </summary>
        internal static string RES0010950 {
            get {
                return ResourceManager.GetString("RES0010950", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 建具サイズ表に記載されていないため扇は表示されません.
        /// </summary>
        internal static string RES0010970 {
            get {
                return ResourceManager.GetString("RES0010970", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 建具サイズ表に記載されていないためＣＣは表示されません.
        /// </summary>
        internal static string RES0010971 {
            get {
                return ResourceManager.GetString("RES0010971", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 一文字のＣＳＶファイルは作成できません。製品情報を確認してください.
        /// </summary>
        internal static string RES0010980 {
            get {
                return ResourceManager.GetString("RES0010980", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 特記仕様書が開けませんでした.
        /// </summary>
        internal static string RES0010981 {
            get {
                return ResourceManager.GetString("RES0010981", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 出力先フォルダーが正しくありません。外部記憶装置のルートフォルダー、
        ///フォルダー名の後には必ず\を付けてクリックして下さい。
        ///⇒　フォルダーが存在する場合は１行で【xA_PBinfo】【xA_PBouts】と表示されます。.
        /// </summary>
        internal static string RES0010982 {
            get {
                return ResourceManager.GetString("RES0010982", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 見積CSVファイルの更新が失敗しました。ネットワークのエラーか、更新の対象のデーターが見積更新ミスですで更新できません.
        /// </summary>
        internal static string RES0010983 {
            get {
                return ResourceManager.GetString("RES0010983", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 見積CSVファイルの更新が失敗しました。見積入力画面で見積が確定されていないとき更新できません.
        /// </summary>
        internal static string RES0010984 {
            get {
                return ResourceManager.GetString("RES0010984", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 見積CSVファイルを作成するには、見積入力画面で見積を確定してください.
        /// </summary>
        internal static string RES0010985 {
            get {
                return ResourceManager.GetString("RES0010985", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 渡す伝票指示図画像で行われている条件をお聞き下さいませ.
        /// </summary>
        internal static string RES0010986 {
            get {
                return ResourceManager.GetString("RES0010986", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to JPEGファイルはサポートしていません.
        /// </summary>
        internal static string RES0010987 {
            get {
                return ResourceManager.GetString("RES0010987", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 部屋情報のデータ（方位記号の表示）のタイトルとしての仕様書のページセットが正しくありません。ご確認ください。.
        /// </summary>
        internal static string RES0010989 {
            get {
                return ResourceManager.GetString("RES0010989", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 新規登録モードではありません.
        /// </summary>
        internal static string RES0010990 {
            get {
                return ResourceManager.GetString("RES0010990", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to そのデータはありません．発生事象を作ったスタッフの
        ///情報システムグループの皆様　にご確認ください．.
        /// </summary>
        internal static string RES0011014 {
            get {
                return ResourceManager.GetString("RES0011014", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to エラー番号＝{0}
        ///試した内容＝{1}
        ///情報＝{2}
        ///発生事象＝{3}.
        /// </summary>
        internal static string RES0011015 {
            get {
                return ResourceManager.GetString("RES0011015", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 製品番号の書式[16桁半角数字]が正しく入力されていません。入力内容を再度確認してください。.
        /// </summary>
        internal static string RES0011030 {
            get {
                return ResourceManager.GetString("RES0011030", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 部屋情報の部屋数と配置情報の配置数に誤りがあります。ご確認ください。.
        /// </summary>
        internal static string RES0011031 {
            get {
                return ResourceManager.GetString("RES0011031", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 部屋情報の部屋数と図面総メッセージの合計に誤りがあります。ご確認ください。.
        /// </summary>
        internal static string RES0011032 {
            get {
                return ResourceManager.GetString("RES0011032", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 部屋情報に指定されている設置数計が器具設置状態で指定されているメッセージ該当図面計と異なります。ご確認ください。.
        /// </summary>
        internal static string RES0011033 {
            get {
                return ResourceManager.GetString("RES0011033", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to メッセージ情報に該当図面の情報の登録がありません。.
        /// </summary>
        internal static string RES0011034 {
            get {
                return ResourceManager.GetString("RES0011034", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 器具設置状態に該当る図面の情報の登録がありません。.
        /// </summary>
        internal static string RES0011035 {
            get {
                return ResourceManager.GetString("RES0011035", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 図面本体に該当する図面の情報の登録がありません。.
        /// </summary>
        internal static string RES0011036 {
            get {
                return ResourceManager.GetString("RES0011036", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 支給先のデータが存在しません。.
        /// </summary>
        internal static string RES0011037 {
            get {
                return ResourceManager.GetString("RES0011037", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 製品番号の支給指示を取消処理しました。出庫処理後ですので～.
        /// </summary>
        internal static string RES0011038 {
            get {
                return ResourceManager.GetString("RES0011038", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 出庫先を作成出来ないのでＣＳＶファイルが出力できません。システム課に連絡してください。 ≪製品番号＝ｗ８４－．.
        /// </summary>
        internal static string RES0011039 {
            get {
                return ResourceManager.GetString("RES0011039", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ファイルが既に使用中のためコピー処理を中止しました。ファイル名：{0}.
        /// </summary>
        internal static string RES0011040 {
            get {
                return ResourceManager.GetString("RES0011040", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 新規登録モードで実行してください.
        /// </summary>
        internal static string RES0011041 {
            get {
                return ResourceManager.GetString("RES0011041", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 届出対象外．届出書は不要です.
        /// </summary>
        internal static string RES0011150 {
            get {
                return ResourceManager.GetString("RES0011150", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 届け出情報取得エラー.
        /// </summary>
        internal static string RES0011151 {
            get {
                return ResourceManager.GetString("RES0011151", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 届出対象外.
        /// </summary>
        internal static string RES0011152 {
            get {
                return ResourceManager.GetString("RES0011152", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 更新処理を中止しました.
        /// </summary>
        internal static string RES0011178 {
            get {
                return ResourceManager.GetString("RES0011178", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 図枠情報の図面区分が異常のため、図面区分にN設定にします.
        /// </summary>
        internal static string RES0011182 {
            get {
                return ResourceManager.GetString("RES0011182", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 内部の先探し処理で中止しました。.
        /// </summary>
        internal static string RES0011201 {
            get {
                return ResourceManager.GetString("RES0011201", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 《開始寸法＋終了寸法》の位置が遠すぎるため、残尺寸法の表示は消去されました.
        /// </summary>
        internal static string RES0011202 {
            get {
                return ResourceManager.GetString("RES0011202", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 図枠情報を取得できませんでした。ご確認ください。.
        /// </summary>
        internal static string RES0011203 {
            get {
                return ResourceManager.GetString("RES0011203", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 図面情報登録画面での登録モードはここでは表示できません。新規登録モードで実行してください。.
        /// </summary>
        internal static string RES0011204 {
            get {
                return ResourceManager.GetString("RES0011204", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 図枠情報の更新が失敗しました。ネットワークのエラーか、更新の対象のデーターが図枠スーパー情報のキーと異なるため、更新できません。.
        /// </summary>
        internal static string RES0011205 {
            get {
                return ResourceManager.GetString("RES0011205", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 図枠情報の更新に失敗しました。図枠情報画面での更新モードではありませんので、更新できません。.
        /// </summary>
        internal static string RES0011206 {
            get {
                return ResourceManager.GetString("RES0011206", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 図面情報登録の図面一連NOを取得する処理で汎用番号スーパーが見つかりませんでした。ご確認ください。図面の色：{0}, 図面区分：{1}, 型式区分：{2}.
        /// </summary>
        internal static string RES0011207 {
            get {
                return ResourceManager.GetString("RES0011207", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DMS対応の図面ではありません。　MEMO
        ///□1□主となる注番と副となる注番が違う場合はこの状態が発生する場合がある。
        ///⇒　当制作所メーカーの都合でR27年5月21日より2枚図（異製造１枚図面）の電算決定法が主：副２通りに可能に
        ///なった。発注者からの伝票交付で2枚図の描き込みはされるが、副の見積No玄関スーパーの据置設置が描かれ
        ///ない場合にこの状態が発生する。（１図面１ビューなのでそうなる）
        ///
        ///□2□納まり図（建築平面詳細図）を必要とする設置状態なのでやはりこの状態が発生する。
        ///　　☆図面情報登録アイコン　を開いて図面情報登録が終わらないと　断面図　が印刷できない.
        /// </summary>
        internal static string RES0011212 {
            get {
                return ResourceManager.GetString("RES0011212", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 入力した注番のセットスーパー情報が存在しないので作図指示につきましては見積書の基本品番へ作成可能です[DMSの起動時の図番処理参照].
        /// </summary>
        internal static string RES0011220 {
            get {
                return ResourceManager.GetString("RES0011220", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 現在登録されている図番は、Ｍ１０サブシステムにて利用出来ないものです。.
        /// </summary>
        internal static string RES0011221 {
            get {
                return ResourceManager.GetString("RES0011221", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 表面は３文字以上の型番起票が必要です「０１２－」から起票開始が認められるのは、窓下・額縁・カウンター枠などの取り付けで「まずは見積No玄関スーパーパネルだけを見積計画に記録し」図番登録でテンキー 1234 から順次採番する場合です.
        /// </summary>
        internal static string RES0011222 {
            get {
                return ResourceManager.GetString("RES0011222", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 雰各館テーブル Ｈ－ＭＲＣＩ０３４４Ｍ０が存在しないためエラーとなりました。.
        /// </summary>
        internal static string RES0011223 {
            get {
                return ResourceManager.GetString("RES0011223", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 伝票入力情報が存在しません.
        /// </summary>
        internal static string RES0011224 {
            get {
                return ResourceManager.GetString("RES0011224", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Excelの以下のオプション設定が必要です。.
        /// </summary>
        internal static string RES0011301 {
            get {
                return ResourceManager.GetString("RES0011301", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to （Excelファイル→オプション→詳細設定→全般））.
        /// </summary>
        internal static string RES0011302 {
            get {
                return ResourceManager.GetString("RES0011302", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ・ファイル形式で「転送プロトコル」は非表示にされています.
        /// </summary>
        internal static string RES0011303 {
            get {
                return ResourceManager.GetString("RES0011303", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to .
        /// </summary>
        internal static string RES0011304 {
            get {
                return ResourceManager.GetString("RES0011304", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Excelの以下の設定が必要です。.
        /// </summary>
        internal static string RES0011305 {
            get {
                return ResourceManager.GetString("RES0011305", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to （Excelファイル→オプション→セキュリティセンター→セキュリティセンターの設定→外部コンテンツ））.
        /// </summary>
        internal static string RES0011306 {
            get {
                return ResourceManager.GetString("RES0011306", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ・全てのブックの外部コンテンツを有効にする.
        /// </summary>
        internal static string RES0011307 {
            get {
                return ResourceManager.GetString("RES0011307", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to.
        /// </summary>
        internal static string RES0011308 {
            get {
                return ResourceManager.GetString("RES0011308", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to が選択されていて「転送プロトコル」以外の形式がチェック付きで表示されています.
        /// </summary>
        internal static string RES0011309 {
            get {
                return ResourceManager.GetString("RES0011309", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ※ここでExcelのリンク元の設定ができないと図枠、輪郭線（建具）、輪郭線（見付寸法、開閉方向）、小窓、小窓（見込寸法）、
        /// 仕上色（建具）、ＣＣ（参考）、ＣＣ（参考+見込寸法）、扇（参考）、残尺（建具）、建具寸法、注記寸法が
        /// 表示出来ない不具合が発生しますのでご注意下さい。.
        /// </summary>
        internal static string RES0011310 {
            get {
                return ResourceManager.GetString("RES0011310", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 図面作成に使えない図番のため処理を中止しました。.
        /// </summary>
        internal static string RES0011311 {
            get {
                return ResourceManager.GetString("RES0011311", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 範囲どおり正しくＣＳＶファイルが作成されなかった可能性があるため処理を中止しました。.
        /// </summary>
        internal static string RES0011312 {
            get {
                return ResourceManager.GetString("RES0011312", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to X軸と異なる為 {0} を中止しました.
        /// </summary>
        internal static string RES0011313 {
            get {
                return ResourceManager.GetString("RES0011313", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Y軸と異なる為 {0} を中止しました.
        /// </summary>
        internal static string RES0011314 {
            get {
                return ResourceManager.GetString("RES0011314", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 寸法表示位置でﾎﾞﾀﾝが押されていて、未確定である項目が存在します.
        /// </summary>
        internal static string RES0011315 {
            get {
                return ResourceManager.GetString("RES0011315", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 印刷中にエラーが発生しましたが、印刷は継続する。詳細=＞.
        /// </summary>
        internal static string RES0011316 {
            get {
                return ResourceManager.GetString("RES0011316", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 認可されていないエクセルマクロが検出されました。.
        /// </summary>
        internal static string RES0011331 {
            get {
                return ResourceManager.GetString("RES0011331", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 開始＋終了＋残尺参考値＋残尺＋幅＞線長④になるので中止.
        /// </summary>
        internal static string RES0011401 {
            get {
                return ResourceManager.GetString("RES0011401", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 開き側=右で残尺参考値＋残尺＋幅＞線分③になるので中止.
        /// </summary>
        internal static string RES0011402 {
            get {
                return ResourceManager.GetString("RES0011402", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 開き側=左で残尺参考値＋残尺＋幅の加算が輪郭線③より大きい場合は表示拒否.
        /// </summary>
        internal static string RES0011403 {
            get {
                return ResourceManager.GetString("RES0011403", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 開始＋終了＋残尺＋参考値＋残尺＋幅＞線③になるので中止.
        /// </summary>
        internal static string RES0011404 {
            get {
                return ResourceManager.GetString("RES0011404", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 開始＋終了＋残尺＋参考値＋残尺＋じゃま長さ以上なので中止.
        /// </summary>
        internal static string RES0011405 {
            get {
                return ResourceManager.GetString("RES0011405", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 開始＋終了＋残尺＋参考値の加算が輪郭線の長さを超えて表示拒否.
        /// </summary>
        internal static string RES0011406 {
            get {
                return ResourceManager.GetString("RES0011406", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 開始＋終了＋残尺＋参考値の加算が輪郭線の長さを超えて表示拒否.
        /// </summary>
        internal static string RES0011407 {
            get {
                return ResourceManager.GetString("RES0011407", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 開始＋終了＋残尺＋参考値の加算が輪郭線の長さを超えて表示拒否.
        /// </summary>
        internal static string RES0011408 {
            get {
                return ResourceManager.GetString("RES0011408", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 開始＋開き幅＋参考値＋残尺＋じゃま長さの加算が輪郭線の長さを超えて表示拒否.
        /// </summary>
        internal static string RES0011409 {
            get {
                return ResourceManager.GetString("RES0011409", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 開始＋終了＋残尺＋参考値の加算が輪郭線の全長を超えて表示拒否.
        /// </summary>
        internal static string RES0011410 {
            get {
                return ResourceManager.GetString("RES0011410", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 終了＋残尺＋参考値＋じゃま長さの加算が輪郭線の長さ大きいので表示拒否.
        /// </summary>
        internal static string RES0011411 {
            get {
                return ResourceManager.GetString("RES0011411", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 終了＋残尺＋参考値＋じゃま長さの加算が輪郭線の長さ大きいので表示拒否.
        /// </summary>
        internal static string RES0011412 {
            get {
                return ResourceManager.GetString("RES0011412", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 開始＋終了＋残尺＋参考値＋残尺の加算が輪郭線の全長を超えて表示拒否.
        /// </summary>
        internal static string RES0011413 {
            get {
                return ResourceManager.GetString("RES0011413", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 開始＋終了＋残尺①＋参考値＋残尺②＋幅＞線長になるので中止.
        /// </summary>
        internal static string RES0011414 {
            get {
                return ResourceManager.GetString("RES0011414", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 開始＋終了＋残尺参考値＋残尺＋幅の加算が輪郭線①より大きい場合は表示拒否.
        /// </summary>
        internal static string RES0011415 {
            get {
                return ResourceManager.GetString("RES0011415", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 開始＋終了＋残尺参考値＋残尺＋幅の加算が輪郭線⑤より大きい場合は表示拒否.
        /// </summary>
        internal static string RES0011416 {
            get {
                return ResourceManager.GetString("RES0011416", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 開始＋終了＋残尺＋参考値＋残尺の加算が輪郭線の全長を超えて表示拒否.
        /// </summary>
        internal static string RES0011420 {
            get {
                return ResourceManager.GetString("RES0011420", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 開始＋終了＋残尺＋参考値＋残尺＋幅の加算が輪郭線の全長を超えて表示拒否.
        /// </summary>
        internal static string RES0011421 {
            get {
                return ResourceManager.GetString("RES0011421", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 開始＋終了＋残尺＋参考値＋残尺＋じゃま長さの加算が輪郭線（建具）⑤より小さいので表示拒否.
        /// </summary>
        internal static string RES0011430 {
            get {
                return ResourceManager.GetString("RES0011430", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 開始＋終了＋残尺＋参考値＋残尺＋開き幅の加算が輪郭線（建具）⑤より小さいので表示拒否.
        /// </summary>
        internal static string RES0011431 {
            get {
                return ResourceManager.GetString("RES0011431", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 器具付図面からとりあえず参照する時は２室開始寸法指定欄に図面番号入力してタブキー で一枚図構造計算書の全器具品名情報取得①.
        /// </summary>
        internal static string RES0011501 {
            get {
                return ResourceManager.GetString("RES0011501", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 器具付図面からの一枚図構造計算書の器具品名情報を取得できませんでした。.
        /// </summary>
        internal static string RES0011502 {
            get {
                return ResourceManager.GetString("RES0011502", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 器具付図面からの一枚図構造計算書の器具品名情報を取得できました。.
        /// </summary>
        internal static string RES0011503 {
            get {
                return ResourceManager.GetString("RES0011503", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 器具付図面からの一枚図構造計算書の器具品名情報で該当情報が存在しません。.
        /// </summary>
        internal static string RES0011504 {
            get {
                return ResourceManager.GetString("RES0011504", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 一枚図構造計算書の器具品名情報登録ファイル.
        /// </summary>
        internal static string RES0011505 {
            get {
                return ResourceManager.GetString("RES0011505", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 出庫作成不可器具品群. 他部代行に問い合わせ下さい.
        /// </summary>
        internal static string RES0011506 {
            get {
                return ResourceManager.GetString("RES0011506", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 図枠情報テーブルはありません.
        /// </summary>
        internal static string RES0011520 {
            get {
                return ResourceManager.GetString("RES0011520", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 図枠情報所得処理でエラーとなりました.
        /// </summary>
        internal static string RES0011521 {
            get {
                return ResourceManager.GetString("RES0011521", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to X軸と異なる為 図枠を中止しました.
        /// </summary>
        internal static string RES0011522 {
            get {
                return ResourceManager.GetString("RES0011522", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Y軸と異なる為 図枠を中止しました.
        /// </summary>
        internal static string RES0011523 {
            get {
                return ResourceManager.GetString("RES0011523", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 図枠情報の{0}キーワードそのもののタイトルか番号系統の系統タイトルが正しくありません。.
        /// </summary>
        internal static string RES0011524 {
            get {
                return ResourceManager.GetString("RES0011524", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 印刷処理で失敗・姿勢指定・戻り値[-4056]独自印刷でエラー・戻り値-2147417843.
        /// </summary>
        internal static string RES0011525 {
            get {
                return ResourceManager.GetString("RES0011525", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 印刷処理で失敗・姿勢指定に失敗[戻り値-4056]独自印刷でエラー・戻値-2147417843.
        /// </summary>
        internal static string RES0011526 {
            get {
                return ResourceManager.GetString("RES0011526", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 印刷処理で失敗・姿勢指定に失敗[戻り値-4056]アプリケーション依存のエラー[戻り値-2147417843].
        /// </summary>
        internal static string RES0011527 {
            get {
                return ResourceManager.GetString("RES0011527", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 印刷処理で失敗・姿勢指定に失敗[戻り値-４０５６].
        /// </summary>
        internal static string RES0011528 {
            get {
                return ResourceManager.GetString("RES0011528", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 作図指示の情報がまだ送られない状態です→作図指示のアイコンのフェース顔から.
        /// </summary>
        internal static string RES0011601 {
            get {
                return ResourceManager.GetString("RES0011601", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 作図指示をくり返し登録しないでください.
        /// </summary>
        internal static string RES0011602 {
            get {
                return ResourceManager.GetString("RES0011602", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 画像形式のファイルが存在しないので断面描きが起動できません.
        /// </summary>
        internal static string RES0011603 {
            get {
                return ResourceManager.GetString("RES0011603", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 対象の図面を探すためちょっと時間がかかります → マエヌキ区分選定.
        /// </summary>
        internal static string RES0011604 {
            get {
                return ResourceManager.GetString("RES0011604", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 作図指示情報から注番情報取得で失敗しました.
        /// </summary>
        internal static string RES0011610 {
            get {
                return ResourceManager.GetString("RES0011610", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 作図指示情報からの注番情報が存在しません.
        /// </summary>
        internal static string RES0011611 {
            get {
                return ResourceManager.GetString("RES0011611", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 原因は作図指示の漏れか超特急・特急便です.
        ///
        ///解決策：作図指示の対象であると判明次第
        ///作図指示情報登録の画面から新規登録モードにしてから
        ///対象外とされていた図番も作図指示表に登録して下さい．
        ///
        ///Ｘ-４－０１－０１－２５ｇｗ７４１
        ///〔Ｘ-４  ４挿しＥＶ型引戸】           部品サブシステムで利用できる図番です。
        ///と扱われて、普通はここから部品サブシステムで作図指示の処理を行います.
        /// </summary>
        internal static string RES0011612 {
            get {
                return ResourceManager.GetString("RES0011612", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 作図指示の対象では無い原因は作図指示の漏れか超特急・特急便です.
        ///
        ///解決策：作図指示の対象であると判明次第
        ///作図指示情報登録の画面から新規登録モードにしてから
        ///対象外とされていた図番も作図指示表に登録して下さい．
        ///
        ///Ｘ-４－０１－０１－２５ｇｗ７４１
        ///〔Ｘ-４  ４挿しＥＶ型引戸】           部品サブシステムで利用できる図番です。
        ///と扱われて、普通はここから部品サブシステムで作図指示の処理を行います.
        /// </summary>
        internal static string RES0011613 {
            get {
                return ResourceManager.GetString("RES0011613", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 作図指示の対象では無い原因は作図指示の漏れか超特急・特急便です.
        ///
        ///解決策：作図指示の対象であると判明次第画面右上の新規ボタンの
        ///押して新規登録モードにしてから、対象外とされていた
        ///図番を作図指示表に登録して下さい。
        ///Ｘ-４－０１－０１－２５ｇｗ７４１
        ///〔Ｘ-４  ４挿しＥＶ型引戸】 部品サブシステムで利用できる
        ///図番と扱われて普通はここから部品サブで作図指示の処理を行います.
        /// </summary>
        internal static string RES0011614 {
            get {
                return ResourceManager.GetString("RES0011614", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 該当する「納入先」の情報が存在しません.
        /// </summary>
        internal static string RES0011701 {
            get {
                return ResourceManager.GetString("RES0011701", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 納入先の情報を取得できませんでした.
        /// </summary>
        internal static string RES0011702 {
            get {
                return ResourceManager.GetString("RES0011702", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 該当する「室名情報」の情報が存在しません.
        /// </summary>
        internal static string RES0011703 {
            get {
                return ResourceManager.GetString("RES0011703", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 室名情報の情報を取得できませんでした.
        /// </summary>
        internal static string RES0011704 {
            get {
                return ResourceManager.GetString("RES0011704", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 図番情報を取得できませんでした [利用可能対象図面ではないと判断しました].
        /// </summary>
        internal static string RES0011705 {
            get {
                return ResourceManager.GetString("RES0011705", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 配置図に戸先引戸無しの文字が必要と判断しました.
        /// </summary>
        internal static string RES0011717 {
            get {
                return ResourceManager.GetString("RES0011717", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 設置場所B の工種区分が 01雨 かつ 013,994,917,964 のいずれかの場合はパイプ材料表を新規作成しません.
        /// </summary>
        internal static string RES0011801 {
            get {
                return ResourceManager.GetString("RES0011801", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to パイプ材料表ファイル(PKZ.mdb)の OutMode が「1」のとき、設置場所B を新規登録出来ません[該当行フィールドNEWにセット出来ません].
        /// </summary>
        internal static string RES0011802 {
            get {
                return ResourceManager.GetString("RES0011802", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to パイプ材料表データの登録に失敗した所はTrue(@@)と表示されます.
        /// </summary>
        internal static string RES0011803 {
            get {
                return ResourceManager.GetString("RES0011803", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 設置場所Bに対応するPKZ.mdb部品属性[PKZMFN]がセットされていません.
        /// </summary>
        internal static string RES0011804 {
            get {
                return ResourceManager.GetString("RES0011804", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 設置場所Bに対応するPKZ.mdb部品属性[PKZMFP]がセットされていません.
        /// </summary>
        internal static string RES0011805 {
            get {
                return ResourceManager.GetString("RES0011805", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 設置場所Bに対応するPKZ.mdb部品属性[PKZMFT]がセットされていません.
        /// </summary>
        internal static string RES0011806 {
            get {
                return ResourceManager.GetString("RES0011806", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 設置場所Ｂの工種区分「４９」から図面登録された流し台はパイプ材料表対象外.
        /// </summary>
        internal static string RES0011807 {
            get {
                return ResourceManager.GetString("RES0011807", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ＴＰＢＴＲの工種区分コードが指定色07薄緑の部品で一瞬でもNull以外（東区分）の可能性があります.
        /// </summary>
        internal static string RES0011808 {
            get {
                return ResourceManager.GetString("RES0011808", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ＴＰＢＴＲの工種区分コードが指定色07薄緑の部品で不等号（西区分）があります.
        /// </summary>
        internal static string RES0011809 {
            get {
                return ResourceManager.GetString("RES0011809", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ＴＰＢＴＲの工種区分コードが指定色07薄緑の部品に指定指キーワード（４Ｆ、現Ｔ稼働対象外扱い）などが存在します.
        /// </summary>
        internal static string RES0011810 {
            get {
                return ResourceManager.GetString("RES0011810", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to パイプ材料表データの処理でＴＰＢＴＲ内テキストはNothingと表示されます[異常とは言えない].
        /// </summary>
        internal static string RES0011811 {
            get {
                return ResourceManager.GetString("RES0011811", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to パイプ材料表データの処理でＴＰＢＴＲ内テキストはNothingと表示されます[異常とは言えない].
        /// </summary>
        internal static string RES0011812 {
            get {
                return ResourceManager.GetString("RES0011812", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 配置図、及び、出庫表作成対象外の図枠Num《図面の色》（９００番台）から指定色05および07の部品が探して取得出来ました.
        /// </summary>
        internal static string RES0011821 {
            get {
                return ResourceManager.GetString("RES0011821", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 配置図、及び、出庫表作成対象外の図枠Num《図面の色》（９００番台）から指定色05および07の部品が取得出来ません[異常とは言えない].
        /// </summary>
        internal static string RES0011822 {
            get {
                return ResourceManager.GetString("RES0011822", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 配置図、及び、出庫表作成対象外の図枠Num《図面の色》（９００番台）から指定色07【薄緑色】の部品が探して取得できました.
        /// </summary>
        internal static string RES0011823 {
            get {
                return ResourceManager.GetString("RES0011823", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 配置図、及び、出庫表作成対象外の図枠Num《図面の色》（９００番台）から指定色07【薄緑色】の部品が取得できません.
        /// </summary>
        internal static string RES0011824 {
            get {
                return ResourceManager.GetString("RES0011824", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to パイプ材料表計算を実施[参照情報の準備完了].
        /// </summary>
        internal static string RES0011825 {
            get {
                return ResourceManager.GetString("RES0011825", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 二重配線 取出 処理中にエラー.
        /// </summary>
        internal static string RES0011826 {
            get {
                return ResourceManager.GetString("RES0011826", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 二重配線一覧の参照画面が起動した後で、工種区分から二重配線対象工種区分を探す処理中にエラー.
        /// </summary>
        internal static string RES0011827 {
            get {
                return ResourceManager.GetString("RES0011827", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 二重配線図の参照画面が起動した後で、二重配線図キーワードから該当情報を取得する処理中にエラー.
        /// </summary>
        internal static string RES0011828 {
            get {
                return ResourceManager.GetString("RES0011828", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 紙面の大きさにあわせ図枠や輪郭線が小さくなった状態で図面情報の表示されています.
        /// </summary>
        internal static string RES0011901 {
            get {
                return ResourceManager.GetString("RES0011901", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 紙面の大きさにあわせ図枠や輪郭線が大きくなった状態で図面情報の表示されています.
        /// </summary>
        internal static string RES0011902 {
            get {
                return ResourceManager.GetString("RES0011902", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 図枠情報が存在しません.
        /// </summary>
        internal static string RES0012010 {
            get {
                return ResourceManager.GetString("RES0012010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 輪郭線情報位置寸法が存在しません.
        /// </summary>
        internal static string RES0012011 {
            get {
                return ResourceManager.GetString("RES0012011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 断面図を印刷する前に設定しておくこと.
        /// </summary>
        internal static string RES0012020 {
            get {
                return ResourceManager.GetString("RES0012020", resourceCulture);
            }
        }
    }
}
