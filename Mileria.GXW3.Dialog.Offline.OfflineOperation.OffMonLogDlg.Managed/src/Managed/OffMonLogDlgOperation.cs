/*
 * Builds the list of log viewer windows for the dialog and asks whether a given window is open.
 * OffMonLogDlgOperation delegates to OffMonLogDlgOperationAdapter, which makes a new
 * ServiceProvider on each call, gets an IOffMonController from it, and forwards the request.
 * GetGLVWndInfoList turns the controller's parallel title and identifier lists into
 * OffMonDataGridRow objects. It keeps at most 100 rows and highlights each row whose kind and
 * title match another entry.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace Mileria.GXW3.Dialog.Offline.OfflineOperation.OffMonLogDlg.Managed
{
    /// <summary>
    /// OffMonLogDlgOperationクラス [4.27.0.1]作成
    /// </summary>
    internal class OffMonLogDlgOperation
    {
        #region 宣言部

        /// <summary>アダプタ</summary>
        private OffMonLogDlgOperationAdapter _adapter;

        /// <summary>2重起動の対象データグリッドの背景色</summary>
        public readonly Color DuplicationColor = Color.FromArgb(255, 236, 53);

        #endregion 宣言部



        #region 構築・読込・消去

        /// <summary>
        /// コンストラクタ [4.27.0.1]作成
        /// </summary>
        public OffMonLogDlgOperation()
        {
            // The adapter keeps no state of its own, so one instance serves every call made on
            // this object.
            _adapter = new OffMonLogDlgOperationAdapter();
        }

        #endregion 構築・読込・消去



        #region publicメソッド

        /// <summary>
        /// ログビューアーウィンドウ情報を取得する。 [4.27.0.1]作成
        /// </summary>
        /// <param name="count">件数</param>
        /// <param name="gridrowlist">ログビューアーの記録ウィンドウ情報(OffMonDataGridRow)のList</param>
        /// <returns>
        /// 取得成功：true
        /// 取得失敗：false
        /// 対象が0件：true
        /// 
        /// gridrowlistに格納するのは先頭から最大100件まで。
        /// </returns>
        public bool GetGLVWndInfoList(ref int count, ref List<OffMonDataGridRow> gridrowlist)
        {
            // Only the adapter sets this result, and the loop never changes it. After a failure
            // the adapter has reset count to 0, so the method adds no rows and returns false.
            bool ret = true;

            // The adapter fills in the culture, but this method never reads it.
            string culture = string.Empty;
            List<string> titlelist;
            List<uint> wndidlist;
            OffMonDataGridRow row;


            // The adapter hands these lists to the controller's out parameters, so they are
            // replaced by the controller's own lists.
            titlelist = new List<string>();
            wndidlist = new List<uint>();

            //  各データを取得する
            ret = _adapter.GetGLVWndInfoList(ref culture, ref count, ref titlelist, ref wndidlist);

            //  countが0よりも大きい
            if (0 != count)
            {
                // Indexing assumes count is no larger than either list. With count 150, only rows
                // 0 to 99 are built, but the duplicate scan below still compares each of them
                // against all 150 entries.
                for (int i = 0; i < count; i++)
                {
                    //  100以上は取得しない
                    //  ViewSetting.dat内2重起動禁止が実装されていないので、まともに起動数カウント処理が実装されず、起動時に変なエラーが出てしまう対応
                    if (100 <= i)
                    {
                        break;
                    }


                    // Rows are appended to whatever gridrowlist already holds; the list is not
                    // cleared here.
                    row = new OffMonDataGridRow();

                    //  情報格納
                    row.windowid = wndidlist[i];
                    row.title = titlelist[i];


                    //  二重起動かどうかのチェック
                    for (int j = 0; j < count; j++)
                    {
                        // Skipping the entry itself is needed, or every row would match itself and
                        // be coloured.
                        if (i != j)
                        {
                            // Dropping the low 8 bits makes identifiers that differ only there
                            // count as the same kind. For example, 0x1203 and 0x12A7 both give
                            // 0x12.
                            uint kind_i = wndidlist[i] >> 8; //Bit,Context,Type
                            uint kind_j = wndidlist[j] >> 8; //Bit,Context,Type

                            //  種別が同じでタイトルが同じなら[二重起動禁止]
                            if ((kind_i == kind_j) && (titlelist[i] == titlelist[j]))
                            {
                                //  背景色を変える。
                                row.DefaultCellStyle.BackColor = DuplicationColor;
                                // One match is enough to colour this row. Both rows of a matching
                                // pair end up coloured, because each one scans all the others.
                                break;
                            }
                        }
                    }

                    //  gridrowlistに格納
                    gridrowlist.Add(row);
                }
            }

            // This is also true when the controller reports zero entries, and the list is then
            // left unchanged.
            return ret;
        }


        /// <summary>
        /// ログビューアーが起動中か判断する [4.27.0.1]作成
        /// </summary>
        /// <param name="wndid">ログビューアー記録ウインドウ情報のeWindowID</param>
        /// <returns>
        /// 起動中：trueを返す
        /// 未起動：falseを返す
        /// </returns>
        public bool IsOpenGLVWnd(uint wndid)
        {
            // The answer comes straight from the controller, through a new service lookup on each
            // call.
            return _adapter.IsOpenGLVWnd(wndid);
        }

        #endregion publicメソッド
    }



    /// <summary>
    ///  [4.27.0.1]作成。
    /// </summary>
    internal class OffMonLogDlgOperationAdapter
    {
        /// <summary>
        /// コンストラクタです。 [4.27.0.1]作成
        /// </summary>
        public OffMonLogDlgOperationAdapter()
        {
        }

        /// <summary>
        /// メソッドです。
        /// </summary>
        /// <param name="culture">カルチャ</param>
        /// <param name="count">件数</param>
        /// <param name="titlelist">ビューグループ名、アプリケーション名</param>
        /// <param name="wndidlist">ウインドウ識別子</param>
        /// <returns>
        /// 取得成功：true
        /// 取得失敗：false
        /// </returns>
        public bool GetGLVWndInfoList(ref string culture, ref int count, ref List<string> titlelist, ref List<uint> wndidlist)
        {
            bool ret = true;
            Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation.IOffMonController offmon;


            Mileria.GXW3.ServiceBus.Managed.ServiceProvider provider =
                new Mileria.GXW3.ServiceBus.Managed.ServiceProvider();

            // ProvideService sets offmon through its out parameter before any use.
            provider.ProvideService(out offmon);

            // A nonzero return from the controller means failure. Culture and count are then
            // cleared so the caller builds no rows, while the lists keep whatever the controller
            // returned.
            if (0 != offmon.GetGLVWndInfoList(out culture, out count, out titlelist, out wndidlist))
            {
                //  カルチャ,行数を初期化
                culture = "";
                count = 0;
                ret = false;
            }

            return ret;
        }



        /// <summary>
        /// メソッドです。
        /// </summary>
        /// <param name="wndid">ウインドウ識別子</param>
        /// <returns>起動中ならtrue</returns>
        public bool IsOpenGLVWnd(uint wndid)
        {
            Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation.IOffMonController offmon;

            Mileria.GXW3.ServiceBus.Managed.ServiceProvider provider =
                new Mileria.GXW3.ServiceBus.Managed.ServiceProvider();

            // As in GetGLVWndInfoList, the controller is fetched anew for every query.
            provider.ProvideService(out offmon);

            return offmon.IsOpenGLVWnd(wndid);
        }

    }

}
