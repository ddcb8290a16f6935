/*
 * Loads a tool assembly from a given directory, creates a tool object from it, and drives that
 * object through late-bound dynamic calls. ConnectModule must succeed first, because it fills the
 * shared instance field that the other methods use. After that, OpenDialog initializes the tool
 * with the input dictionary and shows it modally, and GetOutputData collects the tool's results.
 * Each method catches any exception, shows the same localized error box, and returns a fallback
 * value instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Reflection;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameter
{
    public class ToolAccess
    {
        
        /// <summary>
        /// ツールインスタンス
        /// </summary>
        private dynamic m_instance;
        /// <summary>
        /// Supplies the localized error text and title shown by all three catch blocks.
        /// </summary>
        private Mileria.GXW3.Resource.StringTable.Managed.StringTable m_ResourceManager; //多言語対応対応

        /// <summary>
        /// dll関数読込用　拡張バスワード
        /// </summary>
        private const string szSpecialToolPath =  "\\Recipe\\ProfileData\\Tools\\";

        /// <summary>
        /// dll関数読込用　クラス名
        /// </summary>
        private const string szSpecialToolClass = "Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg";

        private const string szSpecialToolClass1 = "Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg.ToolInterface";


        public ToolAccess()
        {
            m_instance = null;
            m_ResourceManager = Mileria.GXW3.Resource.StringTable.Managed.StringTable.CreateStringTable<ToolAccess>(this); //多言語対応 2012/11/21 多言語統一対応	
        }



        /// <summary>
        /// ツールdllを読み込み、ツールクラスのインスタンスを生成する
        /// </summary>
        /// <param name="DllPath">dll名（拡張子なし）</param>
        /// <param name="DllDir">dllのディレクトリ</param>
        /// <returns>インスタンスが生成できればtrue</returns>
        public bool ConnectModule(string DllPath,string DllDir)
        {
            bool bRet = false;
            string szGXWRoot = DllDir + "\\";
            try
            {

                //'ディレクトリが違ったらだめなので新規にAppdomainを生成 2010/3/17
                AppDomainSetup setup = new AppDomainSetup();
                setup.ApplicationBase = szGXWRoot;              
                AppDomain dom = AppDomain.CreateDomain(DllPath, null, setup);
                Assembly a = Assembly.LoadFrom(szGXWRoot + DllPath +  ".dll");
                // The class name is the fixed prefix plus the DLL name, so a DLL named "Sample"
                // must contain the class
                // "Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg.Sample".
                string strCls = szSpecialToolClass + "." + DllPath;

                //'ツールクラスのインスタンス生成
                m_instance = a.CreateInstance(strCls);
                //'インスタンスができていればTrue
                if (m_instance != null)
                {
                    // Assembly.CreateInstance returns null when the class is not found, so a
                    // missing class gives false without an error box, while a missing or
                    // unloadable file throws and shows one.
                    bRet = true;
                }
            }
            catch (System.Exception ex)
            {

                //'エラーメッセージ
                string sErrMes;										// 多言語対応対応	2012/11/21
                string sTitle;										//	  〃
                //エラーメッセージ取得
                sErrMes = m_ResourceManager.GetString(GXW3StringID.GSID_00050034);
                //タイトルメッセージ取得 10000めった使わないのでいいだろ
                sTitle = m_ResourceManager.GetString(GXW3StringID.GSID_00010000);
                //多言語対応
                MessageBox.Show(sErrMes, sTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }

            // Stays false on any failure; the caller should not call OpenDialog or GetOutputData
            // unless this returned true.
            return bRet;
        }


        /// <summary>
        /// ツールを初期化し、ダイアログを表示する
        /// </summary>
        /// <param name="szInputdataDic">呼出引数パラメータ格納用ディクショナリ</param>
        /// <returns>正常に表示できればtrue</returns>
        public bool OpenDialog(Dictionary<string, List<string>> szInputdataDic)
        {
            bool bRet = false;

            
            Dictionary<string, List<string>> szInputdataDicRet = new Dictionary<string, List<string>>();
            try
            {
                // The call is bound at run time, so if ConnectModule did not set the instance,
                // this throws and the catch block returns false.
                bRet = m_instance.Initialize(szInputdataDic);

                //'初期化に失敗した場合はダイアログオープンしない
                if (bRet == false)
                {
                    // Returns before the form is positioned or shown, so a tool that rejects its
                    // input never opens.
                    return bRet;
                }

                // Setting StartPosition and calling ShowDialog require the tool object to behave
                // as a Windows Forms form; ShowDialog blocks until the user closes it.
                m_instance.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                //'モーダルで表示
                m_instance.ShowDialog();
            }
            catch (System.Exception ex)
            {
                //多言語対応	2012/11/21
                string sErrMes;
                string sTitle;
                //エラーメッセージ取得
                sErrMes = m_ResourceManager.GetString(GXW3StringID.GSID_00050034);
                //タイトルメッセージ取得 10000めった使わないのでいいだろ
                sTitle = m_ResourceManager.GetString(GXW3StringID.GSID_00010000);
                //多言語対応

                MessageBox.Show(sErrMes, sTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                // Any failure during initialization or display ends here with false after the
                // error box.
                return false;

            }

            // Reaching this line means Initialize returned true and the modal dialog has closed.
            return bRet;
        }

        /// <summary>
        /// ツールの出力データを取得する
        /// </summary>
        /// <returns>出力パラメータ格納用ディクショナリ</returns>
        public Dictionary<string, List<string>> GetOutputData()
        {
            // This empty dictionary is what the caller receives if the call below throws.
            Dictionary<string, List<string>> retdata = new Dictionary<string, List<string>>();
            try
            {
                // Whatever the tool returns replaces the empty default, including null if the tool
                // returns null.
                retdata = m_instance.GetOutputData();
            }
            catch (System.Exception ex)
            {
                //多言語対応	2012/11/21
                string sErrMes;
                string sTitle;
                //エラーメッセージ取得
                sErrMes = m_ResourceManager.GetString(GXW3StringID.GSID_00050034);
                //タイトルメッセージ取得 10000めった使わないのでいいだろ
                sTitle = m_ResourceManager.GetString(GXW3StringID.GSID_00010000);
                //多言語対応

                //'例外発生の場合Ret無しでReturn
                MessageBox.Show(sErrMes, sTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
            //'設定終了したRetをReturn
            return retdata;
        }

    }
}
