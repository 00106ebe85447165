/*
 * Shows eleven freshwater habitat checkboxes and one "all freshwaters" master box, and turns the
 * checked set into PolygonType selection values, plain PolygonType values or OperationType fill
 * operations. The shared internalchange flag lets the master handler and the bulk setter change
 * many boxes while the per-box handler ignores the CheckedChanged events this causes, so
 * HabitatsSelectionChanged fires once per user action instead of once per box. Both handlers can
 * show a warning when FreshWaterDataExists is false and warnings are turned on. A saved selection
 * can be restored from selection types or from habitat types without raising the event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BrasaLia
{
    public partial class FreshwaterSelectorMini : UserControl
    {
        /// <summary>
        /// Defaults to false, so no warning is shown until a caller turns this on.
        /// </summary>
        bool _WarnIfNoFreshwaterData;
        public bool WarnIfNoFreshwaterData { get { return _WarnIfNoFreshwaterData; } set { _WarnIfNoFreshwaterData = value; } }

        /// <summary>
        /// Starts true, so the warning only appears once a caller marks the data as missing and
        /// WarnIfNoFreshwaterData is also true.
        /// </summary>
        bool _FreshWaterDataExists = true;

        public bool FreshWaterDataExists { get { return _FreshWaterDataExists; } set { _FreshWaterDataExists = value; } }


        /// <summary>
        /// Re-entrancy guard: while true, FreshwatersIndividualChanged returns at once and this
        /// handler skips its body. Without it, each box set by the master would raise the event
        /// again, and unchecking one box would clear every other box through the master.
        /// </summary>
        bool internalchange = false;
        public FreshwaterSelectorMini()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Copies the master state to all eleven boxes, then raises HabitatsSelectionChanged once
        /// with the master's EventArgs. The warning comes after the event and before the guard is
        /// cleared.
        /// </summary>
        private void ckbAllFreshwaters_CheckedChanged(object sender, EventArgs e)
        {
            if (!internalchange)
            {
                internalchange = true;
                ckbLakes.Checked = ckbAllFreshwaters.Checked;
                ckbLargeChannels.Checked = ckbAllFreshwaters.Checked;
                ckbLargeDitches.Checked = ckbAllFreshwaters.Checked;
                ckbLargeDrains.Checked = ckbAllFreshwaters.Checked;
                ckbLargeRivers.Checked = ckbAllFreshwaters.Checked;
                ckbReservoirs.Checked = ckbAllFreshwaters.Checked;
                ckbSmallChannels.Checked = ckbAllFreshwaters.Checked;
                ckbSmallDitches.Checked = ckbAllFreshwaters.Checked;
                ckbSmallDrains.Checked = ckbAllFreshwaters.Checked;
                ckbSmallRivers.Checked = ckbAllFreshwaters.Checked;
                ckbWetlands.Checked = ckbAllFreshwaters.Checked;
                if (HabitatsSelectionChanged != null)
                {
                    HabitatsSelectionChanged(this, e);
                }

                if (!FreshWaterDataExists && _WarnIfNoFreshwaterData)
                {
                    // The owning form is passed so the warning can be shown against it; if the
                    // warning call throws, the exception is dropped and the guard is still reset
                    // below.
                    try { FreshwaterSelector.WarnNoFreshWaterDataExist(FindForm()); }
                    catch { }
                }

                internalchange = false;
            }
        }


        /// <summary>
        /// Runs for each of the eleven boxes. Unchecking one clears the master box under the guard,
        /// so the master handler does not uncheck the rest. Checking a box leaves the master as it
        /// is, even when that box was the last one unchecked.
        /// </summary>
        private void FreshwatersIndividualChanged(object sender, EventArgs e)
        {
            if (internalchange) { return; }
            if (sender is CheckBox)
            {
                if (!(sender as CheckBox).Checked)
                {
                    internalchange = true;
                    ckbAllFreshwaters.Checked = false;
                    internalchange = false;
                }
                // Here the warning comes before the event is raised, which is the reverse of the
                // master handler's order.
                if (!FreshWaterDataExists && _WarnIfNoFreshwaterData)
                {
                    try { FreshwaterSelector.WarnNoFreshWaterDataExist(FindForm()); }
                    catch { }
                }
                if (HabitatsSelectionChanged != null)
                {
                    HabitatsSelectionChanged(this, e);
                }
            }

        }

        /// <summary>
        /// The getter ANDs the eleven boxes directly, so it can be true while the master box is
        /// unchecked, for example after each box was checked one at a time. The setter only sets
        /// the master box, which copies the value to every box and raises the event unless the
        /// guard is set.
        /// </summary>
        public bool AllChecked
        {
            get
            {
                return ckbSmallRivers.Checked && ckbLakes.Checked && ckbLargeRivers.Checked &&
                     ckbReservoirs.Checked && ckbSmallChannels.Checked && ckbLargeChannels.Checked
                      && ckbSmallDrains.Checked && ckbLargeDrains.Checked && ckbSmallDitches.Checked
                      && ckbLargeDitches.Checked && ckbWetlands.Checked;
            }
            set
            {
                ckbAllFreshwaters.Checked = value;
            }
        }


        /// <summary>
        /// Maps each checked box to its *Selection PolygonType. For example, Lakes and Wetlands
        /// checked gives {LakeSelection, WetlandsSelection}, and no boxes checked gives an empty
        /// set.
        /// </summary>
        public virtual HashSet<PolygonType> GetSelectedHabitatsSelections()
        {
            HashSet<PolygonType> selHabitats = new HashSet<PolygonType>();
            if (ckbSmallRivers.Checked) { selHabitats.Add(PolygonType.SmallRiverSelection); }
            if (ckbLakes.Checked) { selHabitats.Add(PolygonType.LakeSelection); }
            if (ckbLargeRivers.Checked) { selHabitats.Add(PolygonType.LargeRiverSelection); }
            if (ckbReservoirs.Checked) { selHabitats.Add(PolygonType.ReservoirsSelection); }
            if (ckbSmallChannels.Checked) { selHabitats.Add(PolygonType.Channels_LinesSelection); }
            if (ckbLargeChannels.Checked) { selHabitats.Add(PolygonType.Channels_PolygonsSelection); }
            if (ckbSmallDrains.Checked) { selHabitats.Add(PolygonType.Drains_LinesSelection); }
            if (ckbLargeDrains.Checked) { selHabitats.Add(PolygonType.Drains_PolygonsSelection); }
            if (ckbSmallDitches.Checked) { selHabitats.Add(PolygonType.Ditches_LinesSelection); }
            if (ckbLargeDitches.Checked) { selHabitats.Add(PolygonType.Ditches_PolygonsSelection); }
            if (ckbWetlands.Checked) { selHabitats.Add(PolygonType.WetlandsSelection); }
            return selHabitats;
        }

        /// <summary>
        /// A null set leaves the boxes unchanged. Everything runs under the guard, so no
        /// HabitatsSelectionChanged event and no warning are raised. Setting the master box here
        /// does not cascade, so the boxes keep the values read from the set. An empty set clears
        /// all twelve boxes.
        /// </summary>
        public virtual void SetSelectedHabitatsSelections(HashSet<PolygonType> st)
        {
            if (st == null) { return; }
            internalchange = true;
            ckbSmallRivers.Checked = st.Contains(PolygonType.SmallRiverSelection);
            ckbLakes.Checked = st.Contains(PolygonType.LakeSelection);
            ckbLargeRivers.Checked = st.Contains(PolygonType.LargeRiverSelection);
            ckbReservoirs.Checked = st.Contains(PolygonType.ReservoirsSelection);
            ckbSmallChannels.Checked = st.Contains(PolygonType.Channels_LinesSelection);
            ckbLargeChannels.Checked = st.Contains(PolygonType.Channels_PolygonsSelection);
            ckbSmallDrains.Checked = st.Contains(PolygonType.Drains_LinesSelection);
            ckbLargeDrains.Checked = st.Contains(PolygonType.Drains_PolygonsSelection);
            ckbSmallDitches.Checked = st.Contains(PolygonType.Ditches_LinesSelection);
            ckbLargeDitches.Checked = st.Contains(PolygonType.Ditches_PolygonsSelection);
            ckbWetlands.Checked = st.Contains(PolygonType.WetlandsSelection);
            // The master box is checked only when all eleven boxes are checked, so it matches
            // AllChecked right after a restore.
            ckbAllFreshwaters.Checked = ckbSmallRivers.Checked && ckbLakes.Checked && ckbLargeRivers.Checked &&
                     ckbReservoirs.Checked && ckbSmallChannels.Checked && ckbLargeChannels.Checked
                      && ckbSmallDrains.Checked && ckbLargeDrains.Checked && ckbSmallDitches.Checked
                      && ckbLargeDitches.Checked && ckbWetlands.Checked;
            internalchange = false;
        }

        public virtual void SetSelectedPolyTypes(HashSet<PolygonType> st)
        {
            if (st == null) { return; }
            // Converts each habitat type to its selection type. Inputs that map to the same
            // selection type merge into one entry in the HashSet.
            var selections = new HashSet<PolygonType>(st.Select(x => PolygonTypeUtils.GetSelectionTypeForHabitatType(x)));
            SetSelectedHabitatsSelections(selections);
        }
        /// <summary>
        /// Maps each checked box to its Fill operation. For example, Small rivers and Large drains
        /// checked gives {FillSmallRiver, FillDrains_Polygons}.
        /// </summary>
        public HashSet<OperationType> GetSelectedOps()
        {
            HashSet<OperationType> ops = new HashSet<OperationType>();
            if (ckbSmallRivers.Checked) { ops.Add(OperationType.FillSmallRiver); }
            if (ckbLakes.Checked) { ops.Add(OperationType.FillLake); }
            if (ckbLargeRivers.Checked) { ops.Add(OperationType.FillLargeRiver); }
            if (ckbReservoirs.Checked) { ops.Add(OperationType.FillReservoirs); }
            if (ckbSmallChannels.Checked) { ops.Add(OperationType.FillChannels_Lines); }
            if (ckbLargeChannels.Checked) { ops.Add(OperationType.FillChannels_Polygons); }
            if (ckbSmallDrains.Checked) { ops.Add(OperationType.FillDrains_Lines); }
            if (ckbLargeDrains.Checked) { ops.Add(OperationType.FillDrains_Polygons); }
            if (ckbSmallDitches.Checked) { ops.Add(OperationType.FillDitches_Lines); }
            if (ckbLargeDitches.Checked) { ops.Add(OperationType.FillDitches_Polygons); }
            if (ckbWetlands.Checked) { ops.Add(OperationType.FillWetlands); }
            return ops;
        }

        /// <summary>
        /// Maps each checked box to a plain PolygonType. The small and large variants map to
        /// different types, for example Small rivers to RiverLine and Large rivers to
        /// RiverPolygons.
        /// </summary>
        public virtual HashSet<PolygonType> GetSelectedPolyTypes()
        {
            HashSet<PolygonType> cats = new HashSet<PolygonType>();
            if (ckbSmallRivers.Checked) { cats.Add(PolygonType.RiverLine); }
            if (ckbLakes.Checked) { cats.Add(PolygonType.Lake); }
            if (ckbLargeRivers.Checked) { cats.Add(PolygonType.RiverPolygons); }
            if (ckbReservoirs.Checked) { cats.Add(PolygonType.Reservoirs); }
            if (ckbSmallChannels.Checked) { cats.Add(PolygonType.Channels_Lines); }
            if (ckbLargeChannels.Checked) { cats.Add(PolygonType.Channels_Polygons); }
            if (ckbSmallDrains.Checked) { cats.Add(PolygonType.Drains_Lines); }
            if (ckbLargeDrains.Checked) { cats.Add(PolygonType.Drains_Polygons); }
            if (ckbSmallDitches.Checked) { cats.Add(PolygonType.Ditches_Lines); }
            if (ckbLargeDitches.Checked) { cats.Add(PolygonType.Ditches_Polygons); }
            if (ckbWetlands.Checked) { cats.Add(PolygonType.Wetlands); }
            return cats;
        }


        /// <summary>
        /// Setting this or any sibling property below changes the checkbox itself. That raises
        /// CheckedChanged, so HabitatsSelectionChanged fires and unchecking clears the master box,
        /// unless the guard is set.
        /// </summary>
        public bool LakesChecked
        {
            get { return ckbLakes.Checked; }
            set { ckbLakes.Checked = value; }
        }

        public bool SmallRiversChecked
        {
            get { return ckbSmallRivers.Checked; }
            set { ckbSmallRivers.Checked = value; }
        }

        public bool LargeRiversChecked
        {
            get { return ckbLargeRivers.Checked; }
            set { ckbLargeRivers.Checked = value; }
        }

        public bool LargeChannelsChecked
        {
            get { return ckbLargeChannels.Checked; }
            set { ckbLargeChannels.Checked = value; }
        }

        public bool SmallChannelsChecked
        {
            get { return ckbSmallChannels.Checked; }
            set { ckbSmallChannels.Checked = value; }
        }

        public bool LargeDrainsChecked
        {
            get { return ckbLargeDrains.Checked; }
            set { ckbLargeDrains.Checked = value; }
        }

        public bool SmallDrainsChecked
        {
            get { return ckbSmallDrains.Checked; }
            set { ckbSmallDrains.Checked = value; }
        }

        public bool LargeDitchesChecked
        {
            get { return ckbLargeDitches.Checked; }
            set { ckbLargeDitches.Checked = value; }
        }

        public bool SmallDitchesChecked
        {
            get { return ckbSmallDitches.Checked; }
            set { ckbSmallDitches.Checked = value; }
        }

        public bool ReservoirsChecked
        {
            get { return ckbReservoirs.Checked; }
            set { ckbReservoirs.Checked = value; }
        }

        public bool WetlandsChecked
        {
            get { return ckbWetlands.Checked; }
            set { ckbWetlands.Checked = value; }
        }

        /// <summary>
        /// Raised with the EventArgs of the checkbox that changed. A master toggle raises it once,
        /// but a single-box change through the properties raises it once per box.
        /// </summary>
        public event EventHandler HabitatsSelectionChanged;

        /// <summary>
        /// Reads and writes the master box itself, unlike AllChecked, whose getter is computed from
        /// the eleven boxes. Setting it copies the value to every box.
        /// </summary>
        public bool AllFreshWatersChecked { get { return ckbAllFreshwaters.Checked; } set { ckbAllFreshwaters.Checked = value; } }
    }
}
