/*
 * Tests the freshwater, habitats, colour scale and coordinate selector controls by setting their
 * public properties and calling their methods as a form would, then checking what they report
 * back. The Boxes table links each freshwater checkbox property to its selection type, habitat
 * polygon type and fill operation, and the selector tests build their expected sets from it.
 * AssertSet compares results without regard to order. The coordinate test reaches the control's
 * inner NumericUpDown boxes through Ui.Descendants and Controls.Find.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BrasaLia.Tests
{
    public class SelectorTests
    {
        /// <summary>
        /// Eleven rows. Item1 is a property name that the theory sets through reflection, Item2 the
        /// selection type, Item3 the habitat type and Item4 the fill operation. A row added here is
        /// checked by every selector test that reads the table.
        /// </summary>
        static readonly Tuple<string, PolygonType, PolygonType, OperationType>[] Boxes =
        {
            Tuple.Create("SmallRiversChecked", PolygonType.SmallRiverSelection, PolygonType.RiverLine, OperationType.FillSmallRiver),
            Tuple.Create("LakesChecked", PolygonType.LakeSelection, PolygonType.Lake, OperationType.FillLake),
            Tuple.Create("LargeRiversChecked", PolygonType.LargeRiverSelection, PolygonType.RiverPolygons, OperationType.FillLargeRiver),
            Tuple.Create("ReservoirsChecked", PolygonType.ReservoirsSelection, PolygonType.Reservoirs, OperationType.FillReservoirs),
            Tuple.Create("SmallChannelsChecked", PolygonType.Channels_LinesSelection, PolygonType.Channels_Lines, OperationType.FillChannels_Lines),
            Tuple.Create("LargeChannelsChecked", PolygonType.Channels_PolygonsSelection, PolygonType.Channels_Polygons, OperationType.FillChannels_Polygons),
            Tuple.Create("SmallDrainsChecked", PolygonType.Drains_LinesSelection, PolygonType.Drains_Lines, OperationType.FillDrains_Lines),
            Tuple.Create("LargeDrainsChecked", PolygonType.Drains_PolygonsSelection, PolygonType.Drains_Polygons, OperationType.FillDrains_Polygons),
            Tuple.Create("SmallDitchesChecked", PolygonType.Ditches_LinesSelection, PolygonType.Ditches_Lines, OperationType.FillDitches_Lines),
            Tuple.Create("LargeDitchesChecked", PolygonType.Ditches_PolygonsSelection, PolygonType.Ditches_Polygons, OperationType.FillDitches_Polygons),
            Tuple.Create("WetlandsChecked", PolygonType.WetlandsSelection, PolygonType.Wetlands, OperationType.FillWetlands),
        };

        static void AssertSet<T>(IEnumerable<T> expected, IEnumerable<T> actual)
        {
            // Both sides are sorted with the default comparer, so the order in which a HashSet
            // enumerates does not matter. Duplicates are kept, so counts must also match.
            Assert.Equal(expected.OrderBy(x => x), actual.OrderBy(x => x));
        }

        [Fact]
        public void ColourScaleComboListsHeatAndGrayAndSaysWhichIsChosen()
        {
            var combo = new ComboColorScaleSelector();
            Assert.Equal(new[] { "Heat color scale", "Gray tones scale" }, combo.Items.Cast<object>().Select(item => item.ToString()));
            // A new combo reports the heat scale before any index is chosen.
            Assert.Equal(ComboColorScaleSelector.Style.HeatScale, combo.SelectedColorScale);
            combo.SelectedIndex = 1;
            Assert.Equal(ComboColorScaleSelector.Style.GrayScale, combo.SelectedColorScale);
        }

        [Fact]
        public void CoordsBoxClampsRoundsAndKeepsEachMinimumADegreeUnderItsMaximum()
        {
            var coords = new CoordsIntroHorizontalControl();
            var boxes = Ui.Descendants<NumericUpDown>(coords).ToList();

            // With rounding on, each minimum is rounded down and each maximum up: left -10.5
            // becomes -11, right 20.2 becomes 21, top 45.2 becomes 46 and bottom -10.7 becomes
            // -11.
            coords.SetCoordsRegion(-10.5, 20.2, 45.2, -10.7, true);
            Assert.Equal(new[] { -11.0, 21, 46, -11 }, new[] { coords.LeftCoord, coords.RightCoord, coords.TopCoord, coords.BottomCoord });
            coords.SetCoordsRegion(-10.5, 20.2, 45.2, -10.7, false);
            Assert.Equal(new[] { -10.5, 20.2, 45.2, -10.7 }, new[] { coords.LeftCoord, coords.RightCoord, coords.TopCoord, coords.BottomCoord });
            // Out-of-range values are clamped to ±180 longitude and ±90 latitude.
            coords.SetCoordsRegion(-500, 500, 100, -100, false);
            Assert.Equal(new[] { -180.0, 180, 90, -90 }, new[] { coords.LeftCoord, coords.RightCoord, coords.TopCoord, coords.BottomCoord });

            // Equal bounds push the maximum one degree above the minimum: right 30 becomes 31 and
            // top 10 becomes 11.
            coords.SetCoordsRegion(30, 30, 10, 10, false);
            Assert.Equal(new[] { 30.0, 31, 11, 10 }, new[] { coords.LeftCoord, coords.RightCoord, coords.TopCoord, coords.BottomCoord });
            ((NumericUpDown)coords.Controls.Find("nudMaxLong", true).Single()).Value = 20;
            // Lowering the maximum longitude to 20 drags the left edge from 30 down to 19, keeping
            // the one-degree gap.
            Assert.Equal(19, coords.LeftCoord);

            coords.ReadOnly = true;
            boxes.ForEach(box => box.UpButton());
            // While read-only, UpButton on every box leaves all four values at 19, 20, 11 and 10.
            Assert.Equal(new[] { 19.0, 20, 11, 10 }, new[] { coords.LeftCoord, coords.RightCoord, coords.TopCoord, coords.BottomCoord });
            Assert.All(boxes, box => Assert.True(box.ReadOnly));
            coords.ReadOnly = false;
            ((NumericUpDown)coords.Controls.Find("nudMaxLat", true).Single()).UpButton();
            // Once editable again, one step raises the top from 11 to 12.
            Assert.Equal(12, coords.TopCoord);
            Assert.All(boxes, box => Assert.False(box.ReadOnly));

            coords.DecimalPlaces = 2;
            Assert.Equal(2, coords.DecimalPlaces);
            // The decimal places setting is passed down to every inner box.
            Assert.All(boxes, box => Assert.Equal(2, box.DecimalPlaces));
            coords.Text = "Map view";
            // Text is shown as the caption of the one inner GroupBox.
            Assert.Equal("Map view", Ui.Descendants<GroupBox>(coords).Single().Text);
        }

        [Theory]
        [InlineData(typeof(FreshwaterSelector))]
        [InlineData(typeof(FreshwaterSelectorMini))]
        public void FreshwaterSelectorTicksBoxesAndReportsEachChangeOnce(Type type)
        {
            // Both selector types are driven through dynamic because the test uses only members
            // the two share by name.
            dynamic selector = Activator.CreateInstance(type);
            var changes = 0;
            // The lambda is wrapped in an explicit EventHandler because a bare lambda cannot be
            // bound to an event through dynamic.
            selector.HabitatsSelectionChanged += new EventHandler((s, e) => changes++);

            selector.AllFreshWatersChecked = true;
            // Ticking all eleven boxes at once counts as a single change.
            Assert.Equal(1, changes);
            Assert.True(selector.AllChecked);
            AssertSet(Boxes.Select(b => b.Item2), (HashSet<PolygonType>)selector.GetSelectedHabitatsSelections());
            // Unticking one box clears both "all" flags, counts as one change and leaves 10
            // selections.
            selector.LakesChecked = false;
            Assert.Equal(2, changes);
            Assert.False(selector.AllFreshWatersChecked);
            Assert.False(selector.AllChecked);
            Assert.Equal(10, ((HashSet<PolygonType>)selector.GetSelectedHabitatsSelections()).Count);
            selector.AllChecked = true;
            selector.AllChecked = false;
            // Each flip of AllChecked adds one change, taking the count from 2 to 4.
            Assert.Equal(4, changes);
            Assert.Empty((HashSet<PolygonType>)selector.GetSelectedHabitatsSelections());

            // Each box stands for one selection type, habitat type and operation.
            foreach (var box in Boxes)
            {
                // The property is found by the name in Item1, so a renamed property fails here.
                type.GetProperty(box.Item1).SetValue(selector, true);
                AssertSet(new[] { box.Item2 }, (HashSet<PolygonType>)selector.GetSelectedHabitatsSelections());
                AssertSet(new[] { box.Item3 }, (HashSet<PolygonType>)selector.GetSelectedPolyTypes());
                AssertSet(new[] { box.Item4 }, (HashSet<OperationType>)selector.GetSelectedOps());
                // Maps the habitat type back to the selection type of the same row.
                Assert.Equal(box.Item2, PolygonTypeUtils.GetSelectionTypeForHabitatType(box.Item3));
                // Clears the selection so that each row is checked on its own.
                selector.SetSelectedHabitatsSelections(new HashSet<PolygonType>());
            }

            changes = 0;
            selector.SetSelectedPolyTypes(new HashSet<PolygonType> { PolygonType.RiverLine, PolygonType.Drains_Polygons, PolygonType.LakeSelection });
            // LakeSelection passed in comes back as Lake, so the setter accepts a selection type
            // in place of its habitat type.
            AssertSet(new[] { PolygonType.RiverLine, PolygonType.Drains_Polygons, PolygonType.Lake }, (HashSet<PolygonType>)selector.GetSelectedPolyTypes());
            selector.SetSelectedHabitatsSelections(new HashSet<PolygonType>(Boxes.Select(b => b.Item2)));
            Assert.True(selector.AllFreshWatersChecked);
            // Neither programmatic setter raises HabitatsSelectionChanged, so the counter stays at
            // 0.
            Assert.Equal(0, changes);
        }

        [Fact]
        public void HabitatsSelectorAddsSeaAndLandToTheFreshwaterBoxes()
        {
            var habitats = new HabitatsSelectorMini();
            var changes = 0;
            habitats.HabitatsSelectionChanged += (s, e) => changes++;

            habitats.AllChecked = true;
            Assert.True(habitats.AllChecked);
            // Here ticking everything raises three changes, not the one seen in the freshwater
            // selector.
            Assert.Equal(3, changes);
            // Expects the eleven freshwater selections plus land and sea.
            AssertSet(Boxes.Select(b => b.Item2).Concat(new[] { PolygonType.LandSelection, PolygonType.SeaSelection }), habitats.GetSelectedHabitatsSelections());
            AssertSet(Boxes.Select(b => b.Item3).Concat(new[] { PolygonType.Land, PolygonType.Sea }), habitats.GetSelectedPolyTypes());
            AssertSet(Boxes.Select(b => b.Item4).Concat(new[] { OperationType.FillLand, OperationType.FillSea }), habitats.GetSelectedOps());

            habitats.SetSelectedHabitatsSelection(new HashSet<PolygonType> { PolygonType.LandSelection, PolygonType.WetlandsSelection });
            // Selecting two of the thirteen clears AllChecked.
            Assert.False(habitats.AllChecked);
            AssertSet(new[] { PolygonType.LandSelection, PolygonType.WetlandsSelection }, habitats.GetSelectedHabitatsSelections());
            habitats.SetSelectedPolyTypes(new HashSet<PolygonType> { PolygonType.Sea, PolygonType.Lake });
            // Habitat types set directly come back as their fill operations.
            AssertSet(new[] { OperationType.FillSea, OperationType.FillLake }, habitats.GetSelectedOps());
        }
    }
}
