using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The controls share one Windows Forms display, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BrasaLia.Tests
{
    /// <summary>
    /// Plays the user: raises a control's own input events and reads back what it shows.
    /// </summary>
    static class Ui
    {
        public static void Raise(Control control, string onEvent, EventArgs e)
        {
            typeof(Control).GetMethod(onEvent, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null)
                .Invoke(control, new object[] { e });
        }

        public static Bitmap Snapshot(Control control)
        {
            var bmp = new Bitmap(control.Width, control.Height);
            control.DrawToBitmap(bmp, new Rectangle(Point.Empty, control.Size));
            return bmp;
        }

        public static IEnumerable<T> Descendants<T>(Control control)
        {
            return control.Controls.Cast<Control>().SelectMany(c => Descendants<T>(c).Concat(c is T ? new[] { (T)(object)c } : new T[0]));
        }
    }
}
