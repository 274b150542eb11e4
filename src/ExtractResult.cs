namespace IXVEVO.Interop
{
    /// <summary>
    /// GENERATED CLASS. DO NOT MODIFY!
    /// </summary>
    public enum ExtractResult
    {
        /// <summary>
        /// The operation was sucessful created the requested output.
        /// </summary>
        ResultSucceeded = 0,

        /// <summary>
        /// The operation was canceled
        /// </summary>
        ResultCanceled = -1,


        /// <summary>
        /// Returned when the requested output kind cannot be produced. Success is zero and every
        /// failure is negative, so callers can test for a negative value.
        /// </summary>
        ResultUnsupportedOutput = -2,

        /// <summary>
        /// The preflight check precludes certain books from being exported to PDF.
        /// </summary>
        ResultExtractPagesNotAllowed = -3,

        /// <summary>
        /// There was not enough memory to produce output.
        /// </summary>
        ResultNotEnoughMemory = -4,

        /// <summary>
        /// The input book file could not be found.
        /// </summary>
        ResultFileNotFound = -5,

        /// <summary>
        /// The file exists but there are some problems preventing it to be read.
        /// </summary>
        ResultFileNotReadable = -6,
    
        /// <summary>
        /// The destination file could not be saved.
        /// </summary>
        ResultFileNotSaved = -7,
    
        /// <summary>
        /// a new folder path could not be created.
        /// </summary>
        ResultPathNotExist = -8,

        /// <summary>
        /// The destination file could not be saved because user does not have permission for write in the destination folder.
        /// </summary>
        ResultWritePermissionDenied = -9,

        /// <summary>
        /// An error in the SDK made it impossible to define a valid result for this operation, please attach log for troubleshooting.
        /// </summary>
        ResultGenericError = -10
    }
}
