/*
 * Declares the managed view of a native job-settings object, which is attached with
 * AssignJobSettingsUM and read back with RetrieveJobSettingsUM. Each setting comes as three
 * members: a setter that returns a SettingResult, a getter method or property, and an IsXDefined
 * check that tells whether the value has been set.
 */
using System;
using System.Runtime.InteropServices;

namespace IXVEVO.Interop
{
    public interface IJobSettingsManaged : IDisposable
    {
        unsafe JobTicket.IJobSettings* RetrieveJobSettingsUM();

        unsafe void AssignJobSettingsUM(JobTicket.IJobSettings* jobSettingsUM);

        SettingResult SetJobName(string valueMN);

        string GetJobName();

        /// <summary>
        /// U1 makes the bool cross the interop boundary as a single byte instead of the default
        /// four-byte Win32 BOOL. The same attribute appears on every bool parameter and bool return
        /// below.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool IsJobNameDefined();

        SettingResult SetPrintingOrder([MarshalAs(UnmanagedType.U1)] bool isFirstPageOnTopEnabled);

        bool PrintingOrder
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        bool IsPrintingOrderDefined();

        /// <summary>
        /// Copies go in as a signed int but come back through JobCopies as a uint, so a negative
        /// number can be passed in but can never be read back.
        /// </summary>
        SettingResult SetJobCopies(int copies);

        uint JobCopies { get; }

        [return: MarshalAs(UnmanagedType.U1)]
        bool IsJobCopiesDefined();

        SettingResult SetJobCollate([MarshalAs(UnmanagedType.U1)] bool value);

        bool JobCollate
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        bool IsJobCollateDefined();

        SettingResult SetAccountId(string valueMN);

        string AccountId { get; }

        [return: MarshalAs(UnmanagedType.U1)]
        bool IsAccountIdDefined();

        SettingResult SetComments(string valueMN);

        string Comments { get; }

        [return: MarshalAs(UnmanagedType.U1)]
        bool IsCommentsDefined();

        SettingResult SetUserName(string valueMN);

        string UserName { get; }

        [return: MarshalAs(UnmanagedType.U1)]
        bool IsUserNameDefined();

        SettingResult SetProjectId(string valueMN);

        string ProjectId { get; }

        [return: MarshalAs(UnmanagedType.U1)]
        bool IsProjectIdDefined();

        /// <summary>
        /// Unlike copies, this setting uses int for both the setter and the property, so negative
        /// values can be written and also read.
        /// </summary>
        SettingResult SetTotalNumberOfSurfaces(int valueMN);

        int TotalNumberOfSurfaces { get; }

        [return: MarshalAs(UnmanagedType.U1)]
        bool IsTotalNumberOfSurfacesDefined();

        SettingResult SetApplicationUuid(string valueMN);

        string ApplicationUuid { get; }

        [return: MarshalAs(UnmanagedType.U1)]
        bool IsApplicationUuidDefined();

        SettingResult SetApplicationName(string valueMN);

        string ApplicationName { get; }

        [return: MarshalAs(UnmanagedType.U1)]
        bool IsApplicationNameDefined();

        /// <summary>
        /// This setter's name has an Application prefix, but the getter and check that follow it,
        /// HostName and IsHostNameDefined, do not.
        /// </summary>
        SettingResult SetApplicationHostName(string valueMN);

        string HostName { get; }

        [return: MarshalAs(UnmanagedType.U1)]
        bool IsHostNameDefined();

        SettingResult SetJobSource(JobSourceMN valueMN);

        JobSourceMN JobSource { get; }

        [return: MarshalAs(UnmanagedType.U1)]
        bool IsJobSourceDefined();

        SettingResult SetTimestamp(DateTime valueMN);

        /// <summary>
        /// Timestamp is nullable while SetTimestamp takes a plain DateTime, so the getter's type
        /// allows null; IsTimestampDefined gives a separate yes or no answer.
        /// </summary>
        DateTime? Timestamp { get; }

        [return: MarshalAs(UnmanagedType.U1)]
        bool IsTimestampDefined();

        SettingResult SetCompletionTimestamp(DateTime valueMN);

        /// <summary>
        /// This property is nullable like Timestamp and is paired with
        /// IsCompletionTimestampDefined.
        /// </summary>
        DateTime? CompletionTimestamp { get; }

        [return: MarshalAs(UnmanagedType.U1)]
        bool IsCompletionTimestampDefined();

        SettingResult SetCopyFromJobUuid(string valueMN);

        string CopyFromJobUuid { get; }

        [return: MarshalAs(UnmanagedType.U1)]
        bool IsCopyFromJobUuidDefined();

        SettingResult SetHasSeparator([MarshalAs(UnmanagedType.U1)] bool hasSeparator);

        bool HasSeparator
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        bool IsHasSeparatorDefined();

        SettingResult SetHoldForPreview([MarshalAs(UnmanagedType.U1)] bool valueMN);

        bool HoldForPreview
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        bool IsHoldForPreviewDefined();

        SettingResult SetFMBillable([MarshalAs(UnmanagedType.U1)] bool FMBillable);

        bool FMBillable
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        bool IsFMBillableDefined();

        SettingResult SetFMToken(string valueMN);

        string FMToken { get; }

        [return: MarshalAs(UnmanagedType.U1)]
        bool IsFMTokenDefined();
    }
}
