using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.AppEnvironment.Managed;

namespace Mileria.GXW3.Controller.Project.Managed.DataOperation
{
    /// <summary>
    /// ビルドイン命令データ関連をおこなう
    /// </summary>
    public interface IBuildinLibInstructionController : IService, IVersionable
    {
        /// <summary>
        /// ビルドイン命令データ作成（名称指定）
        /// </summary>
        /// <param name="lInstructionType">SFBでのタイプ</param>
        /// <param name="szInstructionName">命令名称</param>
        /// <param name="lElementId">作成した命令のプロジェクト要素のID</param>
        /// <param name="bSafety">安全の場合True、機能の場合False</param>
        /// <returns>false:失敗 true:成功</returns>
        bool CreateBuildinInstructionDataByName(int lInstructionType, string szInstructionName, ref ulong lElementId, bool bSafety);


        /// <summary>
        /// ビルドイン命令データ作成（名称指定）
        /// </summary>
        /// <param name="lInstructionType">SFBでのタイプ</param>
        /// <param name="szInstructionName">命令名称</param>
        /// <param name="lElementId">作成した命令のプロジェクト要素のID</param>
        /// <returns>false:失敗 true:成功</returns>
        bool CreateBuildinInstructionDataByName(int lInstructionType, string szInstructionName, ref ulong lElementId);


        /// <summary>
        /// ビルドイン命令データ作成（ID指定）
        /// </summary>
        /// <param name="lInstructionId">SFBでのタイプ</param>
        /// <param name="lElementId">作成した命令のプロジェクト要素のID</param>
        /// <param name="bSafety">安全の場合True、機能の場合False</param>
        /// <returns>false:失敗 true:成功</returns>
        bool CreateBuildinInstructionDataById(int lInstructionId, ref ulong lElementId, bool bSafety);


        /// <summary>
        /// ビルドイン命令データ（ID指定）
        /// </summary>
        /// <param name="lInstructionId">SFBでのタイプ</param>
        /// <param name="lElementId">作成した命令のプロジェクト要素のID</param>
        /// <returns>false:失敗 true:成功</returns>
        bool CreateBuildinInstructionDataById(int lInstructionId, ref ulong lElementId);


        /// <summary>
        /// ビルドイン命令POU有無チェック
        /// </summary>
        /// <param name="lInstructionType">SFBでのタイプ</param>
        /// <param name="szInstructionName">命令名称</param>
        /// <returns>falseの場合は何らかのエラー</returns>
        bool CheckInstructionPouElement(int lInstructionType, string szInstructionName);
    }
}
