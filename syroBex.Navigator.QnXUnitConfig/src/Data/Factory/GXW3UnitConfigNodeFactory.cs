/*
 * Builds diagram node models from part attributes, replacing the base factory's result only for
 * certain object types. A null attributes argument throws, and a part with no object yields a null
 * node. Units whose profile has device category ID 0x00004000, and every type not listed in the
 * switch, go to the base factory. Other units, and the custom and MECHATROLINK-II/III I/O and
 * encoder types, become a GXW3Bitmap sized to the object.
 */
#region "USING"
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap;
using System;
using System.Drawing;
using Syncfusion.Windows.Forms.Diagram;
#endregion

namespace syroBex.Navigator.QnXUnitConfig.Data.Factory
{
    ///<summary>QnXUnitConfig用のシステム構成図用ノード作成工場</summary>
    public class GXW3UnitConfigNodeFactory : QnXUnitConfigNodeFactory
    {
        /// <summary>コンストラクタ</summary>
        public GXW3UnitConfigNodeFactory() : base()
        {
        }

        /// <summary>パーツデータよりモデルを作成する</summary>
        /// <param name="partsAttributes">モデルを作成するための情報</param>
        /// <returns>パーツモデル</returns>
        protected override Node CreateNodeModel(PartsAttributes partsAttributes)
        {
            Node pNode = null;
            SCObject pCsObject;
            ObjectType enObjectType;
            ProfileQnXConfigUnitInfo pCsProfileQnXConfigUnitInfo;

            if (partsAttributes == null)
            {
                throw new ArgumentNullException();
            }

            pCsObject = partsAttributes.GetObject();
            if (pCsObject == null)
            {
                // pNode is still null here, so callers must handle a null node for parts without
                // an object.
                return pNode;
            }

            enObjectType = pCsObject.ObjectType;
            // The as-cast gives null when the profile is missing or of another type, which sends a
            // unit to the bitmap branch below.
            pCsProfileQnXConfigUnitInfo = partsAttributes.GetProfileInfo() as ProfileQnXConfigUnitInfo;
            RectangleF stControlRect = new RectangleF();                     //コントロール矩形
            PointF stPoint = new PointF();                                              //座標
            SizeF stDefSize = new SizeF();                                              //デフォルトサイズ

            switch (enObjectType)
            {                                                                                   //オブジェクトタイプでノード作成処理変更
                case ObjectType.EUNIT:                                      //ユニット
                    // Example: a unit whose profile has category 0x00004000 uses the base node; a
                    // unit with no profile or another category gets a bitmap.
                    if ((pCsProfileQnXConfigUnitInfo != null) && (pCsProfileQnXConfigUnitInfo.DeviceCategoryID == 0x00004000))
                    {
                        pNode = base.CreateNodeModel(partsAttributes);
                    }
                    else
                    {
                        //UnitConfigNodeFactoryとの差分だけ記述する
                        pNode = new GXW3Bitmap(new RectangleF(new PointF(0, 0), pCsObject.ObjectSize));
                    }
                    break;
                case ObjectType.CUSTOM:                                 //ビットマップ
                case ObjectType.MECHATROLINKII_IO:                      //MECHATROLINK-II IOステーション
                case ObjectType.MECHATROLINKII_ENCODER:                 //MECHATROLINK-II エンコーダ
                case ObjectType.MECHATROLINKIII_IO:                     //MECHATROLINK-III IOステーション
                case ObjectType.MECHATROLINKIII_ENCODER:               //MECHATROLINK-III エンコーダ
                    //UnitConfigNodeFactoryとの差分だけ記述する
                    pNode = new GXW3Bitmap(new RectangleF(new PointF(0, 0), pCsObject.ObjectSize));
                    break;

                default:
                    {
                        // Any type not listed above keeps the base factory's node unchanged.
                        pNode = base.CreateNodeModel(partsAttributes);

                        break;
                    }
            }

            return pNode;
        }
    }
}
