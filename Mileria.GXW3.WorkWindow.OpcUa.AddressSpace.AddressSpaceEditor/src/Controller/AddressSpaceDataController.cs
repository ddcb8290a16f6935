/*
 * Keeps the tree of address space items for the editor, rebuilt through DataHandler, and stores
 * which items are checked in an XML file at AddressSpaceDataPath and the column widths in a second
 * XML file beside it. InitializeData saves the expand state, rebuilds the top-level lists,
 * restores expansion and then reads both files back. CreateUex runs the same load and passes the
 * items to UexData to produce a byte array. Size recalculation is reported through DataSizeChanged
 * but is held off while _suspendDataCalculation or _isUexFileCreation is set. Project signals from
 * Gxw3EventHandler and changes on AddressSpaceDataEventHandler drive updates, and a Modified
 * change rewrites the data file and marks the project modified.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Controller.ReferenceData.Managed.Label;
using Mileria.GXW3.Domain.Managed;
using Mileria.GXW3.Utility.Managed;

using Mileria.GXW3.WorkWindow.OpcUa.AddressSpace.AddressSpaceEditor.Model;
using Mileria.GXW3.WorkWindow.OpcUa.AddressSpace.AddressSpaceEditor.Uex;
using ColumnHeader = Mileria.GXW3.WorkWindow.OpcUa.AddressSpace.AddressSpaceEditor.Model.ColumnHeader;
using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.WorkWindow.OpcUa.AddressSpace.AddressSpaceEditor.Controller
{
	/// <summary>
	/// Subscribes in its constructor to DataHandler.RecalculateDataSize and to the shared
	/// DataChanged event; both are removed only through Dispose, because the finalizer path
	/// releases nothing.
	/// </summary>
	public class AddressSpaceDataController : IDisposable
	{
		public DataHandler DataHandler { get; set; }
		
		private UexData _uexData;
		public UexData UexData
		{
			// Created on first access, so callers never get null.
			get { return _uexData ?? (_uexData = new UexData()); }
		}		

		private List<IAddressSpaceData> _addressSpaceData;		
		public string AddressSpaceDataPath { get; set; }
		public string AddressSpaceDisplayDataPath
		{
			// Same folder and file name as AddressSpaceDataPath with the extension replaced, for
			// example space.dat becomes space.xml; this file holds column widths, not the item
			// tree.
			get { return System.IO.Path.ChangeExtension(AddressSpaceDataPath, "xml"); }
		}
		
		/// <summary>
		/// Reused across loads: InitializeData clears it and refills it from the tree that is about
		/// to be discarded.
		/// </summary>
		private List<ExpandCollapseState> _expandStateList = new List<ExpandCollapseState>();
		
		private bool _exposeStructMembers = false;
		public bool ExposeStructMembers
		{
			get { return _exposeStructMembers; }
			set 
			{ 
				_exposeStructMembers = value;
				// The flag is passed to UexData.CalculateSize, so every change requests new sizes;
				// inside Deserialize the request is dropped because calculation is suspended
				// there, and Deserialize recalculates once at the end.
				OnRecalculateData(null, EventArgs.Empty); // ensure recalculation
			}
		}
		
		private Gxw3EventHandler _gxw3EventHandler;

		private ColumnHeaders _columnHeadersDisplay;
		public ColumnHeaders ColumnHeadersDisplay
		{
			get
			{
				// Built lazily with all four columns present, which the display-data
				// ParseSerializationData relies on when it assigns widths without null checks.
				if (_columnHeadersDisplay == null)
				{
					_columnHeadersDisplay = new ColumnHeaders()
					{
						CheckColumn = new ColumnHeader(),
						ItemColumn = new ColumnHeader(),
						AccessRightsColumn = new ColumnHeader(),
						MaxAgeColumn = new ColumnHeader()
					};
				}
				
				return _columnHeadersDisplay;
			}
			set { _columnHeadersDisplay = value;}
		}

		/// <summary>
		/// Blocks size events while the tree is rebuilt or read from file; _isUexFileCreation
		/// blocks them too, together with the display-file reads and writes, for the whole of
		/// CreateUex.
		/// </summary>
		private bool _suspendDataCalculation = false;
		private bool _isUexFileCreation = false;

		#region construction / destruction

		public AddressSpaceDataController()
		{
			this.DataHandler = new DataHandler();

			this.DataHandler.RecalculateDataSize += OnRecalculateData;

			AddressSpaceDataEventHandler.Instance.DataChanged += OnAddressSpaceDataChanged;
		}

		~AddressSpaceDataController()
		{
			Dispose(false);
		}

		#endregion
		
		#region IDisposable Members
		
		bool disposedValue = false;

		/// <summary>
		/// Only the disposing path detaches handlers and disposes DataHandler and the event
		/// handler; a call from the finalizer only sets disposedValue. After the first call, later
		/// calls do nothing.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (!this.disposedValue)
			{
				if (disposing)
				{
					this.DataHandler.RecalculateDataSize -= OnRecalculateData;
					this.DataHandler.Dispose();

					if (_gxw3EventHandler != null)
					{
						_gxw3EventHandler.DisconnectSlots();
						_gxw3EventHandler.Dispose();
						_gxw3EventHandler = null;
					}

					AddressSpaceDataEventHandler.Instance.DataChanged -= OnAddressSpaceDataChanged;
				}
			}

			this.disposedValue = true;
		}
		
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		#endregion
		
		public List<IAddressSpaceData> AddressSpaceData
		{
			get { return _addressSpaceData ?? (_addressSpaceData = new List<IAddressSpaceData>()); }
			set { _addressSpaceData = value; }
		}
		
		/// <summary>
		/// Order matters: expansion is captured before Clear, the lists are refilled while
		/// calculation is suspended so RecalculateDataSize from DataHandler is ignored, expansion
		/// is reapplied by key, and only then are the saved check states and column widths read,
		/// with Deserialize raising the single size recalculation.
		/// </summary>
		public void InitializeData(string addressSpaceDataPath)
		{
			Cursor.Current = Cursors.WaitCursor;

			_suspendDataCalculation = true;
			
			_expandStateList.Clear();
			StoreExpandState(ref _expandStateList, this.AddressSpaceData);
			this.AddressSpaceData.Clear();
			this.AddressSpaceDataPath = addressSpaceDataPath;

			this.DataHandler.GetProgramLists(this.AddressSpaceData);
			this.DataHandler.GetGlobalLabelLists(this.AddressSpaceData);
			
			RestoreExpandState(_expandStateList, this.AddressSpaceData);

			_suspendDataCalculation = false;

			Deserialize();
			DeserializeDisplayData();
			
			Cursor.Current = Cursors.Default;
		}
		
		/// <summary>
		/// Creates the event handler on the first call and reuses it later. Label, POU and
		/// structure updates go to OnLabelDataModified, FB file updates go to OnFbFileDataModified,
		/// and the NoBubbling option signal goes to OnOptionModified.
		/// </summary>
		public void AttachGxw3Events()
		{
			if (_gxw3EventHandler == null)
			{
				_gxw3EventHandler = new Gxw3EventHandler();
				_gxw3EventHandler.Initialize(null);
			}

			CallBack label_data_modified = new CallBack(OnLabelDataModified);
			_gxw3EventHandler.Connect(label_data_modified, Events.Updated, Project.Types.GlobalLabel, null);
			_gxw3EventHandler.Connect(label_data_modified, Events.Updated, Project.Types.GlobalLabel, null);
			_gxw3EventHandler.Connect(label_data_modified, Events.Updating, Project.Types.GlobalLabel, null);
			_gxw3EventHandler.Connect(label_data_modified, Events.Updated, Project.Types.LocalLabel, null);
			_gxw3EventHandler.Connect(label_data_modified, Events.Updated, Project.Types.LocalLabel, null);
			_gxw3EventHandler.Connect(label_data_modified, Events.Updating, Project.Types.LocalLabel, null);
			CallBack fb_file_data_modified = new CallBack(OnFbFileDataModified);
			_gxw3EventHandler.Connect(fb_file_data_modified, Events.Updated, Project.Types.FbFile, null);
			_gxw3EventHandler.Connect(label_data_modified, Events.Updated, Project.Types.FbPou, null);
			_gxw3EventHandler.Connect(label_data_modified, Events.Updated, Project.Types.StructureData, null);
			_gxw3EventHandler.Connect(label_data_modified, Events.Updated, Project.Types.StructureData, null);
			_gxw3EventHandler.Connect(label_data_modified, Events.Updated, Project.Types.PrgPou, null);
			_gxw3EventHandler.Connect(label_data_modified, Events.Updated, Project.Types.PrgPou, null);
			CallBack option_modified = OnOptionModified;
			_gxw3EventHandler.Connect(option_modified, Events.Updated, Types.NoBubbling, null);
		}

		/// <summary>
		/// A signal carrying any of the listed keys is acknowledged without action; any other
		/// signal, including one with null args, raises an Updated change for listeners. Always
		/// returns true.
		/// </summary>
		public bool OnLabelDataModified(IElement e, SignalArgs args)
		{
			if (args != null)
			{
				if (args.ContainsKey("CompiledFlag")
					|| args.ContainsKey("Change_Security_Info")
					|| args.ContainsKey("Change_Library_Type")
					|| args.ContainsKey("RebuildInstance")
					|| args.ContainsKey("BeforeInsertRow")
					|| args.ContainsKey("AfterInsertRow")
					|| args.ContainsKey("UpdateBlockListInfo")
					|| args.ContainsKey("Change_Added_Disp_String")
					)
				{
					return true;
				}
			}

			AddressSpaceDataEventHandler.Instance.RaiseDataChanged(DataChangedType.Updated, null);

			return true;
		}

		/// <summary>
		/// Only an FB file signal whose args contain Macro raises Updated; null args or other keys
		/// do nothing.
		/// </summary>
		public bool OnFbFileDataModified(IElement e, SignalArgs args)
		{
			if (args != null)
			{
				if (args.ContainsKey("Macro"))
				{
					AddressSpaceDataEventHandler.Instance.RaiseDataChanged(DataChangedType.Updated, null);
				}
			}
			return true;
		}

		public bool OnOptionModified(IElement e, SignalArgs args)
		{
			// Sizes are recomputed only when DataLengthOfString is among the signal's keys.
			if (args != null && args.ContainsKey("DataLengthOfString") )
			{
				OnRecalculateData(null, EventArgs.Empty); 
			}
			return true;
		}

		public event EventHandler<DataSizeChangedEventArgs> DataSizeChanged;
		protected virtual void OnDataSizeChanged(DataSizeChangedEventArgs e)
		{
			if (DataSizeChanged != null)
			{
				DataSizeChanged(this, e);
			}
		}
		
		/// <summary>
		/// Skipped while the tree is being rebuilt or a UEX is being created; otherwise passes the
		/// current item list and ExposeStructMembers to UexData.CalculateSize and reports both
		/// sizes through DataSizeChanged.
		/// </summary>
		protected void OnRecalculateData(object sender, EventArgs e)
		{
			if (!_suspendDataCalculation && !_isUexFileCreation)
			{
				long fileSize, cacheSize;
				
				UexData.CalculateSize(this._addressSpaceData, ExposeStructMembers, out fileSize, out cacheSize);
				OnDataSizeChanged(new DataSizeChangedEventArgs() { CacheSize = cacheSize, FileSize = fileSize });
			}
		}
		
		private void OnAddressSpaceDataChanged(object sender, DataChangedEventArgs e)
		{
			// Only Modified changes are written; the Updated, Deserialized and Display changes
			// raised elsewhere in this class do not reach Serialize, so reading the file back does
			// not rewrite it right away.
			if (e.DataChangesType == DataChangedType.Modified)
			{
				this.Serialize();
				this.DataHandler.SetProjectModified();
			}
		}
		
		/// <summary>
		/// Overwrites the file at AddressSpaceDataPath with the checked tree, without indentation;
		/// errors from creating or writing the file are not caught here.
		/// </summary>
		public void Serialize()
		{
			var serializationData = CreateSerializationData();

			var settings = new XmlWriterSettings { Indent = false };
			using (XmlWriter xmlWriter = XmlWriter.Create(this.AddressSpaceDataPath, settings))
			{
				var ser = new XmlSerializer(typeof(AddressSpaceSerializationData));
				ser.Serialize(xmlWriter, serializationData);
			}
		}

		public AddressSpaceSerializationData CreateSerializationData()
		{
			AddressSpaceSerializationData serializationData = new AddressSpaceSerializationData() { ExposeStruct = this.ExposeStructMembers, Version = "1.0.0" };
			this.BuildChildList(serializationData.ChildObjects, this.AddressSpaceData);
			
			return serializationData;
		}

		/// <summary>
		/// Recursively copies the live tree: an item and its subtree are dropped only when
		/// IsChecked equals false, so a null value on a nullable property is still written. Items
		/// with IsSdt set are written without their children.
		/// </summary>
		public void BuildChildList(List<AddressSpaceObjectSerializationData> serializationDataList, List<IAddressSpaceData> dataList)
		{
			foreach (var d in dataList.Where(i => i.IsChecked != false))
			{
				var folder = new AddressSpaceObjectSerializationData(d);
				if (!d.IsSdt)
				{
					BuildChildList(folder.ChildObjects, d.ChildObjects);
				}
				serializationDataList.Add(folder);
			}
		}

		/// <summary>
		/// Refuses to build when the project is not compiled, showing a message and returning false
		/// with uexArray null. Otherwise reloads the data from addressSpaceDataPath and lets
		/// UexData.Create fill uexArray. Both creation flags are set for the duration and are
		/// always cleared in finally, even if loading or creation throws.
		/// </summary>
		public bool CreateUex(string addressSpaceDataPath, ulong moduleTraceId, IWin32Window progressDialog, out byte[] uexArray)
		{
			bool uexCreationSuccessful = false;
			uexArray = null;
			
			_isUexFileCreation = true;
			this.DataHandler.IsUexFileCreation = true;

			try
			{
				if (!AddressSpaceEditorUtility.IsProjectCompiled())
				{
					AddressSpaceEditorUtility.ShowMessageBox(GXW3StringID.STR_EXT_ADDRESSSPACE_ADDRESSSPACEEDITOR_CREATE_FAILURE_NEEDCOMPILE_BODY, progressDialog, moduleTraceId);
				}
				else
				{
					InitializeData(addressSpaceDataPath);
					uexCreationSuccessful = UexData.Create(moduleTraceId, progressDialog, this.AddressSpaceData, this.ExposeStructMembers, out uexArray);
				}
			}
			finally
			{
				_isUexFileCreation = false;
				this.DataHandler.IsUexFileCreation = false;
			}

			return uexCreationSuccessful;
		}

		/// <summary>
		/// Any failure to open or parse the file, such as a missing file, is caught and ignored,
		/// leaving the freshly built tree unchanged; calculation resumes and one recalculation is
		/// raised in either case.
		/// </summary>
		public void Deserialize()
		{
			_suspendDataCalculation = true;

			var ser = new XmlSerializer(typeof(AddressSpaceSerializationData));

			try
			{
				using (Stream reader = new FileStream(this.AddressSpaceDataPath, FileMode.Open))
				using (XmlReader xmlReader = XmlReader.Create(reader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
				{
					// Call the Deserialize method to restore the object's state.
					AddressSpaceSerializationData serialzationData = (AddressSpaceSerializationData)ser.Deserialize(xmlReader);
					
					ParseSerializationData(serialzationData);
				}
			}
			catch (System.Exception)
			{
				
			}

			_suspendDataCalculation = false;
			OnRecalculateData(null, null);
		}

		/// <summary>
		/// Each saved top-level folder is offered to every live top-level item through
		/// ApplyDeserializationData, and a Deserialized change follows. Null data applies nothing.
		/// </summary>
		private void ParseSerializationData(AddressSpaceSerializationData serialzationData)
		{
			if (serialzationData != null)
			{
				this.ExposeStructMembers = serialzationData.ExposeStruct;
				
				foreach (var folder in serialzationData.ChildObjects)
				{
					this.AddressSpaceData.ForEach(x => x.ApplyDeserializationData(folder));
				}
				AddressSpaceDataEventHandler.Instance.RaiseDataChanged(DataChangedType.Deserialized, null);
			}
		}

		public void SerializeDisplayData()
		{
			// Skipped during UEX creation; only the column widths are written, to
			// AddressSpaceDisplayDataPath.
			if (!_isUexFileCreation)
			{
				var serializationData = CreateSerializationDisplayData();

				var settings = new XmlWriterSettings { Indent = false };
				using (XmlWriter xmlWriter = XmlWriter.Create(this.AddressSpaceDisplayDataPath, settings))
				{
					var ser = new XmlSerializer(typeof (AddressSpaceDisplayData));
					ser.Serialize(xmlWriter, serializationData);
				}
			}
		}

		private AddressSpaceDisplayData CreateSerializationDisplayData()
		{
			AddressSpaceDisplayData serializationData = new AddressSpaceDisplayData { Version = "1.0.0", Columns = ColumnHeadersDisplay };
			return serializationData;
		}
		
		public void DeserializeDisplayData()
		{
			if (!_isUexFileCreation)
			{
				var ser = new XmlSerializer(typeof (AddressSpaceDisplayData));

				// Read or parse failures are ignored as in Deserialize, which keeps the current
				// widths.
				try
				{
					using (Stream reader = new FileStream(this.AddressSpaceDisplayDataPath, FileMode.Open))
					using (XmlReader xmlReader = XmlReader.Create(reader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
					{
						// Call the Deserialize method to restore the object's state.
						AddressSpaceDisplayData serialzationData = (AddressSpaceDisplayData) ser.Deserialize(xmlReader);

						ParseSerializationData(serialzationData);
					}
				}
				catch (System.Exception)
				{
				}
			}
		}

		private void ParseSerializationData(AddressSpaceDisplayData serialzationData)
		{
			// Copies the width of each column and keeps the current width wherever the saved
			// column is absent, so a file that holds only ItemColumn changes just that width; the
			// Display change then lets views pick up the new widths.
			if (serialzationData != null && serialzationData.Columns != null)
			{
				ColumnHeadersDisplay.CheckColumn.Width = (serialzationData.Columns.CheckColumn != null) ? serialzationData.Columns.CheckColumn.Width : ColumnHeadersDisplay.CheckColumn.Width;
				ColumnHeadersDisplay.ItemColumn.Width = (serialzationData.Columns.ItemColumn != null) ? serialzationData.Columns.ItemColumn.Width : ColumnHeadersDisplay.ItemColumn.Width;
				ColumnHeadersDisplay.AccessRightsColumn.Width = (serialzationData.Columns.AccessRightsColumn != null) ? serialzationData.Columns.AccessRightsColumn.Width : ColumnHeadersDisplay.AccessRightsColumn.Width;
				ColumnHeadersDisplay.MaxAgeColumn.Width = (serialzationData.Columns.MaxAgeColumn != null) ? serialzationData.Columns.MaxAgeColumn.Width : ColumnHeadersDisplay.MaxAgeColumn.Width;
				AddressSpaceDataEventHandler.Instance.RaiseDataChanged(DataChangedType.Display, null);
			}
		}

		/// <summary>
		/// Records only expanded items, keyed by TraceId, RowId and ObjectType, and recurses
		/// through the ref field so that a state's ChildStates list is created only when some child
		/// is expanded. A collapsed item leaves its whole subtree out of the record.
		/// </summary>
		private void StoreExpandState(ref List<ExpandCollapseState> stateList, List<IAddressSpaceData> addressSpaceObjs)
		{
			if (addressSpaceObjs != null && addressSpaceObjs.Any())
			{
				foreach (var obj in addressSpaceObjs.Where(o => o.IsExpanded))
				{
					if (stateList == null)
					{
						stateList = new List<ExpandCollapseState>();
					}
					
					var s = new ExpandCollapseState();
					s.TraceId = obj.TraceId;
					s.RowId = obj.RowId;
					s.ObjectType = obj.ObjectType;
					StoreExpandState(ref s.ChildStates, obj.ChildObjects);
					stateList.Add(s);
				}
			}
		}
		
		/// <summary>
		/// Matches each rebuilt item against the stored states by all three keys; a match is
		/// expanded and its children are matched against that state's ChildStates. Unmatched items
		/// keep the IsExpanded value they were built with, and stored states with no counterpart
		/// are ignored.
		/// </summary>
		private void RestoreExpandState(List<ExpandCollapseState> stateList, List<IAddressSpaceData> addressSpaceObjs)
		{
			if (stateList != null && stateList.Any() && addressSpaceObjs != null && addressSpaceObjs.Any())
			{
				foreach (var obj in addressSpaceObjs)
				{
					var s = stateList.FirstOrDefault(s1 => s1.TraceId == obj.TraceId && s1.RowId == obj.RowId && s1.ObjectType == obj.ObjectType);
					if (s != null)
					{
						obj.IsExpanded = true;
						RestoreExpandState(s.ChildStates, obj.ChildObjects);
					}
				}
			}
		}
	}
}
