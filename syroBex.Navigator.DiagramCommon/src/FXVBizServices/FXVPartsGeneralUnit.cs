/*
 * Represents a general-purpose unit drawn as a bitmap shape with one connection point centred
 * horizontally near its top. InitializeNode loads the unit's default bitmap from the data manager
 * and applies display settings, then runs image selection, label creation, connection-point layout
 * and colouring in that order. ChangeProperty and UpdateNodeBySCObject repeat the image and label
 * steps. The shape shows the SC object's own bitmap when it has one and the default bitmap
 * otherwise, and the frame is hidden for the default image or in text mode. Double-click and
 * tooltip both depend on GetPropertyLinkFilePath.
 */
using System.Collections.Generic;
using System.Drawing;
using System;
using System.Text;
using Syncfusion.Windows.Forms.Diagram;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.FXVData;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using System.ComponentModel;
using Data = syroBex.Navigator.Config.Data;

namespace syroBex.Navigator.DiagramCommon.FXVBizServices
{
	/// <summary>
	/// FXValue̕ʖ[jbgT[rXClX
	/// </summary>
	[Serializable]
	public class FXVPartsGeneralUnit : AbstractFXVPartsMachineSet
	{
		/// <summary>
		/// tH[J[iL̐Fw
		/// </summary>
		private Color FRAME_COLOR_BLACK = Color.Black;

		/// <summary>
		/// ʃ[jbg VJ[EALt[̐Fw
		/// </summary>
		private Color FRAME_COLOR_TRANSPARENT = Color.Transparent;

		#region Public Method
		/// <summary>
		/// Rstgo[nIuWFNgZbg
		/// </summary>
		public FXVPartsGeneralUnit( )
			: base( )
		{
		}

		/// <summary>
		/// Rs[Rstw͂ꂽ
		/// </summary>
		public FXVPartsGeneralUnit( FXVPartsGeneralUnit src )
			: base( src )
		{
		}
		
		/// <summary>
		/// Ȉڂ
		/// </summary>
		/// <returns> ڐ </returns>
		public override object Clone( )
		{
			return new FXVPartsGeneralUnit( this );
		}
		
		/// <summary>
		/// mۑAIuWFNg
		/// </summary>
		/// <param name="isReLoad"> ̂NeB[Ad</param>
		public override void InitializeNode( bool isReLoad )
		{
			// The reload flag is stored before base initialisation runs, and this method never
			// resets it afterwards.
			this.IsReLoad = isReLoad;

			// NVs[g[aIAEgLgte̐ݒ찼
			base.InitializeNode( isReLoad );

			// A shape that is not a BaseBitmap throws only after base initialisation has already
			// run.
			if ( !( this.ShapeNode is BaseBitmap ) )
			{
				throw new InvalidOperationException( );
			}
			AbstractDataManager databbs = this.PartsAttributes.DataManager;
			UnitInfo unitInfo = this.PartsAttributes.SpecificUnitInfo as UnitInfo;
			SCGeneralUnit n = this.PartsAttributes.GetObject() as SCGeneralUnit;
			Config.Data.UnitInfo unitDataOfStartAndStop=this.PartsAttributes.SpecificUnitInfo as Config.Data.UnitInfo;

			BaseBitmapImage bmp = this.ShapeNode as BaseBitmapImage;
			// High-quality rendering and the display padding, font orientation and colour are
			// applied only when the shape is a BaseBitmapImage. The display info also requires
			// UnitInfo.
			if ( bmp != null )
			{
				bmp.IsRenderHighQuality = true;
			}
			// kl[͎ʕsq|[g
			this.ShapeNode.DrawPorts = true;

			FXVUnitInfo info = this.PartsAttributes.SpecificUnitInfo as FXVUnitInfo;

			// DefaultBitmap must be set before SetImage, because SetImage falls back to it when
			// the SC object has no bitmap of its own. It is a new Bitmap copied from the data
			// manager's image.
			n.DefaultBitmap = new System.Drawing.Bitmap( databbs.GetBitmap( info.DefaultImageFilePath ) );


			if (bmp != null && unitDataOfStartAndStop!=null)
			{
				bmp.SetDisplayInfo(unitDataOfStartAndStop.UnitDispPadding,unitDataOfStartAndStop.UnitDispFontOrientation,unitDataOfStartAndStop.UnitDispFontColor);
			}
			// rÍョ|[gɂc
			SetImage( );

			CreateUnitLabelstring();
			this.CreateConnectionPointLayout( );

			// Colouring runs last, after the ports exist.
			ChangeColor( );

			( this.ShapeNode as IBaseShapeIF ).BizService.PartsAttributes.GetObject().DrawOrder = this.ShapeNode.ZOrder;
		}

