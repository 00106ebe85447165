namespace BrasaLia
{
    /// <summary>
    /// The fill operation that each selector box asks for.
    /// </summary>
    public enum OperationType
    {
        FillSmallRiver,
        FillLake,
        FillLargeRiver,
        FillReservoirs,
        FillChannels_Lines,
        FillChannels_Polygons,
        FillDrains_Lines,
        FillDrains_Polygons,
        FillDitches_Lines,
        FillDitches_Polygons,
        FillWetlands,
        FillLand,
        FillSea
    }
}
