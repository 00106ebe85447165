using System.Collections.Generic;
using System.Drawing;

namespace BrasaLia
{
    /// <summary>
    /// A longitude/latitude rectangle: Left and Right are longitudes, Up and Down latitudes.
    /// </summary>
    public class BoundsRectangle
    {
        public double Left { get; set; }
        public double Right { get; set; }
        public double Up { get; set; }
        public double Down { get; set; }

        public BoundsRectangle(double left, double right, double up, double down)
        {
            Left = left;
            Right = right;
            Up = up;
            Down = down;
        }

        public double Width { get { return Right - Left; } }
        public double Height { get { return Up - Down; } }

        /// <summary>
        /// The smallest rectangle that holds every outer point of the polygons; holes lie inside
        /// their outer ring and are not read.
        /// </summary>
        public static BoundsRectangle From(IEnumerable<PolygonF> polygons)
        {
            var r = new BoundsRectangle(double.MaxValue, double.MinValue, double.MinValue, double.MaxValue);
            foreach (var polygon in polygons)
            {
                foreach (var p in polygon.outer)
                {
                    if (p.X < r.Left) r.Left = p.X;
                    if (p.X > r.Right) r.Right = p.X;
                    if (p.Y > r.Up) r.Up = p.Y;
                    if (p.Y < r.Down) r.Down = p.Y;
                }
            }
            return r;
        }

        /// <summary>
        /// Grows each side by the fraction of the width or height: 0.02 on a width of 100 moves
        /// Left and Right out by 2 each.
        /// </summary>
        public void InflatePercent(double percent)
        {
            var dx = Width * percent;
            var dy = Height * percent;
            Left -= dx;
            Right += dx;
            Up += dy;
            Down -= dy;
        }

        public bool IntersectsWith(BoundsRectangle other)
        {
            return other.Left <= Right && other.Right >= Left && other.Down <= Up && other.Up >= Down;
        }

        /// <summary>
        /// True inside or on the edge.
        /// </summary>
        public bool Contains(PointF p)
        {
            return p.X >= Left && p.X <= Right && p.Y >= Down && p.Y <= Up;
        }
    }
}
