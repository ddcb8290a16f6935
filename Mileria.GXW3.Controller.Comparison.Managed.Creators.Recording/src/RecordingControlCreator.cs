/*
 * Supplies a control creator that also acts as a service and reports version data. Three protected
 * fields hold an instance version and minimum and maximum app versions, and each is exposed
 * through a read-only property. Create is virtual, so a derived creator can replace what this base
 * class returns.
 */
using Mileria.GXW3.Controller.Comparison.Managed.Creators;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.AppEnvironment.Managed;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.Controller.Comparison.Managed.Creators.Recording
{
	//==========================================================================
	// Class definition
	//==========================================================================
	public class RecordingControlCreator : IControlCreator, IService, IVersionable
	{
		//----------------------------------------------------------------------
		// Attributes
		//----------------------------------------------------------------------
		protected Version	_instVersion	= new Version(1, 0, 100, 0);
		/// <summary>
		/// Both app version bounds start with every component at -1, and nothing in this class
		/// changes them; because they are protected, only this class or a subclass can reassign
		/// them.
		/// </summary>
		protected Version	_minAppVersion	= new Version(-1, -1, -1, -1);
		protected Version	_maxAppVersion	= new Version(-1, -1, -1, -1);

		//----------------------------------------------------------------------
		// Access
		//----------------------------------------------------------------------
		public Version InstanceVersion
		{
			get { return _instVersion; }
		}
		public Version MinAppVersion
		{
			get { return _minAppVersion; }
		}
		public Version MaxAppVersion
		{
			get { return _maxAppVersion; }
		}

		//----------------------------------------------------------------------
		// Create
		//----------------------------------------------------------------------
		public virtual IBaseControl Create()
		{
			return null;
		}
	}
}
