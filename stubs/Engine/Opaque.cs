// Stand-in for the native printing engine that IXVEVO.Interop wraps: the engine's types that pass
// through the library only by pointer, declared opaque. The engine itself is not available here.

namespace JobManager
{
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    public unsafe struct IJobCoverageProcessor
    {
        private long storage;

        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
        public unsafe struct ICallback
        {
            private long storage;
        }
    }
    public enum HoldReason
    {
        NONE,
        PREVIEW,
        ACCOUNTING,
        CONFLICT,
        ATTENDED_MODE,
        STACKER_OPEN,
        RECOVERED_FROM_DISK,
        PRIVACY,
        USER,
        MANUAL_RELEASE,
        LAST_REASON
    }
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    public unsafe struct IJobQueueChangesCallback
    {
        private long storage;

        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
        public unsafe struct JobQueueChange
        {
            private long storage;
        }
    }
    public enum JobOperation
    {
        Start,
        Hold,
        Resume,
        Cancel,
        Delete,
        Remove,
        MoveAfter,
        Reprint,
        Undefined
    }
    public enum JobOperationResult
    {
        Undefined,
        Success,
        Fail
    }
    public enum JobPhase
    {
    }
    public enum JobPhaseEvent
    {
    }
    public enum JobResult
    {
        NotStarted = -1,
        Success,
        FileNotFound,
        FileNoReadAccess,
        FileFormatUnknown,
        FileNoTempDir,
        OutOfMemory,
        Unauthorized,
        PDLError,
        JDFError,
        PrinterError,
        Canceled,
        Failed,
        Deleted
    }
    public enum JobStates
    {
        WAITING_FOR_DISK,
        WAITING_TO_RENDER,
        RENDERING,
        WAITING_TO_PRINT,
        ABOUT_TO_PRINT,
        PRINTING,
        PRINTED,
        PAUSED,
        CANCELING,
        CANCELED,
        ON_HOLD,
        FAILED,
        SERVICING,
        WAITING_TO_CONNECT,
        LAST_STATE
    }
}

namespace JobTicket
{
    public enum SurfaceStatus
    {
        NOT_STARTED = -1,
        SUCCESS,
        FAILED,
        CANCELED,
        RIPPING,
        WAITING_FOR_DISK,
        WAITING_TO_PRINT,
        QUEUED_IN_ENGINE,
        SAVING,
        SENDING,
        PREPARING_TO_PRINT,
        PRINTING,
        DRYING,
        FINISHING,
        FOLDING,
        STACKING,
        CANCELING,
        HOLD_TO_RETRIEVE,
        PAUSED,
        SERVICING,
        WAITING_TO_CONNECT
    }
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    public unsafe struct JobTicketPreferences
    {
        private long storage;

        public enum ColorPreference
        {
            COLORS_VIVID,
            COLORS_LEGACY,
            COLORS_CUSTOM
        }

        public enum ContentOutputCS
        {
            COLOR_SPACE_NONE,
            COLOR_SPACE_BLUEPRINT,
            COLOR_SPACE_GRAYSCALE
        }
    }
}

namespace LayoutManager_2_0
{
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    public unsafe struct IRollSelector
    {
        private long storage;

        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
        public unsafe struct Roll
        {
            private long storage;
        }
    }
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    public unsafe struct LinkPaperLayoutResult
    {
        private long storage;
    }
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    public unsafe struct MetricDistanceSlot
    {
        private long storage;
    }
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    public unsafe struct NestingCalculatorNestResultSurface
    {
        private long storage;
    }
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    public unsafe struct Rotation
    {
        private long storage;

        public enum type
        {
            ROT_0,
            ROT_90,
            ROT_180,
            ROT_270
        }
    }
    public enum HorizontalAlignment
    {
        ALIGN_H_CENTER,
        ALIGN_LEFT,
        ALIGN_RIGHT,
        NO_H_ALIGNMENT
    }
    public enum VerticalAlignment
    {
        ALIGN_V_CENTER,
        ALIGN_TOP,
        ALIGN_BOTTOM,
        NO_V_ALIGNMENT
    }
}

