/*
 * Abstract base for field network parts drawn as BaseFieldNetwork shapes. InitializeNode and
 * ChangeProperty run the same refresh sequence: label, subclass bitmap, connection points, then
 * line colours. InitializeNode also checks the shape type, turns on port drawing and copies the Z
 * order into DrawOrder. The reload flag is held only while InitializeNode runs, so SetBitmap
 * overrides can read it. Connection points are laid out for at most four child objects. Ports are
 * coloured according to whether a complete branch line is attached.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using Syncfusion.Windows.Forms.Diagram;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;

namespace syroBex.Navigator.DiagramCommon.FXVBizServices
{
	/// <summary>
	/// @I[VlbgNT[rXugX
	/// 
	/// @@̃ClX͊ۃXsB
	/// 
	/// </summary>
	[System.Serializable]
	public abstract class FXVPartsFieldNetwork : AbstractFXVPartsNetWork
	{
		/// <summary>
		/// ۂꂽî\fB[^mŔΉׂ̃sNWĂяoB
		/// eqCXXŎdl̊mF̏
		/// </summary>
		protected abstract void SetBitmap( );
		
		/// <summary>
		/// ۂꂽĂяoꍇ͓lĂB
		/// </summary>
		private bool m_bIsReLoad;
		
		/// <summary>
		/// InitializeNode sets this to its argument and resets it to false at the end;
		/// ChangeProperty leaves it unchanged, so overrides called from there see whatever value it
		/// already holds.
		/// </summary>
		protected bool IsReLoad
		{
			get { return this.m_bIsReLoad; }
			set { this.m_bIsReLoad = value; }
		}

		/// <summary>
		/// Rstgo[nIuWFNgZbg
		/// </summary>
		public FXVPartsFieldNetwork( )
			: base( )
		{
		}

		/// <summary>
		/// Rs[Rstw͂ꂽ
		/// </summary>
		public FXVPartsFieldNetwork( FXVPartsFieldNetwork src )
			: base( src )
		{
		}

		/// <summary>
		/// mۑAIuWFNg
		/// </summary>
		public override void InitializeNode(bool isReLoad)
		{
			this.IsReLoad = isReLoad;
			base.InitializeNode( isReLoad );
			SetLabelString( );
			
			// The shape type is checked only after the base initialisation and SetLabelString have
			// run.
			if ( !( this.ShapeNode is BaseFieldNetwork ) )
			{
				throw new InvalidOperationException( );
			}
			
			
			this.ShapeNode.DrawPorts = true;
			SetBitmap( );
			SetConnectionPoint( );
			SetLineProperties( );

			( this.ShapeNode as IBaseShapeIF ).BizService.PartsAttributes.SCObject.DrawOrder = this.ShapeNode.ZOrder;
			this.IsReLoad = false;
		}
		
		/// <summary>
		/// Ull[U[OĂяo
		/// </summary>
		public override void ChangeProperty( )
		{
			SetLabelString( );
			SetBitmap( );
			SetConnectionPoint( );
			SetLineProperties( );
		}

		/// <summary>
		/// ۑƂAbvɐڑĂԕiڂ̃_uNbN̓SĂ̊qNX ProjectDialog Ԃ
		/// qECXXŎgpɂƂdl
		/// </summary>
		/// <param name="strProjectName"> p</param>
		/// <param name="uiPackageType"> p</param>
		/// <returns> SĂ̊qNX ProjectDialog Ԃ</returns>
		public override ActionType GetDoubleClickAction( ref string strProjectName, ref uint uiPackageType )
		{
			// Field networks never react to a double-click, and both ref arguments are left
			// untouched.
			return ActionType.NotDoubleclick;
		}

		/// <summary>
		/// ȉe@JpCl΍ɂŌĂяoB
		/// 
		/// ۑ \邽߂ɕKvȔzuobhReN^{RlNV{ԖɃhbgݒ肷B
		/// ItȂ΍sԂɃ|[gȊOڑēɂȂ΃fB[^坱ڑ邽ߕKCi
		/// 
		/// </summary>
		protected virtual void SetConnectionPoint( )
		{
			BaseFieldNetwork shape = this.ShapeNode as BaseFieldNetwork;
			SCNetworkBase netBase = this.PartsAttributes.GetObject( ) as SCNetworkBase;
			// An SC object that is not an SCNetworkBase throws here.
			if ( netBase == null )
			{
				throw new NullReferenceException( );
			}

			List<ConnectionPointLayout> cplOrgList = new List<ConnectionPointLayout>( );
			ConnectionPointLayout newLayout = null;
			float XOffset = 0;
			float YOffset = 9;
			
			// \|[guP\(=4)̂Ŗi͖̖Jп낪
			for ( int i = 0 ; i < netBase.ObjectArray.Count ; i++ )
			{
				// Only the first four child objects get a connection point; any further objects
				// get none.
				if ( i >= 4 )
				{
					break;
				}
				
				newLayout = new ConnectionPointLayout( );

				// Points are spaced 32 apart starting at 17, then shifted by 7 on both axes. For i
				// = 0..3 this gives offsets (24,16), (56,16), (88,16) and (120,16). Each point
				// accepts only one connection.
				XOffset = 17 + i * 32;
				newLayout.Offset = new SizeF( XOffset + 7, YOffset + 7 );

				newLayout.PositionType = Position.Custom;
				newLayout.ConnectionsLimit = 1;
				cplOrgList.Add( newLayout );
			}
			
			// With an empty ObjectArray, CreateConnections receives an empty list.
			shape.CreateConnections( cplOrgList );
		}

		/// <summary>
		/// RĂτǂCOݒl͈͎͍̔Ōρ߈͊OȂ΁A\ڑĂԍiڈԂ̖JЃCAEgݒ肷
		/// ڑXXĂȂԂł͌ĂяoȂƂɒӁI
		/// ۑAbvɏvC@\݂߁qEBhEɎ悤ɕς̂Ŕp~
		/// </summary>
		protected virtual void SetLabelString( )
		{
			StringBuilder work = new StringBuilder( );

			SCObject obj = this.PartsAttributes.GetObject( );
			// The label is the object name followed directly by GetObjectID's result, with no
			// separator between them.
			work.Append( obj.ObjectName );
			work.Append( this.GetObjectID( ) );
			
			PointF auOffset = obj.LabelOffset;
			
			IBasePartsShapeIF basePartsNode = this.ShapeNode as IBasePartsShapeIF;
			
			// nhmaChowtwNVmaÔԈåے^[h[Zbgꂽ
			PointF baseNegatvePoint = new PointF( float.NegativeInfinity, float.NegativeInfinity );
			// An offset of (-∞,-∞) marks a label with no stored position. In that case default
			// placement is used and the resulting node offset is saved through SetPinPointOffset;
			// otherwise the stored LabelOffset is applied.
			if ( this.PartsAttributes.GetObject().LabelOffset != baseNegatvePoint )
			{
				basePartsNode.SetDisplayName( work.ToString( ), new SizeF( this.PartsAttributes.SCObject.LabelOffset ), 0 );
			}
			else
			{
				basePartsNode.SetDisplayName( work.ToString( ) );

				this.SetPinPointOffset( basePartsNode.Offset.ToPointF() );
			}
		}

		/// <summary>
		/// ۑAIuWFNgpQ[gbgE̐Fݒ̂
		/// ڋL Colorm
		/// </summary>
		protected override ColorInfo GetColorInfo( )
		{
			ColorIndex cIntex = ColorIndex.OtherColor;

			// tň悫Ԃ̎w肷邽B
			// GTunitݒfBtH݂GgbgwJŐݒl
			cIntex = this.GetColorIndexFromUnitNetworkType( NetworkType.FieldNetwork );

			return this.PartsAttributes.DataManager.GetColorInfo( cIntex );
		}

		/// <summary>
		/// ۑAى\ݒ
		/// |[gƃoɗKvȏ@\
		/// </summary>
		protected override void SetLineProperties( )
		{
			int i = 0;
			bool isMeasure = false;

			// (DnetTypey|[gsL̂ɗppB
			SCNetworkBase netBase = this.PartsAttributes.GetObject( ) as SCNetworkBase;
			ColorIndex cIntex = ColorIndex.OtherColor;
			// tň悫Ԃ̎w肷邽B
			if ( netBase != null )
			{
				// A non-network SC object falls back to the colour for NetworkType.Undefined.
				cIntex = this.GetColorIndexFromUnitNetworkType( netBase.NetworkType );
			}
			else
			{
				// GTunitݒfBtH݂GgbgwJŐݒl
				cIntex = this.GetColorIndexFromUnitNetworkType( NetworkType.Undefined );
			}

			ColorInfo info = this.PartsAttributes.DataManager.GetColorInfo( cIntex );

			// |[g̐ԏ
			foreach ( ConnectionPoint point in this.ShapeNode.Ports )
			{
				// Every port line gets the network colour. The port fill gets it only when the
				// first connection's container is a branch line with both end points set; all
				// other ports are filled with the empty-port colour.
				point.LineStyle.LineColor = info.Color;

				// }s
				if ( point.Connections.Count > 0 )
				{
					// Only the first connection on a port is checked.
					Node conetctNode = point.Connections[ 0 ].Container;
					if ( ( conetctNode != null ) && ( ( conetctNode as IBaseShapeIF ).BizService is AbstractFXVPartsBranchLine ) )
					{
						if ( ( conetctNode as ConnectorBase ).TailEndPoint != null && ( conetctNode as ConnectorBase ).HeadEndPoint != null )
						{
							ShapeNode.Ports[ i ].FillStyle.ForeColor = info.Color;
							isMeasure = true;
						}
					}
				}

				if ( !isMeasure )
				{
					ShapeNode.Ports[ i ].FillStyle.ForeColor = BizDefine.COLOR_EMPTY_PORT;
				}

				isMeasure = false;
				// i advances with the foreach, so Ports[i] is always the port currently being
				// visited.
				i++;
			}

			// ڽl[đFݒ
			TextNode labelNode = ( this.ShapeNode as IBasePartsShapeIF ).Pair as TextNode;
			// The label text takes the network colour only when the shape's Pair is a TextNode.
			if ( labelNode != null )
			{
				labelNode.FontColorStyle.Color = info.Color;
			}
		}
	}
}
