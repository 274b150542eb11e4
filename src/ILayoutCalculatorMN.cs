using System;
using System.Collections.ObjectModel;

namespace IXVEVO.Interop
{
    /// <summary>
    /// Collects input links, surfaces and output templates, then produces output surfaces. Add
    /// every input before Calculate, because OutputSurfaces reflects only the last calculation.
    /// </summary>
    public unsafe interface ILayoutCalculatorMN : IDisposable
    {
        /// <summary>
        /// Adds one input link for the next Calculate call.
        /// </summary>
        void AddInputLink(ILinkMN linkMN);

        void AddInputLinks(Collection<ILinkMN> linksMN);

        void AddInputSurface(ISurfaceMN surfaceMN);

        void AddInputSurfaces(Collection<ISurfaceMN> surfacesMN);

        void AddOutputTemplate(ISurfaceTemplateMN outputTemplate);

        void AddOutputTemplates(Collection<ISurfaceTemplateMN> surfaceTemplatesMN);

        /// <summary>
        /// Calculates the output surfaces from the inputs added.
        /// </summary>
        void Calculate();

        /// <summary>
        /// Surfaces produced by the last Calculate call.
        /// </summary>
        Collection<ISurfaceMN> OutputSurfaces
        {
            get;
        }

        /// <summary>
        /// Retrieves the native LayoutCalculator assigned to this managed member.
        /// </summary>
        LayoutManager_2_0.ILayoutCalculator* RetrieveLayoutCalculatorUM();

        /// <summary>
        /// Sets the native LayoutCalculator assigned to this managed member.
        /// </summary>
        void AssignLayoutCalculatorUM(LayoutManager_2_0.ILayoutCalculator* layoutCalculatorUM);
    }
}
