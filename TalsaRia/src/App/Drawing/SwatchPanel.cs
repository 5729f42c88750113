/*
 * Lets the user edit a DiagramPage's palette of one to six colors through six color boxes and a
 * count spinner. SetColorSource binds the page and fills the controls from its palette, and no
 * change handlers are attached until that first load, so edits before it raise nothing. Any edit
 * to a box or to the count writes the enabled boxes back to the page as a new palette, reloads the
 * controls from it, and raises PageChanged before and CountChanged after. Handlers are detached
 * while the controls are loaded, so setting values from code does not re-enter the save path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PelviMexUtilities;
using C1.Win.C1SuperTooltip;
using System.Drawing;
using App.Drawing;

namespace App.Drawing
{
    public sealed partial class SwatchPanel : UserControl
    {

        #region Delegates
        /// <summary>
        /// Shared signature for both events; it carries no data about what changed.
        /// </summary>
        public delegate void ChangeHandler();
        #endregion

        #region Events
        /// <summary>
        /// Raised after every box or count edit has been stored and reloaded, even when only a
        /// color changed and the count stayed the same.
        /// </summary>
        public event ChangeHandler CountChanged;
        /// <summary>
        /// Raised at the start of every edit, before the palette is rewritten, so subscribers still
        /// see the old palette.
        /// </summary>
        public event ChangeHandler PageChanged;
        #endregion

        /// <summary>
        /// Page whose palette the panel reads and rewrites; it is set only through SetColorSource
        /// and used by every load and store.
        /// </summary>
        private DiagramPage colorSource;

        #region Services

        /// <summary>
        /// Binds the page and loads its palette at once, which also attaches the change handlers
        /// for the first time; c must not be null, since loading calls Palette on it straight away.
        /// </summary>
        public void SetColorSource(DiagramPage c)
        {
            colorSource = c;
            RefreshColors();
        }

        #endregion

        #region My events
        private void OnCountChanged()
        {
            // Skips raising when nobody has subscribed.
            if (CountChanged != null)
            {
                CountChanged();
            }
        }

        private void OnPageChanged()
        {
            if (PageChanged != null)
            {
                PageChanged();
            }
        }
        #endregion

        #region List colors event handling
        /// <summary>
        /// Removes the panel's own handlers so that LoadColors can set the spinner and box values
        /// without starting a store and reload from inside itself.
        /// </summary>
        private void DetachHandlers()
        {
            numberOfColors.ValueChanged -= NumberOfColors_ValueChanged;

            colorBox1.ColorChanged -= Color_Changed;
            colorBox2.ColorChanged -= Color_Changed;
            colorBox3.ColorChanged -= Color_Changed;
            colorBox4.ColorChanged -= Color_Changed;
            colorBox5.ColorChanged -= Color_Changed;
            colorBox6.ColorChanged -= Color_Changed;
        }

        /// <summary>
        /// Re-adds the handlers at the end of LoadColors; because DetachHandlers always runs first,
        /// each handler stays subscribed at most once.
        /// </summary>
        private void AttachHandlers()
        {
            numberOfColors.ValueChanged += NumberOfColors_ValueChanged;

            colorBox1.ColorChanged += Color_Changed;
            colorBox2.ColorChanged += Color_Changed;
            colorBox3.ColorChanged += Color_Changed;
            colorBox4.ColorChanged += Color_Changed;
            colorBox5.ColorChanged += Color_Changed;
            colorBox6.ColorChanged += Color_Changed;
        }

        /// <summary>
        /// Notifies, saves the enabled boxes, reloads so the controls match the stored palette,
        /// then notifies again.
        /// </summary>
        private void Color_Changed(object c, EventArgs d)
        {
            

            OnPageChanged();
            StoreColors();
            LoadColors();
            OnCountChanged();

        }
        #endregion
        public SwatchPanel()
        {
            // Only builds the controls; the handlers stay detached until SetColorSource loads a
            // page.
            InitializeComponent();

        }

        private void LoadColors()
        {
            DetachHandlers();

            List<Color> c = colorSource.Palette();

            // A palette size within the spinner's range of 1 to 6 is shown as is; any other size
            // falls back to the minimum of 1, so an eight-color palette shows only its first
            // color.
            if (c.Count >= numberOfColors.Minimum && c.Count <= numberOfColors.Maximum)
            {
                numberOfColors.Value = c.Count;
            }
            else
            {

                numberOfColors.Value = numberOfColors.Minimum;
            }
            // Each case fills the first n boxes from the palette and enables them; boxes past n
            // are disabled but keep their last value, which becomes the new color if the count is
            // raised later.
            switch ((int)numberOfColors.Value)
            {

                case 0:
                    colorBox1.Value(Color.White);
                    colorBox1.Enabled = true;

                    colorBox2.Enabled = false;
                    colorBox3.Enabled = false;
                    colorBox4.Enabled = false;
                    colorBox5.Enabled = false;
                    colorBox6.Enabled = false;

                    break;

                case 1:
                    colorBox1.Value(c[0]);
                    colorBox1.Enabled = true;

                    colorBox2.Enabled = false;
                    colorBox3.Enabled = false;
                    colorBox4.Enabled = false;
                    colorBox5.Enabled = false;
                    colorBox6.Enabled = false;
                    break;

                case 2:
                    colorBox1.Value(c[0]);
                    colorBox2.Value(c[1]);
                    colorBox1.Enabled = true;

                    colorBox2.Enabled = true;
                    colorBox3.Enabled = false;
                    colorBox4.Enabled = false;
                    colorBox5.Enabled = false;
                    colorBox6.Enabled = false;
                    break;

                case 3:
                    colorBox1.Value(c[0]);
                    colorBox2.Value(c[1]);
                    colorBox3.Value(c[2]);
                    colorBox1.Enabled = true;

                    colorBox2.Enabled = true;
                    colorBox3.Enabled = true;
                    colorBox4.Enabled = false;
                    colorBox5.Enabled = false;
                    colorBox6.Enabled = false;
                    break;

                case 4:
                    colorBox1.Value(c[0]);
                    colorBox2.Value(c[1]);
                    colorBox3.Value(c[2]);
                    colorBox4.Value(c[3]);
                    colorBox1.Enabled = true;

                    colorBox2.Enabled = true;
                    colorBox3.Enabled = true;
                    colorBox4.Enabled = true;
                    colorBox5.Enabled = false;
                    colorBox6.Enabled = false;
                    break;

                case 5:
                    colorBox1.Value(c[0]);
                    colorBox2.Value(c[1]);
                    colorBox3.Value(c[2]);
                    colorBox4.Value(c[3]);
                    colorBox5.Value(c[4]);
                    colorBox1.Enabled = true;

                    colorBox2.Enabled = true;
                    colorBox3.Enabled = true;
                    colorBox4.Enabled = true;
                    colorBox5.Enabled = true;
                    colorBox6.Enabled = false;
                    break;

                case 6:
                    colorBox1.Value(c[0]);
                    colorBox2.Value(c[1]);
                    colorBox3.Value(c[2]);
                    colorBox4.Value(c[3]);
                    colorBox5.Value(c[4]);
                    colorBox6.Value(c[5]);
                    colorBox1.Enabled = true;

                    colorBox2.Enabled = true;
                    colorBox3.Enabled = true;
                    colorBox4.Enabled = true;
                    colorBox5.Enabled = true;
                    colorBox6.Enabled = true;
                    break;

            }
            AttachHandlers();
        }

        #region  Exposed colors
        private void StoreColors()
        {
            // The count comes from the spinner, not from the old palette: raising it from 3 to 4
            // stores boxes 1 to 4, with box 4 giving whatever it last showed (White as first
            // built).
            int c = (int)numberOfColors.Value;
            // The palette is replaced with a new list, then box 1 is always appended and each
            // later box k only when the count is at least k.
            colorSource.SetPalette(new List<Color>());
            colorSource.Palette().Add(colorBox1.Value());

            if (c > 1)
                colorSource.Palette().Add(colorBox2.Value());

            if (c > 2)
                colorSource.Palette().Add(colorBox3.Value());

            if (c > 3)
                colorSource.Palette().Add(colorBox4.Value());

            if (c > 4)
                colorSource.Palette().Add(colorBox5.Value());

            if (c > 5)
                colorSource.Palette().Add(colorBox6.Value());

        }

        #endregion

        #region Number of colors event handling
        /// <summary>
        /// Runs after the user changes the count; the stored palette takes its new length from the
        /// spinner, and the reload then sets the boxes' enabled state to match.
        /// </summary>
        private void NumberOfColors_ValueChanged(object c, EventArgs d)
        {
            OnPageChanged();
            StoreColors();
            LoadColors();
            OnCountChanged();
        }
        #endregion

        /// <summary>
        /// Reloads the controls from the current page without storing first.
        /// </summary>
        private void RefreshColors()
        {
            LoadColors();
        }

        #region Dispose method

        /// <summary>
        /// Disposes the designer components only on an explicit Dispose, then lets the base class
        /// release the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

    }
}
