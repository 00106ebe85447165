/*
 * Lets the user enter a longitude/latitude bounding box in four numeric boxes and exposes it as
 * left, right, top and bottom values. Each box's ValueChanged handler moves its partner so the
 * maximum stays above the minimum, and that assignment fires the partner's own handler.
 * SetCoordsRegion clamps incoming values into each box's range before assigning them. ReadOnly
 * locks all four boxes and stores each box's step so it can be restored.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace BrasaLia
{
    public partial class CoordsIntroHorizontalControl : UserControl
    {
        /// <summary>
        /// Holds each box's last positive Increment, because read-only mode sets Increment to 0 so
        /// the up/down buttons add nothing.
        /// </summary>
        private Dictionary<Control, decimal> NumericUpDownReadOnlyLog = new Dictionary<Control, decimal>();

        private bool _readonly;

        public CoordsIntroHorizontalControl()
        {
            InitializeComponent();
        }

        [Browsable(true)]
        public override string Text
        {
            get
            {
                return groupBoxCoordsBounds.Text;
            }
            set
            {
                groupBoxCoordsBounds.Text = value;
            }
        }

        [Browsable(true)]
        public int DecimalPlaces
        {
            // The setter writes the same value to all four boxes, so reading one box is enough.
            get { return nudMaxLat.DecimalPlaces; }
            set
            {
                nudMinLong.DecimalPlaces = value;
                nudMaxLat.DecimalPlaces = value;
                nudMinLat.DecimalPlaces = value;
                nudMaxLong.DecimalPlaces = value;
            }
        }

        [Browsable(true)]
        public bool ReadOnly
        {
            get
            {
                return _readonly;
            }
            set
            {
                _readonly = value;
                SetNumericUpDownReadOnly(nudMinLong, _readonly);
                SetNumericUpDownReadOnly(nudMaxLat, _readonly);
                SetNumericUpDownReadOnly(nudMinLat, _readonly);
                SetNumericUpDownReadOnly(nudMaxLong, _readonly);
            }
        }

        public double LeftCoord { get { return (double)nudMinLong.Value; } }
        public double TopCoord { get { return (double)nudMaxLat.Value; } }
        public double BottomCoord { get { return (double)nudMinLat.Value; } }
        public double RightCoord { get { return (double)nudMaxLong.Value; } }

        public void SetCoordsRegion(double Left, double Right, double Top, double Bottom, bool roundToDegree)
        {
            // Clamping keeps the Value assignments below inside each box's range: Top 95 becomes
            // 90 and Left -200 becomes -180.
            Top = Math.Max(Math.Min(Top, (double)nudMaxLat.Maximum), (double)nudMaxLat.Minimum);
            Bottom = Math.Max(Math.Min(Bottom, (double)nudMinLat.Maximum), (double)nudMinLat.Minimum);
            Left = Math.Max(Math.Min(Left, (double)nudMinLong.Maximum), (double)nudMinLong.Minimum);
            Right = Math.Max(Math.Min(Right, (double)nudMaxLong.Maximum), (double)nudMaxLong.Minimum);

            if (roundToDegree)
            {
                // Rounds outward so the region never shrinks: Top 45.3 becomes 46 and Bottom 44.8
                // becomes 44. Each assignment fires a ValueChanged handler, which may shift the
                // partner box before that box is assigned.
                nudMaxLat.Value = (decimal)Math.Ceiling(Top);
                nudMinLat.Value = (decimal)Math.Floor(Bottom);
                nudMaxLong.Value = (decimal)Math.Ceiling(Right);
                nudMinLong.Value = (decimal)Math.Floor(Left);
            } else {
                nudMaxLat.Value = (decimal)Top;
                nudMinLat.Value = (decimal)Bottom;
                nudMaxLong.Value = (decimal)Right;
                nudMinLong.Value = (decimal)Left;
            }
        }

        private void nudMinLong_ValueChanged(object sender, EventArgs e)
        {
            // Setting Min to 179 while Max is 150 moves Max to 180. Max's handler then finds the
            // pair ordered and changes nothing. The one-degree offset between the two boxes'
            // ranges keeps Min + 1 within Max's range.
            if (nudMaxLong.Value <= nudMinLong.Value)
            {
                nudMaxLong.Value = nudMinLong.Value + 1;
            }
        }

        private void nudMaxLong_ValueChanged(object sender, EventArgs e)
        {
            if (nudMaxLong.Value <= nudMinLong.Value)
            {
                // Setting Max to -179 while Min is -100 moves Min to -180, the lowest value Min
                // allows.
                nudMinLong.Value = nudMaxLong.Value - 1;
            }
        }

        private void nudMinLat_ValueChanged(object sender, EventArgs e)
        {
            if (nudMaxLat.Value <= nudMinLat.Value)
            {
                nudMaxLat.Value = nudMinLat.Value + 1;
            }
        }

        private void nudMaxLat_ValueChanged(object sender, EventArgs e)
        {
            if (nudMaxLat.Value <= nudMinLat.Value)
            {
                nudMinLat.Value = nudMaxLat.Value - 1;
            }
        }

        private void SetNumericUpDownReadOnly(NumericUpDown control, bool readonlyv)
        {
            // Only a positive Increment is stored, so a repeated read-only call, which finds the 0
            // set earlier, keeps the saved step.
            if (control.Increment > 0)
            {
                if (!NumericUpDownReadOnlyLog.ContainsKey(control))
                {
                    NumericUpDownReadOnlyLog.Add(control, control.Increment);
                }
                else {
                    NumericUpDownReadOnlyLog[control] = control.Increment;
                }
            }
            if (readonlyv)
            {
                control.ReadOnly = true;
                control.Increment = 0;
            }
            else {
                control.ReadOnly = false;
                if (NumericUpDownReadOnlyLog.ContainsKey(control))
                {
                    control.Increment = NumericUpDownReadOnlyLog[control];
                }
                else {
                    // This branch is reached only for a box whose Increment was never positive
                    // when this method ran.
                    control.Increment = 1;
                }
            }
        }
    }
}
