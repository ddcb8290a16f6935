using System;
using System.Drawing;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Diagram;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Utility;

namespace syroBex.Navigator.DiagramCommon.SyncfusionWrap
{
  /// <summary>
  /// The custom collection for Label.
  /// </summary>    
  [Serializable]
  public class BaseLabelCollection : LabelCollection
  {
    #region Constructors
    /// <summary>
    /// Initializes a new instance of the <see cref="BaseLabelCollection"/> class.
    /// </summary>
    public BaseLabelCollection()
    {
      return;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="BaseLabelCollection"/> class.
    /// </summary>
    /// <param name="owner">owner of the label.</param>
    public BaseLabelCollection(Node owner)
      : base(owner)
    {
      return;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="BaseLabelCollection"/> class.
    /// Copy blank from a BaseLabelCollection.
    /// </summary>
    /// <param name="src">original src</param>
    public BaseLabelCollection(BaseLabelCollection src)
      : base(src)
    {
      // The base constructor has already run with src when this check is reached.
      if (src == null)
      {
        throw new ArgumentNullException();
      }
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="BaseLabelCollection"/> class.                        
    /// </summary>
    /// <param name="info">A <see cref="SerializationInfo"/> </param>
    /// <param name="context">A <see cref="StreamingContext"/> </param>    
    public BaseLabelCollection(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
      return;
    }
    #endregion
    #region Clone Function

    /// <summary>
    /// Virtual implementation of cloning
    /// </summary>
    /// <returns>A <see cref="object"/>BaseLabelCollection.</returns>
    public override object Clone()
    {
      // The copy constructor is used so that clones keep this collection type.
      return new BaseLabelCollection(this);
    }
    #endregion    
    #region Set Display Content Of Initial Text Label
    /// <summary>
    /// Set the display content of initial text.
    /// </summary>
    /// <param name="labelText">initial text.</param>
    public virtual void SetInitialText(string labelText)
    {
      if (labelText == null)
      {
        throw new ArgumentNullException();
      }

      BaseLabel label = FindLabelByTypeKey(ToolDefine.LABELTYPE_INITIALTEXT);
      if (null == label)
      {
        // The label is created only once. Later calls only replace its text, so the size, offset
        // and visibility set here are kept.
        BaseLabel initialTxtLabel = new BaseLabel((this.Owner as Node), labelText);
        this.InitializeLabel(initialTxtLabel);
         
        // This size is set after InitializeLabel, so the initial text uses 8 instead of the
        // default 9.
        initialTxtLabel.FontStyle.Size = 8;
        initialTxtLabel.TypeKey = ToolDefine.LABELTYPE_INITIALTEXT;
        initialTxtLabel.Position = Position.Custom;
        initialTxtLabel.OffsetBase = OffsetBaseType.LeftTop;
        initialTxtLabel.OffsetX = 0;
        initialTxtLabel.OffsetY = 10;
        initialTxtLabel.Visible = true;

        this.Add(initialTxtLabel);
      }
      else
      {
        label.Text = labelText;
      }
    }
    #endregion
    #region Set Displayed Content Of Imformation Label
    /// <summary>
    /// Set the display content of imformation.
    /// </summary>
    /// <param name="infoText">Imformation.</param>
    public virtual void SetInfoDisplayText(string infoText)
    {
      if (infoText == null)
      {
        throw new ArgumentNullException();
      }

      BaseLabel label = FindLabelByTypeKey(ToolDefine.LABELTYPE_INFODISPLAY);
      if (null == label)
      {
        // The information label starts hidden. SetDisplayInfo(bool) controls its visibility.
        BaseLabel infoLabel = new BaseLabel((this.Owner as Node), infoText);
        this.InitializeLabel(infoLabel);
         
        infoLabel.TypeKey = ToolDefine.LABELTYPE_INFODISPLAY;
        infoLabel.Position = Position.Custom;
        infoLabel.OffsetBase = OffsetBaseType.LeftTop;        
        infoLabel.Visible = false;        

        this.Add(infoLabel);
      }
      else
      {
        label.Text = infoText;
      }
    }

    /// <summary>
    /// Constructing parameter information.
    /// </summary>
    /// <param name="margin">Margin setting object of the label.</param>    
    /// <param name="orient">Direction Settings.</param>
    /// <param name="textColor">Color settings object of the label text.</param>
    public virtual void SetDisplayInfo(
      Padding margin,           
      System.Windows.Forms.Orientation orient, 
      Color textColor)
    {
      // The colour must be set and every margin side must be zero or more.
      if ((textColor.IsEmpty) || (margin.Top < 0) || (margin.Left < 0)
        || (margin.Right < 0) || (margin.Bottom < 0))
      {
        throw new ArgumentOutOfRangeException();
      }
      BaseLabel label = FindLabelByTypeKey(ToolDefine.LABELTYPE_INFODISPLAY);
      // If no information label exists yet, one is created with empty text, so later
      // SetInfoDisplayText calls only update its text.
      if (null == label)
      {
        BaseLabel infoLabel = new BaseLabel((this.Owner as Node), string.Empty);
        this.InitializeLabel(infoLabel);
         
        infoLabel.TypeKey = ToolDefine.LABELTYPE_INFODISPLAY;
        infoLabel.Position = Position.Custom;
        infoLabel.OffsetBase = OffsetBaseType.LeftTop;        
        infoLabel.FontColorStyle.Color = textColor;
        infoLabel.Margin = margin;
        infoLabel.TextOrientation = orient;
        infoLabel.Visible = false;

        this.Add(infoLabel);
      }
      else
      {
        label.Margin = margin;
        label.TextOrientation = orient;        
        label.FontColorStyle.Color = textColor;
      }
    }
    /// <summary>
    /// Constructing parameter information.
    /// Except the station.
    /// </summary>
    /// <param name="bVisible">Whether the display imformation.</param>
    public virtual void SetDisplayInfo(bool bVisible)
    {
      BaseLabel label = FindLabelByTypeKey(ToolDefine.LABELTYPE_INFODISPLAY);
      // Does nothing until an information label exists.
      if (null != label)
      {
          label.Visible = bVisible;
      }
    }

    /// <summary>
    /// Set the display content of label of station information.
    /// </summary>
    /// <param name="infoList">Station information list.</param>
    public virtual void SetParameterInfo(
      System.Collections.Generic.List<ConnectionPointProperty> infoList)
    {
      if (infoList == null)
      {
        throw new ArgumentNullException();
      }

      // An empty list leaves the labels unchanged.
      if (infoList.Count <= 0)
      {
        return;
      }

      BaseLabel infolabel = FindLabelByTypeKey(ToolDefine.LABELTYPE_INFODISPLAY);
      BaseLabel labelTip = FindLabelByTypeKey(ToolDefine.LABELTYPE_INITIALTEXT);
      // conProperty is not used.
      ConnectionPointProperty conProperty = infoList[0];
      BaseLabel label = FindLabelByTypeKey(ToolDefine.LABELTYPE_CH);
      if (null == label)
      {
        label = FindLabelByTypeKey(ToolDefine.LABELTYPE_STATIONNO);
      }

      BaseLabelCollection currentLabels = CreateParameterLabels(infoList);
      int currentCount = currentLabels.Count;
      if (currentCount > 0)
      {
        // If there is no channel or station label yet, the new labels are appended next to
        // whatever labels already exist.
        if (null == label)
        {
          this.AddRange(currentLabels);          
        }
        else
        {
          // If the number of generated labels differs from the existing parameter label count, the
          // collection is rebuilt: cleared, the information label added back, then the new labels,
          // then any initial-text label. If the counts match, the existing
          // labels are updated in place instead.
          int nCountAll = GetParameterLabelCount();
          if (currentCount != nCountAll)
          {
            this.Clear();
            // infolabel may be null here when no information label exists.
            if (null != infolabel)
            {
              this.Add(infolabel);
            }
            this.AddRange(currentLabels);
            if (null != labelTip)
            {
              this.Add(labelTip);
            }
          }
          else
          {
            this.UpdateParameterLabels(currentLabels);
          }
        }
      }
    }
    #endregion
    #region method GetBoundingRectRender
    /// <summary>
    /// method GetBoundingRectRender
    /// </summary>
    /// <returns>Rectangle of the bounds</returns>
    public virtual RectangleF GetBoundingRectRender()
    {
      RectangleF rc = RectangleF.Empty;
      Node owner = this.Owner as Node;
      if (null == owner)
      {
        return rc;
      }

      foreach (BaseLabel label in this.Members)
      {
        if (label.Visible == false)
        {
          continue;
        }

        // Only channel, station, redundancy and unit-conversion labels count toward the bounds.
        // Initial and information texts are ignored, and hidden labels are skipped.
        if (label.TypeKey == ToolDefine.LABELTYPE_CH
          || label.TypeKey == ToolDefine.LABELTYPE_STATIONNO
          || label.TypeKey == ToolDefine.LABELTYPE_REDUNDANT
          || label.TypeKey == ToolDefine.LABELTYPE_XY)
        {
          // The label offsets are centres, so half the fixed bound is taken off to get the
          // top-left corner. One unit is added to each side of the bound. The union is relative to
          // the owner and is moved into diagram coordinates afterwards.
          RectangleF bound = new RectangleF(
            label.OffsetX - label.FixBound.Width / 2,               
            label.OffsetY - label.FixBound.Height / 2 ,
            label.FixBound.Width + 1, label.FixBound.Height + 1);

          if (rc.IsEmpty)
          {
            rc = bound;
          }
          else
          {
            rc = RectangleF.Union(rc, bound);
          }
        }      
      }

      // An empty result is returned unshifted, so callers get RectangleF.Empty when no counted
      // label is visible.
      if (!rc.IsEmpty)
      {
        RectangleF ownerbound = owner.BoundingRectangle;
        rc = new RectangleF(
          ownerbound.X + rc.X,
          ownerbound.Y + rc.Y,
          rc.Width,
          rc.Height
          );
      }
       
      return rc;      
    }
    #endregion    
    #region method SetRedundantInfo
    /// <summary>
    /// method SetRedundantInfoByOffset
    /// </summary>    
    /// <returns>Sets the information added successfully?</returns>
    public virtual bool SetRedundantInfoByOffset()
    {
      // Returns false without changes if a redundancy label already exists, so the marker is never
      // duplicated.
      bool bResult = false;
      BaseLabel label = FindLabelByTypeKey(ToolDefine.LABELTYPE_REDUNDANT);
      if (null != label)
      {
        return false;
      }
      BaseLabelCollection currentLabels = CreateRedundantLabelsByOffset();
      int currentCount = currentLabels.Count;

      if (currentCount > 0)
      {
        this.AddRange(currentLabels);
        bResult = true;
      }
      return bResult;
    }
    /// <summary>
    /// method RemoveRedundantInfo
    /// </summary>        
    /// <returns>  是否除去被复制的信息</returns>
    public virtual bool RemoveRedundantInfo()
    {
      BaseLabel label = FindLabelByTypeKey(ToolDefine.LABELTYPE_REDUNDANT);
      if (label == null)
      {
        return false;
      }
      this.Remove(label);

      return true;
    }
    #endregion    
    #region method ResetStationLabelText
    /// <summary>
    /// method ResetStationLabelText
    /// </summary>    
    /// <param name="strStationNo"> Station numbers.</param>	
    public virtual void ResetStationLabelText(string strStationNo)
    {
      BaseLabel label = FindLabelByTypeKey(ToolDefine.LABELTYPE_STATIONNO);
      if (null == label)
      {
        ConnectionPointProperty conProperty = new ConnectionPointProperty();
        conProperty.StationNoString = strStationNo;

        // A missing station label is created with the redundancy-station layout below the owner,
        // not at a connection point. If strStationNo is null or empty, no label is added.
        label = CreateRedundantStationLabel(conProperty);
        if (null != label)
        {
          this.InitializeLabel(label);

          this.Add(label);
        }
      }
      else
      {
        // strStationNo must not be null here, or ToString throws.
        label.Text = strStationNo.ToString();        
      }
    }
    #endregion
    #region Generating label info of parameters
    /// <summary>
    /// Generating parameter information.
    /// </summary>
    /// <param name="infoList">Model station information.</param>    
    /// <returns>The label of the station.</returns>
    protected virtual BaseLabelCollection CreateParameterLabels(
      System.Collections.Generic.List<ConnectionPointProperty> infoList)
    {
      BaseLabelCollection labelsAll = new BaseLabelCollection();
      int count = infoList.Count;
      for (int i = 0; i < count; i++)
      {
        ConnectionPointProperty conProperty =
          infoList[i] as ConnectionPointProperty;

        // Conversion label of parameter information.
        BaseLabelCollection labels = Convert2LabelInfo(conProperty);
        if ((null != labels) && (labels.Count > 0))
        {
          labelsAll.AddRange(labels);
        }                
      }
      return labelsAll;
    }

    /// <summary>
    /// Updates the label of the station.
    /// </summary>
    /// <param name="labelsAll">All labels.</param>     
    protected virtual void UpdateParameterLabels(BaseLabelCollection labelsAll)
    {
      // The count is taken before the loop. The generated labels are matched to existing channel,
      // station and unit-conversion labels purely by order, so both collections must list them in
      // the same sequence.
      int countCur = this.Count;
      if (labelsAll.Count <= 0)
      {
        return;
      }

      int currentCount = 0;      
      for (int iIndex = 0; iIndex < countCur; iIndex++)
      {
        BaseLabel currLabel = this[iIndex] as BaseLabel;
        if (currLabel.TypeKey == ToolDefine.LABELTYPE_CH
          || currLabel.TypeKey == ToolDefine.LABELTYPE_STATIONNO
          || currLabel.TypeKey == ToolDefine.LABELTYPE_XY)
        {
          // This relies on labelsAll holding at least as many labels as the matching existing
          // labels. The count check in the callers ensures this.
          BaseLabel label = labelsAll[currentCount] as BaseLabel;
          if (null != label)
          {
            currLabel.Text = label.Text;
            currLabel.FixBound = label.FixBound;
            currLabel.OffsetX = label.OffsetX;
            currLabel.OffsetY = label.OffsetY;
            currLabel.Visible = label.Visible;
            currentCount++;
          }
        }
      }
    }

    /// <summary>
    /// Gets the statistics for the label of the station.
    /// </summary>
    /// <returns>label:count.</returns>
    protected virtual int GetParameterLabelCount()
    {
      int nCount = 0;
      foreach (BaseLabel label in this.Members)
      {
        // Redundancy, information and initial-text labels are excluded. This count must use the
        // same type set as UpdateParameterLabels.
        if (label.TypeKey == ToolDefine.LABELTYPE_CH
          || label.TypeKey == ToolDefine.LABELTYPE_STATIONNO
          || label.TypeKey == ToolDefine.LABELTYPE_XY)
        {
          nCount++;
        }
      }
      return nCount;
    }

    /// <summary>
    /// Transformation parameter information.
    /// </summary>
    /// <param name="conProperty">model station information.</param>       
    /// <returns>The label of the station.</returns>
    protected virtual BaseLabelCollection Convert2LabelInfo(
      ConnectionPointProperty conProperty)
    {
      if (false == (this.Owner is Node))
      {
          return null;
      }

      BaseLabelCollection labels = new BaseLabelCollection();
      
      // Create the channel number.
      BaseLabel chLabel = CreateCHLabel(conProperty);
      if (null != chLabel)
      {
        this.InitializeLabel(chLabel);
        labels.Add(chLabel);
      }

      // Create the station number.
      BaseLabel stationLabel = CreateStationLabel(conProperty);
      if (null != stationLabel)
      {
        this.InitializeLabel(stationLabel);
        labels.Add(stationLabel);
      }

      return labels;
    }

    /// <summary>
    /// Create the communication channel number. 
    /// </summary>
    /// <param name="conProperty">parameter information.</param>       
    /// <returns>Communication channel number.</returns>
    protected virtual BaseLabel CreateCHLabel(
      ConnectionPointProperty conProperty)
    {
      if ((null == conProperty.CHNoString)
        || (conProperty.CHNoString == string.Empty))
      {
        return null;
      }

      // Create the channel number.
      BaseLabel chLabel = new BaseLabel(
        (this.Owner as Node), conProperty.CHNoString);

      //  Position information.
      int iPort = (int)conProperty.PointIndex - 1;
      // A channel label is always placed as if it belonged to a connection point.
      RectangleF displayRect = GetLabelRect(LabelType.CH, true, iPort, StationNoType.ConnectionPoint);
      chLabel.Hasbounds = true;
      chLabel.FixBound = new SizeF(displayRect.Width, displayRect.Height);

      chLabel.Position = Position.Custom;
      chLabel.OffsetBase = OffsetBaseType.Center;      
      // The offset base is Center, so the offset is the rectangle's centre. For example, a rect at
      // (10,-12) sized 20x12 gives an offset of (20,-6).
      chLabel.OffsetX = displayRect.Left + displayRect.Width / 2;
      chLabel.OffsetY = displayRect.Top + displayRect.Height / 2;

      chLabel.TypeKey = ToolDefine.LABELTYPE_CH;
      // Display or hide.
      chLabel.Visible = conProperty.Visible;
      // Background transparency.
      chLabel.BackgroundStyle.ColorAlphaFactor = ToolDefine.DEFAULT_COLOR_ALPHAFACTOR;
      
      return chLabel;
    }

    /// <summary>
    /// Gets the station number and label size location.
    /// </summary>
    /// <param name="type">Label type.</param>
    /// <param name="hasCH">Whether the station number label corresponds to a communication channel number.</param>
    /// <param name="index">The sequence number of station number label.</param>
    /// <param name="stationType">The type of position.</param>
    /// <returns>Station number and tag size.</returns>    
    protected virtual RectangleF GetLabelRect(
      LabelType type, bool hasCH, int index, StationNoType stationType)
    {
      RectangleF rc = RectangleF.Empty;
      SizeF size = SizeF.Empty;
      if (type == LabelType.CH)
      {
        size = ToolDefine.CHANEL_NO_BOUND_SIZE;
      }
      else
      {
        size = ToolDefine.STATION_NO_BOUND_SIZE;
      }

      // Upper left corner.
      PointF pt = PointF.Empty;
      
      Node owner = this.Owner as Node;
      if ((null == owner) || (null == owner.Ports) || (owner.Ports.Count <= 0))
      {
        return new RectangleF(pt, size);
      }

      //Unit or connector.
      if (stationType == StationNoType.ConnectionPoint)
      {
        // Calculates the upper left corner and coordinates.
        pt = GetLeftTopPoint(type, hasCH, index, size, owner);
      }
      else
      {
        pt = new PointF(0 , owner.Size.Height);
      }
        
      return new RectangleF(pt, size);
    }

    /// <summary>
    /// Gets the location coordinates of the upper left corner.
    /// </summary>
    /// <param name="type">Label type.</param>
    /// <param name="hasCH">Whether the station number has a communication channel number.</param>
    /// <param name="index">The sequence number of station number labels.</param>
    /// <param name="size">Label size.</param>
    /// <param name="parent">The owner.</param>
    /// <returns>The coordinates of the upper left corner.</returns>    
    protected virtual PointF GetLeftTopPoint(LabelType type, bool hasCH, int index, SizeF size, Node parent)
    {
      PointF leftTop = PointF.Empty;
      float offsetX = 0;
      float offsetY = 0;

      // An index outside the port range returns (0,0). This covers PointIndex 0, which gives index
      // -1.
      if ((null == parent.Ports) || (parent.Ports.Count <= 0)
        || (parent.Ports.Count <= index) || (index < 0))
      {
        return leftTop;
      }

      // Connector.
      BaseConnectionPoint connectionPoint =
        parent.Ports[index] as BaseConnectionPoint;
      if (null == connectionPoint)
      {
        return leftTop;
      }

      // Connection point coordinates.
      PointF point = connectionPoint.GetPosition();

      // The floor plan of the horizontal direction.
      offsetX = point.X + 4f
        - ToolDefine.CH_STATIONNO_CONNECTIONPOINT_SPACE;

      DockStyle dockStyle = GetDockStyle(index);

      // Both casts assume the owner implements IBaseShapeIF; any other owner makes this line throw
      // InvalidCastException.
      int objectseries = ((IBaseShapeIF)parent).BizService.PartsAttributes.SCObject.UnitSeries;
      int objectclass = ((IBaseShapeIF)parent).BizService.PartsAttributes.SCObject.UnitClass;
      uint objectKey = MSFDefServiceMgr.ConvObjectKey(
        (uint)objectseries, (uint)objectclass, 0, 0);

      // For these four object keys, the dock side depends on the GOT port type stored in the unit
      // info. If no unit info is present, the port-count default from GetDockStyle is kept.
      if ((MSFDefServiceMgr.OBJ_CL_X_GOT2000 == objectKey)
        || (MSFDefServiceMgr.OBJ_CL_X_GOT1000 == objectKey)
        || (MSFDefServiceMgr.OBJ_CL_FXV_GOT1000 == objectKey)
        || (MSFDefServiceMgr.OBJ_CL_FXV_GOT2000 == objectKey))
      {
        UnitInfo unitInfo = ((IBaseShapeIF)parent).BizService.PartsAttributes.SpecificUnitInfo as UnitInfo;
        if (null != unitInfo)
        {
          GOTPortType gotPortType = unitInfo.GOTPortType;
          dockStyle = GetDockStyleByGOTPortType(index, objectKey, gotPortType);
        }
      }
      
      // Labels docked on top get a negative Y so they sit above the owner. A station label that
      // also has a channel label is stacked one channel height further out.
      if (dockStyle == DockStyle.Top)
      {
        offsetY = -size.Height;        
        if ((type == LabelType.StationNo) && hasCH)
        {
          offsetY -= ToolDefine.CHANEL_NO_BOUND_SIZE.Height;
        }
      }
      else if (dockStyle == DockStyle.Bottom)
      {
        // Labels docked at the bottom start at the owner's height, with the same stacking for a
        // station label that has a channel label.
        offsetY = parent.Size.Height;
        if ((type == LabelType.StationNo) && hasCH)
        {
          offsetY += ToolDefine.CHANEL_NO_BOUND_SIZE.Height;
        }
      }
      
      leftTop = new PointF(offsetX, offsetY);
       
      return leftTop;
    }

    /// <summary>
    /// Gets the attachment.
    /// </summary>
    /// <param name="index">The sequence number of station number labels.</param>    
    /// <returns>Attachment.</returns>
    protected virtual DockStyle GetDockStyle(int index)
    {
      DockStyle dock = DockStyle.Top;

      Node parent = this.Owner as Node;
      // Index 0 and an owner with no ports always dock on top.
      if ((null == parent) || (null == parent.Ports) || ((0 == index)))
      {
        return dock;
      }

      // With 2 ports, index 1 docks at the bottom. With 3 or 4 ports, indexes 2 and 3 dock at the
      // bottom. Any other port count leaves every label on top.
      int nCount = parent.Ports.Count;
      if (2 == nCount)
      {
        if (index >= 1)
        {
          dock = DockStyle.Bottom;
        }
      }
      else if (3 == nCount || 4 == nCount)
      {
        if (index >= 2)
        {
          dock = DockStyle.Bottom;
        }
      }

      return dock;
    }

	/// <summary>
    /// Gets the attachment.
    /// </summary>
    /// <param name="index">The sequence of station label.</param>   
    /// <param name="objectKey">Unit type.</param>   
    /// <param name="typeGOTPort">GOT type.</param>   
    /// <returns>Attachment</returns>    
    protected virtual DockStyle GetDockStyleByGOTPortType(
      int index, uint objectKey, GOTPortType typeGOTPort)
    {
      DockStyle dock = DockStyle.Top;
      DockStyle defaultDockStyle = GetDockStyle(index);
      // For any object key other than these four, the result is Top, not the port-count default.
      if ((MSFDefServiceMgr.OBJ_CL_X_GOT2000 == objectKey)
        || (MSFDefServiceMgr.OBJ_CL_X_GOT1000 == objectKey)
        || (MSFDefServiceMgr.OBJ_CL_FXV_GOT1000 == objectKey)
        || (MSFDefServiceMgr.OBJ_CL_FXV_GOT2000 == objectKey))
      {
        Node parent = this.Owner as Node;
        if ((null == parent) || (null == parent.Ports) || ((0 == index)))
        {
          return dock;
        }
        int nCount = parent.Ports.Count;
        switch (typeGOTPort)
        {
          // A left or right port type repeats the port-count rule from GetDockStyle.
          case GOTPortType.Left:
          case GOTPortType.Right:
            if (2 == nCount)
            {
              if (index >= 1)
              {
                dock = DockStyle.Bottom;
              }
            }
            else if (3 == nCount || 4 == nCount)
            {
              if (index >= 2)
              {
                dock = DockStyle.Bottom;
              }
            }
            break;
          // A front port type alternates by index: indexes 1 and 3 dock at the bottom and the rest
          // on top.
          case GOTPortType.Front:
            if ((1 == index) || (3 == index))
            {
              dock = DockStyle.Bottom;
            }
            break;
          // Top, bottom, back and side port types fall back to the port-count default.
          case GOTPortType.Top:
          case GOTPortType.Bottom:
          case GOTPortType.Back:
          case GOTPortType.Side:
            dock = defaultDockStyle;
            break;
          // An unlisted port type docks on top.
          default:
            break;
        }
      }

      return dock;
    }

    /// <summary>
    /// Creates station number label.
    /// </summary>
    /// <param name="conProperty">model station information.</param>       
    /// <returns>Station number of label.</returns>
    protected virtual BaseLabel CreateStationLabel(
      ConnectionPointProperty conProperty)
    {
      // A station label is only created when a station number is given. A channel number, if
      // present, moves it further from the node.
      if ((conProperty.StationNoString == string.Empty)
        || (conProperty.StationNoString == null))
      {
        return null;
      }

      // Whether the Connectors corresponding to communications channel number.
      bool bHasCH = false;
      if ((conProperty.CHNoString != string.Empty) &&
        (conProperty.CHNoString != null))
      {
        bHasCH = true;
      }

      BaseLabel stationLabel = new BaseLabel(
        (this.Owner as Node), conProperty.StationNoString);

      StationNoType stationType;
      // Unit-type stations are placed below the owner's bottom-left corner, not at a port.
      if (conProperty.PointType == PointType.Unit)
      {
        stationType = StationNoType.Unit;
      }
      else
      {
        stationType = StationNoType.ConnectionPoint;
      }

      //  Position information.
      int iPort = (int)conProperty.PointIndex - 1;

      RectangleF displayRect = GetLabelRect(
        LabelType.StationNo, bHasCH, iPort, stationType);

      stationLabel.Hasbounds = true;
      stationLabel.FixBound = new SizeF(displayRect.Width, displayRect.Height);
      stationLabel.Position = Position.Custom;
      stationLabel.OffsetBase = OffsetBaseType.Center;
      stationLabel.OffsetX = displayRect.Left + displayRect.Width / 2;
      stationLabel.OffsetY = displayRect.Top + displayRect.Height / 2;
      stationLabel.TypeKey = ToolDefine.LABELTYPE_STATIONNO;
      // Background transparency 
      stationLabel.BackgroundStyle.ColorAlphaFactor = 255;
      
      // Display or hide.
      stationLabel.Visible = conProperty.Visible;
       
      return stationLabel;
    }

    /// <summary>
    /// Find a specific type of label according to the TypeKey.
    /// </summary>
    /// <param name="typeKey">typeKey.</param>
    /// <returns>A specific type of label.</returns>
    protected virtual BaseLabel FindLabelByTypeKey(string typeKey)
    {
      BaseLabel label = null;
      // Returns the first label with this key, or null. The foreach casts every member to
      // BaseLabel, so any other label type throws.
      foreach (BaseLabel item in this.Members)
      {
        if (item.TypeKey == typeKey)
        {
          label = item;
          break;
        }
      }

      return label;
    }

    /// <summary>
    /// Initialize the label.
    /// </summary>
    /// <param name="label">label.</param>
    public virtual void InitializeLabel(BaseLabel label)
    {
      // Every generated label gets the system font family at size 9. Callers that want a different
      // size must set it after this call.
      Font font = DefaultSysFont.GetInstance().Font;
      label.FontStyle.Family = font.FontFamily.Name;
      label.FontStyle.Size = 9;

    }
    #endregion
    #region Generating redundant label info
    /// <summary>
    /// Generating redundancy information labels.
    /// </summary> 
    /// <returns>Information label.</returns>
    protected virtual BaseLabelCollection CreateRedundantLabelsByOffset()
    {
      BaseLabelCollection labelsAll = new BaseLabelCollection(); 
      // Conversion label of redundant information.
      BaseLabelCollection labels = Convert2RedundantLabelInfoByOffset();
      if ((null != labels) && (labels.Count > 0))
      {
        labelsAll.AddRange(labels);
      }
      return labelsAll;
    }

    /// <summary>
    /// Conversion redundant information.
    /// </summary> 
    /// <returns>Conversion of redundant information.</returns>
    protected virtual BaseLabelCollection Convert2RedundantLabelInfoByOffset()
    {
      Node owner = this.Owner as Node;
      if (null == owner)
      {
        return null;
      }
      BaseLabelCollection labels = new BaseLabelCollection();
      BaseLabel reduLabel = CreateRedundantLabelByOffset();
      if (null != reduLabel)
      {
        labels.Add(reduLabel);
      }
      return labels;
    }


    /// <summary>
    /// Creates redundant text display.
    /// </summary>     
    /// <returns>Redundant text display.</returns>
    protected virtual BaseLabel CreateRedundantLabelByOffset()
    {
      // The font family, font size and label size for the redundancy marker come from resource
      // strings. float.Parse uses the current culture and throws if the string is not a number.
      string redundantTxtType = MSGResources.REDUNDANT_LABEL_FONT_TYPE;
      RectangleF displayRect = GetLabelRectByOffset();
     
      BaseLabel stationLabel = new BaseLabel(
              (this.Owner as Node), ToolDefine.REDUNDANT_LABEL_TEXT);
      stationLabel.Visible = true;
      stationLabel.FontStyle.Family = redundantTxtType;
      stationLabel.FontStyle.Size = float.Parse(MSGResources.REDUNDANT_LABEL_FONT_SIZE);
      stationLabel.Position = Position.Custom;
      stationLabel.OffsetBase = OffsetBaseType.Center;
      stationLabel.OffsetX = displayRect.Left + displayRect.Width / 2;
      stationLabel.OffsetY = displayRect.Top + displayRect.Height / 2;
      stationLabel.FontColorStyle.Color = Color.Black;
      stationLabel.BackgroundStyle.Color = Color.White;
      stationLabel.FixBound = new SizeF(displayRect.Width, displayRect.Height);
      stationLabel.Hasbounds = true;
      stationLabel.TypeKey = ToolDefine.LABELTYPE_REDUNDANT;       

      return stationLabel;
    }

    /// <summary>
    /// Creates redundant station display.
    /// </summary>
    /// <param name="conProperty">station no.</param>       
    /// <returns>Redundant tag display.</returns>
    protected virtual BaseLabel CreateRedundantStationLabel(
      ConnectionPointProperty conProperty)
    {
      if ((conProperty.StationNoString == string.Empty)
        || (conProperty.StationNoString == null))
      {
        return null;
      }

      BaseLabel stationLabel = new BaseLabel(
        (this.Owner as Node), conProperty.StationNoString);
      RectangleF displayRect = GetRedundantStationLabelRect();
      stationLabel.Hasbounds = true;
      stationLabel.FixBound = new SizeF(displayRect.Width, displayRect.Height);
      stationLabel.Position = Position.Custom;
      stationLabel.OffsetBase = OffsetBaseType.Center;
      stationLabel.OffsetX = displayRect.Left + displayRect.Width / 2;
      stationLabel.OffsetY = displayRect.Top + displayRect.Height / 2;
      stationLabel.TypeKey = ToolDefine.LABELTYPE_STATIONNO;
      // Background transparency.
      stationLabel.BackgroundStyle.ColorAlphaFactor = 255;

      // Display or hide.
      stationLabel.Visible = conProperty.Visible;
       
      return stationLabel;
    }

    /// <summary>
    /// Gets station numbers and labels size location.
    /// </summary>
    /// <returns>station numbers and labels size location.</returns>   
    protected virtual RectangleF GetLabelRectByOffset()
    {
      RectangleF rc = RectangleF.Empty;
      SizeF size = SizeF.Empty;

      String redundantWidth = MSGResources.IDS_PREFIX_REDUNDANT_BOUND_WIDTH;
      String redundantHeight = MSGResources.IDS_PREFIX_REDUNDANT_BOUND_HEIGHT;
      float redundantWidthForLabel = float.Parse(redundantWidth);
      float redundantHeightForLabel = float.Parse(redundantHeight);
      size = new SizeF(redundantWidthForLabel, redundantHeightForLabel);
      
      PointF pt = PointF.Empty;
      Node owner = this.Owner as Node;
      if (null != owner)
      {
        // The redundancy marker sits directly below the owner, on its left edge.
        pt = new PointF(0, owner.Size.Height);
      }

      return new RectangleF(pt, size);
    }

    /// <summary>
    /// Gets station numbers and labels size location.
    /// </summary>   
    /// <returns>station numbers and labels size location.</returns>
    protected virtual RectangleF GetRedundantStationLabelRect()
    {
      RectangleF rc = RectangleF.Empty;
      SizeF size = SizeF.Empty;
      size = ToolDefine.STATION_NO_BOUND_SIZE;
      PointF pt = PointF.Empty;
      Node owner = this.Owner as Node;
      if (null == owner)
      {
        return new RectangleF(pt, size);
      }

      // This rect starts one unit higher than the unit-type station rect in GetLabelRect.
      pt = new PointF(0, owner.Size.Height - 1);

      return new RectangleF(pt, size);
    }
    #endregion
    #region Generating label info of parameters
    /// <summary>
    /// Creates the station label.
    /// </summary>
    /// <param name="infoList">Model station information.</param>    
    /// <returns>The label of the station.</returns>
    public virtual void SetParameterInfoByOffset(
      System.Collections.Generic.List<ConnectionPointProperty> infoList)
    {
      if (infoList == null)
      {
        throw new ArgumentNullException();
      }

      int nCountForConProperty = infoList.Count;

      BaseLabel labelInfo = FindLabelByTypeKey(ToolDefine.LABELTYPE_INFODISPLAY);
      BaseLabel labelTip = FindLabelByTypeKey(ToolDefine.LABELTYPE_INITIALTEXT);
      // For an empty list, every label is removed except the information and initial-text labels,
      // which are re-added in that order.
      if (nCountForConProperty <= 0)
      {
        this.Clear();
        if (null != labelInfo)
        {
          this.Add(labelInfo);
        }
        if (null != labelTip)
        {
          this.Add(labelTip);
        }
        return;
      }

      ConnectionPointProperty conProperty = infoList[0];
      BaseLabel label = FindLabelByTypeKey(ToolDefine.LABELTYPE_CH);
      if (null == label)
      {
        label = FindLabelByTypeKey(ToolDefine.LABELTYPE_STATIONNO);
      }

      BaseLabelCollection currentLabels = CreateParameterLabelsByOffset(infoList);
      int currentCount = currentLabels.Count;
      if (currentCount > 0)
      {
        if (null == label)
        {
          this.AddRange(currentLabels);
        }
        else
        {
          int nCountAll = GetParameterLabelCount();
          // On a rebuild the order becomes: information label, parameter labels, then initial
          // text. Other labels, such as a redundancy marker, are dropped.
          if (currentCount != nCountAll)
          {
            this.Clear();
            if (null != labelInfo)
            {
              this.Add(labelInfo);
            }		  
            this.AddRange(currentLabels);
            if (null != labelTip)
            {
              this.Add(labelTip);
            }
          }
          else
          {
            this.UpdateParameterLabels(currentLabels);
          }
        }
      }
    }

    /// <summary>
    /// Generating parameter information.
    /// </summary>
    /// <param name="infoList">Model station information.</param>    
    /// <returns>The label of the station.</returns>
    protected virtual BaseLabelCollection CreateParameterLabelsByOffset(
      System.Collections.Generic.List<ConnectionPointProperty> infoList)
    {
        BaseLabelCollection labelsAll = new BaseLabelCollection();
        int count = infoList.Count;

        for (int i = 0; i < count; i++)
        {
            ConnectionPointProperty conProperty = infoList[i] ;
            // Conversion label of parameter information.
            BaseLabelCollection labels = Convert2LabelInfoByOffset(conProperty);
            if ((null != labels) && (labels.Count > 0))
            {
                labelsAll.AddRange(labels);
            }
        }
        return labelsAll;
    }

    /// <summary>
    /// Transformation parameter information.
    /// </summary>
    /// <param name="conProperty">model station information.</param>       
    /// <returns>The label of the station.</returns>
    protected virtual BaseLabelCollection Convert2LabelInfoByOffset(
      ConnectionPointProperty conProperty)
    {
        if (false == (this.Owner is Node))
        {
            return null;
        }

        BaseLabelCollection labels = new BaseLabelCollection();

        // Create the channel number.
        BaseLabel chLabel = CreateCHLabelByOffset(conProperty);
        if (null != chLabel)
        {
            this.InitializeLabel(chLabel);
            labels.Add(chLabel);
        }

        // Create the station number.
        BaseLabel stationLabel = CreateStationLabelByOffset(conProperty);
        if (null != stationLabel)
        {
            this.InitializeLabel(stationLabel);
            labels.Add(stationLabel);
        }

        return labels;
    }

    /// <summary>
    /// Creates station number label.
    /// </summary>
    /// <param name="conProperty">model station information.</param>       
    /// <returns>Station number of label.</returns>
    protected virtual BaseLabel CreateStationLabelByOffset(
      ConnectionPointProperty conProperty)
    {
        if ((conProperty.StationNoString == string.Empty)
          || (conProperty.StationNoString == null))
        {
            return null;
        }

        // Whether the communications channel number.
        bool bHasCH = false;
        if ((conProperty.CHNoString != string.Empty) && 
          (conProperty.CHNoString != null))
        {
            bHasCH = true;
        }

        StationNoType stationType;
        if (conProperty.PointType == PointType.Unit)
        {
            stationType = StationNoType.Unit;
        }
        else
        {
            stationType = StationNoType.ConnectionPoint;
        }

        //  Position information.
        int iPort = (int)conProperty.PointIndex - 1;

        RectangleF displayRect = GetLabelRectByOffset(
          LabelType.StationNo, bHasCH, iPort, stationType, ref conProperty);

        BaseLabel stationLabel = new BaseLabel(
          (this.Owner as Node), conProperty.StationNoString);
        stationLabel.Hasbounds = true;
        stationLabel.FixBound = new SizeF(displayRect.Width, displayRect.Height);
        stationLabel.Position = Position.Custom;
        stationLabel.OffsetBase = OffsetBaseType.Center;
        stationLabel.OffsetX = displayRect.Left + displayRect.Width / 2;
        stationLabel.OffsetY = displayRect.Top + displayRect.Height / 2;
        stationLabel.TypeKey = ToolDefine.LABELTYPE_STATIONNO;
        // Background transparency
        stationLabel.BackgroundStyle.ColorAlphaFactor = 255;
        stationLabel.Visible = conProperty.Visible;

        return stationLabel;
    }

    /// <summary>
    /// Gets station numbers and labels size location.
    /// </summary>
    /// <param name="type">labels type.</param>
    /// <param name="hasCH">Whether the station numeral has a communication channel number.</param>
    /// <param name="index">The sequence number of station numerals.</param>
    /// <param name="stationType">The type of position.</param>
    /// <param name="conProperty">Station registration information.</param> 
    /// <returns>station numbers and labels size location.</returns>   
    protected virtual RectangleF GetLabelRectByOffset(
      LabelType type, bool hasCH, int index, StationNoType stationType, ref ConnectionPointProperty conProperty)
    {
      RectangleF rc = RectangleF.Empty;
      SizeF size = SizeF.Empty;
      if (type == LabelType.CH)
      {
        size = ToolDefine.CHANEL_NO_BOUND_SIZE;
      }
      else
      {
        size = ToolDefine.STATION_NO_BOUND_SIZE;
      }

      PointF pt = PointF.Empty;
      Node owner = this.Owner as Node;
      // With no ports, the rect is placed at (0,0), even for unit-type stations.
      if ((null == owner) || (null == owner.Ports) || (owner.Ports.Count <= 0))
      {
        return new RectangleF(pt, size);
      }

      //Unit or connector
      if (stationType == StationNoType.ConnectionPoint)
      {
        // Calculates the upper left corner and coordinates.
        pt = GetLeftTopPointByOffset(type, hasCH, index, ref size, owner, ref conProperty);
      }
      else
      {
        // For a unit-type station, a stored LabelOffset replaces the default bottom-left position.
        // An offset of exactly (0,0) counts as unset.
        if (conProperty.LabelOffset == SizeF.Empty)
        {
          pt = new PointF(0, owner.Size.Height);
        }
        else
        {
          pt = new PointF(conProperty.LabelOffset.Width, conProperty.LabelOffset.Height); 
        }
      }

      return new RectangleF(pt, size);
    }

    /// <summary>
    /// Create the communication channel number. 
    /// </summary>
    /// <param name="conProperty">parameter information.</param>       
    /// <returns>Communication channel number.</returns>
    protected virtual BaseLabel CreateCHLabelByOffset(
      ConnectionPointProperty conProperty)
    {
        if ((null == conProperty.CHNoString)
          || (conProperty.CHNoString == string.Empty))
        {
            return null;
        }

        //  Position information.
        int iPort = (int)conProperty.PointIndex - 1;
        RectangleF displayRect = GetLabelRectByOffset(LabelType.CH, 
          true, iPort, StationNoType.ConnectionPoint, ref conProperty);

        // Create the channel number.
        BaseLabel chLabel = new BaseLabel(
          (this.Owner as Node), conProperty.CHNoString);
        chLabel.Hasbounds = true;
        chLabel.FixBound = new SizeF(displayRect.Width, displayRect.Height);

        chLabel.Position = Position.Custom;
        chLabel.OffsetBase = OffsetBaseType.Center;
        chLabel.OffsetX = displayRect.Left + displayRect.Width / 2;
        chLabel.OffsetY = displayRect.Top + displayRect.Height / 2;

        chLabel.TypeKey = ToolDefine.LABELTYPE_CH;
        chLabel.Visible = conProperty.Visible;
        // Background transparency
        chLabel.BackgroundStyle.ColorAlphaFactor = ToolDefine.DEFAULT_COLOR_ALPHAFACTOR;

        return chLabel;
    }

    /// <summary>
    /// Gets the location coordinates of the upper left corner.
    /// </summary>
    /// <param name="type">The type of label.</param>
    /// <param name="hasCH">Whether the station number has a communication channel number.</param>
    /// <param name="index">The sequence number of station labels.</param>
    /// <param name="size">Label size.</param>
    /// <param name="parent">The owner.</param>
    /// <param name="conProperty">Station registration information.</param> 
    /// <returns>The coordinates of the upper left corner.</returns>    
    protected virtual PointF GetLeftTopPointByOffset(
      LabelType type, bool hasCH, int index, ref SizeF size, Node parent,
      ref ConnectionPointProperty conProperty)
    {
      PointF leftTop = PointF.Empty;
      float offsetX = 0;
      float offsetY = 0;

      if ((null == parent.Ports) || (parent.Ports.Count <= 0)
        || (parent.Ports.Count <= index) || (index < 0))
      {
        return leftTop;
      }

      // Connector.
      BaseConnectionPoint connectionPoint =
        parent.Ports[index] as BaseConnectionPoint;
      if (null == connectionPoint)
      {
        return leftTop;
      }

      // Connection point coordinates.
      PointF point = connectionPoint.GetPosition();

      // The floor plan of the horizontal direction.
      offsetX = point.X + 4f
        - ToolDefine.CH_STATIONNO_CONNECTIONPOINT_SPACE;

      // Attachment.
      DockStyle dockStyle = GetDockStyleByOffset(index, point, ref conProperty);

      if (dockStyle == DockStyle.Top)
      {
        // For a top dock the label sits above the owner: its top is at minus the label height. A
        // station label that has a channel label goes one channel height higher, so the channel
        // label sits between it and the node.
        offsetY = -size.Height;
        if ((type == LabelType.StationNo) && hasCH)
        {
          offsetY -= ToolDefine.CHANEL_NO_BOUND_SIZE.Height;
        }
      }
      else if (dockStyle == DockStyle.Bottom)
      {
        // For a bottom dock the label starts at the owner's bottom edge. A station label with a
        // channel label is pushed one channel height lower.
        offsetY = parent.Size.Height;
        if ((type == LabelType.StationNo) && hasCH)
        {
          offsetY += ToolDefine.CHANEL_NO_BOUND_SIZE.Height;
        }
      }
      else if (dockStyle == DockStyle.Left)
      {
        // For a left dock the label sits to the left of the connection point. Half of (8 +
        // spacing) plus 3 is taken off X, and then the channel label width. Y is raised by 4 and
        // by the channel label height, then lowered by the spacing constant.
        offsetX = point.X - (8f + ToolDefine.CH_STATIONNO_CONNECTIONPOINT_SPACE) / 2f - 3 - ToolDefine.CHANEL_NO_BOUND_SIZE.Width;
        offsetY = point.Y - 4 - ToolDefine.CHANEL_NO_BOUND_SIZE.Height + ToolDefine.CH_STATIONNO_CONNECTIONPOINT_SPACE;
        // Station labels docked on a side use the horizontal bound size, and it is returned to the
        // caller through the ref size. With a channel label, the station label is pushed a further
        // station width to the left. Without one, it starts right after half of (8 + spacing),
        // with no 3-unit gap and no channel width.
        if (type == LabelType.StationNo)
        {
          size = ToolDefine.STATION_NO_BOUND_SIZE_HORIZON;
          if (hasCH)
          {
            offsetX -= ToolDefine.STATION_NO_BOUND_SIZE_HORIZON.Width;
          }
          else
          {
            offsetX = point.X - (8f + ToolDefine.CH_STATIONNO_CONNECTIONPOINT_SPACE) / 2f - ToolDefine.STATION_NO_BOUND_SIZE_HORIZON.Width;
          }
        }
      }
      else if (dockStyle == DockStyle.Right)
      {
        // For a right dock the label starts half of (8 + spacing) plus 3 to the right of the
        // point. A station label with a channel label is shifted a further channel width to the
        // right so the two do not overlap.
        offsetX = point.X + (8f + ToolDefine.CH_STATIONNO_CONNECTIONPOINT_SPACE) / 2f + 3;
        offsetY = point.Y - 4 - ToolDefine.CHANEL_NO_BOUND_SIZE.Height + ToolDefine.CH_STATIONNO_CONNECTIONPOINT_SPACE;

        if (type == LabelType.StationNo)
        {
          size = ToolDefine.STATION_NO_BOUND_SIZE_HORIZON;
          if (hasCH)
          {
            offsetX += ToolDefine.CHANEL_NO_BOUND_SIZE.Width;
          }
        }
      }
      
      leftTop = new PointF(offsetX, offsetY);

      return leftTop;
    }
     

    /// <summary>
    /// Gets the attachment.
    /// </summary>
    /// <param name="index">The sequence number of station labels.</param>
    /// /// <param name="ptCon">Connector coordinates.</param> 
    /// <param name="conProperty">Station registration information.</param> 
    /// <returns>Attachment</returns>
    protected virtual DockStyle GetDockStyleByOffset(
      int index, PointF ptCon, ref ConnectionPointProperty conProperty)
    {
        DockStyle dock = DockStyle.Top;

        Node parent = this.Owner as Node;
        // Index 0 always docks on top, whatever the port count or customise flag.
        if ((null == parent) || (null == parent.Ports) || ((0 == index)))
        {
            return dock;
        }

        // When the property allows a customised panel, the dock side comes from the connection
        // point's position: the point is matched to the nearest edge by comparing its distance to
        // top, left, right and bottom. The upper/lower split compares Y with half the owner's
        // height. For example, a 200x100 owner with the point at (10, 40): 40
        // <= 50 and 10 <= 100, and 40 > 10, so the result is Left.
        if (true == conProperty.CanCustomizeGOT)
        {
            System.Drawing.SizeF gotSize = parent.Size;
            if (ptCon.Y <= gotSize.Height/2)
            {
                if (ptCon.X <= gotSize.Width / 2)
                {
                    if (ptCon.Y <= ptCon.X)
                    {
                        dock = DockStyle.Top;
                    }
                    else
                    {
                        dock = DockStyle.Left;
                    }
                }
                else
                {
                    if (ptCon.Y <= gotSize.Width - ptCon.X)
                    {
                        dock = DockStyle.Top;
                    }
                    else
                    {
                        dock = DockStyle.Right;
                    }
                }
            }
            else
            {
                if (ptCon.X <= gotSize.Width / 2)
                {
                    if (gotSize.Height - ptCon.Y <= ptCon.X)
                    {
                        dock = DockStyle.Bottom;
                    }
                    else
                    {
                        dock = DockStyle.Left;
                    }
                }
                else
                {
                    if (gotSize.Height - ptCon.Y <= gotSize.Width - ptCon.X)
                    {
                        dock = DockStyle.Bottom;
                    }
                    else
                    {
                        dock = DockStyle.Right;
                    }
                }
            }
            return dock; 
        }

        // This is the same fallback as GetDockStyle. With 2 ports, index 1 docks at the bottom.
        // With 3 or 4 ports, index 2 and higher dock at the bottom. Any other count docks on top.
        int nCount = parent.Ports.Count;
        if (2 == nCount)
        {
            if (index >= 1)
            {
                dock = DockStyle.Bottom;
            }
        }
        else if (3 == nCount || 4 == nCount)
        {
            if (index >= 2)
            {
                dock = DockStyle.Bottom;
            }
        }

        return dock;
    }

    /// <summary>
    /// Removes the label of station.
    /// </summary>
    /// <returns>The labels are deleted?</returns>
    public virtual bool RemoveStationLabel()
    {
      BaseLabel label = FindLabelByTypeKey(ToolDefine.LABELTYPE_STATIONNO);
      if (label == null)
      {
        return false;
      }
      this.Remove(label);

      return true;
    }
    #endregion
    #region Generating units label info of parameters
    /// <summary>
    /// Create unit label.
    /// </summary>
    /// <param name="displayText">Display Options for unit conversion coefficient.</param>       
    /// <param name="unitText">Transform coefficient.</param>       
    /// <param name="unitpoint">Unit spot.</param>  
    /// <returns>Unit conversion label.</returns>
    protected virtual BaseLabel CreateLabelByOffset(bool displayText, string unitText, bool unitpoint)
    {
      RectangleF displayRect = GetUnitLabelRectByOffset(LabelType.XY, displayText, unitText, unitpoint);

      BaseLabel stationLabel = new BaseLabel((this.Owner as Node), unitText);
      stationLabel.Hasbounds = true;
      stationLabel.FixBound = new SizeF(displayRect.Width, displayRect.Height);
      stationLabel.Visible = displayText;
      stationLabel.Position = Position.Custom;
      stationLabel.OffsetBase = OffsetBaseType.LeftTop;
      // OffsetBase is LeftTop, yet the offset is a centre point. For example, a width of 100 and
      // height h at Y -32 give an offset of (50, -32 + h/2).
      stationLabel.OffsetX = displayRect.Left + displayRect.Width / 2;
      stationLabel.OffsetY = displayRect.Top + displayRect.Height / 2;
      stationLabel.TypeKey = ToolDefine.LABELTYPE_XY;
      // Background transparency
      stationLabel.BackgroundStyle.ColorAlphaFactor = 128;

      return stationLabel;
    }

    /// <summary>
    /// Get unit conversion coefficient label size.
    /// </summary>   
    /// <param name="type">label type.</param>
    /// <param name="displayText">Display Options for unit conversion coefficient.</param>       
    /// <param name="unitText">Transform coefficient.</param>       
    /// <param name="unitpoint">Unit spot.</param>  
    /// <returns> Station label size。</returns>
    protected virtual RectangleF GetUnitLabelRectByOffset(LabelType type, bool displayText, string unitText, bool unitpoint)
    {
      RectangleF rc = RectangleF.Empty;
      SizeF size = SizeF.Empty;
      if (type == LabelType.XY)
      {
        size = ToolDefine.XY_NO_BOUND_SIZE;
      }

      // 左上角
      Node owner = this.Owner as Node;
      PointF pt = new PointF(0, 0);

      if (!unitpoint)
      {
        // The X unit label sits 64 above the owner's top and the Y label 32 above. Both span the
        // full owner width.
        pt.Y = -32;
      }
      else
      {
        pt.Y = -64;
      }
      // The owner is used without a null check, so a non-Node owner throws here.
      size.Width = owner.Size.Width;
      return new RectangleF(pt, size);
    }


    /// <summary>
    /// Builds parameter information.
    /// </summary>
    /// <param name="displayText"> Display changes the value flag.</param>     
    /// <param name="unitTextX"> Change the value label to show? break(X）。</param>
    /// <param name="unitTextY"> Change the value label to show? break(Y）。</param>
    public virtual void SetParameterByOffset(bool displayText, string unitTextX, string unitTextY)
    {

      //Description: Initial prompt.
      BaseLabel initialTxtLabel = FindLabelByTypeKey(ToolDefine.LABELTYPE_INITIALTEXT);
      //Description: label.
      BaseLabel infolabel = FindLabelByTypeKey(ToolDefine.LABELTYPE_STATIONNO);
      BaseLabel iInfolabel = FindLabelByTypeKey(ToolDefine.LABELTYPE_INFODISPLAY);
      BaseLabelCollection labels = new BaseLabelCollection();
      if (initialTxtLabel != null)
        labels.Add(initialTxtLabel);
      if (infolabel != null)
        labels.Add(infolabel);
      if (iInfolabel != null)
        labels.Add(iInfolabel);
      //Description: unit switch factor..
      BaseLabel XYLabel = FindLabelByTypeKey(ToolDefine.LABELTYPE_XY);
      BaseLabelCollection currentLabels = CreateLabelsCollectByOffset(displayText, unitTextX, unitTextY);

      int currentCount = currentLabels.Count;
      if (currentCount > 0)
      {
        // The collection is rebuilt only when new unit labels were created. It then keeps only the
        // initial text, the first station label and the information label, in that order, followed
        // by the two unit labels. Channel and redundancy labels are dropped.
        this.Clear();
        this.AddRange(labels);
        this.AddRange(currentLabels);        
      }      
    }

    /// <summary>
    /// Generating parameter information.
    /// </summary>
    /// <param name="displayText"> Display changes the value flag.</param>     
    /// <param name="unitTextX"> Change the value label to show? break(X）。</param>
    /// <param name="unitTextY"> Change the value label to show? break(Y）。</param>
    /// <returns> Conversion of parameter information.</returns>
    protected virtual BaseLabelCollection CreateLabelsCollectByOffset(bool displayText, string unitTextX, string unitTextY)
    {
      BaseLabelCollection labelsAll = new BaseLabelCollection();    

        BaseLabelCollection labels = Convert2LabelByOffset(displayText, unitTextX, unitTextY);
        if (null != labels && labels.Count > 0)
        {
          labelsAll.AddRange(labels);
        }

      return labelsAll;
    }

    /// <summary>
    /// Transformation parameter information.
    /// </summary>
    /// <param name="displayText"> Display changes the value flag.</param>     
    /// <param name="unitTextX"> Change the value label to show? break(X）。</param>
    /// <param name="unitTextY"> Change the value label to show? break(Y）。</param>
    /// <returns> Transformation of parameter information.</returns>
    protected virtual BaseLabelCollection Convert2LabelByOffset(bool displayText, string unitTextX, string unitTextY)
    {
      if (false == (this.Owner is Node))
      {
        return null;
      }

      BaseLabelCollection labels = new BaseLabelCollection();

      // Create the channel number.
      BaseLabel chLabel = CreateLabelByOffset(displayText, unitTextX,true);
      if (null != chLabel)
      {
        this.InitializeLabel(chLabel);
        labels.Add(chLabel);
      }

      // Create the station number.
      BaseLabel stationLabel = CreateLabelByOffset(displayText, unitTextY,false);
      if (null != stationLabel)
      {
        this.InitializeLabel(stationLabel);
        labels.Add(stationLabel);
      }

      return labels;
    }
    #endregion

    #region method SetParameterInfoForNotConnect
    /// <summary>
    /// Set the display content of label of station information.But Not check for connect.
    /// </summary>
    /// <param name="infoList">Station information list.</param>
    public virtual void SetParameterInfoByOffsetForNotConnect(
        System.Collections.Generic.List<ConnectionPointProperty> infoList)
    {
        if (infoList == null)
        {
            throw new ArgumentNullException();
        }

        BaseLabel labelInfo = FindLabelByTypeKey(ToolDefine.LABELTYPE_INFODISPLAY);
        BaseLabel labelTip = FindLabelByTypeKey(ToolDefine.LABELTYPE_INITIALTEXT);
        if (infoList.Count <= 0)
        {
            this.Clear();
            if (null != labelInfo)
            {
                this.Add(labelInfo);
            }
            if (null != labelTip)
            {
                this.Add(labelTip);
            }
            return;
        }

        ConnectionPointProperty conProperty = infoList[0];
        // Only station labels are checked here. When there is no station label, the new labels are
        // appended, even if channel labels already exist.
        BaseLabel label = FindLabelByTypeKey(ToolDefine.LABELTYPE_STATIONNO);
        BaseLabelCollection currentLabels = CreateParameterLabelsByOffset(infoList);
        int currentCount = currentLabels.Count;

        // Each property yields a channel label and a station label when those numbers are given,
        // in that order, so each generated label is matched to the property it came from.
        int j = 0;
        for (int i = 0; i < infoList.Count; i++)
        {
            int nLabels = (string.IsNullOrEmpty(infoList[i].CHNoString) ? 0 : 1)
                + (string.IsNullOrEmpty(infoList[i].StationNoString) ? 0 : 1);
            for (int k = 0; (k < nLabels) && (j < currentCount); k++, j++)
            {
                // The Y offset is replaced with the stored LabelOffset height. The centre-based Y
                // computed during creation is discarded.
                currentLabels[j].OffsetY = infoList[i].LabelOffset.Height;
            }
        }
        
        if (currentCount > 0)
        {
            if (null == label)
            {
                this.AddRange(currentLabels);
            }
            else
            {
                int nCountAll = GetParameterLabelCount();
                if (currentCount != nCountAll)
                {
                    this.Clear();
                    if (null != labelInfo)
                    {
                        this.Add(labelInfo);
                    }
                    this.AddRange(currentLabels);
                    if (null != labelTip)
                    {
                        this.Add(labelTip);
                    }
                }
                else
                {
                    this.UpdateParameterLabels(currentLabels);
                }
            }
        }
    }
    #endregion
  }
}
