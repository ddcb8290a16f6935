/*
 * Represents a CPU unit part on the diagram, extending the profile parts unit. InitializeNode sets
 * the frame caption and makes sure the unit's connect array holds at least this part's own object
 * ID. The tooltip combines the base hint, the project name and the names of related units, each
 * name resolved through the diagram's user control. The double-click action and several
 * shortcut-menu states depend on whether the SC object has a project name. Recovery copies the
 * connect array from the recovery object before handing over to the base class.
 */
using System;
using System.Text;
using syroBex.Navigator.Config.MSFData;

using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using Data = syroBex.Navigator.Config.Data;

namespace syroBex.Navigator.DiagramCommon.FXVBizServices
{
    /// <summary>
    /// FXValue̎jbgCPU[gT[rXClX
    /// </summary>
    [Serializable]
    public class FXVPartsCPUUnit : FXVProfilePartsUnit
	{
		/// <summary>
		/// RXgN^
		/// </summary>
		public FXVPartsCPUUnit()
			: base()
		{
		}

		/// <summary>
		/// Rs[Rstw͂ꂽ
		/// </summary>
		public FXVPartsCPUUnit( FXVPartsCPUUnit src )
			: base( src )
		{
		}

		/// <summary>
		/// Ȉڂ
		/// </summary>
		/// <returns> ڐ </returns>
		public override object Clone( )
		{
			return new FXVPartsCPUUnit( this );
		}

		/// <summary>
		/// mۑܔ͐ڑ[hzu
		/// </summary>
		/// <param name="isReLoad"> 蓮ł</param>
		public override void InitializeNode( bool isReLoad )
		{
			// Base initialisation runs before the shape caption and the connect array are touched
			// below.
			base.InitializeNode( isReLoad );

			( this.ShapeNode as BaseBitmap ).InitialText = Data.MSGResources.IDS_UNIT_FRAME_CPU;

			// With zero or one entries, the connect array is replaced by a new list holding only
			// this part's ObjectID. For example, a count of 0 gives [ObjectID], and a count of 1
			// holding any other ID is also replaced. With two or more entries the array is kept as
			// it is.
			SCFXCPUUnit cpu = this.PartsAttributes.GetObject() as SCFXCPUUnit;
			if ( cpu.ConnectArray.Count <= 1 )
			{
				System.Collections.Generic.List<uint> Associated =
					new System.Collections.Generic.List<uint>() { this.PartsAttributes.ObjectID };
				cpu.ConnectArray = Associated;
			}
		}

		/// <summary>
		/// [UʂŌăcior[UmFvɕKvȏԂҏW
		/// </summary>
		public override string GetToolTipHint( )
		{
			StringBuilder work = new StringBuilder( );
			work.Append( base.GetToolTipHint( ) );

			// The project line and its paragraph separators are added only when the project name
			// is non-empty.
			string strProject = ( this.PartsAttributes.GetObject( ) as SCFXCPUUnit ).ProjectName;
			if ( !string.IsNullOrEmpty( strProject ) )
			{
				work.Append( Data.MSGResources.IDS_TOOLTIP_PROJECT );
				work.Append( Data.MSGResources.IDS_ALL_PARAGRAPH );
				work.Append( strProject );
				work.Append( Data.MSGResources.IDS_ALL_PARAGRAPH );
			}


			System.Collections.Generic.Dictionary<uint, ObjectID> outEnconsidUnitArray;
			System.Collections.Generic.Dictionary<uint, ObjectID> outCCIUnitArray;
			// Fills two dictionaries for the FX parameter type, each mapping a uint key to an
			// ObjectID. Both are read below to list related Ethernet and CCIEF-Basic units.
			GetRelationUnitConfigID( ParameterType.FXValueParameter, out outEnconsidUnitArray, out outCCIUnitArray );

			// ֘AtEBhEL[
			BaseModel m = this.ShapeNode.Root as BaseModel;
			// The related-unit sections are written only when the shape's root is a BaseModel.
			// Otherwise they are skipped even though the dictionaries were filled.
			if ( m != null )
			{
				if ( 0 < outEnconsidUnitArray.Count )
				{
					work.Append( Data.MSGResources.IDS_TOOLTIP_ETHERNET_COMPOSTION_NAME  );
					work.Append( Data.MSGResources.IDS_ALL_PARAGRAPH );

					foreach ( System.Collections.Generic.KeyValuePair<uint, ObjectID> pair in outEnconsidUnitArray )
					{
						// Each name is found by building a ConfigInfo from the entry's value and
						// key, passing it in event args to GetDataMateProperty, and then reading
						// DataName from the filled args.
						Data.ConfigInfo info = new Data.ConfigInfo( pair.Value, pair.Key );
						Config.MSFData.ConfigInfoEventArgs arg = new ConfigInfoEventArgs( );
						arg.ConfigrationInfo = info;

						m.UserControlDiagram.GetDataMateProperty( arg );

						work.Append( arg.DataPropertyInfo.DataName );
						work.Append( Data.MSGResources.IDS_ALL_PARAGRAPH );
					}
				}

				// The CCIEF-Basic section follows the same lookup pattern as the Ethernet section
				// above and is written after it.
				if ( 0 < outCCIUnitArray.Count )
				{
					work.Append( Data.MSGResources.IDS_TOOLTIP_CCIEFBASIC_COMPOSTION_NAME );
					work.Append( Data.MSGResources.IDS_ALL_PARAGRAPH );

					foreach ( System.Collections.Generic.KeyValuePair<uint, ObjectID> pair in outCCIUnitArray )
					{
						Data.ConfigInfo info = new Data.ConfigInfo( pair.Value, pair.Key );
						Config.MSFData.ConfigInfoEventArgs arg = new ConfigInfoEventArgs( );
						arg.ConfigrationInfo = info;

						m.UserControlDiagram.GetDataMateProperty( arg );

						work.Append( arg.DataPropertyInfo.DataName );
						work.Append( Data.MSGResources.IDS_ALL_PARAGRAPH );
					}
				}
			}

			// The plus hint and the comment always come after the related-unit sections.
			work.Append( GetToolTipPlusHint( ) );
			work.Append( GetToolTipHintComment( ) );

			return DeleteEndOfLineParagraph( work.ToString( ) );
		}

