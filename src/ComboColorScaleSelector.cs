/*
 * A drop-down list offering a heat color scale and a gray tones scale, reporting the chosen one as
 * a Style value. Each item pairs a display name with its Style, and the list shows the name
 * through ToString.
 */
using System.Windows.Forms;

namespace BrasaLia
{
    public class ComboColorScaleSelector : ComboBox
    {
        private struct StyleItem
        {
            public string Name;
            public Style Colorscale;
            public StyleItem(string Name, Style Colorscale)
            {
                this.Name = Name;
                this.Colorscale = Colorscale;
            }
            public override string ToString()
            {
                return Name;
            }
        }

        public ComboColorScaleSelector()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            Items.Add(new StyleItem("Heat color scale", Style.HeatScale));
            Items.Add(new StyleItem("Gray tones scale", Style.GrayScale));
            // Starting on the first item means SelectedItem holds an item for the cast in
            // SelectedColorScale.
            SelectedIndex = 0;
        }

        public enum Style
        {
            HeatScale,
            GrayScale
        }

        public Style SelectedColorScale { get { return ((StyleItem)SelectedItem).Colorscale; } }
    }
}
