using System;

namespace IXVEVO.Interop
{
    /// <summary>
    /// The rip settings of the whole rip ticket; only the native pointer is exchanged.
    /// </summary>
    public class RipSettings : IRipSettingsManaged
    {
        /// <summary>
        /// The communication resource (UM)
        /// </summary>
        internal unsafe JobTicket.IRipSettings* m_ripSettingsUM = null;

        /// <summary>
        /// Constructor
        /// </summary>
        internal RipSettings()
        {
        }

        public virtual unsafe JobTicket.IRipSettings* RetrieveRipSettingsUM()
        {
            return m_ripSettingsUM;
        }

        public virtual unsafe void AssignRipSettingsUM(JobTicket.IRipSettings* ripSettingsUM)
        {
            m_ripSettingsUM = ripSettingsUM;
        }

        /// <summary>
        /// Implement IDisposable
        /// </summary>
        /// <param name="disposing">If disposing equals true, dispose all managed and unmanaged resources</param>
        protected virtual unsafe void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Only drops the stored pointer; the native settings belong to the rip ticket.
                m_ripSettingsUM = null;
            }
        }

        /// <summary>
        /// Implement IDisposable
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
