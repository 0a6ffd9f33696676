/*
 * Supplies a fixed colour scheme for menus and tool strips. It does this by overriding the colour
 * table that the professional tool strip renderer reads when it paints. Selected and pressed items
 * get a Moccasin-to-SandyBrown gradient. Item borders, menu borders and selected-button borders
 * share one dark RGB value.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BRIRITOR.Editor.Control.Colores
{
    /// <summary>
    /// Any colour this class does not override keeps the base professional value. For example, the
    /// pressed menu item gradient begin and end stay at the defaults and only its middle changes.
    /// </summary>
    public class ColoresMenusStrips : ProfessionalColorTable
    {
        /// <summary>
        /// Solid fill for a highlighted menu item. The gradient properties below are used where the
        /// renderer paints a gradient instead.
        /// </summary>
        public override Color MenuItemSelected
        {
            get
            {
                return Color.Moccasin;
            }
        }
        public override Color MenuItemSelectedGradientBegin
        {
            get
            {
                return Color.Moccasin;
            }
        }

        public override Color MenuItemSelectedGradientEnd
        {
            get
            {
                return Color.SandyBrown ;
            }
        }
        
        public override Color MenuStripGradientBegin
        {
            get
            {
                return Color.Moccasin;
            }
        }

        public override Color MenuStripGradientEnd
        {
            get
            {
                return Color.SandyBrown ;
            }
        }

        public override Color MenuItemPressedGradientMiddle
        {
            get
            {
                return Color.SandyBrown;
            }
        }

        /// <summary>
        /// The same RGB triple (0, 32, 91) is the text colour that CustomCheckedListBox uses for
        /// unchecked items, so both controls share one accent.
        /// </summary>
        public override Color MenuItemBorder
        {
            get
            {
                return Color.FromArgb(0, 32, 91);
            }
        }
        public override Color MenuBorder
        {
            get
            {
                return Color.FromArgb(0, 32, 91);
            }
        }

        public override Color ButtonPressedGradientBegin
        {
            get
            {
                return Color.Moccasin;
            }
        }

        public override Color ButtonPressedGradientMiddle
        {
            get
            {
                return Color.SandyBrown ;
            }
        }

        /// <summary>
        /// The pressed button gradient runs Moccasin, then SandyBrown, then back to Moccasin. The
        /// selected button gradient (95 to 110) ends on SandyBrown instead.
        /// </summary>
        public override Color ButtonPressedGradientEnd
        {
            get
            {
                return Color.Moccasin;
            }
        }

        public override Color ButtonSelectedGradientBegin
        {
            get
            {
                return Color.Moccasin;
            }
        }
        public override Color ButtonSelectedGradientMiddle
        {
            get
            {
                return Color.SandyBrown ;
            }
        }

        public override Color ButtonSelectedGradientEnd
        {
            get
            {
                return Color.SandyBrown ;
            }
        }

        public override Color ButtonSelectedBorder
        {
            get
            {
                return Color.FromArgb(0, 32, 91);
            }
        }

    }
}
