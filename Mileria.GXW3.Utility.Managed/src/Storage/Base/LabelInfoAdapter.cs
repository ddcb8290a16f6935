/*
 * Wraps a label reference-data controller that it gets from a service provider. Each lookup is
 * forwarded to that controller, and the name and alias lookups add the root name fixed at
 * construction.
 */
using System.Collections.Generic;

using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Controller.ReferenceData.Managed.Label;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.Utility.Managed.Storage.Base
{
    /// <summary>
    /// ラベルクロス参照情報アダプター
    /// </summary>
    public class LabelInfoAdapter : LabelCrossInfo
    {
        /// <summary>
        /// Set once by the constructor through ProvideService, and every method uses it, so each
        /// call depends on the provider having supplied it.
        /// </summary>
        private ILabelReferenceDataController ReferenceDataCtrl;       //トレサビリティ参照情報

        /// <summary>
        /// Passed as the last argument to the name and alias lookups; the constructor always
        /// overwrites this default with its parameter.
        /// </summary>
        private string m_szRootName = "Project";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LabelInfoAdapter(string szRootName = "Project")
        {
            m_szRootName = szRootName;
            ServiceProvider Provider = new ServiceProvider();
            // The out argument assigns the controller field, using a new provider created for each
            // adapter.
            Provider.ProvideService(out ReferenceDataCtrl);
        }

        /// <summary>
        /// クラス式識別子(ラベル)とラベル名称から参照先情報を取得
        /// </summary>
        /// <param name="LabelID">クラス式識別ID(ラベル)</param>
        /// <param name="szLabelName">ラベル名称</param>
        /// <param name="lpRowData">参照先（RowData）のアドレス</param>
        public void SeeLabelInfoByLabelName(ulong LabelID, string szLabelName, ref IRowData lpRowData)
        {
            // lpRowData goes by ref, so whatever the controller assigns replaces the caller's
            // reference.
            ReferenceDataCtrl.SeeLabelInfoByLabelName(LabelID, szLabelName, ref lpRowData, m_szRootName);
        }

        /// <summary>
        /// クラス式識別子(ラベル)とロウIDから構造体参照先のクラス式識別子(ラベル)とロウIDを取得
        /// </summary>
        /// <param name="LabelID">クラス式識別ID(ラベル)</param>
        /// <param name="RowID">ロウID</param>
        /// <param name="AliasLabelID">参照先クラス式識別ID(ラベル)アドレス</param>
        /// <param name="AliasRowID">参照先ロウIDアドレス</param>
        public void SeeAliasLabelIDWithStructMember(ulong LabelID, ulong RowID, ref ulong AliasLabelID, ref ulong AliasRowID)
        {
            // Results come back only through the two ref alias arguments.
            ReferenceDataCtrl.SeeAliasLabelIDWithStructMember(LabelID, RowID, ref AliasLabelID, ref AliasRowID, m_szRootName);
        }

        /// <summary>
        /// クラス式識別子(ラベル)からロウデータ取得（グローバル＋ローカル）の情報を全てそのクラス式識別子(ラベル)に入れます
        /// </summary>
        /// <param name="LabelID">クラス式識別ID(ラベル)</param>
        /// <param name="lpRowData">ロウ情報</param>
        public void GetRowDataAllGlobalAndLocal(ulong LabelID, List<IRowData> lpRowData)
        {
            // The controller fills the caller's list, and unlike the other lookups no root name is
            // passed here.
            ReferenceDataCtrl.GetRowDataAllGlobalAndLocal(LabelID, lpRowData);
        }

    }
}
