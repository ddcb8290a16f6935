/*
 * Error codes stored as uint, returned by ParamChangeRequest and carried in CheckResultData;
 * NoError is 0 and each later member is the previous one plus one.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.BuiltInFuncSettingL.Model
{
    /// <summary>
    /// エラー番号。
    /// </summary>
    public enum ErrorID : uint
    {
        /// <summary>
        /// エラーなし。
        /// </summary>
        NoError = 0,

        /// <summary>
        /// MainMsg1 is 1 through MainMsg38 at 38, so inserting a member shifts every value after
        /// it.
        /// </summary>
        MainMsg1,
        MainMsg2,
        MainMsg3,
        MainMsg4,
        MainMsg5,
        MainMsg6,
        MainMsg7,
        MainMsg8,
        MainMsg9,
        MainMsg10,
        MainMsg11,
        MainMsg12,
        MainMsg13,
        MainMsg14,
        MainMsg15,
        MainMsg16,
        MainMsg17,
        MainMsg18,
        MainMsg19,
        MainMsg20,
        MainMsg21,
        MainMsg22,
        MainMsg23,
        MainMsg24,
        MainMsg25,
        MainMsg26,
        MainMsg27,
        MainMsg28,
        MainMsg29,
        MainMsg30,
        MainMsg31,
        MainMsg32,
        MainMsg33,
        MainMsg34,
        MainMsg35,
        MainMsg36,
        MainMsg37,
        MainMsg38,
        
        /// <summary>
        /// CounterMsg3 is 39, and CounterMsg4_1 to CounterMsg4_5 are 40 to 44.
        /// </summary>
        CounterMsg3,
        CounterMsg4_1,
        CounterMsg4_2,
        CounterMsg4_3,
        CounterMsg4_4,
        CounterMsg4_5,

        // Common
        NotEnteredError,
        OutOfRangeError,
        OutOfSelectableError,

        /// <summary>
        /// PosiMsg6 is 48, after the common errors 45 to 47.
        /// </summary>
        PosiMsg6
    }
}
