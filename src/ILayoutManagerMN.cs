/*
 * Declares a factory for layout objects: layout calculators, nesting calculators and surface
 * templates are each created and deleted through a matching Create and Delete pair, and the
 * manager also reports the cutline width.
 */
using System;

namespace IXVEVO.Interop
{
    public interface ILayoutManagerMN : IDisposable
    {
        ILayoutCalculatorMN CreateLayoutCalculator();

        void DeleteLayoutCalculator(ILayoutCalculatorMN layoutCalculatorMn);

        INestingCalculatorMN CreateNestingCalculator();

        void DeleteNestingCalculator(INestingCalculatorMN nestingCalculatorMN);

        ISurfaceTemplateMN CreateSurfaceTemplate();

        void DeleteSurfaceTemplate(ISurfaceTemplateMN surfaceTemplateMN);

        double CutlineWidth
        {
            get;
        }
    }
}
