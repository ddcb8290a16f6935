/*
 * Loads unit pictures for a dialog into the inherited image list and holds the per-unit row data
 * that the dialog shows as text. ImageListModelFXV gives each newly added file path the next value
 * of the inherited index counter. Under that index it also records a display width. The
 * constructor registers four error pictures so that GetIndexFXV can return one of them, chosen by
 * unit type, when asked for a path that was never added. UnitInfoListDataFXV keeps one unit's
 * fields, defaulting to "-", and GetItemDataKindString returns one of them by column kind, with
 * the error code formatted as hex or decimal.
 */
using System;
using System.Drawing;
using System.Collections.Generic;

using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SystemMonitor.Managed
{
    /// <summary>
    /// ユニット挿入可能数確認ﾀﾞｲｱﾛｸﾞ用のユニット画像管理クラス
    /// </summary>
    public class ImageListModelFXV : BaseImageListModel
    {
        /// <summary>表示可能幅を管理する辞書</summary>
        private Dictionary<int, int> m_DisplayWidthDictionary = new Dictionary<int, int>();

        /// <summary>エラージョブ画像のパス（CPU）</summary>
        private string m_errorImageCpuPath = string.Empty;

        /// <summary>エラージョブ画像のパス（電源）</summary>
        private string m_errorImagePowerPath = string.Empty;

        /// <summary>エラージョブ画像のパス（ADP）</summary>
        private string m_errorImageAdpPath = string.Empty;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="szImagePath">画像の存在するフォルダのパス</param>
        public ImageListModelFXV(string szImagePath)
        {
            // Every image held by the list is stored at 191 by 111 pixels, while the widths in
            // m_DisplayWidthDictionary come from each original bitmap's own width.
            m_imageList.ImageSize = new Size(191, 111);

            // 画像リストに画像を追加する
            m_errorImagePath = szImagePath + "allocerror_unit_fxv.bmp"; //エラー画像
            // The error pictures are registered here so that GetIndexFXV can fall back to them
            // later; a missing file is skipped silently by AddImageFXV and gets no index.
            AddImageFXV(m_errorImagePath);
            m_errorImagePowerPath = szImagePath + "allocerror_power_fxv.bmp"; //エラー画像(電源)
            AddImageFXV(m_errorImagePowerPath);
            m_errorImageAdpPath = szImagePath + "allocerror_adp_fxv.bmp";
            AddImageFXV(m_errorImageAdpPath);
            m_errorImageCpuPath = szImagePath + "allocerror_cpu_fxv.bmp";
            AddImageFXV(m_errorImageCpuPath);
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~ImageListModelFXV()
        {
            // Called from the finalizer, so false is passed, as in the standard dispose pattern.
            Dispose(false);
        }

        /// <summary>
        /// 指定画像があるかどうか
        /// </summary>
        public bool NonSupportProfileIndex(int iIndex)
        {
            // Only the general and power error pictures count here; an index belonging to the ADP
            // or CPU error picture returns false.
            if ((iIndex == GetIndex(m_errorImagePath))
                || (iIndex == GetIndex(m_errorImagePowerPath)))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 指定したパスの画像が登録されているインデックスを返します。(FXV用)
        /// 先に画像を登録しないとインデックスが取得できません。
        /// </summary>
        /// <param name="path"></param>
        /// <param name="UnitTypeAct"></param>
        /// <returns></returns>
        public virtual int GetIndexFXV(string path, UNIT_TYPE UnitTypeAct)
        {
            int nIndex = -1;

            // A registered path returns its own index; only an unknown path falls through to the
            // type-based error picture below.
            if (!m_indexDictionary.TryGetValue(path, out nIndex))
            {
                // The unit type picks the fallback: ExPower gives the power picture, CPU the CPU
                // picture, CHBD or ADPTR the ADP picture, and any other type, None included, the
                // general one. For example, an unregistered path with UNIT_TYPE.CHBD returns the
                // ADP error index.
                if (UNIT_TYPE.ExPower == UnitTypeAct)
                {
                    nIndex = m_indexDictionary[m_errorImagePowerPath];
                }
                else if (UNIT_TYPE.CPU == UnitTypeAct)
                {
                    nIndex = m_indexDictionary[m_errorImageCpuPath];
                }
                else if ((UNIT_TYPE.CHBD == UnitTypeAct) || (UNIT_TYPE.ADPTR == UnitTypeAct))
                {
                    nIndex = m_indexDictionary[m_errorImageAdpPath];
                }
                else
                {
                    nIndex = m_indexDictionary[m_errorImagePath];
                }
            }

            return nIndex;
        }

        /// <summary>
        /// 画像を追加します。(FXV用)
        /// </summary>
        /// <param name="szImagePath"></param>
        public virtual void AddImageFXV(string szImagePath)
        {
            // A null or empty path, or a file that does not exist, adds nothing and raises no
            // error, so the path stays unknown to GetIndexFXV.
            if (String.IsNullOrEmpty(szImagePath) || !System.IO.File.Exists(szImagePath))
            {
                return;
            }

            // A path already present is ignored, so each path keeps the index and bitmap it was
            // first given.
            if (!m_indexDictionary.ContainsKey(szImagePath))
            {
                Image OriginalBitmap = Image.FromFile(szImagePath);

                // Display width is clamped to at least 35 pixels: a 20-pixel-wide bitmap records
                // 35, a 60-pixel one records 60.
                int dispWidth = (OriginalBitmap.Width < 35) ? 35 : OriginalBitmap.Width;
                // The width is keyed by the current m_index before the post-increment on the next
                // line, so the width entry and the path entry share the same index value.
                m_DisplayWidthDictionary.Add(m_index, dispWidth);

                m_indexDictionary.Add(szImagePath, m_index++);
                // The original bitmap object is added; the list keeps it at its fixed image size.
                m_imageList.Images.Add(OriginalBitmap);
            }
        }

        /// <summary>
        /// 画像幅を取得します(FXV用)
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public int GetDisplayWidth(int index)
        {
            int DisplayWidth = -1;
            // TryGetValue sets its out value to 0 when the key is missing, so the next line resets
            // it to -1 to mark an unknown index.
            if (!m_DisplayWidthDictionary.TryGetValue(index, out DisplayWidth))
            {
                DisplayWidth = -1;
            }

            return DisplayWidth;
        }
    }

    /// <summary>
    /// ユニット挿入可能数確認ﾀﾞｲｱﾛｸﾞ用のユニットデータ保持用構造体
    /// </summary>
    internal class UnitInfoListDataFXV
    {
        /// <summary>ユニット名</summary>
        public string szUnitName;

        /// <summary>ポイント</summary>
        public string szPoint;

        /// <summary>IntelliNo</summary>
        public string szIntelliNo;

        /// <summary>接続元</summary>
        public string szStartXY;

        /// <summary>エラー状態</summary>
        public int iErrorStatus;

        /// <summary>エラーコード</summary>
        public int iErrorCode;

        /// <summary>ユニット画像番号</summary>
        public int iImageIndex;

        /// <summary>ネットワーク番号</summary>
        public string szNetStatNo;

        /// <summary>IPアドレス</summary>
        public string szIPAddress;

        /// <summary>IPv6アドレス</summary>
        public string szIPAddress_v6;

        /// <summary>ファームウェアバージョン</summary>
        public string szFirmwareVersion;

        /// <summary>製造情報</summary>
        public string szManufactureInfo;

        /// <summary>ユニット種別</summary>
        public UNIT_TYPE UnitTypeAct;

        /// <summary>ユニット幅をピクセル単位で保持する変数</summary>
        public int iColWidth;

        /// <summary>ユニットコード</summary>
        public ushort wUnitCode;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UnitInfoListDataFXV()
        {
            // Text fields start as "-" so that columns never filled still show a dash in the
            // dialog.
            szUnitName = "-";
            szPoint = "-";
            szIntelliNo = "-";
            szStartXY = "-";
            iErrorStatus = 0;
            iErrorCode = 0;
            szNetStatNo = "-";
            szIPAddress = "-";
            szIPAddress_v6 = "-";
            szFirmwareVersion = "-";
            szManufactureInfo = "-";
            UnitTypeAct = UNIT_TYPE.None;
            // -1 here matches the value GetDisplayWidth returns for an index that has no width.
            iColWidth = -1;
            wUnitCode = 0;
        }

        /// <summary>
        /// 取得した情報から指定した種別の文字列を返す
        /// </summary>
        /// <param name="itemKind">項目種別</param>
        /// <param name="iErrCodeCardinal">表示エラーコード：16進 or 10進</param>
        /// <returns>取得した情報</returns>
        public string GetItemDataKindString(Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.DisplayItemKind itemKind, int iErrCodeCardinal = 1)
        {
            // Any kind not handled below returns this dash unchanged.
            string szText = "-";

            switch (itemKind)
            {
                
                case Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.DisplayItemKind.IONo:     // 接続元
                    {
                        szText = szStartXY;
                    }
                    break;
                
                case Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.DisplayItemKind.UnitPoint:        // ポイント
                    {
                        szText = szPoint;
                    }
                    break;
                
                case Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.DisplayItemKind.UnitName:        // ユニット名
                    {
                        szText = szUnitName;
                    }
                    break;
                
                case Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.DisplayItemKind.ErrorStatus:       // エラー状態＆エラーコード
                    {
                        // An error code of 0 leaves the dash, so units without an error show "-"
                        // rather than "H0000".
                        if (0 != iErrorCode)
                        {
                            // A cardinal of 1 (the default) gives "H" plus at least four
                            // upper-case hex digits: 4096 becomes "H1000" and 255 becomes "H00FF".
                            // A cardinal of 0 gives decimal "4096". Any other value leaves the
                            // dash.
                            if (1 == iErrCodeCardinal)
                            {
                                //16進表示
                                szText = "H" + string.Format("{0:X4}", iErrorCode);
                            }
                            else if (iErrCodeCardinal == 0)
                            {
                                //10進表示
                                szText = string.Format("{0}", iErrorCode);
                            }
                        }
                    }
                    break;
                
                case Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.DisplayItemKind.NetStatNo:       // ネットワーク番号  
                    {
                        szText = szNetStatNo;
                    }
                    break;
                

                case Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.DisplayItemKind.IPAddressV4:     // IPアドレス
                    {
                        szText = szIPAddress;
                    }
                    break;

                case Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.DisplayItemKind.IPAddressV6:     // IPv6アドレス
                    {
                        szText = szIPAddress_v6;
                    }
                    break;
                
                case Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.DisplayItemKind.FirmwareVersion:    // FW Ver.
                    {
                        szText = szFirmwareVersion;
                    }
                    break;

                case Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.DisplayItemKind.UnitStructure:     // ユニット構成情報
                    {
                        szText = szManufactureInfo;
                    }
                    break;
               
                // Kinds without a case here, for example any the dialog adds later, fall back to
                // "-".
                default:        // それ以外
                    break;
            }

            return szText;
        }
    }
}
