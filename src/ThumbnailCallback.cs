/*
 * Connects the native thumbnail engine's callbacks to managed delegates, built the same way as
 * AnalysisCallback. The constructor pins five marshal delegates with GCHandles and writes their
 * function pointers into an unmanaged block after a zeroed first slot. RetrieveCallbackUM hands
 * that block to Analyzer.CreateThumbnail. Each marshal method converts the native arguments and
 * invokes the handler set through an On... property. Dispose frees the block and handles.
 */
using System;
using System.Runtime.InteropServices;

namespace IXVEVO.Interop
{
	public partial class ThumbnailCallback: IThumbnailCallbackManaged
	{
		#region Member Variables
		
		/////////////
		// callback pointer...it needs to be valid for native callbacks
		internal unsafe ThumbnailCallbackII* callbackUM;
		
		///////////////////
		// The following delegates correspond to the callbacks set in UM ThumbnailCallback.
		internal ThumbnailSnapshotsAvailableCallback thumbnailSnapshotsAvailableCallback;
		internal ThumbnailCompleteCallback thumbnailCompleteCallback;
		internal ThumbnailErrorCallback thumbnailErrorCallback;
		internal PageThumbnailsFinishedCallback pageThumbnailsFinishedCallback;
		internal ThumbnailCreationCompleteCallback thumbnailCreationCompleteCallback;

		////////////
		// GC Handles for the marshal function pointers.
		internal System.Runtime.InteropServices.GCHandle thumbnailSnapshotsAvailableMarshallGCHandle;
		internal System.Runtime.InteropServices.GCHandle thumbnailCompleteMarshallGCHandle;
		internal System.Runtime.InteropServices.GCHandle thumbnailErrorMarshallGCHandle;
		internal System.Runtime.InteropServices.GCHandle pageThumbnailsFinishedMarshallGCHandle;
		internal System.Runtime.InteropServices.GCHandle thumbnailCreationCompleteMarshallGCHandle;

		#endregion Member Variables

		/// <summary>
		/// Builds the native callback structure from the marshal methods. Every delegate starts as
		/// a no-op, so the caller sets only those it listens to.
		/// </summary>
		public unsafe ThumbnailCallback()
		{
			// With these defaults, the engine can call any slot before handlers are assigned.
			thumbnailSnapshotsAvailableCallback = delegate { };
			thumbnailCompleteCallback = delegate { };
			thumbnailErrorCallback = delegate { };
			pageThumbnailsFinishedCallback = delegate { };
			thumbnailCreationCompleteCallback = delegate { };

			// The handles keep the marshal delegates reachable, so the function pointers written
			// below stay callable until ReleaseResources frees them.
			thumbnailSnapshotsAvailableMarshallGCHandle = GCHandle.Alloc(new ThumbnailSnapshotsAvailableMarshallCallback(ThumbnailSnapshotsAvailableMarshal));
			thumbnailCompleteMarshallGCHandle = GCHandle.Alloc(new ThumbnailCompleteMarshallCallback(ThumbnailCompleteMarshal));
			thumbnailErrorMarshallGCHandle = GCHandle.Alloc(new ThumbnailErrorMarshallCallback(ThumbnailErrorMarshal));
			pageThumbnailsFinishedMarshallGCHandle = GCHandle.Alloc(new PageThumbnailsFinishedMarshallCallback(PageThumbnailsFinishedMarshal));
			thumbnailCreationCompleteMarshallGCHandle = GCHandle.Alloc(new ThumbnailCreationCompleteMarshallCallback(ThumbnailCreationCompleteMarshal));

			// 8 bytes, then one function pointer per marshal, in the order of the GC handles.
			callbackUM = (ThumbnailCallbackII*)Marshal.AllocHGlobal(sizeof(ThumbnailCallbackII));
			// AllocHGlobal leaves memory uninitialised, so all six slots are written. Slots 1 to 5
			// must follow the order the engine reads: snapshots available, thumbnail complete,
			// error, page finished, creation complete.
			IntPtr* slots = (IntPtr*)callbackUM;
			slots[0] = IntPtr.Zero;
			slots[1] = Marshal.GetFunctionPointerForDelegate((Delegate)thumbnailSnapshotsAvailableMarshallGCHandle.Target);
			slots[2] = Marshal.GetFunctionPointerForDelegate((Delegate)thumbnailCompleteMarshallGCHandle.Target);
			slots[3] = Marshal.GetFunctionPointerForDelegate((Delegate)thumbnailErrorMarshallGCHandle.Target);
			slots[4] = Marshal.GetFunctionPointerForDelegate((Delegate)pageThumbnailsFinishedMarshallGCHandle.Target);
			slots[5] = Marshal.GetFunctionPointerForDelegate((Delegate)thumbnailCreationCompleteMarshallGCHandle.Target);
		}

