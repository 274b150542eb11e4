using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using IXVEVO.Interop;
namespace IXVEVO.Interop
{
    /// <summary>
    /// Data produced by analysis for a document, with per-page data available by index.
    /// </summary>
    public interface IDocumentDataManaged : IDisposable
    {
        /// <summary>
        /// Hides object.GetType with a string-returning method of the same name.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification = "This is not a property but a part of the viewing interface.")]
        string GetType();

        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification = "This is not a property but a part of the viewing interface.")]
        string GetDocumentName();

        /// <summary>
        /// Document permissions as an int.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification = "This is not a property but a part of the viewing interface.")]
        int GetPermissions();

        /// <summary>
        /// Data for one page, selected by index.
        /// </summary>
        IPageDataManaged GetPageByIndex(int pageIndex);

        /// <summary>
        /// Assigns the native DocumentData assigned to the document's data managed member.
        /// </summary>
        /// <param name="documentDataUM">Pointer to DocumentData.</param>
        unsafe void AssignDocumentDataUM(IDocumentData* documentDataUM);

        /// <summary>
        /// Retrieves the native DocumentData assigned to the managed document this member is a part of.
        /// </summary>
        /// <returns>Pointer to the native document data.</returns>
        unsafe IDocumentData* RetrieveDocumentDataUM();

        /// <summary>
        /// Permits to trigger creation of document data elements.
        /// </summary>
        void CreateAllDataElements();

        /// <summary>
        /// Permits to trigger analysis of the page data element of index requested.
        /// </summary>
        /// <param name="pageIndex">Index of page to update</param>
        void UpdateDataElement(int pageIndex);

        /// <summary>
        /// Sets metadata on the document
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures", Justification = "It's necessary to pass the generic list through the interop.")]
        [return: MarshalAs(UnmanagedType.U1)]
        bool SetMetadata(string namespaceName, string namespacePrefix, string key, IList<Tuple<int, string>> values);

        /// <summary>
        /// Retrieves metadata from a document
        /// </summary>
        string GetMetadata(string namespaceName, string key, int pageIndex);
    }

    /// <summary>
    /// Runs analysis and thumbnail creation on a native analyzer.
    /// </summary>
    public interface IAnalyzerManaged : IDisposable
    {
        /// <summary>
        /// Calls the analyze function for this native Analyzer member.
        /// </summary>
        void Analyze(IAnalysisTicketMN analysisTicketMN, IAnalysisCallbackManaged analysisCallbackMN, [MarshalAs(UnmanagedType.U1)] bool urgent);

        /// <summary>
        /// Request to cancel the native Analyzer member, if it was running.
        /// </summary>
        void Cancel();

        /// <summary>
        /// Asks the Analyzer to create thumbnails based on the document data managed.
        /// </summary>
        void CreateThumbnail(IDocumentDataManaged documentDataMN, uint documentPages, int[] thumbnailSizes, IThumbnailCallbackManaged thumbnailCallbackMN, [MarshalAs(UnmanagedType.U1)] bool urgent);

        /// <summary>
        /// Returns the native document data, when analysis is enabled.
        /// </summary>
        /// <returns>Pointer to the document data for this native Analyzer member.</returns>
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification = "This is not a property but a part of the viewing interface.")]
        IDocumentDataManaged GetDocumentData();

        /// <summary>
        /// Sets the native analyzer class used to analyze a native print/scan JobTicket.
        /// </summary>
        /// <param name="analyzerUM">Pointer to the analyzer.</param>
        unsafe void AssignAnalyzerUM(IAnalyzer* analyzerUM);

        /// <summary>
        /// Retrieves the native analyzer class used to analyze a native print/scan JobTicket.
        /// </summary>
        /// <returns>Pointer to Analyzer.</returns>
        unsafe IAnalyzer* RetrieveAnalyzerUM();

        /// <summary>
        /// Permits to trigger creation of DocumentData elements.
        /// </summary>
        void CreateAllDataElements();

        /// <summary>
        /// Permits to trigger analysis of the page data element of index requested.
        /// </summary>
        /// <param name="pageIndex">Index of page to update.</param>
        void UpdateDataElement(int pageIndex);

        /// <summary>
        /// Updates the analysis after a file move. The analyzer's path is now outdated, so this method will take care updating it.
        /// </summary>
        /// <param name="newPath">Path to new file.</param>
        void UpdatePath(string newPath);

    }
}
