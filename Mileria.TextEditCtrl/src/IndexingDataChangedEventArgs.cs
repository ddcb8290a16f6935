/*
 * Carries three untyped dictionaries to handlers: indexing, relation and dataflow relation data,
 * matching what ILanguage's GetIndexingData, GetRelationData and GetDataflowRelationData return.
 * It also carries whether syntax errors were found and whether indexing data changes are enabled.
 * All five values are set once by the constructor and are read-only afterwards. The delegate for
 * crossing a variable delimiter is declared alongside and passes plain EventArgs with no data.
 */
namespace Mileria.TextEditCtrl {
    using ActiproSoftware.Text.Utility;
    using ActiproSoftware.Text;
    using System.Collections.Generic;
    using System.Collections;
    using ActiproSoftware.Text.Parsing;
    using ActiproSoftware.Text.Tagging;
    using ActiproSoftware.Text.Tagging.Implementation;
    using System.Windows.Forms;
    using System;

    public delegate void CrossedVariableDelimiterEventHandler(object sender, EventArgs e);
    public delegate void IndexingDataChangedEventHandler(object sender, IndexingDataChangedEventArgs e);
    public class IndexingDataChangedEventArgs : EventArgs {

        public IndexingDataChangedEventArgs(IDictionary indexingData, IDictionary relationData, IDictionary dataflowRelationData, bool HasSyntaxErrors, bool indexingDataChangeEnabled) {
            this.IndexingData = indexingData;
            this.RelationData = relationData;
            this.DataflowRelationData = dataflowRelationData;
            this.HasSyntaxErrors = HasSyntaxErrors;
            this.IndexingDataChangeEnabled = indexingDataChangeEnabled;
        }

        public IDictionary IndexingData { get; private set; }
        public IDictionary RelationData { get; private set; }
        public IDictionary DataflowRelationData { get; private set; }
        public bool HasSyntaxErrors { get; private set; }
        public bool IndexingDataChangeEnabled { get; private set; }
    }

}
