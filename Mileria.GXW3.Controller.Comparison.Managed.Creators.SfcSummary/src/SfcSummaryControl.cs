/*
 * Drives the list view of SFC summary comparison results. It decides whether the single selected
 * row can jump to its source element. When it can, it asks the current jump action to open the
 * property location built from the row's SrcElementId and SfcSummaryJumpInfo. Rows map to result
 * records through the 1-based number stored in the first sub-item's Tag. Next page jumps when
 * possible and otherwise falls back to the base behaviour, while GetDetailResult picks a result
 * index by comparing the source and destination element types.
 */
using Mileria.GXW3.Controller.Action.Managed;
using Mileria.GXW3.Controller.Comparison.Managed.Creators.Properties;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Standard.Managed.PAC;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Mileria.GXW3.Controller.Comparison.Managed.Creators.SfcSummary
{
    public class SfcSummaryControl<TAbstraction> : SummaryControl<TAbstraction> where TAbstraction : SfcSummaryAbstraction, new()
    {
        #region public methods

        public override Image Icon
        {
            get
            {
                return _abstraction.Icon;
            }
        }

        // 次へ押下
        public override void OnNextPage()
        {
            // ジャンプOKの場合はジャンプ
            if( IsAbleToJumpData( false))
            {
                // Next page checks with false, so a row outside the current project can still jump
                // here, unlike through CanJump or Jump.
                Jump();
                return;
            }

            // ジャンプNGの場合は内容確認
            base.OnNextPage();
        }

        // ジャンプ
        public override void Jump()
        {
            // ジャンプ先がない場合

            if( !IsAbleToJumpData( true)) return;

            foreach( int index in _presentation.ListView.SelectedIndices)
            {
                // The Tag holds a 1-based row number; for example, a Tag of 3 reads
                // ResultList.At(2).
                int no = (int)_presentation.ListView.ListViewItemCache[index].SubItems[0].Tag - 1;
                ulong elemId = IntegerExtension.ToULong( _abstraction.ResultList.At( no )[ "SrcElementId" ] );
                int infoId = IntegerExtension.ToInt( _abstraction.ResultList.At( no )[ "SfcSummaryJumpInfo" ] );
                string jump = GetPouPropertyJumpInfo( elemId, infoId);

                IJumpAction currentAction;
                _sProvider.ProvideService( out currentAction );

                // 現在Editorのインスタンスがない場合は null を返す
                if( currentAction != null )
                {
                    currentAction.Jump( jump );
                }
            }
        }

        /// <summary>
        /// Finds the element by id and asks its parent POU for the jump text of the given property,
        /// passing "Reference". The provider is disposed before returning. The result stays an
        /// empty string when the element is not found or its parent is not an IPrgPou.
        /// </summary>
        private string GetPouPropertyJumpInfo(ulong TargetElementId, int TargetPropertyId)
        {
            string info = "";

            using (EntityProvider provider = new EntityProvider())
            {
                IElement targetElement = provider.FindElement( TargetElementId );
                if (targetElement is IElement)
                {
                    IPrgPou targetPou = targetElement.Parent as IPrgPou;
                    if (targetPou is IPrgPou)
                    {
                        info = targetPou.GetPropertyJumpInfo((uint)TargetPropertyId, "Reference");
                    }
                }
            }

            return info;
        }

        // ジャンプ可能かどうか
        public override bool CanJump()
        {
            // ジャンプ可能かどうかを返す
            return IsAbleToJumpData( true );            
        }

        // ジャンプ可能かどうか

        private bool IsAbleToJumpData( bool IncludeHistoryVerify )	// 履歴管理矛盾の検出を含めるか
        {
            // Only a single selection can jump, so the loop below runs exactly once; an empty or
            // multi-row selection returns false.
            if( _presentation.ListView.SelectedIndices.Count != 1)
            {
                return false;
            }

            foreach( int index in _presentation.ListView.SelectedIndices)
            {
                int no = (int)_presentation.ListView.ListViewItemCache[index].SubItems[0].Tag - 1;

                if( !_abstraction.ResultList.At( no ).ContainsKey( "SfcSummaryJumpInfo" ) ) return false;

                ulong elemId = IntegerExtension.ToULong( _abstraction.ResultList.At( no )[ "SrcElementId" ] );

                if( !_abstraction.IsExistElement( elemId ) ) return false;

                // The current-project check is skipped when OnNextPage calls with false.
                if( IncludeHistoryVerify )
                {
                    if( !_abstraction.IsCurrentProject( elemId ) ) return false;
                }
            }
            return true;
        }
        #endregion

        #region register callbacks

        // 内容結果取得
        protected override int GetDetailResult( Dictionary<string, string> record )
        {
            // The index stays 4 when either element can't be found or both share a type, and
            // becomes 11 only when both exist with different types.
            int resultIndex = 4;

            using( EntityProvider entity = new EntityProvider() )
            {
                // 比較ソースおよび比較先より、エレメントより場所情報を取得する
                IElement entrySrcLocate = entity.FindElement( IntegerExtension.ToULong( record[ "SrcElementId" ] ) );
                IElement entryDstLocate = entity.FindElement( IntegerExtension.ToULong( record[ "DestElementId" ] ) );

                // Elementが存在しない場合は抜け
                if( entrySrcLocate == null || entryDstLocate == null ) return resultIndex;

                // タイプが揃ってない
                if( entrySrcLocate.Type != entryDstLocate.Type ) resultIndex = 11;
            }

            return resultIndex;
        }

        // 次へ押下ジャンプ機能が利用できる状態かどうか
        public override bool CanNextPageTransition( int no )
        {
            // Only records carrying SfcSummaryJumpInfo allow the next-page transition; unlike
            // IsAbleToJumpData, element existence and selection are not checked here.
            if( !_abstraction.ResultList.At( no ).ContainsKey( "SfcSummaryJumpInfo" ) ) return false;

            return true;
        }

        #endregion
    }
}
