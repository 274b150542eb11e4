/*
 * Wraps a native simple analysis ticket that is created when the object is constructed. The
 * setters forward the password, URI filter and download path to it, and RetrieveAnalysisTicketUM
 * hands its pointer to Analyzer.Analyze. Dispose releases the ticket once and nulls the pointer,
 * so later setter calls dereference null.
 */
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

		public unsafe AnalysisTicket()
		{
			m_analysisTicketUM = ISimpleAnalysisTicket.Create();
		}

		private unsafe void ReleaseResources()
		{
			// The null check makes repeated Dispose calls release the native ticket only once.
			if (m_analysisTicketUM != null)
			{
				m_analysisTicketUM->Release();
				m_analysisTicketUM = null;
			}
		}

		public virtual unsafe void SetOpenPassword(string password)
		{
			m_analysisTicketUM->SetOpenPassword(password);
		}

		public virtual unsafe void SetUriFilter(string filter)
		{
			m_analysisTicketUM->SetUriFilter(filter);
		}

		public virtual unsafe void SetDownloadPath(string downloadPath)
		{
			m_analysisTicketUM->SetDownloadPath(downloadPath);
		}

		public virtual unsafe ISimpleAnalysisTicket* RetrieveAnalysisTicketUM()
		{
			return m_analysisTicketUM;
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
	}

} // IXVEVO.Interop
