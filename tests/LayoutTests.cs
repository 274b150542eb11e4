/*
 * Exercises the layout manager's two calculators on small, hand-sized inputs. The layout
 * calculator places links on given surfaces and opens more surfaces from output templates. The
 * nesting calculator orders links by size before placing them. Each test creates its calculators
 * and templates from one manager inside a using block, and deletes them through that manager
 * before the block disposes it. Expected rectangles come from page sizes, surface margins and the
 * manager's CutlineWidth, which is read back rather than assumed, so the positions hold for any
 * gap width.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using Xunit;

namespace IXVEVO.Interop.Tests
{
    public class LayoutTests
    {
        /// <summary>
        /// Creates a template owned by the manager and caps its size; a test that needs a media
        /// type sets it on the returned object.
        /// </summary>
        private static ISurfaceTemplateMN Template(ILayoutManagerMN manager, double width, double height)
        {
            ISurfaceTemplateMN template = manager.CreateSurfaceTemplate();
            template.MaximumWidth = width;
            template.MaximumHeight = height;
            return template;
        }

        /// <summary>
        /// Builds a link whose page size is width by height; rotation, scale and properties stay at
        /// LinkMN's defaults unless the test sets them.
        /// </summary>
        private static LinkMN Link(int id, double width, double height)
        {
            return new LinkMN { LinkId = id, PageSize = new Size(width, height) };
        }

        [Fact]
        public void LayoutCalculatorFillsTheSurfaceRowByRowThenOpensOneFromTheTemplate()
        {
            using (ILayoutManagerMN manager = new LayoutManagerMN())
            {
                ILayoutCalculatorMN calculator = manager.CreateLayoutCalculator();
                ISurfaceTemplateMN template = Template(manager, 300, 200);
                template.MediaType = "Plain";
                calculator.AddOutputTemplate(template);
                // Surface 7 is the first output surface; its 10-unit left and top margins are why
                // the first link sits at (10, 10) rather than at the origin.
                calculator.AddInputSurface(new SurfaceMN { SurfaceId = 7, Box = new Rect(0, 0, 300, 200), LeftMargin = 10, TopMargin = 10 });
                LinkMN first = Link(1, 100, 150);
                first.SetProperty("Finish", "Gloss");
                // Three 100 by 150 links: the first goes at x 10 and the second at 10 + 100 + gap.
                // The third would end at 310 + 2 gap, past the 300 width, and a second row would
                // start at y 160 + gap and end past 200, so it needs a new surface.
                calculator.AddInputLinks(new Collection<ILinkMN> { first, Link(2, 100, 150), Link(3, 100, 150) });

                calculator.Calculate();

                // The space between neighbouring links is the manager's cutline width, so the
                // expected x positions add it instead of a fixed number.
                double gap = manager.CutlineWidth;
                Collection<ISurfaceMN> output = calculator.OutputSurfaces;
                // The surface opened from the template takes the next id after 7.
                Assert.Equal(new[] { 7, 8 }, output.Select(s => s.SurfaceId));
                Assert.Equal(new[] { 1, 2 }, output[0].InputLinks.Select(l => l.LinkId));
                Assert.Equal(new Rect(10, 10, 100, 150), output[0].InputLinks[0].GetOutputMediaBox());
                Assert.Equal(new Rect(110 + gap, 10, 100, 150), output[0].InputLinks[1].GetOutputMediaBox());
                // A property set on the input link is still on the placed link.
                Assert.Equal("Gloss", output[0].InputLinks[0].GetPropertyAsString("Finish"));
                ILinkMN third = output[1].InputLinks.Single();
                Assert.Equal(8, third.SurfaceId);
                // On the opened surface the third link again starts at (10, 10), the same position
                // as the first link on surface 7.
                Assert.Equal(new Rect(10, 10, 100, 150), third.GetOutputMediaBox());
                // The opened surface's media type and width come from the 300 by 200 Plain
                // template.
                Assert.Equal("Plain", output[1].MediaType);
                Assert.Equal(300, output[1].Width);

                // The template and the calculator are released through the manager that created
                // them, while that manager is still alive.
                manager.DeleteSurfaceTemplate(template);
                manager.DeleteLayoutCalculator(calculator);
            }
        }

        [Fact]
        public void NestingCalculatorNestsLargestFirstAndLaysOutGivenSurfaces()
        {
            using (ILayoutManagerMN manager = new LayoutManagerMN())
            {
                INestingCalculatorMN nesting = manager.CreateNestingCalculator();
                // One 250 by 250 template, used both for nesting and for any surface
                // CalculateLayout has to open.
                var templates = new Collection<ISurfaceTemplateMN> { Template(manager, 250, 250) };
                double gap = manager.CutlineWidth;

                // The areas are 2500, 20000 and 10000, so largest-first nesting gives the order 2,
                // 3, 1.
                Collection<ISurfaceMN> nested = nesting.CalculateNesting(
                    new Collection<ILinkMN> { Link(1, 50, 50), Link(2, 200, 100), Link(3, 100, 100) },
                    new SurfaceMN { SurfaceId = 4 }, new NestingOptions(), templates);

                ISurfaceMN sheet = nested.Single();
                // The given surface has id 4; the nested sheet is numbered 5.
                Assert.Equal(5, sheet.SurfaceId);
                Assert.Equal(new[] { 2, 3, 1 }, sheet.InputLinks.Select(l => l.LinkId));
                // Link 2 takes 200 of the 250 width, leaving no room beside it for the 100-wide
                // link 3 (200 + gap + 100 > 250), so link 3 starts a row below, at y 100 + gap.
                Assert.Equal(new Point(0, 100 + gap), sheet.InputLinks[1].OutputMediaBoxTopLeftCorner);
                // Link 1 is 50 wide and fits to the right of link 3 in that row at x 100 + gap,
                // since its right edge at 150 + gap stays inside 250.
                Assert.Equal(new Point(100 + gap, 100 + gap), sheet.InputLinks[2].OutputMediaBoxTopLeftCorner);

                // A 210 by 110 surface holds two 100 by 100 links side by side, but neither a
                // third in that row nor a second row.
                var surface = new SurfaceMN { SurfaceId = 1, Box = new Rect(0, 0, 210, 110) };
                for (int i = 1; i <= 3; i++) surface.AddInputLink(Link(i, 100, 100));
                Collection<ISurfaceMN> laidOut = nesting.CalculateLayout(new Collection<ISurfaceMN> { surface }, templates);

                // The third link spills onto a surface opened from the template, with id 2 and the
                // template's 250 height.
                Assert.Equal(new[] { 2, 1 }, laidOut.Select(s => s.InputLinks.Count));
                Assert.Equal(2, laidOut[1].SurfaceId);
                Assert.Equal(250, laidOut[1].Height);

                // Deleting through the manager releases this calculator; the second calculator
                // below is disposed directly instead.
                manager.DeleteNestingCalculator(nesting);
                // A second Dispose, as IDisposable allows, does not release the native calculator again.
                INestingCalculatorMN disposedTwice = manager.CreateNestingCalculator();
                disposedTwice.Dispose();
                disposedTwice.Dispose();
            }
        }

        [Fact]
        public void ALinkThatDoesNotFitTurnsOrShrinksUnlessItsScaleIsDefinedThenItIsClipped()
        {
            using (ILayoutManagerMN manager = new LayoutManagerMN())
            {
                ILayoutCalculatorMN calculator = manager.CreateLayoutCalculator();
                // A 100 by 150 template; every link here is too big for it in some way, and the
                // assertions expect each link alone on its own surface.
                calculator.AddOutputTemplate(Template(manager, 100, 150));
                // Setting both scale factors to 1 marks the scale as defined, which keeps the
                // calculator from shrinking this link.
                LinkMN scaled = Link(3, 200, 50);
                scaled.XScaleFactor = 1;
                scaled.YScaleFactor = 1;
                calculator.AddInputLinks(new Collection<ILinkMN> { Link(1, 150, 50), Link(2, 200, 200), scaled });

                calculator.Calculate();

                ILinkMN[] links = calculator.OutputSurfaces.Select(s => s.InputLinks.Single()).ToArray();
                // Link 1 is 150 wide; turned a quarter it becomes 50 by 150, which fits the 100 by
                // 150 template.
                Assert.Equal(RotationMN.Rot90, links[0].RotationManaged);
                Assert.Equal(new Rect(0, 0, 50, 150), links[0].GetOutputMediaBox());
                // Link 2 is still 200 by 200 when turned, so it is halved to 100 by 100.
                Assert.Equal(0.5, links[1].XScaleFactor);
                Assert.Equal(new Rect(0, 0, 100, 100), links[1].GetOutputMediaBox());
                // Link 3 keeps its 200 by 50 box because its scale is defined, and turning it
                // would make it 200 tall, over the 150 height; its crop box is cut to the
                // template's 100 width instead.
                Assert.Equal(new Rect(0, 0, 200, 50), links[2].GetOutputMediaBox());
                Assert.Equal(new Rect(0, 0, 100, 50), links[2].OutputCropBox);
                manager.DeleteLayoutCalculator(calculator);
            }
        }

        [Fact]
        public void NullInputsAreSkippedInBatchesAndRefusedAsWholeArguments()
        {
            using (ILayoutManagerMN manager = new LayoutManagerMN())
            {
                ILayoutCalculatorMN calculator = manager.CreateLayoutCalculator();
                // A null entry in a batch is skipped and the rest is still laid out, so the one
                // real link ends up alone on the one surface.
                calculator.AddInputLinks(new Collection<ILinkMN> { null, Link(1, 10, 10) });
                calculator.AddOutputTemplates(new Collection<ISurfaceTemplateMN> { null, Template(manager, 50, 50) });
                calculator.Calculate();
                Assert.Equal(1, calculator.OutputSurfaces.Single().InputLinks.Single().LinkId);

                INestingCalculatorMN nesting = manager.CreateNestingCalculator();
                var templates = new Collection<ISurfaceTemplateMN>();
                // A null link collection throws; a null surface on its own is accepted, as the
                // rotation test below shows.
                Assert.Throws<ArgumentNullException>(() => nesting.CalculateNesting(null, null, new NestingOptions(), templates));
                Assert.Throws<ArgumentNullException>(() => nesting.CalculateLayout(null, templates));
                manager.DeleteNestingCalculator(nesting);
                manager.DeleteLayoutCalculator(calculator);
            }
        }

        [Fact]
        public void EveryDefinedRotationComesBackThroughBothCalculators()
        {
            RotationMN[] rotations = { RotationMN.Rot0, RotationMN.Rot90, RotationMN.Rot180, RotationMN.Rot270 };
            // A factory, so each calculator gets new link objects of its own rather than links the
            // other calculator has already placed.
            Func<Collection<ILinkMN>> links = () => new Collection<ILinkMN>(rotations.Select((r, i) =>
                (ILinkMN)new LinkMN { LinkId = i, PageSize = new Size(20, 10), RotationManaged = r }).ToList());
            using (ILayoutManagerMN manager = new LayoutManagerMN())
            {
                ILayoutCalculatorMN calculator = manager.CreateLayoutCalculator();
                // A 1000 by 1000 template holds all four 20 by 10 links on a single surface.
                calculator.AddOutputTemplate(Template(manager, 1000, 1000));
                calculator.AddInputLinks(links());
                calculator.Calculate();
                INestingCalculatorMN nesting = manager.CreateNestingCalculator();
                Collection<ISurfaceMN> nested = nesting.CalculateNesting(links(), null, new NestingOptions(),
                    new Collection<ISurfaceTemplateMN> { Template(manager, 1000, 1000) });

                foreach (ISurfaceMN surface in new[] { calculator.OutputSurfaces.Single(), nested.Single() })
                {
                    Assert.Equal(rotations, surface.InputLinks.OrderBy(l => l.LinkId).Select(l => l.RotationManaged).ToArray());
                    // Rot90 and Rot270 swap width and height, so the output widths alternate 20,
                    // 10, 20, 10; ordering by LinkId lines them up with the rotation array.
                    Assert.Equal(new[] { 20.0, 10, 20, 10 }, surface.InputLinks.OrderBy(l => l.LinkId).Select(l => l.GetOutputMediaBoxWidth()));
                }
                manager.DeleteNestingCalculator(nesting);
                manager.DeleteLayoutCalculator(calculator);
            }
        }
    }
}
