/*
 * HWInfoAccessor obtains a hardware-info provider from a ServiceProvider and forwards unit
 * capability queries to it, returning the provider's answers unchanged. ConnectHWInfo must succeed
 * before any query, because every query method reads m_IHWInfo. CanSetMultiCpuSettings is the only
 * query that gathers extra input: it looks up the project entity to supply its PC type. All other
 * methods pass the given unit name or unit code straight through.
 */
using Mileria.GXW3.HardwareInfo.Managed;  // IHWInfoProvider
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;  // IRoot
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;  // IProject
using Mileria.GXW3.ServiceBus.Managed;  // ServiceProvider

namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
    /// <summary>
    /// HWInfo アクセッサ
    /// </summary>
    public class HWInfoAccessor
    {
        /// <summary>
        /// HWInfo アクセス オブジェクト
        /// </summary>
        private IHWInfoProvider m_IHWInfo;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public HWInfoAccessor()
        {
        }

        #region メソッド
        /// <summary>
        /// HWInfo 通信確立
        /// </summary>
        /// <returns>確立可否</returns>
        public bool ConnectHWInfo()
        {
            // A new ServiceProvider is created on each call, so calling ConnectHWInfo again
            // replaces whatever provider m_IHWInfo held before.
            ServiceProvider oProvider = new ServiceProvider();
            // The provider comes back through the out parameter and is stored directly in the
            // field used by every query below.
            oProvider.ProvideService(out m_IHWInfo);
            // A null result means no provider was supplied; the caller should not use the query
            // methods after a false return.
            if (m_IHWInfo == null)
            {
                return false;
            }
            return true;
        }

        #region ユニットバリエーションコードリスト取得
        /// <summary>
        /// 複数 CPU 間同期設定をサポートする判定処理
        /// </summary>
        /// <returns>サポートすることの判定結果（サポートあり／なし）</returns>
        public bool CanSetMultiCpuSettings()
        {
            // The using block disposes the entity provider on every path, including both early
            // false returns.
            using (EntityProvider provider = new EntityProvider())
            {
                // Without a root named "Project" there is no project to read a PC type from, so
                // support is reported as false without asking HWInfo.
                IRoot iRoot = provider.FindRoot("Project");
                if (iRoot == null)
                {
                    return false;
                }
                // Only the first Project descendant is used; the as cast gives null if that node
                // is not an IProject, which is also treated as unsupported.
                IProject iProject = iRoot.FindFirstDescendant(Types.Project) as IProject;
                if (iProject == null)
                {
                    return false;
                }
                // Multi-CPU support is decided by the project's PC type, not by any unit name.
                return m_IHWInfo.CanSetParamMultiCpuSettings(iProject.PCType);
            }
        }

        /// <summary>
        /// I/O 二重化設定をサポートする判定処理
        /// </summary>
        /// <returns>サポートすることの判定結果（サポートあり／なし）</returns>
        public bool CanSetIORedundantGroupSetting(string szUnitName)
        {
            // The unit name is passed unchanged; support is judged per unit.
            return m_IHWInfo.CanSetParamIORedundantGroupSetting(szUnitName);
        }

        /// <summary>
        /// マルチスロット CPU の拡張ユニット判定処理
        /// </summary>
        /// <returns>拡張ユニットなら True</returns>
        public bool IsExtUnitOfMultiSlotCpu(string szUnitName)
        {
            // The unit name is passed unchanged; HWInfo decides whether it is an extension unit of
            // a multi-slot CPU.
            return m_IHWInfo.IsExtUnitOfMultiSlotCpu(szUnitName);
        }

        /// <summary>
        /// 親ユニットに配置されていない場合エラーに設定されるか判定処理(親ユニット)
        /// </summary>
        public bool IsChildMustMountNextToParentUnit_Parent(string szUnitName)
        {
            // This checks the parent side of the placement rule; the next method checks the child
            // side for the same rule.
            return m_IHWInfo.IsChildMustMountNextToParentUnit_Parent(szUnitName);
        }

        /// <summary>
        /// 親ユニットに配置されていない場合エラーに設定されるか判定処理(子ユニット)
        /// </summary>
        public bool IsChildMustMountNextToParentUnit_Child(string szUnitName)
        {
            return m_IHWInfo.IsChildMustMountNextToParentUnit_Child(szUnitName);
        }

        /// <summary>
        /// シンプルプロセッサシステム用単一CPU判定処理
        /// </summary>
        /// <returns>対応するなら True</returns>
        public bool IsOnlySingleCpuSystem(string szUnitName)
        {
            // The unit name is passed unchanged and HWInfo's verdict is returned as is.
            return m_IHWInfo.IsOnlySingleCpuSystem(szUnitName);
        }

        /// <summary>
        /// シンプルプロセッサシステムかつ単一CPU判定処理
        /// </summary>
        /// <returns>単一CPUなら True</returns>
        public bool IsOnlySingleCpuSystemCPU(string szUnitName)
        {
            return m_IHWInfo.IsOnlySingleCpuSystemCPU(szUnitName);
        }

        /// <summary>
        /// 指定した SIL2CPU への SIL2 ユニットインポート先かどうかを調べます。
        /// </summary>
        /// <returns>インポート先なら True</returns>
        public bool IsSIL2UnitImportTargetCPU(string szCPUUnitName, string szUnitName)
        {
            // Argument order matters: the SIL2 CPU's unit name comes first, then the unit being
            // imported.
            return m_IHWInfo.IsSIL2UnitImportTargetCPU(szCPUUnitName, szUnitName);
        }

        /// <summary>
        /// ベンダコード取得
        /// </summary>
        /// <param name="wUnitCode">ユニットコード</param>
        /// <returns>ベンダコード</returns>
        public ushort GetVendorCode(ushort wUnitCode)
        {
            // The unit code is passed unchanged and the vendor code is returned as HWInfo reports
            // it.
            return m_IHWInfo.GetVendorCode(wUnitCode);
        }

        /// <summary>
        /// HWInfo からベンダ識別型ユニット名コード取得
        /// </summary>
        public uint GetVendorUnitNameCode(ushort wUnitCode)
        {
            // The unit code is passed unchanged; the result is a uint, unlike the ushort vendor
            // code above.
            return m_IHWInfo.GetVendorUnitNameCode(wUnitCode);
        }

        /// <summary>
        /// ユニット技術バージョン
        /// </summary>
        public ushort GetUnitTechnicalVersion(ushort wUnitCode)
        {
            // The unit code is passed unchanged and the technical version is returned as a ushort.
            return m_IHWInfo.GetUnitTechnicalVersion(wUnitCode);
        }

        /// <summary>
        /// 故障診断機能入力ユニット判定
        /// </summary>
        public bool IsDiagnosticFunctionsInputUnit(ushort wUnitCode)
        {
            // Input and output diagnostic checks are separate calls, so a unit code can be tested
            // for each role on its own.
            return m_IHWInfo.IsDiagnosticFunctionsInputUnit(wUnitCode);
        }

        /// <summary>
        /// 故障診断機能出力ユニット判定
        /// </summary>
        public bool IsDiagnosticFunctionsOutputUnit(ushort wUnitCode)
        {
            return m_IHWInfo.IsDiagnosticFunctionsOutputUnit(wUnitCode);
        }

        /// <summary>
        /// 他タイプ行の非表示情報取得
        /// </summary>
        /// <param name="szUnitName">親ユニット名</param>
        /// <returns>非表示：TRUE, 表示：FALSE</returns>
        public bool IsHideOtherTypeRow(string szUnitName)
        {
            // A true result means rows of other types under this parent unit are hidden.
            return m_IHWInfo.IsHideOtherTypeRow(szUnitName);
        }
        #endregion

        #endregion
    }
}
