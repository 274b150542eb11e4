using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace IXVEVO.Interop
{
	/// <summary>
	/// Wraps a borrowed native document pointer and keeps managed page wrappers keyed by page
	/// index.
	/// </summary>
	public class DocumentData : IDocumentDataManaged
	{
		#region Member Variables

		// UM-Document Data
		internal unsafe IDocumentData* m_documentDataUM;

		// Page Information
		internal Dictionary<Int32, IPageDataManaged> m_pageDataMN;

		#endregion Member Variables

		public unsafe DocumentData()
		{
			this.m_documentDataUM = null;
			this.m_pageDataMN = new Dictionary<int, IPageDataManaged>();
		}

		private void ReleaseResources()
		{
			// The Dictionary itself is not IDisposable, so this cast yields null and the page
			// wrappers are not disposed here.
			System.IDisposable disposableMN = this.m_pageDataMN as System.IDisposable;
			if(disposableMN != null)
			{
				disposableMN.Dispose();
			}
		}

        #region DocumentData (MgdC++) to DocumentData (Nat. C++)

        /// <summary>
        /// Returns an empty string instead of querying the native document; the same holds for
        /// GetDocumentName.
        /// </summary>
        public virtual string GetType()
        {
			return "";
        }
        
        public virtual string GetDocumentName()
        {
			return "";
        }
        
        public virtual IPageDataManaged GetPageByIndex(int pageIndex)
        {
            // Throws KeyNotFoundException for any index that was never added to the dictionary.
            return this.m_pageDataMN[pageIndex];
        }

        /// <summary>
        /// Stores the pointer without taking ownership, and it is never cleared on dispose.
        /// </summary>
        public virtual unsafe void AssignDocumentDataUM(IDocumentData* documentDataUM)
        {
			m_documentDataUM = documentDataUM;
        }

        public virtual unsafe IDocumentData* RetrieveDocumentDataUM()
        {
            return m_documentDataUM;
        }
		#endregion DocumentData (MgdC++) to DocumentData (Nat. C++)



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
