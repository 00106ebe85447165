/*
 * Represents one element of an ActiveMap: a named shape made of polygons, with bounds, attached
 * data and separate colors for normal, highlighted and selected states. The fill color setters
 * force full opacity. CurrentFillColor and CurrentBorderColor choose a color by priority:
 * highlighted first, then selected, then normal. Changing Selected asks the owning map to refresh
 * when an owner is set.
 */
using System.Collections.Generic;
using System.Drawing;
//--------------------- ActiveMap ----------------------------------
namespace BrasaLia
{
    //================== ActiveElement ============================
    public class ActiveElement
    {
        public string Name; //use for naming purposes
        public object LinkedData; //use for linked data
        public BoundsRectangle Bounds;
        //a List of PolygonF making up the element.
        public List<PolygonF> Polygons;
        public Color BorderColor = Color.Black;
        private Color _FillColor = Color.Orange;
        private Color _HighLightFillColor = Color.FromArgb(255, 255, 192);
        public Color HighLightBorderColor = Color.Red;
        private bool _Selected;
        /// <summary>
        /// Null after construction and settable only within the assembly; while null, selection
        /// changes trigger no refresh and the selected fill is not checked against a background.
        /// </summary>
        internal ActiveMap ActiveMapOwner;

        private Color _SelectedFillColor = Color.LightYellow;
        public Color SelectedBorderColor = Color.LightCoral;


        public ActiveElement(string Name, BoundsRectangle Bounds, List<PolygonF> Polygons)
        {
            this.Name = Name;
            this.Bounds = Bounds;
            this.Polygons = Polygons;
            this.ActiveMapOwner = null;
        }

        public Color SelectedFillColor
        {
            get
            {
                if (this.ActiveMapOwner != null)
                {
                    // When the selected fill equals the owner's background in ARGB, its blue
                    // channel is changed so the two differ, and the result is stored. Example:
                    // LightYellow (255,255,224) on a matching background has B=224, so B becomes
                    // 255, giving (255,255,255); a blue of 255 becomes 254 instead. FromArgb with
                    // three values yields alpha 255.
                    if (this._SelectedFillColor.ToArgb() == this.ActiveMapOwner.BackColor.ToArgb())
                    {
                        if (this._SelectedFillColor.B == 255)
                        {
                            this._SelectedFillColor = Color.FromArgb(this._SelectedFillColor.R, this._SelectedFillColor.G, 254);
                        }
                        else
                        {
                            this._SelectedFillColor = Color.FromArgb(this._SelectedFillColor.R, this._SelectedFillColor.G, 255);
                        }
                    }
                }
                return this._SelectedFillColor;
            }
            set
            {
                // Alpha is always set to 255, so any transparency in the assigned color is
                // dropped; the other fill setters do the same.
                this._SelectedFillColor = Color.FromArgb(255, value.R, value.G, value.B);
            }
        }

        public Color FillColor
        {
            get
            {
                return this._FillColor;
            }
            set
            {
                this._FillColor = Color.FromArgb(255, value.R, value.G, value.B);
            }
        }

        public Color HighLightFillColor
        {
            get
            {
                return this._HighLightFillColor;
            }
            set
            {
                this._HighLightFillColor = Color.FromArgb(255, value.R, value.G, value.B);
            }
        }

        public Color CurrentFillColor(bool HighLighted)
        {
            // Highlighting takes priority over selection, so a selected element under highlight
            // shows the highlight color.
            if (HighLighted)
            {
                return this.HighLightFillColor;
            }
            else if (this._Selected)
            {
                return this.SelectedFillColor;
            }
            else
            {
                return this.FillColor;
            }
        }

        public Color CurrentBorderColor(bool HighLighted)
        {
            if (HighLighted)
            {
                return this.HighLightBorderColor;
            }
            else if (this._Selected)
            {
                return this.SelectedBorderColor;
            }
            else
            {
                return this.BorderColor;
            }
        }

        public bool Selected
        {
            get
            {
                return this._Selected;
            }
            set
            {
                // Only an actual change stores the value and refreshes the owner; assigning the
                // current value does nothing.
                if (this._Selected != value)
                {
                    this._Selected = value;
                    if (this.ActiveMapOwner != null)
                    {
                        this.ActiveMapOwner.Refresh();
                    }
                }
            }
        }
    }
}
