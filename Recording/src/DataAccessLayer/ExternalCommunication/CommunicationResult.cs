namespace Recording.DataAccessLayer.ExternalCommunication
{
    /// <summary>
    /// Communication Result.
    /// </summary>
    public enum CommunicationResult
    {
        /// <summary>
        /// Success.
        /// </summary>
        Success,                           // Successful Communication.

        /// <summary>
        /// The number of recording files exceeds the display limit.
        /// </summary>
        RecordingFilesExceedsDisplayLimit,    // Recording File List exceeds the number limit.

        /// <summary>
        /// Error displayed by Dnavi.
        /// </summary>
        ErrorDisplayedByDnavi,                // Error displayed by Dnavi.

        /// <summary>
        /// Not Support Recording Function.
        /// </summary>
        NotSupportRecordingFunction,          //  The Recording function was not supported.

        /// <summary>
        /// No Recorder Unit Connected
        /// </summary>
        CPUHasNoRecorderUnit,                 // No Recorder Unit connected on CPU.

        /// <summary>
        /// Communications Failure.
        /// </summary>
        FailedToComunicate,                   // Communications failure.

        /// <summary>
        /// Disable for the Recorder Unit.
        /// </summary>
        IllegalInUnit,                        // Illegal Setting for the Recorder Unit.
        /// <summary>
        /// Recording File is not exist.
        /// </summary>
        RecordingFileIsNotExist,              // No Recording File on CPU.

        /// <summary>
        /// Failed to read recording file.
        /// </summary>
        FailedToReadRecordingFile,            // Could not read Recording File.

        /// <summary>
        /// Failed to delete recording file.
        /// </summary>
        FailedToDeleteRecordingFile,          // Could not delete Recording File.

        /// <summary>
        /// No write permission at the destination.
        /// </summary>
        NoAccessPermissionToWriteDestination, // Destination has no write permission.

        /// <summary>
        /// Target Folder does not exist.
        /// </summary>
        FaildToFindTargetFolder,              // Target Folder does not exist.

        /// <summary>
        /// The SD memory card is not ready (recording cannot start).
        /// </summary>
        CardSetIsNotCompleted,

        /// <summary>
        /// The recording setting exceeds what the unit accepts.
        /// </summary>
        ParameterOvered,

        /// <summary>
        /// The unit received a recording setting it cannot use.
        /// </summary>
        IncorrectParameterReceived
    }
}
