using System;
using System.Collections.Generic;
using Mileria.TextEditCtrl;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.Utility.Managed.Storage.Text
{
    /// <summary>
    /// A document wrapper class for Text grid editor
    /// </summary>
    public class DocumentWrapper : IDocument
    {
        /// <summary>
        /// The document holder.
        /// </summary>
        protected DocumentHolder m_holder;

        /// <summary>
        /// Gets or sets the text.
        /// </summary>
        /// <value>The text.</value>
        public virtual string Text
        {
            // All state is kept in the holder, and this wrapper only forwards to it.
            get { return m_holder.Text; }
            set { m_holder.Text = value; }
        }

        /// <summary>
        /// Gets data source.
        /// </summary>
        public virtual Object DataSource
        {
            // Exposes the holder itself, not the wrapper, as the data source.
            get { return this.m_holder; }
        }

        /// <summary>
        /// Represents the maximum number of characters to allow when editing document.
        /// </summary>
        public virtual UInt32 LimitCharacters
        {
            get { return this.m_holder.LimitCharacters; }
            set { this.m_holder.LimitCharacters = value; }
        }

        /// <summary>
        /// Represents a value to indicate whether the label symbol name would be synchronized
        /// with the label symbol name used in this document.
        /// </summary>
        public virtual Boolean AutoSyncWithLabel
        {
            // Write-only: the current value can only be read through the holder.
            set { this.m_holder.AutoSyncWithLabel = value; }
        }

        /// <summary>
        /// Represents a value to indicate whether to alert document changed when the line 
        /// referenced/referencing the outside-changed label.
        /// </summary>
        public virtual Boolean SetLineModificationMarking
        {
            // Also write-only, even though the name reads like an action.
            set { this.m_holder.SetLineModificationMarking = value; }
        }

        /// <summary>
        /// Represents a value to indicate whether the document performs semantic parsing processing.
        /// </summary>
        public virtual Boolean SemanticParsingEnabled
        {
            get { return this.m_holder.SemanticParsingEnabled; }
            set { this.m_holder.SemanticParsingEnabled = value; }
        }

        /// <summary>
        /// Represents a value to indicate whether the document could raise IndexingDataChanged event.
        /// </summary>
        public virtual Boolean IndexingDataChangeEnabled
        {
            get { return this.m_holder.IndexingDataChangeEnabled; }
            set { this.m_holder.IndexingDataChangeEnabled = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DocumentWrapper" /> class.
        /// </summary>
        /// <param name="elementId">The element id.</param>
        public DocumentWrapper(UInt64 elementId)
            : this(elementId, String.Empty, null)
        {
        }

        /// <summary>
        /// Occurs when text has changed.
        /// </summary>
        public event EventHandler TextChanged = delegate { };

        /// <summary>
        /// Occurs when document changed.
        /// </summary>
        public event EventHandler SavePointChanged = delegate { };

        /// <summary>
        /// Initializes a new instance of the <see cref="DocumentWrapper" /> class.
        /// </summary>
        /// <param name="elementId">The element id.</param>
        /// <param name="text">The text.</param>
        /// <param name="labelSpanIndicator">The label span indicator.</param>
        public DocumentWrapper(UInt64 elementId, String text, Object labelSpanIndicator)
        {
            // The holder is created before the handlers are attached, so any events raised while
            // it is being built never reach subscribers of this wrapper.
            this.m_holder = new DocumentHolder(elementId, text, labelSpanIndicator);
            // Register the internal supporting data changed event here.
            this.m_holder.TextChanged += (s, e) => TextChanged(this, EventArgs.Empty);
            // TextChanged is re-raised with empty args, while SavePointChanged passes on the
            // holder's args unchanged. In both, this wrapper is the sender, not the holder.
            this.m_holder.SavePointChanged += (s, e) => SavePointChanged(this, e);
        }

        /// <summary>
        /// Sets the config file identified by the specified language assembly name.
        /// </summary>
        /// <param name="langAssemblyName">The name of language assembly.</param>
        public virtual void SetConfigFile(String langAssemblyName)
        {
            // Upper-casing and comparison both use the product culture rather than the thread
            // culture, so name matching stays the same whatever the machine locale.
            this.m_holder.SetConfigFile(langAssemblyName, 
                target => target.ToUpper(GXW3CultureInfo.CurrentCulture),
                (fsttext, sndtext, ignore) => String.Compare(fsttext, sndtext, ignore, GXW3CultureInfo.CurrentCulture));
        }

        /// <summary>
        /// Occurs when the label declaration has changed and supporting
        /// information to be synchronized. If there is any different across
        /// two label symbol dictionary, they would be synchronized according
        /// to the after one. Then the document holder would check the record
        /// on check dictionary to see any record cannot be synchronized.
        /// </summary>
        /// <param name="elemId">Reserved.</param>
        /// <param name="before">The dictionary of symbol id and its symbol name
        /// before the label changed.</param>
        /// <param name="after">The dictionary of symbol id and its symbol name
        /// after the label changed.</param>
        /// <param name="check">The dictionary of symbol id and its symbol name
        /// from the records which have been already parsed.</param>
        public virtual object OnLabelChanged(UInt64 elemId, Dictionary<Int32, String> before,
            Dictionary<Int32, String> after, Dictionary<Int32, String> check)
        {
            // Synchronizes first; the failed records are read only after that, so they reflect
            // this change.
            this.m_holder.OnLabelChanged(elemId, before, after, check);
            return this.m_holder.GetFailedRecords();
        }

        /// <summary>
        /// Removes the line indicator (red frame) had been added on line view editor.
        /// </summary>
        /// <param name="names">The name collection contained on line indicator.</param>
        public virtual void RemoveLineIndicators(HashSet<String> names)
        {
            this.m_holder.RemoveLineIndicators(names);
        }

        /// <summary>
        /// Reparses the whole document for supporting necessary data.
        /// </summary>
        public virtual void Reparse()
        {
            this.m_holder.Reparse();
        }
    }
}
