/*
 * Keeps the slot layout of a modular station in two structures: a settings object that holds the
 * module data list and the chassis catalog, and a binding list of adapters in which the basic unit
 * adapter sits among the module adapters in slot order. SetModuleSetting must run first, because
 * it stores the settings, creates the basic unit adapter and builds the binding list that the
 * later add, move, delete and chassis-change steps edit. After each structural edit,
 * AssignSlotNumber walks the binding list and rewrites the slot numbers from each adapter's
 * occupied width, and the editing methods set the inherited dirty flag. The chassis checks collect
 * the slot numbers of modules that would not fit or are unsupported. The system check turns
 * modules in illegal slots into output window messages, up to a fixed count.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using System.Linq;
using System.Windows.Forms;

using Mileria.SOLNORIA.Common;
using Mileria.SOLNORIA.Parser.CIP;
using Mileria.SOLNORIA.Utility;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    /// <summary>
    /// モジュール構成設定データ制御機能
    /// </summary>
    public class MILALIAModuleConfigurationSettingDataCtrl : SOLNORIAConfigurationSettingDataCtrl
    {
        /// <summary>
        /// モジュール構成設定
        /// NULL不可
        /// </summary>
        private MILALIAModuleSetting m_MILALIAModuleSetting;

        /// <summary>
        /// 実装モジュールリスト
        /// NULL不可
        /// </summary>
        private BindingList<IMNCEIPModuleStationBindingAdapter> m_ModuleStationBindingAdapterList;

        /// <summary>
        /// 基本ユニット局アダプター
        /// </summary>
        private MILALIAModuleBasicUnitStationBindingAdapter m_BasicUnitStationAdapter;

        /// <summary>
        /// スロット表示ルールリスト
        /// </summary>
        private Dictionary<int, string> m_cSlotDisplayRuleList;

        #region プロパティ
        /// <summary>
        /// モジュール構成設定読み取り専用プロパティ
        /// </summary>
        public MILALIAModuleSetting cModuleSetting { get { return m_MILALIAModuleSetting; } }

        /// <summary>
        /// 実装モジュールリスト読み取り専用プロパティ
        /// </summary>
        public BindingList<IMNCEIPModuleStationBindingAdapter> cBindingAdapterList { get { return m_ModuleStationBindingAdapterList; } }

        /// <summary>
        /// 基本ユニット局アダプター読み取り専用プロパティ
        /// </summary>
        public MILALIAModuleBasicUnitStationBindingAdapter cBasicUnitStationAdapter { get { return m_BasicUnitStationAdapter; } }

        /// <summary>
        /// スロット表示ルールリスト
        /// </summary>
        public Dictionary<int, string> cSlotDisplayRuleList
        {
            // Returns the stored instance itself, so every caller that receives it, including the
            // adapter constructors below, gets the one dictionary object that the setter later
            // refills.
            get
            {
                return m_cSlotDisplayRuleList;
            }

            // Private, so only this class changes the rules; the setter copies into the existing
            // object instead of replacing the reference, so a reference handed out earlier sees
            // the new rules.
            private set
            {
                // The constructor normally creates the dictionary already, so this branch only
                // acts if the field is still null.
                if (m_cSlotDisplayRuleList == null)
                {
                    m_cSlotDisplayRuleList = new Dictionary<int, string>();
                }

                // Clearing first leaves exactly the entries of value; if value were this same
                // object, Clear would empty it and the loop would copy nothing.
                m_cSlotDisplayRuleList.Clear();

                // A null value throws here; the keys of a source dictionary are unique, so Add
                // cannot hit a duplicate.
                foreach (KeyValuePair<int, string> ent in value)
                {
                    m_cSlotDisplayRuleList.Add(ent.Key, ent.Value);
                }
            }
        }
        #endregion

        /// <summary>
        /// コンストラクタ(モジュール構成設定データ制御機能)
        /// </summary>
        public MILALIAModuleConfigurationSettingDataCtrl()
        {
            // Both start empty so the list properties are never null before SetModuleSetting; the
            // settings object and the basic unit adapter stay null until then, so methods that
            // touch them fail and, where wrapped in try, report SYSTEM_ERROR.
            this.m_ModuleStationBindingAdapterList = new BindingList<IMNCEIPModuleStationBindingAdapter>();
            this.m_cSlotDisplayRuleList = new Dictionary<int, string>();
        }

        /// <summary>
        /// 後処理
        /// </summary>
        protected override void TerminateForProtocol()
        {
            // Drops the adapter list; after this the cBindingAdapterList property returns null.
            this.m_ModuleStationBindingAdapterList = null;
        }

        /// <summary>
        /// モジュール構成設定設定
        /// </summary>
        /// <param name="cModuleSetting">モジュール構成設定</param>
        /// <param name="cLocalStationData">ローカル局情報</param>
        /// <returns>処理結果</returns>
        public uint SetModuleSetting(MILALIAModuleSetting cModuleSetting, MILALIALocalStationData cLocalStationData)
        {
            // Any exception during setup, such as a missing chassis catalog, ends in SYSTEM_ERROR,
            // possibly after the binding list has been partly filled.
            try
            {
                // 引数チェック
                if (null == cModuleSetting)
                {
                    // リターンコード:引数エラー
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                // The settings object gets this controller as its parent before it is stored; a
                // null cModuleSetting has already returned INVALID_ARGS with no state changed.
                cModuleSetting.cParent = this;
                this.m_MILALIAModuleSetting = cModuleSetting;

                // Assigning an empty dictionary through the setter empties the shared rule
                // dictionary, and the loop then fills it from the chassis catalog.
                this.cSlotDisplayRuleList = new Dictionary<int, string>();
                foreach (SlotDisplayRule item in this.cModuleSetting.cChassisCatalogData.DeviceInfo.SlotDisplayRuleList)
                {
                    // The indexer is used rather than Add, so a later rule for the same slot
                    // overwrites an earlier one instead of throwing.
                    this.cSlotDisplayRuleList[item.Slot] = item.Display;
                }

                // モジュール局情報リストから実装モジュールリストの設定を行う
                foreach (MILALIAModuleLocalStationData moduleLocalStationData in cModuleSetting.cModuleLocalStationDataList)
                {
                    // モジュール局アダプター生成
                    MILALIAModuleLocalStationBindingAdapter cModuleStationAdapter = new MILALIAModuleLocalStationBindingAdapter(moduleLocalStationData, this.cSlotDisplayRuleList);

                    // モジュール構成設定のローカル局情報リストに追加
                    cBindingAdapterList.Add(cModuleStationAdapter);
                }

                // 基本ユニット局アダプター生成
                m_BasicUnitStationAdapter = new MILALIAModuleBasicUnitStationBindingAdapter(cLocalStationData, this.cSlotDisplayRuleList);

                // 基本ユニットのスロット番号より大きい場合は
                // 挿入位置を検索
                int insertPos = cBindingAdapterList.ToList().FindIndex(data => cModuleSetting.iConnectSlotNum < data.iSlotNo);

                // The basic unit goes before the first adapter whose slot number is greater than
                // iConnectSlotNum. For example, module adapters at slots 0, 1 and 3 with
                // iConnectSlotNum 2 give index 2, so the order becomes 0, 1, basic unit, 3. With
                // no greater slot, FindIndex returns -1 and the adapter is appended.
                if (0 <= insertPos)
                {
                    // 挿入
                    cBindingAdapterList.Insert(insertPos, m_BasicUnitStationAdapter);
                }
                else
                {
                    // 基本ユニットのスロット番号があるリストは必ずnull以外になるため
                    // 上のifが成立しないのはスロット番号が最大の場合のみとなる。
                    // よって、Addが正解である。
                    cBindingAdapterList.Add(m_BasicUnitStationAdapter);
                }
 
                // スロット番号の採番を行う
                if (SOLNORIAReturnCode.SUCCESS != this.AssignSlotNumber())
                {
                    // リターンコード:システムエラー
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }
            }
            catch (Exception)
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// スロット番号の採番
        /// </summary>
        /// <returns>処理結果</returns>
        private uint AssignSlotNumber()
        {
            // Numbers the adapters in their current list order, starting at 0 and advancing by
            // each adapter's iOccupiedSlot, so list order alone decides the layout. For example,
            // widths 2 (basic unit), 1 and 3 yield slots 0, 2 and 3, and the next free slot would
            // be 6.
            try
            {
                // スロット番号（０スタート）
                int iSlotNumber = 0;

                // モジュール局情報リストから実装モジュールリストの設定を行う
                foreach (IMNCEIPModuleStationBindingAdapter cBindingAdapter in cBindingAdapterList)
                {
                    // The basic unit's new slot is also written back to iConnectSlotNum, which
                    // keeps the settings' connector slot in step after inserts, moves and deletes;
                    // with no basic unit adapter in the list, iConnectSlotNum keeps its old value.
                    if (true == cBindingAdapter.bIsBasicUnit)
                    {
                        // モジュール構成設定情報の接続コントローラ装着スロット番号
                        cModuleSetting.iConnectSlotNum = iSlotNumber;
                        cBindingAdapter.iSlotNo = iSlotNumber;
                    }
                    else
                    {
                        // スロット番号
                        cBindingAdapter.iSlotNo = iSlotNumber;
                    }

                    // 次のスロット番号算出
                    iSlotNumber += cBindingAdapter.iOccupiedSlot;
                }
            }
            catch (Exception)
            {
                // An exception ends the walk with the adapters before it already renumbered.
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// モジュール局の追加
        /// </summary>
        /// <param name="cUnitCatalogData">ユニットカタログ情報</param>
        /// <param name="iInsertSlotNo">挿入スロットNo</param>
        /// <returns>処理結果</returns>
        public uint AddNewModuleLocalStation(MILALIAUnitCatalogData cUnitCatalogData, int iInsertSlotNo)
        {
            // Creates module data at the requested slot from the catalog data and the settings
            // object, wraps it in an adapter that shares the current slot rule dictionary, and
            // lets AddModuleLocalStationBindingAdapter place it.
            try
            {
                // スロットNoに挿入するモジュール局情報生成
                MILALIAModuleLocalStationData cNewModuleStationData = new MILALIAModuleLocalStationData(cUnitCatalogData, iInsertSlotNo, string.Empty, cModuleSetting, true);

                // モジュール局アダプター生成
                MILALIAModuleLocalStationBindingAdapter cNewModuleStationAdapter = new MILALIAModuleLocalStationBindingAdapter(cNewModuleStationData, this.cSlotDisplayRuleList);

                // Any failure of the add step, including INVALID_ARGS, is reported here as
                // SYSTEM_ERROR.
                if (SOLNORIAReturnCode.SUCCESS != AddModuleLocalStationBindingAdapter(cNewModuleStationAdapter, iInsertSlotNo))
                {
                    // リターンコード:システムエラー
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }
            }
            catch (Exception)
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            // リターンコード:OK
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// モジュール局アダプターの追加
        /// </summary>
        /// <param name="cNewModuleStationBindingAdapter">追加するモジュール局バインディングアダプター</param>
        /// <param name="iInsertSlotNo">挿入スロットNo</param>
        /// <returns>処理結果</returns>
        public uint AddModuleLocalStationBindingAdapter(MILALIAModuleLocalStationBindingAdapter cNewModuleStationBindingAdapter, int iInsertSlotNo)
        {
            try
            {
                // 引数チェック
                if (null == cNewModuleStationBindingAdapter)
                {
                    // リターンコード:引数エラー
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                // 挿入位置を検索し、挿入
                int iInsertIndex = cModuleSetting.cModuleLocalStationDataList.FindIndex(data => iInsertSlotNo <= data.iSlotNo);

                // The module data goes before the first entry whose slot number is at least
                // iInsertSlotNo. Inserting at slot 3 into data at slots 1, 3 and 5 lands at index
                // 1, ahead of the module now at slot 3; with no such entry the data is appended.
                if (0 <= iInsertIndex)
                {
                    // 挿入
                    cModuleSetting.cModuleLocalStationDataList.Insert(iInsertIndex, cNewModuleStationBindingAdapter.cModuleLocalStationData);
                }
                else
                {
                    // モジュール構成設定のモジュール局情報リストに追加
                    cModuleSetting.cModuleLocalStationDataList.Add(cNewModuleStationBindingAdapter.cModuleLocalStationData);
                }

                // 挿入スロット番号と同じスロット番号のモジュール局を検索
                int insertPos = this.cBindingAdapterList.IndexOf(cBindingAdapterList.FirstOrDefault(data => iInsertSlotNo == data.iSlotNo));

                // The adapter list uses an exact match instead: FirstOrDefault returns null when
                // no adapter has slot iInsertSlotNo, IndexOf then finds nothing, and the adapter
                // is appended. A target slot that falls inside a wide module, such as slot 3 of a
                // 2-wide module at slot 2, therefore goes to the end of the adapter list, while
                // the data list still inserts by the at-least rule.
                if (0 <= insertPos)
                {
                    // 挿入を行う
                    cBindingAdapterList.Insert(insertPos, cNewModuleStationBindingAdapter);
                }
                else
                {
                    // 設定するアダプターがない場合末尾に追加する
                    cBindingAdapterList.Add(cNewModuleStationBindingAdapter);
                }

                // The flag is set before renumbering, so it stays set even when AssignSlotNumber
                // fails.
                base.bIsDirty = true;

                // スロット番号の採番を行う
                if (SOLNORIAReturnCode.SUCCESS != AssignSlotNumber())
                {
                    // リターンコード:システムエラー
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }
            }
            catch (Exception)
            {
                // An exception after the inserts leaves the new entry in whichever lists it
                // already reached.
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            // リターンコード:OK
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// 移動処理
        /// </summary>
        /// <param name="cStationList">移動対象のモジュール局のアダプターリスト</param>
        /// <param name="iInsertSlotNo">挿入スロットNo</param>
        /// <returns>処理結果</returns>
        public uint MoveStation(List<IMNCEIPModuleStationBindingAdapter> cStationList, int iInsertSlotNo)
        {
            try
            {
                // Moves a group by taking it out and re-inserting it before the adapter now at
                // iInsertSlotNo. Each pass looks up the first adapter with that slot and inserts
                // before it, so with A at 0 and T at 2, moving X then Y gives A, X, T and then A,
                // X, Y, T. The group keeps its order as long as no moved adapter still carries the
                // number iInsertSlotNo.
                if (null == cStationList)
                {
                    // リターンコード:引数エラー
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                // アダプターリストから移動する対象のデータの削除
                foreach (IMNCEIPModuleStationBindingAdapter cStation in cStationList)
                {
                    // Removing first means the moved adapters do not count in the target check
                    // below; their iSlotNo values stay stale until AssignSlotNumber runs, and
                    // Remove ignores an adapter that is not in the list.
                    cBindingAdapterList.Remove(cStation);
                }

                // 挿入スロット番号と同じスロット番号が一つでも存在する場合
                if (1 <= cBindingAdapterList.Count(data => data.iSlotNo == iInsertSlotNo))
                {
                    // スロットが同じ場合でも、SOLNORIARelayBindingListに挿入するため
                    // リスト全体がクリアされたと判断されてしまう。
                    // よって、先にMNCRelayBindingListにデータを挿入してから
                    // 挿入したデータの末尾に、本当に挿入したいデータを追加する
                    foreach (IMNCEIPModuleStationBindingAdapter cStation in cStationList)
                    {
                        // 移動先のスロットと同じスロット番号を持つモジュールの位置を検索
                        int insertPos = cBindingAdapterList.IndexOf(cBindingAdapterList.First(data => data.iSlotNo == iInsertSlotNo));

                        // 挿入
                        cBindingAdapterList.Insert(insertPos, cStation);
                    }
                }
                else
                {
                    // 存在しない場合は、末尾に追加する
                    foreach (IMNCEIPModuleStationBindingAdapter cStation in cStationList)
                    {
                        // With no adapter at the target slot, the moved group goes to the end in
                        // its given order.
                        cBindingAdapterList.Add(cStation);
                    }
                }

                // The list is typed by the shared interface, so it may carry the basic unit
                // adapter, whose new position then reaches iConnectSlotNum through renumbering.
                // AssignSlotNumber returns only SUCCESS or SYSTEM_ERROR, so this test acts like a
                // SUCCESS check.
                if (SOLNORIAReturnCode.SYSTEM_ERROR != AssignSlotNumber())
                {
                    // 移動後に、スロット番号でモジュールリストをソートし
                    // 直して、そのリストを実際に保存する。
                    cModuleSetting.cModuleLocalStationDataList.Sort((a, b) => a.iSlotNo - b.iSlotNo);

                    // The data list has just been sorted by ascending iSlotNo, and the flag is set
                    // only when renumbering succeeded.
                    base.bIsDirty = true;
                }
                else
                {
                    // リターンコード:システムエラー
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }
            }
            catch (Exception)
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            // リターンコード:OK
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// モジュールの削除
        /// </summary>
        /// <param name="cModuleStationList">削除対象のモジュールのリスト</param>
        /// <param name="cConnectionListCtrl">接続設定 データリストクラス</param>
        /// <returns>処理結果</returns>
        internal uint DeleteStation(List<MILALIAModuleLocalStationBindingAdapter> cModuleStationList, MILALIAConnectionListDataCtrl cConnectionListCtrl)
        {
            try
            {
                // Both arguments are required; a null one returns INVALID_ARGS before any
                // connection is touched.
                if (null == cModuleStationList || null == cConnectionListCtrl)
                {
                    // リターンコード:引数エラー
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                // Connections that refer to the modules go first, and if that fails nothing is
                // taken out of the lists; an element lacking the connection interface makes Cast
                // throw, which ends in SYSTEM_ERROR.
                if (SOLNORIAReturnCode.SUCCESS != cConnectionListCtrl.DeleteConnections(cModuleStationList.Cast<IMNCEIPStationAdapterForConnectionSetting>().ToList()))
                {
                    // リターンコード:システムエラー
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // 削除処理
                foreach (MILALIAModuleLocalStationBindingAdapter item in cModuleStationList)
                {
                    // Each module leaves both the settings' data list and the binding list;
                    // removing an entry that is not present does nothing.
                    cModuleSetting.cModuleLocalStationDataList.Remove(item.cModuleLocalStationData);
                    cBindingAdapterList.Remove(item);
                }

                // スロット番号の採番を行う
                if (SOLNORIAReturnCode.SUCCESS != this.AssignSlotNumber())
                {
                    // リターンコード:システムエラー
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // Unlike the add path, the flag is set only after renumbering succeeds.
                base.bIsDirty = true;
            }
            catch (Exception)
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            // リターンコード:OK
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// モジュール局追加設定時のシャーシ容量オーバーフローチェック処理
        /// </summary>
        /// <param name="iAddSlotLength">モジュール局追加設定するユニットのスロット数</param>
        /// <param name="bIsOverflow">
        /// TRUE ：マウントに失敗
        /// FALSE：マウントに成功
        /// </param>
        /// <returns>処理結果</returns>
        public uint CheckAddStationChassisOverflow(int iAddSlotLength, out bool bIsOverflow)
        {
            // Starts as true, so every early return, including errors, reports an overflow.
            bIsOverflow = true;

            // The configured slot count comes from the settings object, given the basic unit's
            // width; a failed call or a negative count returns SYSTEM_ERROR, as does a missing
            // basic unit adapter through the catch.
            try
            {
                // 構成済みスロット数
                int iConfiguredSlotLength = 0;

                // 構成済みスロット数取得
                if (SOLNORIAReturnCode.SUCCESS != this.cModuleSetting.GetCountConfiguredSlot(this.cBasicUnitStationAdapter.cUnitCatalogData.iOccupiedSlot, out iConfiguredSlotLength) || 0 > iConfiguredSlotLength)
                {
                    // システムエラー
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // ＣＣフレームはシャーシ情報が必ず取得されているのでnot null.
                int iDefineSlotsInRack = this.cModuleSetting.cChassisCatalogData.DeviceInfo.DefineSlotsInRack;

                // The new unit fits while the sum stays within the rack size: 10 configured plus 2
                // in a 12-slot rack gives 12, which is not over, while adding 3 gives 15, an
                // overflow.
                bIsOverflow = (iConfiguredSlotLength + iAddSlotLength) > iDefineSlotsInRack;
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// シャーシのスロット数チェック
        /// </summary>
        /// <param name="iMaxSlotLength">シャーシのスロット数</param>
        /// <param name="bIsOverflow">オーバーフラグ</param>
        /// <param name="iDelSlotList">削除するモジュールのスロット位置リスト</param>
        /// <returns>処理結果</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public uint CheckChangeChassisOverflow(int iMaxSlotLength, out bool bIsOverflow, ref List<int> iDelSlotList)
        {
            // As with the add check, starting at true makes every early return report an overflow.
            bIsOverflow = true;

            try
            {
                // The list is passed by ref but only cleared and filled; null is refused with
                // INVALID_ARGS.
                if (null == iDelSlotList)
                {
                    // リターンコード:引数エラー
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                // Old contents are dropped so that the list reports only this check.
                iDelSlotList.Clear();

                // 基本ユニットのスロット数のセット
                int iUseableSlotLength = this.m_BasicUnitStationAdapter.cUnitCatalogData.iOccupiedSlot;

                // モジュール数分ループ
                foreach (MILALIAModuleLocalStationData module in this.m_MILALIAModuleSetting.cModuleLocalStationDataList)
                {
                    // A module without catalog data stops the check with SYSTEM_ERROR, and any
                    // slots already added stay in the list.
                    if (null == module.cUnitCatalogData)
                    {
                        // リターンコード:システムエラー
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    // The running total starts at the basic unit width wherever the basic unit
                    // sits, then follows the data list order, so every module from the point where
                    // the total passes iMaxSlotLength is listed. For example, a basic unit of 2
                    // and modules of widths 1, 1 and 2 at slots 2, 3 and 4, with a maximum of 4,
                    // give totals 3, 4 and 6, so slot 4 is listed.
                    iUseableSlotLength += module.cUnitCatalogData.iOccupiedSlot;

                    if (iUseableSlotLength > iMaxSlotLength)
                    {
                        iDelSlotList.Add(module.iSlotNo);
                    }
                }

                // The flag is true whenever a slot was listed, and also when the basic unit alone
                // is wider than the maximum and no module follows.
                bIsOverflow = iUseableSlotLength > iMaxSlotLength;
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// シャーシ変更時の未対応モジュールのチェック
        /// </summary>
        /// <param name="cChassisDeviceInfo">シャーシのデバイス情報</param>
        /// <param name="iDelSlotList">削除するモジュールのスロット位置リスト</param>
        /// <returns>処理結果</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public uint CheckUnsupportedModuleForChassis(DeviceInfo cChassisDeviceInfo, ref System.Collections.Generic.List<int> iDelSlotList)
        {
            try
            {
                // A null list is refused with INVALID_ARGS.
                if (null == iDelSlotList)
                {
                    // リターンコード:引数エラー
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                // Cleared first so the list holds only the slots found by this call.
                iDelSlotList.Clear();

                // モジュール数分ループ
                foreach (MILALIAModuleLocalStationData module in this.m_MILALIAModuleSetting.cModuleLocalStationDataList)
                {
                    // A module without catalog data returns SYSTEM_ERROR, keeping the entries
                    // found so far.
                    if (null == module.cUnitCatalogData)
                    {
                        // リターンコード:システムエラー
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    // Entries without DeviceInfo, which the chassis refresh treats as empty slots,
                    // are skipped and never listed.
                    if (null != module.cUnitCatalogData.DeviceInfo)
                    {
                        // 指定されたシャーシに対してモジュールが対応しているかどうか調べる。
                        bool isSupported;
                        // The catalog controller decides support for the given chassis device
                        // info; if that call fails, the check stops with SYSTEM_ERROR.
                        if (SOLNORIAReturnCode.SUCCESS != MILALIAUnitCatalogDataCtrl.IsSupportedModuleWithChassis(cChassisDeviceInfo, module.cUnitCatalogData.DeviceInfo, out isSupported))
                        {
                            // リターンコード:システムエラー
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }

                        if (!isSupported)
                        {
                            // Only modules reported as unsupported are listed, by their current
                            // slot number.
                            iDelSlotList.Add(module.iSlotNo);
                        }
                    }
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// シャーシ変更時のモジュールアダプターリストの更新
        /// </summary>
        /// <param name="catalogData">カタログデータ</param>
        /// <param name="iDelSlotList">削除するモジュールのスロット位置リスト</param>
        /// <param name="cDelDataList">削除するモジュールアダプターのリスト</param>
        /// <param name="cConnectionListCtrl">接続設定コントローラ</param>
        /// <param name="cOutWndResultList">アウトプットウィンドウ出力情報</param>
        /// <returns>処理結果</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
        internal uint RefreshModuleListForChassis(MILALIAUnitCatalogData catalogData, List<int> iDelSlotList, List<MILALIAModuleLocalStationBindingAdapter> cDelDataList, MILALIAConnectionListDataCtrl cConnectionListCtrl, out List<SOLNORIAOutputWindowData> cOutWndResultList)
        {
            // Stays null until the arguments pass, so a caller that gets INVALID_ARGS receives no
            // list.
            cOutWndResultList = null;

            try
            {
                // All four arguments are required.
                if (null == catalogData || null == iDelSlotList || null == cDelDataList || null == cConnectionListCtrl)
                {
                    // リターンコード:引数エラー
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                // delMsg collects the arguments of one output window message; dispMsg collects one
                // line for each removed module that had device info.
                cOutWndResultList = new List<SOLNORIAOutputWindowData>();
                List<string> delMsg = new List<string>();
                StringBuilder dispMsg = new StringBuilder();

                // Removal work runs only when the slot list is non-empty, but the adapters
                // actually processed come from cDelDataList.
                if (0 < iDelSlotList.Count)
                {
                    iDelSlotList.Sort();
                    iDelSlotList.Reverse();

                    foreach (MILALIAModuleLocalStationBindingAdapter cDeleteData in cDelDataList)
                    {
                        // Only modules with DeviceInfo get a line, and each line is prepended, so
                        // the text lists cDelDataList in reverse order.
                        if (null != cDeleteData.cModuleLocalStationData.cUnitCatalogData.DeviceInfo)
                        {
                            dispMsg.Insert(0, string.Format(SOLNORIACultureInfo.CurrentCulture, Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.OUTWNDSTRING_00040001_SUB1, cDeleteData.strSlot, cDeleteData.strUnitName, cDeleteData.strCustomDeviceName) + Environment.NewLine);
                        }

                        // 削除するデータに対してコネクションが設定されていたら削除する
                        if (SOLNORIAReturnCode.SUCCESS != cConnectionListCtrl.DeleteConnections(new List<IMNCEIPStationAdapterForConnectionSetting> { cDeleteData }))
                        {
                            // リターンコード:システムエラー
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }

                        // A module whose current slot number is at or past the new chassis slot
                        // count cannot stay, so it is removed outright; with 8 slots, a module at
                        // slot 8 goes.
                        if (catalogData.DeviceInfo.DefineSlotsInRack <= cDeleteData.iSlotNo)
                        {
                            // 移動先スロットがシャーシに実装可能な数以上の場合は
                            // 対象モジュールを削除
                            cModuleSetting.cModuleLocalStationDataList.Remove(cDeleteData.cModuleLocalStationData);
                            cBindingAdapterList.Remove(cDeleteData);
                        }
                        else
                        {
                            // カタログへのないモジュールの占有幅数を取得
                            int iCatalogNoneModuleWidth = cDeleteData.cModuleLocalStationData.cUnitCatalogData.iOccupiedSlot;

                            // モジュールが占有していたスロット数分の仮データを作り変える
                            int iCatalogNoneModuleInsertPos = this.cBindingAdapterList.IndexOf(cBindingAdapterList.First(data => cDeleteData.iSlotNo == data.iSlotNo));
                            // The placeholder run starts at the first adapter carrying the removed
                            // module's slot number.
                            int iCatalogNoneModuleSlotNo = cDeleteData.iSlotNo;

                            // Counting down and inserting each placeholder at the same index
                            // yields ascending slots. A 3-wide module at slot 5 first inserts slot
                            // 7, then slot 6 ahead of it, then slot 5, leaving 5, 6, 7 in front of
                            // the module. Placeholders use the empty catalog data and get no slot
                            // rules until the refresh below.
                            for (int cnt = iCatalogNoneModuleWidth; 0 < cnt; cnt--)
                            {
                                MILALIAModuleLocalStationBindingAdapter cEmptyModuleLocalStationBindingAdapter = new MILALIAModuleLocalStationBindingAdapter(new MILALIAModuleLocalStationData(MILALIAUnitCatalogDataCtrl.cEmptyUnitCatalogData, iCatalogNoneModuleSlotNo + cnt - 1, string.Empty, cModuleSetting, true), null);

                                //  モジュール局情報リストの指定位置にモジュール局情報を挿入
                                cModuleSetting.cModuleLocalStationDataList.Insert(iCatalogNoneModuleInsertPos, cEmptyModuleLocalStationBindingAdapter.cModuleLocalStationData);

                                // モジュール局アダプターリストの指定位置にモジュール局アダプターを挿入
                                cBindingAdapterList.Insert(iCatalogNoneModuleInsertPos, cEmptyModuleLocalStationBindingAdapter);
                            }

                            // モジュール情報の削除（仮モジュール登録後に削除しないと他の削除対象に影響を与えるため、仮情報の登録後に削除する）
                            cModuleSetting.cModuleLocalStationDataList.Remove(cDeleteData.cModuleLocalStationData);
                            // Slot numbers are not reassigned inside this loop, so later lookups
                            // still match by the old numbers.
                            cBindingAdapterList.Remove(cDeleteData);
                        }
                    }

                    // After replacement the layout may still be wider than the new rack, so
                    // trailing placeholders are dropped one by one until the total fits. The loop
                    // stops at the first real module, which can leave the total above the rack
                    // size. For example, a rack of 8 with a total of 10 and two 1-wide
                    // placeholders at the end loses both.
                    while (catalogData.DeviceInfo.DefineSlotsInRack < cBindingAdapterList.Sum(data => data.iOccupiedSlot))
                    {
                        // 現在登録されているモジュールアダプターリストの末尾を取得
                        MILALIAModuleLocalStationBindingAdapter cLastDataAdapter = (MILALIAModuleLocalStationBindingAdapter)cBindingAdapterList.Last();

                        // 取得したモジュールアダプターが空きモジュールの場合は
                        if (null == cLastDataAdapter.cModuleLocalStationData.cUnitCatalogData.DeviceInfo)
                        {
                            // モジュールアダプターリストのから取得したモジュールアダプターを削除
                            cBindingAdapterList.Remove(cLastDataAdapter);

                            // モジュールリストから削除を行う。
                            cModuleSetting.cModuleLocalStationDataList.Remove(cLastDataAdapter.cModuleLocalStationData);
                        }
                        else
                        {
                            // モジュールが実装されている場合は
                            // ループを抜ける。
                            break;
                        }
                    }

                    // 削除されたモジュールがあった場合
                    if (0 < dispMsg.Length)
                    {
                        // The first argument describes the current chassis, so this must run
                        // before cChassisCatalogData is replaced below; the second describes the
                        // new chassis, and the third holds the removed-module lines.
                        delMsg.Add(string.Format(SOLNORIACultureInfo.CurrentCulture, Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.MODULE_DROPDOWNLIST_DISP, cModuleSetting.cChassisCatalogData.DeviceInfo.DefineSlotsInRack, cModuleSetting.cChassisCatalogData.strUnitName));
                        delMsg.Add(string.Format(SOLNORIACultureInfo.CurrentCulture, Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.MODULE_DROPDOWNLIST_DISP, catalogData.DeviceInfo.DefineSlotsInRack, catalogData.strUnitName));
                        delMsg.Add(dispMsg.ToString());
                    }
                }

                // The chassis is swapped even when no modules were removed.
                cModuleSetting.cChassisCatalogData = catalogData;

                Dictionary<int, string> newDictionary = new Dictionary<int, string>();

                foreach (SlotDisplayRule item in catalogData.DeviceInfo.SlotDisplayRuleList)
                {
                    // As in SetModuleSetting, a later rule for the same slot overwrites an earlier
                    // one.
                    newDictionary[item.Slot] = item.Display;
                }

                // The setter refills the shared dictionary in place, and the adapters are then
                // given it explicitly, which also covers the placeholders created with a null rule
                // list.
                this.cSlotDisplayRuleList = newDictionary;
                cBasicUnitStationAdapter.SetSlotDisplayRuleList(cSlotDisplayRuleList);

                foreach (var item in cBindingAdapterList)
                {
                    // Only module adapters take rules in this loop, since the basic unit adapter
                    // was updated just above.
                    if (item is MILALIAModuleLocalStationBindingAdapter)
                    {
                        ((MILALIAModuleLocalStationBindingAdapter)item).SetSlotDisplayRuleList(cSlotDisplayRuleList);
                    }
                }

                // The message is emitted only when a removed module had device info; dropping only
                // placeholders produces none.
                if (0 < dispMsg.Length)
                {
                    string strOutWndMessage;
                    SOLNORIAOutWndMessageViewer.SOLNORIAOutputWindowMessageType eOutputWindowMessageType;

                    // A failure to fetch the message text returns SYSTEM_ERROR after the chassis
                    // and the lists have already changed.
                    uint uRet = MILALIAOutWndMessageViewer.GetOutputWindowMessage(MILALIAOutWndMessageID.OUTWNDMSGID_00040001, out strOutWndMessage, out eOutputWindowMessageType);
                    if (SOLNORIAReturnCode.SUCCESS != uRet)
                    {
                        // リターンコード:システムエラー
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    cOutWndResultList.Add(new SOLNORIAOutputWindowData(strOutWndMessage, eOutputWindowMessageType, null, delMsg.ToArray()));
                }

                // スロット番号の採番を行う
                if (SOLNORIAReturnCode.SUCCESS != AssignSlotNumber())
                {
                    // リターンコード:システムエラー
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // Set last, after renumbering has succeeded.
                base.bIsDirty = true;
            }
            catch
            {
                // An exception part-way leaves the changes made up to that point in place.
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// システム構成チェック
        /// </summary>
        /// <param name="outputWindowDataList">メッセージリスト</param>
        /// <param name="iErrorCount">エラー数</param>
        /// <param name="iWarningCount">警告数</param>
        /// <param name="iInformationCount">情報数</param>
        /// <returns>処理結果</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:パブリック メソッドの引数の検証", MessageId = "0")]
        public uint CheckSystemConfig(ref List<SOLNORIAOutputWindowData> outputWindowDataList, out int iErrorCount, out int iWarningCount, out int iInformationCount)
        {
            // The wait cursor is shown for the whole check and restored when the using block ends,
            // including on the early return.
            using (new SOLNORIACurrentCursor(Cursors.WaitCursor))
            {
                // The counters are zeroed before the argument check, so an INVALID_ARGS result
                // still reports zero counts.
                iErrorCount = 0;
                iWarningCount = 0;
                iInformationCount = 0;

                if (null == outputWindowDataList)
                {
                    // リターンコード:引数エラー
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                // The caller's list is cleared, so it holds only this run's messages.
                outputWindowDataList.Clear();

                // 処理可能登録数
                int iRegistCnt = MILALIACoreCtrl.MAX_OUTPUT_COUNT + 1;

                // 実装モジュールリストのチェック
                List<SOLNORIAOutputWindowData> tmpOutWndResultList;
                // The counter starts one above MAX_OUTPUT_COUNT so that one surplus error can be
                // stored as the sign of overflow; the helper returns true only when it found an
                // error, so an empty list is never added.
                if (CheckNotFitableModuleData(ref iRegistCnt, out tmpOutWndResultList))
                {
                    outputWindowDataList.AddRange(tmpOutWndResultList);
                }

                // 出力結果が画面に表示できる件数を超えた場合
                if (0 >= iRegistCnt)
                {
                    // 画面に表示できる件数分を記録したため
                    // 超過分のメッセージをListから削除
                    outputWindowDataList.RemoveAt(outputWindowDataList.Count - 1);

                    // 画面に表示できる件数を超えたメッセージを出力
                    string strOutWndMessage;
                    // Reaching 0 means the surplus entry was just stored and removed above. With a
                    // maximum of 3, the counter starts at 4, a fourth error drives it to 0, and
                    // that fourth entry is replaced by this notice; with exactly 3 errors the
                    // counter ends at 1 and no notice appears.
                    SOLNORIAOutWndMessageViewer.SOLNORIAOutputWindowMessageType eOutputWindowMessageType;

                    MILALIAOutWndMessageViewer.GetOutputWindowMessage(SOLNORIAOutWndMessageID.OUTWNDMSGID_00010006, out strOutWndMessage, out eOutputWindowMessageType);

                    // The notice carries the maximum count and the progress title as message
                    // arguments.
                    outputWindowDataList.Add(new SOLNORIAOutputWindowData(strOutWndMessage, eOutputWindowMessageType, null, MILALIACoreCtrl.MAX_OUTPUT_COUNT, Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.SYSTEM_CONFIG_CHECK_PROGRESS_TITLE));
                }

                // The counts include the notice itself, under whatever type the message lookup
                // returned for it.
                foreach (SOLNORIAOutputWindowData solnoriaOutputWindowData in outputWindowDataList)
                {
                    // エラー数、警告数、情報数を取得
                    if (SOLNORIAOutWndMessageViewer.SOLNORIAOutputWindowMessageType.MESSAGE_TYPE_ERROR == solnoriaOutputWindowData.eErrorType)
                    {
                       iErrorCount++;
                    }
                    else if (SOLNORIAOutWndMessageViewer.SOLNORIAOutputWindowMessageType.MESSAGE_TYPE_WARNING == solnoriaOutputWindowData.eErrorType)
                    {
                        iWarningCount++;
                    }
                    else if (SOLNORIAOutWndMessageViewer.SOLNORIAOutputWindowMessageType.MESSAGE_TYPE_INFORMATION == solnoriaOutputWindowData.eErrorType)
                    {
                        iInformationCount++;
                    }
                }
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// 実装モジュールリストのチェック
        /// </summary>
        /// <param name="iRegistCnt">処理可能登録数</param>
        /// <param name="outWndResultList">アウトプットウィンドウ出力情報</param>
        private bool CheckNotFitableModuleData(ref int iRegistCnt, out List<SOLNORIAOutputWindowData> outWndResultList)
        {
            // The chassis identity is read once; a module matches the chassis only through a rack
            // entry equal in vendor, product code, product type and major revision.
            outWndResultList = new List<SOLNORIAOutputWindowData>();

            // シャーシ情報から「ベンダーID、製品コード、製品種別、メジャーリビジョン」を取得
            ushort usVendorId = cModuleSetting.cChassisCatalogData.DeviceInfo.VendCode;
            ushort usProdCode = cModuleSetting.cChassisCatalogData.DeviceInfo.ProdCode;
            ushort usProdType = cModuleSetting.cChassisCatalogData.DeviceInfo.ProdType;
            byte ucMajRev = cModuleSetting.cChassisCatalogData.DeviceInfo.MajRev;

            // Every adapter, including the basic unit, is checked in list order.
            foreach (IMNCEIPModuleStationBindingAdapter module in cBindingAdapterList)
            {
                // モジュールがある場合だけチェック
                if (null != module.cUnitCatalogData.DeviceInfo)
                {
                    // モジュールに対応するシャーシをRackエントリから取得できるか調べる(シャーシとモジュールのラックエントリが一致しているか調べる)
                    RackEntryElem foundEntry = module.cUnitCatalogData.DeviceInfo.RackEntryList.Find(x => ((usVendorId == x.VendorID) && (usProdCode == x.ProductCode) && (usProdType == x.ProductType) && (ucMajRev == x.MajorRevision)));
                    // A module with no matching rack entry is not reported at all; only a matching
                    // entry whose legal slot list lacks the module's slot, compared as UInt16,
                    // yields an error.
                    if (null != foundEntry)
                    {
                        // ラックエントリからモジュールがシャーシの合法スロットに搭載できるかどうか調べる
                        if (-1 == foundEntry.LegalSlot.FindIndex(x => (x == (UInt16)module.iSlotNo)))
                        {
                            // The counter is checked before each add, so at most its starting
                            // value of errors is stored, and the caller sees 0 once that many have
                            // been stored.
                            if (0 >= iRegistCnt)
                            {
                                // 指定できる最大件数まで格納した場合は
                                // ループを抜ける
                                break;
                            }

                            //  合法スロットにモジュールがない場合は画面に表示する。
                            //  画面に表示するメッセージ情報を作成する。
                            // 搭載エラーのエラーコードを追加
                            outWndResultList.Add(ErrMsgNotFitableModule(module));
                            iRegistCnt--;
                        }
                    }
                }
            }

            // エラーが１つも検出されなかった場合
            if (0 >= outWndResultList.Count)
            {
                // エラー無し
                return false;
            }

            // True when at least one error was stored.
            return true;
        }

        /// <summary>
        /// 搭載エラーのエラーコードを追加
        /// </summary>
        /// <param name="moduleSta">対象モジュール</param>
        private SOLNORIAOutputWindowData ErrMsgNotFitableModule(IMNCEIPModuleStationBindingAdapter moduleSta)
        {
            // Looks up the text and type by message ID; the error names the module as its source
            // and passes its unit name and slot text as arguments.
            string strOutWndMessage;
            SOLNORIAOutWndMessageViewer.SOLNORIAOutputWindowMessageType eOutputWindowMessageType;
            MILALIAOutWndMessageViewer.GetOutputWindowMessage(MILALIAOutWndMessageID.OUTWNDMSGID_00060003, out strOutWndMessage, out eOutputWindowMessageType);

            SOLNORIAOutputWindowData outData = new SOLNORIAOutputWindowData(strOutWndMessage, eOutputWindowMessageType, moduleSta,
                                                                        moduleSta.strUnitName, moduleSta.strSlot);
            return outData;
        }
    }
}
