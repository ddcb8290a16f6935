using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Implementation;
using ActiproSoftware.Text.Parsing;
using ActiproSoftware.Text.Parsing.Implementation;
using ActiproSoftware.Text.Parsing.LLParser;
using ActiproSoftware.Text.Parsing.LLParser.Implementation;

namespace Mileria.TextEditCtrl.STLanguage.Parser
{
    /// <summary>
    /// The result of one ST parse: the errors, and the index, relation and dataflow data the parser
    /// state collected. OutliningData holds (range, token id) pairs of outlining nodes.
    /// </summary>
    public class STParseData : ParseData
    {
        internal STParseData(IParserState state)
        {
            var stState = state as STParserState;
            this.IndexData = stState == null ? new Hashtable() : stState.IndexData;
            this.RelationData = stState == null ? new Hashtable() : stState.RelationData;
            this.DataflowRelationData = stState == null ? new Hashtable() : stState.DataflowRelationData;
            this.OutliningData = new List<object>();
        }

        public IDictionary IndexData { get; private set; }
        public IDictionary RelationData { get; private set; }
        public IDictionary DataflowRelationData { get; private set; }
        public IList<object> OutliningData { get; private set; }
        public bool HasErrors { get { return this.Errors != null && this.Errors.Any(); } }
    }
}
