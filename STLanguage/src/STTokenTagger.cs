using ActiproSoftware.Text;
using ActiproSoftware.Text.Lexing;
using ActiproSoftware.Text.Tagging;
using ActiproSoftware.Text.Tagging.Implementation;
using ActiproSoftware.Text.Utility;
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;


namespace Mileria.TextEditCtrl.STLanguage.Parser
{
	/// <summary>
	/// Represents an <see cref="ITagger{T}"/> for tokens.
	/// </summary>
	[GeneratedCode("LanguageDesigner", "19.1.683.0")]
    public partial class STTokenTagger : TokenTagger
    {
		private bool initFlag;
        private ISTClassificationTypeProvider classificationTypeProviderValue;
        private int lastPreviousClassificationOffset;
        private int currentDisplayLine;
        private Dictionary<int, List<Tuple<TextRange, IClassificationType>>> EditClassificationTypeList;
        private Dictionary<int, List<Tuple<TextRange, IClassificationType>>> PreviousClassificationTypeList;
        private ITextSnapshot EditSnapshot;
        private ITextSnapshot PreviousSnapshot;
        private WeakEventListener<STTokenTagger, EventArgs> documentParseDataChangedWeakEventListener;
        private readonly object classificationLock = new object();

        /// <summary>
		/// Returns an enumerable list of non overlapping <see cref="TagSnapshotRange{T}" /> objects for the specified range.
		/// </summary>
		/// <param name="snapshotRanges">An enumerable list of non overlapping snapshot ranges for which to retrieve tags.</param>
		/// <param name="parameter">An optional user-defined value passed to the method.</param>
		/// <returns>
		/// An enumerable list of non overlapping <see cref="TagSnapshotRange{T}" /> objects for the specified range or <c>null</c> if the operation should be short-circuited.
		/// </returns>
		public override IEnumerable<TagSnapshotRange<ITokenTag>> GetTags(NormalizedTextSnapshotRangeCollection snapshotRanges, object parameter)
		{
			if (initFlag == false)
			{
				if (Document is DocumentEx && Document.Language != null)
				{
					var lexer = ((IServiceLocator)Document.Language).GetService<ILexer>();
					int currentLexicalStateId = 0;
					GetTokens(lexer, new TextSnapshotRange(((ITextDocument)Document).CurrentSnapshot, ((ITextDocument)Document).CurrentSnapshot.TextRange), null, true, ref currentLexicalStateId);
				}
				initFlag = true;
			}
            return GetTagsMargeSemanticHighlight(snapshotRanges, parameter);
		}
        private IEnumerable<TagSnapshotRange<ITokenTag>> GetTagsMargeSemanticHighlight(NormalizedTextSnapshotRangeCollection snapshotRanges, object parameter)
        {
            IEnumerable<TagSnapshotRange<ITokenTag>> tagSnapshotRanges = base.GetTags(snapshotRanges, parameter);

            if (tagSnapshotRanges != null)
            {
                TagSnapshotRange<ITokenTag> tagSnapshotRange = null;
                foreach (TagSnapshotRange<ITokenTag> range in tagSnapshotRanges)
                {
                    tagSnapshotRange = range;
                    var token = range.Tag.Token;
                    if (token.LexicalStateId == 1)
                    {
                        IClassificationType classificationType = GetClassification(range.SnapshotRange.Snapshot, token.TextRange);
                        if (classificationType != null)
                        {
                            tagSnapshotRange = new TagSnapshotRange<ITokenTag>(range.SnapshotRange, new TokenClassificationTag(token, classificationType));
                        }
                    }
                    yield return tagSnapshotRange;
                }
            }
            yield break;
        }

		#region Constructors/Destructors

		/// <summary>
		/// Initializes a new instance of the <see cref="STTokenTagger"/> class.
		/// </summary>
		/// <param name="document">The <see cref="ICodeDocument"/> to tag.</param>
		/// <param name="classificationTypeProvider">A <see cref="ISTClassificationTypeProvider"/> that provides <see cref="IClassificationType"/> objects.</param>
		/// <exception cref="ArgumentNullException"><paramref name="classificationTypeProvider"/> is a <see langword="null"/> reference (<c>Nothing</c> in Visual Basic).</exception>
        public STTokenTagger(ICodeDocument document, ISTClassificationTypeProvider classificationTypeProvider)
            : base(document)
		{
			if (classificationTypeProvider == null)
				throw new ArgumentNullException("classificationTypeProvider");

			this.classificationTypeProviderValue = classificationTypeProvider;
            this.InitializeSemanticHighlight(document);
		}

		#endregion


		#region Public Properties

