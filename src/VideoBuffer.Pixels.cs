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

        // Channel bytes in memory order for each pixel format: X is a padding byte, Y grey.
        private static readonly string[] s_layouts = { "", "ARGB", "XRGB", "RGB", "BGRA", "BGRX", "BGR", "YA" };

        /// <summary>
        /// The pixel at (x, y), top-left origin, as ARGB, read from the buffer's memory in its pixel
        /// format; a format without alpha reads as opaque.
        /// </summary>
        public unsafe uint GetPixel(int x, int y)
        {
            string layout = s_layouts[(int)m_pixelFormat];
            byte* pixel = videoBufferUM->Pixels + y * videoBufferUM->Stride + x * layout.Length;
            uint a = 0xFF, r = 0, g = 0, b = 0;
            for (int i = 0; i < layout.Length; i++)
            {
                switch (layout[i])
                {
                    case 'A': a = pixel[i]; break;
                    case 'R': r = pixel[i]; break;
                    case 'G': g = pixel[i]; break;
                    case 'B': b = pixel[i]; break;
                    case 'Y': r = g = b = pixel[i]; break;
                }
            }
            return a << 24 | r << 16 | g << 8 | b;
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
