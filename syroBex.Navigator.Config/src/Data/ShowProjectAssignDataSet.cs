/*
 * Builds, at construction, two fixed lookup tables that map model-name strings taken from
 * MSGResources to ShowProjectAssignList entries for the model selection screen's icons. Each entry
 * holds a bitmap for an assignable project, a bitmap for a non-assignable one, and two offset
 * values. One table holds only the FX5 sub-series names and the other holds every other model.
 * Each table has its own lookup method, so a caller must query the table that matches the kind of
 * name it holds. No entries are added or removed after the constructor, and both lookups return
 * null rather than throwing when a non-null name is not present.
 */
using System.Collections.Generic;

namespace syroBex.Navigator.Config.Data
{
    using syroBex.Navigator.Config.Resources.Properties;

    /// <summary>
    /// 機種選択画面アイコン表示用データセットクラス
    /// </summary>
    public class ShowProjectAssignDataSet
    {
        #region ===--- メンバ変数 ---===
        //機種シリーズ毎のプロジェクトアサイン可/不可アイコン情報リスト（FX5以外）
        //Dictionary<機種シリーズ, ShowProjectAssignList>
        Dictionary<string, ShowProjectAssignList> m_ShowProjectAssign = null;
        //機種シリーズ毎のプロジェクトアサイン可/不可アイコン情報リスト（FX5）
        //Dictionary<機種シリーズ, ShowProjectAssignList>
        Dictionary<string, ShowProjectAssignList> m_ShowProjectAssignSubSeriesFXV = null;
        #endregion

        #region ===--- プロパティ ---===
        #endregion

        #region ===--- コンストラクタ ---===
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ShowProjectAssignDataSet()
        {
            // Both tables are complete as soon as the object exists, so either Get method can be
            // called right after construction with no separate load step.
            InitializeList();
        }
        #endregion

        #region ===--- イベント ---===
        #endregion

        #region ===--- イベントハンドラ ---===
        #endregion

