namespace Camera.CameraConfigurationSetting.Repository {
    using System;
    using System.IO;

    /// <summary>Repository of unit parameter file.</summary>
    internal class UnitParamExRepository : IUnitParamExRepository {
        /// <summary>File path</summary>
        private string m_filePath;

        /// <summary>
        /// Initializes a new instance of the <see cref="UnitParamExRepository" /> class.
        /// </summary>
        /// <param name="filePath">Full path of position document file which save value.</param>
        public UnitParamExRepository(string filePath) {
            if (String.IsNullOrEmpty(filePath)) {
                throw new ArgumentException("Path is invalid", "filePath");
            }

            this.m_filePath = filePath;
        }

        /// <summary>
        /// File read from external.
        /// </summary>
        /// <param name="readBytes">Read bytes.</param>
        /// <returns>The result of file read, true means success, false means error.</returns>
        public bool FileRead(out byte[] readBytes) {
            try {
                // A missing file is reported as false with null bytes, the same result as any read
                // error.
                if (!File.Exists(this.m_filePath)) {
                    readBytes = null;
                    return false;
                }
                using (var stream = new FileStream(this.m_filePath, FileMode.Open, FileAccess.Read)) {
                    readBytes = new byte[stream.Length];
                    // One Read call is used for the whole file, and its returned count is not
                    // checked.
                    stream.Read(readBytes, 0, readBytes.Length);
                }

                return true;
            } catch (Exception) {
                {
                    readBytes = null;
                    return false;
                }
            }
        }

        /// <summary>
        /// File write to external.
        /// </summary>
        /// <param name="writeBytes">write bytes.</param>
        /// <returns>The result of file write, true means success, false means error.</returns>
        public bool FileWrite(byte[] writeBytes) {
            try {
                // FileMode.Create replaces any existing file. Any exception, including a null byte
                // array, is reported as false.
                using (var stream = new FileStream(this.m_filePath, FileMode.Create, FileAccess.Write)) {
                    stream.Write(writeBytes, 0, writeBytes.Length);
                }

                return true;
            }
            catch (Exception) {
                {
                    return false;
                }
            }
        }
    }
}
