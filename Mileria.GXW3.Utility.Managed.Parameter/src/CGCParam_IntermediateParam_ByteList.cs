/*
 * Stores a byte list and a separate version number for intermediate type 33. Both byte-list
 * accessors copy, so neither the holder nor a caller can change the other's bytes after a call.
 * The version starts at 0 and is reached only through GetVersion and SetVersion, independently of
 * the bytes.
 */
#region using
using System;
using System.Collections.Generic;
#endregion using

namespace Mileria.GXW3.Utility.Managed.Parameter
{
    /// <see cref="CGCParam_IntermediateParam_ByteList" />
    public class CGCParam_IntermediateParam_ByteList : CGCParam_IntermediateParam, IGCParam_IntermediateParam_ByteList
    {
        /// <summary>
        /// Version
        /// </summary>
        UInt32 dwVersion;

        /// <summary>
        /// バイナリのリスト
        /// </summary>
        private List<Byte> m_ByteList;

        /// <summary>
        /// Constructor.
        /// </summary>
        public CGCParam_IntermediateParam_ByteList()
        {
             // The version defaults to 0 until SetVersion runs.
             dwVersion = (UInt32)0;
            SetIntermediateType((uint)33);
            this.m_ByteList = new List<Byte>();
        }

        /// <summary>
        /// バイナリ設定データ取得
        /// </summary>
        /// <param name="Data">データ(IN/OUT)</param>
        public virtual uint GetData(ref List<Byte> Data)
        {
            // Whatever list the caller passed in is discarded and replaced by a fresh copy; an
            // empty stored list yields an empty, non-null list.
            Data = new List<Byte>(this.m_ByteList);
            return (uint)0;
        }

        /// <summary>リストを設定する</summary>
        public virtual uint SetData(List<Byte> Data)
        {
            // Snapshots the caller's list, so later changes to Data are not seen; a null Data
            // throws ArgumentNullException from the List constructor instead of being stored.
            this.m_ByteList = new List<Byte>(Data);
            return (uint)0;
        }

        /// <summary>バージョン番号を取得する</summary>
        /// <param name="lpData">バージョン番号</param>
        public virtual uint GetVersion(ref UInt32 lpData)
        {
            // Returns the last value given to SetVersion, or 0 if it was never called.
            lpData = dwVersion;
            return (uint)0;
        }

        /// <summary>バージョン番号を設定する</summary>
        /// <param name="Data">バージョン番号</param>
        public virtual uint SetVersion(UInt32 Data)
        {
            dwVersion = Data;
            return (uint)0;
        }
    }
}
