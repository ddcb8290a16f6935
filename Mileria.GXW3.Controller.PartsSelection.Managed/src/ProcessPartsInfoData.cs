/*
 * Plain property containers that carry production module details out of IPartsSelectionController.
 * ProcessPartsInfoData is filled by the full-list and by-name lookups, and
 * ProcessPartsInfoForIntellisenseData holds the smaller set returned by
 * GetProcessPartsInfoForIntellisense. No values are checked, so any property may be null or zero.
 */
namespace Mileria.GXW3.Controller.PartsSelection.Managed
{
    /// <summary>
    /// 生産モジュール情報
    /// </summary>
    public class ProcessPartsInfoData
    {
        /// <summary>
        /// User-defined module name, the same kind of value that GetProcessPartsInfoByName takes as
        /// its name argument.
        /// </summary>
        public string szDataName { get; set; }
        public int lPouKind { get; set; }
        public int lReturnValueTypeId { get; set; }
        public string szTagType { get; set; }
        public string szSupportTagType { get; set; }
        public string szTagDataStructureType { get; set; }
        public string szTitle { get; set; }
        public string szDescription { get; set; }
    }

    
    /// <summary>
    ///  生産モジュール情報
    /// </summary>
    public class ProcessPartsInfoForIntellisenseData
    {
        /// <summary>
        /// 生産モジュール－ユーザ定義名
        /// </summary>
        public string szDataName { get; set; }

        /// <summary>
        /// 生産ライン制御コード
        /// </summary>
        public int lPouKind { get; set; }

        /// <summary>
        /// 生産モジュールの戻り値の種類
        /// </summary>
        public int lReturnValueType { get; set; }

        /// <summary>
        /// 生産モジュール－表示名
        /// </summary>
        public string szTitle { get; set; }
    }
}
