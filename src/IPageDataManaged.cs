/*
 * Declares the managed view of a native page-data object. It reports the page index, the label and
 * format errors, and it lists missing fonts, fonts that are not embedded, system fonts that are
 * not embedded, external files and non-visible layers through count-and-index pairs.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace IXVEVO.Interop
{
    public interface IPageDataManaged : IDisposable
    {
        /// <summary>
        /// Assigns the native PageData to this managed member.
        /// </summary>
        unsafe void AssignPageDataUM(IPageData* pageDataUM);

        /// <summary>
        /// Retrieves the native PageData assigned to this managed member.
        /// </summary>
        unsafe IPageData* RetrievePageDataUM();

        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification = "This is not a property but a part of the viewing interface. Reviewer: JSample (03/28/2012)")]
        uint GetPageIndex();

        uint NumberOfMissingFonts();

        string MissingFontByIndex(uint fontIndex);

        uint NumberOfNotEmbeddedFonts();

        string NotEmbeddedFontByIndex(uint fontIndex);

        uint NumberOfNotEmbeddedSystemFonts();

        SysFontAttributeMN NotEmbeddedSystemFontByIndex(uint fontIndex);

        /// <summary>
        /// This count is an int, while ExternalFileNameByIndex takes a uint, so the count must be
        /// converted before it is used as a bound for indexes.
        /// </summary>
        int NumberOfExternalFiles();

        string ExternalFileNameByIndex(uint fileIndex);

        int NumberOfNonVisibleLayers
        {
            get;
        }

        LayerDataMN GetLayerDataByIndex(uint layerIndex);

        int NumberEncapsulatedPS
        {
            get;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        bool HasFormatErrors();

        string Label
        {
            get;
        }
    }
}
