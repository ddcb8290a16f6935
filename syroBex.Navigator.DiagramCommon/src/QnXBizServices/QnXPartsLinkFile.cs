/*
 * Shows a linked or imported file as a bitmap figure. Its picture is the shell icon of that file,
 * or a unit bitmap from the data manager when unit display is enabled. GetPropertyLinkFilePath
 * sorts the entry into class library, import or link file and supplies the path, and the image,
 * tooltip and double-click methods branch on that result: a class-library entry gets a blank
 * image, an empty tooltip and an exception on double-click. Every image passes through the private
 * SetImage(Bitmap), which paints it centered onto the node's existing image and sets the node's
 * figure/text mode. InitializeNode and ChangeProperty both rebuild the label and the image.
 */
using System;
using System.Text;
using System.Drawing;
using System.Runtime.InteropServices;
using Syncfusion.Windows.Forms.Diagram;

using syroBex.Navigator.Config;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.QnXData;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap;

namespace syroBex.Navigator.DiagramCommon.QnXBizServices
{
    /// <summary>
    /// QnX対象アイテムシリーズ: リンクファイルクラスです
    /// </summary>
    [Serializable]
    public class QnXPartsLinkFile : AbstractQnXPartsFigure
    {
        #region フィールド
           
        #endregion

        #region プロパティ
        #endregion

        #region コンストラクタ/デストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public QnXPartsLinkFile() 
            : base()
        {           
        }

        ///<summary>
        /// コピーコンストラクタ
        ///</summary>
        ///<param name="src">コピー元インスタンス</param>
        public QnXPartsLinkFile(QnXPartsLinkFile src)
            : base(src)
        {
        }
        #endregion

        #region メソッド

        ///<summary>
        ///  コピーして同じ構造を作成します
        ///</summary>
        public override Object Clone()
        {
            return new QnXPartsLinkFile(this);
        }

        /// <summary>
        /// 描画ノードの初期化イベント
        /// <param name="isReLoad">プロジェクト編集/クラスライブラリ編集初期化時のみ指定</param>
        /// </summary>
        public override void InitializeNode(bool isReLoad)
        {
            base.InitializeNode(isReLoad);

            // The frame colour is set before the type check below, so it is applied even when
            // initialization then throws.
            ShapeNode.LineStyle.LineColor = syroBex.Navigator.DiagramCommon.BizServices.BizDefine.FRAME_COLOR_BLACK;

            #region Check

            // The node must be a BaseBitmapImage because the image helpers draw into its Image.
            if (!(ShapeNode is BaseBitmapImage))
            {
                throw new System.InvalidOperationException();
            }

            #endregion
                    
            UnitInfo unitInfo = PartsAttributes.SpecificUnitInfo as UnitInfo;
            BaseBitmapImage baseBitmapImage = ShapeNode as BaseBitmapImage;

            // The label is built before SetImage, and SetImage may throw when the data manager is
            // missing.
            CreateUnitLabelstring();

            SetImage();

            // Padding, font orientation and font colour come from the unit info; without unit info
            // the node keeps its current display settings.
            if (baseBitmapImage != null && unitInfo != null)
            {
                baseBitmapImage.SetDisplayInfo(unitInfo.UnitDispPadding, unitInfo.UnitDispFontOrientation, unitInfo.UnitDispFontColor);
            }

            ((IBaseShapeIF)ShapeNode).BizService.PartsAttributes.GetObject().DrawOrder = ShapeNode.ZOrder;
        }

        /// <summary>
        /// プロパティ変更時のイベント
        /// </summary>
        public override void ChangeProperty()
        {
            // Unlike InitializeNode, this rebuilds the image before the label.
            SetImage();
            CreateUnitLabelstring();
        }

