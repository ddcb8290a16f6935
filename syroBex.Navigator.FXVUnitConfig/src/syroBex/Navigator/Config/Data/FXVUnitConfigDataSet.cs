/*
 * Holds FX-V unit configuration data: a dictionary of unit info keyed by UnitKey, a dictionary of
 * profile unit info, and a fixed table of menu enable states. The constructor fills MenuList at
 * once, while both dictionaries stay null until a caller assigns them through their properties.
 * The two lookup methods scan UnitInfoList linearly, so it must be assigned before either is
 * called, or reading its Keys throws NullReferenceException. FindUnitKey matches on the stored
 * unit's ObjectType and ObjectSubInfo and throws on a miss, whereas FindUnitKeyByUnitType compares
 * the key's own fields and returns a new UnitKey instead.
 */
using System.Collections.Generic;
using syroBex.Navigator.Config;
using syroBex.Navigator.Config.FXVData;

namespace syroBex.Navigator.Config.Data {

    /// <summary>
    /// ユニットコンフィグデータセットクラス（FX-VarForm用）
    /// </summary>
    public class FXVUnitConfigDataSet : AbstractDataSet {

        private Dictionary<UnitKey, FXVUnitInfo> m_UnitInfoList;
        /// <summary>
        /// ユニット情報
        /// </summary>
        public Dictionary<UnitKey, FXVUnitInfo> UnitInfoList {
            // Assigning a new dictionary takes effect for both Find methods on their next call,
            // since they read the field directly.
            set { m_UnitInfoList = value; }
            get { return m_UnitInfoList; }
        }

