/*
 * Models the rows of a library update dialog. A row is built from a list of strings: it takes a
 * sequential Id from a shared counter and is pre-checked when the project and library versions
 * differ. The two comparers order keys by the values that LibraryUpdateDialog's static
 * dictDataType and dictDataLang hold for them. Rows also carry a dependency counter that callers
 * reset, raise and lower. StringID maps named constants to GXW3StringID values for the dialog's
 * text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.GXW3.Controller.Library;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.ImportExport.LibraryUpdateDialog {
    public class CompareDataType : IComparer<string> {
        /// <summary>
        /// Sorts by the value stored in dictDataType for each string, not alphabetically, so both
        /// strings must be keys there.
        /// </summary>
        public int Compare(string s1, string s2) { return LibraryUpdateDialog.dictDataType[s1].CompareTo(LibraryUpdateDialog.dictDataType[s2]); }
    }

    public class CompareDataLang : IComparer<string> {
        /// <summary>
        /// Same as CompareDataType but ranks by the values in dictDataLang.
        /// </summary>
        public int Compare(string s1, string s2) { return LibraryUpdateDialog.dictDataLang[s1].CompareTo(LibraryUpdateDialog.dictDataLang[s2]); }
    }

    internal class LibraryDataRow {
        /// <summary>
        /// Shared by every row built from a list, so Ids run "0", "1", "2" across all such rows
        /// until the process ends.
        /// </summary>
        private static int Count = 0;

        public string Id { get; set; }
        public bool Checked { get; set; }
        public string DataType { get; set; }
        public string DataName { get; set; }
        public string ProjectVersion { get; set; }
        public string LibraryVersion { get; set; }
        public string LibraryLang { get; set; }
        public string LibraryName { get; set; }
        /// <summary>
        /// Only the list constructor sets these; a row made with the empty constructor returns null
        /// from GetLibraryPath and GetDataTypeNumber.
        /// </summary>
        private string LibraryPath;
        private string DataTypeNumber;
        private int DependCount;

        public string GetLibraryPath(){
            return LibraryPath;
        }

        public string GetDataTypeNumber(){
            return DataTypeNumber;
        }

        private bool LibraryMacro { get; set; }
        private bool LibraryEnEno { get; set; }
        private bool LibraryMcMcr { get; set; }
        private bool LibraryUserTagFb { get; set; }

        // 依存している部品カウンタを再設定する
        public void ResetDependCount() {
            DependCount = 0;
        }

        // 依存している部品カウンタを加算する
        public void IncDependCount() {
          DependCount ++;
        }

        // 依存している部品カウンタを減算する
        public void DecDependCount() {
          // There is no lower bound, so decrementing at zero gives -1.
          DependCount --;
        }

        // 依存している部品の取得
        public int GetDependCount() {
          return DependCount;
        }

        // LibraryDataRowに順番にアクセスできるようにする
        public string this[int index] {
            get { 
				switch (index) {
				  case 1 :
				    return Id;
				  case 2 :
				    return Checked.ToString();
				  case 3 :
				    return DataType;
				  case 4 :
				    return DataName;
				  case 5 :
				    return ProjectVersion;
				  case 6 :
				    return LibraryVersion;
				  case 7 :
				    return LibraryLang;
				  case 8 :
				    return LibraryName;
				  default : 
				    throw new System.Exception();
				}
			}
        }

        public LibraryDataRow() {
        }

        /// <summary>
        /// The list needs at least twelve items in a fixed order. With fewer, the list indexer
        /// throws before Count is incremented, so a failed row uses up no Id.
        /// </summary>
        public LibraryDataRow(List<string> data) {
			try {
				// Id
				Id = Count.ToString();
				// 部品種別
				DataType = data[0];
				// 部品名称
		        DataName = data[1];
				// ライブラリバージョン(.prj)
				ProjectVersion = data[2];
				// ライブラリバージョン(.gxl)
				LibraryVersion = data[3];
				// ライブラリ言語
				LibraryLang = data[4];
				// ライブラリ名称
				LibraryName = data[5];
				// ライブラリパス
				LibraryPath = data[6];
				// 部品種別番号
				DataTypeNumber = data[7];
				// Modifier
				LibraryMacro = (data[8] == "Macro") ? true : false;
				// Items 8 to 11 set a flag only on an exact, case-sensitive match with the
				// literal; any other text leaves it false.
				LibraryEnEno = (data[9] == "FbUseENENO") ? true : false;
				LibraryMcMcr = (data[10] == "FbUseMCMCR") ? true : false;
                LibraryUserTagFb = (data[11] == "FbUseTagFB") ? true : false;
				// 依存している部品カウンタの初期化
				DependCount = 0;
				// This is an exact ordinal comparison, so "1.00" against "1.01" is pre-checked,
				// and so is "1.0" against "1.00".
				Checked = (LibraryVersion.Equals(ProjectVersion)) ? false : true;
				// The counter is bumped last so that only a fully read row advances it.
				Count++;
			}
			catch (FormatException) { throw; }
			catch (InvalidCastException) { throw; }
			catch { throw; }
		}

		// ライブラリマクロ使用の取得
		public bool GetLibraryMacro() {
      return LibraryMacro;
    }
		// ライブラリEN/ENO使用の取得
		public bool GetLibraryEnEno() {
      return LibraryEnEno;
    }

    // MC/MCR使用の取得
    public bool GetLibraryMcMcr() {
      return LibraryMcMcr;
    }


		/// <summary>
		/// True only when item 11 of the source list was exactly "FbUseTagFB".
		/// </summary>
		public bool GetLibraryUseTagFb() {
		  return LibraryUserTagFb;
		}

	}

    internal class StringID {
        /// <summary>
        /// Each constant casts a number to GXW3StringID. The numbers skip from 14 to 23 and from 25
        /// to 32.
        /// </summary>
        public const GXW3StringID IDS_DIALOG_LIBRARYUPDATE_UPDATE_TITLE = (GXW3StringID)(1);
        public const GXW3StringID IDS_DIALOG_LIBRARYUPDATE_UPDATE_INSTR = (GXW3StringID)(2);
        public const GXW3StringID IDS_DIALOG_LIBRARYUPDATE_CANCEL = (GXW3StringID)(3);
        public const GXW3StringID IDS_DIALOG_LIBRARYUPDATE_UPDATE = (GXW3StringID)(4);
        public const GXW3StringID IDS_DIALOG_LIBRARYUPDATE_CHECKALL = (GXW3StringID)(5);
        public const GXW3StringID IDS_DIALOG_LIBRARYUPDATE_CHECKNONE = (GXW3StringID)(6);
        public const GXW3StringID IDS_DIALOG_LIBRARYUPDATE_DEPENDENCY = (GXW3StringID)(7);
        public const GXW3StringID IDS_DIALOG_LIBRARYUPDATE_HEADER_DATATYPE = (GXW3StringID)(8);
        public const GXW3StringID IDS_DIALOG_LIBRARYUPDATE_HEADER_DATANAME = (GXW3StringID)(9);
        public const GXW3StringID IDS_DIALOG_LIBRARYUPDATE_HEADER_PROJVERSION = (GXW3StringID)(10);
        public const GXW3StringID IDS_DIALOG_LIBRARYUPDATE_HEADER_LIBVERSION = (GXW3StringID)(11);
        public const GXW3StringID IDS_DIALOG_LIBRARYUPDATE_HEADER_LIBNAME = (GXW3StringID)(12);
        public const GXW3StringID IDS_DIALOG_LIBRARYUPDATE_MULTIPLE_LIBRARIES = (GXW3StringID)(13);
        public const GXW3StringID IDS_DIALOG_LIBRARYUPDATE_HEADER_LIBLANGUAGE = (GXW3StringID)(14);
        public const GXW3StringID IDS_DIALOG_LIBRARYUPDATE_PROGRESS_CHECK_TITLE = (GXW3StringID)(23);
        public const GXW3StringID IDS_DIALOG_LIBRARYUPDATE_ERR_FB_PROPERTIES = (GXW3StringID)(24);
        public const GXW3StringID IDS_DIALOG_LIBRARYUPDATE_ERR_DEPEND_FB_PROPERTIES = (GXW3StringID)(25);

        public const GXW3StringID IDS_DIALOG_LIBRARYUPDATE_ERR_TAGFB = (GXW3StringID)(32);
        public const GXW3StringID IDS_DIALOG_LIBRARYUPDATE_ERR_DEPEND_PROCESSCONTROLLEPARTS = (GXW3StringID)(33);
    }
}
