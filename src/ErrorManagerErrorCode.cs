using System;

namespace IXVEVO.Interop
{
    /// <summary>
    /// GENERATED CLASS. DO NOT MODIFY!
    /// </summary>
    public enum ErrorManagerErrorCode : ulong
    {
        /// <summary>
        /// No error
        /// </summary>
        None = 0,
        /// <summary>
        /// Generic Application Error
        /// </summary>
        ErrorManagerGenericApplicationError = 0x1401000100000000,
        /// <summary>
        /// Generic Database Error
        /// </summary>
        ErrorManagerGenericDatabaseError = 0x1402000100000000,
        /// <summary>
        /// Imaging Out Of Memory Error
        /// </summary>
        ErrorManagerImagingOutOfMemoryError = 0x0701000300000000
    }
}
