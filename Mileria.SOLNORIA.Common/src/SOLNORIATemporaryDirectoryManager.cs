/*
 * Reads and writes files inside one directory, which derived classes fix through the protected
 * constructor. Serialize and Deserialize open a named file in that directory, hand the stream to
 * the IMNCSerializable object and pass its return code through. Any exception, from the file
 * system or from the object, becomes SYSTEM_ERROR, and the using block closes the stream on every
 * path.
 */
using System;
using System.IO;

namespace Mileria.SOLNORIA.Common
{
    public class SOLNORIATemporaryDirectoryManager
    {
        /// <summary>
        /// Name of the file that CreateSaveFile creates with no content.
        /// </summary>
        private static readonly string SAVE_FILE_NAME = "save";
        private string m_strTemporaryDirectoryPath;
        protected SOLNORIATemporaryDirectoryManager( string strTemporaryDirectoryPath )
        {
            m_strTemporaryDirectoryPath = strTemporaryDirectoryPath;
        }
        /// <summary>
        /// FileMode.Create replaces an existing file with an empty one, so repeated calls leave a
        /// single zero-length file.
        /// </summary>
        public UInt32 CreateSaveFile()
        {
            try
            {
                using ( FileStream cFileStream = new FileStream( Path.Combine( m_strTemporaryDirectoryPath, SAVE_FILE_NAME ), FileMode.Create, FileAccess.Write ) )
                {
                    // Do Nothing.
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }
        /// <summary>
        /// The file is created or truncated before cData writes to it, so when Serealize returns a
        /// failure code, the file keeps whatever was written up to that point.
        /// </summary>
        protected UInt32 Serialize( string strFileName, IMNCSerializable cData, SetProgressType setProgressFunc )
        {
            UInt32 uiRet = SOLNORIAReturnCode.SUCCESS;
            try
            {
                // A null or empty name, or null data, is rejected before any file is touched.
                if ( ( string.IsNullOrEmpty( strFileName ) ) || ( cData == null ) )
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }
                using ( FileStream cFileStream = new FileStream( Path.Combine( m_strTemporaryDirectoryPath, strFileName ), FileMode.Create, FileAccess.Write ) )
                {
                    uiRet = cData.Serealize( cFileStream, setProgressFunc );
                    if ( SOLNORIAReturnCode.SUCCESS != uiRet )
                    {
                        return uiRet;
                    }
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }
        /// <summary>
        /// FileMode.Open requires the file to exist; a missing file throws and is reported as
        /// SYSTEM_ERROR, not INVALID_ARGS.
        /// </summary>
        protected UInt32 Deserialize( string strFileName, IMNCSerializable cData, SetProgressType setProgressFunc )
        {
            UInt32 uiRet = SOLNORIAReturnCode.SUCCESS;
            try
            {
                if ( ( string.IsNullOrEmpty( strFileName ) ) || ( cData == null ) )
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }
                using ( FileStream cFileStream = new FileStream( Path.Combine( m_strTemporaryDirectoryPath, strFileName ), FileMode.Open, FileAccess.Read ) )
                {
                    uiRet = cData.Deserealize( cFileStream, setProgressFunc );
                    if ( SOLNORIAReturnCode.SUCCESS != uiRet )
                    {
                        return uiRet;
                    }
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }
    }
}
