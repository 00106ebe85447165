/*
 * Contains xUnit tests that load elements into a 200x200 ActiveMap and check the result by pixel
 * colours, hover state and view bounds. ToPixel maps a data point to a pixel the way the
 * assertions expect: one uniform scale that fits the current view, centred, with y flipped. The
 * mouse-move, wheel and leave events go to the map's first child control. xUnit builds a new
 * instance for each test, so square and right start fresh each time, even though tests change
 * their colours and Selected flags.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BrasaLia.Tests
{
    /// <summary>
    /// A 200x200 map of data 0..40 by 0..20: an orange square with a hole and a blue rectangle.
    /// </summary>
    public class MapTests
    {
        /// <summary>
        /// Four values mean two opposite corners, so Ring(0, 0, 20, 20) gives (0,0), (20,0),
        /// (20,20), (0,20). Any other count is read as x, y pairs, so Ring(0, 0, 5, 5, 0, 0) gives
        /// three points of which only two are distinct.
        /// </summary>
        static List<PointF> Ring(params float[] xy)
        {
            if (xy.Length == 4)
                xy = new[] { xy[0], xy[1], xy[2], xy[1], xy[2], xy[3], xy[0], xy[3] };
            return Enumerable.Range(0, xy.Length / 2).Select(i => new PointF(xy[2 * i], xy[2 * i + 1])).ToList();
        }

        static ActiveElement Element(string name, Color fill, List<PointF> outer, params List<PointF>[] holes)
        {
            var polygons = new List<PolygonF> { new PolygonF { outer = outer, holes = holes.ToList() } };
            return new ActiveElement(name, BoundsRectangle.From(polygons), polygons) { FillColor = fill };
        }

        readonly ActiveElement square = Element("square", Color.Orange, Ring(0, 0, 20, 20), Ring(6, 6, 14, 14));
        readonly ActiveElement right = Element("right", Color.SteelBlue, Ring(24, 0, 40, 20));

        static ActiveMap NewMap(params ActiveElement[] elements)
        {
            // The size is set before SetElements, so the first layout already uses 200x200.
            var map = new ActiveMap { Size = new Size(200, 200) };
            map.SetElements(elements.ToList());
            return map;
        }

        static Point ToPixel(ActiveMap map, float x, float y)
        {
            var b = map.CurrentMapBounds;
            // With MapBounds -0.8..40.8 by -0.4..20.4, the scale is min(200/41.6, 200/20.8) =
            // 4.81. That leaves no side margin and (200 - 100) / 2 = 50 pixels above and below, so
            // data (3, 10) lands at pixel (18, 100).
            var scale = Math.Min(map.Width / b.Width, map.Height / b.Height);
            return new Point((int)((map.Width - b.Width * scale) / 2 + (x - b.Left) * scale), (int)((map.Height - b.Height * scale) / 2 + (b.Up - y) * scale));
        }

        static Color ColorAt(ActiveMap map, float x, float y)
        {
            var p = ToPixel(map, x, y);
            return Ui.Snapshot(map.Controls[0]).GetPixel(p.X, p.Y);
        }

        static void AssertColor(Color expected, Color actual)
        {
            // ToArgb is compared because Color equality also weighs the colour's name, so
            // Color.Orange would not equal the same ARGB read from a bitmap.
            Assert.Equal(expected.ToArgb(), actual.ToArgb());
        }

        /// <summary>
        /// Pixels of the colour on the row through y, from just outside the left edge x inward.
        /// </summary>
        static int BorderWidth(ActiveMap map, float x, float y, Color color)
        {
            var bmp = Ui.Snapshot(map.Controls[0]);
            // The scan starts half a data unit, about 2.4 pixels, left of the edge, so it begins
            // outside the element and counts every border pixel within 12.
            var from = ToPixel(map, x - 0.5f, y);
            return Enumerable.Range(from.X, 12).Count(px => bmp.GetPixel(px, from.Y).ToArgb() == color.ToArgb());
        }

        static void MoveTo(ActiveMap map, Point p)
        {
            Ui.Raise(map.Controls[0], "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, p.X, p.Y, 0));
        }

        static void Wheel(ActiveMap map, int delta, Point p)
        {
            // A delta of 120 is one wheel notch. In these tests, a positive delta zooms in and a
            // negative one zooms out.
            Ui.Raise(map.Controls[0], "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, p.X, p.Y, delta));
        }

        [Fact]
        public void SetElementsDrawsFillsBordersAndHolesCentredAtTheDataAspect()
        {
            var map = NewMap(square, right);

            // These equal the 40 by 20 data extent with 2% of the width (0.8) and of the height
            // (0.4) added to each side.
            Assert.Equal(-0.8, map.MapBounds.Left, 6);
            Assert.Equal(40.8, map.MapBounds.Right, 6);
            Assert.Equal(20.4, map.MapBounds.Up, 6);
            Assert.Equal(-0.4, map.MapBounds.Down, 6);
            AssertColor(Color.Orange, ColorAt(map, 3, 10));
            AssertColor(Color.SteelBlue, ColorAt(map, 30, 10));
            // The point (10, 10) lies in the square's hole, and (22, 10) lies in the gap between
            // the shapes.
            AssertColor(map.BackColor, ColorAt(map, 10, 10));
            AssertColor(map.BackColor, ColorAt(map, 22, 10));
            Assert.Equal(1, BorderWidth(map, 0, 10, square.BorderColor));
            // A 2:1 image in a square control leaves the picture box's margins above and below.
            AssertColor(Color.White, Ui.Snapshot(map.Controls[0]).GetPixel(110, 40));
            // Pixel (110, 40) is inside the 50-pixel top margin. Pixel (110, 60) maps back to
            // about data (22.1, 18.3), which falls in the gap and so shows the map's BackColor.
            AssertColor(map.BackColor, Ui.Snapshot(map.Controls[0]).GetPixel(110, 60));

            map.ShowPolygonHoles = false;
            map.Refresh();
            AssertColor(Color.Orange, ColorAt(map, 10, 10));

            // The pixel is taken before Clear, while the view still holds the loaded bounds.
            var p = ToPixel(map, 3, 10);
            map.Clear();
            Assert.Null(map.MapBounds);
            AssertColor(Color.White, Ui.Snapshot(map.Controls[0]).GetPixel(p.X, p.Y));

            // A view set with no elements loaded is kept by the next SetElements.
            map.CurrentMapBounds = new BoundsRectangle(15, 19, 12, 8);
            map.SetElements(new List<ActiveElement> { square, right });
            Assert.Equal(15, map.CurrentMapBounds.Left, 6);
            // The view 15..19 by 8..12 gives a scale of 50, so its centre (17, 10) is pixel (100,
            // 100). That point lies in the square but right of the hole.
            AssertColor(Color.Orange, Ui.Snapshot(map.Controls[0]).GetPixel(100, 100));
        }

        [Fact]
        public void DegenerateRingsAreSkippedWithoutLosingTheElement()
        {
            // The first outer ring has two distinct points. The second polygon's holes are an
            // empty ring and a ring of two distinct points. The test expects the first ring
            // emptied, both holes dropped, and the square still filled.
            var polygons = new List<PolygonF>
            {
                new PolygonF { outer = Ring(0, 0, 5, 5, 0, 0) },
                new PolygonF { outer = Ring(0, 0, 20, 20), holes = { new List<PointF>(), Ring(1, 1, 2, 2, 1, 1) } }
            };
            var map = NewMap(new ActiveElement("square", BoundsRectangle.From(polygons), polygons) { FillColor = Color.Orange });

            AssertColor(Color.Orange, ColorAt(map, 10, 10));
            Assert.Empty(polygons[0].outer);
            Assert.Empty(polygons[1].holes);
        }

        [Fact]
        public void WheelZoomsTowardThePointerWithinMapBoundsAndMinWidth()
        {
            var map = NewMap(square, right);
            var unzoomed = 0;
            map.MaxUnZoomReached += (s, e) => unzoomed++;
            var start = map.CurrentMapBounds;

            // Pixel x 150 is right of centre, so zooming toward the pointer moves the view's
            // centre right.
            Wheel(map, 120, new Point(150, 100));
            var view = map.CurrentMapBounds;
            Assert.True(view.Width < start.Width);
            Assert.True(view.Left + view.Width / 2 > start.Left + start.Width / 2);

            // Forty notches would go past any limit, so the width must stop at MinWidthWhenZoom,
            // allowing a floating-point slack.
            for (int i = 0; i < 40; i++)
                Wheel(map, 120, new Point(100, 100));
            Assert.True(map.CurrentMapBounds.Width >= map.MinWidthWhenZoom - 1e-9);
            Assert.True(map.CurrentMapBounds.Width < 1);

            // Forty notches out must land exactly on MapBounds and not beyond.
            for (int i = 0; i < 40; i++)
                Wheel(map, -120, new Point(100, 100));
            Assert.Equal(map.MapBounds.Left, map.CurrentMapBounds.Left, 6);
            Assert.Equal(map.MapBounds.Right, map.CurrentMapBounds.Right, 6);

            // The fifth zoom-out in a row at full extent fires; a zoom-in starts the count again.
            map = NewMap(square, right);
            map.MaxUnZoomReached += (s, e) => unzoomed++;
            // The count is reset after the new handler is attached, because the earlier map's
            // handler shares the same counter.
            unzoomed = 0;
            for (int i = 0; i < 4; i++)
                Wheel(map, -120, new Point(100, 100));
            Assert.Equal(0, unzoomed);
            Wheel(map, -120, new Point(100, 100));
            Assert.Equal(1, unzoomed);
            // These four come right after the event has fired and stay silent, so the count also
            // starts again after firing. The zoom-in then starts it again, and the next four do
            // not reach five.
            for (int i = 0; i < 4; i++)
                Wheel(map, -120, new Point(100, 100));
            Wheel(map, 120, new Point(100, 100));
            for (int i = 0; i < 4; i++)
                Wheel(map, -120, new Point(100, 100));
            Assert.Equal(1, unzoomed);

            // A view set directly on a loaded map is kept exactly, and (17, 10) is drawn at the
            // centre pixel.
            map.CurrentMapBounds = new BoundsRectangle(15, 19, 12, 8);
            Assert.Equal(15, map.CurrentMapBounds.Left, 6);
            Assert.Equal(12, map.CurrentMapBounds.Up, 6);
            AssertColor(Color.Orange, Ui.Snapshot(map.Controls[0]).GetPixel(100, 100));
        }

        [Fact]
        public void HoverHighlightsTheElementUnderThePointerAndDropsItOffTheImage()
        {
            var map = NewMap(square, right);
            var changes = 0;
            map.SelectedElementChanged += (s, e) => changes++;

            // Pixel (18, 100) maps back within a pixel's width, about 0.21 data units, of (3, 10);
            // hence the 0.5 range below.
            MoveTo(map, ToPixel(map, 3, 10));
            Assert.Same(square, map.CurrentSelectedElement);
            Assert.Equal(1, changes);
            Assert.InRange(map.CurrentMapPoint.X, 2.5, 3.5);
            Assert.InRange(map.CurrentMapPoint.Y, 9.5, 10.5);
            // The whole element takes the highlight, checked at (17, 10), away from the pointer.
            // Its border widens from 1 to 4 pixels.
            AssertColor(square.HighLightFillColor, ColorAt(map, 17, 10));
            Assert.Equal(4, BorderWidth(map, 0, 10, square.HighLightBorderColor));

            // A point in the hole is not in the element, so the selection drops and raises a
            // second change.
            MoveTo(map, ToPixel(map, 10, 10));
            Assert.Null(map.CurrentSelectedElement);
            Assert.Equal(2, changes);

            MoveTo(map, ToPixel(map, 30, 10));
            Assert.Same(right, map.CurrentSelectedElement);
            // Pixel (100, 10) is in the top margin, off the image. This clears the element, resets
            // CurrentMapPoint to (0, 0), and redraws the blue rectangle in its own colour.
            MoveTo(map, new Point(100, 10));
            Assert.Null(map.CurrentSelectedElement);
            Assert.Equal(new PointF(0, 0), map.CurrentMapPoint);
            AssertColor(Color.SteelBlue, ColorAt(map, 30, 10));

            // With this on, leaving the control clears the hovered element without a move onto
            // empty map.
            map.UnselectOnMouseLeave = true;
            MoveTo(map, ToPixel(map, 30, 10));
            Assert.Same(right, map.CurrentSelectedElement);
            Ui.Raise(map.Controls[0], "OnMouseLeave", EventArgs.Empty);
            Assert.Null(map.CurrentSelectedElement);
            AssertColor(Color.SteelBlue, ColorAt(map, 30, 10));
        }

        [Fact]
        public void ElementsSharingAFillColourAreToldApartByTheirPolygons()
        {
            // All four shapes share orange. inHole sits in the square's hole, and lower and upper
            // are triangles split by the diagonal from (40, 0) to (24, 20).
            var inHole = Element("in the hole", Color.Orange, Ring(8, 8, 12, 12));
            var lower = Element("lower", Color.Orange, Ring(24, 0, 40, 0, 24, 20));
            var upper = Element("upper", Color.Orange, Ring(40, 0, 40, 20, 24, 20));
            var map = NewMap(square, inHole, lower, upper);
            // SetElements may nudge shared colours apart; make them equal again.
            foreach (var element in new[] { square, inHole, lower, upper })
                element.FillColor = Color.Orange;
            map.Refresh();

            MoveTo(map, ToPixel(map, 10, 10));
            Assert.Same(inHole, map.CurrentSelectedElement);
            MoveTo(map, ToPixel(map, 2, 10));
            Assert.Same(square, map.CurrentSelectedElement);
            // The diagonal is at y = 2.5 at x = 38, so (38, 16) lies in upper. At x = 26 it is at
            // y = 17.5, so (26, 4) lies in lower.
            MoveTo(map, ToPixel(map, 38, 16));
            Assert.Same(upper, map.CurrentSelectedElement);
            MoveTo(map, ToPixel(map, 26, 4));
            Assert.Same(lower, map.CurrentSelectedElement);
        }

        [Fact]
        public void SelectingAnElementRepaintsItInTheSelectedColours()
        {
            var map = NewMap(square, right);

            // No Refresh is called, so setting Selected must repaint by itself.
            square.Selected = true;
            AssertColor(square.SelectedFillColor, ColorAt(map, 17, 10));
            Assert.Equal(4, BorderWidth(map, 0, 10, square.SelectedBorderColor));
            AssertColor(Color.SteelBlue, ColorAt(map, 30, 10));

            // The selected fill is made equal to the map's BackColor. The test expects
            // SelectedFillColor to come back one step lower in blue, 254, so the selected element
            // still differs from the background.
            square.SelectedFillColor = Color.FromArgb(10, 20, 255);
            map.BackColor = Color.FromArgb(10, 20, 255);
            map.Refresh();
            AssertColor(Color.FromArgb(10, 20, 254), square.SelectedFillColor);
            AssertColor(Color.FromArgb(10, 20, 254), ColorAt(map, 17, 10));

            // Clearing Selected restores the normal fill, again without a Refresh.
            square.Selected = false;
            AssertColor(Color.Orange, ColorAt(map, 17, 10));
        }
    }
}
