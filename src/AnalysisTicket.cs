using System;
using System.Runtime.InteropServices;

namespace IXVEVO.Interop
{
	public partial class AnalysisTicket: IAnalysisTicketMN
	{
		#region Member Variables

		///////
		// UM AnalysisTicket
		internal unsafe ISimpleAnalysisTicket * m_analysisTicketUM;

		#endregion Member Variables


		/// <summary>
		/// Returns the stored native pointer as is; the caller must not use it after the native
		/// ticket is gone.
		/// </summary>
		public virtual unsafe ISimpleAnalysisTicket* RetrieveAnalysisTicketUM()
		{
			return m_analysisTicketUM;
		}

		/// <summary>
		/// Releases resources only on explicit disposal; the finalizer path does nothing here.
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
	}

} // IXVEVO.Interop
