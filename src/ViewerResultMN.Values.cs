namespace IXVEVO.Interop
{
    public partial class ViewerResultMN
    {
        // The results Module1.ConvertViewerResult hands out, one per native Viewing.ViewerResult.
        public static readonly ViewerResultMN ViewerNoError = new ViewerResultMN(), ViewerFileNotFound = new ViewerResultMN(),
            ViewerFileNoReadAccess = new ViewerResultMN(), ViewerFileFormatUnknown = new ViewerResultMN(),
            ViewerFileCorrupted = new ViewerResultMN(), ViewerFileNoTempDir = new ViewerResultMN(),
            ViewerOutOfMemory = new ViewerResultMN(), ViewerOutOfDisk = new ViewerResultMN(), ViewerCanceled = new ViewerResultMN(),
            ViewerFileNeedsPassword = new ViewerResultMN(), ViewerFileNeedsCertificate = new ViewerResultMN(),
            ViewerFailed = new ViewerResultMN(), ViewerLastAnalysisError = new ViewerResultMN();
    }
}
