/*
 * Gives Windows Forms buttons a flat, textured look that changes while the pointer is over them.
 * Define sets the resting look and attaches handlers that carry the combo flag, which picks the
 * combo or plain texture pair.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Quatania.PaletteSurvey
{
    public static class ButtonHelper
    {
        /// <summary>
        /// Resting text color, restored on mouse leave in place of CDPaletteCommand.FgColor.
        /// </summary>
        private static Color foreColor = Color.Black;
        public static void Define(Button button,bool isComboBox = false)
        {
            if (isComboBox == true)
            {
                button.BackgroundImage = Properties.Resources.texture_combo;
            }
            else
            {
                button.BackgroundImage = Properties.Resources.texture;
            }
            button.BackgroundImageLayout = ImageLayout.Stretch;
            button.FlatStyle = FlatStyle.Flat;
            button.FlatAppearance.BorderColor = CDPaletteCommand.BgColor2;
            button.ForeColor = foreColor;

            // Each call adds another pair of handlers, so calling Define twice on one button runs
            // each handler twice per event.
            button.MouseMove += (sender, e) => Button_MouseMove(sender, e,isComboBox);
            button.MouseLeave += (sender, e) => Button_MouseLeave(sender, e,isComboBox);
        }
        /// <summary>
        /// Fires on every pointer movement, not just on entry, so the hover look is reassigned
        /// repeatedly while the pointer stays over the button.
        /// </summary>
        public static void Button_MouseMove(object sender, EventArgs e,bool isComboBox)
        {
            Button button = sender as Button;
            button.FlatAppearance.BorderColor = CDPaletteCommand.BgColor2;
            if (isComboBox == true)
            {
                button.BackgroundImage = Properties.Resources.texture_hover_combo;
            }
            else
            {
                button.BackgroundImage = Properties.Resources.texture_hover;
            }
            button.ForeColor = CDPaletteCommand.FgColor;
        }
        /// <summary>
        /// Restores the resting look that Define set.
        /// </summary>
        public static void Button_MouseLeave(object sender, EventArgs e,bool isComboBox)
        {
            Button button = sender as Button;
            button.FlatAppearance.BorderColor = CDPaletteCommand.BgColor2;
            if (isComboBox == true)
            {
                button.BackgroundImage = Properties.Resources.texture_combo;
            }
            else
            {
                button.BackgroundImage = Properties.Resources.texture;
            }
            button.ForeColor = foreColor;
        }
    }
}
