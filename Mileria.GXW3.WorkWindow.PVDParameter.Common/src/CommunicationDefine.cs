/*
 * Maps a top-level project element type to the JSON file name used for it, alongside fixed limits
 * for instance counts. GetJsonFilePath compares the type against the axis folder and axis group
 * folder types and reports whether either matched.
 */
using ProjectInfo = Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Entity.Managed.Base;

namespace Mileria.GXW3.WorkWindow.PVDParameter.Common
{
    /// <summary>
    /// 通信関連のクラス
    /// </summary>
    public static class CommunicationDefine
    {
        /// <summary>
        /// JSONファイル名
        /// </summary>
        public static readonly string szJsonFileAxis = "AxisList.json";
        /// <summary>
        /// File name used when the top element is an axis group folder.
        /// </summary>
        public static readonly string szJsonFileAxesGroup = "AxesGroupList.json";

        /// <summary>
        /// 表示反映時に無効インスタンスの表示数
        /// </summary>
        public static readonly int ShowInvalidInstanceNum = 10;

        /// <summary>
        /// ビルド最大インスタンス数
        /// </summary>
        public static readonly int MaxDeviceNum = 20000;
        
        /// <summary>
        /// JSONファイルのフルパス取得
        /// </summary>
        /// <param name="ulTopPrjElementType">ProjectInfoのPrjElementType</param>
        /// <param name="szJsonPath">取得するJSONファイルフルパス</param>
        /// <returns>true 成功/ false 失敗</returns>
        public static bool GetJsonFilePath(ulong ulTopPrjElementType, ref string szJsonPath)
        {
            // Stays true unless neither folder type matches.
            bool bResult = true;

            if ((ulong)ProjectInfo.Project.Types.AxisFolder == ulTopPrjElementType)
            {
                // Only the bare file name is assigned; no directory is prepended here.
                szJsonPath = szJsonFileAxis;
            }
            else if ((ulong)ProjectInfo.Project.Types.AxisGroupFolder == ulTopPrjElementType)
            {
                szJsonPath = szJsonFileAxesGroup;
            }
            else
            {
                // On no match szJsonPath keeps whatever value the caller passed in, so callers
                // must check the return value.
                bResult = false;
            }

            return bResult;
        }
    }
}
