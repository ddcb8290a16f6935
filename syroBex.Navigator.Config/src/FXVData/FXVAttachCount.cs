/*
 * Keeps per-unit-kind counters for a configuration in three int arrays, reached through one
 * indexer that takes a count kind and a unit kind. The constructor allocates the arrays at their
 * enum-defined lengths (18, 3 and 3), all starting at zero, so the indexer works right after
 * construction.
 */
namespace syroBex.Navigator.Config.FXVData
{
    /// <summary>
    /// FXV用の構成ユニット数管理クラス
    /// </summary>
    public class FXVAttachCount
    {
        #region メンバ変数

        /// <summary>
        /// ST_ATTACHMENT_UNIT構造体格納する
        /// </summary>
        // プロファイルロードで初期化したユニットを設定
        private FXVAttachLimit.ST_ATTACHMENT_UNIT m_stAttachmentUnitCount;

        #endregion
        #region プロパティ

        /// <summary>
        /// 添え字でメンバ変数の設定・取得を行うプロパティ
        /// </summary>
        /// <param name="iCountKind">ユニット回数種別</param>
        /// <param name="iUnitKind">ユニット種別</param>
        /// <returns>添え字に対応するメンバ変数の値</returns>
        public int this[int iCountKind, int iUnitKind]
        {
            get
            {
                // The count kind selects the array: EXUNIT reads the extension counts, ADPUNIT the
                // adapter counts, and every other value, not only ADPUNIT_MAX, reads the adapter
                // maximum array.
                if (iCountKind == (int)FXVAttachLimit.ATTACHMENT_COUNT_UNIT_KIND.EXUNIT)
                {
                    // An iUnitKind outside the chosen array's length throws
                    // IndexOutOfRangeException; for example, index 3 fails on either adapter
                    // array, whose length is 3.
                    return this.m_stAttachmentUnitCount.iExKindArray[iUnitKind];
                }
                else if (iCountKind == (int)FXVAttachLimit.ATTACHMENT_COUNT_UNIT_KIND.ADPUNIT)
                {
                    return this.m_stAttachmentUnitCount.iAdpKindArray[iUnitKind];
                }
                else
                {
                    return this.m_stAttachmentUnitCount.iAdpMaxArray[iUnitKind];
                }
            }
            set
            {
                // The setter makes the same choice as the getter, so a value written under a count
                // kind is read back under that same kind.
                if (iCountKind == (int)FXVAttachLimit.ATTACHMENT_COUNT_UNIT_KIND.EXUNIT)
                {
                    this.m_stAttachmentUnitCount.iExKindArray[iUnitKind] = value;
                }
                else if (iCountKind == (int)FXVAttachLimit.ATTACHMENT_COUNT_UNIT_KIND.ADPUNIT)
                {
                    this.m_stAttachmentUnitCount.iAdpKindArray[iUnitKind] = value;
                }
                else
                {
                    this.m_stAttachmentUnitCount.iAdpMaxArray[iUnitKind] = value;
                }
            }
        }

        #endregion
        #region コンストラクタ
        /// <summary>
        /// ST_ATTACHMENT_UNIT構造体の初期化を行います。
        /// </summary>
        public FXVAttachCount()
        {
            //StructATTACHMENT_UNITの初期化
            m_stAttachmentUnitCount.Initialize();
        }

        #endregion

    }


}
