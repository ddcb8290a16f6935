using System;

namespace Mileria.GXW3.Dialog.Offline.OfflineOperation.MemoryCapacity.Managed
{
	/// <summary>
	/// The Data Of FileTree Item Class.</summary>
	public struct FileTreeItemData
	{
		/// <summary>
		/// Check flag.</summary>
		public bool Cheked;

		/// <summary>
		/// Item kind.</summary>
		public TreeItemKind Kind;

		/// <summary>
		/// Item name.</summary>
		public String FileName;

		/// <summary>
		/// Parenet Item ID.</summary>
		public ulong ElementID;

		/// <summary>
		/// Parameter:Parent Id;Function Block Data:Detailed Data Id;Body,Initial Value,Comment,Sentence:Detailed Data Id.</summary>
		public ulong DetailDataID;

		/// <summary>
		/// Parameter:Parent Id ;Function Block Data :Detailed Data Id */;Body:K_EE_NULL;
		/// Initial Value:K_EE_NULL;Comment:K_EE_NULL;Sentence:K_EE_NULL.</summary>
		public ulong DriveNo;

		/// <summary>
		/// Parameter:Parent Id ;Function Block Data : Detailed Data Id */;
		/// Body:K_EE_NULL;
		/// Initial Value:K_EE_NULL;
		/// Comment:K_EE_NULL;Sentence:K_EE_NULL.</summary>
		public String Sentence;

		/// <summary>
		/// Item size.</summary>
		public ulong size;

		/// <summary>
		/// Extra program-memory figure kept apart from size. It has no constructor parameter, so
		/// the constructor always sets it to zero and a caller must assign it afterwards.
		/// </summary>
		public long programMemorySize;

		/// <summary>
		/// The um ira snapnam file time.</summary>
		public DateTime time;

		/// <summary>
		/// Compiled Flag.</summary>
		public bool CompiledFlag;

		/// <summary>
		/// Local Switching Device Memory.</summary>
		public bool LocalDeviceMemory;

		/// <summary>
		/// Constructor.</summary>
		/// <param name="bCheked">The b cheked to check.</param>
		/// <param name="eKind">The e kind.</param>
		/// <param name="szFileName">Name of the sz file.</param>
		/// <param name="ulElementID">The ul element ID.</param>
		/// <param name="ulDetailDataID">The ul detail data ID.</param>
		/// <param name="ulDriveNo">The ul drive no.</param>
		/// <param name="szSentence">The sz sentence.</param>
		/// <param name="ulsize">The ulsize.</param>
		/// <param name="Dttime">The um ira snapnam file time.</param>
		/// <param name="bCompiledFlag">The b compiled flag.</param>
		/// <param name="bLocalDeviceMemory">Local Switching Device Memory.</param>
		public FileTreeItemData(bool bCheked, TreeItemKind eKind, string szFileName, ulong ulElementID, ulong ulDetailDataID, ulong ulDriveNo, string szSentence, ulong ulsize, DateTime Dttime, bool bCompiledFlag, bool bLocalDeviceMemory = false)
		{
			// A struct constructor must assign every field before it returns, so a field added
			// later must also be set here or the build fails.
			Cheked = bCheked;
			Kind = eKind;
			FileName = szFileName;
			ElementID = ulElementID;
			DetailDataID = ulDetailDataID;
			DriveNo = ulDriveNo;
			Sentence = szSentence;
			size = ulsize;
			// The time is stored as given. Kind and UTC/local offset are not normalised here.
			time = Dttime;
			CompiledFlag = bCompiledFlag;
			// Defaults to false when the caller leaves out the last argument, so older call sites
			// build unchanged.
			LocalDeviceMemory = bLocalDeviceMemory;
			this.programMemorySize = 0;
		}
	}
}
