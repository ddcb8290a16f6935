/*
 * Converts ids to and from a text form whose first slash-separated segment names the kind:
 * "_guid", "_lid", "_pid" or "_iid". The writer picks the form from the id's runtime type. The
 * reader trims single quotes, splits on '/', switches on the first segment and parses the numeric
 * segments. On the way out, label and POU element ids become traceability ids through the
 * TranslatorContext, and on the way in they are mapped back. A null context leaves the numbers as
 * they are. TraceabilityIdTranslate is the one reader path that keeps a label's traceability id
 * unmapped.
 */
using System;
using System.Globalization;
using Mileria.GXW3.Domain.Managed.Lang;

namespace Mileria.GXW3.Utility.Managed.Translator.Lang
{
    /// <summary>
    /// Writes an id in its id-string form: a block "_guid/&lt;32 hex digits&gt;", a label
    /// "_lid/&lt;traceability id&gt;/&lt;row&gt;", a POU "_pid/&lt;traceability id&gt;", an integer
    /// id "_iid/&lt;n&gt;". Element ids go out as traceability ids through the context.
    /// </summary>
    public class IdToStringTranslator : IIdToStringTranslator
    {
        /// <summary>
        /// StringToIdTranslator.Match tests these prefixes. Its Translate switch matches the same
        /// words without the trailing slash, so a prefix change has to be made in both places.
        /// </summary>
        public const string GuidPrefix = "_guid/";
        public const string LabelPrefix = "_lid/";
        public const string PouPrefix = "_pid/";
        public const string IntPrefix = "_iid/";

        private readonly TranslatorContext context;

        public IdToStringTranslator(TranslatorContext context)
        {
            this.context = context;
        }

        public string Translate(Id id)
        {
            // Uses the context given to the constructor. That context may be null, and then
            // element ids pass through unchanged.
            return Translate(id, context);
        }

        public bool Match(Id id)
        {
            // The same five types the switch in Translate handles. For any other id, including
            // null, Match is false and Translate throws ArgumentException.
            return id is GuidId || id is LabelId || id is LabelTraceabilityId || id is PouId || id is IntId;
        }

        public string Translate(Id id, TranslatorContext context)
        {
            switch (id)
            {
                case GuidId g:
                    // The "N" format gives 32 lowercase hex digits without hyphens, and the reader
                    // hands that text back to the GuidId constructor.
                    return GuidPrefix + g.Guid.ToString("N");
                case LabelId l:
                    // The invariant culture keeps the numbers as plain digits. For example,
                    // element 7 mapped to traceability id 1200 with row 3 gives "_lid/1200/3".
                    return LabelPrefix + ToTraceability(context, l.ElementId).ToString(CultureInfo.InvariantCulture) + "/" + l.RowId.ToString(CultureInfo.InvariantCulture);
                case LabelTraceabilityId t:
                    // This id already holds a traceability id, so no mapping happens. It shares
                    // the label prefix: Translate reads it back as a LabelId with a mapped element
                    // id, and TraceabilityIdTranslate reads it back as a LabelTraceabilityId.
                    return LabelPrefix + t.TraceabilityID.ToString(CultureInfo.InvariantCulture) + "/" + t.RowId.ToString(CultureInfo.InvariantCulture);
                case PouId p:
                    return PouPrefix + ToTraceability(context, p.ElementId).ToString(CultureInfo.InvariantCulture);
                case IntId i:
                    return IntPrefix + i.Num.ToString(CultureInfo.InvariantCulture);
                default:
                    // A null id matches no type pattern, so it reaches this branch too, and the
                    // message names it "null".
                    throw new ArgumentException("no id-string form for " + (id == null ? "null" : id.GetType().Name), "id");
            }
        }

        private static ulong ToTraceability(TranslatorContext context, ulong eid)
        {
            // A null context is an identity mapping, so the written number is the element id
            // itself.
            return context == null ? eid : context.ElementIdToTraceabilityId(eid);
        }
    }