		/// <summary>
		/// Frees whatever callbackUM points to, then nulls it and frees the handles. The null check
		/// turns a second call into a no-op.
		/// </summary>
		private unsafe void ReleaseResources()
		{
			if (callbackUM == null)
			{
				return;
			}

			Marshal.FreeHGlobal((IntPtr)callbackUM);
			callbackUM = null;
			thumbnailSnapshotsAvailableMarshallGCHandle.Free();
			thumbnailCompleteMarshallGCHandle.Free();
			thumbnailErrorMarshallGCHandle.Free();
			pageThumbnailsFinishedMarshallGCHandle.Free();
			thumbnailCreationCompleteMarshallGCHandle.Free();
		}

		#region Delegates

		/// <summary>
		/// A replaced delegate takes effect at the next engine callback, because the native slots
		/// stay bound to the marshal methods. A null assigned here makes that marshal method throw
		/// when called.
		/// </summary>
		public ThumbnailSnapshotsAvailableCallback OnSnapshotsAvailable { get { return thumbnailSnapshotsAvailableCallback; } set { thumbnailSnapshotsAvailableCallback = value; } }
		public ThumbnailCompleteCallback OnThumbnailComplete { get { return thumbnailCompleteCallback; } set { thumbnailCompleteCallback = value; } }
		public ThumbnailErrorCallback OnThumbnailError { get { return thumbnailErrorCallback; } set { thumbnailErrorCallback = value; } }
		public PageThumbnailsFinishedCallback OnPageThumbnailsFinished { get { return pageThumbnailsFinishedCallback; } set { pageThumbnailsFinishedCallback = value; } }
		public ThumbnailCreationCompleteCallback OnCreationComplete { get { return thumbnailCreationCompleteCallback; } set { thumbnailCreationCompleteCallback = value; } }

		#endregion Delegates

		#region Callbacks

		////////////
		// Called when one thumbnail of a page is made.
		internal unsafe void ThumbnailCompleteMarshal(IThumbnailCreationTicket* ticket, IPageData* pageData, IThumbnail* thumbnail)
		{
			// Passes the page index (cast from uint), then the thumbnail's width and height as the
			// engine reports them. The ticket goes unused.
			thumbnailCompleteCallback((int)pageData->GetPageIndex(), thumbnail->GetWidth(), thumbnail->GetHeight());
		}

		////////////
		// Called when every thumbnail of a page is made.
		internal unsafe void PageThumbnailsFinishedMarshal(IThumbnailCreationTicket* ticket, IPageData* pageData)
		{
			// Fires once per page, after the per-thumbnail calls for that page.
			pageThumbnailsFinishedCallback((int)pageData->GetPageIndex());
		}

		////////////
		// Called when thumbnail snapshots are available.
		internal unsafe void ThumbnailSnapshotsAvailableMarshal(IThumbnailCreationTicket* ticket, 
																		IPageData* pageData,
																		uint snapshotGenerationProgress,
																		IThumbnail* thumbnail)
		{
			// The page, progress value and thumbnail are all dropped; the handler gets no
			// arguments.
			thumbnailSnapshotsAvailableCallback();
		}


