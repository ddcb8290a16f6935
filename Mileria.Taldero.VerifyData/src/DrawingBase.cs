using System.Collections.Generic;
using Mileria.Taldero.Exception;
using Mileria.Taldero.VerifyData.LCS;
using System.Drawing;

namespace Mileria.Taldero.VerifyData
{
    /// <summary>
    /// 描画の基本クラス
    /// </summary>
    public abstract class DrawingBase
    {
        /// <summary>
        /// マネージャ
        /// </summary>
        protected VerifyImageManager ImageManager { get; set; }

        /// <summary>
        /// 画像の最小幅
        /// </summary>
        protected readonly int MinBitmapWidth = 100;

        /// <summary>
        /// 画像の最小高さ
        /// </summary>
        protected readonly int MinBitmapHeight = 100;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="manager">ビットマップマネージャ</param>
        public DrawingBase(VerifyImageManager manager)
        {
            // The manager is shared by every drawing call made by the derived class.
            ImageManager = manager;
        }

        /// <summary>
        /// マッピングする
        /// </summary>
        /// <typeparam name="T">比較型：Mileria.Taldero.VerifyData.LCS.IDisplayFilter</typeparam>
        /// <param name="src">ソースデータ</param>
        /// <param name="dest">比較データ</param>
        public abstract void Mapping<T>(List<T> src,List<T>dest) where T : class;

        /// <summary>
        /// 拡大処理
        /// </summary>
        /// <typeparam name="T">比較型：Mileria.Taldero.VerifyData.LCS.IDisplayFilter</typeparam>
        /// <param name="src">ソースデータ</param>
        /// <param name="dest">比較データ</param>
        /// <param name="scale">倍率</param>
        public abstract void Zoom<T>(List<T> src, List<T> dest, int scale) where T : class;

        /// <summary>
        /// 描画処理
        /// </summary>
        /// <typeparam name="T">比較型：Mileria.Taldero.VerifyData.LCS.IDisplayFilter</typeparam>
        /// <param name="parts">描画するリスト</param>
        /// <param name="area">描画する範囲</param>
        /// <param name="image">フォーカス移動時描画するビットマップ</param>
        /// <param name="drawFocus">フォーカスを描画するかどうか</param>
        /// <returns>フォーカスを描画するページ</returns>
        public abstract Bitmap Draw<T>(List<T> parts, RectangleF area, Bitmap image,bool drawFocus=true)
            where T : class;

        /// <summary>
        /// 印刷プレビュー用描画処理
        /// </summary>
        /// <typeparam name="T">比較型：Mileria.Taldero.VerifyData.LCS.IDisplayFilter</typeparam>
        /// <param name="parts">描画するリスト</param>
        /// <param name="area">描画する範囲</param>
        /// <param name="isPrint">印刷かどうか</param>
        /// <returns>画像</returns>
        public abstract Bitmap DrawForPrintPreview<T>(List<T> parts, RectangleF area, bool isPrint) where T : class;

        /// <summary>
        /// 表示一覧を生成する。
        /// </summary>
        /// <typeparam name="T">>比較型：Mileria.Taldero.VerifyData.LCS.IDisplayFilter</typeparam>
        /// <param name="alignedList">アライメントリスト</param>
        /// <param name="filter">フィルタ</param>
        /// <returns>表示リスト</returns>
        public List<T> CreateDisplayList<T>(List<T> alignedList, DisplayFilterType filter) where T:IDisplayFilter
        {
            // The method builds a new list and leaves the aligned list untouched. Order is
            // preserved, and an empty input gives an empty list. A null alignedList throws.
            List<T> list = new List<T>();
            alignedList.ForEach(item=>{
                // Each item decides its own visibility for the given filter.
                if (item.IsDisplay(filter))
                {
                    list.Add(item);
                }
            });
            return list;
        }
    }
}
