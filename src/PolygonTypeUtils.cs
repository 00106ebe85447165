/*
 * Maps each habitat PolygonType to the PolygonType of the selector box that holds it. Any value
 * not listed, including the selection types themselves, passes through unchanged.
 */
namespace BrasaLia
{
    public static class PolygonTypeUtils
    {
        /// <summary>
        /// The selection type of the box that holds a habitat type, as the selectors pair them; a
        /// selection type answers itself.
        /// </summary>
        public static PolygonType GetSelectionTypeForHabitatType(PolygonType type)
        {
            switch (type)
            {
                // The river line and river polygon types pair with the small-river and large-river
                // boxes; the names alone do not show this.
                case PolygonType.RiverLine: return PolygonType.SmallRiverSelection;
                case PolygonType.Lake: return PolygonType.LakeSelection;
                case PolygonType.RiverPolygons: return PolygonType.LargeRiverSelection;
                case PolygonType.Reservoirs: return PolygonType.ReservoirsSelection;
                case PolygonType.Channels_Lines: return PolygonType.Channels_LinesSelection;
                case PolygonType.Channels_Polygons: return PolygonType.Channels_PolygonsSelection;
                case PolygonType.Drains_Lines: return PolygonType.Drains_LinesSelection;
                case PolygonType.Drains_Polygons: return PolygonType.Drains_PolygonsSelection;
                case PolygonType.Ditches_Lines: return PolygonType.Ditches_LinesSelection;
                case PolygonType.Ditches_Polygons: return PolygonType.Ditches_PolygonsSelection;
                case PolygonType.Wetlands: return PolygonType.WetlandsSelection;
                case PolygonType.Land: return PolygonType.LandSelection;
                case PolygonType.Sea: return PolygonType.SeaSelection;
                // A value that is not listed comes back as is, so mapping a result a second time
                // changes nothing; for example, LakeSelection stays LakeSelection.
                default: return type;
            }
        }
    }
}
