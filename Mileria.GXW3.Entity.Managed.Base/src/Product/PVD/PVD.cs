namespace Mileria.GXW3.Entity.Managed.Base.Product.PVD
{
	/// <summary>
	/// View row path type
	/// </summary>
	public enum Path_Type
	{
		/// <summary>
		/// All(Parent+Child)
		/// </summary>
		Path_Type_All = 0,
		/// <summary>
		/// Parent only of Xref expanded link destination
		/// </summary>
		Path_Type_Parent = 1,
		/// <summary>
		/// Child only of Xref expanded link destination
		/// </summary>
		Path_Type_Child = 2,
		/// <summary>Item paths of all entries, as the parameter dialogs ask for them.</summary>
		ITEM_PATH = Path_Type_All,
	};

	/// <summary>
	/// window type
	/// </summary>
	public enum Window_Type
	{
		/// <summary>
		/// No specified window type
		/// </summary>
		Window_Type_None = -1,
		/// <summary>
		/// Work Window
		/// </summary>
		Window_Type_WorkWindow = 0,
		/// <summary>
		/// Create New window(Unknown Work Window request)
		/// </summary>
		Window_Type_CreateNew = 1,
		/// <summary>
		/// For Save Pass Phase
		/// </summary>
		Window_Type_Property = 2,
		/// <summary>
		/// It has been used when specify display string from profile in Monitor window
		/// </summary>
		Window_Type_Monitor = 3,
		/// <summary>The parameter tree of the work window, as the parameter dialogs name it.</summary>
		TREE_WINDOW = Window_Type_WorkWindow,
	};

	/// <summary>
	/// data type definition
	/// </summary>
	public enum DataType
	{
		/// <summary>
		/// bool 
		/// </summary>
		Data_Type_BOOL = 1,
		/// <summary>
		/// unsigned short 
		/// </summary>
		Data_Type_WORD = 2,
		/// <summary>
		/// unsigned int 
		/// </summary>
		Data_Type_DWORD = 3,
		/// <summary>
		/// signed short 
		/// </summary>
		Data_Type_INT = 4,
		/// <summary>
		/// signed int 
		/// </summary>
		Data_Type_DINT = 5,
		/// <summary>
		/// float 
		/// </summary>
		Data_Type_REAL = 6,
		/// <summary>
		/// double 
		/// </summary>
		Data_Type_LREAL = 7,
		/// <summary>
		/// Time data prepared in GX Works3 (time_t  __time64_t or time32_t:0 -<see cref="uint"/>.MaxValue) 
		/// </summary>
		Data_Type_TIME = 8,
		/// <summary>
		/// UTF-8 character string 
		/// </summary>
		Data_Type_STRING = 9,
		/// <summary>
		/// UTF-16 character string 
		/// </summary>
		Data_Type_WSTRING = 10,
		/// <summary>
		/// Enumeration type(numeric value)
		/// </summary>
		Data_Type_ENUM = 32,

		/// <summary>
		/// structure
		/// </summary>
		Data_Type_STRUCT = 33,

		/// <summary>
		/// Detailed setting parameter
		/// </summary>
		Data_Type_DETAIL = 48,

		/// <summary>
		/// Type definition in template information management
		/// </summary>
		Data_Type_TEMPLATE = 64,

		/// <summary>
		/// Item for mergin
		/// </summary>
		Data_Type_DUMMY = 80,
	};

	/// <summary>
	/// Result Code
	/// </summary>
	public enum Result
	{
		/// <summary>
		/// No error
		/// </summary>
		Result_Error_Success = 0,
		/// <summary>No error, as the parameter dialogs name it.</summary>
		NORMAL = Result_Error_Success,
		/// <summary>
		/// Internal exception error
		/// </summary>
		Result_Error_Exception = 1,
		/// <summary>
		/// Memory securing failed
		/// </summary>
		Result_Error_Memory = 2,
		/// <summary>
		/// Unexpected interface (can  not cast dynamically)
		/// </summary>
		Result_Error_Interface = 3,
		/// <summary>
		/// Internal error
		/// </summary>
		Result_Error_Internal = 4,
		/// <summary>
		/// Illegal argument
		/// </summary>
		Result_Error_Argument = 5,
		/// <summary>
		/// Time out
		/// </summary>
		Result_Error_TimeOut = 6,
		/// <summary>
		/// Plugin Manager not yet initialized
		/// </summary>
		Result_Error_NotInitialized = 7,
		/// <summary>
		/// Data not yet generated
		/// </summary>
		Result_Error_NotCreated = 8,
		/// <summary>
		/// Analysis process not executed
		/// </summary>
		Result_Error_NotAnalyzed = 9,
		/// <summary>
		/// Registration process not yet executed
		/// </summary>
		Result_Error_NotRegistered = 10,
		/// <summary>
		/// Unsupported process request
		/// </summary>
		Result_Error_NotSupported = 11,

		/// <summary>
		/// File version (Minor Version of File is new.)
		/// </summary>
		Result_Error_FileVersion_MinorNew = 12,
		/// <summary>
		/// File version (Minor Version of File is outdated.)
		/// </summary>
		Result_Error_FileVersion_MinorOld = 13,
		/// <summary>
		/// File version (Major Version of File is new.)
		/// </summary>
		Result_Error_FileVersion_MajorNew = 14,
		/// <summary>
		/// File version (Major Version of File is outdated.)
		/// </summary>
		Result_Error_FileVersion_MajorOld = 15,
		/// <summary>
		/// File version (version format error)
		/// </summary>
		Result_Error_FileVersion_Invalid = 16,
		/// <summary>
		/// File size
		/// </summary>
		Result_Error_FileSize = 17,
		/// <summary>
		/// File not found
		/// </summary>
		Result_Error_FileNotFound = 18,
		/// <summary>
		/// File Destruction
		/// </summary>
		Result_Error_FileCorruption = 19,
		/// <summary>
		/// File Open
		/// </summary>
		Result_Error_FileOpen = 20,
		/// <summary>
		/// File reference count
		/// </summary>
		Result_Error_FileReference = 21,

		/// <summary>
		/// Data size
		/// </summary>
		Result_Error_DataSize = 22,
		/// <summary>
		/// Data not found
		/// </summary>
		Result_Error_DataNotFound = 23,
		/// <summary>
		/// Data destruction
		/// </summary>
		Result_Error_DataCorruption = 24,
		/// <summary>
		/// Data acquisition
		/// </summary>
		Result_Error_DataAccess = 25,

		/// <summary>
		/// Input range exceeds the limit.
		/// </summary>
		Result_Error_InputRange = 26,
		/// <summary>
		/// Increment value error
		/// </summary>
		Result_Error_InputIncrement = 27,
		/// <summary>
		/// Input number of characters exceed the limit, or shortage.
		/// </summary>
		Result_Error_InputLength = 28,
		/// <summary>
		/// Input condition During Edit Acceptance/Not Accepted|Invalid character included|Character duplicated|A section contains a error
		/// </summary>
		Result_Error_InputChar = 29,
		/// <summary>
		/// Portion of range specified is overlapped with the following part, so it cannot be set.
		/// </summary>
		Result_Error_InputOverlap = 30,
		/// <summary>
		/// If the value is accepted to edit.
		/// </summary>
		Result_Error_InputValues = 31,

		/// <summary>
		/// Variable Configuration Error during edit, value acceptance
		/// </summary>
		Result_Error_VariableDefinition = 32,
		/// <summary>
		/// If... Then Error in configuration during edit, value acceptance
		/// </summary>
		Result_Error_IfDefininiton = 33,
		/// <summary>
		/// Function configuration error during edit, value acceptance
		/// </summary>
		Result_Error_FunctionDefinition = 34,
		/// <summary>
		/// End of error code value
		/// </summary>
		Result_Error_End = 35,
	};
}
