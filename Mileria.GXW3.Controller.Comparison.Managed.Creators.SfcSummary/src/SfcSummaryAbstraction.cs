/*
 * Supplies the SFC summary comparison's data-side settings: an icon image built once and cached,
 * the fixed table name "second_comparison" returned by GetTableName, and a result-title hook that
 * leaves the result unchanged. SfcSummaryControl reads its icon, result list and element checks
 * through this type.
 */
using Mileria.GXW3.Controller.Comparison.Managed.Creators.Properties;
using Mileria.GXW3.Entity.Managed.Base.Comparison;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Mileria.GXW3.Controller.Comparison.Managed.Creators.SfcSummary
{
    public class SfcSummaryAbstraction : SummaryAbstraction
    {
        #region public properties

        // アイコン
        public Image Icon
        {
            get
            {
                // The bitmap is built on the first read and kept in m_icon, so every later read
                // returns the same Image instance.
                if( m_icon == null)
                {
                    m_icon = Creators.SfcSummary.Properties.Resources.SfcEditor.ToBitmap();
                    Creators.SfcSummary.Properties.Resources.SfcEditor.Dispose();
                }

                return m_icon;
            }
        }
        #endregion

        #region private members

        // アイコン
        private Image m_icon;
        #endregion

        #region overridden implementations

        // テーブル名取得
        public override string GetTableName()
        {
            return "second_comparison";
        }

        // 比較でのタイトル変更
        public override void ChangeResultTitle( IBaseResult e )
        {
        }
        #endregion
    }
}
