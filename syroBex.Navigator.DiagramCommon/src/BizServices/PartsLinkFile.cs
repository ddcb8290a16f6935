/*
 * Drives a diagram node that stands for a linked file and shows either the file's shell icon or a
 * unit bitmap on a BaseBitmapImage. GetPropertyLinkFilePath classifies the link as none, imported
 * or external and supplies the file name; SetImage, the tooltip and the double-click action all
 * branch on that result. Every image path ends in the private SetImage(Bitmap), which paints the
 * chosen bitmap centred on a white background in the shape's existing image. That one image then
 * serves both figure mode and text mode.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Text;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.Properties;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using Syncfusion.Windows.Forms.Diagram;

namespace syroBex.Navigator.DiagramCommon.BizServices {
  /// <summary>
  /// パーツ部品を扱うクラスです。
  /// </summary>
  [Serializable()]
  public class PartsLinkFile : BasePartsFigure {
    #region コンストラクタ
    /// <summary>
    /// 空のインスタンスを生成します。
    /// </summary>
    public PartsLinkFile() : base() { }

    /// <summary>
    /// src を元にインスタンスを初期化します。
    /// </summary>
    /// <param name="src">コピー元のオブジェクト。</param>
    public PartsLinkFile(PartsLinkFile src)
        : base(src) {
    }

    /// <summary>
    /// シリアライズを使用する場合に呼び出されます。
    /// </summary>
    /// <param name="info">SerializationInfo</param>
    /// <param name="context">StreamingContext</param>
    protected PartsLinkFile(SerializationInfo info, StreamingContext context)
        : base(info, context) { }
    #endregion

    #region 公開メソッド
    /// <summary>このオブジェクトの複製を作成します。</summary>
    /// <returns>このオブジェクトのコピー。</returns>
    public override object Clone() {
      return new PartsLinkFile(this);
    } // End of Clone

    /// <summary>
    /// ユニットを初期化します。
    /// </summary>
    /// <param name="isReLoad">リ組み上げかどうか。</param>
    public override void InitializeNode(bool isReLoad) {
      base.InitializeNode(isReLoad);

      // The frame colour is set before the type check, so it applies even when initialization then
      // throws.
      ShapeNode.LineStyle.LineColor = BizDefine.FRAME_COLOR_BLACK;

      if (!(ShapeNode is BaseBitmapImage)) {
        throw new InvalidOperationException();
      }

      BaseBitmapImage bitmapImage = ShapeNode as BaseBitmapImage;

      UnitInfo unit = PartsAttributes.SpecificUnitInfo as UnitInfo;
      CreateUnitLabelstring();

      // イメージを再取得する
      SetImage();


      // Display padding, font orientation and font colour are applied only when the specific info
      // is a UnitInfo.
      if (null != bitmapImage && null != unit) {
        bitmapImage.SetDisplayInfo(unit.UnitDispPadding
            , unit.UnitDispFontOrientation
            , unit.UnitDispFontColor);
      }

      // アクティブ枠の位置を決定するためにリンクファイルのOrderを更新する
      ((IBaseShapeIF)ShapeNode).BizService.PartsAttributes.GetObject().DrawOrder = ShapeNode.ZOrder;
    }

    /// <summary>
    /// 属性を変更
    /// </summary>
    public override void ChangeProperty() {
      // The image is refreshed first, then the label.
      SetImage();

      CreateUnitLabelstring(); // ラベル文字列更新
    }

    /// <summary>
    /// ツールチップ文字列を取得する
    /// </summary>
    /// <returns>ツールチップ文字列</returns>
    public override string GetToolTipHint() {
      StringBuilder buffer = new StringBuilder();

      buffer.Append(MSGResources.IDS_TOOLTIP_OBJECTNAME);
      buffer.Append(MSGResources.IDS_ALL_PARAGRAPH);
      buffer.Append(PartsAttributes.GetObject().ObjectName);
      buffer.Append(GetObjectID());
      buffer.Append(MSGResources.IDS_ALL_PARAGRAPH);

      string strLinkFileName = null;
      LinkFilePath linkFilePath = GetPropertyLinkFilePath(out strLinkFileName);

      // With no link path the whole tooltip is empty, including the object name already added to
      // the buffer.
      if (LinkFilePath.None == linkFilePath) {
        return string.Empty;
      }
      else if (LinkFilePath.Import == linkFilePath) {
        // Imported files show only the import flag, set to true.
        buffer.Append(MSGResources.IDS_TOOLTIP_IMPORT);
        buffer.Append(MSGResources.IDS_ALL_PARAGRAPH);
        buffer.Append(MSGResources.IDS_TOOLTIP_IMPORT_TRUE);
        buffer.Append(MSGResources.IDS_ALL_PARAGRAPH);
      }
      else {

        // External links show the file name, followed by the import flag set to false.
        buffer.Append(MSGResources.IDS_TOOLTIP_LINKFILENAME);
        buffer.Append(MSGResources.IDS_ALL_PARAGRAPH);
        buffer.Append(strLinkFileName);
        buffer.Append(MSGResources.IDS_ALL_PARAGRAPH);

        buffer.Append(MSGResources.IDS_TOOLTIP_IMPORT);
        buffer.Append(MSGResources.IDS_ALL_PARAGRAPH);
        buffer.Append(MSGResources.IDS_TOOLTIP_IMPORT_FALSE);
        buffer.Append(MSGResources.IDS_ALL_PARAGRAPH);
      }

      buffer.Append(GetToolTipHintComment());

      return DeleteEndOfLineParagraph(buffer.ToString());
    }

    public override ActionType GetInsertAction(
        InsertType type) {
      // Insertion maps to INSERT_LINK_FILE whatever the insert type.
      return ActionType.INSERT_LINK_FILE;
    }

    /// <summary>
    /// UnitInfoオブジェクト(SC)を元にノードを更新する。
    /// </summary>
    public override void UpdateNodeBySCObject() {
      ChangeProperty();
    } // end of UpdateNodeBySCObject

    /// <summary>
    /// Openメニューを取得する
    /// </summary>
    /// <param name="strProjectName">プロジェクト名</param>
    /// <param name="uiPackageType">パッケージタイプの格納用UINT</param>
    /// <returns>目標とするリンクファイル名</returns>
    public override ActionType GetDoubleClickAction(
        ref string strProjectName,
        ref uint uiPackageType) {

      string strLinkFileName = null;

      // The package type is reset to 0; the project name receives the link file name, and a
      // missing link throws instead.
      uiPackageType = 0;

      // パラメータからリンクファイル名とフラグを取得
      if (LinkFilePath.None == GetPropertyLinkFilePath(out strLinkFileName)) {
        throw new NullReferenceException();
      }
      strProjectName = strLinkFileName;
      return ActionType.DISPLAY_DETAIL_OBJECT_WITHOUT_CLOSE;
    } // end of GetDoubleClickAction

    /// <summary>
    /// 図形にイメージをセットする
    /// </summary>
    public override void SetImage() {
      string strLinkFileName = null;
      LinkFilePath linkFilePath = GetPropertyLinkFilePath(out strLinkFileName);

      // 挿入した図形初期値用処理
      if (LinkFilePath.None == linkFilePath) {
        // Newly inserted shapes with no link get a blank bitmap sized to the object, which the
        // private SetImage then centres.
        Size newSize = PartsAttributes.GetObject().ObjectSize.ToSize();
        SetImage(new Bitmap(newSize.Width, newSize.Height));
        return;
      }

      SHFILEINFO fileInfo = new SHFILEINFO();
      IntPtr hImg = IntPtr.Zero;

      //リンクファイルからハンドル取得
      if (LinkFilePath.Import == linkFilePath) {
        // Imported and external links ask the shell for file info with different flag values;
        // hIcon is used only when the returned value is nonzero.
        hImg = NativeMethods.SHGetFileInfo(strLinkFileName, 0, ref fileInfo,
            (uint)(Marshal.SizeOf(fileInfo)),
            0x100u);
      }
      else { // 外部リンクの場合
        hImg = NativeMethods.SHGetFileInfo(strLinkFileName, 0, ref fileInfo,
            (uint)(Marshal.SizeOf(fileInfo)),
            0x8100u);
      }

      UnitInfo unit = PartsAttributes.SpecificUnitInfo as UnitInfo;
      AbstractDataManager manager = PartsAttributes.DataManager;

      //ハンドルが取れていればイメージをセットする
      if (hImg != IntPtr.Zero) {

        // ハンドルからDrawing.Iconオブジェクトを生成する
        Icon icon = Icon.FromHandle(fileInfo.hIcon);
        Bitmap convert = icon.ToBitmap();

        if (null == unit || null == manager) {
          SetImage(convert);
        }

        // When unit display is on, the bitmap at the unit's UnitDispBitmapNo replaces the icon;
        // otherwise the converted icon is shown.
        if (!manager.CanUnitDispay) {
          SetImage(convert);
        }
        else {
          SetImage(manager.GetBitmap(unit.UnitDispBitmapNo));
        }
        // The managed icon is disposed and its native handle destroyed once the bitmap copy has
        // been drawn.
        icon.Dispose();

        if (fileInfo.hIcon != IntPtr.Zero) {
          NativeMethods.DestroyIcon(fileInfo.hIcon);
        }

        // ハンドルが取れていないとき
      }
      else {
        // With no shell handle, a fixed bitmap number from the data manager stands in for the icon
        // when unit display is off.
        Bitmap bitmap = PartsAttributes.DataManager.GetBitmap(14872);
        if (!manager.CanUnitDispay) {
          SetImage(bitmap);
        }
        else {
          SetImage(manager.GetBitmap(unit.UnitDispBitmapNo));
        }
      }
    }  // end of SetImage

    #endregion

    #region 非公開メソッド
    private void SetImage(Bitmap src) {
      // A null source throws before the shape's image is touched.
      if (src == null) { throw new ArgumentNullException(); }

      BaseBitmapImage bitmapImage = ShapeNode as BaseBitmapImage;

      SizeF srcSize = src.Size;
      // The offset is half the size difference, e.g. a 32x32 icon in a 48x48 image is drawn at (8,
      // 8); a source larger than the image gets negative offsets and is clipped around its centre.
      SizeF disSize = (SizeF)bitmapImage.Image.Size - srcSize;
      RectangleF rectToDraw = new RectangleF(disSize.Width / 2, disSize.Height / 2, srcSize.Width, srcSize.Height);
      Graphics graphics = Graphics.FromImage(bitmapImage.Image);
      // Clearing to white first removes the previous picture before the new one is drawn.
      graphics.Clear(Color.White);
      graphics.DrawImage(src, rectToDraw);
      UnitInfo unit = PartsAttributes.SpecificUnitInfo as UnitInfo;
      AbstractDataManager manager = PartsAttributes.DataManager;
      if (null == unit || null == manager) {
        throw new NullReferenceException();
      }
      // Both modes share the same image, so IsTextMode does not change which picture appears here.
      bitmapImage.FigureModeImage = bitmapImage.Image;
      bitmapImage.TextModeImage = bitmapImage.Image;
      bitmapImage.IsTextMode = manager.CanUnitDispay;
    }
    #endregion

  }
}
