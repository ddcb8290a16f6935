/*
 * Turns a MIL annotation into the line the ladder list shows for it, chosen by the annotation's
 * key. Function block and function start and end tags become fixed marker lines, and a NOP tag
 * becomes "NOP". A statement or note becomes its text, with a leading "*" when its type property
 * is "s". A source-info annotation becomes the program source read from the ST storage of the
 * element it names in the given root. Any other key gives an empty string.
 */
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Utility.Managed.Translator.Mil
{
    // The text of an annotation line of the ladder list; the same rules as the ladder comparison
    // (103, LDDataComparer.TextFromMilAnnotation), which keeps its own private copy.
    public partial class MilToListTranslator
    {
        private string TextFromMilAnnotation(MilAnnotation mil, string rootName)
        {
            string text = "";

            //空行かキャンセル用の文字を比較したくないため、--> "" なのには理由がある
            if (MilDef.FunctionBlockStartTag == mil.Key)
            {
                text = "*;FB BLK START";
            }
            else if (MilDef.FunctionBlockEndTag == mil.Key)
            {
                text = "*;FB BLK END";
            }
            else if (MilDef.FunctionStartTag == mil.Key)
            {
                text = "*;FUN BLK START";
            }
            else if (MilDef.FunctionEndTag == mil.Key)
            {
                text = "*;FUN BLK END";
            }
            else if (MilDef.SrcInfoTag == mil.Key)
            {
                ulong elementId;
                // If the property does not parse, TryParse leaves elementId at 0 and the lookup
                // still runs with that value.
                ulong.TryParse(mil.Properties[MilDef.StorageTypeKey], out elementId);
                IIstBlock istBlock = m_eProvider.FindElement(elementId, rootName) as IIstBlock;

                IStStorage stStorage = null;
                try
                {
                    // If the element found is not an IIstBlock, istBlock is null and this call
                    // throws; the catch below then leaves the text empty.
                    stStorage = istBlock.GetStStorage();
                    stStorage.Open();
                    text = stStorage.GetProgramSource();
                }
                catch
                {
                    // なにもしない #25111
                    text = "";
                }
                finally
                {
                    // The storage is closed only if GetStStorage returned one, so a failure before
                    // it skips Close.
                    if (stStorage != null)
                    {
                        stStorage.Close();
                    }
                }
            }
            else if (MilDef.StatementTag == mil.Key || MilDef.PIStatementTag == mil.Key)
            {
                text = mil.Properties[MilDef.StatementTextKey];
                if ("s" == mil.Properties[MilDef.StatementTypeKey])
                {
                    text = text.Insert(0, "*");
                }
            }
            else if (MilDef.NoteTag == mil.Key)
            {
                text = mil.Properties[MilDef.NoteTextKey];
                if ("s" == mil.Properties[MilDef.NoteTypeKey])
                {
                    text = text.Insert(0, "*");
                }
            }
            else if (MilDef.NopTag == mil.Key)
            {
                text = "NOP";
            }
            return text;
        }
    }
}
