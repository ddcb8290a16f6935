using Mileria.GXW3.Domain.Managed.Lang;

namespace Mileria.GXW3.Utility.Managed.Translator.Lang
{
    /// <summary>
    /// Turns an id that holds a traceability id (as a label read with TraceabilityIdTranslate
    /// carries) into the id of the element it names now, through the context; an id that already
    /// holds an element id is returned as it is.
    /// </summary>
    public class TraceabilityIdToElementId
    {
        private readonly TranslatorContext context;

        public TraceabilityIdToElementId(TranslatorContext context)
        {
            this.context = context;
        }

        public Id ToElementId(Id id)
        {
            LabelTraceabilityId tid = id as LabelTraceabilityId;
            if (tid == null)
            {
                return id;
            }
            return new LabelId(context.TraceabilityIdToElementId(tid.TraceabilityID), tid.RowId);
        }
    }
}
