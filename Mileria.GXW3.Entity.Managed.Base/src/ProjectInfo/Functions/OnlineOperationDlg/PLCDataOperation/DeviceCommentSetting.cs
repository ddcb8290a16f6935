/*
 * Holds the device comment file settings: a list of Project.DeviceRange entries and a comment
 * length stored as an unsigned 16-bit value (0 to 65535). Neither field is initialized, so
 * DeviceRangeList stays null until it is set.
 */
using System;
using System.Collections.Generic;


namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation
{
    /// <summary>
    /// デバイスコメントファイル形式
    /// </summary>
    public class DeviceCommentSetting
    {
        private List<Project.DeviceRange> m_oDeviceRangeList;
        private UInt16 m_usCommentLength;

        #region プロパティ

        /// <summary>
        /// デバイスレンジアレイ
        /// </summary>
        public List<Project.DeviceRange> DeviceRangeList
        {
            get { return m_oDeviceRangeList; }
            // Stores the caller's list itself, not a copy, so later edits to that list show
            // through here.
            set { m_oDeviceRangeList = value; }
        }

        /// <summary>
        /// コメント長
        /// </summary>
        public UInt16 CommentLength
        {
            get { return m_usCommentLength; }
            set { m_usCommentLength = value; }
        }

        #endregion
    }
}
