/*
 * Holds one media category's id and name, set once by the internal constructor and exposed
 * read-only.
 */
namespace IXVEVO.Interop
{
    using System;

    /// <summary>
    /// One media category a printer offers.
    /// </summary>
    public class CategoryType
    {
        internal int m_id;

        internal String m_name;

        /// <summary>
        /// Internal, so only the library creates instances; callers receive them from it.
        /// </summary>
        internal CategoryType(int id, String name)
        {
            this.m_id = id;
            this.m_name = name;
        }

        public virtual int Id
        {
            get { return this.m_id; }
        }

        public virtual String Name
        {
            get { return this.m_name; }
        }
    }
}