		#region  GetDoubleClickAction
		public override ActionType GetDoubleClickAction( ref string objInfo, ref uint uiPackageType )
		{
			// Both outputs are reset first. Any link type other than None gives UtilityDialog with
			// the path in objInfo; otherwise the result is MsgBoxOK with objInfo null and a
			// package type of 0.
			ActionType action = ActionType.MsgBoxOK;
			objInfo = null;
			uiPackageType = 0;

			string strLinkFilePath = null;

			// ȉ݂ĂĂp X݂IuWFNgJ(}XJORCϊƂԂɊJĂ܂)
			if ( this.GetPropertyLinkFilePath( out strLinkFilePath ) != LinkFilePath.None )
			{

				action = ActionType.UtilityDialog;
				objInfo = strLinkFilePath;
			}

			return action;
		}

		#endregion


		#region  GetToolTipHint
		/// <summary>
		/// [UʂŌăcior[UmFvɕ
		/// KvȏԂҏW@
		/// ()h{PƉA
		/// ۑA\bh  [Uʈȉ
		/// @EIuWFNṼ^Cg
		///	@EɂĊqͤʕi:\bh̖Oo
		/// @EIuWFNg̑Iɂ͈ʑΏۋ@\
		/// </summary>
		public override string GetToolTipHint()
		{
			StringBuilder work = new StringBuilder();

			// kCAtH
			work.Append( this.GetToolTipHintObjectName() );

			// ŕ\̃N[hml[U{āS
			string strLinkFilePath = null;
			// Import adds the import line with the "true" text. Reference adds the link path and
			// the "false" text, but only when the path is not an empty string. No link adds
			// nothing here.
			LinkFilePath linkType = this.GetPropertyLinkFilePath( out strLinkFilePath );
			if ( linkType != LinkFilePath.None )
			{
				// ۑAA{ŕĺmé
				// }tʑΎ̏ꍇ
				if ( linkType == LinkFilePath.Import )
				{
					work.Append( Data.MSGResources.IDS_TOOLTIP_IMPORT );
					work.Append( Data.MSGResources.IDS_ALL_PARAGRAPH );
					work.Append( Data.MSGResources.IDS_TOOLTIP_IMPORT_TRUE );
					work.Append( Data.MSGResources.IDS_ALL_PARAGRAPH );
				}
				// L̂ꍇ
				else if ( linkType == LinkFilePath.Reference && strLinkFilePath != string.Empty )
				{
					work.Append( Data.MSGResources.IDS_TOOLTIP_LINKFILENAME );
					work.Append( Data.MSGResources.IDS_ALL_PARAGRAPH );
					work.Append( strLinkFilePath );
					work.Append( Data.MSGResources.IDS_ALL_PARAGRAPH );

					work.Append( Data.MSGResources.IDS_TOOLTIP_IMPORT );
					work.Append( Data.MSGResources.IDS_ALL_PARAGRAPH );
					work.Append( Data.MSGResources.IDS_TOOLTIP_IMPORT_FALSE );
					work.Append( Data.MSGResources.IDS_ALL_PARAGRAPH );
				}
			}

			// ݒ̈̂

			string strComment = this.GetToolTipHintComment();
			work.Append(strComment);

			// SO
			string strtemp1 = work.ToString();
			return DeleteEndOfLineParagraph( strtemp1 );
		}

		#endregion


		/// <summary>
		/// jbgʌɂc
		/// </summary>
		public override void ChangeProperty( )
		{
			// Only the image and label are refreshed; connection points and colours are left as
			// they are.
			SetImage( );
			CreateUnitLabelstring( );
		}


