/*
 * Runs a Windows Forms window that holds the map, the coordinate box, the colour-scale combo, the
 * two habitat selectors and a calendar button, and writes one console line per event. The
 * constructor first lets InitializeComponent create the controls and attach every handler. It then
 * loads three rectangular elements into the map, built by Ring and NewElement, with each element's
 * bounds taken from its outer ring. A click on the map toggles the hovered element's Selected
 * flag, and the wheel handler copies the map's current view into the coordinate box.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BrasaLia.Example
{
    /// <summary>
    /// The host of the example: puts each control of the library on one form and writes a console
    /// line for each event.
    /// </summary>
    public class ExampleForm : Form
    {
        private ActiveMap activeMap1;
        private CoordsIntroHorizontalControl coordsIntroHorizontalControl1;
        private ComboColorScaleSelector comboColorScaleSelector1;
        private FreshwaterSelector freshwaterSelector1;
        private HabitatsSelectorMini habitatsSelectorMini1;
        private Button btCalendar;

        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread for modal dialogs such
        /// as CalendarDialog and for OLE-based features.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new ExampleForm());
        }

        public ExampleForm()
        {
            // This must run first, because activeMap1 is null until InitializeComponent creates
            // it.
            InitializeComponent();
            // Two of the three elements share a fill colour; the first has a hole.
            activeMap1.SetElements(new List<ActiveElement>
            {
                NewElement("Lake", Color.Orange, Ring(0, 0, 40, 30), Ring(10, 10, 30, 20)),
                NewElement("West field", Color.SteelBlue, Ring(-30, -20, -5, 25)),
                NewElement("East field", Color.SteelBlue, Ring(45, -15, 70, 20))
            });
        }

        /// <summary>
        /// Corners go counter-clockwise from the lower-left, with y growing upward: Ring(0, 0, 40,
        /// 30) gives (0,0), (40,0), (40,30), (0,30). The argument order is left, down, right, up,
        /// which differs from the BoundsRectangle constructor's left, right, up, down.
        /// </summary>
        private static List<PointF> Ring(float left, float down, float right, float up)
        {
            return new List<PointF> { new PointF(left, down), new PointF(right, down), new PointF(right, up), new PointF(left, up) };
        }

        /// <summary>
        /// Wraps the rings in one PolygonF. When no holes are passed, holes becomes an empty list,
        /// not null. The bounds come only from the outer ring, so the Lake gets 0..40 by 0..30 and
        /// its hole adds nothing.
        /// </summary>
        private static ActiveElement NewElement(string name, Color fill, List<PointF> outer, params List<PointF>[] holes)
        {
            var polygons = new List<PolygonF> { new PolygonF { outer = outer, holes = holes.ToList() } };
            return new ActiveElement(name, BoundsRectangle.From(polygons), polygons) { FillColor = fill };
        }

        private void activeMap1_SelectedElementChanged(object sender, EventArgs e)
        {
            var element = activeMap1.CurrentSelectedElement;
            Console.WriteLine("SelectedElementChanged: " + (element == null ? "none" : element.Name + " at " + activeMap1.CurrentMapPoint));
        }

        private void activeMap1_MaxUnZoomReached(object sender, EventArgs e)
        {
            Console.WriteLine("MaxUnZoomReached");
        }

        private void activeMap1_Click(object sender, EventArgs e)
        {
            var element = activeMap1.CurrentSelectedElement;
            if (element == null)
                return;
            // This toggles rather than sets, so a second click on the same element unselects it.
            // The early return means a click over empty map does nothing.
            element.Selected = !element.Selected;
            Console.WriteLine("Selected " + element.Name + ": " + element.Selected);
        }

        private void activeMap1_MouseWheel(object sender, MouseEventArgs e)
        {
            var bounds = activeMap1.CurrentMapBounds;
            coordsIntroHorizontalControl1.SetCoordsRegion(bounds.Left, bounds.Right, bounds.Up, bounds.Down, true);
        }

        private void comboColorScaleSelector1_SelectedIndexChanged(object sender, EventArgs e)
        {
            Console.WriteLine("SelectedColorScale: " + comboColorScaleSelector1.SelectedColorScale);
        }

        private void freshwaterSelector1_HabitatsSelectionChanged(object sender, EventArgs e)
        {
            Console.WriteLine("FreshwaterSelector: " + string.Join(", ", freshwaterSelector1.GetSelectedHabitatsSelections()));
        }

        private void habitatsSelectorMini1_HabitatsSelectionChanged(object sender, EventArgs e)
        {
            Console.WriteLine("HabitatsSelectorMini: " + string.Join(", ", habitatsSelectorMini1.GetSelectedHabitatsSelections()));
        }

        private void btCalendar_Click(object sender, EventArgs e)
        {
            using (var dialog = new CalendarDialog())
            {
                // PointToScreen(Point.Empty) is the button's top-left corner in screen
                // coordinates.
                dialog.Location = btCalendar.PointToScreen(Point.Empty);
                var result = dialog.ShowDialog(this);
                // The date is logged whatever the result, so a cancelled dialog still prints its
                // SelectedDate.
                Console.WriteLine("CalendarDialog: " + result + " " + dialog.SelectedDate.ToShortDateString());
            }
        }

        private void InitializeComponent()
        {
            this.activeMap1 = new BrasaLia.ActiveMap();
            this.coordsIntroHorizontalControl1 = new BrasaLia.CoordsIntroHorizontalControl();
            this.comboColorScaleSelector1 = new BrasaLia.ComboColorScaleSelector();
            this.freshwaterSelector1 = new BrasaLia.FreshwaterSelector();
            this.habitatsSelectorMini1 = new BrasaLia.HabitatsSelectorMini();
            this.btCalendar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // activeMap1
            // 
            this.activeMap1.Location = new System.Drawing.Point(12, 12);
            this.activeMap1.Name = "activeMap1";
            this.activeMap1.Size = new System.Drawing.Size(526, 300);
            this.activeMap1.TabIndex = 0;
            this.activeMap1.SelectedElementChanged += new System.EventHandler(this.activeMap1_SelectedElementChanged);
            this.activeMap1.MaxUnZoomReached += new System.EventHandler(this.activeMap1_MaxUnZoomReached);
            this.activeMap1.Click += new System.EventHandler(this.activeMap1_Click);
            this.activeMap1.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.activeMap1_MouseWheel);
            // 
            // coordsIntroHorizontalControl1
            // 
            this.coordsIntroHorizontalControl1.Location = new System.Drawing.Point(12, 318);
            this.coordsIntroHorizontalControl1.Name = "coordsIntroHorizontalControl1";
            this.coordsIntroHorizontalControl1.Size = new System.Drawing.Size(579, 44);
            this.coordsIntroHorizontalControl1.TabIndex = 1;
            this.coordsIntroHorizontalControl1.Text = "Map view";
            // 
            // comboColorScaleSelector1
            // 
            this.comboColorScaleSelector1.Location = new System.Drawing.Point(12, 368);
            this.comboColorScaleSelector1.Name = "comboColorScaleSelector1";
            this.comboColorScaleSelector1.Size = new System.Drawing.Size(160, 21);
            this.comboColorScaleSelector1.TabIndex = 2;
            this.comboColorScaleSelector1.SelectedIndexChanged += new System.EventHandler(this.comboColorScaleSelector1_SelectedIndexChanged);
            // 
            // btCalendar
            // 
            this.btCalendar.Location = new System.Drawing.Point(190, 367);
            this.btCalendar.Name = "btCalendar";
            this.btCalendar.Size = new System.Drawing.Size(90, 23);
            this.btCalendar.TabIndex = 3;
            this.btCalendar.Text = "Pick a date...";
            this.btCalendar.UseVisualStyleBackColor = true;
            this.btCalendar.Click += new System.EventHandler(this.btCalendar_Click);
            // 
            // freshwaterSelector1
            // 
            this.freshwaterSelector1.FreshWaterDataExists = false;
            this.freshwaterSelector1.Location = new System.Drawing.Point(12, 396);
            this.freshwaterSelector1.Name = "freshwaterSelector1";
            this.freshwaterSelector1.TabIndex = 4;
            this.freshwaterSelector1.WarnIfNoFreshwaterData = true;
            this.freshwaterSelector1.HabitatsSelectionChanged += new System.EventHandler(this.freshwaterSelector1_HabitatsSelectionChanged);
            // 
            // habitatsSelectorMini1
            // 
            this.habitatsSelectorMini1.Location = new System.Drawing.Point(12, 472);
            this.habitatsSelectorMini1.Name = "habitatsSelectorMini1";
            this.habitatsSelectorMini1.TabIndex = 5;
            this.habitatsSelectorMini1.HabitatsSelectionChanged += new System.EventHandler(this.habitatsSelectorMini1_HabitatsSelectionChanged);
            // 
            // ExampleForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(603, 591);
            this.Controls.Add(this.activeMap1);
            this.Controls.Add(this.coordsIntroHorizontalControl1);
            this.Controls.Add(this.comboColorScaleSelector1);
            this.Controls.Add(this.btCalendar);
            this.Controls.Add(this.freshwaterSelector1);
            this.Controls.Add(this.habitatsSelectorMini1);
            this.Name = "ExampleForm";
            this.Text = "BrasaLia example";
            this.ResumeLayout(false);
        }
    }
}
