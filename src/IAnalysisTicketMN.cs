using System;
using System.Diagnostics.CodeAnalysis;
using System.Security;

namespace IXVEVO.Interop
{
    /// <summary>
    /// Analysis settings for a document. Set the password, URI filter and download path before the
    /// ticket is passed to Analyze.
    /// </summary>
    public unsafe interface IAnalysisTicketMN : IDisposable
    {
        /// <summary>
        /// Retrieves the native AnalysisTicket assigned to the document to be viewable.
        /// </summary>
        ISimpleAnalysisTicket* RetrieveAnalysisTicketUM();

        /// <summary>
        /// Sets the open password needed for documents that are password protected.
        /// </summary>
        /// <param name="password">Password</param>
        void SetOpenPassword(string password);

        /// <summary>
        /// Setting a filter as an analysis ticket member allows to present a restricted amount of Uris
        /// in card document case.
        /// </summary>
        /// <param name="filter">Filter in DSFilter format</param>
        void SetUriFilter(string filter);

        /// <summary>
        /// Sets the location where the analyzer will download remote URIs before opening the document
        /// </summary>
        /// <param name="downloadPath">Directory where remote content can be downloaded</param>
        void SetDownloadPath(string downloadPath);
    }
}
