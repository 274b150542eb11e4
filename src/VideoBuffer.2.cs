namespace IXVEVO.Interop
{
    using System;

    /// <summary>
    /// The other half of VideoBuffer: a native buffer of the given size and pixel format that the
    /// viewers draw into, and read access to its pixels.
    /// </summary>
    public partial class VideoBuffer
    {
        private readonly PixelFormatMN m_pixelFormat;

        /// <param name="background">ARGB colour of the buffer where no page is drawn.</param>
        public unsafe VideoBuffer(int width, int height, PixelFormatMN pixelFormat, uint background = 0xFF808080u)
        {
            m_pixelFormat = pixelFormat;
            videoBufferUM = VideoBufferII.Create(width, height, MappingPixelFormat(pixelFormat), background);
        }

        public unsafe int Width => videoBufferUM->Width;

        public unsafe int Height => videoBufferUM->Height;

        public PixelFormatMN PixelFormat => m_pixelFormat;

        /// <summary>The pixel at (x, y), top-left origin, as ARGB.</summary>
        public unsafe uint GetPixel(int x, int y)
        {
            return videoBufferUM->GetPixel(x, y);
        }

        private unsafe void DisposeManaged()
        {
            if (videoBufferUM != null)
            {
                VideoBufferII.Destroy(videoBufferUM);
                videoBufferUM = null;
            }
        }
    }
}
