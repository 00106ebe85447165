/*
 * A user control that combines Sea and Land check boxes with an embedded freshwaterSelectorMini1
 * control and exposes them as one habitat selection. Each getter takes the child's set, replaces a
 * null result with an empty set, and adds the land and sea entries. Each setter applies land and
 * sea here and passes the whole set to the child. HabitatsSelectionChanged is raised by the Land
 * and Sea boxes and forwarded from the child with the child's sender.
 */
namespace BrasaLia
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Linq;
    

    public class HabitatsSelectorMini : UserControl
    {
        public event EventHandler HabitatsSelectionChanged;
       
        public HabitatsSelectorMini()
        {
            InitializeComponent();

            // Subscribed after InitializeComponent, so changes made while the designer sets the
            // child's initial values are not forwarded.
            this.freshwaterSelectorMini1.HabitatsSelectionChanged += freshwaterSelectorMini1_HabitatsSelectionChanged;
            
        }

        public bool WarnIfNoFreshwaterData
        {
            get { return freshwaterSelectorMini1.WarnIfNoFreshwaterData; }
            set { freshwaterSelectorMini1.WarnIfNoFreshwaterData = value; }
        }

        public bool FreshWaterDataExists
        {
            get { return freshwaterSelectorMini1.FreshWaterDataExists; }
            set { freshwaterSelectorMini1.FreshWaterDataExists = value; }
        }
        private void freshwaterSelectorMini1_HabitatsSelectionChanged(object sender, EventArgs e)
        {
            // Re-raises with the child's sender, so subscribers receive the child control rather
            // than this one.
            if (this.HabitatsSelectionChanged != null)
                this.HabitatsSelectionChanged(sender, e);
        }

        public bool AllChecked
        {
            get
            {
                // True only when both local boxes are checked and the child reports all of its
                // habitats checked.
                return this.ckbLand.Checked && this.ckbSea.Checked && this.freshwaterSelectorMini1.AllChecked;
            }
            set
            {
                this.freshwaterSelectorMini1.AllChecked = value;
                this.ckbLand.Checked = value;
                this.ckbSea.Checked = value;
            }
        }

        public virtual HashSet<PolygonType> GetSelectedHabitatsSelections()
        {
            // The set returned by the child is extended in place; a null result is replaced so
            // that land and sea can still be added.
            HashSet<PolygonType> hs = this.freshwaterSelectorMini1.GetSelectedHabitatsSelections();
            if (hs == null) hs = new HashSet<PolygonType>();
            if (this.ckbLand.Checked)
            {
                hs.Add(PolygonType.LandSelection);
            }
            if (this.ckbSea.Checked)
            {
                hs.Add(PolygonType.SeaSelection);
            }
            return hs;
            
        }

        public virtual void SetSelectedHabitatsSelection(HashSet<PolygonType> st)
        {
            if (st == null) return;
            this.ckbLand.Checked = st.Contains(PolygonType.LandSelection);
            this.ckbSea.Checked = st.Contains(PolygonType.SeaSelection);
            // The whole set, land and sea entries included, goes to the child; its freshwater
            // boxes take their state from the same set.
            this.freshwaterSelectorMini1.SetSelectedHabitatsSelections(st);
        }

        public virtual HashSet<OperationType> GetSelectedOps()
        {
            HashSet<OperationType> fr = this.freshwaterSelectorMini1.GetSelectedOps();
            if (fr == null) fr = new HashSet<OperationType>();
            if (this.ckbLand.Checked)
            {
                fr.Add(OperationType.FillLand);
            }
            if (this.ckbSea.Checked)
            {
                fr.Add(OperationType.FillSea);
            }

            return fr;
        }

        public virtual HashSet<PolygonType> GetSelectedPolyTypes()
        {
            HashSet<PolygonType> fr = this.freshwaterSelectorMini1.GetSelectedPolyTypes();
            if (fr == null) fr = new HashSet<PolygonType>();
            if (this.ckbLand.Checked)
            {
                fr.Add(PolygonType.Land);
            }
            if (this.ckbSea.Checked)
            {
                fr.Add(PolygonType.Sea);
            }

            return fr;
        }

        public virtual void SetSelectedPolyTypes(HashSet<PolygonType> st)
        {
            if (st == null) return;

            // Converts habitat types to selection types as FreshwaterSelector.SetSelectedPolyTypes
            // does; a null set leaves everything unchanged.
            HashSet<PolygonType> h = new HashSet<PolygonType>(st.Select(op => PolygonTypeUtils.GetSelectionTypeForHabitatType(op)));

            SetSelectedHabitatsSelection(h);
        }


        private void ckbLandOrSea_CheckedChanged(object sender, EventArgs e)
        {
            // Shared by the Land and Sea boxes. The sender is the check box itself, and
            // programmatic changes through AllChecked or SetSelectedHabitatsSelection also fire it
            // when a value changes.
            if (this.HabitatsSelectionChanged != null)
                this.HabitatsSelectionChanged(sender, e);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
            this.ckbLand = new System.Windows.Forms.CheckBox();
            this.ckbSea = new System.Windows.Forms.CheckBox();
            this.freshwaterSelectorMini1 = new FreshwaterSelectorMini();
            this.SuspendLayout();
            // 
            // ckbLand
            // 
            this.ckbLand.AutoSize = true;
            this.ckbLand.Location = new System.Drawing.Point(64, 3);
            this.ckbLand.Name = "ckbLand";
            this.ckbLand.Size = new System.Drawing.Size(50, 17);
            this.ckbLand.TabIndex = 12;
            this.ckbLand.Text = "Land";
            this.ckbLand.UseVisualStyleBackColor = true;
            this.ckbLand.CheckedChanged += new System.EventHandler(this.ckbLandOrSea_CheckedChanged);
            // 
            // ckbSea
            // 
            this.ckbSea.AutoSize = true;
            this.ckbSea.Location = new System.Drawing.Point(8, 3);
            this.ckbSea.Name = "ckbSea";
            this.ckbSea.Size = new System.Drawing.Size(45, 17);
            this.ckbSea.TabIndex = 11;
            this.ckbSea.Text = "Sea";
            this.ckbSea.UseVisualStyleBackColor = true;
            this.ckbSea.CheckedChanged += new System.EventHandler(this.ckbLandOrSea_CheckedChanged);
            // 
            // freshwaterSelectorMini1
            // 
            this.freshwaterSelectorMini1.AllFreshWatersChecked = false;
            this.freshwaterSelectorMini1.LakesChecked = false;
            this.freshwaterSelectorMini1.LargeChannelsChecked = false;
            this.freshwaterSelectorMini1.LargeDitchesChecked = false;
            this.freshwaterSelectorMini1.LargeDrainsChecked = false;
            this.freshwaterSelectorMini1.LargeRiversChecked = false;
            this.freshwaterSelectorMini1.Location = new System.Drawing.Point(3, 29);
            this.freshwaterSelectorMini1.Name = "freshwaterSelectorMini1";
            this.freshwaterSelectorMini1.ReservoirsChecked = false;
            this.freshwaterSelectorMini1.Size = new System.Drawing.Size(401, 75);
            this.freshwaterSelectorMini1.SmallChannelsChecked = false;
            this.freshwaterSelectorMini1.SmallDitchesChecked = false;
            this.freshwaterSelectorMini1.SmallDrainsChecked = false;
            this.freshwaterSelectorMini1.SmallRiversChecked = false;
            this.freshwaterSelectorMini1.TabIndex = 13;
            this.freshwaterSelectorMini1.WetlandsChecked = false;
            // 
            // HabitatsSelectorMini
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.freshwaterSelectorMini1);
            this.Controls.Add(this.ckbLand);
            this.Controls.Add(this.ckbSea);
            this.Name = "HabitatsSelectorMini";
            this.Size = new System.Drawing.Size(409, 107);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.CheckBox ckbLand;
        private System.Windows.Forms.CheckBox ckbSea;
        /// <summary>
        /// Child control that holds the freshwater part of the selection; its properties are
        /// reached only through the wrappers above.
        /// </summary>
        private FreshwaterSelectorMini freshwaterSelectorMini1;
    }
}