		////
		// used for marshalling thumbnail error
		internal unsafe void ThumbnailErrorMarshal(IThumbnailCreationTicket *ticket, IPageData * pageData, IThumbnailCallback.ThumbnailError error)
		{
			// This starts as the default value of ThumbnailError, which the handler receives if
			// the switch takes its default branch. The page argument is not passed on.
			ThumbnailError thumbnailError = new ThumbnailError();

			switch (error)
			{
				case IThumbnailCallback.ThumbnailError.THUMBNAIL_FILENOTFOUND_ERROR:
					thumbnailError = ThumbnailError.FileNotFound;
					break;

				case IThumbnailCallback.ThumbnailError.THUMBNAIL_FILENOREADACCESS_ERROR:
					thumbnailError = ThumbnailError.FileNoReadAccess;
					break;

				case IThumbnailCallback.ThumbnailError.THUMBNAIL_FILEFORMATUNKNOWN_ERROR:
					thumbnailError = ThumbnailError.FileFormatUnknown;
					break;

				case IThumbnailCallback.ThumbnailError.THUMBNAIL_FILECORRUPTED_ERROR:
					thumbnailError = ThumbnailError.FileCorrupted;
					break;

				case IThumbnailCallback.ThumbnailError.THUMBNAIL_FILENOTEMPDIR_ERROR:
					thumbnailError = ThumbnailError.FileNoTempDir;
					break;

				case IThumbnailCallback.ThumbnailError.THUMBNAIL_OUTOFMEMORY_ERROR:
					thumbnailError = ThumbnailError.OutOfMemory;
					break;

				case IThumbnailCallback.ThumbnailError.THUMBNAIL_OUTOFDISK_ERROR:
					thumbnailError = ThumbnailError.OutOfDisk;
					break;

				case IThumbnailCallback.ThumbnailError.THUMBNAIL_TICKETCANCELED_ERROR:
					thumbnailError = ThumbnailError.Canceled;
					break;

				case IThumbnailCallback.ThumbnailError.THUMBNAIL_FILENEEDSPASSWORD_ERROR:
					thumbnailError = ThumbnailError.FileNeedsPassword;
					break;

				case IThumbnailCallback.ThumbnailError.THUMBNAIL_FILENEEDSCERTIFICATE_ERROR:
					thumbnailError = ThumbnailError.FileNeedsCertificate;
					break;

				case IThumbnailCallback.ThumbnailError.THUMBNAIL_FAILED_ERROR:
					thumbnailError = ThumbnailError.Failed;
					break;

				// An unknown native value is logged under ASSERT and reported through
				// Trace.Assert. If that returns, the default value goes to the handler.
				default:
					String errorMessage = "ERROR: ASSERTION FAILED in file Thumbnail.CPP. " +
						"Undefined Value of error for the Thumbnail";
					Logger.Log("ASSERT", errorMessage);
					System.Diagnostics.Trace.Assert(false, errorMessage);
					break;
			}

			thumbnailErrorCallback(thumbnailError);
		}




		////////////
		// Called when create thumbnail has completed.
		internal unsafe void ThumbnailCreationCompleteMarshal(IThumbnailCreationTicket* ticket)
		{
			thumbnailCreationCompleteCallback();
		}

		#endregion Callbacks
		
		#region Public Methods

		/// <summary>
		/// After this call, RetrieveCallbackUM returns the given pointer, and ReleaseResources
		/// frees it with FreeHGlobal in place of the block the constructor built.
		/// </summary>
		public virtual unsafe void AssignCallbackUM(ThumbnailCallbackII* callback)
		{
			callbackUM = callback;
		}


		/// <summary>
		/// Returns null after Dispose. The engine may use this pointer only while this object is
		/// undisposed.
		/// </summary>
		public virtual unsafe ThumbnailCallbackII* RetrieveCallbackUM()
		{
			return callbackUM;
		}

		protected virtual void Dispose(
[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
bool disposing)
		{
			
			// Dispose(false) releases nothing, so the block and handles are freed only through
			// Dispose().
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
