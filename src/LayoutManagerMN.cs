using System;

namespace IXVEVO.Interop
{
    /// <summary>
    /// The layout manager over the engine's native one. It creates the layout calculators, nesting
    /// calculators and surface templates, whose constructors are internal, and deletes them again.
    /// </summary>
    public class LayoutManagerMN : ILayoutManagerMN
    {
        private unsafe LayoutManager_2_0.ILayoutManager* m_layoutManagerUM;

        public unsafe LayoutManagerMN()
        {
            m_layoutManagerUM = LayoutManager_2_0.ILayoutManager.CreateInstance();
        }

        public virtual unsafe ILayoutCalculatorMN CreateLayoutCalculator()
        {
            LayoutCalculatorMN layoutCalculatorMN = new LayoutCalculatorMN();
            layoutCalculatorMN.AssignLayoutCalculatorUM(m_layoutManagerUM->CreateLayoutCalculator());
            return layoutCalculatorMN;
        }

        public virtual unsafe void DeleteLayoutCalculator(ILayoutCalculatorMN layoutCalculatorMn)
        {
            if (layoutCalculatorMn == null)
            {
                return;
            }

            // LayoutCalculatorMN.Dispose leaves the native calculator alone, so the manager that
            // made it deletes it here.
            LayoutManager_2_0.ILayoutCalculator* layoutCalculatorUM = layoutCalculatorMn.RetrieveLayoutCalculatorUM();
            if (layoutCalculatorUM != null)
            {
                m_layoutManagerUM->DeleteLayoutCalculator(layoutCalculatorUM);
            }
            layoutCalculatorMn.AssignLayoutCalculatorUM(null);
            layoutCalculatorMn.Dispose();
        }

        public virtual unsafe INestingCalculatorMN CreateNestingCalculator()
        {
            NestingCalculatorMN nestingCalculatorMN = new NestingCalculatorMN();
            nestingCalculatorMN.AssignNestingCalculatorUM(m_layoutManagerUM->CreateNestingCalculator());
            return nestingCalculatorMN;
        }

        public virtual unsafe void DeleteNestingCalculator(INestingCalculatorMN nestingCalculatorMN)
        {
            if (nestingCalculatorMN == null)
            {
                return;
            }

            // Dispose releases the native calculator; clearing the pointer afterwards keeps a later
            // Dispose by the caller from releasing it a second time.
            nestingCalculatorMN.Dispose();
            nestingCalculatorMN.AssignNestingCalculatorUM(null);
        }

        public virtual ISurfaceTemplateMN CreateSurfaceTemplate()
        {
            return new SurfaceTemplateMN();
        }

        public virtual void DeleteSurfaceTemplate(ISurfaceTemplateMN surfaceTemplateMN)
        {
            if (surfaceTemplateMN != null)
            {
                surfaceTemplateMN.Dispose();
            }
        }

        public virtual unsafe double CutlineWidth
        {
            get { return m_layoutManagerUM->GetCutlineWidth(); }
        }

        #region IDisposable Members

        protected virtual unsafe void Dispose(Boolean disposing)
        {
            if (disposing && m_layoutManagerUM != null)
            {
                m_layoutManagerUM->Release();
                m_layoutManagerUM = null;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