        /// <summary>
        /// 図形のツールチップ文字列を取得します。
        /// </summary>
        /// <returns>ツールチップ文字列</returns>
        public override string GetToolTipHint()
        {
            StringBuilder toolTip = new StringBuilder();            

            toolTip.Append(MSGResources.IDS_TOOLTIP_OBJECTNAME);
            toolTip.Append(MSGResources.IDS_ALL_PARAGRAPH);
            // The name and the object ID are appended back to back, with no separator between
            // them.
            string strObjectName = PartsAttributes.GetObject().ObjectName;
            toolTip.Append(strObjectName);
            string strObjectID = GetObjectID();
            toolTip.Append(strObjectID);
            toolTip.Append(MSGResources.IDS_ALL_PARAGRAPH);

            string filename = null;
            LinkFilePath linkFilePath = GetPropertyLinkFilePath(out filename);
            // For a class-library entry, the text built so far is discarded and an empty string is
            // returned.
            if (linkFilePath == LinkFilePath.CLASSLIBRARY)
            {
                // なにも表示しない
                return string.Empty;
            }
            else if (linkFilePath == LinkFilePath.Import)
            {
                toolTip.Append(MSGResources.IDS_TOOLTIP_IMPORT);
                toolTip.Append(MSGResources.IDS_ALL_PARAGRAPH);
                toolTip.Append(MSGResources.IDS_TOOLTIP_IMPORT_TRUE);
                toolTip.Append(MSGResources.IDS_ALL_PARAGRAPH);
            }
            else
            {
                // A linked file shows its file name and an import flag of false; an imported file
                // shows only the import flag of true.
                toolTip.Append(MSGResources.IDS_TOOLTIP_LINKFILENAME);
                toolTip.Append(MSGResources.IDS_ALL_PARAGRAPH);
                toolTip.Append(filename);
                toolTip.Append(MSGResources.IDS_ALL_PARAGRAPH);
                // リンクファイルの場合はインポート = false
                toolTip.Append(MSGResources.IDS_TOOLTIP_IMPORT);
                toolTip.Append(MSGResources.IDS_ALL_PARAGRAPH);
                toolTip.Append(MSGResources.IDS_TOOLTIP_IMPORT_FALSE);
                toolTip.Append(MSGResources.IDS_ALL_PARAGRAPH);
            }

            string comment = GetToolTipHintComment();
            toolTip.Append(comment);

            string s = toolTip.ToString();

            // Removes the trailing paragraph left by the last appended block.
            return DeleteEndOfLineParagraph(s);
        }

        /// <summary>
        /// リンクファイルで配置・複数配置した時のアクション
        /// </summary>
        /// <param name="type">挿入方法(配置、複数配置)</param>
        /// <returns>ActionType</returns>
        public override ActionType GetInsertAction(InsertType type)
        {
            return ActionType.ADD_LINKFILE;
        }

        /// <summary>
        /// リンクファイルをダブルクリックした
        /// </summary>
        /// <param name="obj">リンクファイルのパス</param>
        /// <param name="uiPackageType">0=ネイティブ,1=フレームワーク</param>
        /// <returns>ActionType</returns>
        public override ActionType GetDoubleClickAction(ref string obj, ref uint uiPackageType)
        {
            string strFilePath = null;
            // The package type is always reset to 0, whatever the caller passed in.
            uiPackageType = 0;
            // A class-library entry has no file to run and throws NullReferenceException, so
            // callers must handle that case. Otherwise the file path is returned through obj.
            if (GetPropertyLinkFilePath(out strFilePath) == LinkFilePath.CLASSLIBRARY)
            {
                // 終了
                throw new System.NullReferenceException();
            }
            obj = strFilePath;
            return ActionType.EXEC_LINKFILE;
        }

