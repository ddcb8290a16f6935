/*
 * Builds, caches and releases a print-only link transfer dialog for one MELSECNET unit parameter
 * element, on top of the base link transfer item controller. CreateLinkTransferDialog runs a chain
 * of checks: the element must exist, expose MELSECNET unit info, be system-mounted, allow a
 * checker connection and pass the checker's link transfer setting test. It then resolves an I/O
 * number and hands it to a new LinkTransferDialogPrint. GetLinkTransferDialogPrintDocument fills
 * the cache through the base class's PreShowLinkTransferDialog when it is empty, then delegates
 * printing. DeleteLinkTransferDialog disposes the cached dialog and clears it, so the next request
 * builds it again.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor 
{
    using System.Windows.Forms;
    using System.Drawing.Printing;		// 印刷用

    using Mileria.GXW3.Entity.Managed;
    using Mileria.GXW3.Entity.Managed.Framework;
    using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;




    // --------------------------------------------------------------------
    public class LinkTransferItemControllerPrint : LinkTransferItemController
    {
        /// <summary>
        /// Holds the cached dialog shared by all three methods; null means it was never built,
        /// failed to build or was deleted.
        /// </summary>
        private LinkTransferDialog m_LinkTransferDialogPrint;

        // ========================================================================================================================
        public LinkTransferItemControllerPrint(EventTransfer EventTransferInstance)
        : base(EventTransferInstance)
        {
        }

        // ========================================================================================================================
        protected override LinkTransferDialog CreateLinkTransferDialog()
        {
            // ---------------- 資源管理用定義 ----------------
            #region Variable

            IElement m_pEntityUnitParameter							= null;
            IParameterMELSECNETUnitInfo pParameterMELSECNETUnitInfo	= null;
            CheckerAccessor m_pCheckerAccessor						= null;
            bool bSystemMounting									= false;
            uint dwIONo			= 0;

            #endregion


            // ---------------- メソッド ----------------

            if(this.m_LinkTransferDialogPrint == null)
            {

                // --------------------------------------------------------------------
                // ユニット情報取得（affected element、自局の場合はローカルユニット情報、リモート局ならリモート局ユニット情報）
                using (EntityProvider EntityProviderInstance = new EntityProvider())
                {
                    // The provider is disposed as soon as the lookup ends, but the returned
                    // element is still used below.
                    m_pEntityUnitParameter = EntityProviderInstance.FindElement(this.m_llUnitParameterElementID);
                }

                // Each early return from here on leaves the cache null, so a later call runs the
                // whole check chain again.
                if(null == m_pEntityUnitParameter)
                {
                    return null;
                }

                pParameterMELSECNETUnitInfo = m_pEntityUnitParameter as IParameterMELSECNETUnitInfo;
                if(null == pParameterMELSECNETUnitInfo)
                {
                    return null;
                }

                // Only a unit that reports system mounting gets a print dialog; the same flag is
                // passed on to the checker below.
                bSystemMounting = pParameterMELSECNETUnitInfo.GetSystemMounting();
                if(false == bSystemMounting )
                {
                    return null;
                }


                // --------------------------------------------------------------------
                m_pCheckerAccessor = new CheckerAccessor();
                // A failed checker connection ends creation with null, before any dialog exists.
                if (false == m_pCheckerAccessor.ConnectChecker())
                {
                    return null;
                }



                // --------------------------------------------------------------------
                if(false == m_pCheckerAccessor.IsEnableLinkTransferSetting(this.m_llUnitParameterElementID, bSystemMounting) ) // 9-3 E6適用対象はここ
                {
                    return null;
                }



                // --------------------------------------------------------------------
                // ローカルユニットの場合には、入出力を取得する
                dwIONo = pParameterMELSECNETUnitInfo.GetIONo();
                // By default the unit's own I/O number is used; for port number 2 it is replaced
                // by the I/O number of the first MELSECNET unit info among the parent element's
                // descendants.
                if(2 == pParameterMELSECNETUnitInfo.GetPortNo())
                {
                    IParameterMELSECNETUnitInfo pParaLocalMELSECNETUnitInfo	= ((pParameterMELSECNETUnitInfo as IElement).Parent.FindDescendants(Types.ParameterMELSECNETUnitInfo)[0]) as IParameterMELSECNETUnitInfo;						// networkinfo
                    if(null == pParaLocalMELSECNETUnitInfo)
                    {
                        return null;
                    }

                    dwIONo = pParaLocalMELSECNETUnitInfo.GetIONo();
                }


                // --------------------------------------------------------------------
                // 設定は、印刷の場合には特にいらないのでは・・・・　ー＞　遠隔と印刷の違いについては、今後仕様的な変更が入るかもしれないので、
                //                                                        とりあえず、印刷用のファイル（実体はダミーだ）を作っておいて、
                //															  ここで生成しておくようにしておく
                this.m_LinkTransferDialogPrint = new LinkTransferDialogPrint();

                if (null == this.m_LinkTransferDialogPrint) { return null; }

                ((LinkTransferDialogPrint)this.m_LinkTransferDialogPrint).SetIONo(dwIONo);

            }


            // --------------------------------------------------------------------
            return this.m_LinkTransferDialogPrint;
        }
        
        // ========================================================================================================================
        public override System.Drawing.Printing.PrintDocument GetLinkTransferDialogPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo)
        {
            // ---------------- 資源管理用定義 ----------------
            #region Variable

            #endregion




            // ---------------- メソッド ----------------
            if(null == this.m_LinkTransferDialogPrint)
            {
                // The out argument writes straight into the cache field, so a successful call
                // leaves the dialog cached for later print requests.
                if(false == this.PreShowLinkTransferDialog(out this.m_LinkTransferDialogPrint))
                {
                    // The flag is cleared so the caller knows there is no sub print document for
                    // this pattern, matching the null return.
                    stDispPatternInfo.bGetSubPrintDocument = false;
                    return null;
                }
            }

            // --------------------------------------------------------------------
            return ((LinkTransferDialogPrint)this.m_LinkTransferDialogPrint).GetPrintDocument(ref stDispPatternInfo);
        }

        // ========================================================================================================================
        public override void DeleteLinkTransferDialog()
        {
            // Disposing and nulling the field together keeps the null test in
            // GetLinkTransferDialogPrintDocument accurate, so a later print request rebuilds the
            // dialog.
            if(null !=  this.m_LinkTransferDialogPrint)
            {
                this.m_LinkTransferDialogPrint.Dispose();
                this.m_LinkTransferDialogPrint = null;
            }
        }
    }
}