		/// <summary>
		/// [UʂŃ_uNbNƂ̃Aに߂lƂ邽߂̑IƃCv̐ݒ
		/// </summary>
		/// <param name="strProjectName"> ɂĊJv\IuWFNgt@C</param>
		/// <param name="uiPackageType"> ɂĊJvAvP[VftHg</param>
		public override ActionType GetDoubleClickAction( ref string strProjectName, ref uint uiPackageType )
		{
			// With a project name, the result is ExecuteApplication, returning the name and a
			// fixed package type. Without one, the result is ProfileDialog with the name set to
			// null, and uiPackageType is left as the caller passed it.
			ActionType type = ActionType.Undefined;
			string strBaseLessProjectName = ( this.PartsAttributes.GetObject( ) as SCFXCPUUnit ).ProjectName;
			if ( !string.IsNullOrEmpty( strBaseLessProjectName ) )
			{
				strProjectName = strBaseLessProjectName;
				uiPackageType = DZDefAAB.APP_TYPE_ELVIVIA_GXW3;
				type = ActionType.ExecuteApplication;
			}
			else
			{
				strProjectName = null;
				type = ActionType.ProfileDialog;
			}
			return type;
		}

		public override MenuStatus GetShortCutMenu( MenuKind menuID )
		{
			// Undefined MenuKind values throw before any SC object state is read.
			if ( !Enum.IsDefined( typeof( MenuKind ), menuID ) )
			{
				throw new ArgumentOutOfRangeException( );
			}

			MenuStatus menStatus = MenuStatus.Enabled;

			SCFXCPUUnit scCPU = this.PartsAttributes.GetObject( ) as SCFXCPUUnit;
			switch ( menuID )
			{
				case MenuKind.ToolTipDisp:
					menStatus = MenuStatus.Enabled;
					break;

				case MenuKind.ParameterCopy:	// pxՂł̃p[^[Rs[͉\ɂ
					menStatus = MenuStatus.Enabled;
					break;

				case MenuKind.AppendProperty:
				case MenuKind.UnitCopy:
				case MenuKind.DeletePropertyLink:
					menStatus = MenuStatus.Hidden;
					break;

				// DoubleClickProject is shown only when a project name exists. The project-related
				// group below uses the opposite rule and is enabled only when there is no project
				// name.
				case MenuKind.DoubleClickProject:
					if ( string.IsNullOrEmpty( scCPU.ProjectName ) )
					{
						menStatus = MenuStatus.Hidden;
					}
					else
					{
						menStatus = MenuStatus.Enabled;
					}
					break;

				case MenuKind.ImportP4tForGX:
				case MenuKind.DeleteP4tPropertyLink:
				case MenuKind.ShowPropertyInProject:
				case MenuKind.DeleteProject:
				case MenuKind.ApplyProject:
					if ( string.IsNullOrEmpty( scCPU.ProjectName ) )
					{
						menStatus = MenuStatus.Enabled;
					}
					else
					{
						menStatus = MenuStatus.Hidden;
					}
					break;

				// Any menu kind not listed here takes the base class's status.
				default:
					menStatus = base.GetShortCutMenu( menuID );
					break;
			}
			return menStatus;
		}

		protected override void Recovery(SCObject scRecoveryObject)
		{
			// The current connect array is cleared and refilled in place, so its list instance
			// stays the same, and this is done before base.Recovery runs.
			SCFXCPUUnit getSpuCpu = scRecoveryObject as SCFXCPUUnit;

			SCFXCPUUnit curSpuCpu = this.PartsAttributes.SCObject as SCFXCPUUnit;
			curSpuCpu.ConnectArray.Clear();
			curSpuCpu.ConnectArray.AddRange(getSpuCpu.ConnectArray);

			base.Recovery(scRecoveryObject);
		}
	}
}
