namespace BrasaLia
{
    partial class FreshwaterSelectorMini
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.groupBox5.Size = new System.Drawing.Size(401, 75);
            this.groupBox5.TabIndex = 27;
            this.groupBox5.TabStop = false;
            // 
            // ckbLargeChannels
            // 
            this.ckbLargeChannels.AutoSize = true;
            this.ckbLargeChannels.Location = new System.Drawing.Point(107, 35);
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
            this.ckbSmallDrains.Location = new System.Drawing.Point(313, 19);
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
            this.ckbSmallChannels.Location = new System.Drawing.Point(107, 19);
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
            this.ckbLargeDrains.Location = new System.Drawing.Point(313, 35);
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
            this.ckbLargeDitches.Location = new System.Drawing.Point(213, 35);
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
            this.ckbSmallDitches.Location = new System.Drawing.Point(213, 19);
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
            this.ckbReservoirs.Location = new System.Drawing.Point(213, 51);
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
            this.ckbWetlands.Location = new System.Drawing.Point(107, 51);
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
            this.ckbSmallRivers.Location = new System.Drawing.Point(7, 35);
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
            this.ckbLargeRivers.Location = new System.Drawing.Point(7, 51);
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
            this.ckbLakes.Location = new System.Drawing.Point(7, 19);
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
            this.ckbAllFreshwaters.Location = new System.Drawing.Point(4, 0);
            this.ckbAllFreshwaters.Name = "ckbAllFreshwaters";
            this.ckbAllFreshwaters.Size = new System.Drawing.Size(94, 17);
            this.ckbAllFreshwaters.TabIndex = 26;
            this.ckbAllFreshwaters.Text = "All freshwaters";
            this.ckbAllFreshwaters.UseVisualStyleBackColor = true;
            this.ckbAllFreshwaters.CheckedChanged += new System.EventHandler(this.ckbAllFreshwaters_CheckedChanged);
            // 
            // FreshwaterSelectorMini
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ckbAllFreshwaters);
            this.Controls.Add(this.groupBox5);
            this.Name = "FreshwaterSelectorMini";
            this.Size = new System.Drawing.Size(401, 75);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.GroupBox groupBox5;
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
        private System.Windows.Forms.CheckBox ckbAllFreshwaters;
    }
}
