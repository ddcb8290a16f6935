using System;
using System.Collections.Generic;
using System.IO;
using Recording.InterfaceData;
using System.Windows.Forms;

namespace Recording.DataAccessLayer.ExternalCommunication
{
    /// <summary>
    /// Communication interface
    /// </summary>
    internal interface ICommunication : IDisposable
    {
        /// <summary>
        /// Connection setting
        /// </summary>
        ConnectSetting Setting { get; }

        /// <summary>
        /// Last execution result
        /// </summary>
        CommunicationResult LastResult { get; }

        /// <summary>
        /// Connects.
        /// </summary>
        /// <param name="setting">Connection setting.</param>
        ///<returns>Whether connection is complete ( true : Complete, false : Fail ) </returns>
        bool Connect(ConnectSetting setting);

        /// <summary>
        /// Disconnects.
        /// </summary>
        void Disconnect();

        /// <summary>
        /// Get the unit's IO number and model name
        /// </summary>
        /// <param name="cpuNumber">IO number(Return value)</param>
        /// <param name="modelName">Model name(Return value)</param>
        /// <returns>Whether acquisition has been completed ( true : Normal end , false : Abnormal end )</returns>
        bool ConfirmTarget(out int cpuNumber, out string modelName);

        /// <summary>
        /// Get file list
        /// </summary>
        /// <param name="directoryPath">Path to the Provide file</param>
        /// <param name="files">File List</param>
        /// <returns>Whether acquisition has been completed ( true : Normal end , false : Abnormal end )</returns>
        bool GetFileList(string directoryPath, out List<Recording.InterfaceData.FileInfo> files);

        /// <summary>
        /// Check if the file exists
        /// </summary>
        /// <param name="filePath">Path</param>
        /// <param name="exists">Whether it exists</param>
        /// <returns>Whether acquisition has been completed ( true : Normal end , false : Abnormal end )</returns>
        bool CheckFileExists(string filePath, out bool exists);

        /// <summary>
        /// Read file
        /// </summary>
        /// <param name="directoryPath">Path to the Provide file</param>
        /// <param name="file">File to Read</param>
        /// <param name="readFileCallback">Delegetor to handle the Read Result</param>
        /// <returns>Whether acquisition has been completed ( true : Normal end , false : Abnormal end )</returns>
        bool ReadFile(string directoryPath, Recording.InterfaceData.FileInfo file, Func<byte[], WriteResult> readFileCallback);

        /// <summary>
        /// Deletes a file.
        /// </summary>
        /// <param name="directoryPath">Path for the deletion file.</param>
        /// <param name="target">File to delete.</param>
        /// <returns>Whether acquisition has been completed ( true : Normal end , false : Abnormal end )</returns>
        bool Delete(string directoryPath, Recording.InterfaceData.FileInfo target);

        /// <summary>
        ///Acquires operating devices for the recording function.
        /// </summary>
        /// <param name="workDeviceNo">Operation Device No.(0～7)</param>
        /// <param name="value">Operation device value.</param>
        /// <returns>Whether acquisition has been completed ( true : Normal end , false : Abnormal end )</returns>
        bool ReadWorkDevice(int workDeviceNo, out ushort[] value);

        /// <summary>
        /// Read timming data buffer memroy
        /// </summary>
        /// <param name="device">Device</param>
        /// <param name="size">Size</param>
        /// <param name="buffer">Read data</param>
        /// <returns>Whether acquisition has been completed ( true : Normal end , false : Abnormal end )</returns>
        bool ReadBufferMemory(string device, uint size, out ulong[] buffer);

        /// <summary>
        /// Write timming data buffer memory block
        /// </summary>
        /// <param name="device">Device</param>
        /// <param name="buffer">Write Data</param>
        /// <returns>Whether acquisition has been completed ( true : Normal end , false : Abnormal end )</returns>
        bool WriteBufferMemory(string device, ulong[] buffer);

        /// <summary>
        /// Format for SD memory Card.
        /// </summary>
        /// <returns>Whether acquisition has been completed ( true : Normal end , false : Abnormal end )</returns>
        bool FormatSDMemoryCard();

        /// <summary>
        /// Run the Recording.
        /// </summary>
        /// <param name="settingNo">No.of the recording setting process targeted for execution.</param>
        /// <returns>Whether acquisition has been completed ( true : Normal end , false : Abnormal end )</returns>
        bool RunRecording(int settingNo);

        /// <summary>
        /// Stop the Recording.
        /// </summary>
        /// <param name="settingNo">No.of the recording setting process targeted for execution.</param>
        /// <returns>Whether acquisition has been completed ( true : Normal end , false : Abnormal end )</returns>
        bool StopRecording(int settingNo);
        /// <summary>
        /// Displays the last error message.
        /// </summary>
        /// <param name="owner">Application Base Class</param>     
        /// <param name="failureCount">Number of memory card write failures.</param>        

        void ShowLastErrorMessage(IWin32Window owner, int failureCount = 0);

        /// <summary>
        /// Check if the file can be written to the file server.
        /// </summary>
        /// <param name="ioNo">Recorder unit I/O Number.</param>
        /// <param name="settingNo">Recording setting No.</param>
        /// <param name="hostName">File server host name.</param>
        /// <param name="userName">User name for login.</param>
        /// <param name="password">Password for login.</param>
        /// <param name="path">Write destination folder path.</param>
        /// <param name="testResult">Write test result.</param>
        /// <returns>Whether acquisition has been completed ( true : Normal end , false : Abnormal end )</returns>
        bool TestWritingToFileServer(int ioNo, int settingNo, string hostName, string userName, string password, string path, out WritingTestResult testResult);
        /// <summary>
        /// Get the I/O numbers of the slave units.
        /// </summary>
        /// <param name="ioNumber">I/O Number of the connected unit.</param>
        /// <param name="ioNumberList">Acquired IO Number list.</param>
        /// <returns>Whether acquisition has been completed ( true : Normal end , false : Abnormal end )</returns>
        bool GetSlaveUnitInfo(ushort ioNumber, out ushort[] ioNumberList);
    }
}
