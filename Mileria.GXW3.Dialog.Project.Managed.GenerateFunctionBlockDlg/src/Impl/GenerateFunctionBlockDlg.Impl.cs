namespace Mileria.GXW3.Dialog.Project.Managed.GenerateFunctionBlockDlg.Impl
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Data;
  using System.Drawing;
  using System.Linq;
  using System.Text;
  using System.Windows.Forms;
  using Label = System.Windows.Forms.Label;
  using System.IO;
  using System.Runtime.InteropServices;
  using C1.Win.C1FlexGrid;

  using Mileria.GXW3.Controller.Checker.Managed;
  using Mileria.GXW3.Controller.Help.Managed.EManualController;
  using Mileria.GXW3.Domain.Managed.Lang;
  //using Mileria.GXW3.Domain.Managed.Lang.Member;
  using Mileria.GXW3.Entity.Managed;
  using Mileria.GXW3.Entity.Managed.Base;
  using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
  using Mileria.GXW3.Entity.Managed.Framework;
  using Mileria.GXW3.HardwareInfo.Managed;
  using Mileria.GXW3.ServiceBus.Managed;
  using Mileria.GXW3.ServiceBus.Managed.Dialog;
  using Mileria.GXW3.Standard.Managed;
  using Mileria.GXW3.Standard.Managed.Globalization;
  using Mileria.GXW3.Utility.Managed;
  using Mileria.GXW3.Utility.Managed.Storage.Base;
  using Mileria.GXW3.Utility.Managed.StaticConverter.DataType;
  using Mileria.GXW3.Utility.Managed.Translator.Lang;
  using Mileria.GXW3.Resource.StringTable.Managed;
  using Mileria.GXW3.Resource.Common;
  using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

  public partial class GenerateFunctionBlockDlg : Form, IGenerateFunctionBlockDlg, IDialog
  {
    /// <summary>Management for control of column of label defined grid.</summary>
    private enum Column
    {
      /// <summary>
      /// The member order is the grid column index, and the grid's column count is taken from this
      /// enum.
      /// </summary>
      CheckBox = 0,           // Label check box.
      DeviceLabelName,        // Label name of device.
      Separator,              // Separator of device label and label name.
      LabelName,              // Label name.
      DataType,               // Data type.
      Class,                  // Class.
    }

    /// <summary>E-Manual jump id</summary>
    private const string EManualJumpID = "3BA4";
    /// <summary>Max number of characters of the editor.</summary>
    private const int EditorMaxStringNum = 1024;
    /// <summary>Maximum number of function block instance name characters.</summary>
    private const int FBInstanceNameMaxStringNum = 256;
    /// <summary>Maximum number of label name characters.</summary>
    private const int LabelNameMaxStringNum = 256;

    /// <summary>Width of check box column of label defined grid.</summary>
    private const int GridCheckBoxColWidth = 23;
    /// <summary>Width of device label name column of label defined grid.</summary>
    private const int GridDeviceLabelNameColWidth = 110;
    /// <summary>Width of separator column of label defined grid.</summary>
    private const int GridSeparatorColWidth = 17;
    /// <summary>Width of label name column of label defined grid.</summary>
    private const int GridLabelNameColWidth = 104;
    /// <summary>Width of data type column of label defined grid.</summary>
    private const int GridDataTypeColWidth = 71;
    /// <summary>Width of class column of label defined grid.</summary>
    private const int GridClassColWidth = 103;
    /// <summary>Rows height of label defined grid.</summary>
    private const int GridRowsHeight = 17;
    /// <summary>Width of label defined grid.</summary>
    private const int GridWidth = 453;
    /// <summary>Height of label defined grid.</summary>
    private const int GridHeight = 202;

    /// <summary>Width of generate function block dialog.</summary>
    private const int DialogWidth = 506;
    /// <summary>Height of generate function block dialog.</summary>
    private const int DialogHeight = 538;

    /// <summary>Represents the data type length of fixed length string.</summary>
    private const int StringDataTypeLength = 32;

    /// <summary>String id of the dialog title.</summary>
    private const int ID_GenerateFB_Title = 2000001;
    /// <summary>String id of the dialog description.</summary>
    private const int ID_GenerateFB_DialogDescription = 2000002;
    /// <summary>String id of the function block instance setting label.</summary>
    private const int ID_GenerateFB_FBInstanceSetLabel = 2000003;
    /// <summary>String id of the function block instance name label.</summary>
    private const int ID_GenerateFB_FBInstanceNameLabel = 2000004;
    /// <summary>String id of the function block local label definition setting label.</summary>
    private const int ID_GenerateFB_FBLocalLabelDefineSetLabel = 2000005;
    /// <summary>String id of the grid description.</summary>
    private const int ID_GenerateFB_GridDescription = 2000006;
    /// <summary>String id of the defined label check box.</summary>
    private const int ID_GenerateFB_DefinedLabelCheckBox = 2000007;
    /// <summary>String id of the device label name column.</summary>
    private const int ID_GenerateFB_DeviceLabelNameColLabel = 2000008;
    /// <summary>String id of the separator column.</summary>
    private const int ID_GenerateFB_SeparatorColLabel = 2000009;
    /// <summary>String id of the function block local label column.</summary>
    private const int ID_GenerateFB_FBLocalLabelColLabel = 2000010;
    /// <summary>String id of the data type column.</summary>
    private const int ID_GenerateFB_DataTypeColLabel = 2000011;
    /// <summary>String id of the class column.</summary>
    private const int ID_GenerateFB_ClassColLabel = 2000012;
    /// <summary>String id of the manual button.</summary>
    private const int ID_GenerateFB_ManualBtn = 2000013;
    /// <summary>String id of the back button.</summary>
    private const int ID_GenerateFB_BackBtn = 2000014;
    /// <summary>String id of the execute button.</summary>
    private const int ID_GenerateFB_ExecuteBtn = 2000015;
    /// <summary>String id of the cancel button.</summary>
    private const int ID_GenerateFB_CancelBtn = 2000016;
    /// <summary>String id of the invalid function block instance name message.</summary>
    private const int IDS_GenerateFB_ERR0003 = 2000017;
    /// <summary>String id of the too long function block instance name message.</summary>
    private const int IDS_GenerateFB_ERR0008 = 2000018;
    /// <summary>String id of the empty function block instance name message.</summary>
    private const int IDS_GenerateFB_ERR0009 = 2000019;
    /// <summary>String id of the duplicated label name message.</summary>
    private const int IDS_GenerateFB_ERR0012 = 2000020;
    /// <summary>String id of the empty or too long label name message.</summary>
    private const int IDS_GenerateFB_ERR_InvalidLabelName = 2000021;

    /// <summary>Name of decorated character string which is undecorated.</summary>
    private static readonly Dictionary<long, string> m_dataTypePrefixDictionary =
    new Dictionary<long, string>{
      { (long)EntityLabelDatabaseUtil.VariableTypeEncode.NONE                        , string.Empty },
      { (long)EntityLabelDatabaseUtil.VariableTypeEncode.BOOL                        , "b"          },
      { (long)EntityLabelDatabaseUtil.VariableTypeEncode.UINT                        , "u"          },
      { (long)EntityLabelDatabaseUtil.VariableTypeEncode.UDINT                       , "ud"         },
      { (long)EntityLabelDatabaseUtil.VariableTypeEncode.WORD                        , "w"          },
      { (long)EntityLabelDatabaseUtil.VariableTypeEncode.DWORD                       , "d"          },
      { (long)EntityLabelDatabaseUtil.VariableTypeEncode.REAL                        , "e"          },
      { (long)EntityLabelDatabaseUtil.VariableTypeEncode.LREAL                       , "le"         },
      { (long)EntityLabelDatabaseUtil.VariableTypeEncode.TIME                        , "tm"         },
      { (long)EntityLabelDatabaseUtil.VariableTypeEncode.STRING                      , "s"          },
      { (long)EntityLabelDatabaseUtil.VariableTypeEncode.WSTRING                     , "ws"         },
      { (long)EntityLabelDatabaseUtil.VariableTypeEncode.STRUCTURE_PD                , "pd"         },
      { (long)EntityLabelDatabaseUtil.VariableTypeEncode.STRUCTURE_TD                , "td"         },
      { (long)EntityLabelDatabaseUtil.VariableTypeEncode.STRUCTURE_CD                , "cd"         },
      { (long)EntityLabelDatabaseUtil.VariableTypeEncode.STRUCTURE_LCD               , "lcd"        },
      { (long)EntityLabelDatabaseUtil.VariableTypeEncode.STRUCTURE_STD               , "std"        },
      { (long)EntityLabelDatabaseUtil.VariableTypeEncode.STRUCTURE_LSTD              , "lstd"       },
      { (long)EntityLabelDatabaseUtil.VariableTypeEncode.STRUCTURE_LTD               , "ltd"        },
    };

    /// <summary>Name of symbol which a corresponding symbol in G language.</summary>
    private static readonly Dictionary<long, string> m_classPrefixDictionary =
    new Dictionary<long, string>{
      { 4L                                                                           , "v_"         },
      { 5L                                                                           , "c_"         },
      { 6L                                                                           , "r_"         },
      { 7L                                                                           , "i_"         },
      { 9L                                                                           , "o_"         },
      { 10L                                                                          , "or_"        },
      { 11L                                                                          , "io_"        },
      { 12L                                                                          , "pb_"        },
      { 13L                                                                          , "pbr_"       },
    };

    /// <summary>Name of symbol which a corresponding device symbol in G language.</summary>
    private static readonly Dictionary<string, string> m_modifierSymbolConvertDictionary =
    new Dictionary<string, string> { {"#", "sh_" }, { "@", "at_" }, { "\\", "_" }, { "[", "_" }, { "]", string.Empty }, { ",", "_" }, { ".", "_" },};

    /// <summary>User string to variable translator.</summary>
    private UserStringToVariableTranslator m_us2v = null;
    /// <summary>Database of entity label.</summary>
    private EntityLabelDatabase m_entityLabelDatabase = null;
    /// <summary>Utility class of database of entity label.</summary>
    private EntityLabelDatabaseUtil m_entityLabelDatabaseUtil = null;
    /// <summary>Local label element.</summary>
    private IElement m_localLabelElement = null;

    /// <summary>Contents of generate function block dialog.</summary>
    private ST_GENERATEFB_INFO m_contents;
    /// <summary>Is it not change in dialog?</summary>
    /// <remarks>true if do not manipulate the dialog.</remarks>
    private bool m_bNotChanged = false;
    /// <summary>Is it not execute key press in edit?</summary>
    /// <remarks>true if do not execute.</remarks>
    private bool m_bNotKeyPressEdit = false;

    /// <summary>Width of check box column of label defined grid.</summary>
    private int m_gridCheckBoxColWidth = 0;
    /// <summary>Width of device label name column of label defined grid.</summary>
    private int m_gridDeviceLabelNameColWidth = 0;
    /// <summary>Width of separator column of label defined grid.</summary>
    private int m_gridSeparatorColWidth = 0;
    /// <summary>Width of label name column of label defined grid.</summary>
    private int m_gridLabelNameColWidth = 0;
    /// <summary>Width of data type column of label defined grid.</summary>
    private int m_gridDataTypeColWidth = 0;
    /// <summary>Width of class column of label defined grid.</summary>
    private int m_gridClassColWidth = 0;
    /// <summary>Width of label defined grid.</summary>
    private int m_gridWidth = 0;

    /// <summary>Root information.</summary>
    private string RootName = "Project";
    /// <summary>Dictionary of data type by id.</summary>
    private Dictionary<long, string> m_DataTypeDictionary = new Dictionary<long, string> { { 0, string.Empty } };
    /// <summary>Dictionary of class type by id.</summary>
    private Dictionary<string, long> m_classDictionary = new Dictionary<string, long>();
    /// <summary>Dictionary of generate label type name.</summary>
    private Dictionary<Tuple<string, long>, string> m_generateLabeNameDictionary = new Dictionary<Tuple<string, long>, string>();
    /// <summary>Dialog separator characters.</summary>
    private string m_strSeparator = string.Empty;

    /// <summary>
    /// Constructor.
    /// </summary>
    public GenerateFunctionBlockDlg()
    {
      InitializeComponent();

      using (var st = StringTable.CreateStringTable(this))
      {
        this.Text = st.GetString((GXW3StringID)ID_GenerateFB_Title);
        DialogDescriptionLabel.Text = st.GetString((GXW3StringID)ID_GenerateFB_DialogDescription);
        FBInstanceSetLabel.Text = st.GetString((GXW3StringID)ID_GenerateFB_FBInstanceSetLabel);
        FBInstanceNameLabel.Text = st.GetString((GXW3StringID)ID_GenerateFB_FBInstanceNameLabel);
        FBLocalLabelDefineSetLabel.Text = st.GetString((GXW3StringID)ID_GenerateFB_FBLocalLabelDefineSetLabel);
        GridDescriptionLabel.Text = st.GetString((GXW3StringID)ID_GenerateFB_GridDescription);
        DefinedLabelCheckBox.Text = st.GetString((GXW3StringID)ID_GenerateFB_DefinedLabelCheckBox);
        // These header cells use literal indices that must follow the Column enum order. The
        // separator text is kept for the data rows, not the header.
        LabelDefinedGrid[0, 0] = string.Empty;
        LabelDefinedGrid[0, 1] = st.GetString((GXW3StringID)ID_GenerateFB_DeviceLabelNameColLabel);
        LabelDefinedGrid[0, 2] = string.Empty;
        m_strSeparator = st.GetString((GXW3StringID)ID_GenerateFB_SeparatorColLabel);
        LabelDefinedGrid[0, 3] = st.GetString((GXW3StringID)ID_GenerateFB_FBLocalLabelColLabel);
        LabelDefinedGrid[0, 4] = st.GetString((GXW3StringID)ID_GenerateFB_DataTypeColLabel);
        LabelDefinedGrid[0, 5] = st.GetString((GXW3StringID)ID_GenerateFB_ClassColLabel);
        ManualBtn.Text = st.GetString((GXW3StringID)ID_GenerateFB_ManualBtn);
        BackBtn.Text = st.GetString((GXW3StringID)ID_GenerateFB_BackBtn);
        ExecuteBtn.Text = st.GetString((GXW3StringID)ID_GenerateFB_ExecuteBtn);
        CancelBtn.Text = st.GetString((GXW3StringID)ID_GenerateFB_CancelBtn);

        // Runs after all texts are set, using the font name from the same string table.
        FontSizeAdjustment.ChangeFontInControl(this, st.GetFontName());
      }

      // Sets the design sizes and stores the column widths that the resize handlers rely on.
      InitializeDlgAndGrid();

      LabelDefinedGrid.Rows.DefaultSize = GridRowsHeight;

      // Read-only columns are gray. UpdateGridRowBackColor also grays the label name and class of
      // each unchecked row.
      LabelDefinedGrid.Cols[(int)Column.CheckBox].StyleNew.BackColor = Color.White;
      LabelDefinedGrid.Cols[(int)Column.DeviceLabelName].StyleNew.BackColor = Color.Gainsboro;
      LabelDefinedGrid.Cols[(int)Column.Separator].StyleNew.BackColor = Color.Gainsboro;
      LabelDefinedGrid.Cols[(int)Column.LabelName].StyleNew.BackColor = Color.White;
      LabelDefinedGrid.Cols[(int)Column.DataType].StyleNew.BackColor = Color.Gainsboro;
      LabelDefinedGrid.Cols[(int)Column.Class].StyleNew.BackColor = Color.White;

      LabelDefinedGrid.Cols[(int)Column.CheckBox].AllowEditing = true;
      LabelDefinedGrid.Cols[(int)Column.DeviceLabelName].AllowEditing = false;
      LabelDefinedGrid.Cols[(int)Column.Separator].AllowEditing = false;
      LabelDefinedGrid.Cols[(int)Column.LabelName].AllowEditing = true;
      LabelDefinedGrid.Cols[(int)Column.DataType].AllowEditing = false;
      LabelDefinedGrid.Cols[(int)Column.Class].AllowEditing = true;

      IHWInfoProvider hwInfoProvider;
      new ServiceProvider().ProvideService<IHWInfoProvider>(out hwInfoProvider);

      Dictionary<ulong, string> allDataTypeMap = new Dictionary<ulong, string>();
      Dictionary<ulong, bool> allDataTypeIsUserMap = new Dictionary<ulong, bool>();
      hwInfoProvider.GetSimpleDataTypeList(out allDataTypeMap, out allDataTypeIsUserMap);

      foreach (var dataType in allDataTypeMap)
      {
        // Key 0 is already seeded with an empty name for rows that have no data type. Add throws
        // if the provider also returns 0 or a duplicate key.
        m_DataTypeDictionary.Add((long)dataType.Key, dataType.Value);
      }

      // Get class's list from HW information provider and set it on grid's combo list.
      var strComboList = string.Empty;
      var allClassIDmap = new Dictionary<int, string>();
      hwInfoProvider.GetClassTypeList(LABEL_TYPE.FB, out allClassIDmap);
      foreach (var classInfo in allClassIDmap)
      {
        // Class names map to their ids, and Add throws on a duplicate name. The combo list joins
        // the names with "|", so a, b and c give "a|b|c".
        m_classDictionary.Add(classInfo.Value, classInfo.Key);
        if (!string.IsNullOrEmpty(strComboList))
        {
          strComboList += "|";
        }
        strComboList += classInfo.Value;
      }
      LabelDefinedGrid.Cols[(int)Column.Class].ComboList = strComboList;

      // Register type of grid's column.
      LabelDefinedGrid.Cols[(int)Column.CheckBox].DataType = typeof(bool);
    }

    /// <summary>
    /// Close the dialog.
    /// </summary>
    /// <returns>Always true.</returns>
    public new bool Close()
    {
      // Returns true even when closing failed and the error message was shown.
      try
      {
        base.Close();
      }
      catch
      {
        ShowExceptionMessage();
      }

      return true;
    }

    /// <summary>
    /// Show the dialog as modal without contents.
    /// </summary>
    /// <returns>Always cancel.</returns>
    public DialogResult DoModal()
    {
      return DialogResult.Cancel;
    }

    /// <summary>
    /// Show the dialog as modeless.
    /// </summary>
    /// <param name="Parent">Handle of the parent window.</param>
    /// <returns>Always true.</returns>
    public bool DoModeless(IntPtr Parent)
    {
      return true;
    }

    /// <summary>
    /// Show the dialog as modal with the given contents.
    /// </summary>
    /// <param name="contents">Contents of generate function block dialog.</param>
    /// <returns>Result of the dialog.</returns>
    public DialogResult DoModal(ST_GENERATEFB_INFO contents)
    {
      InitializeDlgAndGrid();
      m_contents = contents;
      SetGenerateFunctionBlockDlg();
      // This is cleared after the grid is filled. When Back returns Retry and DoModal runs again
      // on these contents, the saved names are kept instead of being generated again.
      m_contents.bFirstShow = false;

      if (LabelDefinedGrid.Rows.Fixed < LabelDefinedGrid.Rows.Count)
      {
        // Selects the first label cell so the grid has a current cell, then moves focus to the
        // instance name box.
        FocusGridCell(LabelDefinedGrid.Rows.Fixed, (int)Column.LabelName);
        FBInstanceNameTextBox.Select();
      }

      // Back gives Retry, Execute gives OK after the checks pass, and Cancel or Escape gives
      // Cancel.
      return ShowDialog();
    }

    /// <summary>
    /// Get the contents of the dialog.
    /// </summary>
    /// <returns>Contents of generate function block dialog.</returns>
    public ST_GENERATEFB_INFO GetContents()
    {
      return m_contents;
    }

    /// <summary>
    /// Controls the text changed event of the text box.
    /// </summary>
    /// <param name="sender">The event source.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void OnTextBoxTextChanged(object sender, EventArgs e)
    {
      try
      {
        var sourceTextBox = sender as TextBox;
        var text = sourceTextBox.Text.ToString();
        var splitStrings = new string[] { };
        var separater = new string[] { "\r\n" };

        // Delete all after the line feed to make one line.
        splitStrings = text.Split(separater, StringSplitOptions.None);
        splitStrings = splitStrings[0].Split('\r');
        splitStrings = splitStrings[0].Split('\n');
        splitStrings = splitStrings[0].Split('\t');

        // Writes back only when something was cut off. This also ends the second TextChanged that
        // the assignment raises. Example: "abc\tdef" becomes "abc" with the caret at the end.
        if (text != splitStrings[0])
        {
          sourceTextBox.Text = splitStrings[0];
          sourceTextBox.SelectionStart = splitStrings[0].Length;
        }
      }
      catch (System.Exception)
      {
        ShowExceptionMessage();
      }
    }

    /// <summary>
    /// Controls the CheckedChanged event of the definedLabelCheckBox.
    /// </summary>
    /// <param name="sender">The event source.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void OnDefinedLabelCheckBoxCheckedChanged(object sender, EventArgs e)
    {
      try
      {
        // UpdateDefinedLabelCheckBox sets this before changing Checked from code. The flag is
        // consumed here so that sync is not pushed back onto every row.
        if(m_bNotChanged)
        {
          m_bNotChanged = false;
        }
        else
        {
          UpdateGridCheckBoxCol();
        }
      }
      catch (System.Exception)
      {
        ShowExceptionMessage();
      }
    }

    /// <summary>
    /// Controls a BackBtn_Click event of the browse.
    /// </summary>
    /// <param name="sender">The event source.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void BackBtn_Click(object sender, EventArgs e)
    {
      try
      {
        // Edits are saved without checks and are restored by the next DoModal.
        BackupDialogData();
        DialogResult = DialogResult.Retry;
      }
      catch (System.Exception)
      {
        ShowExceptionMessage();
      }
    }

    /// <summary>
    /// Controls a ExecuteBtn_Click event of the browse.
    /// </summary>
    /// <param name="sender">The event source.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void ExecuteBtn_Click(object sender, EventArgs e)
    {
      try
      {
        // A failed check has already shown its message, and the dialog stays open.
        if (!CheckDialogData())
        {
          return;
        }

        BackupDialogData();
        DialogResult = DialogResult.OK;
      }
      catch (System.Exception)
      {
        ShowExceptionMessage();
      }
    }

    /// <summary>
    /// Controls a CancelBtn_Click event of the browse.
    /// </summary>
    /// <param name="sender">The event source.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void CancelBtn_Click(object sender, EventArgs e)
    {
      try
      {
        DialogResult = DialogResult.Cancel;
      }
      catch (System.Exception)
      {
        ShowExceptionMessage();
      }
    }

    /// <summary>
    /// KeyPress event handler of this dialog.
    /// </summary>
    /// <param name="sender">event send object.</param>
    /// <param name="e">event parameter.</param>
    private void OnDlgKeyDown(object sender, KeyEventArgs e)
    {
      try
      {
        var handled = false;
        var keyCode = e.KeyCode;
        // The form sees keys before the focused control because KeyPreview is on.
        switch (keyCode)
        {
          case Keys.Return:
            if (AllowShortcut(e))
            {
              ExecuteBtn_Click(sender, e);
              handled = true;
            }
            break;
          case Keys.Escape:
            if (AllowShortcut(e))
            {
              CancelBtn_Click(sender, e);
              handled = true;
            }
            break;
          default:
            break;
        }

        e.Handled = handled;
      }
      catch (System.Exception)
      {
        ShowExceptionMessage();
      }
    }

    /// <summary>
    /// Resize event handler of this dialog.
    /// </summary>
    /// <param name="sender">event send object.</param>
    /// <param name="e">event parameter.</param>
    private void OnDlgResize(object sender, EventArgs e)
    {
      try
      {
        var diffWidth = 0;
        var diffHeight = 0;

        // The grid grows by as much as the dialog exceeds its design size, and MinimumSize keeps
        // both differences at zero or more. Example: a dialog 556 wide gives a grid 503 wide.
        diffWidth = this.Width - DialogWidth;
        diffHeight = this.Height - DialogHeight;

        LabelDefinedGrid.Width = GridWidth + diffWidth;
        m_gridWidth = LabelDefinedGrid.Width;
        LabelDefinedGrid.Height = GridHeight + diffHeight;
      }
      catch (System.Exception)
      {
        ShowExceptionMessage();
      }
    }

    /// <summary>
    /// SetupEditor event handler.
    /// </summary>
    /// <param name="sender">event send object.</param>
    /// <param name="e">event parameter.</param>
    private void OnGridSetupEditor(object sender, RowColEventArgs e)
    {
      try
      {
        if ((int)Column.LabelName == e.Col)
        {
          var textbox = LabelDefinedGrid.Editor as TextBox;
          if (textbox != null)
          {
            textbox.MaxLength = EditorMaxStringNum;
            // The same one-line rule is applied to the label name editor while the user types or
            // pastes.
            textbox.TextChanged += OnTextBoxTextChanged;
          }
        }
      }
      catch (System.Exception)
      {
        ShowExceptionMessage();
      }
    }

    /// <summary>
    /// AfterEdit event handler.
    /// </summary>
    /// <param name="sender">event send object.</param>
    /// <param name="e">event parameter.</param>
    private void OnGridAfterEdit(object sender, RowColEventArgs e)
    {
      try
      {
        if ((int)Column.CheckBox == e.Col)
        {
          UpdateGridRowBackColor(e.Row);
          UpdateDefinedLabelCheckBox();
        }
        else if ((int)Column.LabelName == e.Col)
        {
          var strText = LabelDefinedGrid[e.Row, e.Col].ToString();
          var splitStrings = new string[] { };
          var separater = new string[] { "\r\n" };

          // Delete all after the line feed to make one line.
          splitStrings = strText.Split(separater, StringSplitOptions.None);
          splitStrings = splitStrings[0].Split('\r');
          splitStrings = splitStrings[0].Split('\n');
          splitStrings = splitStrings[0].Split('\t');
          // On commit, the label name is cut at its first line break or tab.
          LabelDefinedGrid[e.Row, e.Col] = splitStrings[0];
        }
        else if ((int)Column.Class == e.Col)
        {
          var targetRow = e.Row;
          var deviceLabelName = LabelDefinedGrid[targetRow, (int)Column.DeviceLabelName].ToString();
          var beforeName = LabelDefinedGrid[targetRow, (int)Column.LabelName].ToString();
          LabelDefinedGrid[targetRow, (int)Column.DataType].ToString();
          var afterName = LabelDefinedGrid[targetRow, (int)Column.Class].ToString();
          // Data rows start after the single fixed header row, so grid row n maps to list index n
          // - 1.
          var bDevice = m_contents.stGridInfoList[targetRow - 1].bDevice;
          var lDataType = m_contents.stGridInfoList[targetRow - 1].lDataType;
          var currentLabeNameTuple = Tuple.Create(deviceLabelName, lDataType);
          // This holds the name last generated for this source name and data type. The label name
          // is replaced only if it still equals that name, so a name the user typed survives a
          // class change. The stored name is updated either way, so a later class change compares
          // against the newest generated name.
          var beforeLabeName = m_generateLabeNameDictionary[currentLabeNameTuple];
          var generateLabelName = GenerateLabelName(deviceLabelName, lDataType, m_classDictionary[afterName], bDevice);

          if (beforeLabeName.Equals(beforeName))
          {
            LabelDefinedGrid[targetRow, (int)Column.LabelName] = generateLabelName;
          }

          m_generateLabeNameDictionary[currentLabeNameTuple] = generateLabelName;
        }
      }
      catch (System.Exception)
      {
        ShowExceptionMessage();
      }
    }

    /// <summary>
    /// BeforeEdit event handler.
    /// </summary>
    /// <param name="sender">event send object.</param>
    /// <param name="e">event parameter.</param>
    private void OnGridBeforeEdit(object sender, RowColEventArgs e)
    {
      try
      {
        // Unchecked rows cannot edit the label name or the class. The check box stays editable so
        // the row can be turned back on.
        if (!LabelDefinedGrid[e.Row, (int)Column.CheckBox].Equals(true))
        {
          if (((int)Column.LabelName == e.Col) || ((int)Column.Class == e.Col))
          {
            e.Cancel = true;
          }
        }
      }
      catch (System.Exception)
      {
        ShowExceptionMessage();
      }
    }

    /// <summary>
    /// Controls the KeyDown event of grid.
    /// </summary>
    /// <param name="sender">event send object.</param>
    /// <param name="e">event parameter.</param>
    private void OnGridKeyDown(object sender, KeyEventArgs e)
    {
      if (e.Control && (Keys.C == e.KeyCode))
      {
        Copy();
        e.Handled = true;
      }

      if (e.Control && (Keys.V == e.KeyCode))
      {
        Paste();
        e.Handled = true;
      }

      // Cut copies the whole selection, but Delete clears only the label names of checked rows.
      if (e.Control && (Keys.X == e.KeyCode))
      {
        Copy();
        Delete();
        e.Handled = true;
      }

      if (Keys.Delete == e.KeyCode)
      {
        Delete();
        e.Handled = true;
      }
    }
    /// <summary>
    /// Controls the key down edit event of grid.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="C1.Win.C1FlexGrid.KeyEditEventArgs"/> instance containing the event data.</param>
    private void OnGridKeyDownEdit(object sender, KeyEditEventArgs e)
    {
      /// Processing ctrl+c
      if (e.Control && (Keys.C == e.KeyCode) && ((int)Column.Class == e.Col))
      {
        // Copies the item currently chosen in the open combo, which may differ from the committed
        // cell value.
        var combobox = (LabelDefinedGrid.Editor as ComboBox);
        string clipData = (string)combobox.SelectedItem;
        try
        {
          // Clipboard errors are ignored, and nothing is copied.
          Clipboard.SetDataObject(clipData);
        }
        catch{}
        m_bNotKeyPressEdit = true;
      }

      /// Procesing ctrl+v
      if (e.Control && (Keys.V == e.KeyCode) && ((int)Column.LabelName == e.Col))
      {
        var clipData = string.Empty;
        try
        {
          // An unreadable clipboard or non-text data leaves clipData empty, and the paste is
          // skipped.
          clipData = (string)Clipboard.GetDataObject().GetData(DataFormats.UnicodeText);
        }
        catch{}
        if (string.IsNullOrEmpty(clipData))
        {
          return;
        }

        var textbox = (LabelDefinedGrid.Editor as TextBox);
        // Returns false when the box is already full. In that case the flag stays clear and the
        // key press is not swallowed.
        if (!AddTextBox(textbox, clipData, EditorMaxStringNum))
        {
          return;
        }

        m_bNotKeyPressEdit = true;
      }
      return;
    }

    /// <summary>
    /// Controls the key press edit event of grid.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="C1.Win.C1FlexGrid.KeyPressEditEventArgs"/> instance containing the event data.</param>
    private void OnGridKeyPressEdit(object sender, KeyPressEditEventArgs e)
    {
      // OnGridKeyDownEdit sets this after it handles Ctrl+C or Ctrl+V itself. Swallowing the next
      // key press keeps the editor from also acting on the same keystroke. It is reset here, so it
      // covers exactly one key press.
      if (m_bNotKeyPressEdit)
      {
        m_bNotKeyPressEdit = false;
        e.Handled = true;
      }
    }

    /// <summary>
    /// Controls the resize event of grid.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void OnGridResize(object sender, EventArgs e)
    {
      try
      {
        var diffWidth = 0;

        // Only the label name column takes up a change in grid width; the other columns are set
        // back to their stored widths. Example: widening the grid by 50 from 453 turns a 104 label
        // column into 154.
        diffWidth = LabelDefinedGrid.Width - m_gridWidth;
        m_gridWidth = LabelDefinedGrid.Width;
        LabelDefinedGrid.Cols[(int)Column.CheckBox].Width = m_gridCheckBoxColWidth;
        LabelDefinedGrid.Cols[(int)Column.DeviceLabelName].Width = m_gridDeviceLabelNameColWidth;
        LabelDefinedGrid.Cols[(int)Column.Separator].Width = m_gridSeparatorColWidth;
        LabelDefinedGrid.Cols[(int)Column.LabelName].Width = m_gridLabelNameColWidth + diffWidth;
        // Stored so the next resize builds on the current width.
        m_gridLabelNameColWidth = LabelDefinedGrid.Cols[(int)Column.LabelName].Width;
        LabelDefinedGrid.Cols[(int)Column.DataType].Width = m_gridDataTypeColWidth;
        LabelDefinedGrid.Cols[(int)Column.Class].Width = m_gridClassColWidth;
      }
      catch (System.Exception)
      {
        ShowExceptionMessage();
      }
    }

    /// <summary>
    /// Controls the after resize column event of the label defined grid.
    /// </summary>
    /// <param name="sender">The event source.</param>
    /// <param name="e">The <see cref="C1.Win.C1FlexGrid.RowColEventArgs"/> instance containing the event data.</param>
    private void OnGridAfterResizeColumn(object sender, RowColEventArgs e)
    {
      try
      {
        // Keeps the stored widths in step with columns dragged by the user, so the next grid
        // resize does not undo them.
        m_gridCheckBoxColWidth = LabelDefinedGrid.Cols[(int)Column.CheckBox].Width;
        m_gridDeviceLabelNameColWidth = LabelDefinedGrid.Cols[(int)Column.DeviceLabelName].Width;
        m_gridSeparatorColWidth = LabelDefinedGrid.Cols[(int)Column.Separator].Width;
        m_gridLabelNameColWidth = LabelDefinedGrid.Cols[(int)Column.LabelName].Width;
        m_gridDataTypeColWidth = LabelDefinedGrid.Cols[(int)Column.DataType].Width;
        m_gridClassColWidth = LabelDefinedGrid.Cols[(int)Column.Class].Width;
      }
      catch (System.Exception)
      {
        ShowExceptionMessage();
      }
    }

    /// <summary>
    /// Copy the data.
    /// </summary>
    private void Copy()
    {
      var clipData = string.Empty;
      var cellData = string.Empty;
      var startRow = LabelDefinedGrid.Selection.r1;
      var endRow = LabelDefinedGrid.Selection.r2;
      var startCol = LabelDefinedGrid.Selection.c1;
      var endCol = LabelDefinedGrid.Selection.c2;

      // Cells are joined with tabs and rows with "\r\n", which is what Paste and
      // ClipTextToStringList split on.
      for (int row = startRow; row <= endRow; row++)
      {
        for (int col = startCol; col <= endCol; col++)
        {
          cellData = LabelDefinedGrid[row, col].ToString();
          clipData += cellData;

          if (col != endCol)
          {
            clipData += "\t";
          }
        }

        if (row != endRow)
        {
          clipData += "\r\n";
        }
      }
      try
      {
        Clipboard.SetDataObject(clipData);
      }
      catch{}
    }

    /// <summary>
    /// Paste the clip data to a grid.
    /// </summary>
    private void Paste()
    {
      var clipData = string.Empty;

      try
      {
        clipData = (string)Clipboard.GetDataObject().GetData(DataFormats.UnicodeText);
      }
      catch{}
      if (string.IsNullOrEmpty(clipData))
      {
        return;
      }
      var startRow = LabelDefinedGrid.Selection.r1;
      var startCol = LabelDefinedGrid.Selection.c1;
      // Pasting works only when the selection starts at or left of the label name column. Earlier
      // columns consume clip columns, but only the label name column is written.
      if ((int)Column.LabelName < startCol)
      {
        return;
      }

      var strClipData = ClipTextToStringList(clipData);

      var end = false;
      for (int row = startRow; row < LabelDefinedGrid.Rows.Count; row++)
      {
        // Example: with the selection starting in the device label column and the clip line
        // "D0\t-\tname", clip column 2 lands on the label name and "name" is written.
        for (int col = startCol; col <= (int)Column.Class; col++)
        {
          int clipDataRow = 0;
          int clipDataCol = 0;
          clipDataRow = row - startRow;
          // Stops after the last clip line. Clip lines beyond the last grid row are ignored.
          if (clipDataRow > strClipData.Count - 1)
          {
            end = true;
            break;
          }


          // An unchecked row, or a clip line too short to reach the column, ends that row. The
          // next grid row still takes the next clip line, so clip lines that fall on unchecked
          // rows are dropped.
          if (!LabelDefinedGrid[row, (int)Column.CheckBox].Equals(true) || (col - startCol) > strClipData[clipDataRow].Length - 1)
          {
            break;
          }

          if ((int)Column.LabelName == col)
          {
            clipDataCol = col - startCol;
            var cellData = strClipData[row - startRow][clipDataCol];
            var separater = new string[] { "\r\n" };
            var pasteData = cellData.Split(separater, StringSplitOptions.None)[0].
                            Split('\r')[0].
                            Split('\n')[0].
                            Split('\t')[0];

            // The pasted text is cut to the editor limit of 1024 characters.
            if (EditorMaxStringNum < pasteData.Length)
            {
              pasteData = pasteData.Substring(0, EditorMaxStringNum);
            }
            LabelDefinedGrid[row, col] = pasteData;
          }
        }

        if (end)
        {
          break;
        }
      }
    }

    /// <summary>
    /// Deleat the grid cell data.
    /// </summary>
    private void Delete()
    {
      var startRow = LabelDefinedGrid.Selection.r1;
      var endRow = LabelDefinedGrid.Selection.r2;
      var startCol = LabelDefinedGrid.Selection.c1;
      var endCol = LabelDefinedGrid.Selection.c2;

      // Label column only delete valid.
      if ((int)Column.LabelName < startCol || (int)Column.LabelName > endCol)
      {
        return;
      }

      for (int row = startRow; row < endRow + 1; row++)
      {
        // Stops at the first unchecked row; rows below it in the selection keep their names.
        if (!LabelDefinedGrid[row, (int)Column.CheckBox].Equals(true))
        {
          break;
        }

        LabelDefinedGrid[row, (int)Column.LabelName] = string.Empty;
      }
    }

    /// <summary>
    /// Generate a used name in the generate function block dialog's label name.
    /// </summary>
    /// <param name="strBeforeName">before conversion name.</param>
    /// <param name="lDataType">data type of label.</param>
    /// <param name="lClass">class of label.</param>
    /// <param name="bDevice">is device?</param>
    private string GenerateLabelName(string strBeforeName, long lDataType, long lClass, bool bDevice)
    {
      string classPrefix = string.Empty;
      string dataTypePrefix = string.Empty;
      string modifiedBoolPrefix = string.Empty;
      string modifiedIntPrefix = string.Empty;
      string workString = string.Empty;
      string strGenerateLabelName = string.Empty;

      // Any failure, such as a class or device data type missing from the prefix tables, shows the
      // exception message and returns an empty name, because the result is only assigned at the
      // end.
      try
      {
        // Prefix for class.
        classPrefix = m_classPrefixDictionary[lClass];

        // Device.
        workString = strBeforeName;

        // Only device.
        if (bDevice)
        {
          // Prefix for data type.
          dataTypePrefix = m_dataTypePrefixDictionary[lDataType];

          // Convert modified bool suffix
          var index = workString.IndexOf("@");
          if (-1 != index)
          {
            // Delete suffix from string.
            workString = workString.Replace("@", string.Empty);

            // Get replace string from dictionary.
            modifiedBoolPrefix = m_modifierSymbolConvertDictionary["@"];
          }

          // Convert modified int suffix
          index = workString.IndexOf("#");
          if (-1 != index)
          {
            // Delete suffix from string.
            workString = workString.Replace("#", string.Empty);

            // Get replace string from dictionary.
            modifiedIntPrefix = m_modifierSymbolConvertDictionary["#"];
          }
        }

        // For devices, "#" and "@" were already removed above; for other rows they stay in the
        // name. The other symbols map one for one: backslash, "[", "," and "." become "_" and "]"
        // is dropped, so "A[1,2]" becomes "A_1_2".
        foreach (var convertPair in m_modifierSymbolConvertDictionary)
        {
          // Delete modified symbols.
          if ("#" == convertPair.Key || "@" == convertPair.Key)
          {
            continue;
          }

          // Replace to underscore symbols.
          workString = workString.Replace(convertPair.Key, convertPair.Value);
        }

        // The parts are joined in a fixed order: class, "@" part, "#" part, data type, then the
        // converted name. For a device "D0[3]" with WORD and class key 4 this gives "v_" + "w" +
        // "D0_3" = "v_wD0_3". A device name holding "@" gets "at_" right after the class part.
        strGenerateLabelName = classPrefix + modifiedBoolPrefix + modifiedIntPrefix + dataTypePrefix + workString;

        // Sting head 1024 characters.
        if (EditorMaxStringNum < strGenerateLabelName.Length)
        {
          strGenerateLabelName = strGenerateLabelName.Remove(EditorMaxStringNum);
        }
      }
      catch (System.Exception)
      {
        ShowExceptionMessage();
      }

      return strGenerateLabelName;
    }

    /// <summary>
    /// Is allow shortcut judgment.
    /// </summary>
    /// <param name="e">key event args.</param>
    /// <returns>allow shortcut judgment.</returns>
    private bool AllowShortcut(KeyEventArgs e)
    {
      var keyCode = e.KeyCode;
      // Enter and Escape go to the control that owns them: a focused button, an open combo list,
      // or an open cell editor, where they commit or cancel the edit. Any other key returns true.
      if (Keys.Return == keyCode || Keys.Escape == keyCode)
      {
        // Escape or enter of dialog button.
        if (this.ActiveControl is Button)
        {
          return false;
        }

        // Escape or enter of combobox.
        if (this.ActiveControl is ComboBox)
        {
          if ((this.ActiveControl as ComboBox).DroppedDown)
          {
            return false;
          }
        }

        // Escape or enter of grid.
        if ( (LabelDefinedGrid.Editor) != null )
        {
          return false;
        }
      }

      return true;
    }

    /// <summary>
    /// The text stored in the clipboard, it is divided into lines and columns.
    /// </summary>
    /// <param name="clipData">The data copied to the clipboard.</param>
    /// <returns>>a list of columns of the row.</returns>
    private List<string[]> ClipTextToStringList(string clipData)
    {
      var stringList = new List<string[]> { };
      var separater = new string[] { "\r\n" };
      string[] compartmentList = null;
      string[] columnList = null;

      // Lines are split on "\r\n" and cells on tabs. A quoted cell therefore stays whole only when
      // its inner breaks are a bare "\n".
      foreach (var items in clipData.Split(separater, StringSplitOptions.None))
      {
        compartmentList = items.Split('\t');

        for (int columnListCnt = 0; columnListCnt < compartmentList.Length; columnListCnt++)
        {
          string pasteData = string.Empty;
          pasteData = TrimPasteData(compartmentList[columnListCnt]);
          compartmentList[columnListCnt] = pasteData;
        }

        stringList.Add(compartmentList);
      }
      return stringList;
    }

    /// <summary>
    /// Formatting paste data.
    /// </summary>
    /// <param name="pasteData">Data that should be formatted.</param>
    /// <returns>To format the data.</returns>
    private string TrimPasteData(string pasteData)
    {
      var trimData = pasteData;

      if (string.IsNullOrEmpty(trimData))
      {
        return trimData;
      }

      // This undoes spreadsheet-style quoting. A cell that starts with a quote and holds a line
      // feed loses its outer quotes, and doubled quotes become single ones. Example: the quoted
      // cell a""b, line feed, c becomes a"b, line feed, c.
      if ('"' == trimData[0] && 0 < trimData.IndexOf('\n'))
      {
        var last = trimData.LastIndexOf('"');
        if (0 < last )
        {
          trimData = trimData.Substring(1, last - 1) + trimData.Substring(last + 1);
          trimData = trimData.Replace("\"\"", "\"");
        }
      }
      return trimData;
    }

    /// <summary>
    /// Backup the dialog data.
    /// </summary>
    private void BackupDialogData()
    {
      try
      {
        // Names are stored trimmed.
        m_contents.strInstanceName = FBInstanceNameTextBox.Text.Trim();
        m_contents.bDefinedLabelCheckBox = DefinedLabelCheckBox.Checked;

        for (int row = LabelDefinedGrid.Rows.Fixed; row < LabelDefinedGrid.Rows.Count; row++)
        {
          var gridInfo = m_contents.stGridInfoList[row - 1];
          gridInfo.bCheckStatus = LabelDefinedGrid[row, (int)Column.CheckBox].Equals(true);

          var decName = LabelDefinedGrid[row, (int)Column.LabelName].ToString();
          gridInfo.strDecName = decName.Trim();

          var className = LabelDefinedGrid[row, (int)Column.Class].ToString();
          // Throws if the class cell holds a name that is not in the list. The exception message
          // is shown and the rows after it are not saved.
          gridInfo.lClass = m_classDictionary[className];

          // In the case of string memory, it retains memory information.
          if (((long)EntityLabelDatabaseUtil.VariableTypeEncode.STRING == gridInfo.lDataType)
           || ((long)EntityLabelDatabaseUtil.VariableTypeEncode.WSTRING == gridInfo.lDataType))
          {
            // String rows store their length as text in strDataTypeName, for example "32", or "-1"
            // when no length is known.
            if (0 < gridInfo.iStringLength)
            {
              gridInfo.strDataTypeName = gridInfo.iStringLength.ToString();
            }
            else
            {
              gridInfo.strDataTypeName = "-1";
            }
          }

          m_contents.stGridInfoList[row - 1] = gridInfo;
        }
      }
      catch (System.Exception)
      {
        ShowExceptionMessage();
      }
    }

    /// <summary>
    /// Check the dialog data.
    /// </summary>
    /// <returns>validation result.</returns>
    private bool CheckDialogData()
    {
      // The name is checked trimmed, and the grid is checked only if the name passes, so one click
      // shows at most one message.
      if (!CheckFBInstanceName(FBInstanceNameTextBox.Text.Trim()))
      {
        return false;
      }

      if (!CheckLabelDefinedInfo())
      {
        return false;
      }

      return true;
    }

    /// <summary>
    /// Check a function block instance name.
    /// </summary>
    /// <param name="fbInstanceName">Function block instance name.</param>
    /// <returns>Check result.</returns>
    private bool CheckFBInstanceName(string fbInstanceName)
    {
      // If the character string begins with "__", it is an error.
      if (fbInstanceName.StartsWith("__"))
      {
        ShowMessage((GXW3StringID)IDS_GenerateFB_ERR0003);
        return false;
      }

      // If there is character strings that can not be used as part of identifier "[" "]" "," "." "" are include, it is an error.
      if (0 <= fbInstanceName.IndexOfAny(new char[] {'[',']',',','.'}))
      {
        ShowMessage((GXW3StringID)IDS_GenerateFB_ERR0003);
        return false;
      }

      // K1 to K8 are special labels used in advanced special instruction that can not be used.
      if (2 <= fbInstanceName.Length
          && 0 <= fbInstanceName.Substring(0, 1).IndexOfAny(new char[] {'K', 'k'}) 
          && 0 <= fbInstanceName.Substring(1, 1).IndexOfAny(new char[] {'1', '2', '3', '4', '5', '6', '7', '8'}))
      {
        // Example: "K4abc" and "k8" are rejected, while "K9" and "K" are allowed.
        ShowMessage((GXW3StringID)IDS_GenerateFB_ERR0003);
        return false;
      }

      // KeyWord that can not be used as part of function block instance name.  (It is the same as variable name)
      if (!CheckFBInstanceNameKeyWord(fbInstanceName))
      {
        ShowMessage((GXW3StringID)IDS_GenerateFB_ERR0003);
        return false;
      }

      // Length limit check.
      if (FBInstanceNameMaxStringNum < fbInstanceName.Length)
      {
        // The rules run in order and the first failure decides the message. A name that is too
        // long and contains "." gets the invalid-name message. The box accepts 1024 characters,
        // but only 256 pass.
        ShowMessage((GXW3StringID)IDS_GenerateFB_ERR0008);
        return false;
      }

      // NULL check.
      if (string.IsNullOrEmpty(fbInstanceName))
      {
        // This runs after the rules above. For an empty name, only the keyword check can fail
        // first.
        ShowMessage((GXW3StringID)IDS_GenerateFB_ERR0009);
        return false;
      }

      return true;
    }

    /// <summary>
    /// Check label defined info.
    /// </summary>
    /// <returns>check result</returns>
    private bool CheckLabelDefinedInfo()
    {
      var strFBLocalLabelList = new List<string>();
      var strFBLocalLabel = string.Empty;

      bool sameLabel = false;
      bool blankLabel = false;
      for (int row = LabelDefinedGrid.Rows.Fixed; row < LabelDefinedGrid.Rows.Count; row++)
      {
        // Unchecked rows are not validated.
        if (!LabelDefinedGrid[row, (int)Column.CheckBox].Equals(true))
        {
          continue;
        }

        // Character string of capital letters.
        strFBLocalLabel = LabelDefinedGrid[row, (int)Column.LabelName].ToString().ToUpper(GXW3CultureInfo.CurrentCulture).Trim();

        // Only the first empty or too-long row is focused; later rows are not tested for this
        // rule.
        if (!blankLabel)
        {
          // Null check label name.
          if (string.IsNullOrEmpty(strFBLocalLabel))
          {
            FocusGridCell(row, (int)Column.LabelName);
            blankLabel = true;
          }

          // Length limit check label name.
          if (LabelNameMaxStringNum < strFBLocalLabel.Length)
          {
            FocusGridCell(row, (int)Column.LabelName);
            blankLabel = true;
          }
        }

        // The case where the same label name is linked.
        // Do not judge blank.
        if (-1 != strFBLocalLabelList.IndexOf(strFBLocalLabel) && !string.IsNullOrEmpty(strFBLocalLabel))
        {
          // A duplicate ends the scan at once. Its message wins over the empty-name message, and
          // focus goes to the duplicate even if an empty row came earlier.
          FocusGridCell(row, (int)Column.LabelName);
          sameLabel = true;
          break;
        }

        // Empty names are collected too, but the check above never counts them as duplicates.
        strFBLocalLabelList.Add(strFBLocalLabel);
      }

      if (sameLabel)
      {
        ShowMessage((GXW3StringID)IDS_GenerateFB_ERR0012);
        return false;
      }

      if (blankLabel)
      {
        ShowMessage((GXW3StringID)IDS_GenerateFB_ERR_InvalidLabelName);
        return false;
      }

      return true;
    }

    /// <summary>
    /// Show a message box.
    /// </summary>
    /// <param name="stringID">String id.</param>
    private void ShowMessage(GXW3StringID stringID)
    {
      // Message.
      var strMessage = string.Empty;
      using (var st = StringTable.CreateStringTable(this))
      {
        strMessage = st.GetString(stringID);
      }

      // MessageBox.
      using (var st = StringTable.CreateStringTable(this))
      {
        MessageBox.Show(
            strMessage,
            st.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
            MessageBoxButtons.OK,
            MessageBoxIcon.Asterisk,
            MessageBoxDefaultButton.Button1);
      }
    }

    /// <summary>
    /// Show a exception message box.
    /// </summary>
    private void ShowExceptionMessage()
    {
      using (var st = StringTable.CreateStringTable(this))
      {
        MessageBox.Show(
            st.GetString((GXW3StringID)StringID.IDS_COMMON_MSG_EXCEPTION),
            st.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
            MessageBoxButtons.OK,
            MessageBoxIcon.Error,
            MessageBoxDefaultButton.Button1);
      }
    }

    #region Get dialog's input data function

    /// <summary>
    /// Set GenerateFunctionBlockDlg.
    /// </summary>
    private void SetGenerateFunctionBlockDlg()
    {
      FBInstanceNameTextBox.Text = m_contents.strInstanceName;

      if (!m_contents.bFirstShow)
      {
        // Setting this may raise CheckedChanged and overwrite the old rows. The rows are rebuilt
        // from the saved check states right after, so those states decide.
        DefinedLabelCheckBox.Checked = m_contents.bDefinedLabelCheckBox;
      }
      else
      {
        // On the first show the check box keeps its designer default of checked, and the list is
        // completed from the project before any names are generated.
        AnalyzeAndSupplementGridInfo();
      }

      // Get column data.
      SetGenerateFunctionBlockDlgGrid();

      // Update back color.
      UpdateGridBackColor();
    }

    /// <summary>
    /// Set GenerateFunctionBlockDlg's grid.
    /// </summary>
    private void SetGenerateFunctionBlockDlgGrid()
    {
      // Delete all rows.
      while (LabelDefinedGrid.Rows.Fixed < LabelDefinedGrid.Rows.Count)
      {
        LabelDefinedGrid.RemoveItem();
      }

      var strClass = string.Empty;
      var strWork = string.Empty;
      // Keyed by source name and data type. The first row with a given pair wins, and a class
      // change on any row with that pair reads and updates the same entry.
      m_generateLabeNameDictionary = new Dictionary<Tuple<string, long>, string>();

      IDataTypeConverter dataTypeConverter = new DataTypeConverter();

      for (int i = 0; i < m_contents.stGridInfoList.Count; i++)
      {
        ST_GENERATEFB_GRID_INFO info;
        info.relatedLabelID = m_contents.stGridInfoList[i].relatedLabelID;
        info.strSrcName = m_contents.stGridInfoList[i].strSrcName;
        info.strDecName = m_contents.stGridInfoList[i].strDecName;
        info.lDataType = m_contents.stGridInfoList[i].lDataType;
        info.bDevice = m_contents.stGridInfoList[i].bDevice;
        info.bCheckStatus = m_contents.stGridInfoList[i].bCheckStatus;
        info.strDataTypeName = m_contents.stGridInfoList[i].strDataTypeName;
        info.lClass = m_contents.stGridInfoList[i].lClass;
        info.iKind = m_contents.stGridInfoList[i].iKind;
        info.arrayInfo = m_contents.stGridInfoList[i].arrayInfo;
        info.iStringLength = m_contents.stGridInfoList[i].iStringLength;

        strWork = GenerateLabelName(info.strSrcName, info.lDataType, info.lClass, info.bDevice);
        // Generated names replace the stored ones only on the first show. On later shows the names
        // saved by BackupDialogData are used.
        if (m_contents.bFirstShow)
        {
          // Set automatically generated name.
          info.strDecName = strWork;

          // When the data type cannot be acquired, the data type is set from HWInformation.
          if (string.IsNullOrEmpty(info.strDataTypeName))
          {
            // Used only when the project gave no name. A data type missing from the provider list
            // throws here.
            info.strDataTypeName = m_DataTypeDictionary[info.lDataType];
          }
        }
        else if (((long)EntityLabelDatabaseUtil.VariableTypeEncode.STRING == info.lDataType)
              || ((long)EntityLabelDatabaseUtil.VariableTypeEncode.WSTRING == info.lDataType))
        {
          // In case of a string type in later screen, memory size is displayed.
          info.strDataTypeName = m_DataTypeDictionary[info.lDataType];
        }

        // Since it is one data type character as it is permissible to translate in Japanese.
        var strOriginalDataTypeName = info.strDataTypeName;
        // Only the grid shows the localized name.
        info.strDataTypeName = dataTypeConverter.ConvertNameToLocalizeName(info.strDataTypeName);

        // The case of a string type is given the memory information.
        // It displays string memory information by localization.
        if ((long)EntityLabelDatabaseUtil.VariableTypeEncode.STRING == info.lDataType
          || (long)EntityLabelDatabaseUtil.VariableTypeEncode.WSTRING == info.lDataType)
        {
          var strMemory = string.Empty;
          if (0 < info.iStringLength)
          {
            // Example: a length of 32 shows "(32)". A length of 0 or less adds nothing.
            strMemory = "(" + info.iStringLength.ToString() + ")";
          }

          info.strDataTypeName = info.strDataTypeName + strMemory;
        }

        if (info.arrayInfo != null && 0 != info.arrayInfo.Count)
        {
          info.strDataTypeName = AddArrayTextForDataTypeName(info.strDataTypeName, info.arrayInfo);
        }

        // Maps the class id back to its combo name. ElementAt throws if the id is not in the
        // provider's class list.
        strClass = m_classDictionary.Where(dictionary => dictionary.Value == info.lClass).ElementAt(0).Key;

        var currentLabeNameTuple = Tuple.Create(info.strSrcName, info.lDataType);
        if (!m_generateLabeNameDictionary.ContainsKey(currentLabeNameTuple))
        {
          m_generateLabeNameDictionary.Add(currentLabeNameTuple, strWork);
        }

        // The values follow the Column enum order. The separator text goes into every data row.
        LabelDefinedGrid.AddItem(new object[] { info.bCheckStatus, info.strSrcName, m_strSeparator, info.strDecName, info.strDataTypeName, strClass });
        // The unlocalized name is put back without the length or range suffix, so the contents
        // never carry display text.
        info.strDataTypeName = strOriginalDataTypeName;
        m_contents.stGridInfoList[i] = info;
      }

      dataTypeConverter.Dispose();

      // After add rows to grid, call auto arrange row height.
      LabelDefinedGrid.AutoSizeRows();
    }

    /// <summary>
    /// Update grid back color.
    /// </summary>
    private void UpdateGridBackColor()
    {
      for (int row = LabelDefinedGrid.Rows.Fixed; row < LabelDefinedGrid.Rows.Count; row++)
      {
        UpdateGridRowBackColor(row);
      }
    }

    /// <summary>
    /// Update grid's row back color.
    /// </summary>
    /// <param name="iRow">row number</param>
    private void UpdateGridRowBackColor(int iRow)
    {
      if (!LabelDefinedGrid[iRow, (int)Column.CheckBox].Equals(true))
      {
        // These row colors sit on top of the column colors set in the constructor.
        LabelDefinedGrid.GetCellRange(iRow, (int)Column.LabelName).StyleNew.BackColor = Color.Gainsboro;
        LabelDefinedGrid.GetCellRange(iRow, (int)Column.Class).StyleNew.BackColor = Color.Gainsboro;
      }
      else
      {
        LabelDefinedGrid.GetCellRange(iRow, (int)Column.LabelName).StyleNew.BackColor = Color.White;
        LabelDefinedGrid.GetCellRange(iRow, (int)Column.Class).StyleNew.BackColor = Color.White;
      }
    }

    /// <summary>
    /// Update grid's Check Box Col.
    /// </summary>
    private void UpdateGridCheckBoxCol()
    {
      for (int iRow = LabelDefinedGrid.Rows.Fixed; iRow < LabelDefinedGrid.Rows.Count; iRow++)
      {
        // Every row follows the box, so a click on the box overrides the row check states set one
        // by one.
        LabelDefinedGrid[iRow, (int)Column.CheckBox] = DefinedLabelCheckBox.Checked;
        UpdateGridRowBackColor(iRow);
      }
    }

    /// <summary>
    /// Update defined label checkbox.
    /// </summary>
    private void UpdateDefinedLabelCheckBox()
    {
      // With no data rows the box is left as it is.
      if (LabelDefinedGrid.Rows.Fixed < LabelDefinedGrid.Rows.Count)
      {
        // judge same
        bool bSame = true;
        // The box ends up checked only if every row is checked. Example: two rows checked and one
        // unchecked leave the box unchecked.
        bool bFirst = LabelDefinedGrid[(int)LabelDefinedGrid.Rows.Fixed, (int)Column.CheckBox].Equals(true);
        for (int iRow = LabelDefinedGrid.Rows.Fixed; iRow < LabelDefinedGrid.Rows.Count; iRow++)
        {
          if (!LabelDefinedGrid[iRow, (int)Column.CheckBox].Equals(bFirst))
          {
            bSame = false;
            break;
          }
        }

        if (bSame)
        {
          if (bFirst != DefinedLabelCheckBox.Checked)
          {
            // The flag is set only when the value really differs, because CheckedChanged is raised
            // only on a change. A flag left set would swallow the next click by the user.
            m_bNotChanged = true;
            DefinedLabelCheckBox.Checked = bFirst;
          }
        }
        else
        {
          if (DefinedLabelCheckBox.Checked)
          {
            m_bNotChanged = true;
            DefinedLabelCheckBox.Checked = false;
          }
        }
      }
    }

    /// <summary>
    ///Focuses the grid cell.
    /// </summary>
    /// <param name="Row">The row.</param>
    /// <param name="Col">The col.</param>
    private void FocusGridCell(int Row, int Col)
    {
      LabelDefinedGrid.Select();
      LabelDefinedGrid.Focus();
      LabelDefinedGrid.Select(Row, Col);
    }

    #endregion


    /// <summary>
    /// Initialize dialog.
    /// </summary>
    private void InitializeDlgAndGrid()
    {
      // This runs on every DoModal, so each show starts at the design size.
      this.Width = DialogWidth;
      this.Height = DialogHeight;

      LabelDefinedGrid.Width = GridWidth;
      LabelDefinedGrid.Height = GridHeight;
      m_gridWidth = LabelDefinedGrid.Width;

      // Setting the grid size raises OnGridResize with the old stored widths. The column widths
      // set here then override that, and are stored for the next resize.
      LabelDefinedGrid.Cols[(int)Column.CheckBox].Width = GridCheckBoxColWidth;
      LabelDefinedGrid.Cols[(int)Column.DeviceLabelName].Width = GridDeviceLabelNameColWidth;
      LabelDefinedGrid.Cols[(int)Column.Separator].Width = GridSeparatorColWidth;
      LabelDefinedGrid.Cols[(int)Column.LabelName].Width = GridLabelNameColWidth;
      LabelDefinedGrid.Cols[(int)Column.DataType].Width = GridDataTypeColWidth;
      LabelDefinedGrid.Cols[(int)Column.Class].Width = GridClassColWidth;

      m_gridCheckBoxColWidth = LabelDefinedGrid.Cols[(int)Column.CheckBox].Width;
      m_gridDeviceLabelNameColWidth = LabelDefinedGrid.Cols[(int)Column.DeviceLabelName].Width;
      m_gridSeparatorColWidth = LabelDefinedGrid.Cols[(int)Column.Separator].Width;
      m_gridLabelNameColWidth = LabelDefinedGrid.Cols[(int)Column.LabelName].Width;
      m_gridDataTypeColWidth = LabelDefinedGrid.Cols[(int)Column.DataType].Width;
      m_gridClassColWidth = LabelDefinedGrid.Cols[(int)Column.Class].Width;
    }

    /// <summary>
    /// This runs only on the first show. An iKind 0 row with data type 0 is resolved as a label
    /// through the project. Other iKind 0 rows are devices. iKind 1 rows become devices with data
    /// type 0, which shows an empty type name.
    /// </summary>
    private void AnalyzeAndSupplementGridInfo()
    {
      // Analyze and Supplement grid information.
      for (int i = 0; i < m_contents.stGridInfoList.Count; i++)
      {
        var info = m_contents.stGridInfoList[i];

        if (0 == info.iKind)
        {
          // Label case.
          if (0 == info.lDataType)
          {
            info.bDevice = false;

            // Get data type and related label information.
            GetLabelDataTypeInfo(info.strSrcName, out info.lDataType, out info.strDataTypeName, out info.relatedLabelID, out info.arrayInfo, out info.iStringLength);
          }
          else
          {
            info.bDevice = true;

            // Set string length if data type is "s" or "ws".
            if (((long)EntityLabelDatabaseUtil.VariableTypeEncode.STRING == info.lDataType)
              || ((long)EntityLabelDatabaseUtil.VariableTypeEncode.WSTRING == info.lDataType))
            {
              // Must enter at least "s" after the G language conversion.
              info.iStringLength = StringDataTypeLength;
            }
            else if (IsSystemStructDataType(info.lDataType))
            {
              info.strDataTypeName = m_DataTypeDictionary[info.lDataType];

              IRoot rootData = null;
              using (var entityProvider = new EntityProvider())
              {
                rootData = entityProvider.FindRoot(RootName);
              }
              if (rootData != null)
              {
                foreach( var structData in rootData.FindDescendants(Project.Types.StructureData))
                {
                  // A system structure is linked to the project structure named "@" plus its type
                  // name, compared without case. The first match is used; with no match the id is
                  // left unchanged.
                  if (('@' + info.strDataTypeName).ToUpper(GXW3CultureInfo.CurrentCulture) == 
                      structData.Name.ToUpper(GXW3CultureInfo.CurrentCulture))
                  {
                    info.relatedLabelID = structData.Id;
                    break;
                  }

                }
              }
            }
          }
        }
        else if (1 == info.iKind)
        {
          // Variable case.
          info.lDataType = 0;
          info.bDevice = true;
        }

        m_contents.stGridInfoList[i] = info;
      }
    }

    private void GetLabelDataTypeInfo(string strInstanceName, out long lDataType, out string strDataTypeName, out ulong relatedLabelID, out List<Tuple<long, long>> arrayInfo, out int stringLength)
    {
      // The outputs start at 0, empty text and an empty list. A name that resolves to neither a
      // label nor a modified variable therefore leaves data type 0.
      lDataType = 0;
      strDataTypeName = string.Empty;
      relatedLabelID = 0;
      arrayInfo = new List<Tuple<long, long>>();
      stringLength = 0;

      // This must come first, because it also creates m_entityLabelDatabase, which is used below.
      var tVariable = GetUserStringToVariableTranslator().Translate(strInstanceName);

      bool bArrayIndex = false;
      tVariable = GetBasicVariable(tVariable, ref bArrayIndex);
      if (tVariable is DefinedLabel)
      {
        DefinedLabel definedLabel = tVariable as DefinedLabel;
        LabelInfo labelInfo = m_entityLabelDatabase.LookupById(definedLabel.Id);

        // A range is kept only for a whole array. An indexed element such as "A[2]" is treated as
        // its element type.
        if (labelInfo.LabelType.IsArray() && !bArrayIndex)
        {
          foreach (var item in labelInfo.LabelType.Dimensions)
          {
            arrayInfo.Add(Tuple.Create(item.MinIndex, item.Size));
          }
        }

        lDataType = m_entityLabelDatabaseUtil.EncodeVariableType(labelInfo.VariableType);

        // If it is a structure type, get the type name.
        if ((lDataType == 265L)
        || (lDataType == 267L))
        {
          IRowData iRowData = null;
          m_entityLabelDatabase.Info.SeeLabelInfoByLabelName((labelInfo.DomainInfo.DomainId as PouId).ElementId, labelInfo.Name, ref iRowData);
          List<IColumnData> datalist = new List<IColumnData>();
          iRowData.GetColumnDataByColumnID(new List<Project.COLUMNID_LIST> { Project.COLUMNID_LIST.COLUMNID_DATATYPE }, datalist);

          // Only true user structure.
          long structDataType = datalist[0].ColumnLongValue;
          if (99L != structDataType)
          {
            lDataType = structDataType;
          }

          // Alias label data.
          if (4 == iRowData.VarType)
          {
            UpdateToAliasuRowData(ref iRowData);
          }

          strDataTypeName = datalist[0].ColumnStringValue;
          List<IRelationData> list = new List<IRelationData>();
          iRowData.GetRelatedLabelData(list);

          relatedLabelID = list[0].RelatedLabelID;
        }
        else if ((lDataType == ((long)EntityLabelDatabaseUtil.VariableTypeEncode.STRING))
              || (lDataType == ((long)EntityLabelDatabaseUtil.VariableTypeEncode.WSTRING)))
        {
          var stringTypeInfo = labelInfo.LabelType as StringTypeInfo;
          stringLength = stringTypeInfo.Length;
        }
      }
      else if (tVariable is ModifiedVariable)
      {
        ModifiedVariable modifiedVariable = tVariable as ModifiedVariable;
        if (modifiedVariable.Modifier is DotsConst)
        {
          lDataType = (long)EntityLabelDatabaseUtil.VariableTypeEncode.BOOL;
        }
        else if (modifiedVariable.Modifier is KsConst)
        {
          var modifiedIntVariable = modifiedVariable.Modifier as KsConst;
          // Example: a value of 3 gives WORD and 6 gives DWORD. Values outside 1 to 8 leave data
          // type 0.
          if (1 <= modifiedIntVariable.Value
           && 4 >= modifiedIntVariable.Value)
          {
            lDataType = (long)EntityLabelDatabaseUtil.VariableTypeEncode.WORD;
          }
          else if (5 <= modifiedIntVariable.Value
                && 8 >= modifiedIntVariable.Value)
          {
            lDataType = (long)EntityLabelDatabaseUtil.VariableTypeEncode.DWORD;
          }
        }
      }
    }

    /// <summary>
    /// Get Basic Variable form variable.
    /// </summary>
    /// <param name="variable">variable to process.</param>
    /// <param name="bHasArrayIndex">has array index?</param>
    /// <returns>label info</returns>
    private Variable GetBasicVariable(Variable variable, ref bool bHasArrayIndex)
    {
      // Unwraps block, instance member and array wrappers down to the innermost variable.
      // bHasArrayIndex turns true once any array index is met and is never reset here. Types not
      // listed are returned unchanged.
      if (variable is DefinedLabel)
      {
        return variable;
      }
      else if (variable is BlockVariable)
      {
        BlockVariable workVariable = variable as BlockVariable;
        return GetBasicVariable(workVariable.Entry, ref bHasArrayIndex);
      }
      else if (variable is ModifiedVariable)
      {
        return variable;
      }
      else if (variable is InstanceMember)
      {
        InstanceMember workVariable = variable as InstanceMember;
        return GetBasicVariable(workVariable.Member, ref bHasArrayIndex);
      }
      else if (variable is ArrayMember)
      {
        ArrayMember workVariable = variable as ArrayMember;
        bHasArrayIndex = true;
        return GetBasicVariable(workVariable.Array, ref bHasArrayIndex);
      }

      return variable;
    }

    /// <summary>
    /// A variable counts as a device if it is an AbstractDevice or a BlockVariable, or a
    /// ModifiedVariable whose base is one. Null gives false.
    /// </summary>
    private bool IsDevice(Variable variable)
    {
      bool bDevice = false;
      if (variable != null)
      {
        if ((variable is AbstractDevice) || (variable is BlockVariable))
        {
          bDevice = true;
        }
        else if (variable is ModifiedVariable)
        {
          return IsDevice(((ModifiedVariable)variable).Base);
        }
      }

      return bDevice;
    }

    /// <summary>
    /// Get user string to variable translator.
    /// </summary>
    /// <returns>User string to variable translator.</returns>
    private UserStringToVariableTranslator GetUserStringToVariableTranslator()
    {
      // Built once per dialog from m_contents.pouId at first use, taking the first local label
      // child. Later DoModal calls reuse it even with other contents.
      if (m_us2v == null)
      {
        var pouElement = new EntityProvider().FindElement(m_contents.pouId);

        // Get local label.
        m_localLabelElement = pouElement.FindChildren(Project.Types.LocalLabel)[0];

        // Create label database.
        var pouId = new PouId(m_localLabelElement.Id);
        var adapterFactory = new EntityAdapterFactory();
        m_entityLabelDatabase = new EntityLabelDatabase(pouId, adapterFactory, RootName);
        m_entityLabelDatabaseUtil = new EntityLabelDatabaseUtil(adapterFactory, RootName);
        AbstractLabelDatabase iLabelDatabase = m_entityLabelDatabase;

        m_us2v = new UserStringToVariableTranslator(iLabelDatabase);
      }

      return m_us2v;
    }

    /// <summary>
    /// Add a text to the text box.
    /// </summary>
    /// <param name="textBox">Textbox that copies clipboard data.</param>
    /// <param name="addText">Text copied to clipboard.</param>
    /// <param name="maxLength">Maximum character length of text box.</param>
    /// <returns>true if the character string was connected.</returns>
    private bool AddTextBox(TextBox textBox, string addText, int maxLength)
    {
      // Delete all after the line feed to make one line.
      var separater = new string[] { "\r\n" };
      // Only the part before the first line break or tab is pasted.
      addText = addText.Split(separater, StringSplitOptions.None)[0].
                        Split('\r')[0].
                        Split('\n')[0].
                        Split('\t')[0];

      // With a selection, the paste replaces it and may use the selected length plus the free
      // space. Example: with a 1024 limit, 1024 characters and 10 selected allow 10 characters.
      if (!string.IsNullOrEmpty(textBox.SelectedText))
      {
        // Maximum number of allowed - (current number - selected range numbers).
        int selectedAddTextLength = maxLength - (textBox.TextLength - textBox.SelectedText.Length);
        if (selectedAddTextLength < addText.Length)
        {
          textBox.SelectedText = addText.Substring(0, selectedAddTextLength);
        }
        else
        {
          textBox.SelectedText = addText;
        }
        return true;
      }
      // Without a selection, a full box takes nothing.
      if (maxLength <= textBox.Text.Length)
      {
        return false;
      }

      // Insert in the current cursor position and pasted clipboard data.
      var selectionStart = textBox.SelectionStart;
      var pasteClipDataText = string.Empty;
      pasteClipDataText = textBox.Text.Substring(0, selectionStart);
      // Example: with a 1024 limit, 1020 characters and "ABCDEFG" pasted, only "ABCD" is inserted
      // at the caret.
      var addTextLength = maxLength - textBox.Text.Length;
      var compensationDirection = 0;
      if (addTextLength < addText.Length)
      {
        pasteClipDataText += addText.Substring(0, addTextLength);
        compensationDirection = addTextLength;
      }
      else
      {
        pasteClipDataText += addText;
        compensationDirection = addText.Length;
      }
      // The text after the caret is cut off first and written back through SelectedText, so it
      // follows the pasted part.
      addText = textBox.Text.Substring(selectionStart);
      textBox.Text = pasteClipDataText;
      textBox.SelectionStart = selectionStart + compensationDirection;
      textBox.SelectedText = addText;


      return true;
    }

    /// <summary>
    /// Add array text for data type name.
    /// </summary>
    /// <param name="strDataTypeName">before adding array text.</param>
    /// <param name="arrayInfo">array information.</param>
    /// <returns>after adding array text.</returns>
    private string AddArrayTextForDataTypeName(string strDataTypeName, List<Tuple<long, long>> arrayInfo)
    {
      // Item1 is the lowest index and Item2 the size, so the upper bound is Item1 + Item2 - 1.
      // Example: "WORD" with (0, 10) and (1, 3) gives "WORD(0..9, 1..3) ", with a trailing space.
      // An empty list returns the name unchanged.
      string strWork = string.Empty;
      for (int i = 0; i < arrayInfo.Count; i++)
      {
        if (i == 0)
        {
          strWork = "(";
        }

        strWork += arrayInfo[i].Item1.ToString();
        strWork += "..";
        strWork += (arrayInfo[i].Item1 + arrayInfo[i].Item2 - 1).ToString();

        if (i + 1 < arrayInfo.Count)
        {
          strWork += ", ";
        }
        else
        {
          strWork += ") ";
        }
      }

      return strDataTypeName + strWork;
    }

    /// <summary>
    /// Is system struct data type?
    /// </summary>
    /// <param name="lDataType">Data type.</param>
    /// <returns>System struct data type is true.</returns>
    private bool IsSystemStructDataType(long lDataType)
    {
      bool isSyutemStruct = false;

      if ((long)EntityLabelDatabaseUtil.VariableTypeEncode.STRUCTURE_TD == lDataType
       || (long)EntityLabelDatabaseUtil.VariableTypeEncode.STRUCTURE_CD == lDataType
       || (long)EntityLabelDatabaseUtil.VariableTypeEncode.STRUCTURE_LCD == lDataType
       || (long)EntityLabelDatabaseUtil.VariableTypeEncode.STRUCTURE_STD == lDataType
       || (long)EntityLabelDatabaseUtil.VariableTypeEncode.STRUCTURE_LSTD == lDataType
       || (long)EntityLabelDatabaseUtil.VariableTypeEncode.STRUCTURE_LTD == lDataType)
      {
        isSyutemStruct = true;
      }

      return isSyutemStruct;
    }

    /// <summary>
    /// Update to the type of alias struct type by the original row data.
    /// </summary>
    /// <param name="rowData">Copy source row data</param>
    private void UpdateToAliasuRowData(ref IRowData rowData)
    {
      List<IRelationData> relatedList = new List<IRelationData>();
      IRelationData relatedData = null;
      rowData.GetRelatedLabelDataEx(relatedList);
      relatedData = relatedList.FirstOrDefault();

      if (relatedData != null)
      {
        using (var entityProvider = new EntityProvider())
        {
          var element = entityProvider.FindElement(relatedData.LabelID);
          if (element is ILabelBase)
          {
            List<int> idlist = new List<int>();
            List<IRowData> rowDataList = new List<IRowData>();
            idlist.Add(relatedData.RowID);
            (element as ILabelBase).GetRowData(idlist, rowDataList);

            if (0 < rowDataList.Count)
            {
              rowData = null;
              rowData = rowDataList.First();
            }
          }
        }
      }
    }

    #region Component

    /// <summary>Container of components.</summary>
    private System.ComponentModel.IContainer components = null;
    private Label DialogDescriptionLabel;
    private Label FBInstanceSetLabel;
    private TableLayoutPanel FBInstanceSetSplitter;
    private Label FBInstanceNameLabel;
    private TextBox FBInstanceNameTextBox;
    private Label FBLocalLabelDefineSetLabel;
    private TableLayoutPanel FBLocalLabelDefineSetSplitter;
    private Label GridDescriptionLabel;
    private CheckBox DefinedLabelCheckBox;
    private C1FlexGrid LabelDefinedGrid;
    private Button ManualBtn;
    private Button BackBtn;
    private Button ExecuteBtn;
    private Button CancelBtn;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Initialize the controls of the dialog.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GenerateFunctionBlockDlg));
      this.DialogDescriptionLabel = new Label();
      this.FBInstanceSetLabel = new Label();
      this.FBInstanceSetSplitter = new TableLayoutPanel();
      this.FBInstanceNameLabel = new Label();
      this.FBInstanceNameTextBox = new TextBox();
      this.FBLocalLabelDefineSetLabel = new Label();
      this.FBLocalLabelDefineSetSplitter = new TableLayoutPanel();
      this.GridDescriptionLabel = new Label();
      this.DefinedLabelCheckBox = new CheckBox();
      this.LabelDefinedGrid = new C1FlexGrid();
      this.ManualBtn = new Button();
      this.BackBtn = new Button();
      this.ExecuteBtn = new Button();
      this.CancelBtn = new Button();
      ((System.ComponentModel.ISupportInitialize)(this.LabelDefinedGrid)).BeginInit();
      this.SuspendLayout();
      //
      // DialogDescriptionLabel
      //
      this.DialogDescriptionLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.DialogDescriptionLabel.Location = new Point(10, 13);
      this.DialogDescriptionLabel.Name = "DialogDescriptionLabel";
      this.DialogDescriptionLabel.Size = new Size(457, 43);
      //
      // FBInstanceSetLabel
      //
      this.FBInstanceSetLabel.AutoSize = true;
      this.FBInstanceSetLabel.Location = new Point(10, 64);
      this.FBInstanceSetLabel.Name = "FBInstanceSetLabel";
      this.FBInstanceSetLabel.Size = new Size(143, 12);
      //
      // FBInstanceSetSplitter
      //
      this.FBInstanceSetSplitter.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.FBInstanceSetSplitter.AutoSize = true;
      this.FBInstanceSetSplitter.Height = 1;
      this.FBInstanceSetSplitter.Width = 239;
      this.FBInstanceSetSplitter.BorderStyle = BorderStyle.None;
      this.FBInstanceSetSplitter.ForeColor = SystemColors.ControlDark;
      this.FBInstanceSetSplitter.Name = "FBInstanceSetSplitter";
      this.FBInstanceSetSplitter.Location = new Point(234, 69);
      this.FBInstanceSetSplitter.RowCount = 0;
      this.FBInstanceSetSplitter.ColumnCount = 0;
      this.FBInstanceSetSplitter.BackColor = SystemColors.ControlDark;
      //
      // FBInstanceNameLabel
      //
      this.FBInstanceNameLabel.AutoSize = true;
      this.FBInstanceNameLabel.Location = new Point(20, 94);
      this.FBInstanceNameLabel.Name = "FBInstanceNameLabel";
      this.FBInstanceNameLabel.Size = new Size(143, 12);
      this.FBInstanceNameLabel.TabIndex = 0;
      //
      // FBInstanceNameTextBox
      //
      this.FBInstanceNameTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.FBInstanceNameTextBox.AutoSize = true;
      this.FBInstanceNameTextBox.Location = new Point(234, 94);
      this.FBInstanceNameTextBox.Name = "FBInstanceNameTextBox";
      this.FBInstanceNameTextBox.Size = new Size(239, 20);
      this.FBInstanceNameTextBox.MaxLength = EditorMaxStringNum;
      this.FBInstanceNameTextBox.TextChanged += new EventHandler(this.OnTextBoxTextChanged);
      this.FBInstanceNameTextBox.TabIndex = 1;
      //
      // FBLocalLabelDefineSetLabel
      //
      this.FBLocalLabelDefineSetLabel.AutoSize = true;
      this.FBLocalLabelDefineSetLabel.Location = new Point(10, 130);
      this.FBLocalLabelDefineSetLabel.Name = "FBLocalLabelDefineSetLabel";
      this.FBLocalLabelDefineSetLabel.Size = new Size(160, 12);
      //
      // FBLocalLabelDefineSetSplitter
      //
      this.FBLocalLabelDefineSetSplitter.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.FBLocalLabelDefineSetSplitter.AutoSize = true;
      this.FBLocalLabelDefineSetSplitter.Height = 1;
      this.FBLocalLabelDefineSetSplitter.Width = 239;
      this.FBLocalLabelDefineSetSplitter.BorderStyle = BorderStyle.None;
      this.FBLocalLabelDefineSetSplitter.ForeColor = SystemColors.ControlDark;
      this.FBLocalLabelDefineSetSplitter.Name = "FBLocalLabelDefineSetSplitter";
      this.FBLocalLabelDefineSetSplitter.Location = new Point(234, 135);
      this.FBLocalLabelDefineSetSplitter.RowCount = 0;
      this.FBLocalLabelDefineSetSplitter.ColumnCount = 0;
      this.FBLocalLabelDefineSetSplitter.BackColor = SystemColors.ControlDark;
      //
      // GridDescriptionLabel
      //
      this.GridDescriptionLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.GridDescriptionLabel.Location = new Point(20, 150);
      this.GridDescriptionLabel.Name = "GridDescriptionLabel";
      this.GridDescriptionLabel.Size = new Size(465, 72);
      //
      // DefinedLabelCheckBox
      //
      this.DefinedLabelCheckBox.AutoSize = true;
      this.DefinedLabelCheckBox.Checked = true;
      this.DefinedLabelCheckBox.CheckedChanged += new EventHandler(this.OnDefinedLabelCheckBoxCheckedChanged);
      this.DefinedLabelCheckBox.Location = new Point(20, 227);
      this.DefinedLabelCheckBox.Name = "DefinedLabelCheckBox";
      this.DefinedLabelCheckBox.Size = new Size(424, 12);
      this.DefinedLabelCheckBox.TabIndex = 2;
      //
      // LabelDefinedGrid
      //
      this.LabelDefinedGrid.AllowDragging = AllowDraggingEnum.None;
      this.LabelDefinedGrid.AllowSorting = AllowSortingEnum.None;
      this.LabelDefinedGrid.AutoClipboard = true;
      this.LabelDefinedGrid.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
      this.LabelDefinedGrid.ColumnInfo = resources.GetString("LabelDefinedGrid.ColumnInfo");
      this.LabelDefinedGrid.ExtendLastCol = true;
      this.LabelDefinedGrid.EditOptions ^= EditFlags.CycleOnDoubleClick | EditFlags.DelayedCommit;
      this.LabelDefinedGrid.HighLight = HighLightEnum.WithFocus;
      this.LabelDefinedGrid.Location = new Point(20, 253);
      this.LabelDefinedGrid.Name = "LabelDefinedGrid";
      this.LabelDefinedGrid.Size = new Size(GridWidth, GridHeight);
      this.LabelDefinedGrid.ShowSortPosition = ShowSortPositionEnum.None;
      this.LabelDefinedGrid.TabIndex = 3;
      this.LabelDefinedGrid.Rows.Count = 1;
      this.LabelDefinedGrid.Rows.Fixed = 1;
      this.LabelDefinedGrid.Cols.Count = Enum.GetNames(typeof(Column)).Length;
      this.LabelDefinedGrid.Cols.Fixed = 0;
      this.LabelDefinedGrid.ScrollOptions = ScrollFlags.DelayedScroll;
      this.LabelDefinedGrid.SelectionMode = SelectionModeEnum.CellRange;
      this.LabelDefinedGrid.KeyDown += new KeyEventHandler(this.OnGridKeyDown);
      this.LabelDefinedGrid.KeyDownEdit += new KeyEditEventHandler(this.OnGridKeyDownEdit);
      this.LabelDefinedGrid.KeyPressEdit += new KeyPressEditEventHandler(this.OnGridKeyPressEdit);
      this.LabelDefinedGrid.AfterEdit += new RowColEventHandler(this.OnGridAfterEdit);
      this.LabelDefinedGrid.BeforeEdit += new RowColEventHandler(this.OnGridBeforeEdit);
      this.LabelDefinedGrid.SetupEditor += new RowColEventHandler(this.OnGridSetupEditor);
      this.LabelDefinedGrid.Resize += new EventHandler(this.OnGridResize);
      this.LabelDefinedGrid.AfterResizeColumn += new RowColEventHandler(this.OnGridAfterResizeColumn);
      //
      // ManualBtn
      //
      this.ManualBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      this.ManualBtn.Click += new EventHandler(this.ManualBtn_Click);
      this.ManualBtn.Location = new Point(20, 459);
      this.ManualBtn.Name = "ManualBtn";
      this.ManualBtn.Size = new Size(91, 25);
      this.ManualBtn.TabIndex = 4;
      this.ManualBtn.UseVisualStyleBackColor = true;
      //
      // BackBtn
      //
      this.BackBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      this.BackBtn.Click += new EventHandler(this.BackBtn_Click);
      this.BackBtn.Location = new Point(180, 459);
      this.BackBtn.Name = "BackBtn";
      this.BackBtn.Size = new Size(91, 25);
      this.BackBtn.TabIndex = 5;
      this.BackBtn.UseVisualStyleBackColor = true;
      //
      // ExecuteBtn
      //
      this.ExecuteBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      this.ExecuteBtn.Click += new EventHandler(this.ExecuteBtn_Click);
      this.ExecuteBtn.Location = new Point(280, 459);
      this.ExecuteBtn.Name = "ExecuteBtn";
      this.ExecuteBtn.Size = new Size(91, 25);
      this.ExecuteBtn.TabIndex = 6;
      this.ExecuteBtn.UseVisualStyleBackColor = true;
      //
      // CancelBtn
      //
      this.CancelBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      this.CancelBtn.Click += new EventHandler(this.CancelBtn_Click);
      this.CancelBtn.Location = new Point(380, 459);
      this.CancelBtn.Name = "CancelBtn";
      this.CancelBtn.Size = new Size(91, 25);
      this.CancelBtn.TabIndex = 7;
      this.CancelBtn.UseVisualStyleBackColor = true;
      //
      // GenerateFunctionBlockDlg
      //
      this.AutoScaleDimensions = new SizeF(6F, 12F);
      this.AutoScaleMode = AutoScaleMode.None;
      this.Size = new Size(DialogWidth, DialogHeight);
      this.Controls.Add(this.FBInstanceSetSplitter);
      this.Controls.Add(this.FBLocalLabelDefineSetSplitter);
      this.Controls.Add(this.DialogDescriptionLabel);
      this.Controls.Add(this.FBInstanceSetLabel);
      this.Controls.Add(this.FBInstanceNameLabel);
      this.Controls.Add(this.FBInstanceNameTextBox);
      this.Controls.Add(this.FBLocalLabelDefineSetLabel);
      this.Controls.Add(this.GridDescriptionLabel);
      this.Controls.Add(this.DefinedLabelCheckBox);
      this.Controls.Add(this.ManualBtn);
      this.Controls.Add(this.BackBtn);
      this.Controls.Add(this.ExecuteBtn);
      this.Controls.Add(this.CancelBtn);
      this.Controls.Add(this.LabelDefinedGrid);
      this.FormBorderStyle = FormBorderStyle.FixedSingle;
      this.Font = new Font("Tahoma", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
      this.KeyPreview = true;
      this.FormBorderStyle = FormBorderStyle.Sizable;
      this.MinimumSize = new Size(DialogWidth, DialogHeight);
      this.Resize += new EventHandler(this.OnDlgResize);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "GenerateFunctionBlockDlg";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = FormStartPosition.CenterParent;
      this.KeyDown += new KeyEventHandler(this.OnDlgKeyDown);
      ((System.ComponentModel.ISupportInitialize)(this.LabelDefinedGrid)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion
  }
}
