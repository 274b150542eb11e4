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

        public virtual unsafe int GetPermissions()
        {
            return m_documentDataUM->GetPermissions();
        }

        /// <summary>
        /// The engine reads every page's data again, and each page gets its PageData.
        /// </summary>
        public virtual unsafe void CreateAllDataElements()
        {
            m_documentDataUM->CreateAllDataElements();
            AddAllPageData();
        }

        /// <summary>
        /// Each page of the document gets its PageData, from the data the engine already holds.
        /// </summary>
        internal unsafe void AddAllPageData()
        {
            for (uint pageIndex = 0; pageIndex < m_documentDataUM->GetPageCount(); pageIndex++)
            {
                AddPageData((int)pageIndex);
            }
        }

        /// <summary>
        /// The engine reads this page's data again; an index outside the document is ignored.
        /// </summary>
        public virtual unsafe void UpdateDataElement(int pageIndex)
        {
            if (pageIndex >= 0 && pageIndex < m_documentDataUM->GetPageCount())
            {
                m_documentDataUM->UpdateDataElement(pageIndex);
                AddPageData(pageIndex);
            }
        }

        private unsafe void AddPageData(int pageIndex)
        {
            if (!m_pageDataMN.ContainsKey(pageIndex))
            {
                PageData pageDataMN = new PageData();
                pageDataMN.AssignPageDataUM(m_documentDataUM->GetPage((uint)pageIndex));
                m_pageDataMN[pageIndex] = pageDataMN;
            }
        }

        /// <summary>
        /// Each value is paired with its page index, -1 for the document itself; nothing is stored
        /// and false comes back when a page index is outside the document.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool SetMetadata(string namespaceName, string namespacePrefix, string key, IList<Tuple<int, string>> values)
        {
            int[] pageIndexes = new int[values.Count];
            string[] texts = new string[values.Count];
            for (int i = 0; i < values.Count; i++)
            {
                pageIndexes[i] = values[i].Item1;
                texts[i] = values[i].Item2;
            }
            return m_documentDataUM->SetMetadata(namespaceName, namespacePrefix, key, pageIndexes, texts);
        }

        /// <summary>
        /// Null when nothing was set under this key for this page (-1 for the document).
        /// </summary>
        public virtual unsafe string GetMetadata(string namespaceName, string key, int pageIndex)
        {
            return m_documentDataUM->GetMetadata(namespaceName, key, pageIndex);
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
