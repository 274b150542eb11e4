using System;
using System.Runtime.InteropServices;

namespace IXVEVO.Interop
{
	public partial class AnalysisCallback: IAnalysisCallbackManaged
	{
		#region  Member Variables

		///////
		// callback pointer...it needs to be valid for native callbacks
		internal unsafe AnalysisCallbackII * m_analysisCallbackUM;

		//////
		// The following delegates correspond to the callbacks set in UM IAnalysisCallback.
		internal SetDocumentNameCallback                          setDocumentNameCallback;
		internal SetDocumentFormatCallback                        setDocumentFormatCallback;
		internal SetPageCountCallback                             setPageCountCallback;
		internal SetJobTicketCallback                             setJobTicketCallback;
		internal PageEndCallback                                  pageEndCallback;
		internal AnalysisCompleteCallback                         analysisCompleteCallback;
		internal AnalysisErrorCallback                            analysisErrorCallback;
		internal PageNotSupportedCallback                         pageNotSupportedCallback;

		////////////
		// GC Handles for the marshal function pointers.
		internal System.Runtime.InteropServices.GCHandle          setDocumentNameMarshallGCHandle;
		internal System.Runtime.InteropServices.GCHandle          setDocumentFormatMarshallGCHandle;
		internal System.Runtime.InteropServices.GCHandle          setPageCountMarshallGCHandle;
		internal System.Runtime.InteropServices.GCHandle          setJobTicketMarshallGCHandle;
		internal System.Runtime.InteropServices.GCHandle          pageEndMarshallGCHandle;
		internal System.Runtime.InteropServices.GCHandle          analysisCompleteMarshallGCHandle;
		internal System.Runtime.InteropServices.GCHandle          analysisErrorMarshallGCHandle;
		internal System.Runtime.InteropServices.GCHandle          pageNotSupportedMarshallGCHandle;

		#endregion Member Variables

		#region Callbacks

		//////////
		// Set the page count
		internal unsafe void SetPageCountMarshal(IAnalysisTicket* analysisTicketUM, 
													uint numPages)
		{
			// The native uint count is cast to int, so counts above int.MaxValue wrap to negative
			// values.
			setPageCountCallback((int)numPages);
		}

		
		//////////
		// Set JobTicket
		internal unsafe void SetJobTicketMarshal(IAnalysisTicket* analysisTicketUM, 
													JobTicket.IJobTicket* jobTicket)
		{

            // Declared outside the try so the finally block can dispose whatever was created, even
            // if the listener throws.
            IPrintingJobTicket printingJobTicket = null;
			try
			{
				printingJobTicket = new PrintingJobTicket();
				printingJobTicket.AssignJobTicketUM(jobTicket);

				// The wrapper is disposed as soon as this call returns, so listeners must copy
				// what they need and must not keep the ticket.
				setJobTicketCallback(printingJobTicket);
			}
			finally
			{
				if (printingJobTicket != null)
				{
					printingJobTicket.Dispose();
				}
			}
		}

		internal unsafe void AnalysisCompleteMarshal(IAnalysisTicket* analysisTicketUM)
		{
			analysisCompleteCallback();
		}

		////
		// used for marshalling analysis error
		internal unsafe void AnalysisErrorMarshal(IAnalysisTicket* analysisTicketUM, IAnalysisCallback.AnalysisError error)
		{
			// Starts from the zero value of AnalysisError, which is what an unmatched native code
			// reports.
			AnalysisError analysisError = new AnalysisError();

			switch (error)
			{
				case IAnalysisCallback.AnalysisError.ANALYSIS_FILENOTFOUND_ERROR:
					analysisError = AnalysisError.FileNotFound;
					break;

				case IAnalysisCallback.AnalysisError.ANALYSIS_FILENOREADACCESS_ERROR:
					analysisError = AnalysisError.FileNoReadAccess;
					break;

				case IAnalysisCallback.AnalysisError.ANALYSIS_FILEFORMATUNKNOWN_ERROR:
					analysisError = AnalysisError.FileFormatUnknown;
					break;

				case IAnalysisCallback.AnalysisError.ANALYSIS_FILECORRUPTED_ERROR:
					analysisError = AnalysisError.FileCorrupted;
					break;

				case IAnalysisCallback.AnalysisError.ANALYSIS_FILENOTEMPDIR_ERROR:
					analysisError = AnalysisError.FileNoTempDir;
					break;

				case IAnalysisCallback.AnalysisError.ANALYSIS_OUTOFMEMORY_ERROR:
					analysisError = AnalysisError.OutOfMemory;
					break;

				case IAnalysisCallback.AnalysisError.ANALYSIS_FAILED_ERROR:
				// A missing-PostScript error is folded into the generic Failed value, so listeners
				// cannot tell the two apart.
				case IAnalysisCallback.AnalysisError.ANALYSIS_NOPS_ERROR:
					analysisError = AnalysisError.Failed;
					break;

				case IAnalysisCallback.AnalysisError.ANALYSIS_TICKETCANCELED_ERROR:
					analysisError = AnalysisError.Canceled;
					break;

				case IAnalysisCallback.AnalysisError.ANALYSIS_FILENEEDSPASSWORD_ERROR:
					analysisError = AnalysisError.FileNeedsPassword;
					break;

				case IAnalysisCallback.AnalysisError.ANALYSIS_FILENEEDSCERTIFICATE_ERROR:
					analysisError = AnalysisError.FileNeedsCertificate;
					break;

				case IAnalysisCallback.AnalysisError.ANALYSIS_FILEINUSE_ERROR:
					analysisError = AnalysisError.FileInUse;
					break;

				// An unknown native code is logged and asserted but still passed on with the
				// zero-valued AnalysisError.
				default:
					String errorMessage = "ERROR: ASSERTION FAILED in file Analysis.CPP. " +
						"Undefined Value of error for the Analysis";
					Logger.Log("ASSERT", errorMessage);
					System.Diagnostics.Trace.Assert(false, errorMessage);
					break;
			}

			analysisErrorCallback(analysisError);
		}

		#endregion Callbacks

		#region Public Methods

		/// <summary>
		/// Hands back the stored native callback pointer without ownership; it is valid only while
		/// the native object lives.
		/// </summary>
		public virtual unsafe AnalysisCallbackII * RetrieveCallbackUM()
		{
			return m_analysisCallbackUM;
		}

		protected virtual void Dispose(
[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
bool disposing)
		{
			
			if (disposing)
			{
				ReleaseResources();
			}
		}
		
		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
		
		#endregion Public Methods
	}

} // IXVEVO.Interop
