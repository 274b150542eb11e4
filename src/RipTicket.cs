/*
 * Wraps one native rip ticket pointer and forwards each call to it, turning native results into
 * managed wrappers. Most returned pointers pass through a FromUM factory, so a null native result
 * comes back as null rather than as an empty wrapper. Counts and lookups of page links and mark
 * links go straight to the surface's own native ticket. Settings made by a Create method are
 * removed with the matching Delete method, which also clears the wrapper's pointer.
 */
using System;

namespace IXVEVO.Interop
{
    /// <summary>
    /// The rip process of a job ticket: its surfaces, the page links and mark links on them, and the
    /// rip settings of the job, of each surface and of each link.
    /// </summary>
    public class RipTicket : IRipTicketManaged
    {
        /// <summary>
        /// The communication resource (UM)
        /// </summary>
        internal unsafe JobTicket.IRipTicket* m_ripTicketUM = null;

        /// <summary>
        /// Constructor
        /// </summary>
        internal RipTicket()
        {
        }

        /// <summary>
        /// Wraps a native rip ticket; null for none.
        /// </summary>
        internal static unsafe RipTicket FromUM(JobTicket.IRipTicket* ripTicketUM)
        {
            // PrintingJobTicket reaches the rip process through this factory for both GetRipTicket
            // and AddRipProcess, so a missing rip process shows up there as null.
            if (ripTicketUM == null)
            {
                return null;
            }
            RipTicket ripTicket = new RipTicket();
            ripTicket.AssignRipTicketUM(ripTicketUM);
            return ripTicket;
        }

        public virtual unsafe JobTicket.IRipTicket* RetrieveRipTicketUM()
        {
            return m_ripTicketUM;
        }

        /// <summary>
        /// Replaces the pointer without releasing the previous one; every forwarding method below
        /// dereferences it, so it must be set before any of them is called.
        /// </summary>
        public virtual unsafe void AssignRipTicketUM(JobTicket.IRipTicket* ripTicketUM)
        {
            m_ripTicketUM = ripTicketUM;
        }

        #region Settings

        /// <summary>
        /// The three GetSettings overloads are chosen by argument type and call the matching native
        /// overload for a surface, a link or the whole ticket.
        /// </summary>
        public unsafe ISurfaceRipSettingsManaged GetSettings(ISurfaceTicketManaged surfaceTicketMN)
        {
            return SurfaceRipSettings.FromUM(m_ripTicketUM->GetSettings(surfaceTicketMN.RetrieveSurfaceTicketUM()));
        }

        public unsafe ILinkRipSettingsManaged GetSettings(ILinkTicketManaged linkTicketMN)
        {
            return LinkRipSettings.FromUM(m_ripTicketUM->GetSettings(linkTicketMN.RetrieveLinkTicketUM()));
        }

        public unsafe IRipSettingsManaged GetSettings()
        {
            // Unlike the other getters, this wraps the native result without a null check, so the
            // caller always gets a wrapper object.
            RipSettings ripSettings = new RipSettings();
            ripSettings.AssignRipSettingsUM(m_ripTicketUM->GetSettings());
            return ripSettings;
        }

        public unsafe ILinkRipSettingsManaged GetDefaultLinkSettings()
        {
            return LinkRipSettings.FromUM(m_ripTicketUM->GetDefaultLinkSettings());
        }

        public unsafe ISurfaceRipSettingsManaged GetDefaultSurfaceSettings()
        {
            return SurfaceRipSettings.FromUM(m_ripTicketUM->GetDefaultSurfaceSettings());
        }

        /// <summary>
        /// Copies the given values onto every page link and mark link, where the link takes them.
        /// </summary>
        public unsafe void ApplyToAll(ILinkRipSettingsManaged linkRipSettingsMN)
        {
            m_ripTicketUM->ApplyToAll(linkRipSettingsMN.RetrieveLinkRipSettingsUM());
        }

        public unsafe void ApplyToAll(ISurfaceRipSettingsManaged surfaceRipSettingsMN)
        {
            m_ripTicketUM->ApplyToAll(surfaceRipSettingsMN.RetrieveSurfaceRipSettingsUM());
        }

        /// <summary>
        /// Pairs with DeleteSurfaceRipSettings, which deletes the native object and clears this
        /// wrapper's pointer.
        /// </summary>
        public unsafe ISurfaceRipSettingsManaged CreateSurfaceRipSettings()
        {
            return SurfaceRipSettings.FromUM(m_ripTicketUM->CreateSurfaceRipSettings());
        }

        public unsafe void DeleteSurfaceRipSettings(ISurfaceRipSettingsManaged surfaceRipSettingsMN)
        {
            m_ripTicketUM->DeleteSurfaceRipSettings(surfaceRipSettingsMN.RetrieveSurfaceRipSettingsUM());
            // Clearing the wrapper after the native delete means later retrievals get null instead
            // of the deleted settings' pointer.
            surfaceRipSettingsMN.AssignSurfaceRipSettingsUM(null);
        }