		/// <summary>
		/// Gets the <see cref="ISTClassificationTypeProvider"/> for the element.
		/// </summary>
		/// <value>The <see cref="ISTClassificationTypeProvider"/> for the element.</value>
		public ISTClassificationTypeProvider ClassificationTypeProvider
		{
			get
			{
				return this.classificationTypeProviderValue;
			}
		}
		#endregion

		public void Add(ICodeDocument document, TextRange range, IClassificationType type)
        {
            // Returns a position within the code document by its physical zero-based line and column position. 
            if (document == null || type == null)
                return;
            TextPosition position = document.CurrentSnapshot.OffsetToPosition(range.StartOffset);
            int line = position.Line;
            lock (classificationLock)
            {
                if (!EditClassificationTypeList.ContainsKey(line))
                {
                    EditClassificationTypeList.Add(line, new List<Tuple<TextRange, IClassificationType>>());
                }
                EditClassificationTypeList[line].Add(new Tuple<TextRange, IClassificationType>(range, type));
                if (int.MaxValue != lastPreviousClassificationOffset)
                {
                    lastPreviousClassificationOffset = range.EndOffset;
                }
            }

            if (1000 < line - currentDisplayLine)
            {
                TextRange updateRange = new TextRange(document.CurrentSnapshot.Lines[currentDisplayLine].StartOffset,
                    document.CurrentSnapshot.Lines[line - 1].EndOffset);
                currentDisplayLine = line;
                this.OnTagsChanged(new TagsChangedEventArgs(new TextSnapshotRange(this.EditSnapshot, updateRange)));
            }
        }
        public IClassificationType GetClassification(ITextSnapshot snapshot, TextRange range)
        {
            lock (classificationLock)
            {
                Dictionary<int, List<Tuple<TextRange, IClassificationType>>> lineAndTypesDictionary = PreviousClassificationTypeList != null ? PreviousClassificationTypeList : EditClassificationTypeList;
                ITextSnapshot subSnapshot = PreviousClassificationTypeList != null ? PreviousSnapshot : EditSnapshot;
                TextRange targetRange = range;

                if (subSnapshot.Version.Number != snapshot.Version.Number)
                {
                    var inputSnapshotRange = new TextSnapshotRange(snapshot, range);
                    var subSnapshotRange = inputSnapshotRange.TranslateTo(subSnapshot, TextRangeTrackingModes.ExpandBothEdges);
                    var translatedInputSnapshotRange = subSnapshotRange.TranslateTo(snapshot, TextRangeTrackingModes.ExpandBothEdges);

                    if (subSnapshotRange.Length != translatedInputSnapshotRange.Length)
                    {
                        lineAndTypesDictionary = EditClassificationTypeList;
                        subSnapshot = EditSnapshot;
                        targetRange = inputSnapshotRange.TranslateTo(this.EditSnapshot, TextRangeTrackingModes.ExpandBothEdges);
                    }
                    else if (subSnapshot.GetSubstring(subSnapshotRange) != snapshot.GetSubstring(translatedInputSnapshotRange))
                    {
                        lineAndTypesDictionary = EditClassificationTypeList;
                        subSnapshot = EditSnapshot;
                        targetRange = inputSnapshotRange.TranslateTo(EditSnapshot, TextRangeTrackingModes.ExpandBothEdges);
                    }
                    else if (lastPreviousClassificationOffset < subSnapshotRange.StartOffset)
                    {
                        lineAndTypesDictionary = EditClassificationTypeList;
                        subSnapshot = EditSnapshot;
                        targetRange = inputSnapshotRange.TranslateTo(this.EditSnapshot, TextRangeTrackingModes.ExpandBothEdges);
                    }
                    else
                    {
                        targetRange = subSnapshotRange;
                    }
                }

                int line = subSnapshot.OffsetToPosition(targetRange.StartOffset).Line;

                if (lineAndTypesDictionary.ContainsKey(line))
                {
                    foreach (Tuple<TextRange, IClassificationType> typeInfo in lineAndTypesDictionary[line])
                    {
                        if (typeInfo.Item1 == targetRange)
                        {
                            return typeInfo.Item2;
                        }
                    }
                }
                return null;
            }
        }
        /// <summary>
        /// 解析開始時にセマンティックハイライト前処理を行う
        /// </summary>
        /// <param name="newSnapshot">new snapshot</param>
        public void PrepareParse(ITextSnapshot newSnapshot)
        {
            lock (classificationLock)
            {
                if (int.MaxValue != lastPreviousClassificationOffset && lastPreviousClassificationOffset != 0)
                {
                    this.PreviousSnapshot = EditSnapshot;
                    this.PreviousClassificationTypeList = EditClassificationTypeList;
                }
                this.currentDisplayLine = 0;
                this.EditSnapshot = newSnapshot;
                this.EditClassificationTypeList = new Dictionary<int, List<Tuple<TextRange, IClassificationType>>>();
                this.OnTagsChanged(new TagsChangedEventArgs(new TextSnapshotRange(newSnapshot, newSnapshot.TextRange)));
            }
        }

