/*
 * Job outcomes run from -1 to 12, and because NotStarted is -1, a zero-initialized JobResult reads
 * as Success.
 */
namespace IXVEVO.Interop {
public enum JobResult
{

  NotStarted=-1,

  Success=0,

  FileNotFound=1,

  FileNoReadAccess=2,

  FileFormatUnknown=3,

  FileNoTempDir=4,

  Unauthorized=5,

  OutOfMemory=6,

  PDLError=7,

  JDFError=8,

  PrinterError=9,

  Canceled=10,

  Failed=11,

  Deleted=12
};
}
