using System.Collections.Generic;

namespace Mileria.GXW3.Utility.Managed.ProfileAnalyzerEventHistory
{
    /// <summary>
    /// Jump profile struct
    /// </summary>
    public struct stProfileJumpInfo
    {
        /// <summary>
        /// File name
        /// </summary>
        public string	szFileName;
        /// <summary>
        /// File type
        /// </summary>
        public int iFileType;
        /// <summary>
        /// Step No
        /// </summary>
        public int iStepNo;
        /// <summary>
        /// Identification No(I/O No,Internal Relay No,Pointer No,Constant)
        /// </summary>
        public int	iIO;
        /// <summary>		
        /// Param ID
        /// </summary>
        public int	iParamID;
        /// <summary>
        /// Function Block No
        /// </summary>
        public int iFBNo;
        /// <summary>
        /// 複数X接点対応
        /// Param Target StepNo Count
        /// </summary>
        public int iParamTargetNoCount;
        /// <summary>
        /// 複数X接点対応
        /// Param Target StepNo List
        /// </summary>
        public int[] iParamTargetNoList;
        /// <summary>
        /// Block No
        /// </summary>
        public int iBlockNo;
        /// <summary>
        /// SFC Step No
        /// </summary>
        public int iSfcStepNo;
        /// <summary>
        /// SFC Transition No
        /// </summary>
        public int iSfcTransitionNo;
        /// <summary>
        /// StepNo Exist
        /// </summary>
        public bool		bStepNoFlag;
        /// <summary>
        /// Program Param
        /// </summary>
        public int iProgramParam;
        /// <summary>
        /// POU Number
        /// </summary>
        public int iPOUNo;
        /// <summary>
        /// Milliseconds
        /// </summary>
        public long lMilValue;

        /// <summary>
        /// param List initialize
        /// </summary>
        /// <param name="szName"></param>
        /// <param name="iFT"></param>
        /// <param name="iSN"></param>
        /// <param name="iIO"></param>
        /// <param name="iPID"></param>
        /// <param name="iPTN"></param>
        /// <param name="iPTNL"></param>
        public stProfileJumpInfo( string szName, int iFT, int iSN, int iIO, int iPID, int iPTN, int[] iPTNL )
        {
            // Every argument except the last is ignored; all fields start at the defaults set
            // below, whatever values are passed.
            szFileName = "";
            iFileType = 0;
            iStepNo = 0;
            this.iIO = 0;
            iFBNo = 0;
            iParamID = 0;
            iParamTargetNoCount = 0;
            // Fixed capacity of 10 target step numbers; the count field tracks how many are used.
            iParamTargetNoList = new int[10];
            iBlockNo = 0;
            // -1 marks no SFC step or transition, because 0 can be a valid number.
            iSfcStepNo = -1;
            iSfcTransitionNo = -1;
            // Starts true, so a step number is assumed to exist until cleared.
            bStepNoFlag = true;
            iProgramParam = 0;
            iPOUNo = 0;
            lMilValue = 0;
        }
    }
}
