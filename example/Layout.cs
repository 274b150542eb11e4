/*
 * Builds a surface template of at most 440 by 310 and three links that share one page size. It
 * lays the links out through a layout calculator on a single input surface, then nests the same
 * links through a nesting calculator, printing each result surface and where its links were
 * placed. The template and both calculators come from the layout manager and are handed back to it
 * for deletion before the manager itself is disposed.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;

namespace IXVEVO.Interop.Example
{
    /// <summary>
    /// Lays out three pages on a surface and a template, then nests them with a nesting calculator.
    /// </summary>
    internal static class Layout
    {
        internal static void Run()
        {
            using (ILayoutManagerMN manager = new LayoutManagerMN())
            {
                Console.WriteLine("Layout: cut line width {0}", manager.CutlineWidth);
                ISurfaceTemplateMN template = manager.CreateSurfaceTemplate();
                template.MaximumWidth = 440;
                template.MaximumHeight = 310;
                var links = new Collection<ILinkMN>();
                for (int i = 1; i <= 3; i++)
                {
                    // Ids 1, 2 and 3, each with a 210 by 297 page, so the printed placements can
                    // be told apart by id.
                    links.Add(new LinkMN { LinkId = i, PageSize = new Size(210, 297) });
                }

                ILayoutCalculatorMN calculator = manager.CreateLayoutCalculator();
                // The one input surface is 297 by 420 at the origin; only its left and top
                // margins, 5 each, are set here.
                calculator.AddInputSurface(new SurfaceMN { SurfaceId = 1, Box = new Rect(0, 0, 297, 420), LeftMargin = 5, TopMargin = 5 });
                calculator.AddInputLinks(links);
                calculator.AddOutputTemplate(template);
                calculator.Calculate();
                Print("laid out", calculator.OutputSurfaces);
                // The result is printed before the calculator is deleted, because OutputSurfaces
                // is read from the calculator itself.
                manager.DeleteLayoutCalculator(calculator);

                INestingCalculatorMN nesting = manager.CreateNestingCalculator();
                // Nesting gets the same links and template together with a fresh SurfaceMN and
                // default options, and returns its surfaces directly.
                Print("nested", nesting.CalculateNesting(links, new SurfaceMN(), new NestingOptions(),
                    new Collection<ISurfaceTemplateMN> { template }));
                manager.DeleteNestingCalculator(nesting);
                manager.DeleteSurfaceTemplate(template);
            }
        }

        /// <summary>
        /// Prints each surface's id and size, then each link on it with its output media box,
        /// rotation and x scale factor.
        /// </summary>
        private static void Print(string what, Collection<ISurfaceMN> surfaces)
        {
            foreach (ISurfaceMN surface in surfaces)
            {
                Console.WriteLine("Layout: {0} surface {1} ({2} x {3})", what, surface.SurfaceId, surface.Width, surface.Height);
                foreach (ILinkMN link in surface.InputLinks)
                {
                    Console.WriteLine("Layout:   link {0} at {1}, {2}, scale {3}", link.LinkId, link.GetOutputMediaBox(),
                        link.RotationManaged, link.XScaleFactor);
                }
            }
        }
    }
}
