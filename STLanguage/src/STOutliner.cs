using ActiproSoftware.Text;
using ActiproSoftware.Text.Implementation;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Outlining;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Outlining.Implementation;
using System.CodeDom.Compiler;

namespace Mileria.TextEditCtrl.STLanguage.Parser
{
    #region STOutliner class

    /// <summary>
    /// Represents an IOutliner implementation for source.
    /// </summary>
    [GeneratedCode("LanguageDesigner", "19.1.683.0")]
    public class STOutliner : IOutliner
    {
        #region Exposed Properties
        public AutomaticOutliningUpdateTrigger UpdateTrigger
        {
            get
            {
                return AutomaticOutliningUpdateTrigger.ParseDataChanged;
            }
        }

        #endregion

        #region Exposed Methods

        /// <summary>
        /// When implemented in a derived class, invokes outline generation and returns a <see cref="IOutliningSource"/> object containing structure information for the specified text snapshot.
        /// </summary>
        /// <param name="snapshot">The source text snapshot.</param>
        /// <returns>A <see cref="IOutliningSource"/> object containing structure information.</returns>
        public IOutliningSource GetOutliningSource(ITextSnapshot snapshot)
        {
            ICodeDocument document = snapshot.Document as ICodeDocument;
            if ((document != null))
            {
                 STParseData parseData = document.ParseData as STParseData;
                if ((parseData != null))
                {
                   STOutliningSource source = new STOutliningSource(snapshot, parseData);
                   initFlag = true;
                   return source;
                }
                else
                {
                    if (initFlag == false)
                    {
                        DocumentEx doc = document as DocumentEx;
                        if (doc != null && doc.LexicalParsingEnabled == true)
                        {
                            STOutliningSource source = new STOutliningSource(snapshot, null);
                            source.UpdateOutliningSourceWithLexical(snapshot);
                            initFlag = true;
                            return source;
                        }
                    }
                }
            }

            return null;
        }
        #endregion

        private bool initFlag = false;
    }
    #endregion
}
