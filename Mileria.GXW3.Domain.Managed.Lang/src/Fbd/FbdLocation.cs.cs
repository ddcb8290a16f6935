/*
 * Identifies a part in an FBD worksheet by a worksheet ID, a part ID and an optional sub-part ID,
 * and formats them into jump and part-info strings.
 */
using System;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid;

namespace Mileria.GXW3.Domain.Managed.Lang.Fbd
{
    /// <summary>
    /// FBDに関する位置情報を表す
    /// ワークシートのIDと部品のIDを保持
    /// </summary>
    public class FbdLocation : Location
    {
        #region Public Property
        public ulong WorkSheetId { get; private set; }
        public int PartsId { get; private set; }
        public int SubPartsId { get; private set; }

        /// <summary>
        /// ジャンプ用文字列
        /// </summary>
        public string JumpInfo
        {
            get
            {
                // With WorkSheetId 5, PartsId 12 and SubPartsId 3, this gives "ID=5", then a tab,
                // then "PI=GraphicObjectId=12,GraphicObjectId_sub=3".
                return String.Format("ID={0}\tPI={1}", WorkSheetId, PartsInfo);
            }
        }

        /// <summary>
        /// パーツ情報
        /// </summary>
        public string PartsInfo
        {
            get
            {
                String partsInfo = String.Format(@"GraphicObjectId={0}", PartsId);
                // -1 is the constructor's default and marks that there is no sub-part, so the sub
                // entry is left out. With PartsId 12 the result is just "GraphicObjectId=12".
                if (SubPartsId != -1)
                {
                    partsInfo += String.Format(@",GraphicObjectId_sub={0}", SubPartsId);
                }

                return partsInfo;
            }
        }
        #endregion Public Property

        #region Public Constructor
        /// <summary>
        /// FbdLocationを初期化
        /// </summary>
        /// <param name="elementId">部品のUID</param>
        /// <param name="localId">部品のLocalID</param>
        /// <param name="subLocalId">subLocalIDがあれば指定</param>
        public FbdLocation(UInt64 elementId, int localId, int subLocalId = -1)
        {
            WorkSheetId = elementId;
            PartsId = localId;
            SubPartsId = subLocalId;
        }
        #endregion Public Constructor

        #region Public Method
        /// <summary>
        /// FbdLocationのXY座標を表示名に変換してstringで返す
        /// </summary>
        /// <param name="xPosition">x座標</param>
        /// <param name="yPosition">y座標</param>
        /// <returns>表示名</returns>
        public static string ToDispString(int xPosition, int yPosition)
        {
            return String.Format("({0},{1})", xPosition, yPosition);
        }

        /// <summary>
        /// Compares WorkSheetId and PartsId, then defers to the base class. SubPartsId is not
        /// compared, so two locations that differ only in sub-part count as equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is FbdLocation)
            {
                FbdLocation target = obj as FbdLocation;
                if (WorkSheetId != target.WorkSheetId)
                    return false;

                if (PartsId != target.PartsId)
                    return false;

                return base.Equals(obj);
            }
            return false;
        }

        public override int GetHashCode()
        {
            // SubPartsId is also left out of the hash, which keeps the hash in line with Equals.
            return WorkSheetId.GetHashCode() ^ PartsId.GetHashCode() ^ base.GetHashCode();
        }

        public override string ToString()
        {
            // Delegates to the base class, so the text does not add the worksheet, part or
            // sub-part IDs held here.
            return base.ToString();
        }
        #endregion Public Method
    }
}