        private Dictionary<FXVProfileUnitInfoKey, FXVUnitInfo> m_ProfileUnitInfoList;
        /// <summary>
        /// プロファイルユニット情報
        /// </summary>
        public Dictionary<FXVProfileUnitInfoKey, FXVUnitInfo> ProfileUnitInfoList {
            set { m_ProfileUnitInfoList = value; }
            get { return m_ProfileUnitInfoList; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FXVUnitConfigDataSet() {
            // MenuList is ready as soon as construction finishes, but the unit dictionaries are
            // not filled here.
            CreateMenuList();
        }

        /// <summary>
        /// 対象メニューリストの作成
        /// </summary>
        protected override void CreateMenuList() {

            // メニューリストの作成
            MenuList = new Dictionary<Utility.MenuKind, MSFData.MenuStatus>();

            // メニューの追加
            //   ファイル
            MenuList.Add(Utility.MenuKind.File, MSFData.MenuStatus.Enable);
            //   構成定義
            MenuList.Add(Utility.MenuKind.Composition, MSFData.MenuStatus.Enable);
            //   プロファイル
            MenuList.Add(Utility.MenuKind.Profile, MSFData.MenuStatus.Enable);
            //   表示
            MenuList.Add(Utility.MenuKind.Display, MSFData.MenuStatus.Disable);
            //   ズーム
            MenuList.Add(Utility.MenuKind.Zoom, MSFData.MenuStatus.Enable);
            //   ズームイン
            MenuList.Add(Utility.MenuKind.ZoomIn, MSFData.MenuStatus.Enable);
            //   ズームアウト
            MenuList.Add(Utility.MenuKind.ZoomOut, MSFData.MenuStatus.Enable);
            //   ウィンドウ
            MenuList.Add(Utility.MenuKind.Window, MSFData.MenuStatus.Enable);
            //   ツール
            MenuList.Add(Utility.MenuKind.Tool, MSFData.MenuStatus.Enable);
            //   手動接続
            MenuList.Add(Utility.MenuKind.Connection, MSFData.MenuStatus.Enable);
            //   ヘルプ
            MenuList.Add(Utility.MenuKind.Help, MSFData.MenuStatus.Enable);
            //   変換
            MenuList.Add(Utility.MenuKind.Convert, MSFData.MenuStatus.Disable);
            // レイアウト自動保存
            MenuList.Add(Utility.MenuKind.LayoutAutoSave, MSFData.MenuStatus.Enable);
            // レイアウト手動保存
            MenuList.Add(Utility.MenuKind.LayoutManualSave, MSFData.MenuStatus.Enable);
            //   編集
            MenuList.Add(Utility.MenuKind.Edit, MSFData.MenuStatus.Disable);
            //   切り取り
            MenuList.Add(Utility.MenuKind.Cut, MSFData.MenuStatus.Disable);
            //   コピー
            MenuList.Add(Utility.MenuKind.Copy, MSFData.MenuStatus.Enable);
            //   貼り付け
            MenuList.Add(Utility.MenuKind.Paste, MSFData.MenuStatus.Enable);
            //   行挿入
            MenuList.Add(Utility.MenuKind.InsertLine, MSFData.MenuStatus.Enable);
            //   行削除
            MenuList.Add(Utility.MenuKind.DeleteLine, MSFData.MenuStatus.Disable);
            //   全選択
            MenuList.Add(Utility.MenuKind.AllSelect, MSFData.MenuStatus.Disable);
            //   ユーザー設定
            MenuList.Add(Utility.MenuKind.UserSetting, MSFData.MenuStatus.Enable);
            //   接続
            MenuList.Add(Utility.MenuKind.Connect, MSFData.MenuStatus.Enable);
            //   切離し
            MenuList.Add(Utility.MenuKind.Disconnect, MSFData.MenuStatus.Disable);
            //   I/Oアサイン
            MenuList.Add(Utility.MenuKind.IOAssign, MSFData.MenuStatus.Enable);
            //   I/Oアサイン一括設定
            MenuList.Add(Utility.MenuKind.IoAssignBatch, MSFData.MenuStatus.Enable);
            //   I/Oアサイン個別設定
            MenuList.Add(Utility.MenuKind.IoAssignIndividual, MSFData.MenuStatus.Enable);
            //   I/Oアサイン全設定
            MenuList.Add(Utility.MenuKind.IoAssignAllSet, MSFData.MenuStatus.Enable);
            //   I/Oアサイン全解除
            MenuList.Add(Utility.MenuKind.IoAssignAllReset, MSFData.MenuStatus.Enable);
            //   I/Oアサインインポート
            MenuList.Add(Utility.MenuKind.IoAssignImport, MSFData.MenuStatus.Enable);
            //   I/Oアサインエクスポート
            MenuList.Add(Utility.MenuKind.IoAssignExport, MSFData.MenuStatus.Enable);
            //   定義
            MenuList.Add(Utility.MenuKind.IoAssignDefinition, MSFData.MenuStatus.Disable);
            //   定義チェック
            MenuList.Add(Utility.MenuKind.IoAssignDefinitionCheck, MSFData.MenuStatus.Disable);
            //   削除
            MenuList.Add(Utility.MenuKind.SubIoAssignDelete, MSFData.MenuStatus.Enable);
            //   定義上書き
            MenuList.Add(Utility.MenuKind.Overwrite, MSFData.MenuStatus.Enable);
            //   挿入
            MenuList.Add(Utility.MenuKind.Insert, MSFData.MenuStatus.Disable);

        }

        /// <summary>
        /// 対象ユニットリストの作成
        /// </summary>
        protected override void CreateSpecificUnitList() {
            // 未使用
        }

        /// <summary>
        /// 検索キーを取得する
        /// </summary>
        /// <param name="objType">オブジェクトタイプ</param>
        /// <param name="iObjKind">オブジェクト種別</param>
        /// <returns>検索キー</returns>
        public UnitKey FindUnitKey(MSFData.ObjectType objType, int iObjKind) {

            // 検索する
            bool bFind = false;
            // This value is never returned on a miss, because the method throws below instead.
            UnitKey key = new UnitKey();
            // The scan runs in dictionary enumeration order and stops at the first match. If two
            // units share the same ObjectType and ObjectSubInfo, whichever the dictionary yields
            // first wins.
            foreach (UnitKey findkey in m_UnitInfoList.Keys) {

                // The match is made on the stored FXVUnitInfo, not on the key, so each key costs
                // an extra dictionary lookup.
                FXVUnitInfo unitInfo = m_UnitInfoList[findkey];

                // オブジェクトタイプ
                if (unitInfo.ObjectType == objType) {
                    // 種別
                    if (unitInfo.ObjectSubInfo == iObjKind) {
                        // Example: with objType X and iObjKind 5, a unit whose ObjectType is X but
                        // whose ObjectSubInfo is 4 is skipped. The first unit with ObjectSubInfo 5
                        // ends the loop here.
                        key = findkey;
                        bFind = true;
                        break;
                    }
                }
            }

            // An empty dictionary, or one with no match, leaves bFind false, so callers get
            // KeyNotFoundException rather than a default key.
            if (!bFind) {
                throw new KeyNotFoundException();
            }
            return key;
        }


        /// <summary>
        /// 検索キー(UnitType)を取得する
        /// </summary>
        /// <param name="unitType">ユニット種別情報</param>
        /// <returns>検索キー</returns>
        public UnitKey FindUnitKeyByUnitType(UnitType unitType) {

            // 検索する
            UnitKey key = new UnitKey();
            // Unlike FindUnitKey, this compares fields of the key itself and never looks at the
            // stored FXVUnitInfo.
            foreach (UnitKey findkey in m_UnitInfoList.Keys) {

                // Series, Class, ClassDetail and Type must all be equal, and any one difference
                // skips the key. For example, a key with values 1, 2, 0, 4 is passed over when
                // unitType is 1, 2, 0, 3.
                if (findkey.Series != unitType.Series)
                    continue;
                if (findkey.Class != unitType.Class)
                    continue;
                if (findkey.ClassDetail != unitType.ClassDetail)
                    continue;
                if (findkey.Type != unitType.Type)
                    continue;

                // The first matching key in enumeration order is taken, and later keys with the
                // same four values are never examined.
                key = findkey;
                break;

            }

            // With no match, or an empty dictionary, this returns the new UnitKey() built above
            // instead of throwing. A caller must recognise that value itself to detect a miss.
            return key;
        }

    }
}