		/// <summary>
		/// n|[g\ڂsƂKvȃꍇ͏̏{yo|[gݒ肷
		/// |[g̕sKЈacqtƃCi|[gȂߍqECXXŎdlmFFӁI
		/// 
		/// ۑAt@CIuWFNgЂƂ̕@\
		/// </summary>
		public override void SetImage( )
		{
			SCObject obj = this.PartsAttributes.GetObject();

			// Objects that are not SCBitmap leave the shape unchanged.
			if ( obj is SCBitmap )
			{
				SCGeneralUnit scbgu = obj as SCGeneralUnit;

				BaseBitmap bitMap = ( BaseBitmap )this.ShapeNode;
				if ( ( obj as SCBitmap ).Bitmap != null )
				{
					System.Drawing.Bitmap tmpbmp = ( obj as SCBitmap ).Bitmap;
					if ( tmpbmp != null )
					{
						// The shape gets a clone, not the SC object's bitmap instance itself.
						bitMap.FigureModeImage = tmpbmp.Clone() as System.Drawing.Bitmap;
					}
					bitMap.LineStyle.LineColor = FRAME_COLOR_BLACK;
				}
				else
				{
					bitMap.FigureModeImage = scbgu.DefaultBitmap;
					bitMap.LineStyle.LineColor = FRAME_COLOR_TRANSPARENT;
				}

				UnitInfo uInfo = this.PartsAttributes.SpecificUnitInfo as UnitInfo;
				AbstractDataManager Dmanager = this.PartsAttributes.DataManager;
				// Missing UnitInfo or DataManager throws before the text-mode image is set.
				if ( uInfo == null || Dmanager == null )
				{
					throw new System.NullReferenceException( );
				}

				// tLØΉbgoCg
				bitMap.TextModeImage = Dmanager.GetBitmap( uInfo.UnitDispBitmapNo );
				bitMap.IsTextMode = Dmanager.CanUnitDispay;

				// MQzӂɎ]
				bitMap.LineStyle.LineColor = BizDefine.FRAME_COLOR_BLACK;
				// The comparison is by reference, so a cloned custom bitmap never matches
				// DefaultBitmap. The frame is hidden (width 0, transparent) for the default image
				// or in text mode; otherwise it is a 1-pixel black line.
				if ( bitMap.FigureModeImage == scbgu.DefaultBitmap || bitMap.IsTextMode )
				{
					bitMap.LineStyle.LineWidth = 0;
					bitMap.LineStyle.LineColor = BizDefine.FRAME_COLOR_TRANSPARENT;
				}
				else
				{
					bitMap.LineStyle.LineWidth = 1;
					bitMap.LineStyle.LineColor = BizDefine.FRAME_COLOR_BLACK;
				}
			}
		}

		#region Event
		/// <summary>
		/// ۑEBhETCY
		/// </summary>
		public override void EventSink_SizeChanged(SizeChangedEventArgs evtArgs)
		{
			base.EventSink_SizeChanged( evtArgs );
			// After the base resize, every port is moved to half the new width, 8 down. For
			// example, a width of 64 places ports at (32,8).
			SetConnectionPointLayout( );
		}

		public override void UpdateNodeBySCObject( )
		{
			SCGeneralUnit scbgu = this.PartsAttributes.GetObject() as SCGeneralUnit;

			// The default bitmap is reloaded only when it is missing. Here the data manager's
			// image is assigned directly, whereas InitializeNode wraps it in a new Bitmap.
			if ( scbgu.DefaultBitmap == null )
			{
				AbstractDataManager databbs = this.PartsAttributes.DataManager;
				FXVUnitInfo info = this.PartsAttributes.SpecificUnitInfo as FXVUnitInfo;
				scbgu.DefaultBitmap = databbs.GetBitmap( info.DefaultImageFilePath );
			}

			// ۑAcaϊpet
			ChangeProperty( );

			// GCO͂̂R[obNsƂԂ߃oӈ`̏ōsݒB
			ChangeColor( );
		}

