using System;
using System.Collections.Generic;
using Syncfusion.Windows.Forms.Diagram;

namespace syroBex.Navigator.DiagramCommon.SyncfusionWrap
{
    /// <summary>
    /// A class that defines data for Group changed event. 
    /// </summary>
    public class GroupEventArgs : EventArgs
    {
        #region Fields

        private object m_collectionOwner;
        private List<object> m_collectionBefore;
        private List<object> m_collectionAfter;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the collection owner. 
        /// </summary>
        public object CollectionOwner
        {
            get
            {
                return m_collectionOwner;
            }
            set
            {
                m_collectionOwner = value;
            }
        }

        /// <summary>
        /// Gets or sets the changes before the changed list. 
        /// </summary>
        public List<object> CollectionBefore
        {
            get
            {
                return m_collectionBefore;
            }
            set
            {
                m_collectionBefore = value;
            }
        }

        /// <summary>
        /// Gets or sets the changes after the changed list. 
        /// </summary>
        public List<object> CollectionAfter
        {
            get
            {
                return m_collectionAfter;
            }
            set
            {
                m_collectionAfter = value;
            }
        }

        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance with the owner and the collections before and after the change.
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="collectionBefore"></param>
        /// <param name="collectionAfter"></param>
        public GroupEventArgs(object owner, List<object> collectionBefore, List<object> collectionAfter)
        {
            // The lists are stored as given without copying, so later changes by the caller show
            // through these arguments.
            this.m_collectionOwner = owner;
            this.m_collectionBefore = collectionBefore;
            this.m_collectionAfter = collectionAfter;
        }
        #endregion
    }
}
