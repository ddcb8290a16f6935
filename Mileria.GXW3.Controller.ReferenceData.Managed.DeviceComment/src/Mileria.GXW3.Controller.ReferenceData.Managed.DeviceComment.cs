/*
 * Declares the shared types and the service contract for reading and writing device comments.
 * ResultCode and AccessAuthority hold numeric constants. DeviceCommentData and
 * DetailDeviceCommentData are plain property bags that carry a device string with its comment,
 * type and authority between callers and the service. IDeviceCommentReferDataController extends
 * IService and declares the operations. Its methods take or fill lists of these bags and return
 * results through out parameters, and its authority getters return uint, the same type as the
 * AccessAuthority constants.
 */
using System;

using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.Controller.ReferenceData.Managed.DeviceComment
{
    /// <summary>
    /// Integer result codes: 0 through 3 cover general outcomes and 101 onward cover specific
    /// conditions. These fields are static but not readonly, so a reader gets whatever value is
    /// stored at the time of the read.
    /// </summary>
    public class ResultCode
    {
        public static int Success = 0;

        public static int SystemError = 1;

        public static int ApplicationError = 2;

        public static int NotImplementedError = 3;

        public static int Cancel = 101; 

        public static int Timeout = 102;

        public static int PouIDError = 103;

        public static int DeviceNameError = 104;

        public static int DeviceRangeOverError = 105;

        public static int CommentLengthOverError = 106;

        public static int BitSpecifiedError = 107;

        public static int DeviceTypeError = 108;
		
		public static int ElementNotFound = 109;
    };

    /// <summary>
    /// Holds one device string with its comment, type and authority. The accessors read and write
    /// the backing fields with no checks, so a new instance has null strings and zero numbers. A
    /// zero Authority equals AccessAuthority.ReadWrite by value, so an unset instance compares as
    /// ReadWrite.
    /// </summary>
    public class DeviceCommentData
    {
        #region public


        public string DeviceString
        {
            get { return m_szDeviceString; }
            set { m_szDeviceString = value; }
        }

        public string DeviceComment
        {
            get { return m_szDeviceComment; }
            set { m_szDeviceComment = value; }
        }

        public uint Type
        {
            get { return m_unType; }
            set { m_unType = value; }
        }

        public uint Authority
        {
            get { return m_unAuthority; }
            set { m_unAuthority = value; }
        }

        #endregion

        #region private
        private string m_szDeviceString;

        private string m_szDeviceComment;


        private uint m_unType;


        private uint m_unAuthority;


        #endregion
    };

    /// <summary>
    /// Carries the same four values as DeviceCommentData plus a device code, a bit number and a
    /// local flag. It is the element type of the list filled by GetDeviceCommentList.
    /// </summary>
    public class DetailDeviceCommentData
    {
        #region public


        public string DeviceString
        {
            get { return m_szDeviceString; }
            set { m_szDeviceString = value; }
        }

        public string DeviceComment
        {
            get { return m_szDeviceComment; }
            set { m_szDeviceComment = value; }
        }

        public uint Type
        {
            get { return m_unType; }
            set { m_unType = value; }
        }

        public uint Authority
        {
            get { return m_unAuthority; }
            set { m_unAuthority = value; }
        }

        public byte ucDevCode
        {
            get { return m_ucDevCode; }
            set { m_ucDevCode = value; }
        }

        public byte ucBitNo
        {
            get { return m_ucBitNo; }
            set { m_ucBitNo = value; }
        }

        public bool bIsLocal
        {
            // MarshalAs U1 passes the flag across interop as a one-byte boolean instead of the
            // default four-byte Win32 BOOL. Both accessors need the attribute so that reads and
            // writes use the same width.
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get { return m_bIsLocal; }
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set { m_bIsLocal = value; }
        }
		#endregion

		#region private
		private string m_szDeviceString;

		private string m_szDeviceComment;


		private uint m_unType;


		private uint m_unAuthority;


		private byte m_ucDevCode;

		private byte m_ucBitNo;

		private bool m_bIsLocal;
		#endregion
    }

    /// <summary>
    /// Authority levels as static readonly uint, so unlike ResultCode they cannot be reassigned
    /// after type initialization. Their type matches DeviceCommentData.Authority and the return
    /// type of the two authority getters.
    /// </summary>
    public class AccessAuthority
    {
        public static readonly uint ReadWrite  = 0;
        public static readonly uint WriteOnly  = 1;
        public static readonly uint ReadOnly   = 2;
        public static readonly uint None       = 3;
    };

    /// <summary>
    /// Every operation here is part of a service contract inherited from IService. Methods with out
    /// parameters must assign them before returning, so callers always receive a value, even if it
    /// is null.
    /// </summary>
    public interface IDeviceCommentReferDataController : IService
    {
        /// <summary>
        /// This overload writes a batch of entries for one POU ID. The overload below it writes a
        /// single device string and returns the type through an out parameter.
        /// </summary>
        void SetDeviceComment(UInt64 pouID, System.Collections.Generic.List<DeviceCommentData> deviceCommentDataList);

        void SetDeviceComment(UInt64 pouID, System.String deviceString, System.String deviceComment, [System.Runtime.InteropServices.Out] out UInt32 type);

        /// <summary>
        /// The method returns void and receives the caller's list instance, so any result reaches
        /// the caller only through that list object.
        /// </summary>
        void GetDeviceComment(UInt64 pouID, System.Collections.Generic.List<DeviceCommentData> deviceCommentDataList);

        void GetDeviceComment(UInt64 pouID, System.String deviceString, [System.Runtime.InteropServices.Out] out System.String deviceComment, [System.Runtime.InteropServices.Out] out UInt32 type);

        void GetGlobalAllDeviceComment(System.String deviceString, System.Collections.Generic.List<System.String> DeviceCommentList);

        void GetDeviceCommentOptiongSize(UInt64 pouID, System.String deviceString, [System.Runtime.InteropServices.Out] out System.String deviceComment, [System.Runtime.InteropServices.Out] out UInt32 type);

        void GetGlobalAllDeviceCommentOptiongSize(System.String deviceString, System.Collections.Generic.List<System.String> DeviceCommentList);

        /// <summary>
        /// Returns two nested lists, one of global comments and one of local comments, which the
        /// method creates and assigns as out parameters.
        /// </summary>
        void GetAllDeviceComment(UInt64 pouID, System.Collections.Generic.List<System.String> szDeviceStringList, [System.Runtime.InteropServices.Out] out System.Collections.Generic.List<System.Collections.Generic.List<System.String>> szGlobaleDeviceCommentList, [System.Runtime.InteropServices.Out] out System.Collections.Generic.List<System.Collections.Generic.List<System.String>> szLocalDeviceCommentList);

        void GetAllDeviceComment(UInt64 pouID, System.String deviceString, System.Collections.Generic.List<System.String> DeviceCommentList, [System.Runtime.InteropServices.Out] out UInt32 type);

        void SetAllDeviceComment(UInt64 pouID, System.Collections.Generic.List<System.String> szDeviceStringList, System.Collections.Generic.List<System.Collections.Generic.List<System.String>> szGlobaleDeviceCommentList, System.Collections.Generic.List<System.Collections.Generic.List<System.String>> szLocalDeviceCommentList);

        void SetAllDeviceComment(UInt64 pouID, System.String deviceString, System.Collections.Generic.List<System.String> DeviceCommentList, [System.Runtime.InteropServices.Out] out UInt32 type);

        UInt32 GetGlobalAccessAuthority();

        UInt32 GetLocalAccessAuthority(UInt64 pouID);

        /// <summary>
        /// The two filter arguments are plain Int32 values. The matching list is created by the
        /// method and handed back through the out parameter.
        /// </summary>
        void GetDeviceCommentList(UInt64 PouOrPrgFileId, System.String szFilterDeviceComment, Int32 iFilterNormalSafety, Int32 iFilterGlobalLocal, [System.Runtime.InteropServices.Out] out System.Collections.Generic.List<DetailDeviceCommentData> deviceCommentDataList);

        System.String GetCmtTitle(Int32 cmtNo, System.String rootName);

        System.String GetCmtTitle(Int32 cmtNo);

        /// <summary>
        /// The bool result is marshalled as a single byte, the same as bIsLocal.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        System.Boolean SetCmtTitle(Int32 cmtNo, System.String cmtTitle);

        /// <summary>
        /// This method reports its status as an Int32 return value rather than throwing, and
        /// returns the comment ID, comment number and device name through out parameters.
        /// </summary>
        Int32 GetDeviceCommentIF(UInt64 pouID, System.String deviceString, [System.Runtime.InteropServices.Out] out UInt64 commentId, [System.Runtime.InteropServices.Out] out Int32 cmtNo, [System.Runtime.InteropServices.Out] out System.String deviceName);
    }
}
