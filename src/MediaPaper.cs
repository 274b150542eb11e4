namespace IXVEVO.Interop
{
    using System;

    /// <summary>
    /// One media type a printer offers, with the id of its category.
    /// </summary>
    public class MediaPaper
    {
        internal int m_id;

        internal String m_name;

        internal int m_categoryId;

        internal MediaPaper(int id, String name, int categoryId)
        {
            this.m_id = id;
            this.m_name = name;
            this.m_categoryId = categoryId;
        }

        public virtual int Id
        {
            get { return this.m_id; }
        }

        public virtual String Name
        {
            get { return this.m_name; }
        }

        public virtual int CategoryId
        {
            get { return this.m_categoryId; }
        }
    }
}
