/*
 * Holds the native video buffer that BoxViewer.Draw renders into, and maps managed pixel formats
 * to native ones. MappingPixelFormat maps each of the eight named formats to the native format of
 * the same name, and Dispose(true) runs DisposeManaged. Defining TRACE keeps the Trace.Assert
 * below compiled in, since Trace methods are conditional on that symbol.
 */
#define TRACE

namespace IXVEVO.Interop
{
    using System;
    using System.Diagnostics;
    using Viewing;

    public partial class VideoBuffer : IDisposable
    {
        /// <summary>
        /// Passed to the native Draw call by BoxViewer.
        /// </summary>
        internal unsafe VideoBufferII* videoBufferUM;

        internal unsafe void* vptr;

        public static IVideoBuffer.PixelFormat MappingPixelFormat(PixelFormatMN formatMN)
        {
            // Starts as ColorInvalid, so an unmatched value returns it after the default branch.
            IVideoBuffer.PixelFormat formatUM = IVideoBuffer.PixelFormat.ColorInvalid;

            switch (formatMN)
            {
                case PixelFormatMN.ColorInvalid:
                    formatUM = IVideoBuffer.PixelFormat.ColorInvalid;
                    break;
                case PixelFormatMN.ColorARedGreenBlue32:
                    formatUM = IVideoBuffer.PixelFormat.ColorARedGreenBlue32;
                    break;
                case PixelFormatMN.ColorRedGreenBlue32:
                    formatUM = IVideoBuffer.PixelFormat.ColorRedGreenBlue32;
                    break;
                case PixelFormatMN.ColorRedGreenBlue24:
                    formatUM = IVideoBuffer.PixelFormat.ColorRedGreenBlue24;
                    break;
                case PixelFormatMN.ColorBlueGreenRedA32:
                    formatUM = IVideoBuffer.PixelFormat.ColorBlueGreenRedA32;
                    break;
                case PixelFormatMN.ColorBlueGreenRed32:
                    formatUM = IVideoBuffer.PixelFormat.ColorBlueGreenRed32;
                    break;
                case PixelFormatMN.ColorBlueGreenRed24:
                    formatUM = IVideoBuffer.PixelFormat.ColorBlueGreenRed24;
                    break;
                case PixelFormatMN.ColorGA8:
                    formatUM = IVideoBuffer.PixelFormat.ColorGA8;
                    break;

                // Any other value, such as an integer cast to the enum outside its named members,
                // is logged under "ASSERT" and passed to Trace.Assert; if that call returns, the
                // result is ColorInvalid.
                default:
                    string errmsg;
                    errmsg = "ERROR: ASSERTION FAILED in file Viewing.CPP. Undefined Value of Pixel Format";
                    Logger.Log("ASSERT", errmsg);
                    Trace.Assert(false, errmsg);
                    break;
            }
            return formatUM;
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.DisposeManaged();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
