/*
 * Adapts the generic PVD entity accessor to motion system parameter data, reaching the project
 * data through its IMotionSystemParameter interface. Initialize must run first: after base
 * initialization it parses the grid-width string resource and stores it as the default column
 * width, and later column-width reads and writes go straight to that interface.
 */
using System.Text;

using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.ServiceBus;
using Mileria.GXW3.Resource.StringTable.Managed;

using ProjectInfoEntity = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.WorkWindow.PVDParameter.Common
{
    /// <summary>
    /// モーションシステムパラメータ専用アクセス処理クラス
    /// </summary>
    public class EntityAccessorMotionSystemParameter : PVDEntityAccessor
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public EntityAccessorMotionSystemParameter() : base() { }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~EntityAccessorMotionSystemParameter() { }

        /// <summary>
        /// 初期化処理を行います。
        /// </summary>
        /// <param name="llDataElementID">Entity層で作成するデータ要素の一意なID。</param>
        /// <returns>処理結果</returns>
        public override ReturnCode Initialize(ulong llDataElementID)
        {
            //base.Initalizeとは異なる初期化を行うのでクラス内に初期化定義を明示する。
            ReturnCode ret = ReturnCode.Succeed;
            // Initialize returns the base result, and the default-width steps below run whatever
            // it reports.
            ret = base.Initialize(llDataElementID);

            // If the project data lacks this interface, the cast yields null and the
            // SetDefaultColWidth call throws.
            ProjectInfoEntity.IMotionSystemParameter pPara = m_IProjectData as ProjectInfoEntity.IMotionSystemParameter;
            // int.Parse throws a FormatException if the resource text is not an integer.
            int iColWidth = int.Parse(PVDStringResource.Instance.GetString(GXW3StringID.GXW3_PVD_MOTION_SYSTEM_GRID_WIDTH));

            pPara.SetDefaultColWidth(iColWidth);
            return ret;
        }



        /// <summary>
        /// カラム幅を設定します。
        /// </summary>
        public override void SetColWidth(string szDeclName, int iColNo, int iColWidth)
        {
            // Parsed from the same grid-width resource that Initialize stores as the default.
            int iDefault = int.Parse(PVDStringResource.Instance.GetString(GXW3StringID.GXW3_PVD_MOTION_SYSTEM_GRID_WIDTH));
            ((ProjectInfoEntity.IMotionSystemParameter)m_IProjectData).SetColWidth(szDeclName, iColNo, iDefault);

        }

        /// <summary>
        /// カラム幅を取得します。
        /// </summary>
        public override void GetColWidth(string szDeclName, int iColNo, ref int iColWidth)
        {
            //Entity層から取得。

            ((ProjectInfoEntity.IMotionSystemParameter)m_IProjectData).GetColWidth(szDeclName, iColNo, ref iColWidth);

            
        }



    }

}
