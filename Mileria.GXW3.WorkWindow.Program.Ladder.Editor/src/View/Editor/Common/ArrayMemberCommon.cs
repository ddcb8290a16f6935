/*
 * Resolves an array-member expression to one device address that can be monitored, and walks
 * compound variables to collect their undefined labels. GetMonitorableDevice returns an empty
 * string unless three checks pass: the element type has a size in MonitorValue.TypeToSize, the
 * member has no undefined variable, and every index is an integer constant. It then resolves the
 * base array through GetCommonDevice and moves that device forward by element size times the first
 * index. GetCommonDevice and GetMonitorableDevice call each other, so nested array members resolve
 * recursively. The instance methods depend only on the platform adapter given to the constructor.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;


namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common
{
    internal partial class ArrayMemberCommon
    {
        #region private


        /// <summary>
        /// Used by the instance methods for every type, label, device and assignment lookup; set
        /// once in the constructor.
        /// </summary>
        private PlatformAdapter m_platformAdapter;
        #endregion
        #region public

        internal ArrayMemberCommon( PlatformAdapter platformAdapter ) { m_platformAdapter = platformAdapter; }

		/// <summary>
		/// 未定義のラベルを取得する
		/// </summary>
		/// <param name="var">取得対象データ</param>
		/// <param name="labels">取得したラベルを格納する配列</param>
		internal static void GetAllUndefineLabel( Variable var, ref List<UndefinedLabel> labels )
		{
			// The walk is depth-first, so matches are appended in the order they are met. An
			// undefined label that is reached twice is added twice, and labels must already hold a
			// list.
			if( var is UndefinedLabel )
			{
				labels.Add( var as UndefinedLabel );
			}
			else if( var is CompoundVariable )
			{
				// Compound variables other than array and instance members add nothing.
				if( var is ArrayMember )
				{
					ArrayMember arrayMember = var as ArrayMember;
					// The array part is visited before its indices, so its labels come first in
					// the list.
					GetAllUndefineLabel( arrayMember.Array, ref labels );
					foreach( Variable variable in arrayMember.Indices )
					{
						GetAllUndefineLabel( variable, ref labels );
					}
				}
				else if( var is InstanceMember )
				{
					InstanceMember member = var as InstanceMember;
					// Member is visited before Block.
					GetAllUndefineLabel( member.Member, ref labels );
					GetAllUndefineLabel( member.Block, ref labels );
				}
			}
		}
        /// <summary>
        /// 配列メンバから監視対象の最上位のデバイスを取得する
        /// </summary>
        /// <param name="arrayMember">配列メンバ(例：M0L[M1LΥD0)</param>
        /// <returns>監視対象の最上位のデバイス(例：M0L)</returns>
        internal string GetMonitorableDevice( ArrayMember arrayMember)
        {
            string device = string.Empty;
            VariableType varType = VariableType.UndeterminedDevice;
            varType = m_platformAdapter.GetVariableType( arrayMember );
            // An empty string stands for "not monitorable" in every early return, beginning with
            // element types that have no size entry.
            if ( !MonitorValue.TypeToSize.ContainsKey( varType ) )
            {
                return device;
            }
            ushort size = MonitorValue.TypeToSize[varType];
            //未定義ラベルがあるか
            if ( m_platformAdapter.HasUndefinedVariable( arrayMember ) )
            {
                return device;
            }
            
            long indexType1 = -1;
            long indextype2 = -1;
            long indextype3 = -1;
            //インデックスが数値以外はここで判別
            if ( !AnalizeArray( arrayMember.Indices, out indexType1, out indextype2, out indextype3 ) )
            {
                // An index that is not an integer constant ends the method here with an empty
                // string. A member with no indices also ends here.
                return device;
            }

			Variable variable = arrayMember.Array;
            // When the base is itself an array member, this recurses through GetMonitorableDevice.
            device = GetCommonDevice( variable );
            if ( !string.IsNullOrEmpty( device ) )
            {
                using ( CDeviceAnalyzerProxy proxy = new CDeviceAnalyzerProxy() )
                {
                    // Only the first index moves the address. With an element size of 2 and a
                    // first index of 3, the device number is raised by 6. The second and third
                    // indices are checked but not applied.
                    device = proxy.IncreaseDeviceNo( device, (uint)(size * indexType1) );
                }
            }

            return device;
        }
        /// <summary>
		/// VariableからCommonDeviceを取得する
		/// </summary>
        private string GetCommonDevice( Variable variable )
        {
            string device = string.Empty;
			if( variable is DefinedLabel )
			{
				Mileria.GXW3.Domain.Managed.Lang.LabelInfo info = m_platformAdapter.GetLabelInfo( ( (DefinedLabel)variable ).Id );
				// Label info is fetched for any defined label, but a device is looked up only when
				// the id is a LabelId; otherwise the result stays empty.
				if( ( variable as DefinedLabel ).Id is LabelId )
				{
					device = m_platformAdapter.GetAssignedDevice(  info.Name, ( ( variable as DefinedLabel ).Id as LabelId ).ElementId );
				}
			}
			else if( variable is ModifiedVariable )
			{
				return GetModifiedVariable( variable as ModifiedVariable );
			}
            else if (variable is InstanceMember)
            {
                InstanceMember instanceMember = ( variable as InstanceMember );
                // Only the member side is resolved; the block that owns it is not used for the
                // address.
                return GetCommonDevice( instanceMember.Member);
            }
            else if (variable is ArrayMember)
            {
                return GetMonitorableDevice( (variable as ArrayMember) );

            }
			return device;
        }

        /// <summary>
        /// 添字付デバイスの変換変数に対応した配列を取得する
        /// </summary>
        /// <param name="modifiedVariable">添字付デバイスの変換変数</param>
        /// <returns>添字付デバイスの変換変数に対応した配列</returns>
        private string GetModifiedVariable( ModifiedVariable modifiedVariable )
        {
            string device = string.Empty;
            //デバイスがあるか
            if ( m_platformAdapter.IsDevice( modifiedVariable ) )
            {
              // A plain device is returned as its user-facing text, with false passed as the
              // second argument.
              device = m_platformAdapter.VariableToUserString( modifiedVariable,false );

            }
            else
            {
                //添字付デバイスの変換変数があるか
                device = m_platformAdapter.GetAssignedDevice(modifiedVariable);
            }
            return device;
        }
        #endregion
        /// <summary>
        /// 配列の添字が数値かを判定する
        /// </summary>
        /// <param name="variable">対象の添字</param>
        /// <param name="indexType1">非退避対象の添字番号を示す</param>
        /// <param name="indextype2">非退避対象の添字番号を示す</param>
        /// <param name="indextype3">非退避対象の添字番号を示す</param>
        /// <returns>数値の場合 true </returns>
        internal static bool AnalizeArray(Variable[] variable ,out long indexType1,out long indextype2, out long indextype3)
        {
            //退避前の番号を代入
            indexType1 = -1;
            indextype2 = -1;
            indextype3 = -1;
            // The result starts false, so an empty index array reports failure.
            bool retval = false;
            if ( 1 <= variable.Length )
            {
               // The first result is assigned rather than and-ed, so it seeds the chain that the
               // later indices combine into.
               retval = AnalizeIndecie( variable[ 0 ], out indexType1 );
            }
            // Later results are and-ed in. Indices past the third are not examined, and an out
            // value whose index is absent keeps -1.
            if ( 2 <= variable.Length )
            {
               retval &= AnalizeIndecie( variable[ 1 ], out indextype2 );
            }
            if ( 3 <= variable.Length )
            {
               retval &= AnalizeIndecie( variable[ 2 ], out indextype3 );
            }
            return retval;
        }

        /// <summary>
        /// 添字が整数の定数かを判定し、その値を取り出す
        /// </summary>
        /// <param name="variable">対象の添字</param>
        /// <param name="index">定数の値(定数でなければ -1)</param>
        /// <returns>整数の定数の場合 true </returns>
        internal static bool AnalizeIndecie( Variable variable, out long index )
        {
            index = -1;
            // Each supported integer constant width is widened to long. Any other variable,
            // including non-integer constants, returns false with index left at -1.
            if ( variable is Const<short> ) { index = ( (Const<short>)variable ).Value; }
            else if ( variable is Const<ushort> ) { index = ( (Const<ushort>)variable ).Value; }
            else if ( variable is Const<int> ) { index = ( (Const<int>)variable ).Value; }
            else if ( variable is Const<uint> ) { index = ( (Const<uint>)variable ).Value; }
            else if ( variable is Const<long> ) { index = ( (Const<long>)variable ).Value; }
            else if ( variable is Const<ulong> ) { index = (long)( (Const<ulong>)variable ).Value; }
            else { return false; }
            return true;
        }
    }
}
