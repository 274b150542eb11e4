/*
 * Connects to a printer's paper list status, registers a media-type callback on it, and serves
 * media and category lists. The constructor connects only when the connection, its device and the
 * callback are all non-null. Otherwise, as with the parameterless constructor, both pointers stay
 * null and IsConnected returns false. Dispose(true) disposes each cached item and list that
 * implements IDisposable, then drops both caches.
 */
namespace IXVEVO.Interop
{
    using System;
    using System.Runtime.InteropServices;
    using System.Collections.ObjectModel;
    using JobTicket;

    public partial class MediaTypesMN : IDisposable
    {
        internal unsafe IPaperListStatus *m_paperListStatus;

        internal unsafe IPrinter.Printer* m_device;

        internal IMediaTypeCallbackManaged m_mediaTypeCallback;

        /// <summary>
        /// Stored as given and returned by Language; null is accepted.
        /// </summary>
        internal String m_language;

        internal Collection<MediaPaper> m_cachedMediaTypes;

        internal Collection<CategoryType> m_cachedCategories;

        internal bool m_isDemoPrinter;

        public unsafe MediaTypesMN(PrinterConnectionMN existingConnection, IMediaTypeCallbackManaged mediaTypeCallback, string language)
        {
            if (existingConnection != null && existingConnection.Device != null && mediaTypeCallback != null)
            {
                m_device = existingConnection.Device;

                m_mediaTypeCallback = mediaTypeCallback;

                m_language = language;

                this.m_isDemoPrinter = !string.IsNullOrEmpty(existingConnection.Address) && existingConnection.Address.StartsWith("fake://", StringComparison.CurrentCultureIgnoreCase);

                m_paperListStatus = m_device->GetPaperListStatus();

                // Native code receives the holder from RetrieveCallbackUM here, so the callback
                // object should stay undisposed while this object is connected.
                m_paperListStatus->AddCallback(mediaTypeCallback.RetrieveCallbackUM());
            }
        }

        public MediaTypesMN()
        {
        }

        private void DisposeManaged()
        {
            if (m_cachedMediaTypes != null)
            {
                // Items are disposed only when they implement IDisposable; null entries and plain
                // items are skipped, and the list is then cleared.
                foreach (var mediaMN in m_cachedMediaTypes)
                {
                    if (mediaMN != null)
                    {
                        var disposableMediaMN = mediaMN as IDisposable;
                        if (disposableMediaMN != null)
                        {
                            disposableMediaMN.Dispose();
                        }
                    }
                }
                m_cachedMediaTypes.Clear();

                var disposableCachedMediaTypes = m_cachedMediaTypes as IDisposable;
                if (disposableCachedMediaTypes != null)
                {
                    disposableCachedMediaTypes.Dispose();
                }
                // Setting the cache to null makes a second DisposeManaged skip this block.
                m_cachedMediaTypes = null;
            }

            if (m_cachedCategories != null)
            {
                foreach (var catMN in m_cachedCategories)
                {
                    if (catMN != null)
                    {
                        var disposableCatMN = catMN as IDisposable;
                        if (disposableCatMN != null)
                        {
                            disposableCatMN.Dispose();
                        }
                    }
                }
                m_cachedCategories.Clear();

                var disposableCachedCategories = m_cachedCategories as IDisposable;
                if (disposableCachedCategories != null)
                {
                    disposableCachedCategories.Dispose();
                }
                m_cachedCategories = null;
            }
        }

        public virtual MediaTypesCategoriesMN MediaTypesCategories
        {
            get {
                // A new object is built on each read; it holds the collections returned by the
                // MediaTypes and CategoryList properties as they are, with no copy made here.
                var categories = new MediaTypesCategoriesMN();
                categories.m_mediaTypes = MediaTypes;
                categories.m_categoryList = CategoryList;

                return categories;
            }
        }

        public virtual String Language
        {
            get { return this.m_language; }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool IsConnected()
        {
            // Both the device and the paper list status are required.
            return m_device != null && m_paperListStatus != null;
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.DisposeManaged();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
