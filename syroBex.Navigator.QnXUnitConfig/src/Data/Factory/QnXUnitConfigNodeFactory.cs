/*
 * Builds the Syncfusion diagram node that draws a part, chosen by the part's object type. Unit,
 * image and base unit nodes are sized to the object but placed at the origin, while text and
 * ellipse nodes use the object's own point and size. Shape nodes that show text need the object to
 * be an SCText, and cables are built from their end points and pass points. Unlisted types give
 * null.
 */
using System;
using System.Drawing;

using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.ConfigBase.Factory;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;

namespace syroBex.Navigator.QnXUnitConfig.Data.Factory
{
    /// <summary>
	/// QnX UtilityR専用 Syncfusion用Diagramのノードファクトリクラス
	/// </summary>
	/// <remarks>
	/// QnX UtilityR専用 Syncfusion用Diagramのノードファクトリクラス
	/// </remarks>
	public class QnXUnitConfigNodeFactory : NodeFactory
	{
		#region コンストラクタ

		/// <summary>
		/// コンストラクタ。
		/// </summary>
		public QnXUnitConfigNodeFactory()
		{
		}

		#endregion

		/// <summary>
		/// 各パーツクラスの生成(QnX)
		/// </summary>
		/// <param name="partsAttributes">PartsAttributes</param>
		/// <remarks>
		/// QnX UtilityR専用 各パーツクラスの生成すを行う。
		/// </remarks>
		protected override Syncfusion.Windows.Forms.Diagram.Node CreateNodeModel(PartsAttributes partsAttributes)
		{
			Syncfusion.Windows.Forms.Diagram.Node obj = null;

			// A null attributes argument is an error, but a missing object inside valid attributes
			// only yields no node.
			if (partsAttributes == null)
				throw new System.ArgumentNullException();

			SCObject scObject = partsAttributes.GetObject();
			if (scObject == null)
				return obj;

			ObjectType objType = scObject.ObjectType;

			RectangleF rectangle = RectangleF.Empty;
			PointF pt = PointF.Empty;
			SizeF size = SizeF.Empty;

			switch (objType)
			{
				case ObjectType.EGOTUNIT:
				case ObjectType.ECPUUNIT:
				case ObjectType.NETWORK_MODULE:
				case ObjectType.BUS_CPU_UNIT:
				case ObjectType.EGENERALUNIT:
				case ObjectType.MOTION_UNIT:
				case ObjectType.MULTICPU_MOTION_UNIT:
				case ObjectType.IO_MODULE:
				case ObjectType.IO_MODULE_FOR_MBASE:
					// All unit-like parts share one bitmap node, placed at (0, 0) with the
					// object's size.
					rectangle = new RectangleF(new PointF(0, 0), scObject.ObjectSize);
					obj = new QnXBitmap(rectangle);
					break;
				//文字列機能

				case ObjectType.ETEXT:
					pt = new PointF(scObject.ObjectPoint.X, scObject.ObjectPoint.Y);
					size = new SizeF(scObject.ObjectSize.Width, scObject.ObjectSize.Height);
					rectangle = new RectangleF(pt, size);
					SCText scText = scObject as SCText;
					// A text part that is not an SCText produces no node.
					if (null != scText)
					{
						obj = new BaseTextbox(scText.Text, rectangle);
					}
					break;
				case ObjectType.IMAGE:
					//画像機能
				case ObjectType.FILE_LINK:
					//ファイルリンク
					rectangle = new RectangleF(new PointF(0, 0), scObject.ObjectSize);
					obj = new BaseBitmapImage(rectangle);
					break;
				//罫線機能
				case ObjectType.EELLIPSE:
					//円
					pt = new PointF(scObject.ObjectPoint.X, scObject.ObjectPoint.Y);
					size = new SizeF(scObject.ObjectSize.Width, scObject.ObjectSize.Height);
					rectangle = new RectangleF(pt, size);
					SCText objShapeWithText = scObject as SCText;
					if (objShapeWithText != null)
					{
						obj = new BaseEllipseText(objShapeWithText.Text, rectangle);
					}
					break;
				case ObjectType.ERECTANGLE:
					//矩形
					rectangle = new RectangleF(scObject.ObjectPoint, scObject.ObjectSize);
					SCText objShapeWithText2 = scObject as SCText;
					if (objShapeWithText2 != null)
					{
						obj = new BaseRectangleText(objShapeWithText2.Text, rectangle);
					}
					break;
				case ObjectType.ESTRAIGHTLINE:
					//直線
					obj = new BaseLine(((SCStraightLine)scObject).Point1, ((SCStraightLine)scObject).Point2);
					break;
				case ObjectType.ENETWORKCABLE:
					//接続線を追加する
					int passpoint = ((SCNetworkCable)scObject).PassPointArray.Count;
					PointF[] polyArray = new PointF[passpoint];
					for (int ca = 0; ca < passpoint; ca++)
						polyArray[ca] = ((SCNetworkCable)scObject).PassPointArray[ca];
					obj = new BaseOrthogonalConnector(((SCNetworkCable)scObject).Point1, ((SCNetworkCable)scObject).Point2, polyArray);

					break;
				case ObjectType.ENETWORKBASE:
					//メインベースは別コントロールで端子の描き分けをおこなう
					NetworkType rType = ((SCNetworkBase)scObject).NetworkType;
					switch (rType)
					{
						// The extended field and nexus networks, together with CC-Link below, are
						// drawn as field network nodes sized to the object.
						case NetworkType.ECC_IE_FIELD_EX:
						case NetworkType.ECC_IE_NEXUS:
							rectangle = new RectangleF(new PointF(0, 0), scObject.ObjectSize);
							obj = new BaseFieldNetwork(rectangle);
							break;
						case NetworkType.ECC_LINK:
							//現行のCCLinkはアイコン表示のみ
							rectangle = new RectangleF(new PointF(0, 0), scObject.ObjectSize);
							obj = new BaseFieldNetwork(rectangle);
							break;
						default:
							//直線で描かれているケースがあるので修正
							obj = new BaseBusLine(new PointF(0, 0), new PointF(scObject.ObjectSize.Width, 0), ((SCNetworkBase)scObject).StartIndexNo,
												  (short)3); //直線表現を可能とするため
							break;
					}
					break;
				case ObjectType.MAIN_BASE_UNIT:
				case ObjectType.EXTENSION_BASE_UNIT:
					//ベースユニット
					rectangle = new RectangleF(new PointF(0, 0), scObject.ObjectSize);
					obj = new QnXBaseUnitBitmap(rectangle);
					break;
				// Servo amplifier link units reuse the field network node sized to the object.
				case ObjectType.EASLINKUNIT:
					//サーボアンプZnWI/F
					rectangle = new RectangleF(new PointF(0, 0), scObject.ObjectSize);
					obj = new BaseFieldNetwork(rectangle);
					break;
			}

			return obj;
		}

    }
}
