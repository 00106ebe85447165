using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace BrasaLia
{
    /// <summary>
    /// One polygon in map coordinates: an outer ring and the holes cut out of it.
    /// </summary>
    public class PolygonF
    {
        public List<PointF> outer = new List<PointF>();
        public List<List<PointF>> holes = new List<List<PointF>>();

        /// <summary>
        /// Empties an outer ring of fewer than three distinct points and drops such holes, since
        /// they enclose no area.
        /// </summary>
        public void Clean()
        {
            if (outer != null && outer.Distinct().Count() < 3)
                outer.Clear();
            if (holes != null)
                holes.RemoveAll(hole => hole.Distinct().Count() < 3);
        }

        /// <summary>
        /// True when the point lies inside the outer ring of some polygon and inside none of that
        /// polygon's holes.
        /// </summary>
        public static bool PointIsInSomePolygon(PointF point, List<PolygonF> polygons)
        {
            return polygons.Any(polygon => PointIsInRing(point, polygon.outer) &&
                (polygon.holes == null || !polygon.holes.Any(hole => PointIsInRing(point, hole))));
        }

        /// <summary>
        /// Even-odd rule: counts the ring edges crossed by a ray from the point toward +X.
        /// </summary>
        private static bool PointIsInRing(PointF point, List<PointF> ring)
        {
            var inside = false;
            if (ring == null)
                return inside;
            for (int i = 0, j = ring.Count - 1; i < ring.Count; j = i++)
            {
                if ((ring[i].Y > point.Y) != (ring[j].Y > point.Y) &&
                    point.X < (ring[j].X - ring[i].X) * (point.Y - ring[i].Y) / (ring[j].Y - ring[i].Y) + ring[i].X)
                {
                    inside = !inside;
                }
            }
            return inside;
        }
    }
}
