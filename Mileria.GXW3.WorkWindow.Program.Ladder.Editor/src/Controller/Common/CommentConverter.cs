using System;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common
{
    /// <summary>
    /// Converts rung comment text to and from Note, PIStatement and Statement elements. A leading
    /// "*" in the text marks the Shuhen (peripheral) storage type, and the "*" is not kept in the stored text.
    /// </summary>
    internal static class CommentConverter
    {
        private static string m_asterisk = "*";

        /// <summary>
        /// Null or empty words give null, unless bFlag is set. In that case an empty Ittai
        /// note is returned instead. Example: "*abc" gives text "abc" with Shuhen.
        /// </summary>
        internal static Note ConvertStringToNoteElement(string words, bool bFlag = false)
        {
            Note retVal = null;
            var convertValue = ConvertStatementToStorageType(words);
            if (convertValue != null)
            {
                retVal = new Note(convertValue.Item1, convertValue.Item2);
            }
            else if(bFlag)
            {
                retVal = new Note(string.Empty, CommentStorageType.Ittai);
            }
            return retVal;
        }

        /// <summary>
        /// Follows the same rules as ConvertStringToNoteElement: null for empty input unless bFlag
        /// asks for an empty Ittai statement.
        /// </summary>
        internal static PIStatement ConvertStringToPIStatementElement(string words, bool bFlag = false)
        {
            PIStatement retVal = null;
            var convertValue = ConvertStatementToStorageType(words);
            if (convertValue != null)
            {
                retVal = new PIStatement(convertValue.Item1, convertValue.Item2);
            }
            else if(bFlag)
            {
                retVal = new PIStatement(string.Empty, CommentStorageType.Ittai);
            }
            return retVal;
        }

        /// <summary>
        /// There is no bFlag fallback here, so empty input always gives null. Each result gets a
        /// fresh GuidId.
        /// </summary>
        internal static Statement ConvertStringToStatementElement(string words)
        {
            Statement retVal = null;
            var convertValue = ConvertStatementToStorageType(words);
            if (convertValue != null)
            {
                retVal = new Statement(new GuidId(), convertValue.Item1, convertValue.Item2);
            }
            return retVal;
        }

        /// <summary>
        /// A null element gives an empty string, never null.
        /// </summary>
        internal static string ConvertNoteElementToString(Note note)
        {
            string retVal = string.Empty;
            if(null != note)
            {
                retVal = ConvertObjectToString(note.Text, note.StorageType);
            }
            return retVal;
        }

        internal static string ConvertPIStatementElementToString(PIStatement statement)
        {
            string retVal = string.Empty;
            if(null != statement)
            {
                retVal = ConvertObjectToString(statement.Text, statement.StorageType);
            }
            return retVal;
        }

        internal static string ConvertStatementElementToString(Statement statement)
        {
            string retVal = string.Empty;
            if(null != statement)
            {
                retVal = ConvertObjectToString(statement.Text, statement.StorageType);
            }
            return retVal;
        }

        /// <summary>
        /// Toggles between Shuhen and Ittai. Any value other than Shuhen maps to
        /// Shuhen.
        /// </summary>
        internal static CommentStorageType ChangeStorageType(CommentStorageType storageType)
        {
            CommentStorageType retVal = CommentStorageType.Shuhen;
            if (CommentStorageType.Shuhen == storageType)
            {
                retVal = CommentStorageType.Ittai;
            }
            return retVal;
        }

        /// <summary>
        /// Only the first "*" is stripped. Example: "**x" becomes "*x" with Shuhen, so a
        /// round trip gives "**x" back.
        /// </summary>
        private static Tuple<string, CommentStorageType> ConvertStatementToStorageType(string statement)
        {
            if (!string.IsNullOrEmpty(statement))
            {
                var storageType = CommentStorageType.Ittai;
                if (statement.StartsWith(m_asterisk))
                {
                    storageType = CommentStorageType.Shuhen;
                    statement = statement.Remove(0, 1);
                }
                return new Tuple<string, CommentStorageType>(statement, storageType);
            }
            return null;
        }

        /// <summary>
        /// Empty text gives an empty string even for Shuhen, so a Shuhen statement with no text loses its "*"
        /// and reads back as null.
        /// </summary>
        private static string ConvertObjectToString(string commentString, CommentStorageType storageType)
        {
            string retVal = string.Empty;
            if (!string.IsNullOrEmpty(commentString))
            {
                retVal = commentString;
                if (CommentStorageType.Shuhen == storageType)
                {
                    retVal = commentString.Insert(0, m_asterisk);
                }
            }
            return retVal;
        }
    }
}
