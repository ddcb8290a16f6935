/*
 * Holds the import helper's shared state and entry points: lookup tables and providers built on
 * first read, fixed length and range limits, and the steps that check, prepare, convert and roll
 * back an imported program body. Members that read the body, the services or the culture rely on
 * Initialize having run first, because it stores the target body, obtains the hardware-info,
 * checker and built-in library services, and sets the culture, CPU type, safety and FX state. A
 * ladder import runs PrepareLadderImport, which records the existing IstBlock ids, then
 * ConvertProgram or TranslateBackward. RollbackLadderImport undoes the storage changes and deletes
 * blocks missing from that record. Dispose releases the entity and platform providers.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using System.Reflection;

using Mileria.GXW3.Platform.Managed;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.User;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Controller.ReferenceData.Managed;
using Mileria.GXW3.Controller.ExternalData.Managed;
using Mileria.GXW3.Controller.Project.Managed.DataOperation;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Utility.Managed.Storage.Base;
using Mileria.GXW3.Utility.Managed.StaticConverter.DataType;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Controller.ExternalData.Managed.ProgramConverter;


namespace Mileria.GXW3.Utility.Managed.ImportExport
{
	public partial class ImportBase : global::System.IDisposable
	{
		#region Properties
		/// <summary>
		/// System label type list
		/// </summary>
		protected List<string> SystemLabelType
		{
			// Built on first read and reused after that; it holds the ToString names of
			// VariableType values, so callers compare against type names as text rather than
			// against enum values.
			get
			{
				if( m_SystemLabelType == null )
				{
					m_SystemLabelType = new List<string>();
					m_SystemLabelType.Add( VariableType.BOOL.ToString() );
					m_SystemLabelType.Add( VariableType.TIMER.ToString() );
					m_SystemLabelType.Add( VariableType.TimerArray.ToString() );
					m_SystemLabelType.Add( VariableType.UnsignedLong.ToString() );
					m_SystemLabelType.Add( VariableType.RETENTIVETIMER.ToString() );
					m_SystemLabelType.Add( VariableType.RetentiveTimerArray.ToString() );
					m_SystemLabelType.Add( VariableType.COUNTER.ToString() );
					m_SystemLabelType.Add( VariableType.CounterArray.ToString() );
					m_SystemLabelType.Add( VariableType.LONGTIMER.ToString() );
					m_SystemLabelType.Add( VariableType.LongTimerArray.ToString() );
					m_SystemLabelType.Add( VariableType.LONGRETENTIVETIMER.ToString() );
					m_SystemLabelType.Add( VariableType.LongRetentiveTimerArray.ToString() );
					m_SystemLabelType.Add( VariableType.LONGCOUNTER.ToString() );
					m_SystemLabelType.Add( VariableType.LongCounterArray.ToString() );
					m_SystemLabelType.Add( VariableType.Long.ToString() );
					m_SystemLabelType.Add( VariableType.SingleFloatArray.ToString() );
					m_SystemLabelType.Add( VariableType.UnsignedDoubleWordArray.ToString() );
					m_SystemLabelType.Add( VariableType.SingleFloat.ToString() );
					m_SystemLabelType.Add( VariableType.UnsignedDoubleWord.ToString() );
					m_SystemLabelType.Add( VariableType.StructureArray.ToString() );
					m_SystemLabelType.Add( VariableType.DoubleFloatArray.ToString() );
					m_SystemLabelType.Add( VariableType.WORD.ToString() );
					m_SystemLabelType.Add( VariableType.POINTER.ToString() );
					m_SystemLabelType.Add( VariableType.LongArray.ToString() );
					m_SystemLabelType.Add( VariableType.StringArray.ToString() );
					m_SystemLabelType.Add( VariableType.SystemLabel.ToString() );
					m_SystemLabelType.Add( VariableType.DoubleFloat.ToString() );
					m_SystemLabelType.Add( VariableType.STRING.ToString() );
					m_SystemLabelType.Add( VariableType.BIT_ARRAY.ToString() );
					m_SystemLabelType.Add( VariableType.UnicodeString.ToString() );
					m_SystemLabelType.Add( VariableType.TIME.ToString() );
					m_SystemLabelType.Add( VariableType.UnsignedWordArray.ToString() );
					m_SystemLabelType.Add( VariableType.TimeArray.ToString() );
					m_SystemLabelType.Add( VariableType.PointerArray.ToString() );
					m_SystemLabelType.Add( VariableType.UnicodeStringArray.ToString() );
					m_SystemLabelType.Add( VariableType.WordArray.ToString() );
					m_SystemLabelType.Add( VariableType.UnsignedWord.ToString() );
					m_SystemLabelType.Add( VariableType.FunctionBlock.ToString() );
					m_SystemLabelType.Add( VariableType.AnyType.ToString() );
					m_SystemLabelType.Add( VariableType.FunctionBlockArray.ToString() );
					m_SystemLabelType.Add( VariableType.STRUCT.ToString() );
					m_SystemLabelType.Add( VariableType.STRUCT.ToString() );
					m_SystemLabelType.Add( VariableType.SystemStructure.ToString() );
					m_SystemLabelType.Add( VariableType.DoubleWordArray.ToString() );
					m_SystemLabelType.Add( VariableType.DoubleWord.ToString() );
					m_SystemLabelType.Add( VariableType.UnsignedLongArray.ToString() );
					m_SystemLabelType.Add( VariableType.SafetyBitArray.ToString() );
					m_SystemLabelType.Add( VariableType.SafetyWord.ToString() );
					m_SystemLabelType.Add( VariableType.SafetyBit.ToString() );
					m_SystemLabelType.Add( VariableType.SafetyTimerArray.ToString() );
					m_SystemLabelType.Add( VariableType.SafetyCounterArray.ToString() );
					m_SystemLabelType.Add( VariableType.SafetyDoubleWordArray.ToString() );
					m_SystemLabelType.Add( VariableType.SafetySingleFloat.ToString() );
					m_SystemLabelType.Add( VariableType.SafetyUnsignedDoubleWord.ToString() );
					m_SystemLabelType.Add( VariableType.SafetyWordArray.ToString() );
					m_SystemLabelType.Add( VariableType.SafetyDoubleFloat.ToString() );
					m_SystemLabelType.Add( VariableType.SafetyTimer.ToString() );
					m_SystemLabelType.Add( VariableType.SafetyCounter.ToString() );
					m_SystemLabelType.Add( VariableType.SafetyUnsignedWord.ToString() );
					m_SystemLabelType.Add( VariableType.SafetyDoubleWord.ToString() );
					m_SystemLabelType.Add( VariableType.SafetyTime.ToString() );
				}
				return m_SystemLabelType;
			}
		}

		/// <summary>
		/// Entity provider
		/// </summary>
		protected EntityProvider entityProvider
		{
			// Created on first use; Dispose disposes and clears it, so a read after Dispose
			// creates a new provider.
			get
			{
				if( m_entityProvider == null )
				{
					m_entityProvider = new EntityProvider();
				}
				return m_entityProvider;
			}
		}

		/// <summary>
		/// Platform provider
		/// </summary>
		protected PlatformProviderProxy platForm
		{
			// Created on first use and cleared by Dispose in the same way as entityProvider, so a
			// later read builds a new proxy.
			get
			{
				if( m_platForm == null )
				{
					m_platForm = new PlatformProviderProxy();
				}
				return m_platForm;
			}
		}

		/// <summary>
		/// Max parameter count of FB and function
		/// </summary>
		protected int FbFunMaxParamCount
		{
			get
			{
				// Fixed value that depends neither on the CPU type nor on the code list flag.
				return 253;
			}
		}

		/// <summary>
		/// Generic data type names by data type id
		/// </summary>
		protected Dictionary<int, string> GenericDataType
		{
			get
			{
				// Maps data type ids to type names, for example 6 to "REAL". The EN, ENO and
				// return-value arguments built in GenericFbInfo and GenericFunInfo take their
				// szDataType from this map, and EN and ENO always use id 1, which gives "BOOL".
				if( m_GenericDataType == null )
				{
					m_GenericDataType = new Dictionary<int, string>();
					m_GenericDataType.Add( 1, "BOOL" );
					m_GenericDataType.Add( 2, "WORD" );
					m_GenericDataType.Add( 3, "DWORD" );
					m_GenericDataType.Add( 4, "INT" );
					m_GenericDataType.Add( 5, "DINT" );
					m_GenericDataType.Add( 6, "REAL" );
					m_GenericDataType.Add( 7, "LREAL" );
					m_GenericDataType.Add( 8, "TIME" );
					m_GenericDataType.Add( 201, "ANY" );
					m_GenericDataType.Add( 205, "ANYSTRING_SINGLE" );
					m_GenericDataType.Add( 206, "ANYSTRING_DOUBLE" );
					m_GenericDataType.Add( 207, "ANY_ELEMENTARY" );
					m_GenericDataType.Add( 210, "ANY_NUM" );
					m_GenericDataType.Add( 212, "ANY_INT" );
					m_GenericDataType.Add( 215, "ANY_REAL" );
					m_GenericDataType.Add( 218, "ANY_BIT" );
					m_GenericDataType.Add( 220, "ANY16" );
					m_GenericDataType.Add( 223, "ANY32" );
					m_GenericDataType.Add( 283, "WSTRING(1)" );
					m_GenericDataType.Add( 284, "WSTRING(8)" );
					m_GenericDataType.Add( 285, "WSTRING(4)" );
					m_GenericDataType.Add( 286, "WSTRING(6)" );
					m_GenericDataType.Add( 287, "WSTRING(11)" );
					m_GenericDataType.Add( 288, "WSTRING(13)" );
					m_GenericDataType.Add( 293, "STRING(1)" );
					m_GenericDataType.Add( 294, "STRING(8)" );
					m_GenericDataType.Add( 295, "STRING(4)" );
					m_GenericDataType.Add( 296, "STRING(6)" );
					m_GenericDataType.Add( 297, "STRING(11)" );
					m_GenericDataType.Add( 298, "STRING(13)" );
				}
				return m_GenericDataType;
			}
		}

		/// <summary>
		/// Max length of statement
		/// </summary>
		public int MaxStatementLength
		{
			// The limit depends only on m_bGXW3CodeList: a statement may be 5000 characters with
			// the flag set and 64 without it.
			get
			{
				if( m_bGXW3CodeList )
				{
					return 5000;
				}
				return 64;
			}
		}

		/// <summary>
		/// Max length of section statement
		/// </summary>
		public int MaxSectionStatemengLength
		{
			// With m_bGXW3CodeList set, section statements are limited to 255 characters; without
			// it, to 64.
			get
			{
				if( m_bGXW3CodeList )
				{
					return 255;
				}
				return 64;
			}
		}

		/// <summary>
		/// Max length of note
		/// </summary>
		public int MaxNoteLength
		{
			// With m_bGXW3CodeList set, notes may be 64 characters; without it, 32.
			get
			{
				if( m_bGXW3CodeList )
				{
					return 64;
				}
				return 32;
			}
		}

		/// <summary>
		/// Max length of STB data
		/// </summary>
		public int MaxSTBDataLength
		{
			get
			{
				// The STB limits are constants that do not depend on the code list flag.
				return 20000;
			}
		}

		/// <summary>
		/// Min STB number
		/// </summary>
		public int MinSTBNumber
		{
			get
			{
				return 1;
			}
		}

		/// <summary>
		/// Max STB number
		/// </summary>
		public int MaxSTBNumber
		{
			get
			{
				return 5000;
			}
		}

		/// <summary>
		/// Argument information of generic FB by instruction name
		/// </summary>
		protected Dictionary<string, List<stBuildinFbArgData>> GenericFbInfo
		{
			get
			{
				// Built once on first read from m_HWInfoProvider, which Initialize supplies, so
				// reading this before Initialize has run has no provider to query; later reads
				// return the same dictionary.
				if( m_GenericFbInfo == null )
				{
					// Get generic FB instructions
					List<stBuildinInstructionData> instructionList = new List<stBuildinInstructionData>();
					m_HWInfoProvider.GetBuildinInstructionData( out instructionList );
					// Keeps only instructions of the generic FB/function class whose POU kind is
					// FB.
					IEnumerable<stBuildinInstructionData> genericFbInstructions = instructionList.Where( e => GenericFbFunClassId == e.iInstructionClass && PouKind.Fb == e.iPouKind );

					// Get arguments of built-in FB
					List<stBuildinFbArgData> argDataList = new List<stBuildinFbArgData>();
					m_HWInfoProvider.GetBuildinFbArgList( out argDataList );

					m_GenericFbInfo = new Dictionary<string, List<stBuildinFbArgData>>();
					foreach( stBuildinInstructionData genericFbInstruction in genericFbInstructions )
					{
						// FindIndex returns the first argument entry with the same instruction id,
						// so each instruction contributes at most one entry; an instruction with
						// no entry is skipped and never appears as a key.
						int iIndex = argDataList.FindIndex( e => e.iInstructionId == genericFbInstruction.iInstructionID );
						if( -1 != iIndex )
						{
							// Several instructions can share a name, so each name maps to a list
							// holding one argument entry per matching instruction.
							if( !m_GenericFbInfo.ContainsKey( genericFbInstruction.szInstructionName ) )
							{
								m_GenericFbInfo[ genericFbInstruction.szInstructionName ] = new List<stBuildinFbArgData>();
							}
							stBuildinFbArgData argData = argDataList[ iIndex ];

							// Get instruction information
							List<DbIdTable> cpuIdList = new List<DbIdTable>();
							// The CPU ids are fetched again for every generic instruction, and
							// only the first entry's id is used for the instruction lookup.
							m_HWInfoProvider.GetCpuID( out cpuIdList );
							stInstructionInfo instructionInfo;
							m_HWInfoProvider.GetInstructionInformation( (long)cpuIdList[ 0 ].iID, (long)argData.iInstructionId, out instructionInfo );

							// Add EN and ENO
							if( instructionInfo.lIsENENO != 0 )
							{
								// EN is inserted at index 0 and ENO then at index 0 in front of
								// it, so the order becomes ENO, EN, then the original arguments.
								// Each number is the count before its own insertion plus one, so
								// with 3 original arguments EN gets 4 and ENO gets 5.
								DbInstructionArgList enArg = new DbInstructionArgList();
								enArg.iArgNumber = argData.stInstructionArgList.Count + 1;
								enArg.iClassID = 7;
								enArg.iDataKindID = -1;
								enArg.iDataTypeID = 1;
								enArg.stDBTable = null;
								enArg.szClassName = "VAR_INPUT";
								enArg.szComment = string.Empty;
								enArg.szDataKind = "EN";
								enArg.szDataType = GenericDataType[ enArg.iDataTypeID ];
								argData.stInstructionArgList.Insert( 0, enArg );

								DbInstructionArgList enoArg = new DbInstructionArgList();
								enoArg.iArgNumber = argData.stInstructionArgList.Count + 1;
								enoArg.iClassID = 9;
								enoArg.iDataKindID = -1;
								enoArg.iDataTypeID = 1;
								enoArg.stDBTable = null;
								enoArg.szClassName = "VAR_OUTPUT";
								enoArg.szComment = string.Empty;
								enoArg.szDataKind = "ENO";
								enoArg.szDataType = GenericDataType[ enoArg.iDataTypeID ];
								argData.stInstructionArgList.Insert( 0, enoArg );
							}
							// The entry is added under the instruction name, now carrying EN and
							// ENO when the instruction information flags them.
							m_GenericFbInfo[ genericFbInstruction.szInstructionName ].Add( argData );
						}
					}
				}
				return m_GenericFbInfo;
			}
		}

		/// <summary>
		/// Argument information of generic function by instruction name
		/// </summary>
		public Dictionary<string, List<stBuildinFunArgData>> GenericFunInfo
		{
			get
			{
				if( m_GenericFunInfo == null )
				{
					// Get generic function instructions
					List<stBuildinInstructionData> instructionList = new List<stBuildinInstructionData>();
					m_HWInfoProvider.GetBuildinInstructionData( out instructionList );
					// Same selection as GenericFbInfo, but keeps only instructions whose POU kind
					// is Function.
					IEnumerable<stBuildinInstructionData> genericFunInstructions = instructionList.Where( e => GenericFbFunClassId == e.iInstructionClass && PouKind.Function == e.iPouKind );

					// Get arguments of built-in function
					List<stBuildinFunArgData> argDataList = new List<stBuildinFunArgData>();
					m_HWInfoProvider.GetBuildinFunArgList( out argDataList );

					m_GenericFunInfo = new Dictionary<string, List<stBuildinFunArgData>>();
					foreach( stBuildinInstructionData genericFunInstruction in genericFunInstructions )
					{
						int iIndex = argDataList.FindIndex( e => e.iInstructionId == genericFunInstruction.iInstructionID );
						if( -1 != iIndex )
						{
							if( !m_GenericFunInfo.ContainsKey( genericFunInstruction.szInstructionName ) )
							{
								m_GenericFunInfo[ genericFunInstruction.szInstructionName ] = new List<stBuildinFunArgData>();
							}
							stBuildinFunArgData argData = argDataList[ iIndex ];

							// Add return value
							if( GenericDataType.ContainsKey( genericFunInstruction.iReturnValueTypeId ) )
							{
								// The return value is appended as a VAR_OUTPUT argument named
								// after the instruction, and only when its type id is a
								// GenericDataType key; a function with any other return type id
								// gets no return argument. Because it is added before EN and ENO,
								// 3 original arguments give the return value 4, EN 5 and ENO 6,
								// with the final order ENO, EN, the 3 arguments, then the return
								// value.
								DbInstructionArgList returnArg = new DbInstructionArgList();
								returnArg.iArgNumber = argData.stInstructionArgList.Count + 1;
								returnArg.iClassID = 9;
								returnArg.iDataKindID = -1;
								returnArg.iDataTypeID = genericFunInstruction.iReturnValueTypeId;
								returnArg.stDBTable = null;
								returnArg.szClassName = "VAR_OUTPUT";
								returnArg.szComment = string.Empty;
								returnArg.szDataKind = genericFunInstruction.szInstructionName;
								returnArg.szDataType = GenericDataType[ returnArg.iDataTypeID ];
								argData.stInstructionArgList.Add( returnArg );
							}

							// Get instruction information
							List<DbIdTable> cpuIdList = new List<DbIdTable>();
							m_HWInfoProvider.GetCpuID( out cpuIdList );
							stInstructionInfo instructionInfo;
							m_HWInfoProvider.GetInstructionInformation( (long)cpuIdList[ 0 ].iID, (long)argData.iInstructionId, out instructionInfo );

							// Add EN and ENO
							if( instructionInfo.lIsENENO != 0 )
							{
								// Same EN and ENO insertion as in GenericFbInfo, numbered after
								// any return argument appended above.
								DbInstructionArgList enArg = new DbInstructionArgList();
								enArg.iArgNumber = argData.stInstructionArgList.Count + 1;
								enArg.iClassID = 7;
								enArg.iDataKindID = -1;
								enArg.iDataTypeID = 1;
								enArg.stDBTable = null;
								enArg.szClassName = "VAR_INPUT";
								enArg.szComment = string.Empty;
								enArg.szDataKind = "EN";
								enArg.szDataType = GenericDataType[ enArg.iDataTypeID ];
								argData.stInstructionArgList.Insert( 0, enArg );

								DbInstructionArgList enoArg = new DbInstructionArgList();
								enoArg.iArgNumber = argData.stInstructionArgList.Count + 1;
								enoArg.iClassID = 9;
								enoArg.iDataKindID = -1;
								enoArg.iDataTypeID = 1;
								enoArg.stDBTable = null;
								enoArg.szClassName = "VAR_OUTPUT";
								enoArg.szComment = string.Empty;
								enoArg.szDataKind = "ENO";
								enoArg.szDataType = GenericDataType[ enoArg.iDataTypeID ];
								argData.stInstructionArgList.Insert( 0, enoArg );
							}
							// Grouped by instruction name like the FB table, with one argument
							// entry per matching instruction.
							m_GenericFunInfo[ genericFunInstruction.szInstructionName ].Add( argData );
						}
					}
				}
				return m_GenericFunInfo;
			}
		}

		/// <summary>
		/// Function database
		/// </summary>
		protected AbstractFunctionDatabase FunctionDatabase
		{
			get
			{
				if( m_functionDatabase == null )
				{
					// Created once on first read, over a new adapter factory with the "Project"
					// argument, and kept for later reads.
					m_functionDatabase = new EntityFunctionDatabase( new EntityAdapterFactory(), "Project" );
				}
				return m_functionDatabase;
			}
		}

		/// <summary>
		/// Function block database
		/// </summary>
		protected AbstractFunctionBlockDatabase FunctionBlockDatabase
		{
			get
			{
				if( m_functionBlockDatabase == null )
				{
					// Built the same way as FunctionDatabase, once on first read, and then reused.
					m_functionBlockDatabase = new EntityFunctionBlockDatabase( new EntityAdapterFactory(), "Project" );
				}
				return m_functionBlockDatabase;
			}
		}
		#endregion

		#region Public
		/// <summary>
		/// Dispose method
		/// </summary>
		public virtual void Dispose()
		{
			// Each provider is disposed and then set to null, so a second Dispose call skips it,
			// and a later read through the property getters builds a new instance.
			if( m_entityProvider != null )
			{
				m_entityProvider.Dispose();
				m_entityProvider = null;
			}

			if( m_platForm != null )
			{
				m_platForm.Dispose();
				m_platForm = null;
			}
			System.GC.SuppressFinalize( this );
		}

		/// <summary>
		/// Initialize method
		/// </summary>
		/// <param name="szCPUType">CPU type</param>
		/// <param name="body">Body element</param>
		/// <returns>Execution result</returns>
		public virtual bool Initialize( string szCPUType, IBody body )
		{
			// A null body fails before any service is obtained, so no state is changed.
			if( body == null )
			{
				 return false; 
			}

			// These services feed the generic FB and function tables and ConvertProgram, which use
			// them without obtaining them again.
			m_serviceProvider.ProvideService( out m_HWInfoProvider );
			m_serviceProvider.ProvideService( out m_checker );
			m_serviceProvider.ProvideService( out m_BuildinLibInstructionController );

			// Get culture name.					
			ICultureInfo culture = entityProvider.FindFirstElement( Entity.Managed.Base.User.Types.CultureInfo ) as ICultureInfo;
			// The culture name later selects the code page that AdjustStatementNoteLength uses for
			// byte-length trimming.
			m_szCultureName = culture.GetCultureName();

			// Get CPU type.
			if( string.IsNullOrEmpty( szCPUType ) )
			{
				// A null or empty CPU type falls back to the project's PC type string; in both
				// cases the value passes through GetConvertedCpuType before it is stored.
				szCPUType = ( entityProvider.FindFirstElement( Entity.Managed.Base.ProjectInfo.Project.Types.Project ) as IProject ).PCTypeString;
			}
			m_szCPUType = GetConvertedCpuType( szCPUType );

			// Save body
			m_body = body;

			// Set safety setting.
			if( FunctionMode.Safety == ( m_body.FunctionMode & FunctionMode.Safety ) )
			{
				// Only the Safety bit is tested, so a FunctionMode that combines Safety with other
				// flags still counts as a safety program. DeviceTRUE and DeviceFALSE are set only
				// in this branch and otherwise keep their previous values.
				m_uiSafetyProgram = 1;
				// Create special device set.
				DeviceTRUE = "SA\\SM400";
				DeviceFALSE = "SA\\SM401";
			}
			else
			{
				m_uiSafetyProgram = 0;
			}
			// Set FX flag.
			if( 1 == m_HWInfoProvider.GetSupportInfo( 1ul, 6700ul ) )
			{
				// This method only ever sets the FX flag and never clears it, so a true value left
				// by an earlier call remains.
				m_bFxCPU = true;
			}

			return true;
		}

		/// <summary>
		/// Initialize method
		/// </summary>
		/// <param name="szCPUType">CPU type</param>
		/// <param name="bodyId">Body id</param>
		/// <returns>Execution result</returns>
		public bool Initialize( string szCPUType, ulong bodyId )
		{
			// Resolves the id to a body element and delegates to the main overload; an id that
			// yields no body returns false without changing any state.
			IBody body = GetBodyElement( bodyId );
			if( body == null )
			{
				return false; 
			}

			// Call main method
			return Initialize( szCPUType, body );

		}

		/// <summary>
		/// Check the instruction, device or comment were imported or not
		/// </summary>
		/// <param name="szStatement">Statement</param>
		/// <param name="szPointer">Pointer No</param>
		/// <param name="szPIStatement">PI Statement</param>
		/// <param name="szInstruction">Instruction</param>
		/// <param name="szNote">Note</param>
		/// <param name="szRegisteredListCode">Register List Code</param>
		/// <returns>Execution result</returns>
		public ImportErrorCode CheckInstruction( string szStatement, string szPointer, string szPIStatement, string szInstruction,
											string szNote , List<string> szRegisteredListCode )
		{
			// The checks exclude one another and run in order: a non-empty statement wins even
			// when a pointer or instruction is also given, then a pointer is checked, and only
			// otherwise the instruction and note.
			if( !string.IsNullOrEmpty( szStatement ) )
			{
				return CheckStatement( szStatement, szRegisteredListCode );
			}
			if ( true == IsPointer ( szPointer ) )
			{
				return CheckPointer ( szPointer , szPIStatement ) ;
			}
			return CheckInstructionAndNote( szInstruction, szNote );
		}

		/// <summary>
		/// Check fb or fun list code
		/// </summary>
		/// <param name="blockList">Import List code</param>
		/// <returns>Verification result</returns>
		public List<ImportErrorCode> CheckFbFunListCode( List<string> blockList )
		{
			// Since the application has checked the char string and format of import list code,
			// the application has no check here to  improve performance.

			try
			{
				// FB block check
				if ( blockList.First().Equals ( ";*;FB BLK START" , StringComparison.OrdinalIgnoreCase ) )
				{
					// Only the first line decides the block kind, and the comparison ignores case,
					// so ";*;fb blk start" also selects the FB check.
					return CheckFbListCode( blockList ) ;
				}

				// Fun block check
				if ( blockList.First().Equals ( ";*;FUN BLK START" , StringComparison.OrdinalIgnoreCase ) )
				{
					return CheckFunListCode( blockList );
				}

			}
			catch // In case of exception
			{
				// An empty list makes First() throw, which lands here and yields a single Unknown
				// code; a first line that matches neither header reaches the final return with the
				// same result.
				return ( new List<ImportErrorCode>() { ImportErrorCode.Unknown } );
			}
			return (new List<ImportErrorCode>() { ImportErrorCode.Unknown} );
		}

		/// <summary>
		/// Adjust length of statement and note
		/// </summary>
		/// <param name="szText">Text string which length is checked</param>
		/// <param name="iMaxLength">Max length of text string</param>
		/// <returns>Text string which length is checked</returns>
		public string AdjustStatementNoteLength( string szText, int iMaxLength )
		{

			// Negative max length means no limit
			if ( 0 > iMaxLength )
			{
				// Any negative limit returns the text unchanged. Zero is not negative, so a limit
				// of 0 trims the body to empty and returns only the ";" or ";*" head.
				return szText ;
			}

			// Note is the char string in Statement and Note field
			string szHead = string.Empty ;
			// The ";*" or ";" prefix is split off before trimming and put back afterwards, so the
			// limit applies only to the text after it. ";*" is tested first because ";" would also
			// match it.
			if ( szText.StartsWith ( ";*" ) )
			{
				szHead = ";*" ;
				szText =szText.Substring ( 2 ) ;
			}
			else if ( szText.StartsWith ( ";" ) )
			{
				szHead = ";" ;
				szText =szText.Substring ( 1 ) ;
			}

			// Get the substring by using the length of chars
			if ( iMaxLength < szText.Length  )
			{
				// First cut by character count: ";*abcdef" with a limit of 4 becomes ";*abcd".
				szText = szText.Substring ( 0 , iMaxLength ) ;
			}

			// No byte length adjustment for the native code list format
			if( m_bGXW3CodeList )
			{
				return szHead + szText ;
			}

			// Using the string check API to get the string length by using the hankaku letter
			int iCodePage = CodePage.GetCodePageForMS ( m_szCultureName ) ;
			Encoding stEncoding = System.Text.Encoding.GetEncoding ( iCodePage ) ;

			// Cut of extra part of the string
			byte[] baBytes = stEncoding.GetBytes ( szText ) ;
			while ( iMaxLength < baBytes.Length )
			{
				// Cut modified text string
				if ( 0 == szText.Length )
				{
					// Application does not cut empty char string
					break ;
				}
				// The empty-string guard above ends the loop once nothing is left to remove.
				szText =  szText.Remove ( szText.Length - 1 ) ;
				baBytes = stEncoding.GetBytes ( szText ) ;
			}

			return szHead + szText ;
		}

		/// <summary>
		/// PrepareLadderImport method
		/// </summary>
		/// <returns>Execution result</returns>
		public bool PrepareLadderImport()
		{
			// Only ladder bodies can be prepared; any other body type, or no body at all, returns
			// false.
			global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody body = m_body as global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody;
			if ( null == body )
			{
				return false ;
			}

			if ( false == PrepareLadderStorage ( body ) )
			{
				return false ;
			}

			// If MIL storage preparation fails, the ladder storage prepared just before is rolled
			// back, so the body is not left half prepared.
			if ( false == PrepareMilStorage ( body ) )
			{
				RollbackLadderStorage ( body ) ;
				return false ;
			}

			// The ids of the existing IstBlock elements are recorded so RollbackLadderImport can
			// tell which blocks were created afterwards; clearing first drops the record from an
			// earlier import.
			m_OldIstBlockIds.Clear();
			Entity.Managed.Framework.IElement[] oldIstBlocks = body.FindDescendants( Entity.Managed.Base.ProjectInfo.Project.Types.IstBlock ) ;
			m_OldIstBlockIds.AddRange ( oldIstBlocks.Select ( e => e.ElemId ) ) ;

			return true ;
		}

		/// <summary>
		/// RollbackLadderImport method
		/// </summary>
		/// <returns>Execution result</returns>
		public bool RollbackLadderImport()
		{
			global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody body = m_body as global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody;
			if ( null == body )
			{
				return false ;
			}

			// Both storages are rolled back without checking their results; the method returns
			// true whenever the body is a ladder body.
			RollbackLadderStorage( body );

			RollbackMilStorage( body );

			// Any IstBlock whose id is not in the record taken by the last PrepareLadderImport is
			// deleted, so that record decides which blocks survive.
			Entity.Managed.Framework.IElement[] newIstBlocks = body.FindDescendants( Entity.Managed.Base.ProjectInfo.Project.Types.IstBlock ) ;
			for( int i = 0; i < newIstBlocks.Count() ; i++ )
			{
				Entity.Managed.Framework.IElement newIstBlock = newIstBlocks.ElementAt( i );
				if (null != newIstBlock
				&& ( ! m_OldIstBlockIds.Contains( newIstBlock.ElemId ) ) )
				{
					entityProvider.DeleteElement( ref newIstBlock ) ;
					newIstBlock = null ;
				}
			}

			return true;
		}

		/// <summary>
		/// Convert program
		/// </summary>
		/// <param name="listCodeArray">Ladder instruction on unit of network blocks</param>
		/// <param name="milBlockList">MIL statement on unit of MIL blocks</param>
		/// <returns>Execution result</returns>
		public bool ConvertProgram( List<string> listCodeArray, List<MilBlock> milBlockList )
		{
			bool bResult = false;
			if ( null == m_body )
			{
				return bResult;
			}
			try
			{
				// Create built-in library instruction if not exist
				foreach ( int instructionId in m_usedGenericFbFunInstructionIds )
				{
					// Built-in library data is created for each generic FB or function instruction
					// id recorded in m_usedGenericFbFunInstructionIds before conversion starts;
					// the id returned through ref is not used.
					ulong id = 0;
					m_BuildinLibInstructionController.CreateBuildinInstructionDataById( instructionId, ref id );
				}

				// Create Program Converter
				IProgramConverter prgConverter = InitializePrgConverter();
				// If no program converter can be created, the result stays false.
				if ( null == prgConverter )
				{
					return bResult;
				}

				// Convert program
				bResult = prgConverter.ConvertImportedProgram
				(
					m_body.Id,
					listCodeArray,
					LabelDatabase,
					m_bGXW3CodeList,
					milBlockList,
					m_ConstDeviceStringCache
				);
			}
			catch
			{
				// Any exception from library creation or conversion becomes false.
				bResult = false;
			}
			return bResult;
		}

		/// <summary>
		/// Translate backward
		/// </summary>
		/// <param name="milBlockList">MIL statement on unit of MIL blocks</param>
		/// <returns>Execution result</returns>
		public bool TranslateBackward( List<MilBlock> milBlockList )
		{
			bool bResult = false;
			ILadderFrontEnd ladderService = null;
			// The ladder front-end service is obtained on every call and is given the body id
			// stored by Initialize; any exception during translation is reported as false.
			m_serviceProvider.ProvideService( out ladderService );
			try
			{
				bResult = ladderService.TranslateBackward
				(
					m_body.Id,
					milBlockList,
					true
				);
			}
			catch
			{
				bResult = false;
			}
			return bResult;
		}

		#endregion
	}
}
