namespace IXVEVO.Interop
{
    // GENERATED CLASS. DO NOT MODIFY!
    /// <summary>
    /// Warnings that require holding a job for user intervention.
    /// </summary>
    public enum HoldReason
    {
        /// <summary>
        /// Zero, the enum's default value, so an uninitialized hold reason reads as no hold.
        /// </summary>
        HoldNone,

        /// <summary>
        /// This job is held for preview.
        /// </summary>
        HoldPreview,

        /// <summary>
        /// This job is held by accounting.
        /// </summary>
        HoldAccounting,

        /// <summary>
        /// This job is held pending the resolution of a device capability conflict.
        /// </summary>
        HoldConflict,

        /// <summary>
        /// Member order fixes the numeric values passed to native code, so insert new reasons only
        /// before HoldLastReason.
        /// </summary>
        HoldAttendedMode,

        /// <summary>
        /// Stacker open warning.
        /// </summary>
        HoldStackerOpen,

        /// <summary>
        /// This job is held after being recovered from disk.
        /// </summary>
        HoldRecoveredFromDisk,

        /// <summary>
        /// The job is held pending privacy release.
        /// </summary>
        HoldPrivacy,

        /// <summary>
        /// This job is held by the user.
        /// </summary>
        HoldUser,

        /// <summary>
        /// Release request from the user.
        /// </summary>
        HoldManualRelease,

        /// <summary>
        /// Boundary.
        /// </summary>
        HoldLastReason,
    }
}