        #region ===--- プライベートメソッド ---===
        /// <summary>
        /// Dictionary型リストの初期化
        /// </summary>
        private void InitializeList()
        {
            // Both dictionaries use the default string comparer, so lookups are ordinal and
            // case-sensitive: a name that differs from a resource key only in letter case finds
            // nothing.
            m_ShowProjectAssign = new Dictionary<string, ShowProjectAssignList>();
            // Because this is a separate dictionary, a key here may equal a key in
            // m_ShowProjectAssign without error. Dictionary.Add throws ArgumentException if the
            // same key is added twice to one dictionary, which would abort the constructor, so
            // every resource string within one table must be distinct.
            m_ShowProjectAssignSubSeriesFXV = new Dictionary<string, ShowProjectAssignList>();
            // Each entry takes the first bitmap as bmpAssignPrj, the second as bmpNotAssignPrj,
            // and then OffSetLength and OffSetSide. Every key from here through GS25WX uses the
            // ID_0007/ID_0008 pair with offsets 4 and 4. Every later entry in both tables uses
            // offsets 8 and 0.
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_GT16X, new ShowProjectAssignList(Resources.ID_0007, Resources.ID_0008, 4, 4));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_GT16S, new ShowProjectAssignList(Resources.ID_0007, Resources.ID_0008, 4, 4));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_GT16SEX, new ShowProjectAssignList(Resources.ID_0007, Resources.ID_0008, 4, 4));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_GT16V, new ShowProjectAssignList(Resources.ID_0007, Resources.ID_0008, 4, 4));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_GT165V, new ShowProjectAssignList(Resources.ID_0007, Resources.ID_0008, 4, 4));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_GT15X, new ShowProjectAssignList(Resources.ID_0007, Resources.ID_0008, 4, 4));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_GT15S, new ShowProjectAssignList(Resources.ID_0007, Resources.ID_0008, 4, 4));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_GT15V, new ShowProjectAssignList(Resources.ID_0007, Resources.ID_0008, 4, 4));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_GT155V, new ShowProjectAssignList(Resources.ID_0007, Resources.ID_0008, 4, 4));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_GT15Q, new ShowProjectAssignList(Resources.ID_0007, Resources.ID_0008, 4, 4));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_GT14QBD, new ShowProjectAssignList(Resources.ID_0007, Resources.ID_0008, 4, 4));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_GT14QBDE, new ShowProjectAssignList(Resources.ID_0007, Resources.ID_0008, 4, 4));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_GT12V, new ShowProjectAssignList(Resources.ID_0007, Resources.ID_0008, 4, 4));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_GT11Q, new ShowProjectAssignList(Resources.ID_0007, Resources.ID_0008, 4, 4));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_GT11QBDA, new ShowProjectAssignList(Resources.ID_0007, Resources.ID_0008, 4, 4));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_GT11QBDQ, new ShowProjectAssignList(Resources.ID_0007, Resources.ID_0008, 4, 4));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_GT10Q, new ShowProjectAssignList(Resources.ID_0007, Resources.ID_0008, 4, 4));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_GT1030, new ShowProjectAssignList(Resources.ID_0007, Resources.ID_0008, 4, 4));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_GT1020, new ShowProjectAssignList(Resources.ID_0007, Resources.ID_0008, 4, 4));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_GT27X, new ShowProjectAssignList(Resources.ID_0007, Resources.ID_0008, 4, 4));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_GT27S, new ShowProjectAssignList(Resources.ID_0007, Resources.ID_0008, 4, 4));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_GT27SEX, new ShowProjectAssignList(Resources.ID_0007, Resources.ID_0008, 4, 4));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_GT27V, new ShowProjectAssignList(Resources.ID_0007, Resources.ID_0008, 4, 4));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_GT2705V, new ShowProjectAssignList(Resources.ID_0007, Resources.ID_0008, 4, 4));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_GT25WX, new ShowProjectAssignList(Resources.ID_0007, Resources.ID_0008, 4, 4));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_GT25W, new ShowProjectAssignList(Resources.ID_0007, Resources.ID_0008, 4, 4));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_GT25S, new ShowProjectAssignList(Resources.ID_0007, Resources.ID_0008, 4, 4));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_GT25V, new ShowProjectAssignList(Resources.ID_0007, Resources.ID_0008, 4, 4));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_GT2505V, new ShowProjectAssignList(Resources.ID_0007, Resources.ID_0008, 4, 4));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_GT23V, new ShowProjectAssignList(Resources.ID_0007, Resources.ID_0008, 4, 4));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_GT2107W, new ShowProjectAssignList(Resources.ID_0007, Resources.ID_0008, 4, 4));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_GT2105Q, new ShowProjectAssignList(Resources.ID_0007, Resources.ID_0008, 4, 4));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_GT2104R, new ShowProjectAssignList(Resources.ID_0007, Resources.ID_0008, 4, 4));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_GT2104P, new ShowProjectAssignList(Resources.ID_0007, Resources.ID_0008, 4, 4));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_GT2103P, new ShowProjectAssignList(Resources.ID_0007, Resources.ID_0008, 4, 4));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_GTSOFTGOT2000, new ShowProjectAssignList(Resources.ID_0007, Resources.ID_0008, 4, 4));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_GS21W, new ShowProjectAssignList(Resources.ID_0007, Resources.ID_0008, 4, 4));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_GS21WN, new ShowProjectAssignList(Resources.ID_0007, Resources.ID_0008, 4, 4));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_GS25WX, new ShowProjectAssignList(Resources.ID_0007, Resources.ID_0008, 4, 4));
            // From L02SCPU through LJ72GF15T2 the pair switches to ID_0003/ID_0004 with offsets 8
            // and 0; the FX3 entries further down reuse this same pair.
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_L02SCPU, new ShowProjectAssignList(Resources.ID_0003, Resources.ID_0004, 8, 0));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_L02SCPUP, new ShowProjectAssignList(Resources.ID_0003, Resources.ID_0004, 8, 0));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_L02CPU, new ShowProjectAssignList(Resources.ID_0003, Resources.ID_0004, 8, 0));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_L02CPUP, new ShowProjectAssignList(Resources.ID_0003, Resources.ID_0004, 8, 0));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_L06CPU, new ShowProjectAssignList(Resources.ID_0003, Resources.ID_0004, 8, 0));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_L06CPUP, new ShowProjectAssignList(Resources.ID_0003, Resources.ID_0004, 8, 0));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_L26CPU, new ShowProjectAssignList(Resources.ID_0003, Resources.ID_0004, 8, 0));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_L26CPUP, new ShowProjectAssignList(Resources.ID_0003, Resources.ID_0004, 8, 0));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_L26CPUBT, new ShowProjectAssignList(Resources.ID_0003, Resources.ID_0004, 8, 0));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_L26CPUPBT, new ShowProjectAssignList(Resources.ID_0003, Resources.ID_0004, 8, 0));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_LJ72GF15T2, new ShowProjectAssignList(Resources.ID_0003, Resources.ID_0004, 8, 0));
            // R00CPU through R16NCCPU use ID_0001/ID_0002, the same pair and offsets that the FX5
            // sub-series table uses below.
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_R00CPU, new ShowProjectAssignList(Resources.ID_0001, Resources.ID_0002, 8, 0));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_R01CPU, new ShowProjectAssignList(Resources.ID_0001, Resources.ID_0002, 8, 0));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_R02CPU, new ShowProjectAssignList(Resources.ID_0001, Resources.ID_0002, 8, 0));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_R04CPU, new ShowProjectAssignList(Resources.ID_0001, Resources.ID_0002, 8, 0));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_R04ENCPU, new ShowProjectAssignList(Resources.ID_0001, Resources.ID_0002, 8, 0));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_R08CPU, new ShowProjectAssignList(Resources.ID_0001, Resources.ID_0002, 8, 0));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_R08ENCPU, new ShowProjectAssignList(Resources.ID_0001, Resources.ID_0002, 8, 0));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_R16CPU, new ShowProjectAssignList(Resources.ID_0001, Resources.ID_0002, 8, 0));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_R16ENCPU, new ShowProjectAssignList(Resources.ID_0001, Resources.ID_0002, 8, 0));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_R32CPU, new ShowProjectAssignList(Resources.ID_0001, Resources.ID_0002, 8, 0));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_R32ENCPU, new ShowProjectAssignList(Resources.ID_0001, Resources.ID_0002, 8, 0));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_R120CPU, new ShowProjectAssignList(Resources.ID_0001, Resources.ID_0002, 8, 0));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_R120ENCPU, new ShowProjectAssignList(Resources.ID_0001, Resources.ID_0002, 8, 0));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_R08PCPU, new ShowProjectAssignList(Resources.ID_0001, Resources.ID_0002, 8, 0));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_R16PCPU, new ShowProjectAssignList(Resources.ID_0001, Resources.ID_0002, 8, 0));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_R32PCPU, new ShowProjectAssignList(Resources.ID_0001, Resources.ID_0002, 8, 0));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_R120PCPU, new ShowProjectAssignList(Resources.ID_0001, Resources.ID_0002, 8, 0));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_R08PSFCPU, new ShowProjectAssignList(Resources.ID_0001, Resources.ID_0002, 8, 0));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_R16PSFCPU, new ShowProjectAssignList(Resources.ID_0001, Resources.ID_0002, 8, 0));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_R32PSFCPU, new ShowProjectAssignList(Resources.ID_0001, Resources.ID_0002, 8, 0));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_R120PSFCPU, new ShowProjectAssignList(Resources.ID_0001, Resources.ID_0002, 8, 0));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_R08SFCPU, new ShowProjectAssignList(Resources.ID_0001, Resources.ID_0002, 8, 0));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_R16SFCPU, new ShowProjectAssignList(Resources.ID_0001, Resources.ID_0002, 8, 0));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_R32SFCPU, new ShowProjectAssignList(Resources.ID_0001, Resources.ID_0002, 8, 0));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_R120SFCPU, new ShowProjectAssignList(Resources.ID_0001, Resources.ID_0002, 8, 0));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_RJ72GF15T2, new ShowProjectAssignList(Resources.ID_0001, Resources.ID_0002, 8, 0));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_RJ72GF15T2SR, new ShowProjectAssignList(Resources.ID_0001, Resources.ID_0002, 8, 0));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_RJ72GF15T2LR, new ShowProjectAssignList(Resources.ID_0001, Resources.ID_0002, 8, 0));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_R16NCCPU, new ShowProjectAssignList(Resources.ID_0001, Resources.ID_0002, 8, 0));
            // The three MT entries share their own pair, ID_0005/ID_0006.
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_R16MTCPU, new ShowProjectAssignList(Resources.ID_0005, Resources.ID_0006, 8, 0));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_R32MTCPU, new ShowProjectAssignList(Resources.ID_0005, Resources.ID_0006, 8, 0));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_R64MTCPU, new ShowProjectAssignList(Resources.ID_0005, Resources.ID_0006, 8, 0));
            // R16RTCPU is the only entry in either table that uses ID_0009/ID_0010.
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_R16RTCPU, new ShowProjectAssignList(Resources.ID_0009, Resources.ID_0010, 8, 0));
            // The FX3 entries go back to ID_0003/ID_0004, matching the L group above.
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_FX3UCPU, new ShowProjectAssignList(Resources.ID_0003, Resources.ID_0004, 8, 0));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_FX3UCCPU, new ShowProjectAssignList(Resources.ID_0003, Resources.ID_0004, 8, 0));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_FX3UCLTCPU, new ShowProjectAssignList(Resources.ID_0003, Resources.ID_0004, 8, 0));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_FX3GCPU, new ShowProjectAssignList(Resources.ID_0003, Resources.ID_0004, 8, 0));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_FX3GCCPU, new ShowProjectAssignList(Resources.ID_0003, Resources.ID_0004, 8, 0));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_FX3SCPU, new ShowProjectAssignList(Resources.ID_0003, Resources.ID_0004, 8, 0));
            m_ShowProjectAssign.Add(MSGResources.IDS_PROJECTASSIGN_FX3GECPU, new ShowProjectAssignList(Resources.ID_0003, Resources.ID_0004, 8, 0));

            // Only these three sub-series names live in this table. Looking them up through
            // GetShowProjectAssign returns null unless the same string also happens to be a key in
            // the other table.
            m_ShowProjectAssignSubSeriesFXV.Add(MSGResources.IDS_PROJECTASSIGN_FX5U, new ShowProjectAssignList(Resources.ID_0001, Resources.ID_0002, 8, 0));
            m_ShowProjectAssignSubSeriesFXV.Add(MSGResources.IDS_PROJECTASSIGN_FX5S, new ShowProjectAssignList(Resources.ID_0001, Resources.ID_0002, 8, 0));
            m_ShowProjectAssignSubSeriesFXV.Add(MSGResources.IDS_PROJECTASSIGN_FX5UJ, new ShowProjectAssignList(Resources.ID_0001, Resources.ID_0002, 8, 0));

        }
        #endregion

        #region ===--- パブリックメソッド ---===
        /// <summary>
        /// 機種アイコン情報取得（FX5以外）メソッド
        /// </summary>
        public ShowProjectAssignList GetShowProjectAssign(string strFormName)
        {
            // Starts as null, so every path that finds no entry returns null; callers must check
            // the result before using it.
            ShowProjectAssignList retObj = null;

            // If the table is missing, this returns null in the same way as for an unknown name,
            // instead of throwing.
            if (m_ShowProjectAssign == null)
            {
                //無し
                return retObj;
            }

            // ContainsKey throws ArgumentNullException for a null key, so strFormName must not be
            // null; an empty or unknown name simply falls through to null. Example: passing the
            // IDS_PROJECTASSIGN_R16RTCPU string yields the entry with ID_0009/ID_0010 and offsets
            // 8 and 0.
            if (m_ShowProjectAssign.ContainsKey(strFormName))
            {
                // The stored instance itself is returned, not a copy, so setting its properties
                // changes what every later lookup for the same name receives.
                retObj = m_ShowProjectAssign[strFormName];
            }

            // A null result does not tell the caller whether the name is unknown or belongs to the
            // sub-series table instead.
            return retObj;
        }

        /// <summary>
        /// 機種アイコン情報取得（FXVサブシリーズ用）メソッド
        /// </summary>
        public ShowProjectAssignList GetShowProjectAssignSubSeriesFXV(string strSubSeriesName)
        {
            // Follows the same pattern as GetShowProjectAssign, but searches only the FX5
            // sub-series table.
            ShowProjectAssignList retObj = null;

            // Returns null for a missing table, just as for a name that is not found.
            if (m_ShowProjectAssignSubSeriesFXV == null)
            {
                //無し
                return retObj;
            }

            // strSubSeriesName must not be null, since ContainsKey throws ArgumentNullException. A
            // model name that is not one of the three sub-series keys returns null. Example: the
            // IDS_PROJECTASSIGN_FX5S string returns the entry with ID_0001/ID_0002 and offsets 8
            // and 0.
            if (m_ShowProjectAssignSubSeriesFXV.ContainsKey(strSubSeriesName))
            {
                // As in the other lookup, the shared stored instance is returned, so changes made
                // through its setters persist for later calls.
                retObj = m_ShowProjectAssignSubSeriesFXV[strSubSeriesName];
            }

            return retObj;
        }
        #endregion
    }
}
