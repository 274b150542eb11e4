/*
 * Holds a viewer result as a code, a description and a list of non-visible layers, all read-only.
 * The parameterless constructor sets none of them.
 */
using System.Collections.Generic;

namespace IXVEVO.Interop
{
    /// <summary>
    /// ViewerResult wraps CPP ViewerResult
    /// </summary>
    public partial class ViewerResultMN
    {
        /// <summary>
        /// Create viewer results manually
        /// </summary>
        public ViewerResultMN() { }

        public int Code
        {
            get
            {
                return mCode;
            }
        }

        public string Description
        {
            get
            {
                return mDescription;
            }
        }

        /// <summary>
        /// The getter returns the stored list itself, not a copy, so a caller that changes it
        /// changes this result's list.
        /// </summary>
        public List<int> NonVisibleLayers
        {
            get
            {
                return mNonVisibleLayers;
            }
        }
    }

}
