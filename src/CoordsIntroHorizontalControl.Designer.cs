namespace BrasaLia
{
    partial class CoordsIntroHorizontalControl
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
            this.groupBoxCoordsBounds = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.nudMaxLat = new System.Windows.Forms.NumericUpDown();
            this.nudMinLong = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.nudMaxLong = new System.Windows.Forms.NumericUpDown();
            this.nudMinLat = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBoxCoordsBounds.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxLat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMinLong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxLong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMinLat)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxCoordsBounds
            // 
            this.groupBoxCoordsBounds.Controls.Add(this.tableLayoutPanel1);
            this.groupBoxCoordsBounds.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxCoordsBounds.Location = new System.Drawing.Point(0, 0);
            this.groupBoxCoordsBounds.Margin = new System.Windows.Forms.Padding(0);
            this.groupBoxCoordsBounds.Name = "groupBoxCoordsBounds";
            this.groupBoxCoordsBounds.Padding = new System.Windows.Forms.Padding(2, 0, 2, 3);
            this.groupBoxCoordsBounds.Size = new System.Drawing.Size(579, 44);
            this.groupBoxCoordsBounds.TabIndex = 12;
            this.groupBoxCoordsBounds.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 9;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 13F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.nudMaxLat, 8, 0);
            this.tableLayoutPanel1.Controls.Add(this.nudMinLong, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label5, 7, 0);
            this.tableLayoutPanel1.Controls.Add(this.nudMaxLong, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.nudMinLat, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.label6, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.label4, 2, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 13);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(575, 28);
            this.tableLayoutPanel1.TabIndex = 19;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(1, 5);
            this.label3.Margin = new System.Windows.Forms.Padding(1, 5, 0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(76, 13);
            this.label3.TabIndex = 13;
            this.label3.Text = "From longitude";
            // 
            // nudMaxLat
            // 
            this.nudMaxLat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudMaxLat.Location = new System.Drawing.Point(486, 3);
            this.nudMaxLat.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.nudMaxLat.Minimum = new decimal(new int[] {
            89,
            0,
            0,
            -2147483648});
            this.nudMaxLat.Name = "nudMaxLat";
            this.nudMaxLat.Size = new System.Drawing.Size(86, 20);
            this.nudMaxLat.TabIndex = 16;
            this.nudMaxLat.Value = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.nudMaxLat.ValueChanged += new System.EventHandler(this.nudMaxLat_ValueChanged);
            // 
            // nudMinLong
            // 
            this.nudMinLong.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudMinLong.Location = new System.Drawing.Point(80, 3);
            this.nudMinLong.Maximum = new decimal(new int[] {
            179,
            0,
            0,
            0});
            this.nudMinLong.Minimum = new decimal(new int[] {
            180,
            0,
            0,
            -2147483648});
            this.nudMinLong.Name = "nudMinLong";
            this.nudMinLong.Size = new System.Drawing.Size(84, 20);
            this.nudMinLong.TabIndex = 11;
            this.nudMinLong.Value = new decimal(new int[] {
            180,
            0,
            0,
            -2147483648});
            this.nudMinLong.ValueChanged += new System.EventHandler(this.nudMinLong_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(461, 5);
            this.label5.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(19, 13);
            this.label5.TabIndex = 18;
            this.label5.Text = "to ";
            // 
            // nudMaxLong
            // 
            this.nudMaxLong.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudMaxLong.Location = new System.Drawing.Point(195, 3);
            this.nudMaxLong.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.nudMaxLong.Minimum = new decimal(new int[] {
            179,
            0,
            0,
            -2147483648});
            this.nudMaxLong.Name = "nudMaxLong";
            this.nudMaxLong.Size = new System.Drawing.Size(84, 20);
            this.nudMaxLong.TabIndex = 12;
            this.nudMaxLong.Value = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.nudMaxLong.ValueChanged += new System.EventHandler(this.nudMaxLong_ValueChanged);
            // 
            // nudMinLat
            // 
            this.nudMinLat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudMinLat.Location = new System.Drawing.Point(371, 3);
            this.nudMinLat.Maximum = new decimal(new int[] {
            89,
            0,
            0,
            0});
            this.nudMinLat.Minimum = new decimal(new int[] {
            90,
            0,
            0,
            -2147483648});
            this.nudMinLat.Name = "nudMinLat";
            this.nudMinLat.Size = new System.Drawing.Size(84, 20);
            this.nudMinLat.TabIndex = 15;
            this.nudMinLat.Value = new decimal(new int[] {
            90,
            0,
            0,
            -2147483648});
            this.nudMinLat.ValueChanged += new System.EventHandler(this.nudMinLat_ValueChanged);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(298, 5);
            this.label6.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(67, 13);
            this.label6.TabIndex = 17;
            this.label6.Text = "From latitude";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(170, 5);
            this.label4.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(19, 13);
            this.label4.TabIndex = 14;
            this.label4.Text = "to ";
            // 
            // CoordsIntroHorizontalControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxCoordsBounds);
            this.Name = "CoordsIntroHorizontalControl";
            this.Size = new System.Drawing.Size(579, 44);
            this.groupBoxCoordsBounds.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxLat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMinLong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxLong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMinLat)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxCoordsBounds;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Each minimum box stops one degree below the full range's top, and each maximum box stops
        /// one degree above its bottom. This leaves room for the one-degree push in the
        /// ValueChanged handlers.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudMinLat;
        private System.Windows.Forms.NumericUpDown nudMaxLat;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown nudMinLong;
        private System.Windows.Forms.NumericUpDown nudMaxLong;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    }
}
