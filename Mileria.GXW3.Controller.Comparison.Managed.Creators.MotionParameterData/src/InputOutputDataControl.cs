/*
 * List control for I/O data comparison results whose only added logic is choosing the jump string
 * for each row. It reads the result status from the record. For retention, deletion, different and
 * addition rows it parses the source IDs and asks the I/O abstraction for the jump text. It uses
 * the item-ID form when the record has a source item ID, and otherwise the three-argument form
 * with the tree element ID and the row number.
 */
using System;
using Mileria.GXW3.Entity.Managed;
using System.Collections.Generic;

using System.Drawing;

namespace Mileria.GXW3.Controller.Comparison.Managed.Creators.MotionParameterData
{
    public class InputOutputDataControl<TPresentation, TAbstraction> : MotionParameterDataControl<ListPresentation, InputOutputDataAbstraction>
        where TPresentation : ListPresentation, new()
        where TAbstraction : InputOutputDataAbstraction, new()
    {
        public override Image Icon { get { return _abstraction.Icon; } }

        public InputOutputDataControl() { }

        // ジャンプ名の決定
        protected override String GetJumpString(System.Collections.Generic.Dictionary<String, String> record)
        {
            // Null means no jump could be built, and String.Empty marks the all-common error row,
            // which cannot jump. Statuses not listed in the switch also leave null.
            String szJump = null;

            try
            {
                Int32 szResultStatus = record[_abstraction.ResultStatus].ToInt();
                switch (szResultStatus)
                {
                    case (Int32)Entity.Managed.Base.Comparison.eResultMessage.Retention:
				    case (Int32)Entity.Managed.Base.Comparison.eResultMessage.Deletion:
				    case (Int32)Entity.Managed.Base.Comparison.eResultMessage.Different:
				    case (Int32)Entity.Managed.Base.Comparison.eResultMessage.Addition:
                        UInt64 SrcElementId = 0;
                        UInt64 TreeElementId = 0;
                        UInt64 ItemId = 0;
                        // A failed parse leaves the ID at zero instead of throwing.
                        UInt64.TryParse(record[_abstraction.SrcElementID], out SrcElementId);
                        if (!record.ContainsKey(_abstraction.SrcItemID))
                        {
                            UInt64.TryParse(record[_abstraction.TreeElementID], out TreeElementId);
                            szJump = _abstraction.MakeJumpInfo(SrcElementId, TreeElementId, record[_abstraction.RowNo].ToInt());
                        }
                        else
                        {
                            UInt64.TryParse(record[_abstraction.SrcItemID], out ItemId);
                            szJump = _abstraction.MakeJumpInfo(SrcElementId, ItemId);
                        }

                        if (String.IsNullOrEmpty(szJump))
                        {
                            szJump = null;
                        }
                        break;

                    case (Int32)Entity.Managed.Base.Comparison.eResultMessage.AllCommon:
                        // 共通エラーは、ジャンプ不可なので、空白を指定
                        szJump = String.Empty;
                        break;
                }
            }
            catch (System.Exception )
            {
                // Any exception, such as a record missing one of the keys read above, falls back
                // to null.
                szJump = null;
	        }

            return szJump;
        }

        protected override void Dispose(Boolean disposing)
        {
            base.Dispose(disposing);
        }
    }
}
