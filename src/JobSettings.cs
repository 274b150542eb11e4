/*
 * Wraps a native job-settings object held through a pointer. Each job setting is exposed as a
 * setter, a getter and a presence check, and all three reach the native store by a string key. The
 * pointer must be supplied through AssignJobSettingsUM before any setting member runs, because
 * Set, Get and IsDefined all dereference it. Setters box the managed value, pass it to the native
 * Set and translate the native outcome through TicketSettings.CheckResultSettings. Getters read
 * the stored object back and keep it only if it has the requested type, while times travel as
 * whole seconds counted from m_unixEpochTime.
 */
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
            // Only the field is cleared; no call is made on the native object before the pointer
            // is dropped.
            m_jobSettingsUM = null;
        }

        /// <summary>
        /// Get the working resource used in communication
        /// </summary>
        /// <returns>Return retrieved resource</returns>
        public virtual unsafe JobTicket.IJobSettings* RetrieveJobSettingsUM()
        {
           
            // Returns the pointer exactly as last stored by AssignJobSettingsUM. It is null before
            // any assignment and after Dispose.
            return m_jobSettingsUM;
        }

        /// <summary>
        /// Assign created working resource
        /// </summary>
        /// <param name="jobSettingsUM">Working resource to be assigned</param>
        public virtual unsafe void AssignJobSettingsUM(JobTicket.IJobSettings* jobSettingsUM)
        {
            // Replaces any earlier pointer without calling anything on it, so every later Set, Get
            // and IsDefined call goes through the new one.
            m_jobSettingsUM = jobSettingsUM;
        }

        #region Settings

        // Each setter returns the native result through TicketSettings.CheckResultSettings; getters of
        // unset values give the type's default.

        private unsafe SettingResult Set(string key, object valueUM)
        {
            // The value arrives boxed as object, so a bool, int, long, string or native enum all
            // take this single path. The native result code is turned into a SettingResult before
            // returning; for example, KEY_NOT_FOUND becomes WrongKey.
            return TicketSettings.CheckResultSettings(m_jobSettingsUM->Set(key, valueUM));
        }

        private unsafe T Get<T>(string key)
        {
            // The pattern match keeps the stored object only if it is a T. A stored null, or a
            // boxed value of another type such as a long read as int, gives default(T) instead of
            // throwing.
            return m_jobSettingsUM->Get(key) is T valueUM ? valueUM : default(T);
        }

        private unsafe bool IsDefined(string key)
        {
            // Lets callers tell an unset key from one whose stored value equals the type's
            // default, which Get alone cannot do.
            return m_jobSettingsUM->IsDefined(key);
        }

        /// <summary>
        /// Times go to the ticket as whole seconds since m_unixEpochTime; earlier times are invalid.
        /// </summary>
        private SettingResult SetTime(string key, DateTime valueMN)
        {
            // The span is taken in seconds and floored before the cast, so fractions are dropped
            // downward. A time 90.7 seconds past the epoch is stored as 90. DateTime subtraction
            // ignores Kind, so local and UTC values with the same ticks store the same number.
            return Set(key, (long)Math.Floor((valueMN - m_unixEpochTime).TotalSeconds));
        }

        private DateTime? GetTime(string key)
        {
            // IsDefined is checked first because Get<long> on an unset key gives 0, which would
            // otherwise read back as the epoch itself; this way an unset time is null. A stored 90
            // reads back as the epoch plus 90 seconds, and sub-second parts are already gone.
            return IsDefined(key) ? m_unixEpochTime.AddSeconds(Get<long>(key)) : (DateTime?)null;
        }

        /// <summary>
        /// A setting's setter, getter and presence check share one key string, so renaming a key
        /// means changing all three. Every setting below follows this pattern with its own key and
        /// value type.
        /// </summary>
        public SettingResult SetJobName(string valueMN) { return Set("JobName", valueMN); }
        public string GetJobName() { return Get<string>("JobName"); }
        public bool IsJobNameDefined() { return IsDefined("JobName"); }

        public SettingResult SetPrintingOrder(bool isFirstPageOnTopEnabled) { return Set("PrintingOrder", isFirstPageOnTopEnabled); }
        public bool PrintingOrder { get { return Get<bool>("PrintingOrder"); } }
        public bool IsPrintingOrderDefined() { return IsDefined("PrintingOrder"); }

        public SettingResult SetJobCopies(int copies) { return Set("JobCopies", copies); }
        /// <summary>
        /// The value is written as an int by SetJobCopies and read as an int before the cast to
        /// uint. A value stored under this key as any other type therefore reads as 0.
        /// </summary>
        public uint JobCopies { get { return (uint)Get<int>("JobCopies"); } }
        public bool IsJobCopiesDefined() { return IsDefined("JobCopies"); }

        public SettingResult SetJobCollate(bool value) { return Set("JobCollate", value); }
        public bool JobCollate { get { return Get<bool>("JobCollate"); } }
        public bool IsJobCollateDefined() { return IsDefined("JobCollate"); }

        public SettingResult SetAccountId(string valueMN) { return Set("AccountId", valueMN); }
        public string AccountId { get { return Get<string>("AccountId"); } }
        public bool IsAccountIdDefined() { return IsDefined("AccountId"); }

        public SettingResult SetComments(string valueMN) { return Set("Comments", valueMN); }
        public string Comments { get { return Get<string>("Comments"); } }
        public bool IsCommentsDefined() { return IsDefined("Comments"); }

        public SettingResult SetUserName(string valueMN) { return Set("UserName", valueMN); }
        public string UserName { get { return Get<string>("UserName"); } }
        public bool IsUserNameDefined() { return IsDefined("UserName"); }

        public SettingResult SetProjectId(string valueMN) { return Set("ProjectId", valueMN); }
        public string ProjectId { get { return Get<string>("ProjectId"); } }
        public bool IsProjectIdDefined() { return IsDefined("ProjectId"); }

        public SettingResult SetTotalNumberOfSurfaces(int valueMN) { return Set("TotalNumberOfSurfaces", valueMN); }
        public int TotalNumberOfSurfaces { get { return Get<int>("TotalNumberOfSurfaces"); } }
        public bool IsTotalNumberOfSurfacesDefined() { return IsDefined("TotalNumberOfSurfaces"); }

        public SettingResult SetApplicationUuid(string valueMN) { return Set("ApplicationUuid", valueMN); }
        public string ApplicationUuid { get { return Get<string>("ApplicationUuid"); } }
        public bool IsApplicationUuidDefined() { return IsDefined("ApplicationUuid"); }

        public SettingResult SetApplicationName(string valueMN) { return Set("ApplicationName", valueMN); }
        public string ApplicationName { get { return Get<string>("ApplicationName"); } }
        public bool IsApplicationNameDefined() { return IsDefined("ApplicationName"); }

        /// <summary>
        /// The setter's name differs from its key. It writes "HostName", the same key that the
        /// HostName property and IsHostNameDefined read.
        /// </summary>
        public SettingResult SetApplicationHostName(string valueMN) { return Set("HostName", valueMN); }
        public string HostName { get { return Get<string>("HostName"); } }
        public bool IsHostNameDefined() { return IsDefined("HostName"); }

        /// <summary>
        /// Both directions go through NativeModule.MappingJobSource overloads. The managed value is
        /// converted to the native enum before boxing, and the getter converts the native enum
        /// back.
        /// </summary>
        public SettingResult SetJobSource(JobSourceMN valueMN) { return Set("JobSource", NativeModule.MappingJobSource(valueMN)); }
        /// <summary>
        /// If the stored object is not of the native JobSource type, Get yields that enum's zero
        /// value, and that value is what gets mapped.
        /// </summary>
        public JobSourceMN JobSource { get { return NativeModule.MappingJobSource(Get<JobTicket.ITicketSettings.JobSource.type>("JobSource")); } }
        public bool IsJobSourceDefined() { return IsDefined("JobSource"); }

        /// <summary>
        /// Both time settings go through SetTime and GetTime. They share the whole-second encoding,
        /// and both return null while unset.
        /// </summary>
        public SettingResult SetTimestamp(DateTime valueMN) { return SetTime("Timestamp", valueMN); }
        public DateTime? Timestamp { get { return GetTime("Timestamp"); } }
        public bool IsTimestampDefined() { return IsDefined("Timestamp"); }

        public SettingResult SetCompletionTimestamp(DateTime valueMN) { return SetTime("CompletionTimestamp", valueMN); }
        public DateTime? CompletionTimestamp { get { return GetTime("CompletionTimestamp"); } }
        public bool IsCompletionTimestampDefined() { return IsDefined("CompletionTimestamp"); }

        public SettingResult SetCopyFromJobUuid(string valueMN) { return Set("CopyFromJobUuid", valueMN); }
        public string CopyFromJobUuid { get { return Get<string>("CopyFromJobUuid"); } }
        public bool IsCopyFromJobUuidDefined() { return IsDefined("CopyFromJobUuid"); }

        public SettingResult SetHasSeparator(bool hasSeparator) { return Set("HasSeparator", hasSeparator); }
        public bool HasSeparator { get { return Get<bool>("HasSeparator"); } }
        public bool IsHasSeparatorDefined() { return IsDefined("HasSeparator"); }

        public SettingResult SetHoldForPreview(bool valueMN) { return Set("HoldForPreview", valueMN); }
        public bool HoldForPreview { get { return Get<bool>("HoldForPreview"); } }
        public bool IsHoldForPreviewDefined() { return IsDefined("HoldForPreview"); }

        public SettingResult SetFMBillable(bool FMBillable) { return Set("FMBillable", FMBillable); }
        public bool FMBillable { get { return Get<bool>("FMBillable"); } }
        public bool IsFMBillableDefined() { return IsDefined("FMBillable"); }

        public SettingResult SetFMToken(string valueMN) { return Set("FMToken", valueMN); }
        public string FMToken { get { return Get<string>("FMToken"); } }
        public bool IsFMTokenDefined() { return IsDefined("FMToken"); }

        #endregion Settings

        /// <summary>
        /// Implement IDisposable
        /// </summary>
        /// <param name="disposing">If disposing equals true, dispose all managed and unmanaged resources</param>
        protected virtual void Dispose(bool disposing)
        {
            // With disposing false nothing happens, so only an explicit Dispose call clears the
            // pointer.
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
            // Suppressing finalization after the explicit release keeps any finalizer from
            // repeating the work.
            GC.SuppressFinalize(this);
        }
    }
}
