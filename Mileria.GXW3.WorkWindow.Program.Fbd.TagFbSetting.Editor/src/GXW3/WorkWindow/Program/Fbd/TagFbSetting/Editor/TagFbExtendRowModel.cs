/*
 * Extends a tag FB row with values derived from the tag name and from an address start point
 * called HeadPoint. It can copy an existing row, clone itself, check its own fields, and compare
 * and hash itself including the derived values. The instance name and struct label come from
 * TagName on each read. The address is computed on each read from HeadPoint and RowNo, so changing
 * either of these changes the value at once. Validate produces a TagFbCheckResultRowModel whose
 * flags the extension methods later merge and test.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.TagFbSetting;
using Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor;

namespace Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor
{
    /// <summary>
    /// FB指定の明細行情報拡張クラス
    /// </summary>
    public class TagFbExtendRowModel : TagFbRowModel
    {
        #region プロパティ
        /// <summary>
        /// タグFBインスタンス名
        /// </summary>
        public string TagFbInstance
        {
            get
            {
                // Only the empty string is tested here. For example, TagName "Tank1" gives
                // "Tank1_FB", and an empty name gives an empty instance name instead of "_FB".
                if (string.Empty == base.TagName)
                {
                    return string.Empty;
                }
                return base.TagName + "_FB";
            }
        }

        /// <summary>
        /// タグ構造体ラベル
        /// </summary>
        public string TagStructLabel
        {
            get { return base.TagName; }
        }

        /// <summary>
        /// アドレス割付
        /// </summary>
        public string AddressAllocation
        {
            // The number comes from TagFbUtilities using HeadPoint and this row's RowNo, and "ZR"
            // is put before it. Rows with the same HeadPoint but different row numbers can
            // therefore get different addresses.
            get { return "ZR" + TagFbUtilities.GetAddressAllocation(HeadPoint, base.RowNo).ToString(); }
        }

        /// <summary>
        /// アドレス先頭（コンストラクタに渡す値）
        /// </summary>
        public int HeadPoint { get; set; }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラク
        /// </summary>
        /// <param name="rowNo">行番号</param>
        internal TagFbExtendRowModel(uint rowNo, int headPoint)
            : base(rowNo)
        {
            // HeadPoint is not stored in the base row, so it is kept here for AddressAllocation.
            HeadPoint = headPoint;
        }

        /// <summary>
        /// コンストラク
        /// </summary>
        /// <param name="rowModel">取り込み元の明細行情報</param>
        /// <param name="headPoint">アドレス先頭</param>
        internal TagFbExtendRowModel(TagFbRowModel rowModel, int headPoint)
            : base(rowModel.RowNo)
        {
            // The base constructor only takes the row number, so every other base field is copied
            // one by one. A field added to TagFbRowModel would also need to be copied here.
            base.TagName = rowModel.TagName;
            base.TagFb = rowModel.TagFb;
            base.TagType = rowModel.TagType;
            base.TagStruct = rowModel.TagStruct;
            base.Comment = rowModel.Comment;
            base.ApplyName = rowModel.ApplyName;
            base.ReferApplyName = rowModel.ReferApplyName;

            HeadPoint = headPoint;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private TagFbExtendRowModel()
            : base(0)
        {
        }
        #endregion

        #region Outublic Method

        /// <summary>
        /// 自クラスのClone
        /// </summary>
        /// <returns>Clone結果</returns>
        internal TagFbExtendRowModel Clone()
        {
            // RowNo can only be set through the base constructor, so it is passed there and the
            // other fields are copied in the initializer. The clone is a new object that holds the
            // same string references.
            return new TagFbExtendRowModel(base.RowNo, HeadPoint)
            {
                TagName = base.TagName,
                TagFb = base.TagFb,
                TagType = base.TagType,
                TagStruct = base.TagStruct,
                Comment = base.Comment,
                ApplyName = base.ApplyName,
                ReferApplyName = base.ReferApplyName,
                HeadPoint = this.HeadPoint
            };
        }

        /// <summary>
        /// 自分の項目に対するチェックを行う
        /// </summary>
        /// <returns>チェックの結果</returns>
        internal TagFbCheckResultRowModel Validate()
        {
            // The default constructor starts all three flags as true. ResultCheckComment is never
            // cleared here, so this method can only fail the tag name and tag/FB flags.
            TagFbCheckResultRowModel checkResult = new TagFbCheckResultRowModel();

            // Rowを取得
            checkResult.RowNo = base.RowNo;
            // チェック初期値をOKとする
            checkResult.ResultCheckTagName = true;
            checkResult.ResultCheckTagFb = true;

            // 【タグ名】必須チェック
            if (string.IsNullOrEmpty(base.TagName))
            {
                // A missing tag name is an error only if the row has some other content. A
                // completely blank row passes, while a row with only a comment fails here.
                if (!string.IsNullOrEmpty(base.TagFb) || !string.IsNullOrEmpty(base.Comment))
                {
                    checkResult.ResultCheckTagName = false;
                }
            }

            // 【タグ/FB】未入力チェック
            if (string.IsNullOrEmpty(base.TagFb))
            {
                // This rule mirrors the tag name rule. For example, TagName "A" with an empty
                // TagFb clears ResultCheckTagFb, while an empty TagName with TagFb "X" clears only
                // ResultCheckTagName.
                if (!string.IsNullOrEmpty(base.TagName) || !string.IsNullOrEmpty(base.Comment))
                {
                    checkResult.ResultCheckTagFb = false;
                }
            }

            // チェック結果を返す
            return checkResult;
        }

        /// <summary>
        /// 自分の内容が空かどうか調べる
        /// </summary>
        /// <returns>空ならtrue、それ以外はfalseを返す</returns>
        public override bool IsEmpty()
        {
            // The base fields are checked first. Both derived values below depend only on TagName.
            if (!base.IsEmpty())
            {
                return false;
            }

            if (!string.IsNullOrEmpty(TagFbInstance))
            {
                return false;
            }

            if (!string.IsNullOrEmpty(TagStructLabel))
            {
                return false;
            }

            // Empty
            return true;
        }

        /// <summary>
        /// 引数に指定したオブジェクトが現在のオブジェクトと等しいかどうかを判断します。
        /// </summary>
        /// <param name="obj">現在のオブジェクトと比較するオブジェクト</param>
        /// <returns>指定したオブジェクトが現在のオブジェクトと等しい場合はtrue、それ以外の場合はfalse</returns>
        public override bool Equals(object obj)
        {
            TagFbExtendRowModel tagFBRowModel = obj as TagFbExtendRowModel;
            if (tagFBRowModel == null)
            {
                return false;
            }
            if (!base.Equals(tagFBRowModel))
            {
                return false;
            }
            // The derived values are compared as well as the base fields. AddressAllocation is
            // built from HeadPoint and RowNo, so rows that differ in either of these are not
            // equal.
            if (!tagFBRowModel.TagFbInstance.Equals(this.TagFbInstance))
            {
                return false;
            }
            if (!tagFBRowModel.TagStructLabel.Equals(this.TagStructLabel))
            {
                return false;
            }
            if (!tagFBRowModel.AddressAllocation.Equals(this.AddressAllocation))
            {
                return false;
            }
            if (!tagFBRowModel.HeadPoint.Equals(this.HeadPoint))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 既定のハッシュ関数として機能します。
        /// </summary>
        /// <returns>現在のオブジェクトのハッシュ関数</returns>
        public override int GetHashCode()
        {
            // This XORs the same values that Equals compares, so objects that are equal get the
            // same hash code.
            return base.GetHashCode() ^
                this.TagFbInstance.GetHashCode() ^
                this.TagStructLabel.GetHashCode() ^
                this.AddressAllocation.GetHashCode() ^
                this.HeadPoint.GetHashCode();
        }
        #endregion
    }
}
