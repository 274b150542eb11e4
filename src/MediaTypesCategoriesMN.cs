/*
 * Pairs a media type list with a category list; MediaTypesMN fills both fields, and callers only
 * read them through the properties.
 */
namespace IXVEVO.Interop
{
    using System.Collections.ObjectModel;

    public class MediaTypesCategoriesMN
    {
        internal Collection<CategoryType> m_categoryList;

        internal Collection<MediaPaper> m_mediaTypes;

        public virtual Collection<CategoryType> CategoryList
        {
            get { return m_categoryList; }
        }

        public virtual Collection<MediaPaper> MediaTypes
        {
            get { return m_mediaTypes; }
        }
    }
}