    /// <summary>
    /// Reads an id string written by <see cref="IdToStringTranslator"/> back into its id; a label or
    /// POU comes back with its element id through the context.
    /// </summary>
    public class StringToIdTranslator : IStringToIdTranslator
    {
        private readonly TranslatorContext context;

        public StringToIdTranslator(TranslatorContext context)
        {
            this.context = context;
        }

        public Id Translate(string id)
        {
            return Translate(id, context);
        }

        public Id TraceabilityIdTranslate(string id)
        {
            return TraceabilityIdTranslate(id, context);
        }

        public bool Match(string id)
        {
            // The test runs on the raw string. A value wrapped in single quotes, which Translate
            // accepts after trimming, does not match here. Null gives false rather than an
            // exception.
            return id != null && (id.StartsWith(IdToStringTranslator.GuidPrefix, StringComparison.Ordinal)
                || id.StartsWith(IdToStringTranslator.LabelPrefix, StringComparison.Ordinal)
                || id.StartsWith(IdToStringTranslator.PouPrefix, StringComparison.Ordinal)
                || id.StartsWith(IdToStringTranslator.IntPrefix, StringComparison.Ordinal));
        }

        public Id Translate(string id, TranslatorContext context)
        {
            // For example, "'_pid/12'" becomes ["_pid", "12"]. The first segment selects the id
            // kind.
            string[] parts = Split(id);
            switch (parts[0])
            {
                case "_guid":
                    // The text after "_guid/" goes to the GuidId constructor unchanged.
                    return new GuidId(parts[1]);
                case "_lid":
                    // The traceability id must be digits only, while the row number may carry a
                    // sign.
                    return new LabelId(ToElement(context, ParseULong(parts, 1, id)), ParseInt(parts, 2, id));
                case "_pid":
                    return new PouId(ToElement(context, ParseULong(parts, 1, id)));
                case "_iid":
                    return new IntId(ParseInt(parts, 1, id));
                case "":
                    // No id: the ladder editor stores a cleared scope block as an empty string.
                    return null;
                default:
                    // Any other first segment, including a misspelled prefix or text with no
                    // slash, is rejected with the whole input in the message.
                    throw new FormatException("not an id string: " + id);
            }
        }

        /// <summary>
        /// Keeps the traceability id of a label as it is written (the form a project moved between
        /// element trees keeps); other ids read as Translate reads them.
        /// </summary>
        public Id TraceabilityIdTranslate(string id, TranslatorContext context)
        {
            string[] parts = Split(id);
            // Only labels are read differently here. Every other kind goes through Translate with
            // the same context.
            if (parts[0] == "_lid")
            {
                return new LabelTraceabilityId(ParseULong(parts, 1, id), ParseInt(parts, 2, id));
            }
            return Translate(id, context);
        }

        private static string[] Split(string id)
        {
            if (id == null)
            {
                throw new ArgumentNullException("id");
            }
            // Trim removes any number of single quotes at both ends before the split.
            return id.Trim('\'').Split('/');
        }

        private static ulong ParseULong(string[] parts, int index, string id)
        {
            ulong value;
            // NumberStyles.None accepts digits only, so "+5", " 5" and "-1" fail. A missing
            // segment fails the same way with FormatException.
            if (parts.Length <= index || !ulong.TryParse(parts[index], NumberStyles.None, CultureInfo.InvariantCulture, out value))
            {
                throw new FormatException("not an id string: " + id);
            }
            return value;
        }

        private static int ParseInt(string[] parts, int index, string id)
        {
            int value;
            // AllowLeadingSign accepts "-3" and "+3" but no surrounding spaces.
            if (parts.Length <= index || !int.TryParse(parts[index], NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out value))
            {
                throw new FormatException("not an id string: " + id);
            }
            return value;
        }

        private static ulong ToElement(TranslatorContext context, ulong tid)
        {
            // A null context returns the traceability id unchanged as the element id.
            return context == null ? tid : context.TraceabilityIdToElementId(tid);
        }
    }
}
