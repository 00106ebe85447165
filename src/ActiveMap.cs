/*
 * Renders a list of polygon elements into a bitmap shown by a centred picture box, and turns mouse
 * activity back into map coordinates and a hovered element. SetElements stores the list, nudges
 * duplicate colours, derives the full extent and first view, then calls PaintMap. The wheel
 * handler computes a zoomed rectangle; GetNewMapBounds clamps it and fits it to the control's
 * aspect before the CurrentMapBounds setter repaints. Mouse moves map the pixel to a map point,
 * find the element by that pixel's colour, and redraw the old and new hovered elements straight
 * onto the bitmap. disableRepaint and RepaintEnabled both gate PaintMap.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;

namespace BrasaLia
{
    public class ActiveMap : UserControl
    {
        /// <summary>
        /// Raised by the wheel handler on every fifth outward wheel step whose view came back
        /// clamped on all four sides, counting since the last inward step or the last time it was
        /// raised.
        /// </summary>
        public event EventHandler MaxUnZoomReached;
        /// <summary>
        /// Full extent of all elements plus a margin; GetNewMapBounds clamps requested views to it.
        /// </summary>
        private BoundsRectangle _MapBounds;
        /// <summary>
        /// Rectangle currently drawn; while null, PaintMap leaves only the background.
        /// </summary>
        private BoundsRectangle _currentMapBounds;
        private bool _HighlightOnMouseOver = true;
        /// <summary>
        /// Smallest view width, in map units, that zooming can reach; SetElements sets it to 1% of
        /// the extent width whenever it derives a new extent.
        /// </summary>
        private double _MinWidthWhenZoom = 1;
        /// <summary>
        /// Elements to draw and hit-test; SetElements keeps the caller's list object itself.
        /// </summary>
        private List<ActiveElement> ElementDict;
        /// <summary>
        /// Element under the mouse, set by ProcessMouseMove and drawn highlighted last by PaintMap
        /// when HighlightOnMouseOver is on.
        /// </summary>
        private ActiveElement _CurrentSelectedElem = null;
        private PointF _CurrentMapPoint = new PointF();
        private bool _mouseOutOfMapBounds = true;
        private bool _RepaintEnabled = true;
        /// <summary>
        /// Internal guard set while SetElements and Clear change state, so PaintMap, mouse moves
        /// and wheel events do nothing mid-update.
        /// </summary>
        private bool disableRepaint = false;
        private bool _showPolygonHoles = true;
        private System.ComponentModel.IContainer components = null;
        private PictureBox pictureBox1;

        public ActiveMap()
        {
            InitializeComponent();
            // Wheel events are handled whether they reach the picture box or the control itself,
            // through one handler.
            pictureBox1.MouseWheel += ActiveMap_MouseWheel;
            this.MouseWheel += ActiveMap_MouseWheel;
        }

        private bool _UnselectOnMouseLeave = false;
        public bool UnselectOnMouseLeave
        {
            get { return _UnselectOnMouseLeave; }
            set { _UnselectOnMouseLeave = value; }
        }
        /// <summary>
        /// Clips the holes from polygons.
        /// </summary>
        public bool ShowPolygonHoles
        {
            get { return _showPolygonHoles; }
            set { _showPolygonHoles = value; }
        }

        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                // The picture box centres a bitmap that is often smaller than itself, so its
                // colour shows in the margins and must match.
                base.BackColor = pictureBox1.BackColor = value;
            }
        }
        public bool RepaintEnabled
        {
            get
            {
                return _RepaintEnabled;
            }
            set
            {
                // Only a real change acts; switching back on repaints once to show anything
                // changed while painting was off.
                if (_RepaintEnabled != value)
                {
                    _RepaintEnabled = value;
                    if (value == true)
                        PaintMap();
                }
            }
        }
        public bool MouseOutOfMapBounds { get { return _mouseOutOfMapBounds; } }
        /// <summary>
        /// when Hovering, highlights the element with a [4px] border
        /// otherwise it is [1px]
        /// </summary>
        public bool HighlightOnMouseOver
        {
            get { return _HighlightOnMouseOver; }
            set { _HighlightOnMouseOver = value; }
        }
        public double MinWidthWhenZoom
        {
            get { return _MinWidthWhenZoom; }
            set { _MinWidthWhenZoom = value; }
        }
        public ActiveElement CurrentSelectedElement { get { return _CurrentSelectedElem; } }
        /// <summary>
        /// geographic Map Coordinates where the current mouse position points to. (available only while MouseMove event is triggered)
        /// //on MouseOut the PointF are both 0;
        /// </summary>
        public PointF CurrentMapPoint { get { return _CurrentMapPoint; } }

        /// <summary>
        /// Replaces the element list and repaints once at the end. The extent is computed only when
        /// none exists yet, so elements covering a different area need Clear first. Any hover state
        /// is dropped.
        /// </summary>
        public void SetElements(List<ActiveElement> ElementDict)
        {
            disableRepaint = true;
            this.ElementDict = ElementDict;

            if (ElementDict != null)
            {
                ElementDict.ForEach(e => e.ActiveMapOwner = this); // sets every member of elementdict to this active map.
                //calculate if there are nearby colors to differentiate.
                int c = 0;
                var r = new Random();
                foreach (var elem in ElementDict)
                {
                    // Duplicates are found by ARGB value; each element of an equal-colour group is
                    // nudged separately by a random 0 to 2, which can be 0, so equal colours may
                    // remain.
                    if (ElementDict.Exists(p => p != elem && p.SelectedFillColor.ToArgb() == elem.SelectedFillColor.ToArgb()))
                    {
                        var randV = r.Next(3);
                        var col = elem.SelectedFillColor;
                        if (c == 0)
                        {
                            // Adds to the channel unless that passes 255, then subtracts instead:
                            // red 255 with randV 2 becomes 253, red 100 becomes 102.
                            col = Color.FromArgb((col.R + randV) > 255 ? col.R - randV : col.R + randV, col.G, col.B);
                            c++;
                        }
                        else if (c == 1)
                        {
                            col = Color.FromArgb(col.R, (col.G + randV) > 255 ? col.G - randV : col.G + randV, col.B);
                            c++;
                        }
                        else if (c == 2)
                        {
                            col = Color.FromArgb(col.R, col.G, (col.B + randV) > 255 ? col.B - randV : col.B + randV);
                            c = 0;
                        }
                        elem.SelectedFillColor = col;
                    }

                }
                // Same pass for the normal fill colours, which ProcessMouseMove compares with the
                // pixel under the mouse to find the hovered element.
                foreach (var elem in ElementDict)
                {
                    if (ElementDict.Exists(p => p != elem && p.FillColor.ToArgb() == elem.FillColor.ToArgb()))
                    {
                        var randV = r.Next(3);
                        var col = elem.FillColor;
                        if (c == 0)
                        {
                            col = Color.FromArgb((col.R + randV) > 255 ? col.R - randV : col.R + randV, col.G, col.B);
                            c++;
                        }
                        else if (c == 1)
                        {
                            col = Color.FromArgb(col.R, (col.G + randV) > 255 ? col.G - randV : col.G + randV, col.B);
                            c++;
                        }
                        else if (c == 2)
                        {
                            col = Color.FromArgb(col.R, col.G, (col.B + randV) > 255 ? col.B - randV : col.B + randV);
                            c = 0;
                        }
                        elem.FillColor = col;
                    }
                }
            }
            if (_MapBounds == null && ElementDict != null)
            {
                // Extent is the bounding box of every element polygon, grown by
                // InflatePercent(0.02); the minimum zoom width is 1% of that grown width, e.g. 0.5
                // for a width of 50.
                _MapBounds = BoundsRectangle.From(ElementDict.SelectMany(op => op.Polygons));
                _MapBounds.InflatePercent(0.02);
                MinWidthWhenZoom = _MapBounds.Width*0.01;
            }
            if (_currentMapBounds == null)
            {
                // With no view yet, the whole extent is shown; this shares the same object and
                // skips the aspect fit the setter applies.
                _currentMapBounds = _MapBounds;
            }
            // The previous hover target may not belong to the new list.
            _CurrentSelectedElem = null;
            disableRepaint = false;
            PaintMap();
        }
        /// <summary>
        /// erases all Elements and resizes free to new Bounds.
        /// </summary>
        public void Clear()
        {
            disableRepaint = true;
            ElementDict = null;
            // Both bounds are reset so the next SetElements recomputes extent and view from its
            // own elements.
            _currentMapBounds = null;
            _MapBounds = null;
            disableRepaint = false;
            ErasePicture();
        }
        /// <summary>
        /// Takes the bitmap off the picture box and frees it.
        /// </summary>
        private void ErasePicture()
        {
            // Detached before disposal so the picture box is not left holding a disposed image.
            var oldImage = pictureBox1.Image;
            pictureBox1.Image = null;
            if (oldImage != null)
                oldImage.Dispose();
        }
        /// <summary>
        /// Limits the navegation rectangle to the minimum Bounds that encloses all Elements
        /// </summary>
        public BoundsRectangle MapBounds
        {
            get
            {
                return _MapBounds;
            }
            set
            {
                // Changes only the clamp limit; the current view is repainted unchanged and meets
                // the new extent only when it is next set.
                _MapBounds = value;
                PaintMap();
            }
        }
        public BoundsRectangle CurrentMapBounds
        {
            get
            {
                return _currentMapBounds;
            }
            set
            {
                // A non-null rectangle is clamped and fitted to the control's aspect before use,
                // and GetNewMapBounds changes the passed rectangle's edges in place; null leaves
                // the map blank.
                if (value != null)
                {
                    bool temp;
                    _currentMapBounds = GetNewMapBounds(value, out temp);
                }
                else
                {
                    _currentMapBounds = null;
                }

                PaintMap();
            }
        }

        /// <summary>
        /// Clamps a requested view to the extent and fits it to the control: a too narrow view is
        /// widened around its centre to MinWidthWhenZoom, each edge past the extent is pulled back
        /// and counted, and four pulled edges report MaxUnZoomReached. The given rectangle is
        /// modified in place and a new one is returned.
        /// </summary>
        public BoundsRectangle GetNewMapBounds(BoundsRectangle bounds, out bool MaxUnZoomReached)
        {
            var RectsBorderReached = 0;
            MaxUnZoomReached = false;
            // Null input yields the extent object itself, not a copy.
            if (bounds == null)
                return _MapBounds;
            // Before any elements are loaded there is no extent to clamp to; the view is kept as given.
            if (_MapBounds == null)
                return bounds;
            // Only left and right move, keeping the requested centre: centre 10 with a minimum of
            // 2 gives 9 to 11.
            if (bounds.Width < MinWidthWhenZoom)
            {
                var wantedCenter = (bounds.Left + bounds.Right) / 2;
                bounds.Left = wantedCenter - MinWidthWhenZoom / 2;
                bounds.Right = wantedCenter + MinWidthWhenZoom / 2;
            }
            if (bounds.Left < _MapBounds.Left)
            {
                bounds.Left = _MapBounds.Left;
                RectsBorderReached += 1;
            }
            if (bounds.Right > _MapBounds.Right)
            {
                RectsBorderReached += 1;
                bounds.Right = _MapBounds.Right;
            }
            if (bounds.Down < _MapBounds.Down)
            {
                RectsBorderReached += 1;
                bounds.Down = _MapBounds.Down;
            }
            if (bounds.Up > _MapBounds.Up)
            {
                RectsBorderReached += 1;
                bounds.Up = _MapBounds.Up;
            }
            // True only when every edge was past the extent, meaning the request covered the whole
            // map on both axes.
            MaxUnZoomReached = RectsBorderReached >= 4;

            //adjust the bounds to the aspect ratio of the control.
            double left = bounds.Left;
            double right = bounds.Right;
            double up = bounds.Up;
            double down = bounds.Down;
            // Whichever axis is too short for the control's width/height ratio is grown about its
            // centre, which can push it back outside the extent. With a 400x200 control (ratio 2),
            // a 10x10 view gets width 20; a 40x10 view instead gets height 20.
            var controlRatio = (double)this.Width / (double)this.Height;
            var boundsRatio = (right - left) / (up - down);
            if (controlRatio < boundsRatio)
            {
                var halfHeight = (right - left) / controlRatio / 2;
                var centerY = down + (up - down) / 2;
                up = centerY + halfHeight;
                down = centerY - halfHeight;
            }
            else
            {
                var halfWidth = (up - down) * controlRatio / 2;
                var centerX = left + (right - left) / 2;
                right = centerX + halfWidth;
                left = centerX - halfWidth;
            }

            return new BoundsRectangle(left, right, up, down);
        }

        private void PaintMap()
        {
            // Once past the gates, the old image is dropped first, so an empty list or missing
            // view leaves only the background.
            if (disableRepaint || _RepaintEnabled == false)
                return;
            ErasePicture();
            if (ElementDict == null || ElementDict.Count == 0 || _currentMapBounds == null)
            {
                return;
            }
            //adjust drawingSize to standard screen size.
            var mapHeight = _currentMapBounds.Height;
            var mapWidth = _currentMapBounds.Width;
            var ratioH1H2 = mapHeight / pictureBox1.Height;
            var ratioW1W2 = mapWidth / pictureBox1.Width;
            var Size = pictureBox1.Size;
            if (ratioH1H2 < ratioW1W2)
            {
                Size.Height = (int)(Size.Height * (ratioH1H2 / ratioW1W2));
            }
            else
            {
                Size.Width = (int)(Size.Width * (ratioW1W2 / ratioH1H2));
            }
            // A box too small to hold a pixel on either axis leaves the map blank.
            if (Size.Width <= 0 || Size.Height <= 0)
                return;

            var ResultImage = new Bitmap(Size.Width, Size.Height);
            var g = Graphics.FromImage(ResultImage);
            using (var backBrush = new SolidBrush(BackColor))
                g.FillRectangle(backBrush, 0, 0, ResultImage.Width, ResultImage.Height);
            // Unselected elements first and selected ones after, so selected borders are drawn on
            // top; elements outside the view are skipped.
            foreach (var aE in ElementDict.Where(op => !op.Selected))
            {
                if (_currentMapBounds.IntersectsWith(aE.Bounds))
                {
                    PaintElement(g, aE, false, ResultImage);
                }
            }
            foreach (var aE in ElementDict.Where(op => op.Selected))
            {
                if (_currentMapBounds.IntersectsWith(aE.Bounds))
                {
                    PaintElement(g, aE, false, ResultImage);
                }
            }
            // The hovered element is drawn last with its highlight colours, over everything else.
            if (_CurrentSelectedElem != null && HighlightOnMouseOver)
            {
                PaintElement(g, _CurrentSelectedElem, true, ResultImage);
            }
            g.Dispose();
            // The picture box holds the bitmap until ErasePicture disposes it.
            pictureBox1.Image = ResultImage;
            pictureBox1.Refresh();
        }

        /// <summary>
        /// Turns each polygon into a screen path for an image of the given size and view: the outer
        /// ring becomes one figure and, when holes are shown, each hole larger than 1% of the view
        /// on both axes becomes another. GraphicsPath's default alternate fill leaves a hole inside
        /// the ring unfilled. A polygon whose conversion throws is left out.
        /// </summary>
        public List<System.Drawing.Drawing2D.GraphicsPath> GetScreenSelections(List<PolygonF> PolySelectionList, BoundsRectangle mapBounds, Size imageSize)
        {
            var r = new List<System.Drawing.Drawing2D.GraphicsPath>();
            if (PolySelectionList == null)
                return r;

            foreach (var elem in PolySelectionList)
            {
                elem.Clean();
                if (elem.outer == null || elem.outer.Count == 0)
                    continue;
                
                try
                {
                    //convert point by point the polygon but 1st and last point are the same.
                    var aPath = new System.Drawing.Drawing2D.GraphicsPath();
                    aPath.AddPolygon(elem.outer.Select(op => ConvertMapCoords2ScreenCoords(imageSize, mapBounds, op)).ToArray());

                    //Code for transparent Holes transparent inner polygons.
                    if (_showPolygonHoles && elem.holes != null)
                    {
                        foreach (var holeElem in elem.holes)
                        {
                            //filter holes that does not fit in screen.
                            var maxSizeX = holeElem.Max(p => p.X) - holeElem.Min(p => p.X);
                            var maxSizeY = holeElem.Max(p => p.Y) - holeElem.Min(p => p.Y);
                            if (maxSizeX > mapBounds.Width/100 && maxSizeY > mapBounds.Height/100)
                            {
                                aPath.AddPolygon(holeElem.Select(op => ConvertMapCoords2ScreenCoords(imageSize, mapBounds, op)).ToArray());
                            }
                        }
                    }
                    r.Add(aPath);
                }
                catch { }
            }
            return r;
        }

        /// <summary>
        /// Maps a picture box point to bitmap pixels by removing the margin of the centred image:
        /// box 500 wide, image 300, so mouse x 150 becomes 50. Points right of or below the image
        /// become -1, points left of or above it come out negative, and a missing image gives (0,
        /// 0).
        /// </summary>
        private Point PointToImage(Point p)
        {
            try
            {
                var ret = new Point();
                if (pictureBox1.Image == null)
                    return ret;
                ret.X = p.X - (pictureBox1.Width - pictureBox1.Image.Width) / 2;
                ret.Y = p.Y - (pictureBox1.Height - pictureBox1.Image.Height) / 2;
                if (ret.X >= pictureBox1.Image.Width)
                    ret.X = -1;
                if (ret.Y >= pictureBox1.Image.Height)
                    ret.Y = -1;
                return ret;
            }
            catch
            {
                return new Point(0, 0);
            }
        }

        /// <summary>
        /// Draws one element onto the bitmap already shown and refreshes, without rebuilding the
        /// map.
        /// </summary>
        private void PaintSingleElement(ActiveElement element, bool highLighted)
        {
            var image = pictureBox1.Image as Bitmap;
            var G = Graphics.FromImage(image);
            PaintElement(G, element, highLighted, image);
            G.Dispose();
            pictureBox1.Refresh();
        }
        private void PaintElement(Graphics G, ActiveElement element, bool highLighted)
        {
            PaintElement(G, element, highLighted, pictureBox1.Image);
        }
        /// <summary>
        /// Fills then outlines each path of the element; selected or highlighted elements get a 4
        /// pixel border, others 1, drawn inset so the stroke stays inside the shape. A path that
        /// fails to draw is skipped.
        /// </summary>
        private void PaintElement(Graphics G, ActiveElement element, bool highLighted, Image image)
        {
            if (element == null)
                return;
            var polySelec = GetScreenSelections(element.Polygons, _currentMapBounds, image.Size);
            var fillColor = element.CurrentFillColor(highLighted);
            var borderColor = element.CurrentBorderColor(highLighted);
            var fillBrush = new SolidBrush(fillColor);
            var borderWidth = element.Selected || highLighted ? 4 : 1;
            foreach (var polygon in polySelec)
            {
                try
                {
                    G.FillPath(fillBrush, polygon);
                    using (var p = new Pen(borderColor, borderWidth))
                    {
                        p.Alignment = System.Drawing.Drawing2D.PenAlignment.Inset;
                        G.DrawPath(p, polygon);
                    }
                }
                catch
                {
                    // ignored
                }
            }
            fillBrush.Dispose();
        }

        /// <summary>
        /// Outward wheel steps that came back fully clamped, cleared by any inward step.
        /// </summary>
        private int maxUnZoomReachedCount = 0;
        private void ActiveMap_MouseWheel(object sender, MouseEventArgs e)
        {
            if (disableRepaint)
                return;
            if (pictureBox1.Image == null)
                return;
            if (ElementDict == null)
                return;
            if (_currentMapBounds == null)
                return;
            if (MapBounds == null)
                return;
            // A standard notch has a Delta of 120, so ScrollRate is 12 inward or -12 outward and
            // the edges move by about a twelfth of the view width, inward or outward by sign.
            var ScrollRate = e.Delta / 10.0;
            if (ScrollRate > 0)
                maxUnZoomReachedCount = 0;
            var currMapSize = CurrentMapBounds;

            //calculate new Limits from CurrentMapBounds
            var Pscreen = PointToClient(PointToScreen(e.Location));
            // Cursor offset from the centre, -1 at the left edge to 1 at the right, scaled by 1.2
            // so the zoom leans toward the cursor. One notch in at the centre moves left and right
            // in by width/12 each; at the right edge (1.2) left moves in 2.2 spans while right
            // moves out 0.2 spans.
            var PorX = (Pscreen.X - this.Width / 2.0) / (this.Width / 2.0);

            var m = 1.2f;

            PorX *= m;
            var zoomSpanH = currMapSize.Width / ScrollRate;
            var leftShift = zoomSpanH + zoomSpanH * PorX;
            var rightShift = zoomSpanH - zoomSpanH * PorX;

            // Screen Y grows downward, so a cursor below centre gives a larger upShift and pulls
            // the top edge down more; vertical shifts reuse the width-based span and are halved.
            var PorY = (Pscreen.Y - this.Height / 2.0) / (this.Height / 2.0);
            PorY *= m;
            var upShift = zoomSpanH + zoomSpanH * PorY;
            var downShift = zoomSpanH - zoomSpanH * PorY;

            var newMapBounds = new BoundsRectangle(currMapSize.Left + leftShift,
                currMapSize.Right - rightShift,
                currMapSize.Up - upShift / 2,
                currMapSize.Down + downShift / 2);
            bool mReached;
            CurrentMapBounds = GetNewMapBounds(newMapBounds, out mReached);
            // Only outward steps beyond -20 that came back clamped on all sides count toward the
            // event.
            if (e.Delta < -20 && mReached)
            {
                maxUnZoomReachedCount += 1;
                if (MaxUnZoomReached != null && maxUnZoomReachedCount > 4)
                {
                    maxUnZoomReachedCount = 0;
                    MaxUnZoomReached(sender, e);
                }
            }
        }
        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            if (disableRepaint)
                return;
            // Hit-testing runs before the public MouseMove event, so handlers already see the
            // updated CurrentMapPoint and CurrentSelectedElement.
            ProcessMouseMove(e);
            OnMouseMove(e); 
        }

        /// <summary>
        /// Finds the hovered element by colour: the pixel under the mouse is compared with each
        /// element's normal fill colour, plus the hovered element's highlight colours, and only
        /// ambiguous matches go through a point-in-polygon test. Highlight changes are drawn
        /// straight onto the current bitmap rather than through PaintMap.
        /// </summary>
        private void ProcessMouseMove(MouseEventArgs e)
        {
            // Reset first so every early return reports (0, 0).
            _CurrentMapPoint = new PointF(0, 0);
            if (pictureBox1.Image == null)
                return;
            if (_currentMapBounds == null)
                return;
            if (ElementDict == null)
                return;
            var imagePoint = PointToImage(e.Location);
            var MapPoint = ConvertScreenCoords2MapCoords(pictureBox1.Image.Size, _currentMapBounds, imagePoint);
            _CurrentMapPoint = MapPoint;
            var g = Graphics.FromImage(pictureBox1.Image);
            // Off the image: the hovered element is redrawn plain and cleared.
            if (imagePoint.X < 0 || imagePoint.Y < 0)
            {
                if (_CurrentSelectedElem != null)
                {
                    PaintElement(g, _CurrentSelectedElem, false);
                }
                _CurrentSelectedElem = null;
                _mouseOutOfMapBounds = true;
                _CurrentMapPoint = new PointF(0, 0);
                g.Dispose();
                pictureBox1.Refresh();
                return;
            }
            _mouseOutOfMapBounds = false;
            var bmp = pictureBox1.Image as Bitmap;
            var posColor = bmp.GetPixel(imagePoint.X, imagePoint.Y);
            ActiveElement aElement = null;
            var ListPossible = ElementDict.Where(op => op.CurrentFillColor(false).ToArgb() == posColor.ToArgb()).ToList();
            if (_CurrentSelectedElem != null)
            {
                // A hovered element is painted in highlight colours, so those pixels must still
                // match it.
                if (_CurrentSelectedElem.HighLightFillColor.ToArgb() == posColor.ToArgb() ||
                    _CurrentSelectedElem.HighLightBorderColor.ToArgb() == posColor.ToArgb()
                    )
                    ListPossible.Add(_CurrentSelectedElem);
            }

            // A single colour match is taken without a geometry check; no match leaves aElement
            // null, and several are tried in order until one contains the point.
            if (ListPossible.Count == 1)
                aElement = ListPossible[0];
            else
            {
                foreach (var aPossible in ListPossible)
                {
                    if (aPossible.Bounds.Contains(MapPoint) &&
                        PolygonF.PointIsInSomePolygon(MapPoint, aPossible.Polygons))
                    {
                        aElement = aPossible;
                        break;
                    }
                }
            }

            // Same element as before, so nothing needs redrawing.
            if (_CurrentSelectedElem == aElement)
            {
                g.Dispose();
                return;
            }
            if (_CurrentSelectedElem != null)
            {
                // Redrawn in normal colours over its highlight before the new element is painted.
                PaintElement(g, _CurrentSelectedElem, false);
            }
            _CurrentSelectedElem = aElement;
            // Raised for every change, including moving onto empty space.
            if (SelectedElementChanged != null)
            {
                SelectedElementChanged(this, new EventArgs());
            }
            if (_CurrentSelectedElem == null)
            {
                g.Dispose();
                pictureBox1.Refresh();
                return;
            }
            if (HighlightOnMouseOver)
            {
                PaintElement(g, _CurrentSelectedElem, true);

            }
            g.Dispose();
            pictureBox1.Refresh();
        }

        public override void Refresh()
        {
            // Rebuilds the bitmap rather than only invalidating the control.
            PaintMap();
        }
        protected override void OnResize(EventArgs e)
        {
            // The bitmap is regenerated at the new box size; the view rectangle is not refitted,
            // so PaintMap shrinks the image to keep the view's aspect.
            pictureBox1.Size = this.Size;
            PaintMap();
            base.OnResize(e);
        }
        public event EventHandler SelectedElementChanged;

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            OnClick(e);
        }
        /// <summary>
        /// Inverse of ConvertMapCoords2ScreenCoords: samples the pixel centre (+0.5) and flips Y
        /// because pixel rows grow downward. With a 300x300 image showing 0 to 100 on both axes,
        /// pixel (0, 0) gives about (0.17, 99.83). Results are clamped to -180..180 and -90..90.
        /// </summary>
        private static PointF ConvertScreenCoords2MapCoords(Size screenSize, BoundsRectangle CurrentMapBounds, PointF ScreenCoords)
        {
            // Deal with inverted Screen Cartesian Axes Y.
            var mapLeft = CurrentMapBounds.Left;
            var mapRight = CurrentMapBounds.Right;
            var mapUp = CurrentMapBounds.Up;
            var mapDown = CurrentMapBounds.Down;
            var mapW = mapRight - mapLeft;
            var mapH = mapUp - mapDown;


            var screenWidth = screenSize.Width;
            var screenHeight = screenSize.Height;
            var offset = 0.5f;
            var Px = mapLeft + (mapW / screenWidth) * (ScreenCoords.X + offset);
            var Py = mapDown + (mapH / screenHeight) * (screenHeight - (ScreenCoords.Y + offset));
            //correct negative or positive limits which might have gone out of bounds
            if (Px < -180)
                Px = -180;
            if (Px > 180)
                Px = 180;
            if (Py < -90)
                Py = -90;
            if (Py > 90)
                Py = 90;
            return new PointF((float)Px, (float)Py);
        }
        /// <summary>
        /// Map point to pixel, rounded; in the same setup (0.17, 99.83) maps back to (0, 0).
        /// </summary>
        private static Point ConvertMapCoords2ScreenCoords(Size screenSize, BoundsRectangle CurrentMapBounds, PointF MapCoords)
        {
            // Deal with inverted Screen Cartesian Axes Y.
            var mapLeft = CurrentMapBounds.Left;
            var mapRight = CurrentMapBounds.Right;
            var mapUp = CurrentMapBounds.Up;
            var mapDown = CurrentMapBounds.Down;
            var mapW = mapRight - mapLeft;
            var mapH = mapUp - mapDown;
            var screenWidth = screenSize.Width;
            var screenHeight = screenSize.Height;
            var offset = 0.5f;
            var Px = (int)Math.Round((MapCoords.X - mapLeft) / (mapW / screenWidth) - offset);
            var Py = (int)Math.Round(screenHeight - (MapCoords.Y - mapDown) / (mapH / screenHeight) - offset);
            return new Point() { X = Px, Y = Py };
        }
        private void pictureBox1_DoubleClick(object sender, EventArgs e)
        {
            OnDoubleClick(e);
        }
        private void pictureBox1_MouseLeave(object sender, EventArgs e)
        {
            // The highlight is drawn into the bitmap itself, so clearing the hover needs a full
            // repaint.
            if (_UnselectOnMouseLeave && _CurrentSelectedElem != null)
            {
                _CurrentSelectedElem = null;
                PaintMap();
            }
            OnMouseLeave(e);
        }
        private void pictureBox1_MouseEnter(object sender, EventArgs e)
        {
            OnMouseEnter(e);
        }
        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            OnMouseDown(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The box is anchored to all sides and centres its image (CenterImage), which the margin
        /// arithmetic in PointToImage relies on.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(507, 357);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            this.pictureBox1.DoubleClick += new System.EventHandler(this.pictureBox1_DoubleClick);
            this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
            this.pictureBox1.MouseEnter += new System.EventHandler(this.pictureBox1_MouseEnter);
            this.pictureBox1.MouseLeave += new System.EventHandler(this.pictureBox1_MouseLeave);
            this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
            // 
            // ActiveMap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBox1);
            this.Name = "ActiveMap";
            this.Size = new System.Drawing.Size(507, 357);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