        public void ClearSemanticHighlight()
        {
            lock (classificationLock)
            {
                this.PreviousSnapshot = null;
                this.PreviousClassificationTypeList = null;
                this.lastPreviousClassificationOffset = 0;
            }
        }

        /// <summary>
        /// Called when the parse data changes.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
        private void OnDocumentParseDataChanged(object sender, EventArgs e)
        {
            lock (classificationLock)
            {
                ActiproSoftware.Text.Parsing.ParseDataPropertyChangedEventArgs parseDataChanged = e as ActiproSoftware.Text.Parsing.ParseDataPropertyChangedEventArgs;
                if (parseDataChanged != null && parseDataChanged.NewValue != null)
                {
                    this.PreviousSnapshot = EditSnapshot;
                    this.PreviousClassificationTypeList = EditClassificationTypeList;
                    this.lastPreviousClassificationOffset = int.MaxValue;
                    this.OnTagsChanged(new TagsChangedEventArgs(new TextSnapshotRange(this.EditSnapshot, this.EditSnapshot.TextRange)));
                }
            }
        }
    }
	#region STTokenTaggerProvider class

	/// <summary>
	/// Provides tagger instances for tokens for specified <see cref="ICodeDocument"/> objects.
	/// </summary>
	[GeneratedCode("LanguageDesigner", "19.1.683.0")]
	public class STTokenTaggerProvider : ActiproSoftware.Text.Tagging.Implementation.TaggerProviderBase<STTokenTagger>, ICodeDocumentTaggerProvider
	{
        private ISTClassificationTypeProvider classificationTypeProviderValue;

        /// <summary>
        /// Initializes a new instance of the <see cref="STTokenTaggerProvider"/> class.
        /// </summary>
        /// <param name="classificationTypeProvider">A <see cref="ISTClassificationTypeProvider"/> that provides <see cref="IClassificationType"/> objects.</param>
        public STTokenTaggerProvider(ISTClassificationTypeProvider classificationTypeProvider)
        {
			if (classificationTypeProvider == null)
				throw new ArgumentNullException("classificationTypeProvider");

			this.classificationTypeProviderValue = classificationTypeProvider;
		}

		#region ICodeDocumentTaggerProvider Members

		/// <summary>
		/// Creates and returns a contextual <see cref="ITagger{T}"/> instance for the specified <see cref="ICodeDocument"/>.
		/// </summary>
		/// <typeparam name="T">The <see cref="ITag"/> type for which the <see cref="ITagger{T}"/> will return tags.</typeparam>
		/// <param name="document">The <see cref="ICodeDocument"/> for which to create an <see cref="ITagger{T}"/>.</param>
		/// <returns>An <see cref="ITagger{T}"/> instance or a <c>null</c> reference if none are provided by the object.</returns>
		public ITagger<T> GetTagger<T>(ICodeDocument document) where T : ITag
		{
			if (typeof(ITagger<T>).IsAssignableFrom(typeof(STTokenTagger)))
			{
                var factory = new TaggerFactory(this, document);
				return (ITagger<T>)document.Properties.GetOrCreateSingleton(typeof(ITagger<ITokenTag>), factory.CreateTagger);
			}

			return null;
		}

		#endregion

		/// <summary>
		/// Represents a factory that creates <see cref="STTokenTagger"/> instances.
		/// </summary>
		public class TaggerFactory
		{
			private ICodeDocument documentValue;
			private STTokenTaggerProvider providerValue;

			/// <summary>
			/// Initializes a new instance of the <see cref="TaggerFactory"/> class.
			/// </summary>
			/// <param name="provider">A <see cref="STTokenTaggerProvider"/> that is contextual to created taggers.</param>
			/// <param name="document">A <see cref="ICodeDocument"/> that is contextual to created taggers.</param>
			internal TaggerFactory(STTokenTaggerProvider provider, ICodeDocument document)
			{
				this.providerValue = provider;
				this.documentValue = document;
			}

			/// <summary>
			/// Creates a new <see cref="STTokenTagger"/> instance.
			/// </summary>
			/// <returns>An <see cref="STTokenTagger"/>.</returns>
			public STTokenTagger CreateTagger()
			{
				return new STTokenTagger(this.documentValue, this.providerValue.classificationTypeProviderValue);
			}
		}
	}

	#endregion
}
