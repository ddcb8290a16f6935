/*
 * Holds the detailed folder-name settings of a save path. The name is a format string in which
 * reserved words stand for a date/time part, two numeric items, two string items and a trigger
 * comment. SavePathDetailData owns the format and the child items. Each child keeps a back
 * reference to it and routes its on/off change through ChangeItemEnabled, so the format and the
 * child's Enabled flag move together, and the flag is set only after the format change succeeds.
 * ValidateFormat and ChangeDateTimeFormat measure the resulting name through GetPathLength, which
 * swaps each reserved word's length for the length it expands to. Clone rebuilds every child
 * against the copy, so the copy's children never edit the original's format.
 */
namespace Recording.BusinessLogicLayer.ModelData.Setting.SavePath
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Text;
    using System.Text.RegularExpressions;

    /// <summary>Indexes of the two numeric data items in <see cref="SavePathDetailData.NumericData"/>.</summary>
    internal static class SavePathNumericDataType
    {
        /// <summary>
        /// These are list indexes, so index 0 is the &lt;DATA1&gt; item and index 1 the
        /// &lt;DATA2&gt; item, in the order the constructor builds them.
        /// </summary>
        public const int Numeric1 = 0;
        public const int Numeric2 = 1;
    }

    /// <summary>
    /// 詳細設定: the folder name is a format whose reserved words (&lt;DATETIME&gt;, &lt;DATA1&gt; to
    /// &lt;DATA4&gt;, &lt;TCOMMENT&gt;) stand for the items that are turned on. Turning an item on adds its
    /// word to the format, turning it off removes it, and a format is accepted only when it holds
    /// exactly the words of the items that are on.
    /// </summary>
    internal class SavePathDetailData : ICloneable
    {
        /// <summary>
        /// Each group of three results for one item is returned by ValidateFormat in one of three
        /// cases: the item is on but its word is missing, the item is off but its word is present,
        /// or the word appears more than once.
        /// </summary>
        public enum ChangeFormatResult
        {
            Success,
            FormatLengthOver,
            SavePathLengthOver,
            NotArrowCharacterUse,
            ReservedWordError,
            DateTimeCheckOnFormatNothig,
            DateTimeCheckOffFormatExist,
            DateTimeDuplicate,
            NumData1CheckOnFormatNothig,
            NumData1CheckOffFormatExist,
            NumData1Duplicate,
            NumData2CheckOnFormatNothig,
            NumData2CheckOffFormatExist,
            NumData2Duplicate,
            StringData3CheckOnFormatNothing,
            StringData3CheckOffFormatExist,
            StringData3Duplicate,
            StringData4CheckOnFormatNothing,
            StringData4CheckOffFormatExist,
            StringData4Duplicate,
            TriggerCommentCheckOnFormatNothing,
            TriggerCommentCheckOffFormatExist,
            TriggerCommentDuplicate,
        }

        /// <summary>
        /// Returned by CheckSavePathLength. The error means the name is over the limit even with
        /// the trigger comment empty. The warning means only a trigger comment of the longest
        /// allowed length would push it over.
        /// </summary>
        public enum SavePathLengthCheckResult
        {
            Success,
            MaxLengthOverError,
            MaxLengthOverPossibiliyWarning,
        }

        public const string ReservedDateTime = "<DATETIME>";
        public const string ReservedTriggerComment = "<TCOMMENT>";
        /// <summary>フォーマットの最大文字数</summary>
        public const int FormatMaxLength = 34;
        /// <summary>保存フォルダ名の最大文字数</summary>
        public const int SavePathMaxLength = 64;
        /// <summary>トリガコメントの最大文字数</summary>
        public const int TriggerCommentMaxLengthValue = 32;

        /// <summary>
        /// Instance view of TriggerCommentMaxLengthValue. That same value is the length
        /// GetPathLength counts for &lt;TCOMMENT&gt; when asked to include the comment.
        /// </summary>
        public int TriggerCommentMaxLength => TriggerCommentMaxLengthValue;

        /// <summary>Characters a folder name may hold besides the reserved words.</summary>
        private static readonly Regex AllowedFormat = new Regex(@"^[0-9A-Za-z_\-\.\(\)\[\]<>]*$");

        /// <summary>
        /// The child items must exist before RestoreDefault runs, because it resets each of them.
        /// The strings passed here become each item's Name, and Name is the reserved word searched
        /// for in Format.
        /// </summary>
        public SavePathDetailData()
        {
            this.DateTimeData = new SavePathDateTimeData(this);
            this.NumericData = new List<SavePathNumericData> { new SavePathNumericData(this, "<DATA1>"), new SavePathNumericData(this, "<DATA2>") };
            this.StringData = new List<SavePathStringData> { new SavePathStringData(this, "<DATA3>"), new SavePathStringData(this, "<DATA4>") };
            this.RestoreDefault();
        }

        /// <summary>
        /// ChangeFormat and ChangeItemEnabled are the only writers besides RestoreDefault. Between
        /// them, an item's word is present only while that item is on.
        /// </summary>
        public string Format { get; private set; }

        /// <summary>
        /// Changed only through ChangeTriggerComment, after the &lt;TCOMMENT&gt; word has been
        /// added to or removed from Format.
        /// </summary>
        public bool TriggerComment { get; private set; }

        public SavePathDateTimeData DateTimeData { get; private set; }

        public List<SavePathNumericData> NumericData { get; private set; }

        public List<SavePathStringData> StringData { get; private set; }

        /// <summary>保存フォルダ名の例</summary>
        public string Example
        {
            // Replaces each reserved word with its item's sample: the date/time part from the
            // clock, "COMMENT" for the trigger comment, zeros for numeric items and 'A's for
            // string items. Example: "<DATETIME>_<DATA3>" with a string length of 8 gives the
            // date/time sample, an underscore and "AAAAAAAA". Words of items that are off are
            // absent from Format, so their samples never show.
            get
            {
                var example = this.Format.Replace(ReservedDateTime, this.DateTimeData.Example)
                                         .Replace(ReservedTriggerComment, "COMMENT");
                foreach (var numeric in this.NumericData) example = example.Replace(numeric.Name, numeric.Example);
                foreach (var text in this.StringData) example = example.Replace(text.Name, text.Example);
                return example;
            }
        }

        /// <summary>
        /// The children are reset first, then the format is set to the date/time word alone. This
        /// matches their defaults, in which only the date/time item is on.
        /// </summary>
        public void RestoreDefault()
        {
            this.DateTimeData.RestoreDefault();
            this.NumericData.ForEach(data => data.RestoreDefault());
            this.StringData.ForEach(data => data.RestoreDefault());
            this.TriggerComment = false;
            this.Format = ReservedDateTime;
        }

        /// <summary>使用可能な文字だけか(入力中のフォーマット)</summary>
        public static bool CheckStringFormat(string text)
        {
            // Null is tested as an empty string, which the pattern accepts. Only characters are
            // checked here, so an unknown word such as <X> passes and is caught later by
            // ValidateFormat.
            return AllowedFormat.IsMatch(text ?? string.Empty);
        }

        /// <summary>フォーマットを変更する</summary>
        public ChangeFormatResult ChangeFormat(string format)
        {
            // Format stays as it was on every result but Success. The returned value is the first
            // check that failed.
            var result = this.ValidateFormat(format);
            if (result == ChangeFormatResult.Success)
            {
                this.Format = format;
            }
            return result;
        }

        /// <summary>トリガコメントの使用を変更する</summary>
        public ChangeFormatResult ChangeTriggerComment(bool enabled)
        {
            // The word is added to or removed from Format first. TriggerComment changes only when
            // that succeeds, so a format that would pass 34 characters leaves both unchanged.
            var result = this.ChangeItemEnabled(ReservedTriggerComment, enabled);
            if (result == ChangeFormatResult.Success)
            {
                this.TriggerComment = enabled;
            }
            return result;
        }

        /// <summary>保存フォルダ名の最大長チェック (the trigger comment may make it longer than the limit)</summary>
        public SavePathLengthCheckResult CheckSavePathLength(bool edited)
        {
            // The trigger comment is counted as empty here, so this error means the name is too
            // long whatever comment arrives.
            int fixedLength = this.GetPathLength(false);
            if (fixedLength > SavePathMaxLength)
            {
                return SavePathLengthCheckResult.MaxLengthOverError;
            }
            // The warning needs all three conditions: the setting was edited, the comment is on,
            // and a 32-character comment would pass 64. Example: a fixed length of 40 passes the
            // first check, but 40 + 32 = 72 with the comment, which gives the warning.
            if (edited && this.TriggerComment && this.GetPathLength(true) > SavePathMaxLength)
            {
                return SavePathLengthCheckResult.MaxLengthOverPossibiliyWarning;
            }
            return SavePathLengthCheckResult.Success;
        }

        /// <summary>The longest folder name the format gives (the trigger comment at its longest or empty).</summary>
        internal int GetPathLength(bool withTriggerComment)
        {
            // Measures the stored format together with the stored date/time format.
            return this.GetPathLength(this.Format, this.DateTimeData.DateTimeFormat, withTriggerComment);
        }

        /// <summary>
        /// Starts from the format's own length. For every occurrence of each reserved word it adds
        /// the expanded length minus the word's length. Example: "&lt;DATETIME&gt;_&lt;DATA1&gt;"
        /// is 18 characters; the default date/time format adds 15 - 10 = 5 and a 4-digit numeric
        /// item adds 4 - 7 = -3, giving 20, the length of "YYYYMMDD_hhmmss_0000". Taking the format
        /// and date/time format as parameters lets callers measure a candidate before storing it.
        /// </summary>
        internal int GetPathLength(string format, string dateTimeFormat, bool withTriggerComment)
        {
            int length = format.Length;
            length += Count(format, ReservedDateTime) * (SavePathDateTimeData.GetExpandedLength(dateTimeFormat) - ReservedDateTime.Length);
            // With the comment left out, each <TCOMMENT> expands to 0 characters, so it only takes
            // away the word's own 10 characters.
            length += Count(format, ReservedTriggerComment) * ((withTriggerComment ? TriggerCommentMaxLengthValue : 0) - ReservedTriggerComment.Length);
            foreach (var numeric in this.NumericData) length += Count(format, numeric.Name) * (numeric.Degit - numeric.Name.Length);
            foreach (var text in this.StringData) length += Count(format, text.Name) * (text.StringNum - text.Name.Length);
            return length;
        }

        /// <summary>Turns an item's reserved word on (appended to the format) or off (removed from it).</summary>
        internal ChangeFormatResult ChangeItemEnabled(string reservedWord, bool enabled)
        {
            // Enabling appends the word at the end only if it is missing, so a word already in the
            // format keeps its place. Disabling removes every copy. Example: "<DATETIME>" with
            // <DATA3> turned on becomes "<DATETIME><DATA3>", 17 characters.
            var format = enabled
                ? (this.Format.Contains(reservedWord) ? this.Format : this.Format + reservedWord)
                : this.Format.Replace(reservedWord, string.Empty);
            // Only the format length is checked here. On failure Format is untouched, and the
            // calling item leaves its Enabled flag as it was.
            if (format.Length > FormatMaxLength)
            {
                return ChangeFormatResult.FormatLengthOver;
            }
            this.Format = format;
            return ChangeFormatResult.Success;
        }

        /// <summary>
        /// Maps a reserved word to the flag of the item that owns it. A word that belongs to no
        /// item makes First throw InvalidOperationException; ValidateFormat passes only the six
        /// known words.
        /// </summary>
        internal bool IsEnabled(string reservedWord)
        {
            if (reservedWord == ReservedDateTime) return this.DateTimeData.Enabled;
            if (reservedWord == ReservedTriggerComment) return this.TriggerComment;
            var numeric = this.NumericData.FirstOrDefault(data => data.Name == reservedWord);
            if (numeric != null) return numeric.Enabled;
            return this.StringData.First(data => data.Name == reservedWord).Enabled;
        }

        private ChangeFormatResult ValidateFormat(string format)
        {
            // Checks run in a fixed order and the first failure is returned. The order is null or
            // length, then characters, then unknown words, then each item's on/off agreement, and
            // last the expanded length.
            if (format == null || format.Length > FormatMaxLength)
            {
                return ChangeFormatResult.FormatLengthOver;
            }
            if (!CheckStringFormat(format))
            {
                return ChangeFormatResult.NotArrowCharacterUse;
            }

            // Each tuple pairs an item's reserved word with its on-but-missing, off-but-present
            // and duplicate results. The item order here decides which error is reported when
            // several items disagree.
            var words = new[]
            {
                Tuple.Create(ReservedDateTime, ChangeFormatResult.DateTimeCheckOnFormatNothig, ChangeFormatResult.DateTimeCheckOffFormatExist, ChangeFormatResult.DateTimeDuplicate),
                Tuple.Create(this.NumericData[0].Name, ChangeFormatResult.NumData1CheckOnFormatNothig, ChangeFormatResult.NumData1CheckOffFormatExist, ChangeFormatResult.NumData1Duplicate),
                Tuple.Create(this.NumericData[1].Name, ChangeFormatResult.NumData2CheckOnFormatNothig, ChangeFormatResult.NumData2CheckOffFormatExist, ChangeFormatResult.NumData2Duplicate),
                Tuple.Create(this.StringData[0].Name, ChangeFormatResult.StringData3CheckOnFormatNothing, ChangeFormatResult.StringData3CheckOffFormatExist, ChangeFormatResult.StringData3Duplicate),
                Tuple.Create(this.StringData[1].Name, ChangeFormatResult.StringData4CheckOnFormatNothing, ChangeFormatResult.StringData4CheckOffFormatExist, ChangeFormatResult.StringData4Duplicate),
                Tuple.Create(ReservedTriggerComment, ChangeFormatResult.TriggerCommentCheckOnFormatNothing, ChangeFormatResult.TriggerCommentCheckOffFormatExist, ChangeFormatResult.TriggerCommentDuplicate),
            };

            // Any '<' or '>' left once the known words are removed is a word the path does not know.
            var rest = words.Aggregate(format, (text, word) => text.Replace(word.Item1, string.Empty));
            // Example: "<DATA5>_<DATETIME>" leaves "<DATA5>_" after the removal, so
            // ReservedWordError is returned.
            if (rest.Contains("<") || rest.Contains(">"))
            {
                return ChangeFormatResult.ReservedWordError;
            }

            foreach (var word in words)
            {
                int count = Count(format, word.Item1);
                bool enabled = this.IsEnabled(word.Item1);
                // Example: with <DATA1> on, "<DATETIME>" alone gives NumData1CheckOnFormatNothig.
                // With <DATA1> off, "<DATETIME><DATA1>" gives NumData1CheckOffFormatExist. A word
                // that is off and present twice reports the off error, not the duplicate.
                if (enabled && count == 0) return word.Item2;
                if (!enabled && count > 0) return word.Item3;
                if (count > 1) return word.Item4;
            }

            // The trigger comment counts as empty here, so only the fixed part must fit in 64. A
            // long comment is reported separately, as a warning, by CheckSavePathLength.
            if (this.GetPathLength(format, this.DateTimeData.DateTimeFormat, false) > SavePathMaxLength)
            {
                return ChangeFormatResult.SavePathLengthOver;
            }
            return ChangeFormatResult.Success;
        }

        /// <summary>
        /// Counts non-overlapping ordinal matches, restarting each search just past the previous
        /// match. Example: Count("&lt;DATA1&gt;_&lt;DATA1&gt;", "&lt;DATA1&gt;") finds index 0,
        /// then 8, then none, giving 2.
        /// </summary>
        internal static int Count(string text, string word)
        {
            int count = 0;
            for (int index = text.IndexOf(word, StringComparison.Ordinal); index >= 0; index = text.IndexOf(word, index + word.Length, StringComparison.Ordinal))
            {
                count++;
            }
            return count;
        }

        /// <summary>
        /// MemberwiseClone copies Format and TriggerComment. The children are then copied with the
        /// clone as their parent, so enabling an item on the copy edits the copy's Format and
        /// leaves the original unchanged.
        /// </summary>
        public object Clone()
        {
            var clone = (SavePathDetailData)this.MemberwiseClone();
            clone.DateTimeData = this.DateTimeData.CloneFor(clone);
            clone.NumericData = this.NumericData.Select(data => data.CloneFor(clone)).ToList();
            clone.StringData = this.StringData.Select(data => data.CloneFor(clone)).ToList();
            return clone;
        }
    }

    /// <summary>日付時刻: the date/time part of the folder name and the time it is taken from.</summary>
    internal class SavePathDateTimeData
    {
        /// <summary>日付時刻使用種別 (0: トリガ発生時刻, 1: ファイル保存時刻)</summary>
        public enum SavePathDateTimeType : ushort
        {
            TriggerTime = 0,
            SaveTime = 1,
        }

        /// <summary>
        /// Results of ChangeDateTimeFormat, which returns the first failing check in this order.
        /// </summary>
        public enum ChangeDateTimeFormatResult
        {
            Success,
            StringIsEmpty,
            NotIncludeDateTime,
            SavePathLengthOver,
        }

        /// <summary>
        /// Its 15 characters expand to 15 characters, which GetExpandedLength relies on.
        /// </summary>
        public const string DateTimeFormatDefault = "YYYYMMDD_hhmmss";

        /// <summary>日付時刻の予約語 (longest first, so YYYY is read before YY)</summary>
        private static readonly string[] ReservedWords = { "YYYY", "ddd", "YY", "MM", "DD", "hh", "mm", "ss" };

        private static readonly Regex AllowedDateTimeFormat = new Regex(@"^[0-9A-Za-z_\-\.]*$");

        /// <summary>
        /// The detail data whose Format holds &lt;DATETIME&gt;. It is used to change that format on
        /// enable and to measure the folder name with a candidate date/time format.
        /// </summary>
        private SavePathDetailData parent;

        internal SavePathDateTimeData(SavePathDetailData parent)
        {
            this.parent = parent;
        }

        public bool Enabled { get; private set; }

        public SavePathDateTimeType TimeType { get; private set; }

        public string DateTimeFormat { get; private set; } = DateTimeFormatDefault;

        internal string Example
        {
            get
            {
                // The clock is read once so every part comes from the same moment. YYYY is
                // replaced before YY so a four-digit year is not taken as two two-digit years. hh
                // becomes the 24-hour value, DD the day of the month, and ddd the
                // invariant-culture three-letter day name.
                var now = DateTime.Now;
                return this.DateTimeFormat
                    .Replace("YYYY", now.ToString("yyyy", CultureInfo.InvariantCulture))
                    .Replace("YY", now.ToString("yy", CultureInfo.InvariantCulture))
                    .Replace("ddd", now.ToString("ddd", CultureInfo.InvariantCulture))
                    .Replace("MM", now.ToString("MM", CultureInfo.InvariantCulture))
                    .Replace("DD", now.ToString("dd", CultureInfo.InvariantCulture))
                    .Replace("hh", now.ToString("HH", CultureInfo.InvariantCulture))
                    .Replace("mm", now.ToString("mm", CultureInfo.InvariantCulture))
                    .Replace("ss", now.ToString("ss", CultureInfo.InvariantCulture));
            }
        }

        internal void RestoreDefault()
        {
            // The date/time item starts on, matching the parent's default format "<DATETIME>".
            this.Enabled = true;
            this.TimeType = SavePathDateTimeType.TriggerTime;
            this.DateTimeFormat = DateTimeFormatDefault;
        }

        /// <summary>使用可能な文字だけか(入力中の日付時刻書式)</summary>
        public static bool CheckStringDateTimeFormat(string text)
        {
            // Null is tested as an empty string. Unlike the folder-name pattern, this one admits
            // none of < > ( ) [ ].
            return AllowedDateTimeFormat.IsMatch(text ?? string.Empty);
        }

        /// <summary>Length of the date/time part once its reserved words are replaced (ddd is three letters).</summary>
        internal static int GetExpandedLength(string format)
        {
            // every reserved word is as long as what it becomes
            return (format ?? string.Empty).Length;
        }

        public SavePathDetailData.ChangeFormatResult ChangeEnabled(bool enabled)
        {
            // The <DATETIME> word is added to or removed from the parent's format first, and
            // Enabled changes only on Success.
            var result = this.parent.ChangeItemEnabled(SavePathDetailData.ReservedDateTime, enabled);
            if (result == SavePathDetailData.ChangeFormatResult.Success)
            {
                this.Enabled = enabled;
            }
            return result;
        }

        public void ChangeTimeType(SavePathDateTimeType timeType)
        {
            // Any value is stored as given.
            this.TimeType = timeType;
        }

        public ChangeDateTimeFormatResult ChangeDateTimeFormat(string format)
        {
            if (string.IsNullOrEmpty(format))
            {
                return ChangeDateTimeFormatResult.StringIsEmpty;
            }
            // At least one reserved word must appear anywhere in the text, and matching is
            // case-sensitive. Example: "X_MM" passes, while "ABC" and "yyyy" return
            // NotIncludeDateTime.
            if (!ReservedWords.Any(word => format.Contains(word)))
            {
                return ChangeDateTimeFormatResult.NotIncludeDateTime;
            }
            // The parent's stored format is measured with the candidate date/time format before
            // anything is stored. Example: with "<DATETIME>", a 65-character date/time format
            // gives 10 + (65 - 10) = 65, which is over 64, so the old format stays.
            if (this.parent.GetPathLength(this.parent.Format, format, false) > SavePathDetailData.SavePathMaxLength)
            {
                return ChangeDateTimeFormatResult.SavePathLengthOver;
            }
            this.DateTimeFormat = format;
            return ChangeDateTimeFormatResult.Success;
        }

        internal SavePathDateTimeData CloneFor(SavePathDetailData newParent)
        {
            // The copy is pointed at the new parent, so its ChangeEnabled edits that parent's
            // format.
            var clone = (SavePathDateTimeData)this.MemberwiseClone();
            clone.parent = newParent;
            return clone;
        }
    }

    /// <summary>数値データ (&lt;DATA1&gt;, &lt;DATA2&gt;): a number shown in decimal or hexadecimal with a fixed number of digits.</summary>
    internal class SavePathNumericData
    {
        public enum NumericDisplayType : ushort
        {
            Decimal = 0,
            Hexadecimal = 1,
        }

        /// <summary>
        /// Which error is returned depends on the display type at the time of the call.
        /// </summary>
        public enum ChangeDegitResult
        {
            Success,
            DecRangeError,
            HexRangeError,
        }

        /// <summary>
        /// A digit count may be 2 to 10 in decimal and 2 to 8 in hexadecimal; the default is 4.
        /// </summary>
        public const ushort DegitMin = 2;
        public const ushort DecDegitMax = 10;
        public const ushort HexDegitMax = 8;
        public const ushort DegitDefault = 4;

        /// <summary>
        /// The detail data whose Format holds this item's word. ChangeEnabled adds or removes the
        /// word there.
        /// </summary>
        private SavePathDetailData parent;

        internal SavePathNumericData(SavePathDetailData parent, string name)
        {
            this.parent = parent;
            this.Name = name;
        }

        /// <summary>The reserved word of the item.</summary>
        public string Name { get; private set; }

        /// <summary>The device the number is read from (set by the unit; empty in the project).</summary>
        public string Device { get; private set; } = string.Empty;

        public bool Enabled { get; private set; }

        public NumericDisplayType NumericDisplay { get; private set; }

        /// <summary>
        /// The number of characters this item takes in the folder name, as counted by GetPathLength
        /// and shown by Example.
        /// </summary>
        public ushort Degit { get; private set; } = DegitDefault;

        /// <summary>
        /// Example: 4 digits give "0000".
        /// </summary>
        internal string Example => new string('0', this.Degit);

        internal void RestoreDefault()
        {
            // Off by default, matching the parent's default format, which holds no <DATA1> or
            // <DATA2>.
            this.Enabled = false;
            this.NumericDisplay = NumericDisplayType.Decimal;
            this.Degit = DegitDefault;
        }

        public SavePathDetailData.ChangeFormatResult ChangeEnabled(bool enabled)
        {
            // The word is added to or removed from the parent's format first, and Enabled changes
            // only on Success.
            var result = this.parent.ChangeItemEnabled(this.Name, enabled);
            if (result == SavePathDetailData.ChangeFormatResult.Success)
            {
                this.Enabled = enabled;
            }
            return result;
        }

        public void ChangeNumericDisplay(NumericDisplayType numericDisplay)
        {
            this.NumericDisplay = numericDisplay;
            // a decimal width too wide for hexadecimal is cut to the hexadecimal maximum
            if (numericDisplay == NumericDisplayType.Hexadecimal && this.Degit > HexDegitMax)
            {
                // Example: 10 decimal digits become 8 on switching to hexadecimal, and stay 8 on
                // switching back to decimal.
                this.Degit = HexDegitMax;
            }
        }

        public ChangeDegitResult ChangeDegit(ushort degit)
        {
            // Example: 9 is accepted in decimal but returns HexRangeError in hexadecimal. On
            // either error Degit is unchanged.
            if (this.NumericDisplay == NumericDisplayType.Decimal && (degit < DegitMin || DecDegitMax < degit))
            {
                return ChangeDegitResult.DecRangeError;
            }
            if (this.NumericDisplay == NumericDisplayType.Hexadecimal && (degit < DegitMin || HexDegitMax < degit))
            {
                return ChangeDegitResult.HexRangeError;
            }
            this.Degit = degit;
            return ChangeDegitResult.Success;
        }

        internal SavePathNumericData CloneFor(SavePathDetailData newParent)
        {
            // The copy is pointed at the new parent, so its ChangeEnabled edits that parent's
            // format.
            var clone = (SavePathNumericData)this.MemberwiseClone();
            clone.parent = newParent;
            return clone;
        }
    }

    /// <summary>文字列データ (&lt;DATA3&gt;, &lt;DATA4&gt;): a string of 1 to 16 characters.</summary>
    internal class SavePathStringData
    {
        public enum ChangeStringNumResult
        {
            Success,
            RangeError,
        }

        /// <summary>
        /// A string may be 1 to 16 characters long; the default is 8.
        /// </summary>
        public const ushort StringNumMin = 1;
        public const ushort StringNumMax = 16;
        public const ushort StringNumDefault = 8;

        /// <summary>
        /// The detail data whose Format holds this item's word. ChangeEnabled adds or removes the
        /// word there.
        /// </summary>
        private SavePathDetailData parent;

        internal SavePathStringData(SavePathDetailData parent, string name)
        {
            this.parent = parent;
            this.Name = name;
        }

        public string Name { get; private set; }

        /// <summary>The device the string is read from (set by the unit; empty in the project).</summary>
        public string Device { get; private set; } = string.Empty;

        public bool Enabled { get; private set; }

        /// <summary>
        /// The number of characters this item takes in the folder name, as counted by GetPathLength
        /// and shown by Example.
        /// </summary>
        public ushort StringNum { get; private set; } = StringNumDefault;

        /// <summary>
        /// Example: 8 gives "AAAAAAAA".
        /// </summary>
        internal string Example => new string('A', this.StringNum);

        internal void RestoreDefault()
        {
            // Off by default, matching the parent's default format, which holds no <DATA3> or
            // <DATA4>.
            this.Enabled = false;
            this.StringNum = StringNumDefault;
        }

        /// <summary>文字数の入力で使える文字か(半角数字)</summary>
        public static bool ValidateProhibitStringNum(string text)
        {
            // Accepts only a non-empty run of ASCII digits: "012" passes, while "" and "-1" fail.
            // The range is checked separately by ChangeStringNum.
            return !string.IsNullOrEmpty(text) && text.All(c => '0' <= c && c <= '9');
        }

        public SavePathDetailData.ChangeFormatResult ChangeEnabled(bool enabled)
        {
            // The word is added to or removed from the parent's format first, and Enabled changes
            // only on Success.
            var result = this.parent.ChangeItemEnabled(this.Name, enabled);
            if (result == SavePathDetailData.ChangeFormatResult.Success)
            {
                this.Enabled = enabled;
            }
            return result;
        }

        public ChangeStringNumResult ChangeStringNum(ushort stringNum)
        {
            // Example: 0 and 17 return RangeError and leave StringNum unchanged.
            if (stringNum < StringNumMin || StringNumMax < stringNum)
            {
                return ChangeStringNumResult.RangeError;
            }
            this.StringNum = stringNum;
            return ChangeStringNumResult.Success;
        }

        internal SavePathStringData CloneFor(SavePathDetailData newParent)
        {
            // The copy is pointed at the new parent, so its ChangeEnabled edits that parent's
            // format.
            var clone = (SavePathStringData)this.MemberwiseClone();
            clone.parent = newParent;
            return clone;
        }
    }
}
