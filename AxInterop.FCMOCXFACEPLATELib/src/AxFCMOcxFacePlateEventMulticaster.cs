/*
 * Receives the face-plate control's COM events and forwards each one to the owning
 * AxFCMOcxFacePlate through its matching Raise method. The owner is passed as the sender. Each
 * call wraps its parameters in an event-args object. For events with ref parameters, the values
 * are copied into the args first and then back out after handlers return. This lets .NET handlers
 * send answers back to the caller.
 */
using System; 
using System.Runtime.InteropServices;
namespace AxFCMOCXFACEPLATELib 
{ 
    /// <summary>
    /// With no generated class interface, COM sees this object only through the event interface it
    /// implements.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)] 
    public class AxFCMOcxFacePlateEventMulticaster : FCMOCXFACEPLATELib._DFCMOcxFacePlateEvents 
    { 
        /// <summary>
        /// Set once in the constructor and never null-checked, so a null owner throws on the first
        /// forwarded event.
        /// </summary>
        private AxFCMOcxFacePlate parent; 

        public AxFCMOcxFacePlateEventMulticaster(AxFCMOcxFacePlate parent) 
        { 
            this.parent = parent; 
        } 

        public virtual void DetailClick() 
        { 
            // Events without parameters carry a plain EventArgs.
            EventArgs e = new EventArgs();
            this.parent.RaiseOnDetailClick( parent, e); 
        } 

        public virtual void RemoveOpeMark() 
        { 
            EventArgs e = new EventArgs();
            this.parent.RaiseOnRemoveOpeMark( parent, e); 
        } 

        public virtual void BitSet(System.String pszONItem , 
            System.String pszOFFItem ) 
        { 
            _DFCMOcxFacePlateEvents_BitSetEvent e = new _DFCMOcxFacePlateEvents_BitSetEvent(pszONItem , pszOFFItem );
            this.parent.RaiseOnBitSet( parent, e); 
        } 

        public virtual void WordSet(System.String pszItem , 
            System.Double dData ) 
        { 
            _DFCMOcxFacePlateEvents_WordSetEvent e = new _DFCMOcxFacePlateEvents_WordSetEvent(pszItem , dData );
            this.parent.RaiseOnWordSet( parent, e); 
        } 

        public virtual void ModalCheck(ref System.Int16 pwCheck ) 
        { 
            // The incoming value seeds e.pwCheck so handlers can read it before replacing it.
            _DFCMOcxFacePlateEvents_ModalCheckEvent e = new _DFCMOcxFacePlateEvents_ModalCheckEvent(pwCheck );
            this.parent.RaiseOnModalCheck( parent, e);
            // The write-back must come after the raise; otherwise a handler's change to e.pwCheck
            // would not reach the caller.
            pwCheck = e.pwCheck;
        } 

        public virtual void ItemOperation(System.String pszItem , 
            ref System.String pszResult ) 
        { 
            _DFCMOcxFacePlateEvents_ItemOperationEvent e = new _DFCMOcxFacePlateEvents_ItemOperationEvent(pszItem , pszResult );
            this.parent.RaiseOnItemOperation( parent, e);
            // If no handler changes e.pszResult, the caller's original string comes back
            // unchanged.
            pszResult = e.pszResult;
        } 

        public virtual void IsRemovableLockoutTag(ref System.Int32 pbRemove ) 
        { 
            _DFCMOcxFacePlateEvents_IsRemovableLockoutTagEvent e = new _DFCMOcxFacePlateEvents_IsRemovableLockoutTagEvent(pbRemove );
            this.parent.RaiseOnIsRemovableLockoutTag( parent, e);
            pbRemove = e.pbRemove;
        } 

        public virtual void GetOpeMarkList(ref System.String pszNo , 
            ref System.String pszName , 
            ref System.String pszFore , 
            ref System.String pszBack , 
            ref System.String pszLevel ) 
        { 
            _DFCMOcxFacePlateEvents_GetOpeMarkListEvent e = new _DFCMOcxFacePlateEvents_GetOpeMarkListEvent(pszNo , pszName , pszFore , pszBack , pszLevel );
            this.parent.RaiseOnGetOpeMarkList( parent, e);
            // All five strings go through the args and back, so handlers may fill any of them.
            pszNo = e.pszNo;
            pszName = e.pszName;
            pszFore = e.pszFore;
            pszBack = e.pszBack;
            pszLevel = e.pszLevel;
        } 

        public virtual void UserAuthorityChange() 
        { 
            EventArgs e = new EventArgs();
            this.parent.RaiseOnUserAuthorityChange( parent, e); 
        } 

    } 
} 
