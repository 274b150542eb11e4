namespace IXVEVO.Interop
{
    using System;
    using System.Collections.ObjectModel;

    public partial class MediaTypesMN
    {
        internal int m_cachedRevision;

        /// <summary>
        /// The printer's media types; null when not connected. Read again after the printer's lists
        /// changed, else the same collection as before.
        /// </summary>
        public virtual Collection<MediaPaper> MediaTypes
        {
            get
            {
                this.RefreshCache();
                return this.m_cachedMediaTypes;
            }
        }

        /// <summary>
        /// The printer's media categories; null when not connected, read again as MediaTypes is.
        /// </summary>
        public virtual Collection<CategoryType> CategoryList
        {
            get
            {
                this.RefreshCache();
                return this.m_cachedCategories;
            }
        }

        private unsafe void RefreshCache()
        {
            if (!this.IsConnected()
                || (this.m_cachedMediaTypes != null && this.m_cachedRevision == this.m_paperListStatus->GetRevision()))
            {
                return;
            }
            this.DisposeManaged();
            this.m_cachedRevision = this.m_paperListStatus->GetRevision();
            this.m_cachedMediaTypes = new Collection<MediaPaper>();
            for (int i = 0; i < this.m_paperListStatus->GetPaperCount(); i++)
            {
                IPaperListStatus.IPaper* paper = this.m_paperListStatus->GetPaper(i);
                this.m_cachedMediaTypes.Add(new MediaPaper(paper->GetId(), paper->GetName(), paper->GetCategoryId()));
            }
            this.m_cachedCategories = new Collection<CategoryType>();
            for (int i = 0; i < this.m_paperListStatus->GetCategoryCount(); i++)
            {
                IPaperListStatus.ICategory* category = this.m_paperListStatus->GetCategory(i);
                this.m_cachedCategories.Add(new CategoryType(category->GetId(), category->GetName()));
            }
        }
    }
}
