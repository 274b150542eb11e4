using System;
using System.Diagnostics.CodeAnalysis;
using System.Security;
using System.Windows;

namespace IXVEVO.Interop
{
    /// <summary>
    /// Interface for box viewer objects.
    /// </summary>
    public interface IBoxViewerManaged : IDisposable
    {
        /// <summary>
        /// Activates the draw function for the native member of this managed BoxViewer.
        /// Then, the native calls the draw function to its corresponding BoxViewerUM member.
        /// </summary>
        /// <param name="videoBufferMN">Target for viewer result from Draw.</param>
        /// <param name="rect">The rectangle coordinates are not verfied in the Managed BoxViewer.</param>
        /// <returns>Manual transport of result.</returns>
        ViewerResultMN Draw(VideoBuffer videoBufferMN, Rect rect);

        /// <summary>
        /// Request to cancel the native member, if it's possible.
        /// </summary>
        void Cancel();

        /// <summary>
        /// Stops the native member; Cancel above is the request form.
        /// </summary>
        void Abort();

        /// <summary>
        /// Gets or sets the settings being used on the BoxViewer
        /// before propagating them to its native member.
        /// </summary>
        IPreviewSettingsManaged Settings { get; set; }
    }
}
