/*
 * Holds one model's icon data: the bitmap for an assignable project, the bitmap for a
 * non-assignable one, and two unsigned offsets, all set by the constructor and all replaceable
 * through public setters.
 */
using System.Drawing;

namespace syroBex.Navigator.Config.Data
{
    /// <summary>
    /// プロジェクトアサイン可/不可ファイルにおけるファイル名リストクラス
    /// </summary>
    public class ShowProjectAssignList
    {
        #region ===--- メンバ変数 ---===
        //プロジェクトアサインファイル用イメージ
        Bitmap m_bmpAssignPrj = null;
        //プロジェクトアサイン不可ファイル用イメージ
        Bitmap m_bmpNotAssignPrj = null;
        //オフセット(縦)
        uint m_OffSetLength;
        //オフセット(横)
        uint m_OffSetSide;
        #endregion

        #region ===--- プロパティ ---===
        /// <summary>
        /// プロジェクトアサインファイル用イメージ
        /// </summary>
        public Bitmap bmpAssignPrj
        {
            get { return m_bmpAssignPrj; }
            // The setter stores the reference as given, so a null assigned here is what later
            // readers get.
            set { m_bmpAssignPrj = value; }
        }
        /// <summary>
        /// プロジェクトアサイン不可ファイル用イメージ
        /// </summary>
        public Bitmap bmpNotAssignPrj
        {
            get { return m_bmpNotAssignPrj; }
            set { m_bmpNotAssignPrj = value; }
        }
        /// <summary>
        /// Being uint, these offsets cannot be negative; the data set passes either 4 and 4 or 8
        /// and 0.
        /// </summary>
        public uint OffSetLength
        {
            get { return m_OffSetLength; }
            set { m_OffSetLength = value; }
        }
        public uint OffSetSide
        {
            get { return m_OffSetSide; }
            set { m_OffSetSide = value; }
        }
        #endregion

        #region ===--- メソッド ---===
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ShowProjectAssignList(Bitmap bmpAssignPrj, Bitmap bmpNotAssignPrj, uint OffSetLength, uint OffSetSide)
        {
            // Stores the bitmap references directly, with no copy or null check, so an entry
            // shares whatever Bitmap objects the caller passes in.
            m_bmpAssignPrj = bmpAssignPrj;
            m_bmpNotAssignPrj = bmpNotAssignPrj;
            m_OffSetLength = OffSetLength;
            m_OffSetSide = OffSetSide;
        }
        #endregion 
    }
}