namespace PrinterInterface
{
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    public unsafe struct IDeviceStatusTypes
    {
        private long storage;

        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
        public unsafe struct ActivityName
        {
            private long storage;

            public enum enum_name
            {
                UNKNOWN,
                NO_ACTIVITY,
                PROCESSING,
                PRINTING,
                SCANNING,
                REPLACING_CONSUMABLES,
                DEVICE_MAINTENANCE,
                DEVICERESHIPPING,
                DEVICEOPTIMIZING,
                UPGRADING,
                INSTALLINGACCESSORY
            }
        }

        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
        public unsafe struct LegacyUserReportedCategory
        {
            private long storage;

            public enum enum_name
            {
                NONE,
                INITIALIZING,
                READY,
                SLEEPING,
                BUSY,
                OTHER_READY,
                ATTENTION,
                ATTENTION_BUSY,
                ATTENTION_READY
            }
        }

        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
        public unsafe struct StatusSeverity
        {
            private long storage;

            public enum enum_name
            {
                UNKNOWN,
                OK,
                WARNING,
                FATAL,
                TEMPORARY
            }
        }

        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
        public unsafe struct StatusType
        {
            private long storage;

            public enum enum_name
            {
                UNKNOWN,
                READY,
                SLEEP,
                UNREACHABLE,
                TURNOFF,
                LEGACYTOPLEVEL,
                WITHALERTS,
                WITHACTIVITIES,
                WITHSYSTEMERRORS,
                NOTINITIALIZED
            }
        }
    }
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    public unsafe struct IMediaSystemTypes
    {
        private long storage;

        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
        public unsafe struct FolderTitleBlockPosition
        {
            private long storage;

            public enum enum_name
            {
            }
        }

        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
        public unsafe struct InputId
        {
            private long storage;

            public enum enum_name
            {
            }
        }

        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
        public unsafe struct OutbinId
        {
            private long storage;

            public enum enum_name
            {
            }
        }

        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
        public unsafe struct OutputDeviceType
        {
            private long storage;

            public enum enum_name
            {
            }
        }

        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
        public unsafe struct OutputId
        {
            private long storage;

            public enum enum_name
            {
            }
        }
    }
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    public unsafe struct IPaperListTypes
    {
        private long storage;

        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
        public unsafe struct QualitySelector
        {
            private long storage;

            public enum enum_name
            {
            }
        }
    }
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    public unsafe struct IPrinterInterface
    {
        private long storage;

        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
        public unsafe struct ColorModel
        {
            private long storage;

            public enum enum_name
            {
            }
        }
    }
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    public unsafe struct IAlert
    {
        private long storage;
    }
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    public unsafe struct IConsumeTypes
    {
        private long storage;

        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
        public unsafe struct InkCollectionConsume
        {
            private long storage;

            [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
            public unsafe struct ConsumptionRecord
            {
                private long storage;
            }
        }

        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
        public unsafe struct MediaCollectionConsume
        {
            private long storage;

            [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
            public unsafe struct ConsumptionRecord
            {
                private long storage;
            }
        }
    }
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    public unsafe struct IInkSystemTypes
    {
        private long storage;

        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
        public unsafe struct InkCartridgeUserReportedStatus
        {
            private long storage;
        }

        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
        public unsafe struct InkGroupUserReportedStatus
        {
            private long storage;
        }
    }
}

namespace Viewing
{
    public enum ViewerResult
    {
        ViewerNoError,
        ViewerFileNotFound,
        ViewerFileNoReadAccess,
        ViewerFileFormatUnknown,
        ViewerFileCorrupted,
        ViewerFileNoTempDir,
        ViewerOutOfMemory,
        ViewerOutOfDisk,
        ViewerCanceled,
        ViewerFileNeedsPassword,
        ViewerFileNeedsCertificate,
        ViewerFailed,
        ViewerLastAnalysisError
    }
}

namespace WinspoolerAgent
{
}

namespace djRipConfig
{
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    public unsafe struct result_t
    {
        private long storage;
    }
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
public unsafe struct IAnalysisCallback
{
    private long storage;

    public enum AnalysisError
    {
        ANALYSIS_NO_ERROR,
        ANALYSIS_FILENOTFOUND_ERROR,
        ANALYSIS_FILENOREADACCESS_ERROR,
        ANALYSIS_FILEFORMATUNKNOWN_ERROR,
        ANALYSIS_FILECORRUPTED_ERROR,
        ANALYSIS_FILENOTEMPDIR_ERROR,
        ANALYSIS_OUTOFMEMORY_ERROR,
        ANALYSIS_FAILED_ERROR,
        ANALYSIS_TICKETCANCELED_ERROR,
        ANALYSIS_FILENEEDSPASSWORD_ERROR,
        ANALYSIS_FILENEEDSCERTIFICATE_ERROR,
        ANALYSIS_OUTOFDISK_ERROR,
        ANALYSIS_FILEINUSE_ERROR,
        ANALYSIS_NOPS_ERROR
    }
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
public unsafe struct IDocumentGenerator
{
    private long storage;

    public enum Result
    {
        GenericError = -10,
        Succeeded = 0
    }
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
public unsafe struct IVideoBuffer
{
    private long storage;

    public enum VideoOrigin
    {
        TopLeftCorner,
        BottomLeftCorner
    }

    public enum PixelFormat
    {
        ColorInvalid,
        ColorARedGreenBlue32,
        ColorRedGreenBlue32,
        ColorRedGreenBlue24,
        ColorBlueGreenRedA32,
        ColorBlueGreenRed32,
        ColorBlueGreenRed24,
        ColorGA8
    }
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
public unsafe struct Distance
{
    private long storage;
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
public unsafe struct DjErrorManager
{
    private long storage;
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
public unsafe struct DjString
{
    private long storage;
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
public unsafe struct IAnalysisTicket
{
    private long storage;
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
public unsafe struct IAppConfig
{
    private long storage;
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
public unsafe struct ILog
{
    private long storage;
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
public unsafe struct MetricDistance
{
    private long storage;
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
public unsafe struct MetricPosition2D
{
    private long storage;
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
public unsafe struct MetricRectangle
{
    private long storage;
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
public unsafe struct PrinterRoot
{
    private long storage;
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
public unsafe struct IThumbnailCallback
{
    private long storage;

    public enum ThumbnailError
    {
        THUMBNAIL_NO_ERROR,
        THUMBNAIL_FILENOTFOUND_ERROR,
        THUMBNAIL_FILENOREADACCESS_ERROR,
        THUMBNAIL_FILEFORMATUNKNOWN_ERROR,
        THUMBNAIL_FILECORRUPTED_ERROR,
        THUMBNAIL_FILENOTEMPDIR_ERROR,
        THUMBNAIL_OUTOFMEMORY_ERROR,
        THUMBNAIL_FAILED_ERROR,
        THUMBNAIL_TICKETCANCELED_ERROR,
        THUMBNAIL_FILENEEDSPASSWORD_ERROR,
        THUMBNAIL_FILENEEDSCERTIFICATE_ERROR,
        THUMBNAIL_OUTOFDISK_ERROR
    }
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
public unsafe struct IThumbnailCreationTicket
{
    private long storage;
}

namespace IXVEVO
{
    namespace Native
    {
    }
}
