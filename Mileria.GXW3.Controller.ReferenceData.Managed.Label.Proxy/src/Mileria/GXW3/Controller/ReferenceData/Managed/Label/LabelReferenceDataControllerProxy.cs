/*
 * Wraps a native service for label reference data. SetNativeService hands a native pointer to the
 * owned ServiceProxyBase, and IsEmpty and the three version properties read their values back from
 * it. The two instance-node queries pass PROJ_ROOT as the root name to overloads that take one. A
 * label element id is resolved to an ILabelBase through a short-lived EntityProvider, and Dispose
 * releases the wrapped proxy.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Version = Mileria.GXW3.AppEnvironment.Managed.Version;

namespace Mileria.GXW3.Controller.ReferenceData.Managed.Label;

public partial class LabelReferenceDataControllerProxy : ILabelReferenceDataController, IServiceProxy, IDisposable
{
	/// <summary>
	/// Owns the native service binding; every forwarding member reads it, and Dispose(true)
	/// disposes it.
	/// </summary>
	private readonly ServiceProxyBase m_lpcNative;

	private static string PROJ_ROOT = "Project";

	public virtual void SetNativeService(nint impl)
	{
		m_lpcNative.Assign(impl);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public virtual bool IsEmpty()
	{
		return m_lpcNative.IsEmpty();
	}

	public virtual Version InstanceVersion => m_lpcNative.InstanceVersion;

	public virtual Version MinAppVersion => m_lpcNative.MinAppVersion;

	public virtual Version MaxAppVersion => m_lpcNative.MaxAppVersion;

	public virtual void GetLabelNameFullPathByInstanceID(long i64InstanceID, ref List<string> LstLabelName)
	{
	}

	/// <summary>
	/// Resolves a label element id through a new EntityProvider: id 0 and an id with no element
	/// both throw Gxw3SystemException, while an element that is not an ILabelBase yields null.
	/// </summary>
	private ILabelBase GetManagedLabelBase(ulong labelElem)
	{
		EntityProvider entityProvider = null;
		try
		{
			entityProvider = new EntityProvider();
			if (labelElem == 0)
			{
				throw new Gxw3SystemException();
			}
			IElement val = entityProvider.FindElement(labelElem);
			if (null == val)
			{
				throw new Gxw3SystemException();
			}
			// The finally block disposes the provider on both the return and the throw paths, and
			// its null check covers a constructor that threw before assignment.
			return val as ILabelBase;
		}
		finally
		{
			((IDisposable)entityProvider)?.Dispose();
		}
	}

	private int ExecPermission()
	{
		return 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public virtual bool GetInstanceNodes(ulong labelID, ulong rowID, [MarshalAs(UnmanagedType.U1)] bool autoAssignment, ref OrderedDictionary instanceNodeTree)
	{
		return GetInstanceNodes(labelID, rowID, autoAssignment, ref instanceNodeTree, PROJ_ROOT);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public virtual bool GetInstanceNodesWithArrayInfo(ulong labelID, ulong rowID, [MarshalAs(UnmanagedType.U1)] bool autoAssignment, ref OrderedDictionary instanceNodeTree)
	{
		return GetInstanceNodesWithArrayInfo(labelID, rowID, autoAssignment, ref instanceNodeTree, PROJ_ROOT);
	}

	private LabelScope _LabelTypeToLabelScope(global::Mileria.GXW3.Domain.Native.Lang.LABEL_TYPE type)
	{
		// Subtracting 5121 maps 5121, 5125 and 5126 to ZONE and 5122 to Global; every other value,
		// including ones below 5121, falls to Local.
		return ((int)type - 5121) switch
		{
			0 => LabelScope.ZONE, 
			1 => LabelScope.Global, 
			4 => LabelScope.ZONE, 
			5 => LabelScope.ZONE, 
			_ => LabelScope.Local, 
		};
	}

	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// Only an explicit Dispose call with disposing true releases the proxy; a false flag does
		// nothing here.
		if (disposing)
		{
			m_lpcNative.Dispose();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}
