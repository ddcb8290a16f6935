/*
 * Keeps one shared communication object in a static field and passes file-server connection,
 * write-test, error-message and slave-unit calls through to it. Get must run first; only the CPU
 * target creates an object, and once one exists later Get calls keep it. While the field is null,
 * every pass-through method returns false or an empty result, or does nothing. Release disposes
 * the object and clears the field so a later Get can create a new one.
 */
using System.Windows.Forms;
using Recording.BusinessLogicLayer.Controller.Online;
using Recording.CallbackIF;
using Recording.DataAccessLayer.ExternalCommunication;
using Recording.InterfaceData;

namespace Recording.BusinessLogicLayer.Function.Setting.FileServer;

internal static class FileServerCommunicationAccessor
{
    /// <summary>
    /// Shared by every caller in the process; set only by Get and cleared only by Release.
    /// </summary>
    private static ICommunication instance;

    #region Public Property

    internal static ConnectSetting Setting
    {
        get
        {
            return instance?.Setting;
        }
    }
    #endregion

    #region Internal Method

    internal static void Get(ConnectTarget target, IPlatformCallback callback)
    {
        if (instance == null)
        {
            if (target == ConnectTarget.CPU)
            {
                instance = CommunicationProvider.GetPlatformCommunication(callback);
            }
        }
    }

    internal static void Release()
    {
        if (instance != null)
        {
            instance.Dispose();
            instance = null;
        }
    }

    internal static bool Connect(ConnectSetting setting)
    {
        return instance != null && instance.Connect(setting);
    }

    internal static void Disconnect()
    {
        if (instance == null)
        {
            return;
        }

        instance.Disconnect();
    }

    internal static bool TestWriteFile(int ioNo, int settingNo, string hostName, string userName, string passWord, string path, out WritingTestResult testResult)
    {
        // The out value must be set before the short-circuit can return false without calling the
        // object.
        testResult = 0;

        return instance != null && instance.TestWritingToFileServer(ioNo, settingNo, hostName, userName, passWord, path, out testResult);
    }

    internal static void ShowLastErrorMessage(IWin32Window owner, int failerCount)
    {
        if (instance == null)
        {
            return;
        }

        instance.ShowLastErrorMessage(owner, failerCount);
    }

    internal static bool GetSlaveUnitInfo(ushort ioNumber, out ushort[] ioNumberList)
    {
        // Callers get an empty array rather than null when no object exists.
        ioNumberList = new ushort[0];

        return instance != null && instance.GetSlaveUnitInfo(ioNumber, out ioNumberList);
    }

    #endregion
}