        /// <summary>
        /// 指定ファイルのアイコンをイメージ情報にセット
        /// </summary>
        public override void SetImage()
        {
            string strFilePath = null;
            LinkFilePath linkFilePath = GetPropertyLinkFilePath(out strFilePath);
  
            SHFILEINFO shinfo = new SHFILEINFO();
            IntPtr nRetIntPtr = IntPtr.Zero;

  
            // The blank bitmap has the data object's size, so a class-library entry leaves the
            // node's image cleared to white.
            if (linkFilePath == LinkFilePath.CLASSLIBRARY)
            {
                // 空の画像にセット
                SetImage(new Bitmap(
                    PartsAttributes.GetObject().ObjectSize.ToSize().Width,
                    PartsAttributes.GetObject().ObjectSize.ToSize().Height));
                // 処理終了
                return;
            }
            // SHGetFileInfoを呼ぶ。
            // 第一引数：アイコンを取得したいファイルのパスを入力
            // 第二引数：常に0を設定する。
            // 第三引数：SHFILEINFO構造体の変数を指定する。             
            // http://msdn.microsoft.com/ja-jp/library/cc428015.aspx
            if (linkFilePath == LinkFilePath.Import)
            {
                // SHGFI_ICON
                nRetIntPtr = NativeMethods.SHGetFileInfo(
                    strFilePath,
                    0, 
                    ref shinfo,
                    (uint)Marshal.SizeOf(shinfo),
                    0x100u);
            }
            else
            {
                // SHGFI_ICON | SHGFI_LINKOVERLAY
                nRetIntPtr = NativeMethods.SHGetFileInfo(
                    strFilePath,
                    0, 
                    ref shinfo,
                    (uint)Marshal.SizeOf(shinfo),
                    0x100u | 0x8000u);                    
            }

            // The unit info and the data manager decide whether the shell icon or the unit bitmap
            // is shown.
            UnitInfo unitInfo = PartsAttributes.SpecificUnitInfo as UnitInfo;
            AbstractDataManager DataManager = PartsAttributes.DataManager;

            // A nonzero return means the shell call succeeded and shinfo.hIcon holds an icon
            // handle.
            if (nRetIntPtr != IntPtr.Zero)
            {
                //先ほどSHGetFileInfoの戻り値として返ってきたshinfo構造体のiconプロパティはIconのハンドル値。
                //上記ハンドルを.Net FrameworkのFromHandleメソッドを使用してアイコンを取得する。
                //ToBitmapメソッドを使用して取得したアイコンをビットマップに変換する
                Icon ico = Icon.FromHandle(shinfo.hIcon);
                Bitmap bmp = ico.ToBitmap();

                // Without unit info or a data manager the shell icon is shown.
                if (unitInfo == null || DataManager == null)
                {
                    SetImage(bmp);
                    // 処理終了
                }
                else if (!DataManager.CanUnitDispay)
                {
                    // When unit display is switched off, the shell icon is used even though unit
                    // info is available.
                    SetImage(bmp);
                    // 処理終了
                }
                else
                {
                    // With unit display on, the unit's configured bitmap replaces the shell icon.
                    SetImage(DataManager.GetBitmap(unitInfo.UnitDispBitmapNo));
                    // 処理終了
                }

                // The handle from SHGetFileInfo is released with DestroyIcon after the Icon is
                // disposed, because Icon.FromHandle does not take ownership of the handle. The
                // picture has already been drawn into the node's image by then.
                ico.Dispose();
                if (shinfo.hIcon != IntPtr.Zero)
                {
                    NativeMethods.DestroyIcon(shinfo.hIcon);
                }
            }
            else
            {
                // When the shell lookup fails, a fixed bitmap from the data manager is used in
                // place of the file icon.
                Bitmap bmp = PartsAttributes.DataManager.GetBitmap(BitmapNo.U0168);
                if (!DataManager.CanUnitDispay)
                {
                    SetImage(bmp);
                    // 処理終了
                    return;
                }
                else
                {
                    SetImage(DataManager.GetBitmap(unitInfo.UnitDispBitmapNo));
                    // 処理終了
                    return;
                }
            }
        }

        #region 非公開メソッド

        /// <summary>
        /// Draws src centered on the node's current image rather than replacing that image, so the
        /// node keeps its own size. For example, a 48×48 node image and a 32×32 icon differ by
        /// 16×16, which gives a target rectangle at (8, 8) of size 32×32. A source larger than the
        /// image gets negative offsets and is clipped equally on both sides.
        /// </summary>
        private void SetImage(Bitmap src)
        {
            if (src == null)
            {
                throw new ArgumentNullException();
            }

            BaseBitmapImage ShapeBitmap = ShapeNode as BaseBitmapImage;       
            SizeF srcSize = src.Size;
            SizeF s = ShapeBitmap.Image.Size - srcSize;
            RectangleF rc = new RectangleF(s.Width / 2, s.Height / 2, srcSize.Width, srcSize.Height);
            Graphics g = Graphics.FromImage(ShapeBitmap.Image);
            // Clearing to white first stops an earlier, larger picture from showing around a
            // smaller new one.
            g.Clear(Color.White);
            g.DrawImage(src, rc);

            UnitInfo unitInfo = PartsAttributes.SpecificUnitInfo as UnitInfo;
            AbstractDataManager DataManager = PartsAttributes.DataManager;

            // Without unit info or a data manager the drawn image is kept in figure mode.
            if (unitInfo == null || DataManager == null)
            {
                // Figure and text mode share the same drawn image in both branches; only the
                // IsTextMode flag differs.
                ShapeBitmap.FigureModeImage = ShapeBitmap.Image;
                ShapeBitmap.TextModeImage = ShapeBitmap.Image;
                ShapeBitmap.IsTextMode = false;
                return;
            }
            
            ShapeBitmap.FigureModeImage = ShapeBitmap.Image;
            ShapeBitmap.TextModeImage = ShapeBitmap.Image;
            // Text mode is on exactly when the data manager allows unit display.
            ShapeBitmap.IsTextMode = DataManager.CanUnitDispay;
        }
        #endregion
        #endregion
    }
}
