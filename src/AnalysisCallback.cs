/*
 * Connects the native analysis engine's callbacks to managed delegates. The constructor wraps
 * eight marshal methods in delegates and pins each one with a GCHandle. It writes their function
 * pointers into an unmanaged block after a zeroed first slot, and RetrieveCallbackUM hands that
 * block to Analyzer.Analyze. When the engine calls a slot, the matching marshal method turns the
 * native arguments into managed ones (strings, page indexes, a job ticket wrapper, a mapped error
 * value) and invokes the delegate set through the On... properties. Dispose frees the block and
 * the handles, and the engine must not call back after that.
 */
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

		/// <summary>
		/// Builds the native callback structure from the marshal methods. Every delegate starts as
		/// a no-op, so the caller sets only those it listens to.
		/// </summary>
		public unsafe AnalysisCallback()
		{
			// These defaults also let the engine call any slot before the caller has assigned a
			// handler.
			setDocumentNameCallback = delegate { };
			setDocumentFormatCallback = delegate { };
			setPageCountCallback = delegate { };
			setJobTicketCallback = delegate { };
			pageEndCallback = delegate { };
			analysisCompleteCallback = delegate { };
			analysisErrorCallback = delegate { };
			pageNotSupportedCallback = delegate { };

			// Each GCHandle keeps its marshal delegate reachable while this object lives. Without
			// it the delegate could be collected while the engine still holds the pointer from
			// GetFunctionPointerForDelegate, and a later callback would jump into freed code.
			setDocumentNameMarshallGCHandle = GCHandle.Alloc(new SetDocumentNameMarshallCallback(SetDocumentNameMarshal));
			setDocumentFormatMarshallGCHandle = GCHandle.Alloc(new SetDocumentFormatMarshallCallback(SetDocumentFormatMarshal));
			setPageCountMarshallGCHandle = GCHandle.Alloc(new SetPageCountMarshallCallback(SetPageCountMarshal));
			setJobTicketMarshallGCHandle = GCHandle.Alloc(new SetJobTicketMarshallCallback(SetJobTicketMarshal));
			pageEndMarshallGCHandle = GCHandle.Alloc(new PageEndMarshallCallback(PageEndMarshal));
			analysisCompleteMarshallGCHandle = GCHandle.Alloc(new AnalysisCompleteMarshallCallback(AnalysisCompleteMarshal));
			analysisErrorMarshallGCHandle = GCHandle.Alloc(new AnalysisErrorMarshallCallback(AnalysisErrorMarshal));
			pageNotSupportedMarshallGCHandle = GCHandle.Alloc(new PageNotSupportedMarshallCallback(PageNotSupportedMarshal));

			// 8 bytes, then one function pointer per marshal, in the order of the GC handles.
			m_analysisCallbackUM = (AnalysisCallbackII*)Marshal.AllocHGlobal(sizeof(AnalysisCallbackII));
			// AllocHGlobal does not zero its memory, so every slot, including slot 0, is written
			// explicitly. The block is treated as an array of pointer-sized slots.
			IntPtr* slots = (IntPtr*)m_analysisCallbackUM;
			slots[0] = IntPtr.Zero;
			// The slot order is the layout the engine reads: name, format, page count, job ticket,
			// page end, complete, error, page not supported. Swapping two lines sends calls to the
			// wrong marshal method.
			slots[1] = Marshal.GetFunctionPointerForDelegate((Delegate)setDocumentNameMarshallGCHandle.Target);
			slots[2] = Marshal.GetFunctionPointerForDelegate((Delegate)setDocumentFormatMarshallGCHandle.Target);
			slots[3] = Marshal.GetFunctionPointerForDelegate((Delegate)setPageCountMarshallGCHandle.Target);
			slots[4] = Marshal.GetFunctionPointerForDelegate((Delegate)setJobTicketMarshallGCHandle.Target);
			slots[5] = Marshal.GetFunctionPointerForDelegate((Delegate)pageEndMarshallGCHandle.Target);
			slots[6] = Marshal.GetFunctionPointerForDelegate((Delegate)analysisCompleteMarshallGCHandle.Target);
			slots[7] = Marshal.GetFunctionPointerForDelegate((Delegate)analysisErrorMarshallGCHandle.Target);
			slots[8] = Marshal.GetFunctionPointerForDelegate((Delegate)pageNotSupportedMarshallGCHandle.Target);
		}

		/// <summary>
		/// The block is freed and the pointer nulled before the handles are freed. The null check
		/// at entry makes a second call return at once, so no handle is freed twice.
		/// </summary>
		private unsafe void ReleaseResources()
		{
			if (m_analysisCallbackUM == null)
			{
				return;
			}

			Marshal.FreeHGlobal((IntPtr)m_analysisCallbackUM);
			m_analysisCallbackUM = null;
			setDocumentNameMarshallGCHandle.Free();
			setDocumentFormatMarshallGCHandle.Free();
			setPageCountMarshallGCHandle.Free();
			setJobTicketMarshallGCHandle.Free();
			pageEndMarshallGCHandle.Free();
			analysisCompleteMarshallGCHandle.Free();
			analysisErrorMarshallGCHandle.Free();
			pageNotSupportedMarshallGCHandle.Free();
		}

		#region Delegates

		/// <summary>
		/// Each property replaces the delegate that its marshal method reads at call time, so the
		/// new handler takes effect at the engine's next callback. The native function pointers
		/// stay bound to the marshal methods. A null assigned here makes that marshal method throw
		/// when the engine calls it.
		/// </summary>
		public SetDocumentNameCallback OnDocumentName { get { return setDocumentNameCallback; } set { setDocumentNameCallback = value; } }
		public SetDocumentFormatCallback OnDocumentFormat { get { return setDocumentFormatCallback; } set { setDocumentFormatCallback = value; } }
		public SetPageCountCallback OnPageCount { get { return setPageCountCallback; } set { setPageCountCallback = value; } }
		public SetJobTicketCallback OnJobTicket { get { return setJobTicketCallback; } set { setJobTicketCallback = value; } }
		public PageEndCallback OnPageEnd { get { return pageEndCallback; } set { pageEndCallback = value; } }
		public AnalysisCompleteCallback OnAnalysisComplete { get { return analysisCompleteCallback; } set { analysisCompleteCallback = value; } }
		public AnalysisErrorCallback OnAnalysisError { get { return analysisErrorCallback; } set { analysisErrorCallback = value; } }
		public PageNotSupportedCallback OnPageNotSupported { get { return pageNotSupportedCallback; } set { pageNotSupportedCallback = value; } }

		#endregion Delegates

		#region Callbacks

		/// <summary>
		/// new string(char*) copies characters up to the first null character, and a null pointer
		/// gives an empty string. The ticket argument goes unused here and in every other marshal
		/// method of this class.
		/// </summary>
		internal unsafe void SetDocumentNameMarshal(IAnalysisTicket* analysisTicketUM, char* documentName)
		{
			setDocumentNameCallback(new string(documentName));
		}

		internal unsafe void SetDocumentFormatMarshal(IAnalysisTicket* analysisTicketUM, char* documentFormat)
		{
			setDocumentFormatCallback(new string(documentFormat));
		}

		/// <summary>
		/// Only the page index, cast from uint to int, reaches the handler. The engine's IPageData
		/// pointer is not passed on. PageNotSupportedMarshal below does the same.
		/// </summary>
		internal unsafe void PageEndMarshal(IAnalysisTicket* analysisTicketUM, IPageData* pageData)
		{
			pageEndCallback((int)pageData->GetPageIndex());
		}

		internal unsafe void PageNotSupportedMarshal(IAnalysisTicket* analysisTicketUM, IPageData* pageData)
		{
			pageNotSupportedCallback((int)pageData->GetPageIndex());
		}

		//////////
		// Set the page count
		internal unsafe void SetPageCountMarshal(IAnalysisTicket* analysisTicketUM, 
													uint numPages)
		{
			// The cast is unchecked by default. A count of 5 arrives as 5, but a count above
			// 2,147,483,647 would arrive negative.
			setPageCountCallback((int)numPages);
		}

		
		//////////
		// Set JobTicket
		internal unsafe void SetJobTicketMarshal(IAnalysisTicket* analysisTicketUM, 
													JobTicket.IJobTicket* jobTicket)
		{

            // A new wrapper is built for each call and disposed in finally once the delegate
            // returns or throws. A handler must therefore copy what it needs and not keep the
            // IPrintingJobTicket after the call.
            IPrintingJobTicket printingJobTicket = null;
			try
			{
				printingJobTicket = new PrintingJobTicket();
				printingJobTicket.AssignJobTicketUM(jobTicket);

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
			// This starts as the default value of AnalysisError, which is what the delegate
			// receives when the switch takes its default branch.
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

				// Both native codes become Failed, so a handler cannot tell them apart.
				case IAnalysisCallback.AnalysisError.ANALYSIS_FAILED_ERROR:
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

				// An unrecognised native value is logged under ASSERT and reported through
				// Trace.Assert. If Trace.Assert returns, the delegate gets the default value set
				// above.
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
		/// Returns null after Dispose. The engine may use this pointer only while this object is
		/// undisposed.
		/// </summary>
		public virtual unsafe AnalysisCallbackII * RetrieveCallbackUM()
		{
			return m_analysisCallbackUM;
		}

		/// <summary>
		/// Only the disposing path releases anything, so the native block and the handles are freed
		/// only through Dispose().
		/// </summary>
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
