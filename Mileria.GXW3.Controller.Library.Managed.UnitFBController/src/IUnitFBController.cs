namespace Mileria.GXW3.Controller.Library.Managed.UnitFBController
{
    using Mileria.GXW3.ServiceBus.Managed;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Unit FB service registered on the service bus through IService. Results returned as int
    /// follow ResultCode, where 0 means success and 1 means failure. Results returned as bool are
    /// marshalled as one byte (U1), so native callers must read a single byte and not a four-byte
    /// BOOL. Changing that attribute would break existing native callers. An elementID passed out
    /// by AddUnitFB is meaningful only when the call returns ResultCode.Success.
    /// ContainsUnitFBParts always yields false for a null or empty parts name.
    /// ReadUnitFBLabelComment takes its languages as a map keyed by int, and on failure it reports
    /// through szErrorMessage as well as the return code.
    /// </summary>
    public interface IUnitFBController : IService
    {
        /// <summary>
        /// Get a list of Intellisense Data for all numbers of unit IO data (word size)
        /// </summary>
        /// <param name="IntellisenseDataList">(out)List of Intellisense Data</param>
        int GetIntellisense(out List<IntellisenseData> IntellisenseDataList);

        /// <summary>
        /// Add unit FB.
        /// </summary>
        /// <param name="strPartsName">Parts name for unit FB placement</param>
        /// <param name="elementID">Element ID value of unit FB</param>
        int AddUnitFB(string strPartsName, out ulong elementID);

        /// <summary>
        /// Add unit FB.
        /// </summary>
        /// <param name="unitInfoData">Additional unit information.</param>
        /// <param name="strPartsName">Parts name for unit FB placement</param>
        /// <param name="elementID">Element ID value of unit FB</param>
        int AddUnitFB(UnitInfoData unitInfoData, string strPartsName, out ulong elementID);

        /// <summary>
        /// Determines whether Empty string or contains specified unit reprezentation string.
        /// </summary>
        /// <param name="strPartsName">Parts name of Unit FB</param>
        /// <returns>
        /// <pre>false</pre> if strPartsName is null or an empty string (&quot;&quot;); otherwise, <pre>true</pre>
        /// </returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool ContainsUnitFBParts(string strPartsName);

        /// <summary>
        /// Set ignoring unit IO drawing process
        /// </summary>
        /// <param name="bIgnore">True is ignoring unit IO drawing process.</param>
        [return: MarshalAs(UnmanagedType.U1)]
        bool SetIgnoringUnitUpdateEvent([MarshalAs(UnmanagedType.U1)] bool bIgnore);

        /// <summary>
        /// Reflect unit IO setting to UnitLabel_FB.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool ReflectUnitIOSettingToUnitLabelFB();

        /// <summary>
        ///  Read the sample comment to be used.
        /// </summary>
        /// <param strName="szErrorMessage">
        /// [out] Error message
        /// </param>
        /// <returns>Success : 0 Failure : 1</returns>
        int ReadUnitFBLabelComment(Dictionary<int, string> languages, out string szErrorMessage);

        /// <summary>
        /// UnitFBでエラーメッセージを表示する。
        /// </summary>
        /// <param strName="szErrorUnitLabelFB">
        /// UnitLabelFB読み込みエラーのエラーメッセージ
        /// </param>
        /// <param strName="szErrorSampleComment">
        /// サンプルファイル読み込みエラーのエラーメッセージ
        /// </param>
        /// <param strName="szErrorMlibSlibProcess">
        /// MLIB以下のコードのエラーのエラーメッセージ
        /// </param>
        int DispMessageReadComment(string szErrorUnitLabelFB, string szErrorSampleComment, string szErrorMlibSlibProcess);
    }
}
