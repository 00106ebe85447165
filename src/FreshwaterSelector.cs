/*
 * A user control with eleven freshwater habitat check boxes and an "All freshwaters" master box;
 * it reports the checked boxes in three parallel forms: selection polygon types, habitat polygon
 * types and fill operation types. Both CheckedChanged handlers share the internalchange flag.
 * While it is true, events caused by the control's own updates are ignored, so the master box can
 * cascade to the eleven boxes, and an uncheck can clear the master box, without re-entry or
 * repeated notifications. Other changes raise HabitatsSelectionChanged and may show a freshwater
 * warning, whose suppression is kept in a static flag shared by all instances. The Set methods
 * update the boxes with the flag raised, so they raise no event and show no warning.
 */
namespace BrasaLia
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Linq;
    

    public class FreshwaterSelector : UserControl
    {
        /// <summary>
        /// Raised by both check-box handlers after a change that was not made internally; the
        /// sender passed is this control, not the check box.
        /// </summary>
        public event EventHandler HabitatsSelectionChanged;

        /// <summary>
        /// Defaults to false, so no warning dialog appears unless the host turns it on.
        /// </summary>
        bool _WarnIfNoFreshwaterData = false;

        public FreshwaterSelector()
        {
            InitializeComponent();
        }

        public bool WarnIfNoFreshwaterData
        {
            get { return _WarnIfNoFreshwaterData; }
            set { _WarnIfNoFreshwaterData = value; }
        }


        /// <summary>
        /// Defaults to true, so the warning stays silent until the host reports the data as absent.
        /// </summary>
        private bool _FreshWaterDataExists = true;

        public bool FreshWaterDataExists
        {
            get { return _FreshWaterDataExists; }
            set { _FreshWaterDataExists = value; }
        }

        public bool AllChecked
        {
            get
            {
                // True only when all eleven individual boxes are checked; the master box's own
                // state is not consulted.
                return this.ckbSmallRivers.Checked && this.ckbLakes.Checked && this.ckbLargeRivers.Checked && this.ckbReservoirs.Checked && this.ckbSmallChannels.Checked && this.ckbLargeChannels.Checked && this.ckbSmallDrains.Checked && this.ckbLargeDrains.Checked && this.ckbSmallDitches.Checked && this.ckbLargeDitches.Checked && this.ckbWetlands.Checked;
            }
            set
            {
                // Goes through the master box so that its CheckedChanged handler pushes the value
                // to the individual boxes.
                this.ckbAllFreshwaters.Checked = value;
            }
        }

        private void ckbAllFreshwaters_CheckedChanged(object sender, EventArgs e)
        {

            // Skipped while internalchange is set, which is the case when an individual uncheck or
            // a Set method changes this box.
            if (!internalchange)
            {
                // Raised before the cascade so each of the eleven CheckedChanged calls returns
                // early; the selection event then fires once here rather than once per box.
                internalchange = true;
                this.ckbLakes.Checked = ckbAllFreshwaters.Checked;
                this.ckbLargeChannels.Checked = ckbAllFreshwaters.Checked;
                this.ckbLargeDitches.Checked = ckbAllFreshwaters.Checked;
                this.ckbLargeDrains.Checked = ckbAllFreshwaters.Checked;
                this.ckbLargeRivers.Checked = ckbAllFreshwaters.Checked;
                this.ckbReservoirs.Checked = ckbAllFreshwaters.Checked;
                this.ckbSmallChannels.Checked = ckbAllFreshwaters.Checked;
                this.ckbSmallDitches.Checked = ckbAllFreshwaters.Checked;
                this.ckbSmallDrains.Checked = ckbAllFreshwaters.Checked;
                this.ckbSmallRivers.Checked = ckbAllFreshwaters.Checked;
                this.ckbWetlands.Checked = ckbAllFreshwaters.Checked;
                if (HabitatsSelectionChanged != null)
                {
                    HabitatsSelectionChanged(this, e);
                }
                
                // The warning needs both conditions: the host has enabled warnings and has
                // reported that no freshwater data exists. It appears on unchecking as well as
                // checking.
                if (!FreshWaterDataExists && _WarnIfNoFreshwaterData)
                {
                    try
                    {
                        // Any exception from the dialog is swallowed so that a failed warning
                        // cannot abort the check-box change.
                        WarnNoFreshWaterDataExist(this.FindForm());
                    }
                    catch
                    { }
                }

                // Cleared only after the event and warning, so handlers run while the flag is
                // still true and any box changes they make are ignored.
                internalchange = false;
            }
           
        }

        
            

        /// <summary>
        /// Shared guard for both handlers; set true around every programmatic change to the check
        /// boxes.
        /// </summary>
        bool internalchange = false;

        private void FreshwatersIndividualChanged(object sender, EventArgs e)
        {
            if (internalchange)
            {
                return;
            }
            // Only CheckBox senders are handled; any other sender leaves the control unchanged and
            // raises nothing.
            if (sender is CheckBox)
            {
                if (!(sender as CheckBox).Checked)
                {
                    // Unchecking any single box clears the master box. The flag stops the master
                    // handler from unchecking the other ten boxes in response. Checking a box
                    // never re-checks the master box, even when all eleven end up checked.
                    internalchange = true; ckbAllFreshwaters.Checked = false; internalchange = false;
                }

                if (!FreshWaterDataExists && _WarnIfNoFreshwaterData)
                {
                    try
                    {
                        WarnNoFreshWaterDataExist(this.FindForm());
                    }
                    catch
                    { }
                }
                // Raised after the warning, for checks and unchecks alike, including changes made
                // through the per-habitat Checked properties.
                if (HabitatsSelectionChanged != null)
                {
                    this.HabitatsSelectionChanged(this, e);
                }
            }



        }



        /// <summary>
        /// Builds a new set on each call from the eleven boxes; if none is checked, the set is
        /// empty. For example, Lakes and Wetlands checked gives {LakeSelection, WetlandsSelection}.
        /// </summary>
        public virtual HashSet<PolygonType> GetSelectedHabitatsSelections()
        {
            HashSet<PolygonType> hs = new HashSet<PolygonType>();
            if (this.ckbSmallRivers.Checked)
            {
                hs.Add(PolygonType.SmallRiverSelection);
            }
            if (this.ckbLakes.Checked)
            {
                hs.Add(PolygonType.LakeSelection);
            }
            if (this.ckbLargeRivers.Checked)
            {
                hs.Add(PolygonType.LargeRiverSelection);
            }
            if (this.ckbReservoirs.Checked)
            {
                hs.Add(PolygonType.ReservoirsSelection);
            }
            if (this.ckbSmallChannels.Checked)
            {
                hs.Add(PolygonType.Channels_LinesSelection);
            }
            if (this.ckbLargeChannels.Checked)
            {
                hs.Add(PolygonType.Channels_PolygonsSelection);
            }
            if (this.ckbSmallDrains.Checked)
            {
                hs.Add(PolygonType.Drains_LinesSelection);
            }
            if (this.ckbLargeDrains.Checked)
            {
                hs.Add(PolygonType.Drains_PolygonsSelection);
            }
            if (this.ckbSmallDitches.Checked)
            {
                hs.Add(PolygonType.Ditches_LinesSelection);
            }
            if (this.ckbLargeDitches.Checked)
            {
                hs.Add(PolygonType.Ditches_PolygonsSelection);
            }
            if (this.ckbWetlands.Checked)
            {
                hs.Add(PolygonType.WetlandsSelection);
            }
            return hs;
        }

        /// <summary>
        /// Inverse of GetSelectedHabitatsSelections: each box becomes checked exactly when its
        /// selection type is in the set, so a set with only LakeSelection leaves Lakes checked and
        /// the other ten unchecked. A null set leaves every box unchanged.
        /// </summary>
        public virtual void SetSelectedHabitatsSelections(HashSet<PolygonType> st)
        {
            if (st == null) return;
            // With the flag set, neither handler reacts to the assignments below, so no
            // HabitatsSelectionChanged event is raised and no warning is shown.
            internalchange = true;
            this.ckbSmallRivers.Checked = st.Contains(PolygonType.SmallRiverSelection);
            this.ckbLakes.Checked = st.Contains(PolygonType.LakeSelection);
            this.ckbLargeRivers.Checked = st.Contains(PolygonType.LargeRiverSelection);
            this.ckbReservoirs.Checked = st.Contains(PolygonType.ReservoirsSelection);
            this.ckbSmallChannels.Checked = st.Contains(PolygonType.Channels_LinesSelection);
            this.ckbLargeChannels.Checked = st.Contains(PolygonType.Channels_PolygonsSelection);
            this.ckbSmallDrains.Checked = st.Contains(PolygonType.Drains_LinesSelection);
            this.ckbLargeDrains.Checked = st.Contains(PolygonType.Drains_PolygonsSelection);
            this.ckbSmallDitches.Checked = st.Contains(PolygonType.Ditches_LinesSelection);
            this.ckbLargeDitches.Checked = st.Contains(PolygonType.Ditches_PolygonsSelection);
            this.ckbWetlands.Checked = st.Contains(PolygonType.WetlandsSelection);
            // The master box is recomputed from the eleven boxes; its handler returns at once
            // because the flag is still set, so this does not cascade.
            this.ckbAllFreshwaters.Checked = this.ckbSmallRivers.Checked && this.ckbLakes.Checked && this.ckbLargeRivers.Checked && this.ckbReservoirs.Checked && this.ckbSmallChannels.Checked && this.ckbLargeChannels.Checked && this.ckbSmallDrains.Checked && this.ckbLargeDrains.Checked && this.ckbSmallDitches.Checked && this.ckbLargeDitches.Checked && this.ckbWetlands.Checked;
            internalchange = false;
        }

        public virtual void SetSelectedPolyTypes(HashSet<PolygonType> st)
        {
            if (st == null) return;

            // Each habitat type is converted by PolygonTypeUtils.GetSelectionTypeForHabitatType.
            // Inputs that convert to the same value collapse into one entry in the HashSet.
            HashSet<PolygonType> h = new HashSet<PolygonType>(st.Select(op => PolygonTypeUtils.GetSelectionTypeForHabitatType(op)));

            SetSelectedHabitatsSelections(h);                    
       
        }


        /// <summary>
        /// Uses the same box order as the other getters but yields fill operations. Land and sea
        /// are handled by the containing control.
        /// </summary>
        public HashSet<OperationType> GetSelectedOps()
        {
            HashSet<OperationType> hs = new HashSet<OperationType>();
            if (this.ckbSmallRivers.Checked)
            {
                hs.Add(OperationType.FillSmallRiver);
            }
            if (this.ckbLakes.Checked)
            {
                hs.Add(OperationType.FillLake);
            }
            if (this.ckbLargeRivers.Checked)
            {
                hs.Add(OperationType.FillLargeRiver);
            }
            if (this.ckbReservoirs.Checked)
            {
                hs.Add(OperationType.FillReservoirs);
            }
            if (this.ckbSmallChannels.Checked)
            {
                hs.Add(OperationType.FillChannels_Lines);
            }
            if (this.ckbLargeChannels.Checked)
            {
                hs.Add(OperationType.FillChannels_Polygons);
            }
            if (this.ckbSmallDrains.Checked)
            {
                hs.Add(OperationType.FillDrains_Lines);
            }
            if (this.ckbLargeDrains.Checked)
            {
                hs.Add(OperationType.FillDrains_Polygons);
            }
            if (this.ckbSmallDitches.Checked)
            {
                hs.Add(OperationType.FillDitches_Lines);
            }
            if (this.ckbLargeDitches.Checked)
            {
                hs.Add(OperationType.FillDitches_Polygons);
            }
            if (this.ckbWetlands.Checked)
            {
                hs.Add(OperationType.FillWetlands);
            }
            return hs;
        }

        /// <summary>
        /// Yields habitat polygon types. Small rivers map to RiverLine and large rivers to
        /// RiverPolygons, so line and polygon variants stay separate.
        /// </summary>
        public virtual HashSet<PolygonType> GetSelectedPolyTypes()
        {
            HashSet<PolygonType> hs = new HashSet<PolygonType>();
            if (this.ckbSmallRivers.Checked)
            {
                hs.Add(PolygonType.RiverLine);
            }
            if (this.ckbLakes.Checked)
            {
                hs.Add(PolygonType.Lake);
            }
            if (this.ckbLargeRivers.Checked)
            {
                hs.Add(PolygonType.RiverPolygons);
            }
            if (this.ckbReservoirs.Checked)
            {
                hs.Add(PolygonType.Reservoirs);
            }
            if (this.ckbSmallChannels.Checked)
            {
                hs.Add(PolygonType.Channels_Lines);
            }
            if (this.ckbLargeChannels.Checked)
            {
                hs.Add(PolygonType.Channels_Polygons);
            }
            if (this.ckbSmallDrains.Checked)
            {
                hs.Add(PolygonType.Drains_Lines);
            }
            if (this.ckbLargeDrains.Checked)
            {
                hs.Add(PolygonType.Drains_Polygons);
            }
            if (this.ckbSmallDitches.Checked)
            {
                hs.Add(PolygonType.Ditches_Lines);
            }
            if (this.ckbLargeDitches.Checked)
            {
                hs.Add(PolygonType.Ditches_Polygons);
            }
            if (this.ckbWetlands.Checked)
            {
                hs.Add(PolygonType.Wetlands);
            }
            return hs;
        }

       
        /// <summary>
        /// Each per-habitat setter writes the box directly, so a change of value runs
        /// FreshwatersIndividualChanged and raises HabitatsSelectionChanged.
        /// </summary>
        public bool LakesChecked
        {
            get { return this.ckbLakes.Checked; }
            set { this.ckbLakes.Checked = value; }
        }

        public bool SmallRiversChecked
        {
            get { return this.ckbSmallRivers.Checked; }
            set { this.ckbSmallRivers.Checked = value; }
        }

        public bool LargeRiversChecked
        {
            get { return this.ckbLargeRivers.Checked; }
            set { this.ckbLargeRivers.Checked = value; }
        }

        public bool LargeChannelsChecked
        {
            get { return this.ckbLargeChannels.Checked; }
            set { this.ckbLargeChannels.Checked = value; }
        }

        public bool SmallChannelsChecked
        {
            get { return this.ckbSmallChannels.Checked; }
            set { this.ckbSmallChannels.Checked = value; }
        }

        public bool LargeDrainsChecked
        {
            get { return this.ckbLargeDrains.Checked; }
            set { this.ckbLargeDrains.Checked = value; }
        }

        public bool SmallDrainsChecked
        {
            get { return this.ckbSmallDrains.Checked; }
            set { this.ckbSmallDrains.Checked = value; }
        }

        public bool LargeDitchesChecked
        {
            get { return this.ckbLargeDitches.Checked; }
            set { this.ckbLargeDitches.Checked = value; }
        }

        public bool SmallDitchesChecked
        {
            get { return this.ckbSmallDitches.Checked; }
            set { this.ckbSmallDitches.Checked = value; }
        }

        public bool ReservoirsChecked
        {
            get { return this.ckbReservoirs.Checked; }
            set { this.ckbReservoirs.Checked = value; }
        }

        public bool WetlandsChecked
        {
            get { return this.ckbWetlands.Checked; }
            set { this.ckbWetlands.Checked = value; }
        }

        /// <summary>
        /// Setting this runs the master handler, which pushes the value to all eleven boxes when it
        /// changes.
        /// </summary>
        public bool AllFreshWatersChecked
        {
            get { return this.ckbAllFreshwaters.Checked; }
            set { this.ckbAllFreshwaters.Checked = value; }
        }

        /// <summary>
        /// Static, so one "don't show again" answer silences the warning for every instance for the
        /// rest of the run.
        /// </summary>
        static bool DontShowAgain = false;


        /// <summary>
        /// Static entry point for callers without an instance: it shows nothing when the map
        /// includes freshwater or the warning was suppressed, and any exception is swallowed.
        /// </summary>
        public static void WarnIfFreshWaterDataNotExist(Form owner, bool MapVersionIncludesFreshWater)
        {
            try
            {
                if ( MapVersionIncludesFreshWater || DontShowAgain) return;
                WarnNoFreshWaterDataExist(owner);
            }
            catch
            {
            }
        }

        public static void WarnNoFreshWaterDataExist(Form owner)
        {
           
                try
                {
                    if (DontShowAgain) return;

                    // The dialog's out argument is written straight into DontShowAgain, so its
                    // result decides whether later calls return early.
                    MessageBoxDontShowAgainMRCC.Show("Warning","The settings you are modifying include freshwater habitats, but your BradeVia installation doesn't seem to currently contain freshwater data." +
                        "Therefore, those setting may have no verifiable effects. Remember that you can download freshwater data from BradeVia website.", false, owner, out DontShowAgain);
                }
                catch
                {
                }
           
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose, not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.ckbLargeChannels = new System.Windows.Forms.CheckBox();
            this.ckbSmallDrains = new System.Windows.Forms.CheckBox();
            this.ckbSmallChannels = new System.Windows.Forms.CheckBox();
            this.ckbLargeDrains = new System.Windows.Forms.CheckBox();
            this.ckbLargeDitches = new System.Windows.Forms.CheckBox();
            this.ckbSmallDitches = new System.Windows.Forms.CheckBox();
            this.ckbReservoirs = new System.Windows.Forms.CheckBox();
            this.ckbWetlands = new System.Windows.Forms.CheckBox();
            this.ckbSmallRivers = new System.Windows.Forms.CheckBox();
            this.ckbLargeRivers = new System.Windows.Forms.CheckBox();
            this.ckbLakes = new System.Windows.Forms.CheckBox();
            this.ckbAllFreshwaters = new System.Windows.Forms.CheckBox();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.ckbLargeChannels);
            this.groupBox5.Controls.Add(this.ckbSmallDrains);
            this.groupBox5.Controls.Add(this.ckbSmallChannels);
            this.groupBox5.Controls.Add(this.ckbLargeDrains);
            this.groupBox5.Controls.Add(this.ckbLargeDitches);
            this.groupBox5.Controls.Add(this.ckbSmallDitches);
            this.groupBox5.Controls.Add(this.ckbReservoirs);
            this.groupBox5.Controls.Add(this.ckbWetlands);
            this.groupBox5.Controls.Add(this.ckbSmallRivers);
            this.groupBox5.Controls.Add(this.ckbLargeRivers);
            this.groupBox5.Controls.Add(this.ckbLakes);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox5.Location = new System.Drawing.Point(0, 0);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(526, 70);
            this.groupBox5.TabIndex = 27;
            this.groupBox5.TabStop = false;
            // 
            // ckbLargeChannels
            // 
            this.ckbLargeChannels.AutoSize = true;
            this.ckbLargeChannels.Location = new System.Drawing.Point(121, 35);
            this.ckbLargeChannels.Name = "ckbLargeChannels";
            this.ckbLargeChannels.Size = new System.Drawing.Size(100, 17);
            this.ckbLargeChannels.TabIndex = 24;
            this.ckbLargeChannels.Text = "Large Channels";
            this.ckbLargeChannels.UseVisualStyleBackColor = true;
            this.ckbLargeChannels.CheckedChanged += new System.EventHandler(this.FreshwatersIndividualChanged);
            // 
            // ckbSmallDrains
            // 
            this.ckbSmallDrains.AutoSize = true;
            this.ckbSmallDrains.Location = new System.Drawing.Point(342, 19);
            this.ckbSmallDrains.Name = "ckbSmallDrains";
            this.ckbSmallDrains.Size = new System.Drawing.Size(84, 17);
            this.ckbSmallDrains.TabIndex = 22;
            this.ckbSmallDrains.Text = "Small Drains";
            this.ckbSmallDrains.UseVisualStyleBackColor = true;
            this.ckbSmallDrains.CheckedChanged += new System.EventHandler(this.FreshwatersIndividualChanged);
            // 
            // ckbSmallChannels
            // 
            this.ckbSmallChannels.AutoSize = true;
            this.ckbSmallChannels.Location = new System.Drawing.Point(121, 19);
            this.ckbSmallChannels.Name = "ckbSmallChannels";
            this.ckbSmallChannels.Size = new System.Drawing.Size(98, 17);
            this.ckbSmallChannels.TabIndex = 20;
            this.ckbSmallChannels.Text = "Small Channels";
            this.ckbSmallChannels.UseVisualStyleBackColor = true;
            this.ckbSmallChannels.CheckedChanged += new System.EventHandler(this.FreshwatersIndividualChanged);
            // 
            // ckbLargeDrains
            // 
            this.ckbLargeDrains.AutoSize = true;
            this.ckbLargeDrains.Location = new System.Drawing.Point(342, 35);
            this.ckbLargeDrains.Name = "ckbLargeDrains";
            this.ckbLargeDrains.Size = new System.Drawing.Size(86, 17);
            this.ckbLargeDrains.TabIndex = 23;
            this.ckbLargeDrains.Text = "Large Drains";
            this.ckbLargeDrains.UseVisualStyleBackColor = true;
            this.ckbLargeDrains.CheckedChanged += new System.EventHandler(this.FreshwatersIndividualChanged);
            // 
            // ckbLargeDitches
            // 
            this.ckbLargeDitches.AutoSize = true;
            this.ckbLargeDitches.Location = new System.Drawing.Point(233, 35);
            this.ckbLargeDitches.Name = "ckbLargeDitches";
            this.ckbLargeDitches.Size = new System.Drawing.Size(92, 17);
            this.ckbLargeDitches.TabIndex = 19;
            this.ckbLargeDitches.Text = "Large Ditches";
            this.ckbLargeDitches.UseVisualStyleBackColor = true;
            this.ckbLargeDitches.CheckedChanged += new System.EventHandler(this.FreshwatersIndividualChanged);
            // 
            // ckbSmallDitches
            // 
            this.ckbSmallDitches.AutoSize = true;
            this.ckbSmallDitches.Location = new System.Drawing.Point(233, 19);
            this.ckbSmallDitches.Name = "ckbSmallDitches";
            this.ckbSmallDitches.Size = new System.Drawing.Size(90, 17);
            this.ckbSmallDitches.TabIndex = 18;
            this.ckbSmallDitches.Text = "Small Ditches";
            this.ckbSmallDitches.UseVisualStyleBackColor = true;
            this.ckbSmallDitches.CheckedChanged += new System.EventHandler(this.FreshwatersIndividualChanged);
            // 
            // ckbReservoirs
            // 
            this.ckbReservoirs.AutoSize = true;
            this.ckbReservoirs.Location = new System.Drawing.Point(444, 35);
            this.ckbReservoirs.Name = "ckbReservoirs";
            this.ckbReservoirs.Size = new System.Drawing.Size(76, 17);
            this.ckbReservoirs.TabIndex = 17;
            this.ckbReservoirs.Text = "Reservoirs";
            this.ckbReservoirs.UseVisualStyleBackColor = true;
            this.ckbReservoirs.CheckedChanged += new System.EventHandler(this.FreshwatersIndividualChanged);
            // 
            // ckbWetlands
            // 
            this.ckbWetlands.AutoSize = true;
            this.ckbWetlands.Location = new System.Drawing.Point(444, 19);
            this.ckbWetlands.Name = "ckbWetlands";
            this.ckbWetlands.Size = new System.Drawing.Size(71, 17);
            this.ckbWetlands.TabIndex = 16;
            this.ckbWetlands.Text = "Wetlands";
            this.ckbWetlands.UseVisualStyleBackColor = true;
            this.ckbWetlands.CheckedChanged += new System.EventHandler(this.FreshwatersIndividualChanged);
            // 
            // ckbSmallRivers
            // 
            this.ckbSmallRivers.AutoSize = true;
            this.ckbSmallRivers.Location = new System.Drawing.Point(11, 35);
            this.ckbSmallRivers.Name = "ckbSmallRivers";
            this.ckbSmallRivers.Size = new System.Drawing.Size(79, 17);
            this.ckbSmallRivers.TabIndex = 6;
            this.ckbSmallRivers.Text = "Small rivers";
            this.ckbSmallRivers.UseVisualStyleBackColor = true;
            this.ckbSmallRivers.CheckedChanged += new System.EventHandler(this.FreshwatersIndividualChanged);
            // 
            // ckbLargeRivers
            // 
            this.ckbLargeRivers.AutoSize = true;
            this.ckbLargeRivers.Location = new System.Drawing.Point(11, 51);
            this.ckbLargeRivers.Name = "ckbLargeRivers";
            this.ckbLargeRivers.Size = new System.Drawing.Size(81, 17);
            this.ckbLargeRivers.TabIndex = 8;
            this.ckbLargeRivers.Text = "Large rivers";
            this.ckbLargeRivers.UseVisualStyleBackColor = true;
            this.ckbLargeRivers.CheckedChanged += new System.EventHandler(this.FreshwatersIndividualChanged);
            // 
            // ckbLakes
            // 
            this.ckbLakes.AutoSize = true;
            this.ckbLakes.Location = new System.Drawing.Point(11, 19);
            this.ckbLakes.Name = "ckbLakes";
            this.ckbLakes.Size = new System.Drawing.Size(95, 17);
            this.ckbLakes.TabIndex = 7;
            this.ckbLakes.Text = "Lentic habitats";
            this.ckbLakes.UseVisualStyleBackColor = true;
            this.ckbLakes.CheckedChanged += new System.EventHandler(this.FreshwatersIndividualChanged);
            // 
            // ckbAllFreshwaters
            // 
            this.ckbAllFreshwaters.AutoSize = true;
            this.ckbAllFreshwaters.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckbAllFreshwaters.Location = new System.Drawing.Point(8, 0);
            this.ckbAllFreshwaters.Name = "ckbAllFreshwaters";
            this.ckbAllFreshwaters.Size = new System.Drawing.Size(94, 17);
            this.ckbAllFreshwaters.TabIndex = 26;
            this.ckbAllFreshwaters.Text = "All freshwaters";
            this.ckbAllFreshwaters.UseVisualStyleBackColor = true;
            this.ckbAllFreshwaters.CheckedChanged += new System.EventHandler(this.ckbAllFreshwaters_CheckedChanged);
            // 
            // FreshwaterSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ckbAllFreshwaters);
            this.Controls.Add(this.groupBox5);
            this.Name = "FreshwaterSelector";
            this.Size = new System.Drawing.Size(526, 70);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Designer container; Dispose releases it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private GroupBox groupBox5;
        private System.Windows.Forms.CheckBox ckbLargeChannels;
        private System.Windows.Forms.CheckBox ckbSmallDrains;
        private System.Windows.Forms.CheckBox ckbSmallChannels;
        private System.Windows.Forms.CheckBox ckbLargeDrains;
        private System.Windows.Forms.CheckBox ckbLargeDitches;
        private System.Windows.Forms.CheckBox ckbSmallDitches;
        private System.Windows.Forms.CheckBox ckbReservoirs;
        private System.Windows.Forms.CheckBox ckbWetlands;
        private System.Windows.Forms.CheckBox ckbSmallRivers;
        private System.Windows.Forms.CheckBox ckbLargeRivers;
        private System.Windows.Forms.CheckBox ckbLakes;
        /// <summary>
        /// Master box; its handler cascades to the eleven boxes, and unchecking any one of them
        /// clears it.
        /// </summary>
        private System.Windows.Forms.CheckBox ckbAllFreshwaters;
    }
}
