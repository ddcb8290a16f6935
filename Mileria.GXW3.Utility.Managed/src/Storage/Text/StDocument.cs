using System;
using System.Collections;
using System.Collections.Generic;
using Mileria.TextEditCtrl;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Utility.Managed.Storage.Text
{
    /// <summary>
    /// A document of ST editor.
    /// </summary>
    public class StDocument : DocumentWrapper, IIndexingDocument
    {
        /// <summary>
        /// A collection of indexing data stored in ST document indexer.
        /// </summary>
        public IDictionary IndexingData { get; set; }

        /// <summary>
        /// A collection of relation data stored in ST document indexer.
        /// </summary>
        public IDictionary RelationData { get; set; }

        /// <summary>
        /// A collection of dataflow relation data stored in ST document indexer.
        /// </summary>
        public IDictionary DataflowRelationData { get; set; }

        /// <summary>
        /// Gets the label span indicator.
        /// </summary>
        public Object LabelSpanIndicator { get { return this.m_holder.LabelSpanIndicator; } }

        /// <summary>
        /// A value indicating whether the document has syntax errors.
        /// </summary>
        public Boolean HasSyntaxErrors { get; set; }

        /// <summary>
        /// A value indicating whether the symbol data refresh is enabled.
        /// </summary>
        public Boolean IsSymbolDataChangeEnabled { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="StDocument" /> class.
        /// </summary>
        public StDocument(UInt64 elementId)
            : this(elementId, String.Empty, null)
        {
        }

        /// <summary>
        /// Occurs when indexing data changed.
        /// </summary>
        public event EventHandler IndexingDataChanged = delegate { };

        /// <summary>
        /// Occurs when the parser is querying device or label(or their index) by name.
        /// </summary>
        public event Project.QueryDeviceOrLabelEventHandler QueryDeviceOrLabel = delegate { };

        /// <summary>
        /// Occurs when the parser is querying argument list of function or FB.
        /// </summary>
        public event Project.QueryArgumentListEventHandler QueryArgumentList = delegate { };

        /// <summary>
        /// Initializes a new instance of the <see cref="StDocument" /> class.
        /// </summary>
        /// <param name="elementId">The element id.</param>
        /// <param name="text">The text.</param>
        /// <param name="labelSpanIndicator">The label span indicator.</param>
        public StDocument(UInt64 elementId, String text, Object labelSpanIndicator)
            : base(elementId, text, labelSpanIndicator)
        {
            // The cached data is copied before the event is raised, so handlers see the new values
            // on this document.
            this.m_holder.IndexingDataChanged += (s, e) =>
            {
                this.RelationData = e.RelationData;
                this.IndexingData = e.IndexingData;
                this.DataflowRelationData = e.DataflowRelationData;
                this.HasSyntaxErrors = e.HasSyntaxErrors;
                this.IsSymbolDataChangeEnabled = e.IndexingDataChangeEnabled;
                this.IndexingDataChanged(this, e);
            };
            this.m_holder.QueryDeviceOrLabel += (s, e) =>
            {
                // The holder's query is re-raised as a project query. The answers are copied back
                // onto the holder's args, because the holder reads its results from those args.
                var event_args = new Project.QueryDeviceOrLabelEventArgs(e.Name, e.QueryTypes, e.Context);
                this.QueryDeviceOrLabel(this, event_args);
                e.AccessType = event_args.AccessType;
                e.AnswerType = event_args.AnswerType;
                e.UsedType   = event_args.UsedType;
                e.Relations  = event_args.Relations;
                e.StandardSafety = event_args.StandardSafety;
            };
            this.m_holder.QueryArgumentList += (s, e) =>
            {
                // Any symbol type not listed below stays 0, so the query goes out with no project
                // type.
                UInt32 asked_type = 0;
                { // Translate from TextEditCtrl.SymbolTypes to Project.Types.
                    switch (e.Type)
                    {
                        // Uses the same numbers as the SymbolTypes values registered in
                        // InitializeSymbolPos; change both together.
                        case 2/*GlobalLabel*/: asked_type = Project.Types.GlobalLabel; break;
                        case 3/*LocalLabel*/:  asked_type = Project.Types.LocalLabel;  break;
                        case 4/*Function*/:    asked_type = Project.Types.FunPou;      break;
                    }
                }

                // After the query, only the argument list and the argument label id are returned
                // to the holder.
                var event_args = new Project.QueryArgumentListEventArgs(e.Name, asked_type, e.ReferenceId);
                this.QueryArgumentList(this, event_args);
                e.ArgumentList = event_args.ArgumentList;
                e.ArgumentLabelId = event_args.ArgumentLabelId;
            };
            // Runs at the end of construction. It is called on the static DocumentHolder, so the
            // mapping is not tied to this instance.
            this.InitializeSymbolPos();
        }
        private void InitializeSymbolPos()
        {
            // Maps enum names to their numeric values. Numbers repeat across the SymbolTypes,
            // UsedTypes and AccessTypes groups, so a key is only unique together with its prefix.
            // The key strings must stay exactly as written.
            DocumentHolder.InitializeSymbolPos(new Dictionary<String, Int32>
            {
                { "SymbolTypes.Device", 1 },
                { "SymbolTypes.Function", 4 },
                { "SymbolTypes.GlobalLabel", 2 },
                { "SymbolTypes.LocalLabel", 3 },
                { "SymbolTypes.NumericConstant", 5 },
                { "SymbolTypes.StringConstant", 6 },
                { "SymbolTypes.Instruction", 7 },
                { "UsedTypes.Inapplicable", 0 },
                { "UsedTypes.Coil", 2 },
                { "UsedTypes.Contact", 1 },
                { "AccessTypes.Unkwoun", 0 },
                { "AccessTypes.Read", 1 },
                { "AccessTypes.Write", 2 },
                { "AccessTypes.ReadWrite", 3 },
            });
        }
    }
}
