namespace syroBex.Navigator.DiagramCommon.BizServices
{
	using System;
	using System.Text;
	using System.Drawing;
	using System.Runtime.Serialization;
	using System.Runtime.Serialization.Formatters.Binary;
	using System.Windows.Forms;
    using Syncfusion.Windows.Forms.Diagram;
	using syroBex.Navigator.Config.Utility;
	using syroBex.Navigator.Config.Data;
	using syroBex.Navigator.Config.MSFData;
	using syroBex.Navigator.DiagramCommon;
	using syroBex.Navigator.DiagramCommon.SyncfusionWrap;

	/// <summary>
	/// Business rules about Power supply unit on drawing
	/// </summary>
	[Serializable()]
	public class PartsPowerUnit : BasePartsUnit
	{
		#region .ctor

		/// <summary>
		/// Default constructor
		/// </summary>
		public PartsPowerUnit()
		{
		}

		/// <summary>
		/// Copy constructor
		/// </summary>
		/// <param name="src">Copy of source</param>
		public PartsPowerUnit(PartsPowerUnit src)
			: base(src)
		{
		}

		/// <summary>
		/// Deserialize constructor
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected PartsPowerUnit(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
		#endregion

		#region ClassIF
		/// <summary>
		/// IBaseShapeIF.Clone
		/// </summary>
		/// <returns></returns>
		public override object Clone()
		{
			// All copying is left to the base copy constructor, since this class declares no
			// fields of its own.
			return new PartsPowerUnit(this);
		}

		/// <summary>
		/// IPartsShapeIF.InitializeNode
		/// </summary>
		public override void InitializeNode(bool isReLoad)
		{
			base.InitializeNode(isReLoad);
			// The power unit is checked like the option unit, but it creates no connection points
			// and sets no port colours.
			if (!((PartsAttributes.GetObject() is SCBaselessPowerUnit)
				&& (this.ShapeNode is BaseBitmap)))
			{
				throw new InvalidOperationException();
			}

			// Display Image
			SetImage();

			this.CreateUnitLabelstring();
			(this.ShapeNode as BaseBitmap).InitialText = MSGResources.IDS_UNIT_FRAME_POWER;
		}

		/// <summary>
		/// IBaseShapeIF.GetToolTipHint
		/// <br></br>
		/// This function is real business rule;
		/// it is necessary to distinguish both Tip-label and Tip-name
		/// </summary>
		/// <returns>tool tip text</returns>
		public override string GetToolTipHint()
		{
			StringBuilder sb = new StringBuilder();

			// Convert Out-put consumption to string
			SharedUnitListAllInfo info
				= PartsAttributes.SharedUnitInfo as SharedUnitListAllInfo;

			if (info == null)
			{
				throw new NullReferenceException();
			}

			// Power units show output current, where option units show consumption current.
			string measureString = GetCurrentUintToString(info.OutputCurrent);

			// ベースクラス
			sb.Append(base.GetToolTipHint());

			//出力電流
			sb.Append(MSGResources.IDS_TOOLTIP_OUTPUT_CURRENT);
			sb.Append(MSGResources.IDS_ALL_PARAGRAPH);
			sb.Append(measureString);

            //電源容量チェック
            sb.Append(MSGResources.IDS_TOOLTIP_POWERCHECKRESULT_CU1);
            sb.Append(MSGResources.IDS_ALL_PARAGRAPH);

            //注意書き
            sb.Append(GetToolTipHintComment());

            // The separator left at the very end by the last section is trimmed here.
            return this.DeleteEndOfLineParagraph(sb.ToString());
		}

		#endregion

		#region Set image
		/// <summary>
		/// Set image
		/// </summary>
		public override void SetImage()
		{
			Bitmap figureImage = null;
			Bitmap textImage = null;

			BaseBitmapImage unitFrame = this.ShapeNode as BaseBitmapImage;
			AbstractDataManager dataManager = PartsAttributes.DataManager;

			if (unitFrame == null || dataManager == null)
			{
				throw new NullReferenceException();
			}
			
            base.GetUnitBitmap(out figureImage, out textImage);

            // Both the figure-mode image and the text-mode image must exist before either one is
            // assigned.
            if (figureImage == null || textImage == null)
	        {
		        throw new NullReferenceException();
	        }

			unitFrame.FigureModeImage = figureImage;
			unitFrame.TextModeImage = textImage;
			// CanUnitDispay decides which image is drawn, and the frame is always 1.0 wide and
			// black.
			unitFrame.IsTextMode = dataManager.CanUnitDispay;

            unitFrame.LineStyle.LineWidth = 1.0f;
            unitFrame.LineStyle.LineColor = BizDefine.FRAME_COLOR_BLACK;
		}
		#endregion
	}
}
