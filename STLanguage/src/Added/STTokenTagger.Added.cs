using System;
using System.Collections.Generic;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Utility;

namespace Mileria.TextEditCtrl.STLanguage.Parser
{
    public partial class STTokenTagger
    {
        /// <summary>
        /// Starts the classification lists on the document's current snapshot and follows the
        /// document's parse data, so a finished parse swaps the lists it filled in (see
        /// OnDocumentParseDataChanged).
        /// </summary>
        private void InitializeSemanticHighlight(ICodeDocument document)
        {
            this.EditSnapshot = document.CurrentSnapshot;
            this.EditClassificationTypeList = new Dictionary<int, List<Tuple<TextRange, IClassificationType>>>();
            this.documentParseDataChangedWeakEventListener = new WeakEventListener<STTokenTagger, EventArgs>(
                this,
                (instance, source, eventArgs) => instance.OnDocumentParseDataChanged(source, eventArgs),
                weakEventListener => document.ParseDataChanged -= weakEventListener.OnEvent);
            document.ParseDataChanged += this.documentParseDataChangedWeakEventListener.OnEvent;
        }
    }
}
