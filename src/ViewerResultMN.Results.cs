/*
 * Pairs each native viewer result code with a fixed English description, stored as an int code, a
 * text and a list of non-visible layer indices. The static properties are the only shown way to
 * build these results, since the constructor is internal.
 */
using System.Collections.Generic;

namespace IXVEVO.Interop
{
    /// <summary>
    /// The other half of ViewerResultMN: its fields, and one result per native viewer code (each
    /// read gives a new result, so a caller's changes to its layer list stay its own).
    /// </summary>
    public partial class ViewerResultMN
    {
        /// <summary>
        /// Stores the native enum cast to int, so its numeric value follows the
        /// Viewing.ViewerResult definition.
        /// </summary>
        private int mCode;

        private string mDescription;

        /// <summary>
        /// Each instance starts with its own empty list.
        /// </summary>
        private List<int> mNonVisibleLayers = new List<int>();

        internal ViewerResultMN(Viewing.ViewerResult code, string description)
        {
            mCode = (int)code;
            mDescription = description;
        }

        /// <summary>
        /// Properties are expression-bodied, so two reads of the same one are distinct objects with
        /// distinct layer lists.
        /// </summary>
        public static ViewerResultMN ViewerNoError => new ViewerResultMN(Viewing.ViewerResult.ViewerNoError, "No error");

        public static ViewerResultMN ViewerFileNotFound => new ViewerResultMN(Viewing.ViewerResult.ViewerFileNotFound, "File not found");

        public static ViewerResultMN ViewerFileNoReadAccess => new ViewerResultMN(Viewing.ViewerResult.ViewerFileNoReadAccess, "No read access to the file");

        public static ViewerResultMN ViewerFileFormatUnknown => new ViewerResultMN(Viewing.ViewerResult.ViewerFileFormatUnknown, "Unknown file format");

        public static ViewerResultMN ViewerFileCorrupted => new ViewerResultMN(Viewing.ViewerResult.ViewerFileCorrupted, "File corrupted");

        public static ViewerResultMN ViewerFileNoTempDir => new ViewerResultMN(Viewing.ViewerResult.ViewerFileNoTempDir, "No temporary directory");

        public static ViewerResultMN ViewerOutOfMemory => new ViewerResultMN(Viewing.ViewerResult.ViewerOutOfMemory, "Out of memory");

        public static ViewerResultMN ViewerOutOfDisk => new ViewerResultMN(Viewing.ViewerResult.ViewerOutOfDisk, "Out of disk space");

        public static ViewerResultMN ViewerCanceled => new ViewerResultMN(Viewing.ViewerResult.ViewerCanceled, "Canceled");

        public static ViewerResultMN ViewerFileNeedsPassword => new ViewerResultMN(Viewing.ViewerResult.ViewerFileNeedsPassword, "File needs a password");

        public static ViewerResultMN ViewerFileNeedsCertificate => new ViewerResultMN(Viewing.ViewerResult.ViewerFileNeedsCertificate, "File needs a certificate");

        public static ViewerResultMN ViewerFailed => new ViewerResultMN(Viewing.ViewerResult.ViewerFailed, "Viewer failed");

        public static ViewerResultMN ViewerLastAnalysisError => new ViewerResultMN(Viewing.ViewerResult.ViewerLastAnalysisError, "Last analysis error");
    }
}
