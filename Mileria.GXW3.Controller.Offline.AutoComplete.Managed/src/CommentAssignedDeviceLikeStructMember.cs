/*
 * Supplies auto-complete candidates when the typed text contains '@'. The part before the last '@'
 * is treated as a device comment path and the part after it as a member-like filter. Initialize
 * splits the text, stores the tail in m_subFilter and passes the head to MakeData. DecidePriority
 * then scores sub-comments against m_subFilter and devices against the full filter.
 */
using System;

using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option;

namespace Mileria.GXW3.Controller.Offline.AutoComplete.Managed
{
    internal class CommentAssignedDeviceLikeStructMember : CommentAssignedDeviceData
    {
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="subType">対象のサブタイプ</param>
        /// <param name="initData">初期化情報</param>
        public override void Initialize(object subType, object initData)
        {
            // The table is created first, so every early return below leaves an empty table rather
            // than none.
            m_dataTable = CreateDataTable();
            bool bIsAutoCompleteCommentAssignedDevice = true;
            using (EntityProvider entityProvider = new EntityProvider()) {
                ICommonOption option = entityProvider.FindRoot("Project").FindFirstDescendant(Types.CommonOption) as ICommonOption;
                bIsAutoCompleteCommentAssignedDevice = option["AutoCompleteCommentAssignedDevice"];
            }

            if (!bIsAutoCompleteCommentAssignedDevice) {
                return;
            }

            ulong elementId = 0;
            string szFilterDeviceComment = null;
            // Only a Tuple<ulong, string> of element id and typed text is accepted; any other
            // initData leaves the table empty.
            if (initData is Tuple<ulong, string>) {
                Tuple<ulong, string> idCommentPair = initData as Tuple<ulong, string>;
                elementId = idCommentPair.Item1;
                szFilterDeviceComment = idCommentPair.Item2;
                // Example: "Motor@Sp" has its last '@' at index 5, so m_subFilter becomes "Sp" and
                // the comment filter becomes "Motor@", keeping the '@'. Text without an '@'
                // produces no candidates.
                int atMarkIndex = szFilterDeviceComment.LastIndexOf('@');
                if (-1 != atMarkIndex) {
                    atMarkIndex++;
                    m_subFilter = szFilterDeviceComment.Substring(atMarkIndex);
                    szFilterDeviceComment = szFilterDeviceComment.Substring(0, atMarkIndex);
                } else {
                    return;
                }
            } else {
                return;
            }

            // subType must be a boxed int of -1, 0 or 1, and it is passed on as the global/local
            // filter code.
            if (subType == null || (subType as int?).HasValue == false ||
                    (((int)subType != -1) && ((int)subType != 0) && ((int)subType != 1))) {
                return;
            }
            int iFilterGlobalLocal = (int)subType;
            MakeData(elementId, szFilterDeviceComment, iFilterGlobalLocal);
        }

        /// <summary>
        /// 優先度の判断(登録デバイス)
        /// </summary>
        /// <param name="upperName">入力したデバイスまたはコメント名の大文字平文字変換値</param>
        /// <param name="upperComment">入力したデバイスまたはコメント名の大文字平文字変換値</param>
        /// <param name="Filter">入力したデバイスまたはコメント名</param>
        /// <param name="bShowAllData">入力文字列が空白に戻ったとき入力したすべてのデータを表示するかどうか</param>
        /// <param name="usPriority">優先度リスト</param>
        /// <returns>入力した文字列とマッチするデータが存在するなら"True"。存在しないなら"False"。</returns>
        protected override bool DecidePriority(string upperName, string upperComment, string Filter, bool bShowAllData, ref ushort usPriority)
        {
            usPriority = 0;
            // Merge passes an empty comment for sub-comment rows, so this branch scores
            // sub-comments by name and the other branch scores devices by comment.
            if (string.IsNullOrEmpty(upperComment)) {
                // An empty m_subFilter, as with text ending in '@', gives every sub-comment 7.
                if (!string.IsNullOrEmpty(m_subFilter)) {
                    // デバイス名で引く
                    if (upperName.Equals(m_subFilter, Mileria.GXW3.Standard.Managed.Globalization.GXW3StringComparison.CurrentCultureIgnoreCase)) {
                        // 部品名との完全一致
                        usPriority = 2;
                    } else if (upperName.StartsWith(m_subFilter, Mileria.GXW3.Standard.Managed.Globalization.GXW3StringComparison.CurrentCultureIgnoreCase)) {
                        // 部品名前方一致
                        usPriority = 5;
                    }
                } else {
                    // デバイスの一覧表示
                    usPriority = 7;
                }
            } else {
                // Device comments are compared with the whole filter, including its '@' segments.
                if (upperComment.Equals(Filter, Mileria.GXW3.Standard.Managed.Globalization.GXW3StringComparison.CurrentCultureIgnoreCase)) {
                    // コメントとの完全一致
                    usPriority = 3;
                } else if (upperComment.StartsWith(Filter, Mileria.GXW3.Standard.Managed.Globalization.GXW3StringComparison.CurrentCultureIgnoreCase)) {
                    // コメント前方一致
                    usPriority = 6;
                }
            }

            // A row with no match is still kept at 7 when bShowAllData is set. Otherwise 0 and
            // false are returned, and Merge drops the row.
            if (usPriority == 0) {
                if (bShowAllData) {
                    // そのほか
                    usPriority = 7;
                }
            }

            return (usPriority != 0);
        }
    }
}
