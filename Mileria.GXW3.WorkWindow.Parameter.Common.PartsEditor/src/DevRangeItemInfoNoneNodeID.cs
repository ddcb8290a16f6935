/*
 * Provides a device range row whose device code comes from the caller rather than from the entity
 * accessor. InitializeItem clears the defaults and the shown point count and sets the top number
 * to 0. Values are shown straight from the edit array, without the base class's formatting of the
 * end number. The read-only rules match the base class, except that point-count column 2 is always
 * locked.
 */
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// PartsEditorで利用する行情報データクラス(デバイス範囲)
    /// </summary>
    class DevRangeItemInfoNoneNodeID : DevRangeItemInfoRange
    {
        /// <summary>
        /// コントラクタ
        /// </summary>
        /// <param name="EventTransferInstance">
        /// イベント受渡しクラスのインスタンスへの参照。
        /// 呼び出し元でnewしたインスタンスを渡す。
        /// </param>
        public DevRangeItemInfoNoneNodeID( EventTransfer EventTransferInstance ) : base (EventTransferInstance )
        {
        }
        /// <summary>
        /// 行情報の初期化
        /// </summary>
        /// <param name="dwDevCode">デバイスコード</param>
        /// <returns>初期化結果（成否）</returns>
        public bool InitializeItem(uint dwDevCode)
        {
            // Unlike the base InitializeItem, column 2's default is cleared rather than taken from
            // DefaultValue, so an empty cell counts as the default.
            m_szDefaultValue[2] = "";
            m_szDefaultValue[4] = "";
            m_szDefaultValue[5] = "";
            m_szDefaultValue[6] = "";
            m_szDefaultValue[9] = "";
            m_szDefaultValue[10] = "";
            m_szDefaultValue[11] = "";

            // No accessor read happens here, so NodeID is not consulted and the method always
            // returns true. This overload sits beside the inherited parameterless InitializeItem
            // rather than replacing it.
            m_dwDevCode = dwDevCode;
            m_dwDevTopNo = 0;

            // Only the point-count cell is cleared; columns 4-6 and 9-11 keep whatever the
            // constructor or earlier edits stored.
            m_szEditValue[2] = "";

            return true;
        }

        /// <summary>
        /// 値の文字列を返します。
        /// </summary>
        /// <param name="szString">値を返すための文字列への参照</param>
        /// <param name="iCol">列インデックス</param>
        public override void GetValueString( ref string szString, int iCol = -1 )
        {
            // iCol must be a column index from 0 to 11 here. Column 3 has no special case, so it
            // shows its stored string rather than a computed end number.
            szString = m_szEditValue[iCol];
        }

        /// <summary>
        /// 読取専用列の判定
        /// </summary>
        /// <param name="iCol">列インデックス</param>
        /// <returns>読取専用列フラグ</returns>
        public override bool IsReadOnlyCol(int iCol = -1)
        {
            bool bReadOnly = false;

            switch (iCol)
            {
                // Column 2 shares the default branch, so it is locked regardless of IsEditting, as
                // are columns 0, 1 and 3 and any index above 11.
                case 2: // 対象デバイス点数
                default:
                    bReadOnly = true;
                    break;

                case 4: // 補助デバイス 先頭デバイス番号
                    // The local device columns unlock only when LocalDevNodeID is nonzero.
                    if (0 == LocalDevNodeID)
                    {
                        bReadOnly = true;
                    }
                    break;

                // InputType decides which of last number and point count is typed. True locks the
                // last number (5) and opens the point count (6); false does the reverse. So when
                // the node exists, exactly one of the two is editable.
                case 5: // 補助デバイス 最終デバイス番号
                    if (0 == LocalDevNodeID)
                    {
                        bReadOnly = true;
                    }
                    else if (InputType)
                    {
                        bReadOnly = true;
                    }
                    break;

                case 6: // 補助デバイス デバイス点数
                    if (0 == LocalDevNodeID)
                    {
                        bReadOnly = true;
                    }
                    else if (InputType == false)
                    {
                        bReadOnly = true;
                    }
                    break;

                // Each latch column is editable only when its own latch node ID is nonzero.
                case 7: // ラッチ1補足デバイス対象デバイス点数
                    if (0 == Latch1NodeID)
                    {
                        bReadOnly = true;
                    }
                    break;

                case 8: // ラッチ2補足デバイス対象デバイス点数
                    if (0 == Latch2NodeID)
                    {
                        bReadOnly = true;
                    }
                    break;
       
                // Columns 9-11 follow the same pattern as 4-6, keyed on DevWriteProhibitionNodeID
                // instead.
                case 9: // 書込禁止デバイス 先頭デバイス番号
                    if (0 == DevWriteProhibitionNodeID)
                    {
                        bReadOnly = true;
                    }
                    break;

                case 10: // 書込禁止デバイス 最終デバイス番号
                    if (0 == DevWriteProhibitionNodeID)
                    {
                        bReadOnly = true;
                    }
                    else if (InputType)
                    {
                        bReadOnly = true;
                    }
                    break;

                case 11: // 書込禁止デバイス デバイス点数
                    if (0 == DevWriteProhibitionNodeID)
                    {
                        bReadOnly = true;
                    }
                    else if (InputType == false)
                    {
                        bReadOnly = true;
                    }
                    break;
            }

            return bReadOnly;
        }
    }
}