        public unsafe ILinkRipSettingsManaged CreateLinkRipSettings()
        {
            return LinkRipSettings.FromUM(m_ripTicketUM->CreateLinkRipSettings());
        }

        public unsafe void DeleteLinkRipSettings(ILinkRipSettingsManaged linkRipSettingsMN)
        {
            m_ripTicketUM->DeleteLinkRipSettings(linkRipSettingsMN.RetrieveLinkRipSettingsUM());
            // As with surface settings, the link wrapper is emptied once its native settings are
            // deleted.
            linkRipSettingsMN.AssignLinkRipSettingsUM(null);
        }

        #endregion Settings

        #region Surfaces and links

        public unsafe ISurfaceTicketManaged CreateSurface()
        {
            return SurfaceTicket.FromUM(m_ripTicketUM->CreateSurface());
        }

        public unsafe int GetNumberOfSurfaces()
        {
            return m_ripTicketUM->GetNumberOfSurfaces();
        }

        /// <summary>
        /// A null native result becomes null here, which PrintingJobTicket.GetPrintSettings and
        /// GetRipSettings rely on to stop early.
        /// </summary>
        public unsafe ISurfaceTicketManaged GetSurface(int surfaceIndex)
        {
            return SurfaceTicket.FromUM(m_ripTicketUM->GetSurface(surfaceIndex));
        }

        /// <summary>
        /// The argument order is surface, then page, the reverse of PrintingJobTicket.AddLink,
        /// which swaps them before calling here.
        /// </summary>
        public unsafe ILinkTicketManaged CreateLink(ISurfaceTicketManaged surfaceTicketMN, IPageTicketManaged pageTicketMN)
        {
            return LinkTicket.FromUM(m_ripTicketUM->CreateLink(surfaceTicketMN.RetrieveSurfaceTicketUM(), pageTicketMN.RetrievePageTicketUM()));
        }

        /// <summary>
        /// Null when the document has no page of that index.
        /// </summary>
        public unsafe ILinkTicketManaged CreateLink(ISurfaceTicketManaged surfaceTicketMN, IDocumentTicketManaged documentTicketMN, int pageIndex)
        {
            // The page is looked up on the document ticket directly, and a null page is still
            // passed on to the native create call.
            JobTicket.IPageTicket* pageTicketUM = documentTicketMN.RetrieveDocumentTicketUM()->GetPage(pageIndex);
            return LinkTicket.FromUM(m_ripTicketUM->CreateLink(surfaceTicketMN.RetrieveSurfaceTicketUM(), pageTicketUM));
        }

        public unsafe int GetNumberOfLinks(ISurfaceTicketManaged surfaceTicketMN)
        {
            // The count is read from the surface's native ticket, not through this rip ticket;
            // mark links have their own count below.
            return surfaceTicketMN.RetrieveSurfaceTicketUM()->GetNumberOfLinks();
        }

        public unsafe ILinkTicketManaged GetLink(ISurfaceTicketManaged surfaceTicketMN, int linkIndex)
        {
            return LinkTicket.FromUM(surfaceTicketMN.RetrieveSurfaceTicketUM()->GetLink(linkIndex));
        }

        public unsafe ILinkTicketManaged CreateMarkLink(ISurfaceTicketManaged surfaceTicketMN, IWatermarkTicketManaged watermarkTicketMN)
        {
            // Surface first, then watermark, matching the order of CreateLink.
            return LinkTicket.FromUM(m_ripTicketUM->CreateMarkLink(surfaceTicketMN.RetrieveSurfaceTicketUM(), watermarkTicketMN.RetrieveWatermarkTicketUM()));
        }

        public unsafe int GetNumberOfMarkLinks(ISurfaceTicketManaged surfaceTicketMN)
        {
            return surfaceTicketMN.RetrieveSurfaceTicketUM()->GetNumberOfMarkLinks();
        }

        public unsafe ILinkTicketManaged GetMarkLink(ISurfaceTicketManaged surfaceTicketMN, int index)
        {
            return LinkTicket.FromUM(surfaceTicketMN.RetrieveSurfaceTicketUM()->GetMarkLink(index));
        }

        #endregion Surfaces and links

        /// <summary>
        /// Implement IDisposable
        /// </summary>
        /// <param name="disposing">If disposing equals true, dispose all managed and unmanaged resources</param>
        protected virtual unsafe void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Only drops the stored pointer; the native rip ticket belongs to the job ticket.
                m_ripTicketUM = null;
            }
        }

        /// <summary>
        /// Implement IDisposable
        /// </summary>
        public void Dispose()
        {
            // Dispose(true) clears the pointer, and SuppressFinalize keeps the runtime from
            // finalizing this object afterwards.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
