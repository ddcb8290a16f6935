using System;
using System.Collections.Generic;
using System.Linq;

namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    /// <summary>
    /// The variable data.
    /// </summary>
    public class Variable : ProjectElement
    {
        /// <summary>
        /// The array keyword delimiter.
        /// </summary>
        protected static readonly char[] ArrayKeywordDelimiter = { ' ' };

        /// <summary>
        /// The array range specifier open.
        /// </summary>
        protected static readonly char[] ArrayRangeSpecifierOpen = { '[' };

        /// <summary>
        /// The array range specifier close.
        /// </summary>
        protected static readonly char ArrayRangeSpecifierClose = ']';

        /// <summary>
        /// The array range delimiters.
        /// </summary>
        protected static readonly char[] ArrayRangeDelimiters = { ',', ']' };

        /// <summary>
        /// The array bounds separator.
        /// </summary>
        protected static readonly string[] ArrayBoundsSeparator = { ".." };
     
        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        /// <value>
        /// The type.
        /// </value>
        public string Type { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is an array type.
        /// </summary>
        /// <value>
        /// true if this instance is an array type; false otherwise.
        /// </value>
        public bool IsArrayType { get; set; }

        /// <summary>
        /// Gets or sets the array dimensions.
        /// </summary>
        /// <value>
        /// The array dimensions.
        /// </value>
        public IList<ArrayDimension> ArrayDimensions { get; set; }

        /// <summary>
        /// Gets or sets the initial.
        /// </summary>
        /// <value>
        /// The initial.
        /// </value>
        public string Initial { get; set; }

        /// <summary>
        /// Gets or sets the line index.
        /// </summary>
        /// <value>
        /// The line index.
        /// </value>
        public int LineIndex { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="Variable"/> class.
        /// </summary>
        public Variable()
        {
            this.ArrayDimensions = new List<ArrayDimension>();
            this.Type = string.Empty;
            this.Initial = string.Empty;
        }
        /// <summary>
        /// Sets the type.
        /// </summary>
        /// <param name="varTypeSpec">The variable type spec.</param>
        /// <param name="controlCharRemoved">if set to <c>true</c> [control character removed].</param>
        /// <returns></returns>
        public bool SetType(string varTypeSpec, out bool controlCharRemoved)
        {
            // Control characters are stripped before parsing. The out flag reports whether any
            // were removed, so the caller can give a warning.
            controlCharRemoved = ImportCommon.RemoveControlChar(ref varTypeSpec, true, true, false);
            string firstWord = string.Empty;
            int nextPos = 0;
            // Runs before the ARRAY check so that the brackets of a string size become
            // parentheses. The later search for '[' then only finds the brackets of an array
            // range.
            ConvertStringType(ref varTypeSpec);
            // Takes the first space-delimited word. Anything other than "ARRAY" is treated as a
            // plain type name.
            bool isValid = ImportCommon.GetDeclarationPart(varTypeSpec, nextPos, ArrayKeywordDelimiter, out firstWord, out nextPos, true) && firstWord == GIDASCIIKeywords.Array;
            if( !isValid)
            {
                // For text that carries the invalid-text prefix, only its first word is kept as
                // the type.
                if(varTypeSpec.StartsWith(ImportCommon.InvalidTextPrefix))
                {
                    this.Type = firstWord;
                }
                else
                {
                    this.Type = varTypeSpec;
                }
            }
            else
            {
                //Skip '['
                nextPos++;

                // Requires '[' to come immediately after "ARRAY " with nothing between them. Text
                // such as "ARRAY x[" is rejected.
                isValid = ImportCommon.GetDeclarationPart(varTypeSpec, nextPos, ArrayRangeSpecifierOpen, out firstWord, out nextPos, true) && firstWord == string.Empty;

                if (isValid)
                {
                    // Running product of the element counts of all dimensions, checked against
                    // int.MaxValue. Example: [0..9, 1..5] gives 10 × 5 = 50.
                    ulong size = 1;
                    int lower = 0;
                    int upper = 0;
                    string range = string.Empty;
                    do
                    {
                        //Skip '['
                        nextPos++;

                        // Reads one range, up to the next ',' or ']'. nextPos is left on that
                        // delimiter, and the loop test uses it to decide whether another dimension
                        // follows.
                        isValid = ImportCommon.GetDeclarationPart(varTypeSpec, nextPos, ArrayRangeDelimiters, out range, out nextPos, true);
                        if (isValid)
                        {
                            // Each range must have exactly two bounds, as in "0..9". A single
                            // index or an empty side is rejected. Whitespace around a bound is
                            // accepted by int.Parse.
                            string[] sections = range.Split(ArrayBoundsSeparator, StringSplitOptions.RemoveEmptyEntries);
                            if (sections.Count() == 2)
                            {
                                // Check whether it's a value or not.
                                try
                                {
                                    lower = int.Parse(sections[0]);
                                }
                                catch (System.Exception e)
                                {
                                    if (e is FormatException || e is OverflowException)
                                    {
                                        isValid = false;
                                    }
                                }

                                if (isValid)
                                {
                                    try
                                    {
                                        upper = int.Parse(sections[1]);
                                    }
                                    catch (System.Exception e)
                                    {
                                        if (e is FormatException || e is OverflowException)
                                        {
                                            isValid = false;
                                        }
                                    }
                                }

                                // Descending ranges such as 9..0 are rejected, so every dimension
                                // has at least one element.
                                if (isValid && lower > upper)
                                {
                                    isValid = false;
                                }
                                
                                if (isValid)
                                {
                                    // Cannot be negative because lower is at most upper. Example:
                                    // -5..4 gives 10 elements.
                                    size = size * (ulong)(upper - lower + 1);
                                    if (size > int.MaxValue)
                                    {
                                        isValid = false;
                                    }
                                    else
                                    {
                                        this.ArrayDimensions.Add(new ArrayDimension(lower.ToString(), upper.ToString()));
                                    }
                                }
                            }
                            else
                            {
                                isValid = false;
                            }
                        }

                        // If there are multiple dimensions.
                        if (isValid && varTypeSpec[nextPos] != ArrayRangeSpecifierClose && this.ArrayDimensions.Count() == 3)
                        {
                            isValid = false;
                        }
                    } while (isValid && varTypeSpec[nextPos] != ArrayRangeSpecifierClose);
                }

                // Skip ']'
                if (isValid)
                {
                    nextPos++;
                    // What follows ']' must be "OF" and a type name. The rest is joined with
                    // single spaces, so "OF  STRING(10)" gives the type "STRING(10)".
                    string[] sections = varTypeSpec.Substring(nextPos).Split(ArrayKeywordDelimiter, StringSplitOptions.RemoveEmptyEntries);
                    if (sections.Count() >= 2 && sections[0] == GIDASCIIKeywords.Of)
                    {
                        this.Type = string.Join(" ", sections, 1, sections.Count() - 1);
                        this.IsArrayType = true;
                    }
                    else
                    {
                        isValid = false;
                    }
                }

                // Any failure in the array syntax resets all three array fields, so a rejected
                // declaration leaves nothing partly filled in.
                if( !isValid )
                {
                    this.IsArrayType = false;
                    this.ArrayDimensions.Clear();
                    this.Type = string.Empty;
                    return false;
                }
            }

            // A string size below 1 is rejected for both plain types and array element types. Only
            // the array fields are reset here, because the non-array path never set them.
            if (!CheckStringType(this.Type) )
            {
                this.Type = string.Empty;
                if(isValid)
                {
                    this.IsArrayType = false;
                    this.ArrayDimensions.Clear();
                }
                return false;
            }

            return true;
        }

        /// <summary>
        /// Sets the initial.
        /// </summary>
        /// <param name="varInitPart">The variable initial part.</param>
        /// <param name="controlCharRemoved">if set to <c>true</c> [control character removed].</param>
        public void SetInitial(string varInitPart, out bool controlCharRemoved)
        {
            // For arrays, only the middle part of "x(y)z" is kept. Other shapes leave Initial
            // unchanged.
            controlCharRemoved = ImportCommon.RemoveControlChar(ref varInitPart, true, true, false);
            if (this.IsArrayType)
            {
                // Splitting on "(" and ")" needs exactly three parts, so nested parentheses or
                // text missing around them do not set Initial.
                string[] sections = varInitPart.Split(new string[] { "(", ")" }, StringSplitOptions.RemoveEmptyEntries);
                if (sections.Count() == 3)
                {
                    this.Initial = sections[1];
                }
            }
            else
            {
                this.Initial = varInitPart.Trim();
            }
        }

        /// <summary>
        /// Converts the string type.
        /// </summary>
        /// <param name="type">The type.</param>
        public static void ConvertStringType(ref string type)
        {
            // Finds "STRING" either at the start or after a space, so that a name merely
            // containing "STRING" is not matched.
            int indexOf = type.StartsWith(GIDASCIIKeywords.StringType) ? 0 : type.IndexOf(" " + GIDASCIIKeywords.StringType);
            //if "[xx]" has bracket or string doesn't specify size.
            if (-1 != indexOf)
            {
                int openIndexOf = type.IndexOf('[', indexOf);
                if (-1 != openIndexOf)
                {
                    System.Text.StringBuilder sb = new System.Text.StringBuilder(type);
                    // Only brackets at or after the first '[' following the STRING keyword are
                    // changed. Example: "ARRAY [0..1] OF STRING[10]" becomes "ARRAY [0..1] OF
                    // STRING(10)".
                    sb.Replace("[", "(", openIndexOf, type.Length - openIndexOf);
                    sb.Replace("]", ")", openIndexOf, type.Length - openIndexOf);
                    type = sb.ToString();
                }
            }
        }

        /// <summary>
        /// Checks the type of the character string.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <returns>true if type is valid string.</returns>
        public static bool CheckStringType(string type)
        {
            // Only a type that starts with STRING and has exactly one "(n)" is checked. A plain
            // "STRING", or any other type, passes.
            if (type.StartsWith(GIDASCIIKeywords.StringType))
            {
                string[] sections = type.Split(new string[] { "(", ")" }, StringSplitOptions.RemoveEmptyEntries);
                if( sections.Count() == 2 )
                {
                    int num;
                    // A size that fails to parse leaves num at 0, so non-numeric sizes are
                    // rejected together with 0 and negative sizes.
                    int.TryParse(sections[1], out num);
                    if(num < 1)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
    }
}
