namespace IXVEVO.Interop
{
    /// <summary>
    /// GENERATED CLASS. DO NOT MODIFY!
    /// </summary>
    public enum ErrorManagerSeverityMN
    {
        /// <summary>
        /// Indicates an error that was completely recovered and can be handled silently.
        /// </summary>
        ErrorSilent,

        /// <summary>
        /// Indicates an error from which the system can continue its normal operation with a minor impact.
        /// </summary>
        ErrorAdvisory,

        /// <summary>
        /// Indicates an error from which the system can continue its normal operation after user intervention.
        /// </summary>
        ErrorSevere,

        /// <summary>
        /// Indicates an error from which the system cannot continue its normal operation and the application layer should take the appropriate actions to stop the current situation.
        /// </summary>
        ThrowSevere,

        /// <summary>
        /// Indicates an error from which the system cannot continue its normal operation and requires a termination of the application.
        /// </summary>
        ErrorEmergency
    }
}