		/// <summary>
		/// IuWFNgf[^Rs[mFpImage_C݂scƂ߂
		/// 
		///  </summary>
		public override void ImageSizeBySCObject( )
		{
			SCObject n = this.PartsAttributes.GetObject( );
			if ( n == null )
			{
				throw new NullReferenceException( );
			}

			// The resize is skipped when the sizes already match; otherwise SetSize goes from the
			// current size to the object's size.
			if ( ShapeNode.Size == n.ObjectSize )
			{
				return;
			}
			SetSize( ShapeNode.Size, n.ObjectSize );
		}
		#endregion

		/// <summary>
		/// qECXXŎdl̊mF̏
		/// XA|[gĎg₷ݒ̂ БХ̂܂AŌ̎gUF[Xɂ|[g
		/// </summary>
		public override ActionType GetInsertAction( InsertType type )
		{
			ActionType return_type = ActionType.Undefined;

			// Undefined InsertType values throw InvalidEnumArgumentException.
			if ( !Enum.IsDefined(typeof(InsertType),type) )
			{
				throw new InvalidEnumArgumentException();
			}

			switch ( type )
			{
				case InsertType.Drag:
				{
					// Only a drag can open the new-profile dialog, and only when
					// ShowNewGeneralUnitMessage is set; every other case returns MsgBoxOK.
					if ( this.OptionInfo.ShowNewGeneralUnitMessage )
					{
						// ThCu_CAOœݒ̏ꍇ BPsŎwRstǂ
						return_type	= ActionType.NoCancelAndExecuteNewProfilDialog;
					}
					else
					{
						// camlѐݒɏ]ItȂΒu\
						return_type	= ActionType.MsgBoxOK;
					}
					break;
				}

				default:
				{
					return_type	= ActionType.MsgBoxOK;
					break;
				}
			}

			return return_type;
		}

		public override ConnectPointType GetConnectPointType( BaseConnectionPoint port )
		{
			ConnectPointType type = base.GetConnectPointType( port );

			// ̎sԖڂ䎿J
			Node cncNode = port.Container;
			// The port's position among its container's ports selects the entry in that
			// container's connection-type array. A port not found gives -1 and keeps the base
			// result, as does an index beyond the array.
			int iPortNo = cncNode.Ports.IndexOf( port );
			SCPropertyConnectionPoint cps = ( cncNode as syroBex.Navigator.DiagramCommon.SyncfusionWrap.IBaseShapeIF ).BizService.PartsAttributes.SCObject.GetPropertyInfo( PropertyType.EPROPERTYCONNECTIONPOINT ) as SCPropertyConnectionPoint;
			if ( cps != null && iPortNo >= 0 && iPortNo < cps.ConnectionTypeArray.Count )
			{
				type = cps.ConnectionTypeArray[ iPortNo ];
			}

			return type;
		}

		#endregion DefaultImplementation

		/// <summary>
		/// [UʂŎwɊeڑ
		/// </summary>
		private void CreateConnectionPointLayout( )
		{
			BaseBitmap bMap = this.ShapeNode as BaseBitmap;

			if ( bMap != null )
			{
				List<ConnectionPointLayout> cPoint = new List<ConnectionPointLayout>();
				ConnectionPointLayout newLayout = new ConnectionPointLayout();
				newLayout.PositionType = Position.Custom;
				// A single port accepting one connection sits at half the bounding width, 8 down.
				// For example, a width of 80 gives the offset (40,8).
				float x = ( ShapeNode.BoundingRectangle.Size.Width ) / 2;
				float y = 8;
				newLayout.Offset = new SizeF( x, y );
				newLayout.ConnectionsLimit = 1;
				cPoint.Add( newLayout );

				bMap.CreateConnections( cPoint );
			}
		}

		/// <summary>
		/// 񉻩Cݒ̏
		/// </summary>
		private void SetConnectionPointLayout( )
		{
			// Every port gets the same centred offset, matching the layout that
			// CreateConnectionPointLayout creates.
			foreach ( ConnectionPoint point in this.ShapeNode.Ports )
			{
				AnchoringPrimitive aPrim = point as AnchoringPrimitive;
				float x = ( ShapeNode.BoundingRectangle.Size.Width ) / 2;
				float y = 8;
				aPrim.OffsetX = x;
				aPrim.OffsetY = y;
			}
		}
	}
}
