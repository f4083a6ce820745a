/*
 * Defines the side panel's palette as static brushes, each parsed from a hex string and frozen
 * once when the class is first used. Several names share the same colour value but are still
 * separate brush objects. Comparing by reference therefore tells two roles apart even when their
 * colours match.
 */
using System.Windows.Media;

namespace ElvaLix.WordAddIn.Views
{
    /// <summary>
    /// Shared brushes of the side panel. Each is created once and frozen, so callers may compare
    /// them by reference.
    /// </summary>
    internal static class UiColors
    {
        /// <summary>
        /// The names are grouped by role, not by colour. Border and Divider share a value, and so
        /// do PanelTint, TintBlue and CardHover, so editing one of them leaves the others
        /// unchanged.
        /// </summary>
        public static readonly SolidColorBrush Surface = Hex("#FFFFFF");
        public static readonly SolidColorBrush Border = Hex("#E5E5E5");
        public static readonly SolidColorBrush BorderSoft = Hex("#D5DCF8");
        public static readonly SolidColorBrush Divider = Hex("#E5E5E5");
        public static readonly SolidColorBrush FieldBorder = Hex("#C8C6C4");
        public static readonly SolidColorBrush FieldBorderLight = Hex("#E1DFDD");
        public static readonly SolidColorBrush HeaderBg = Hex("#F5F5F5");
        public static readonly SolidColorBrush PanelTint = Hex("#F3F6FF");
        public static readonly SolidColorBrush TintBlue = Hex("#F3F6FF");
        public static readonly SolidColorBrush TintBlueSoft = Hex("#F8FAFF");
        public static readonly SolidColorBrush CardHover = Hex("#F3F6FF");
        public static readonly SolidColorBrush CardSelected = Hex("#EDF1FF");
        public static readonly SolidColorBrush RowSelected = Hex("#EDF1FF");
        public static readonly SolidColorBrush SchoolSelected = Hex("#EDF1FF");
        public static readonly SolidColorBrush Primary = Hex("#4C6EF5");
        public static readonly SolidColorBrush PrimaryHover = Hex("#3B5BDB");
        public static readonly SolidColorBrush Danger = Hex("#D13438");
        public static readonly SolidColorBrush DangerHover = Hex("#A4262C");
        public static readonly SolidColorBrush DisabledBg = Hex("#F5F5F5");
        public static readonly SolidColorBrush DisabledText = Hex("#A19F9D");
        public static readonly SolidColorBrush Link = Hex("#3B5BDB");
        public static readonly SolidColorBrush Placeholder = Hex("#8A8886");
        public static readonly SolidColorBrush Text = Hex("#323130");
        public static readonly SolidColorBrush TextDark = Hex("#201F1E");
        public static readonly SolidColorBrush TextSecondary = Hex("#605E5C");
        public static readonly SolidColorBrush TextGray = Hex("#8A8886");
        public static readonly SolidColorBrush TextFaint = Hex("#A19F9D");
        /// <summary>
        /// TextRed has the same value as DangerHover and TextAccent the same as PrimaryHover, but
        /// each is its own brush.
        /// </summary>
        public static readonly SolidColorBrush TextRed = Hex("#A4262C");
        public static readonly SolidColorBrush TextAccent = Hex("#3B5BDB");
        public static readonly SolidColorBrush TextAccentDeep = Hex("#2C3E8F");
        public static readonly SolidColorBrush TextBlueMid = Hex("#4A5A8A");
        public static readonly SolidColorBrush TextBlueSoft = Hex("#6B7BB0");

        /// <summary>
        /// ConvertFromString returns an object that is cast to Color, and a malformed hex string
        /// throws here, which fails the static initialization of the whole class.
        /// </summary>
        private static SolidColorBrush Hex(string hex)
        {
            var brush = new SolidColorBrush((Color)ColorConverter.ConvertFromString(hex));
            // Freezing makes the brush immutable, so one instance can be shared by every control
            // and read from any thread.
            brush.Freeze();
            return brush;
        }
    }
}
