using System;
using System.Runtime.InteropServices;


namespace IXVEVO.Interop
{
	/// <summary>
	/// The private constructor blocks outside creation; all work goes through the static native
	/// instance.
	/// </summary>
	public class AnalysisManager : IDisposable
	{
		#region  Member Variables

		// Singleton Instance
		private static unsafe IAnalysisManager * analysisManagerInstanceUM;

		#endregion Member Variables

		#region Public Methods

		private AnalysisManager()
		{
		}
		
		private void ReleaseResources()
		{
		}
		
		/// <summary>
		/// The library must be loaded before CreateInstance, which needs its entry points; calling
		/// this again replaces the stored instance pointer.
		/// </summary>
		public static unsafe void InitAnalysisManager()
		{
			// Call LoadLib
			NativeMethods.LoadLib();

			// Call CreateInstance
			analysisManagerInstanceUM = NativeMethods.CreateInstance();
		}

        /// <summary>
        /// Ends the native engine, yet the static instance pointer is kept and goes stale
        /// afterwards.
        /// </summary>
        public static void Terminate()
		{
            NativeMethods.Terminate(true);
		}

		/// <summary>
		/// An analyzer for the document file at the given path; the engine keeps the native
		/// analyzer. Call InitAnalysisManager first.
		/// </summary>
		public static unsafe IAnalyzerManaged CreateAnalyzer(string documentPath)
		{
			Analyzer analyzer = new Analyzer();
			analyzer.AssignAnalyzerUM(analysisManagerInstanceUM->CreateAnalyzer(documentPath));
			return analyzer;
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
