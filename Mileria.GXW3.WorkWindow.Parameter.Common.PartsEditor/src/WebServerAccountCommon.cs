/*
 * Shared constants for the web server account parts editor: account slot limits, grid column
 * indexes, permission and display state codes, password length rules, and colours for password
 * matching and the password-change button. The values are plain numbers, so code that indexes the
 * grid or account structures must stay consistent with them.
 */
using System.Drawing;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// WebServerアカウント部品エディタ共通クラス
    /// </summary>
    public class  WebServerAccountCommon
    {
        /// <summary>
        /// 画面データ．範囲．接続ユーザ数．最大値．部品設定画面に表示できる最大の接続ユーザ数
        /// </summary>
        public const uint Regist_MAX = 4;
        /// <summary>
        /// 機能情報．編集値範囲．編集切替要求．最小値．表示可能な上限値
        /// </summary>
        public const uint Chage_MIN = 1;
        /// <summary>
        /// 機能情報．編集値範囲．編集切替要求．最小値．表示可能な上限値
        /// </summary>
        public const uint Delete_MIN = 2;
        /// <summary>
        /// 機能情報．編集値範囲．ユーザ名．最大値
        /// </summary>
        public const uint UserName_MAX = 20;

        /// <summary>
        /// Seven columns, matching the indexes 0 to 6 given by Cel_Column1 through Cel_Column4
        /// below.
        /// </summary>
        public static readonly int Cel_Column_Count = 7;

        public static readonly int Account_Operation_DeviceWrite = 0;
        public static readonly int Account_Operation_SysWebWrite = 1;
        public static readonly int Account_Disply_System = 0;
        public static readonly int Account_Disply_User = 1;

        /// <summary>
        /// Cel_Column1 to Cel_Column3 are indexes 0 to 2. DisplyAuthority, SysWebWrite and
        /// InitDisply follow at 3 to 5, and Cel_Column4 is the last, at 6.
        /// </summary>
        public const int Cel_Column1 = 0;
        public const int Cel_Column2 = 1;
        public const int Cel_Column3 = 2;
        public static readonly int Cel_Column_DisplyAuthority = 3;
        public static readonly int Cel_Column_SysWebWrite = 4;
        public static readonly int Cel_Column_InitDisply = 5;
        public static readonly int Cel_Column4 = 6;

        /// <summary>
        /// Grid rows start at 0, so -1 can stand for no row.
        /// </summary>
        public const int Row_Initial = -1;


        /// <summary>
        /// User names may be up to 20 characters, and passwords between 6 and 32.
        /// </summary>
        public const uint UserName_LengthMax = 20;
        public const uint Password_LengthMin = 6;
        public const uint Password_LengthMax = 32;
        public const char PasswordChar = '●';
        /// <summary>
        /// Light red marks a password confirmation that does not match; white marks one that
        /// matches.
        /// </summary>
        public static Color Password_Unmatch_Color = System.Drawing.Color.FromArgb(255, 192, 192);
        public static Color Password_match_Color = System.Drawing.Color.FromArgb(255, 255, 255);
        public static Color PasswordChgBtn_Show_Color = System.Drawing.Color.FromArgb(184, 206, 239);
        public static Color PasswordChgBtn_Hide_Color = System.Drawing.Color.FromArgb(255, 201, 14);

        public static int OperationTypeAccountAdd = 0;
        public static int OperationTypePasswordChg = 1;

        /// <summary>
        /// Several codes share a number (State_Disable, State_System and Account_Disply_System are
        /// all 0), so a value is only meaningful together with the field it is stored in.
        /// </summary>
        public static readonly int State_Disable = 0;
        public static readonly int State_Enable = 1;
        public static readonly int State_System = 0;
        public static readonly int State_User = 1;
        public static readonly int State_System_Web = 1;
        public static readonly int State_User_Web = 2;
        /// <summary>
        /// State_All_Web is numerically the sum of State_System_Web and State_User_Web (1 + 2 = 3).
        /// </summary>
        public static readonly int State_All_Web = 3;

        /// <summary>
        /// These indexes start at 1, unlike the zero-based column indexes above.
        /// </summary>
        public const int struct_UserName = 1;
        public const int struct_Password = 2;
        public const int struct_DeviceWrite = 3;

        private static class PatternType
        {
            /// <summary>
            /// A single static value shared by the whole process; the enclosing class is private,
            /// so only code inside WebServerAccountCommon can reach it.
            /// </summary>
            public static int Pattern;
        }
    }
}
