/*
 * Makes the PVD entity accessor work with add-on axis parameter data, storing column widths
 * through the project data viewed as IAddonParameter. Initialize runs base initialization first,
 * then parses a default column width from the string table and hands it to the project data.
 * SetColWidth stores that same default width for the named column, and GetColWidth reads the
 * stored width back through its ref argument.
 */
using System.Text;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.PVDParameter.Common
{
    /// <summary>
    /// 付加軸パラメータクラス
    /// </summary>
    public class EntityAccessorAddonParameter : PVDEntityAccessor
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public EntityAccessorAddonParameter()
        {
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~EntityAccessorAddonParameter()
        {
        }

        #region EntityAccessor

        /// <summary>
        /// 初期化 - 付加軸パラメータの場合
        /// </summary>
        public override ReturnCode Initialize(ulong llDataElementID)
        {
            ReturnCode rcCode = ReturnCode.Succeed;

            // The base result is what gets returned; the default width is still applied whatever
            // code the base returns.
            rcCode = base.Initialize(llDataElementID);

            // デフォルトカラム幅を設定する
            IAddonParameter addonParameter = m_IProjectData as IAddonParameter;

            // The resource text must be integer text, such as "120" giving 120, or int.Parse
            // throws.
            int iDefaultColWidth = int.Parse(PVDStringResource.Instance.GetString(StringID.IDS_PARAM_ADDONPARAM_CAP_DEFAULT_COLUMN_WIDTH));

            // The as-cast gives null when the project data is not an IAddonParameter, and this
            // call then throws NullReferenceException.
            addonParameter.SetDefaultColWidth(iDefaultColWidth);

            return rcCode;
        }


        /// <summary>
        /// カラム幅を設定する（初期カラム幅を使用）
        /// </summary>
        public override void SetColWidth(string szDeclName, int iColNo, int iColWidth)
        {
            // The iColWidth argument is not used; the column always receives the resource default
            // width.
            int iDefaultColWidth = int.Parse(PVDStringResource.Instance.GetString(StringID.IDS_PARAM_ADDONPARAM_CAP_DEFAULT_COLUMN_WIDTH));

            ((IAddonParameter)m_IProjectData).SetColWidth(szDeclName, iColNo, iDefaultColWidth);
        }


        /// <summary>
        /// カラム幅を取得する
        /// </summary>
        public override void GetColWidth(string szDeclName, int iColNo, ref int iColWidth)
        {
            ((m_IProjectData as IAddonParameter)).GetColWidth(szDeclName, iColNo, ref iColWidth);
        }

        #endregion
    }
}
