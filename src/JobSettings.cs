using System;

namespace IXVEVO.Interop
{
    /// <summary>
    /// This class represents the interface for settings to be applied on a job.
    /// </summary>
    public partial class JobSettings : IXVEVO.Interop.IJobSettingsManaged
    {
        /// <summary>
        /// The communication resource (UM)
        /// </summary>
        internal unsafe JobTicket.IJobSettings* m_jobSettingsUM = null;
        /// <summary>
        /// Unix epoch time
        /// </summary>
        internal System.DateTime m_unixEpochTime = new System.DateTime(1970, 1, 1);

        /// <summary>
        /// Constructors
        /// </summary>
        internal JobSettings() { }

        /// <summary>
        /// Releases the working resource
        /// </summary>
        private unsafe void ReleaseJobSettingsUM()
        {
            // Only clears the reference. No native release call is made here, so the native
            // settings object stays alive and whoever created it remains responsible for freeing
            // it.
            m_jobSettingsUM = null;
        }

        /// <summary>
        /// Get the working resource used in communication
        /// </summary>
        /// <returns>Return retrieved resource</returns>
        public virtual unsafe JobTicket.IJobSettings* RetrieveJobSettingsUM()
        {
           
            return m_jobSettingsUM;
        }

        /// <summary>
        /// Assign created working resource
        /// </summary>
        /// <param name="jobSettingsUM">Working resource to be assigned</param>
        public virtual unsafe void AssignJobSettingsUM(JobTicket.IJobSettings* jobSettingsUM)
        {
            // Stores the pointer as given. Any previously assigned pointer is overwritten without
            // being released.
            m_jobSettingsUM = jobSettingsUM;
        }

        /// <summary>
        /// Implement IDisposable
        /// </summary>
        /// <param name="disposing">If disposing equals true, dispose all managed and unmanaged resources</param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                ReleaseJobSettingsUM();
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
