/*
 * Builds the status area and the detail grid of the system monitor dialog from a SysMonitorData
 * snapshot. For each base it composes one bitmap from its power, CPU, extension, end-cover, branch
 * and I/O slot images and appends it to an ImageList. It shows or hides the per-base labels,
 * connectors and captions, and clears and refills the unit composition grid through
 * LocalUnitCompositionView. Most methods read the same series value from
 * m_SystemMonitorCtl.GetSupportInfo(1, 27631); a value of 2 switches slot widths and captions and
 * limits display to bases 0 to 3. Duplex projects change base numbering, image size and the CPU
 * status columns, and they enable the tracking and A/B indicators. The grid checks at the end
 * accept 1-based row and column numbers up to the current counts.
 */
using Mileria.GXW3.Standard.Managed;
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.Exception;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using System.Drawing.Imaging;
using Mileria.GXW3.Controller.Monitor.Managed;
using Mileria.GXW3.Standard;
using Mileria.GXW3.Resource.StringTable.Managed;

using SysMonitorData = Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor.STSYSMONITORDATA;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SystemMonitor.Managed
{
    /// <summary>
    /// SystemMonitor Dialog class
    /// </summary>
    public partial class SystemMonitorDlg : BaseDlg
    {
        #region PrivateMethod

        #region ステータス部表示メソッド
        /// <summary>
        /// BaseItemの作成
        /// </summary>
        /// <param name="systemMonitorData">SystemMonitor表示している情報</param>
        /// <param name="imageListBase">ベースのイメージリスト</param>
        /// <param name="alfa">表示している透過度</param>
        private void BaseImageCreate(SysMonitorData systemMonitorData, ref ImageList imageListBase, float alfa)
        {
            // The series value is read once per call and steers every layout choice in the loops
            // below; 2 selects its own width and step rules for the CPU, end cover, branch and I/O
            // slots.
            int seriesInfo = m_SystemMonitorCtl.GetSupportInfo(1, 27631);  // シリーズ情報の判定
            // Identity colour matrix except Matrix33, which scales each pixel's alpha by alfa, so
            // every part drawn through imageAttributes is blended at that opacity; for example,
            // alfa 0.5 draws every unit at half opacity and 1.0 leaves the images unchanged.
            ColorMatrix cMatrix = new ColorMatrix();
            cMatrix.Matrix00 = 1.0f;
            cMatrix.Matrix11 = 1.0f;
            cMatrix.Matrix22 = 1.0f;
            cMatrix.Matrix33 = alfa;
            cMatrix.Matrix44 = 1.0f;

            // One ImageAttributes instance is shared by every DrawImage call for every base, so
            // the whole composite uses the same transparency.
            ImageAttributes imageAttributes = new ImageAttributes();
            imageAttributes.SetColorMatrix(cMatrix);

            // Each iteration builds and appends exactly one composite per base, so imageListBase
            // gains GetBaseMaxNumber() images in base order, and BaseDetailArray must hold at
            // least that many entries.
            int imageListByteNum = GetBaseMaxNumber();
            for (int baseNo = 0; baseNo < imageListByteNum; baseNo++)
            {
                // Each base gets a fresh canvas the size of pictureBox1; parts are placed left to
                // right from x = 0, and anything past the canvas width is clipped.
                Bitmap cloneImage = new Bitmap(pictureBox1.Width, pictureBox1.Height);
                Graphics grapicImage = Graphics.FromImage(cloneImage);

                // image holds the part currently being drawn; it is reassigned for each power
                // unit, CPU, block or slot and disposed right after it is drawn.
                Image image = null;
                // iSetPictureX is the running x position; each part advances it by its step width.
                // Power units are drawn at a quarter of their source size, so a 100-pixel-wide
                // source fills 25 pixels and moves the position by 25 before the next power unit
                // or the CPU.
                int iSetPictureX = 0;

                // プロファイルをイメージリストに登録
                if (0 < systemMonitorData.BaseDetailArray[baseNo].usPowerCnt)
                {
                    // 電源ユニットを登録
                    GetBasePowerImage(systemMonitorData.BaseDetailArray[baseNo].stPowerInfo,  // ベースの電源状態
                                      ref image);                                             // 登録対象である描画オブジェクトの取得
                    // 電源画像セットを行う
                    grapicImage.DrawImage(image,
                                          new Rectangle(iSetPictureX, 0, image.Width / 4, image.Height / 4),
                                          0, 0,                // 描画位置 x,y座標
                                          image.Width,	       // 描画サイズ width
                                          image.Height,	       // 描画サイズ height
                                          GraphicsUnit.Pixel, imageAttributes);
                    // 描画位置を電源1つ分ずらす
                    iSetPictureX += (image.Width / 4);
                    // Imageオブジェクトの解放
                    image.Dispose();
                }

                // 電源２つ使っていたら
                if (1 < systemMonitorData.BaseDetailArray[baseNo].usPowerCnt)
                {
                    // 電源２ユニットを登録
                    GetBasePowerImage(systemMonitorData.BaseDetailArray[baseNo].stPower2Info,  // ベースの電源状態
                                      ref image);                                              // 登録対象である描画オブジェクトの取得
                    // 電源画像セットを行う
                    grapicImage.DrawImage(image,
                                          new Rectangle(iSetPictureX, 0, image.Width / 4, image.Height / 4),
                                          0, 0,                // 描画位置 x,y座標
                                          image.Width,	       // 描画サイズ width
                                          image.Height,	       // 描画サイズ height
                                          GraphicsUnit.Pixel, imageAttributes);
                    // 描画位置を電源1つ分ずらす
                    iSetPictureX += (image.Width / 4);
                    // Imageオブジェクトの解放
                    image.Dispose();
                }

                #region CPUリプレイス
                //--------------------------------------------------------------
                // CPUリプレイス
                //--------------------------------------------------------------
                bool leftMargin = false;    // MergeLeftフラグ
                // leftMargin and rightMargin carry over into the I/O slot loop below. A multi-slot
                // CPU sets them so that the following unequipped slot positions are skipped
                // instead of drawn, leaving room for the wider CPU image that already covers them.
                bool rightMargin = false;   // MergeRightフラグ

                // CPU配置がない場合は何もしない
                if (systemMonitorData.BaseDetailArray[baseNo].stCpuSlotDetail.bUnitEquip)
                {
                    // ユニットを登録
                    image = m_profileImageList.GetUnitCloneImage(
                                               systemMonitorData.BaseDetailArray[baseNo].stCpuSlotDetail.wUnitCode,    //ユニットコード
                                               systemMonitorData.BaseDetailArray[baseNo].stCpuSlotDetail.wExUnitCode,  //拡張ユニットコード
                                               systemMonitorData.BaseDetailArray[baseNo].stCpuSlotDetail.wUnitSeries,  //ユニットシリーズ
                                               systemMonitorData.BaseDetailArray[baseNo].stCpuSlotDetail.szUnitName    //ユニット名
                                               );

                    //ユニット名から基板のスロット数を取得
                    Tuple<int, int> ret = Get2SlotType(systemMonitorData.BaseDetailArray[baseNo].stCpuSlotDetail.szUnitName);

                    // iImagePosX here holds the drawn width of the CPU image, not a position. With
                    // series value 2, or a CPU that is neither 1-slot nor a 3-slot CPU, it is half
                    // the source width; a 1-slot unit gets a quarter. A 3-slot CPU gets three
                    // quarters, so a 200-pixel source is drawn 50, 100 or 150 wide.
                    int iImagePosX;
                    //シリーズ情報別のImage位置調整
                    if (2 == seriesInfo)
                    {
                        // With series value 2 the CPU is drawn half width whatever Get2SlotType
                        // returns, and the margin flags stay false.
                        iImagePosX = image.Width / 2;
                    }
                    else if (1 == ret.Item2) //1スロット
                    {                    
                        // A 1-slot unit occupies one quarter-width step, the same as a single I/O
                        // slot.
                        iImagePosX = image.Width / 4;
                    }
                    else if (3 == ret.Item2 && ModuleType_CPU == ret.Item1) //3スロット　且つCPUユニット
                    {
                        // A 3-slot CPU sets rightMargin, so the next two unequipped I/O slots are
                        // skipped by the merge step in the slot loop. The position still advances
                        // by one quarter here and by one quarter for each skipped slot, so later
                        // units start after the full three-quarter image.
                        leftMargin = false;
                        rightMargin = true;
                        // The multiplication happens before the integer division, so a 102-pixel
                        // source gives 306 / 4 = 76 pixels, not 25 * 3 = 75.
                        iImagePosX = image.Width * ret.Item2 / 4;
                    }
                    else
                    {
                        // Every other case draws half width and sets leftMargin, so exactly one
                        // following unequipped slot is left undrawn beneath the CPU image.
                        iImagePosX = image.Width / 2;
                        leftMargin = true;
                    }

                    // 画像セットを行う
                    grapicImage.DrawImage(image,
                                          new Rectangle(iSetPictureX, 0, iImagePosX, image.Height / 4),
                                          0, 0,                // 描画位置 x,y座標
                                          image.Width,	       // 描画サイズ width
                                          image.Height,	       // 描画サイズ height
                                          GraphicsUnit.Pixel, imageAttributes);
                    // With series value 2 the position advances by the full drawn width. Otherwise
                    // it advances by one quarter only, and the margin flags keep the overlapped
                    // slot positions from being drawn over.
                    if (2 == seriesInfo)
                    {
                        /* 描画した幅をそのまま足す */
                        iSetPictureX += iImagePosX;
                    }
                    else
                    {
                        //ついでに、描画位置をセット
                        iSetPictureX += (image.Width / 4);
                    }

                    // Imageオブジェクトの解放
                    image.Dispose();
                }
                #endregion

                //--------------------------------------------------------------
                // L6EXユニットの表示処理
                //--------------------------------------------------------------
                if ((2 == seriesInfo)
                 && (systemMonitorData.BaseDetailArray[baseNo].bExtUnit)                          // ベース情報　拡張ユニット有り
                 && (baseNo == systemMonitorData.BaseDetailArray[baseNo].wExtUnitSlot))
                {
                    // ユニットを登録
                    image = m_profileImageList.GetBlockCloneImage(4, Series_L_Unit_ExtUnit);

                    // The extension block is drawn only with series value 2, only when the base
                    // reports one, and only when wExtUnitSlot equals the base index. It is quarter
                    // size at the current position and takes one slot step.
                    int iImagePosX = 0;
                    int iImageSizkeX = 0;

                    iImagePosX = iSetPictureX;
                    // A quarter of the source width matches one slot step; a 100-pixel source is
                    // drawn 25 wide and moves the next part 25 to the right.
                    iImageSizkeX = image.Width / 4;

                    // 画像セットを行う
                    grapicImage.DrawImage(image,
                                          new Rectangle(iImagePosX, 0, iImageSizkeX, image.Height / 4),
                                          0, 0,                // 描画位置 x,y座標
                                          image.Width,	       // 描画サイズ width
                                          image.Height,	       // 描画サイズ height
                                          GraphicsUnit.Pixel, imageAttributes);
                    // 描画位置の更新
                    iSetPictureX += (image.Width / 4);

                    // 描画オブジェクトの解放
                    image.Dispose();
                }

                // staticImageCount indexes IoSlotDetailArray for the unit image separately from
                // the slot counter i. The end-cover and branch positions use up a value of i
                // without touching it, so from then on the two indexes differ.
                int staticImageCount = 0;
                //--------------------------------------------------------------
                // ベース上のユニット表示処理
                //--------------------------------------------------------------
                for (int i = 0; i < systemMonitorData.BaseDetailArray[baseNo].usBaseSlot; i++)
                {
                    //Endカバー表示処理
                    if ((2 == seriesInfo)
                     && (systemMonitorData.BaseDetailArray[baseNo].bEndCover)                   // ベース情報　エンドカバー有り
                     && (i == systemMonitorData.BaseDetailArray[baseNo].wEndCoverSlot))
                    {
                        // エンドカバー表示
                        if (1 == systemMonitorData.BaseDetailArray[baseNo].lEndCoverInfo)
                        {
                            // 正常なエンドカバー（L6EC）
                            image = m_profileImageList.GetBlockCloneImage(4, Series_L_Unit_EndCover);
                        }
                        else
                        {
                            // 異常なエンドカバー（L6EC-ET）
                            image = m_profileImageList.GetBlockCloneImage(4, Series_L_Unit_EndCover_Err);
                        }

                        // With series value 2, the end cover replaces whatever would sit at
                        // wEndCoverSlot. lEndCoverInfo 1 selects the normal block and any other
                        // value the error block; either one takes one quarter step.
                        int iImagePosX = 0;
                        int iImageSizkeX = 0;

                        iImagePosX = iSetPictureX;
                        iImageSizkeX = image.Width / 4;

                        // 画像セットを行う
                        grapicImage.DrawImage(image,
                                              new Rectangle(iImagePosX, 0, iImageSizkeX, image.Height / 4),
                                              0, 0,                // 描画位置 x,y座標
                                              image.Width,	       // 描画サイズ width
                                              image.Height,	       // 描画サイズ height
                                              GraphicsUnit.Pixel, imageAttributes);
                        // 描画位置の更新
                        iSetPictureX += (image.Width / 4);

                        // 描画オブジェクトの解放
                        image.Dispose();
                    }

                    //L6EXBユニットの表示処理
                    // 分岐ユニットが存在しているのであれば
                    else if ((2 == seriesInfo)
                          && (systemMonitorData.BaseDetailArray[baseNo].bBranchUnit)                       // ベース情報　分岐ユニット有り
                          && (i == systemMonitorData.BaseDetailArray[baseNo].wBranchSlot))
                    {
                        // A branch info of 2 ends the whole slot loop for this base, so nothing
                        // after the branch position is drawn, and the canvas keeps only the parts
                        // drawn so far.
                        if (2 == systemMonitorData.BaseDetailArray[baseNo].lBranchInfo)
                        {
                            break;
                        }

                        // ユニットを登録
                        image = m_profileImageList.GetBlockCloneImage(4, Series_L_Unit_BranchUnit);

                        // The branch block is drawn at the current position with the same
                        // quarter-width step as a single slot.
                        int iImagePosX = 0;
                        int iImageSizkeX = 0;

                        iImagePosX = iSetPictureX;
                        iImageSizkeX = image.Width / 4;

                        // 画像セットを行う
                        grapicImage.DrawImage(image,
                                              new Rectangle(iImagePosX, 0, iImageSizkeX, image.Height / 4),
                                              0, 0,                // 描画位置 x,y座標
                                              image.Width,	       // 描画サイズ width
                                              image.Height,	       // 描画サイズ height
                                              GraphicsUnit.Pixel, imageAttributes);
                        // 描画位置の更新
                        iSetPictureX += (image.Width / 4);

                        // 描画オブジェクトの解放
                        image.Dispose();
                    }
                    else
                    {
                        // ユニットを登録
                        if (systemMonitorData.BaseDetailArray[baseNo].IoSlotDetailArray[staticImageCount].bUnitEquip)
                        {
                            // 収容ユニット数の判定
                            if (2 == seriesInfo)
                            {
                                // 分岐ユニットありベースは0～9
                                if (systemMonitorData.BaseDetailArray[baseNo].bBranchUnit)
                                {
                                    // With a branch unit, at most 10 I/O entries (indexes 0 to 9)
                                    // are drawn, and reaching index 10 ends the slot loop for this
                                    // base. This check is made only when the entry at
                                    // staticImageCount is equipped.
                                    if (10 <= staticImageCount)
                                    {
                                        break;
                                    }
                                }
                                else
                                {
                                    // 分岐ユニットがないベースは0～10
                                    if (11 <= staticImageCount)
                                    {
                                        // Without a branch unit the limit is 11 entries, indexes 0
                                        // to 10.
                                        break;
                                    }
                                }
                            }

                            // 装着されていたら
                            image = m_profileImageList.GetUnitCloneImage(
                                        systemMonitorData.BaseDetailArray[baseNo].IoSlotDetailArray[staticImageCount].wUnitCode,    // ユニットコード
                                        systemMonitorData.BaseDetailArray[baseNo].IoSlotDetailArray[staticImageCount].wExUnitCode,  // 拡張ユニットコード
                                        systemMonitorData.BaseDetailArray[baseNo].IoSlotDetailArray[staticImageCount].wUnitSeries,  // ユニットシリーズ
                                        systemMonitorData.BaseDetailArray[baseNo].IoSlotDetailArray[staticImageCount].szUnitName    // ユニット名
                                        );
                        }
                        else
                        {
                            // With series value 2 an unequipped entry ends the slot loop, so no
                            // unit after the first gap is drawn. Other series draw the blank
                            // placeholder instead and advance staticImageCount at once.
                            if (2 == seriesInfo)
                            {
                                // 装着されていなかったら何もしない
                                break;
                            }
                            // 装着されていなかったら
                            image = m_profileImageList.UnitBlankImage;
                            staticImageCount++;
                        }

                        //ユニット名から基板のスロット数を取得
                        Tuple<int, int> ret;
                        // With series value 2 the slot type comes from the same entry whose image
                        // was fetched; other series read entry i, which can differ from
                        // staticImageCount.
                        if (2 == seriesInfo)
                        {
                            ret = Get2SlotType(systemMonitorData.BaseDetailArray[baseNo].IoSlotDetailArray[staticImageCount].szUnitName);
                        }
                        else
                        {
                            ret = Get2SlotType(systemMonitorData.BaseDetailArray[baseNo].IoSlotDetailArray[i].szUnitName);
                        }

                        // iImagePosX is the left edge and iImageSizkeX the drawn width of this
                        // slot's image; the branches below set both from the slot type.
                        int iImagePosX = 0;
                        int iImageSizkeX = 0;

                        //シリーズ情報別のImage位置調整
                        if (1 == ret.Item2) //1スロット
                        {
                            // 1-slot and 0-slot units are drawn a quarter wide at the current
                            // position.
                            iImagePosX = iSetPictureX;
                            iImageSizkeX = image.Width / 4;
                        }
                        else if (0 == ret.Item2) //0スロット
                        {
                            iImagePosX = iSetPictureX;
                            iImageSizkeX = image.Width / 4;
                        }
                        else if (ModuleType_CPU == ret.Item1) //CPUユニットは拡張基板対応する
                        {
                            // A CPU found among the I/O slots behaves like the CPU slot above. It
                            // is drawn half wide and sets leftMargin, or three quarters wide with
                            // rightMargin when it has 3 slots, so the following unequipped
                            // positions are left undrawn.
                            iImagePosX = iSetPictureX;
                            iImageSizkeX = image.Width / 2;
                            leftMargin = true;
                            if (3 == ret.Item2) //3スロット
                            {
                                // With 3 slots the drawn width is Width * 3 / 4, computed by
                                // multiplying first, as for the CPU slot.
                                iImageSizkeX = image.Width * ret.Item2 / 4;
                                leftMargin = false;
                                rightMargin = true;
                            }
                        }
                        else if (2 == seriesInfo)
                        {
                            // With series value 2, other multi-slot units are drawn half wide from
                            // the current position, and the step below advances by that same half.
                            iImagePosX = iSetPictureX;
                            iImageSizkeX = image.Width / 2;
                        }
                        else
                        {
                            // Otherwise a multi-slot unit is drawn half wide starting one quarter
                            // to the left, so it spans the previous slot position and this one.
                            // With iSetPictureX at 75 and a 100-pixel source it covers x = 50 to
                            // 100.
                            iImagePosX = iSetPictureX - (image.Width / 4);
                            iImageSizkeX = image.Width / 2;
                        }

                        // CPUユニットの結合を行う
                        if (leftMargin && !systemMonitorData.BaseDetailArray[baseNo].IoSlotDetailArray[i].bUnitEquip)
                        {
                            // A pending leftMargin suppresses drawing for one unequipped slot and
                            // is then cleared; an equipped slot is drawn normally and leaves the
                            // flag set.
                            leftMargin = false;
                        }
                        else if (rightMargin && !systemMonitorData.BaseDetailArray[baseNo].IoSlotDetailArray[i].bUnitEquip)
                        {
                            // A pending rightMargin suppresses one unequipped slot and hands over
                            // to leftMargin, so a 3-slot CPU suppresses two slots in total.
                            rightMargin = false;
                            leftMargin = true;
                        }
                        else
                        {

                            // 画像セットを行う
                            grapicImage.DrawImage(image,
                                                  new Rectangle(iImagePosX, 0, iImageSizkeX, image.Height / 4),
                                                  0, 0,                // 描画位置 x,y座標
                                                  image.Width,	       // 描画サイズ width
                                                  image.Height,	       // 描画サイズ height
                                                  GraphicsUnit.Pixel, imageAttributes);
                        }

                        //シリーズ情報別のImage位置調整
                        if (2 == seriesInfo)
                        {
                            // With series value 2 the step follows the slot type: a quarter for 0
                            // or 1 slot, a half for 2, and no advance for other counts. Other
                            // series always advance one quarter per slot position, drawn or
                            // suppressed.
                            if (1 == ret.Item2) //1スロット
                            {
                                iSetPictureX += (image.Width / 4);
                            }
                            else if (2 == ret.Item2) //2スロット
                            {
                                iSetPictureX += (image.Width / 2);
                            }

                            //0スロットの時はずらす
                            if (0 == ret.Item2) //0スロット
                            {
                                iSetPictureX += (image.Width / 4);
                            }
                        }
                        else
                        {
                            //ついでに、描画位置をセット
                            iSetPictureX += (image.Width / 4);
                        }

                        image.Dispose();

                        // 登録したら
                        if (systemMonitorData.BaseDetailArray[baseNo].IoSlotDetailArray[i].bUnitEquip)
                        {
                            // staticImageCount advances here only when entry i reports an equipped
                            // unit. For series other than 2, an unequipped entry was already
                            // counted when the blank image was chosen.
                            staticImageCount++;
                        }
                    }
                }
                //Graphicsオブジェクトの解放
                grapicImage.Dispose();

                //※２重化表示以外は BaseImageListが違う大きさなので判定しておく
                if (m_SystemMonitorCtl.IsDuplexProject() && SystemMonitorDispMode.REDUDANT == DispSystemMonitorMode)
                {
                    // ImageList.ImageSize is set on every iteration just before the add. It is
                    // 215x40 for the redundant view of a duplex project and 235x44 otherwise, and
                    // the list scales each added composite to that size.
                    imageListBase.ImageSize = new Size(215, 40);
                }
                else
                {
                    imageListBase.ImageSize = new Size(235, 44);
                }
                // The finished composite is appended after its Graphics has been released, so its
                // index in imageListBase follows the base order of this loop.
                imageListBase.Images.Add(cloneImage);
            }
        }

        /// <summary>
        /// 電源情報表示メソッド
        /// </summary>
        /// <param name="stPowerInfo">ベースの電源状態</param>
        /// <param name="imagePower">電源表示Image対象</param>
        private void GetBasePowerImage(Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor.STPOWERINFO stPowerInfo, ref Image imagePower)
        {
            // Without a power unit the blank power image is returned; otherwise an image is picked
            // by the unit series code.
            if (stPowerInfo.bPower)
            {
                // Series codes 0 to 2 share the stock PowerQImage. Every other code, including
                // unlisted ones, gets a clone built from the unit code, extended code, series and
                // power name, so cases 3 and 7 give the same result as default.
                switch (stPowerInfo.wUnitSeries)
                {
                    case 0: // QnA
                    case 1: // MELSEC-L
                    case 2: // MELSEC-Q
                        imagePower = m_profileImageList.PowerQImage;
                        break;
                    case 3: // MELSEC-L2
                    case 7: // MELSEC-RnZ
                        imagePower = m_profileImageList.GetPowerCloneImage(
                                                           stPowerInfo.wUnitCode,
                                                           stPowerInfo.wExUnitCode,
                                                           stPowerInfo.wUnitSeries,
                                                           stPowerInfo.szPowerName                                                         
                                                           );
                        break;
                    case 4: // MELSEC-FX
                    case 5: // MELSEC-WS
                    case 6: // MELSEC-motion
                    case 8: // MELSEC-MR
                    default: // other
                        imagePower = m_profileImageList.GetPowerCloneImage(
                                                          stPowerInfo.wUnitCode,
                                                          stPowerInfo.wExUnitCode,
                                                          stPowerInfo.wUnitSeries,
                                                          stPowerInfo.szPowerName                                                         
                                                          );
                        break;
                }

                // シリーズ情報の取得
                int seriesInfo = m_SystemMonitorCtl.GetSupportInfo(1, 27631);

                // シリーズ情報判定処理
                if (2 == seriesInfo)
                {
                    //描画オブジェクト上書き
                    imagePower = m_profileImageList.PowerLImage;
                    // With series value 2 the image chosen above is replaced by PowerLImage, so
                    // the entry's own series code has no effect on what is drawn.
                    return;
                }
            }
            else
            {
                // 電源ユニットブランクを登録する
                imagePower = m_profileImageList.PowerBlankImage;
            }
        }

        /// <summary>
        /// ベース接続ステータスの表示
        /// </summary>
        /// <param name="systemMonitorData">SystemMonitor表示している情報</param>
        private void BaseConnectPictureView(SysMonitorData systemMonitorData)
        {

            // シリーズ情報の取得
            int seriesInfo = m_SystemMonitorCtl.GetSupportInfo(1, 27631);

            //ベースが実装されていたら表示ラベルの削除
            //------------------------------
            for (int i = 0; i < 8; i++)
            {
                // This loop covers a fixed 8 bases, so BaseDetailArray and UnEquipLabel need at
                // least 8 entries. The not-mounted label shows only for an absent base, and it
                // stays hidden for bases 2 to 7 in a duplex project and for bases 4 to 7 with
                // series value 2.
                if (systemMonitorData.BaseDetailArray[i].bBaseEquip)
                {
                    UnEquipLabel[i].Visible = false;
                }
                else
                {
                    UnEquipLabel[i].Visible = true;
                    if (m_SystemMonitorCtl.IsDuplexProject() && i > 1)
                    {
                        UnEquipLabel[i].Visible = false;
                    }
                    //シリーズ情報が2の場合は4番以降を非表示
                    if (2 == seriesInfo && 3 < i)
                    {
                        UnEquipLabel[i].Visible = false;
                    }
                }
            }


            // ０番の表示削除
            //------------------------------
            BaseConnectPicture[0].Visible = false;
            //１～７番が存在していたら1を立てる-------------------------------
            UInt32 ucBase = 0;
            // Bit i of ucBase is set for each mounted base from 1 to 7, and bit 0 stays clear; for
            // example, bases 1 and 3 mounted give binary 1010, which is 10.
            for (int i = 1; i < 8; i++)
            {
                if (systemMonitorData.BaseDetailArray[i].bBaseEquip)
                {
                    ucBase += (UInt32)(0x00000001 << i);
                }

            }
            //------------------------------------------------------------
            //１～７番が存在していたら1を立てる
            //                       3210
            //００００００００００
            //^^^^^^^^^
            //        ||||||||||ベース0
            //        |||||||||ベース1
            //        ||||||||ベース2
            //        |||||||ベース3
            //        ||||||ベース4
            //        |||||ベース5
            //        ||||ベース6
            //        |||ベース7

            for (int i = 1; i < 8; i++)
            {
                // Each pass shifts right once before testing, so connector i - 1 is shown while
                // any base at index i or above is mounted. With the value 10, connectors 0, 1 and
                // 2 become visible. Connectors are only turned on here, so 3 to 6 keep their
                // previous state.
                ucBase = (UInt32)(ucBase >> 1);
                if (0x0000 < ucBase)
                {
                    BaseConnectPicture[i - 1].Visible = true;
                }
            }
            //------------------------------------------------------------
        }

        /// <summary>
        /// ベースの表示
        /// </summary>
        /// <param name="systemMonitorData">SystemMonitor表示している情報</param>
        private void BaseImageView(SysMonitorData systemMonitorData)
        {
            // シリーズ情報の取得
            int seriesInfo = m_SystemMonitorCtl.GetSupportInfo(1, 27631);

            //選択されているベースは青色の背景を表示
            int ImageListByteNum = GetBaseMaxNumber();
            // Every base up to GetBaseMaxNumber() is passed to SelectBaseUnitView, with true for
            // m_selectBaseNum and false for the rest, so a previous selection is cleared. With
            // series value 2 the loop stops after base 3 and later bases are left as they were.
            for (int i = 0; i < ImageListByteNum; ++i)
            {
                //シリーズ情報が2の場合は4番以降は処理しない
                if (2 == seriesInfo && 3 < i)
                {
                    break;
                }
                if (m_selectBaseNum == i)
                {
                    //青の設定
                    SelectBaseUnitView(i, true);
                }
                else
                {
                    //白に戻す
                    SelectBaseUnitView(i, false);
                }
            }
        }

        /// <summary>
        /// ベース名称表示
        /// </summary>
        /// <param name="systemMonitorData">SystemMonitor表示している情報</param>
        private void BaseNameView(SysMonitorData systemMonitorData)
        {
            // シリーズ情報の取得
            int seriesInfo = m_SystemMonitorCtl.GetSupportInfo(1, 27631);

            // Duplex numbering and visibility apply only when the project is duplex and the dialog
            // is in the redundant display mode.
            bool bDuplex = false;
            if (m_SystemMonitorCtl.IsDuplexProject() && SystemMonitorDispMode.REDUDANT == DispSystemMonitorMode)
            {
                bDuplex = true;
            }

            int ImageListByteNum = GetBaseMaxNumber();
            // The caption of each base link label is chosen from foundation or normal base type,
            // mounted state, name and series value; its visibility is then decided at the end of
            // the same pass.
            for (int i = 0; i < ImageListByteNum; i++)
            {
                // ファンデーションベースかいなか取得
                if (m_SystemMonitorCtl.IsFoundationBase(i))
                {
                    //ファンデーションベース
                    // 存在しているかの確認
                    if (systemMonitorData.BaseDetailArray[i].bBaseEquip)
                    {
                        // A mounted foundation base shows the base caption with its name in
                        // parentheses; with series value 2 that text is replaced by the host-base
                        // caption.
                        baseLinkLabelArray[i].Text = m_SystemMonitorCtl.GetString(GXW3StringID.IDS_BASE) + "(" + systemMonitorData.BaseDetailArray[i].szBaseName + ")";
                        if (2 == seriesInfo)
                        {
                            //CPU装着ベース表示
                            baseLinkLabelArray[i].Text = m_SystemMonitorCtl.GetString(GXW3StringID.IDS_HOST_BASE);
                        }
                        //クリック音を消すため無効にしておく
                        baseLinkLabelArray[i].TabStop = false;
                    }
                    else
                    {
                        // An absent foundation base shows the plain base caption without a name.
                        baseLinkLabelArray[i].Text = m_SystemMonitorCtl.GetString(GXW3StringID.IDS_BASE);
                        //クリック音を消すため無効にしておく
                        baseLinkLabelArray[i].TabStop = false;
                    }
                }
                else
                {
                    //通常ベース
                    // 存在しているかの確認
                    if (systemMonitorData.BaseDetailArray[i].bBaseEquip
                     && !string.IsNullOrEmpty(systemMonitorData.BaseDetailArray[i].szBaseName))
                    {
                        // In the redundant duplex view captions are numbered from i - 1, so index
                        // 2 is shown as number 1; otherwise the index itself is appended.
                        if (bDuplex)
                        {
                            //対象ベースの名前のセット
                            baseLinkLabelArray[i].Text = m_SystemMonitorCtl.GetString(GXW3StringID.IDS_BASE_NO) + (i - 1).ToString()
                                                           + "(" + systemMonitorData.BaseDetailArray[i].szBaseName + ")";
                        }
                        else
                        {
                            //対象ベースの名前のセット
                            baseLinkLabelArray[i].Text = m_SystemMonitorCtl.GetString(GXW3StringID.IDS_BASE_NO) + i.ToString()
                                                           + "(" + systemMonitorData.BaseDetailArray[i].szBaseName + ")";
                        }
                        //クリック音を消すため無効にしておく
                        baseLinkLabelArray[i].TabStop = false;
                    }
                    else
                    {
                        // An absent base, or a mounted one with a null or empty name, gets the
                        // bare number caption with no number or name appended.
                        baseLinkLabelArray[i].Text = m_SystemMonitorCtl.GetString(GXW3StringID.IDS_BASE_NO);
                        //クリック音を消すため無効にしておく
                        baseLinkLabelArray[i].TabStop = false;
                    }

                    // With series value 2 the caption set above is replaced. A mounted base shows
                    // the extension-base caption followed by its index, and an absent one shows
                    // that caption alone.
                    if (systemMonitorData.BaseDetailArray[i].bBaseEquip && (2 == seriesInfo))
                    {
                        baseLinkLabelArray[i].Text = m_SystemMonitorCtl.GetString(GXW3StringID.IDS_NUM_EXFOUND_BASE) + i.ToString();
                        //クリック音を消すため無効にしておく
                        baseLinkLabelArray[i].TabStop = false;
                    }
                    else if (!systemMonitorData.BaseDetailArray[i].bBaseEquip && (2 == seriesInfo))
                    {
                        baseLinkLabelArray[i].Text = m_SystemMonitorCtl.GetString(GXW3StringID.IDS_NUM_EXFOUND_BASE);
                        //クリック音を消すため無効にしておく
                        baseLinkLabelArray[i].TabStop = false;
                    }
                }

                //表示対象外のベースは非表示にしておく
                if ((bDuplex && 1 < i)
                    || (2 == seriesInfo && 3 < i))
                {
                    // Bases past index 1 in the redundant duplex view follow GetLocalBaseDispState
                    // and are hidden for NoDisp or Unused. Bases past 3 with series value 2 are
                    // hidden outright. When both apply the duplex branch decides, so such a base
                    // can still be shown.
                    if (bDuplex)
                    {
                        // ベースの表示状態を取得
                        BaseDispState baseDispState = BaseDispState.Unused;
                        // The initial Unused value is always overwritten by the controller's
                        // display state for this base.
                        baseDispState = m_SystemMonitorCtl.GetLocalBaseDispState(i);
                        if ((baseDispState == BaseDispState.NoDisp)
                            || (baseDispState == BaseDispState.Unused))
                        {
                            // 表示しない
                            baseLinkLabelArray[i].Visible = false;
                            basePictureBoxArray[i].Visible = false;
                        }
                        else
                        {
                            // 表示する
                            baseLinkLabelArray[i].Visible = true;
                            basePictureBoxArray[i].Visible = true;
                        }
                    }
                    else
                    {
                        baseLinkLabelArray[i].Visible = false;
                        basePictureBoxArray[i].Visible = false;
                    }
                }
                else
                {
                    // Bases outside both limits always have their label and picture shown again,
                    // undoing any earlier hiding.
                    baseLinkLabelArray[i].Visible = true;
                    basePictureBoxArray[i].Visible = true;
                }
            }
        }
        #endregion

        #region 詳細情報部表示メソッド

        /// <summary>
        /// ユニット構成の描画
        /// </summary>
        /// <param name="systemMonitorData">SystemMonitor表示している情報</param>
        /// <param name="displayItemDataList">明細情報リスト</param>
        ///<param name="bReView">flag</param>
        private void UnitCompositionView(SysMonitorData systemMonitorData, List<DisplayItemData> displayItemDataList, bool bReView = true)
        {
            // With bReView true (the default) the grid is emptied first, so columnCount below is
            // 0, the before/after comparison is empty and no rebuild follows. With false, the grid
            // is refilled in place and rebuilt from scratch only if some column's row-5 background
            // image mode changed. BeginUpdate and EndUpdate enclose both paths.
            if (bReView)
            {
                // Gridをクリアして作りなおす
                gridControl.RowCount = 0;
                gridControl.ColCount = 0;
                // Clear(true) runs after the row and column counts have been set to zero, so the
                // refill starts from an empty grid.
                gridControl.Clear(true);
            }

            // displayUnitカウンタをクリアする
            m_displayUnitCnt = 0;

            // スロット情報＋結合表示情報をクリアする
            m_SlotInfoList.Clear();

            ((ScrollControl)gridControl).BeginUpdate();

            // beforelist and afterlist hold the row-5 BackgroundImageMode of each column before
            // and after the refill; any difference between them marks the grid for a full rebuild.
            List<GridBackgroundImageMode> beforelist = new List<GridBackgroundImageMode>();
            List<GridBackgroundImageMode> afterlist = new List<GridBackgroundImageMode>();

            // columnCount is captured before the refill, so only the columns that existed before
            // are compared, and columns added by the refill are not checked.
            int columnCount = gridControl.ColCount;
            for (int i = 0; i < columnCount; i++)
            {
                GridStyleInfo styleInfo = gridControl[5, i];
                beforelist.Add(styleInfo.BackgroundImageMode);
            }

            //詳細表示を構成する
            LocalUnitCompositionView(systemMonitorData, displayItemDataList);

            // ユニット名が無い場合はイベントヒストリーボタンを無効化
            int iIndex = GetUnitIndex(_iAfterCurrentCol);
            // Row 1 of the column that GetUnitIndex maps _iAfterCurrentCol to holds the unit name.
            // An empty or dash name disables the event history button, and this method never
            // enables it again.
            string unitDetailName = gridControl[1, iIndex].Text;
            if (unitDetailName.Equals("") || unitDetailName.Equals("-"))
            {
                EventHistoryBtn.Enabled = false;
            }

            // 比較用に各列を読んでBackgroundImageModeの内容をafterlistに
            // 同時に再表示が必要な状態かを調べる
            bool bRebuild = false;

            for (int i = 0; i < columnCount; i++)
            {
                GridStyleInfo styleInfo = gridControl[5, i];
                afterlist.Add(styleInfo.BackgroundImageMode);
            }
            for (int i = 0; i < columnCount; i++)
            {
                if (beforelist[i] != afterlist[i])
                {
                    // One differing column is enough to require the rebuild, so the scan stops
                    // there.
                    bRebuild = true;
                    break;
                }
            }

            //再表示オブジェクトの場合
            if (!bReView)
            {
                // The rebuild repeats the full reset (counts, cells, m_displayUnitCnt and
                // m_SlotInfoList) before refilling, so slot data from the in-place pass is not
                // kept.
                if (bRebuild)
                {
                    // 変更が必要だったら削除して描画しなおす
                    // Gridをクリアして作りなおす
                    gridControl.RowCount = 0;
                    gridControl.ColCount = 0;
                    gridControl.Clear(true);
                    // displayUnitカウンタをクリアする
                    m_displayUnitCnt = 0;

                    // スロット情報＋結合表示情報をクリアする
                    m_SlotInfoList.Clear();

                    LocalUnitCompositionView(systemMonitorData, displayItemDataList);
                }
            }
            ((ScrollControl)gridControl).EndUpdate();
        }

        /// <summary>
        /// ユニット構成の描画
        /// </summary>
        /// <param name="systemMonitorData">SystemMonitor表示している情報</param>
        /// <param name="displayItemDataList">明細情報リスト</param>
        private void LocalUnitCompositionView(SysMonitorData systemMonitorData, List<DisplayItemData> displayItemDataList)
        {
            //表示上部名称をベース番号の変更に伴って変更
            this.Text = m_SystemMonitorCtl.GetString(GXW3StringID.IDS_UNIT_COMPOSITION) + " " + baseLinkLabelArray[m_selectBaseNum].Text;

            //ヘッダ行の表示
            RowHeaderView(displayItemDataList);

            //電源行の表示
            PowerUnitView(systemMonitorData, displayItemDataList);

            //CPU行の表示
            CPUUnitView(systemMonitorData, displayItemDataList);

            //IO行の表示
            IOUnitView(systemMonitorData, displayItemDataList);
        }

        /// <summary>
        /// CPUステータスの描画
        /// </summary>
        private void CPUStatusView()
        {
            // Non-duplex projects fill the status grid from local CPU status according to the
            // series value and return early; only duplex projects go on to relabel all four
            // columns and read CS, A/B and run state.
            if (!m_SystemMonitorCtl.IsDuplexProject())
            {   // ２重化以外の時
                // シリーズ情報の取得
                int seriesInfo = m_SystemMonitorCtl.GetSupportInfo(1, 27631);

                //シリーズ情報判定を行う
                if (1 == seriesInfo)
                {
                    // With series value 1, the column headers are left as they are, and column 2
                    // shows GetLocalRemoteHeadActivePlcStatus instead of CPU status 3.
                    CpuStatusGridView[0, 0].Value = m_SystemMonitorCtl.GetLocalCPUStatus(1);
                    CpuStatusGridView[1, 0].Value = m_SystemMonitorCtl.GetLocalCPUStatus(2);
                    CpuStatusGridView[2, 0].Value = m_SystemMonitorCtl.GetLocalRemoteHeadActivePlcStatus();
                    CpuStatusGridView[3, 0].Value = m_SystemMonitorCtl.GetLocalCPUStatus(4);
                }
                else if (2 == seriesInfo)
                {
                    // With series value 2 only column 0 is shown; the other three are hidden and
                    // the grid is narrowed to COL_WIDTH_CPU_STATUS_1COL.
                    CPUStatusLabel.Text = m_SystemMonitorCtl.GetString(GXW3StringID.IDS_CPU_STATUS);

                    CpuStatusGridView.Columns[0].HeaderText = (m_SystemMonitorCtl.GetString(GXW3StringID.IDS_CPU_WRITEUP));
                    CpuStatusGridView.Columns[0].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

                    CpuStatusGridView[0, 0].Value = m_SystemMonitorCtl.GetLocalCPUStatus(1);

                    CpuStatusGridView.Columns[1].Visible = false;
                    CpuStatusGridView.Columns[2].Visible = false;
                    CpuStatusGridView.Columns[3].Visible = false;
                    CpuStatusGridView.Size = new Size(COL_WIDTH_CPU_STATUS_1COL, CpuStatusGridView.Size.Height);
                }
                else
                {
                    CPUStatusLabel.Text = m_SystemMonitorCtl.GetString(GXW3StringID.IDS_CPU_STATUS);

                    //CPU番号のタイトルを変更
                    for (int i = 0; i < 4; i++)
                    {
                        // Other series title the columns by formatting IDS_CPU_NO with 1 to 4,
                        // then show the local status of CPUs 1 to 4 in the same order.
                        CpuStatusGridView.Columns[i].HeaderText = String.Format(m_SystemMonitorCtl.GetString(GXW3StringID.IDS_CPU_NO),
                                                                                i + 1);
                    }

                    CpuStatusGridView[0, 0].Value = m_SystemMonitorCtl.GetLocalCPUStatus(1);
                    CpuStatusGridView[1, 0].Value = m_SystemMonitorCtl.GetLocalCPUStatus(2);
                    CpuStatusGridView[2, 0].Value = m_SystemMonitorCtl.GetLocalCPUStatus(3);
                    CpuStatusGridView[3, 0].Value = m_SystemMonitorCtl.GetLocalCPUStatus(4);
                }
                return;
            }

            //文字列の更新
            //------------------------------
            // CpuステータスLabel
            CPUStatusLabel.Text = m_SystemMonitorCtl.GetString(GXW3StringID.IDS_CPU_STATUS_DUP);

            // The duplex layout uses all four columns: CPU status, project state, A/B status and
            // operating state.
            CpuStatusGridView.Columns[0].HeaderText = m_SystemMonitorCtl.GetString(GXW3StringID.IDS_CPU_WRITEUP_DUP);
            CpuStatusGridView.Columns[1].HeaderText = m_SystemMonitorCtl.GetString(GXW3StringID.IDS_DUPLEX_PROJECT);
            CpuStatusGridView.Columns[2].HeaderText = m_SystemMonitorCtl.GetString(GXW3StringID.IDS_AB_STATUS);
            CpuStatusGridView.Columns[3].HeaderText = m_SystemMonitorCtl.GetString(GXW3StringID.IDS_OPERATION_STATE);

            CpuStatusGridView[0, 0].Value = m_SystemMonitorCtl.GetLocalCPUStatus(1);

            // Both strings start empty, and any code not matched by the switches below leaves its
            // cell empty.
            string projectState = String.Empty;
            string abStatusState = String.Empty;
            // CPU状態
            //------------------------------
            ConnectSystem con = m_SystemMonitorCtl.GetConnectBaseNumForExtensionBase(m_selectBaseNum);
            // An unknown or unused connection for the selected base gives the unknown project
            // state and a dash for A/B. Otherwise both are read from the connected system, which
            // is passed as UInt16.
            if (con == ConnectSystem.Unknown || con == ConnectSystem.Unused)
            {
                projectState = m_SystemMonitorCtl.GetString(GXW3StringID.IDS_UNKNOWN);
                abStatusState = m_SystemMonitorCtl.GetString(GXW3StringID.IDS_DASH);
            }
            else
            {
                switch (m_SystemMonitorCtl.GetCsStatus((UInt16)con))
                {
                    case (int)CsStatus.Control:
                        projectState = m_SystemMonitorCtl.GetString(GXW3StringID.IDS_MASTER);
                        break;
                    case (int)CsStatus.Standby:
                        projectState = m_SystemMonitorCtl.GetString(GXW3StringID.IDS_LOCAL);
                        break;
                    case (int)CsStatus.Unknown:
                        projectState = m_SystemMonitorCtl.GetString(GXW3StringID.IDS_UNKNOWN);
                        break;
                }
                // A/Bステータス
                //------------------------------
                switch (m_SystemMonitorCtl.GetAbStatus((UInt16)con))
                {
                    case (int)AbStatus.A:
                        abStatusState = m_SystemMonitorCtl.GetString(GXW3StringID.IDS_AB_SYSTEM_A);
                        break;
                    case (int)AbStatus.B:
                        abStatusState = m_SystemMonitorCtl.GetString(GXW3StringID.IDS_AB_SYSTEM_B);
                        break;
                    case (int)AbStatus.Unknown:
                        abStatusState = m_SystemMonitorCtl.GetString(GXW3StringID.IDS_DASH);
                        break;
                }
            }
            // Project state and A/B status fill columns 1 and 2 whichever path set them.
            CpuStatusGridView[1, 0].Value = projectState;
            CpuStatusGridView[2, 0].Value = abStatusState;

            // 動作状態
            //------------------------------
            string runStatus = String.Empty;
            // A running status other than Stop or Run leaves column 3 empty.
            switch (m_SystemMonitorCtl.GetRunningStatus())
            {
                case (int)SystemActionStatus.Stop:   // STOP
                    runStatus = m_SystemMonitorCtl.GetString(GXW3StringID.IDS_STOP);
                    break;
                case (int)SystemActionStatus.Run:    // RUN
                    runStatus = m_SystemMonitorCtl.GetString(GXW3StringID.IDS_RUN);
                    break;
            }
            CpuStatusGridView[3, 0].Value = runStatus;
        }

        /// <summary>
        /// 追従ステータスの描画(２重化時のみ)
        /// </summary>
        private void TrackingStatusView()
        {
            // Outside duplex projects the tracking label is hidden and nothing else is read.
            if (!m_SystemMonitorCtl.IsDuplexProject())
            {   // ２重化以外の時
                TrackingLabel.Visible = false;
                return;
            }
            TrackingLabel.Visible = true;

            // Both texts are fetched once and reused, since several outcomes below share the
            // abnormal text.
            string strTrackingStatus = m_SystemMonitorCtl.GetString(GXW3StringID.IDS_TRACKING_STATUS);
            string strIllTrackingStatus = m_SystemMonitorCtl.GetString(GXW3StringID.IDS_ILL_TRAKING);

            int _iTrackingStatus = m_SystemMonitorCtl.GetTrackingStatus();   //追従ステータス 

            // Any tracking status other than Normal shows either the in-progress text or the
            // abnormal text and returns; only Normal goes on to check the local system and the
            // copy state.
            if (_iTrackingStatus != (int)TrackingStatus.Normal)
            {
                //「追従中」処理
                if (_iTrackingStatus == (int)TrackingStatus.Tracking)
                {
                    TrackingLabel.Text = strTrackingStatus +
                                         m_SystemMonitorCtl.GetString(GXW3StringID.IDS_NOW_TRAKING);
                    return;
                }
                //「追従異常」処理
                TrackingLabel.Text = strTrackingStatus + strIllTrackingStatus;
                return;
            }
            else
            {
                //「通信異常」処理
                ConnectSystem _eConnectSystem = m_SystemMonitorCtl.GetLocalConnectSystem();    //ローカルのベース情報
                // If the local connected system is not in control, the abnormal text is shown and
                // the copy state is not read.
                if ((int)CsStatus.Control != m_SystemMonitorCtl.GetCsStatus((UInt16)_eConnectSystem))
                {
                    TrackingLabel.Text = strTrackingStatus + strIllTrackingStatus;
                    return;
                }

                //「コピー中」処理
                _iTrackingStatus = m_SystemMonitorCtl.GetCopyStatus();
                // The copy status reuses _iTrackingStatus; the Failed status and any code not
                // listed fall through to the abnormal text.
                switch (_iTrackingStatus)
                {
                    // CopyStatus.UnderConversion means a copy is in progress, and the progress value is
                    // formatted into the copying text.
                    case (int)CopyStatus.UnderConversion:    // コピー中
                        UInt32 copyProgress = (UInt32)m_SystemMonitorCtl.GetCopyProgress();   // コピー進捗値
                        TrackingLabel.Text =    strTrackingStatus
                                              + String.Format(
                                                  m_SystemMonitorCtl.GetString(GXW3StringID.IDS_COPING),
                                                  copyProgress);
                        break;
                    // File confirmation and copy completion each append their own text after the
                    // tracking caption.
                    case (int)CopyStatus.Confirm:    // ファイル確認中
                        TrackingLabel.Text = strTrackingStatus +
                                             m_SystemMonitorCtl.GetString(GXW3StringID.IDS_FILE_CONFIRM);
                        break;
                    case (int)CopyStatus.OverCompletion:   // コピー完了
                        TrackingLabel.Text = strTrackingStatus +
                                             m_SystemMonitorCtl.GetString(GXW3StringID.IDS_COPY_DONE);
                        break;
                    case (int)CopyStatus.Failed:    // コピー異常
                    default:    // その他
                        TrackingLabel.Text = strTrackingStatus + strIllTrackingStatus;
                        break;
                }
            }
        }

        /// <summary>
        /// ABステータス描画
        /// </summary>
        private void AbStatusView()
        {
            // Outside duplex projects both A/B indicators are hidden and no status is read.
            if (!m_SystemMonitorCtl.IsDuplexProject())
            {   // ２重化以外の時
                AbStatusPicture[0].Visible = false;
                AbStatusPicture[1].Visible = false;
                return;
            }
            AbStatusPicture[0].Visible = true;
            // 系切替
            if (m_SystemMonitorCtl.GetTrackingStatus() != (int)TrackingStatus.Normal)
            {
                // The remote indicator is shown only while tracking status is Normal; the range
                // check below can still hide it.
                AbStatusPicture[1].Visible = false;
            }
            else
            {
                AbStatusPicture[1].Visible = true;
            }
            //------------------------------

            // ローカル
            int iStatus = m_SystemMonitorCtl.GetAbStatus(0);       // ローカルの状態
            // A status from 0 up to AbStatus.Unknown is used directly as an index into
            // m_imageListAbStatus, so that list's order must follow the enum values. Any other
            // value hides the local indicator.
            if (0 <= iStatus && (int)AbStatus.Unknown >= iStatus)
            {   // A/Bステータスの範囲内の場合
                AbStatusPicture[0].Image = m_imageListAbStatus.Images[iStatus];
            }
            else
            {
                AbStatusPicture[0].Visible = false;
            }

            // リモート
            iStatus = m_SystemMonitorCtl.GetAbStatus(1);           // リモートの状態
            // The remote indicator (argument 1) uses the same range rule and image list as the
            // local one (argument 0).
            if (0 <= iStatus && (int)AbStatus.Unknown >= iStatus)
            {   // A/Bステータスの範囲内の場合
                AbStatusPicture[1].Image = m_imageListAbStatus.Images[iStatus];
            }
            else
            {
                AbStatusPicture[1].Visible = false;
            }
            //------------------------------
        }
        #endregion

        /// <summary>
        /// チェック用(行)
        /// </summary>
        /// <param name="iRowNo">選択されてある行</param>
        /// <returns>行番号は範囲に収まっている場合はtrue</returns>
        private Boolean CheckValidateGridRowNo(int iRowNo)
        {
            // Valid rows run from 1 to RowCount inclusive; with RowCount 5, rows 1 to 5 pass,
            // while 0, 6 and negative numbers fail.
            if (0 >= iRowNo || iRowNo > gridControl.RowCount)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// チェック用(列)
        /// </summary>
        /// <param name="iColNo">選択されてある列</param>
        /// <returns>列番号は範囲に収まっている場合はtrue</returns>
        private Boolean CheckValidateGridColNo(int iColNo)
        {
            // Valid columns run from 1 to ColCount inclusive; index 0 is rejected, as is any
            // column past the last one.
            if (0 >= iColNo || iColNo > gridControl.ColCount)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// チェック用(行と列)
        /// </summary>
        /// <param name="iRowNo">選択されてある行</param>
        /// <param name="iColNo">選択されてある列</param>
        /// <returns>範囲に収まっている場合はtrue</returns>
        private Boolean CheckValidateGridRowCol(int iRowNo, int iColNo)
        {
            // Both numbers must pass their own range check; the column is not checked once the row
            // has failed.
            if (!CheckValidateGridRowNo(iRowNo) || !CheckValidateGridColNo(iColNo))
            {
                return false;
            }
            return true;
        }
        #endregion
    }
}
