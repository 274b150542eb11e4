using System;
using System.Collections.ObjectModel;

namespace IXVEVO.Interop
{
    /// <summary>
    /// Wraps a native nesting calculator, which can nest links onto surfaces or lay out existing
    /// surfaces.
    /// </summary>
    public unsafe interface INestingCalculatorMN : IDisposable
    {
        /// <summary>
        /// Retrieves the native NestingCalculator assigned to this managed member.
        /// </summary>
        LayoutManager_2_0.INestingCalculator* RetrieveNestingCalculatorUM();

        /// <summary>
        /// Sets the native NestingCalculator assigned to this managed member.
        /// </summary>
        void AssignNestingCalculatorUM(LayoutManager_2_0.INestingCalculator* nestingCalculatorUM);

        /// <summary>
        /// Nests the input links using the base surface, the options and the templates, and returns
        /// the resulting surfaces.
        /// </summary>
        Collection<ISurfaceMN> CalculateNesting(Collection<ILinkMN> inputLinks, ISurfaceMN baseSurface, NestingOptions nestingOptions, Collection<ISurfaceTemplateMN> surfaceTemplates);

        /// <summary>
        /// Lays out already built surfaces against the templates, with no nesting step.
        /// </summary>
        Collection<ISurfaceMN> CalculateLayout(Collection<ISurfaceMN> inputSurfaces, Collection<ISurfaceTemplateMN> surfaceTemplates);
    }
}
