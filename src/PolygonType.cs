/*
 * Lists thirteen habitat polygon types, followed by thirteen selection types that the selector
 * boxes stand for.
 */
namespace BrasaLia
{
    /// <summary>
    /// Habitat polygon types, then the selection type that each selector box stands for.
    /// </summary>
    public enum PolygonType
    {
        RiverLine,
        Lake,
        RiverPolygons,
        Reservoirs,
        Channels_Lines,
        Channels_Polygons,
        Drains_Lines,
        Drains_Polygons,
        Ditches_Lines,
        Ditches_Polygons,
        Wetlands,
        Land,
        Sea,
        /// <summary>
        /// The selection members keep the same order as the habitat members above and as the
        /// members of OperationType, which holds thirteen values as well.
        /// </summary>
        SmallRiverSelection,
        LakeSelection,
        LargeRiverSelection,
        ReservoirsSelection,
        Channels_LinesSelection,
        Channels_PolygonsSelection,
        Drains_LinesSelection,
        Drains_PolygonsSelection,
        Ditches_LinesSelection,
        Ditches_PolygonsSelection,
        WetlandsSelection,
        LandSelection,
        SeaSelection
    }
}
