/*
 * Builds the add-in's WPF controls in code, giving each one the same fonts, sizes, brushes and
 * margins, so views can compose controls without styling them one by one. Every text box goes
 * through NewTextBox, which applies the shared template and colors and, when a placeholder is
 * given, wires the focus handlers that show and hide it. Every button goes through MakeButton, and
 * the public variants differ only in brushes, size and stretch. Brushes come from UiColors and
 * templates from Themes, and both are read when each control is created.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace ElvaLix.WordAddIn.Views
{
    internal static class Ui
    {
        /// <summary>
        /// Semi-bold 13px step title.
        /// </summary>
        public static TextBlock StepTitle(string text)
        {
            // The 8px bottom margin separates the title from whatever follows it in a stacked
            // panel.
            return new TextBlock
            {
                Text = text,
                FontWeight = FontWeights.SemiBold,
                FontSize = 13,
                Foreground = UiColors.Text,
                Margin = new Thickness(0, 0, 0, 8),
            };
        }

        /// <summary>
        /// Gray 12px step description block.
        /// </summary>
        public static TextBlock StepDesc(string text)
        {
            // Wrapping plus a fixed 17px LineHeight keeps long descriptions readable in a narrow
            // panel; without Wrap the text would run past the panel edge on one line.
            return new TextBlock
            {
                Text = text,
                FontSize = 12,
                Foreground = UiColors.TextSecondary,
                TextWrapping = TextWrapping.Wrap,
                Margin = new Thickness(0, 0, 0, 8),
                LineHeight = 17,
            };
        }

        /// <summary>
        /// Semi-bold label above a text field.
        /// </summary>
        public static TextBlock FieldLabel(string text)
        {
            // Same font as StepTitle but with only a 4px bottom margin, which keeps the label
            // close to the input beneath it.
            return new TextBlock
            {
                Text = text,
                FontWeight = FontWeights.SemiBold,
                FontSize = 13,
                Foreground = UiColors.Text,
                Margin = new Thickness(0, 0, 0, 4),
            };
        }

        /// <summary>
        /// Text input with custom surface/border styling.
        /// </summary>
        public static TextBox FieldInput(string placeholder = null)
        {
            // Starts from the shared base so the template and any placeholder handlers are in
            // place first; Foreground is not set here, so a placeholder keeps its placeholder
            // brush.
            var tb = NewTextBox(placeholder);
            tb.Padding = new Thickness(6, 2, 6, 2);
            tb.BorderBrush = UiColors.FieldBorder;
            tb.BorderThickness = new Thickness(1);
            tb.FontSize = 13;
            // The fixed 28px height matches ShortNumberInput and FieldSelect, so mixed rows line
            // up.
            tb.Height = 28;
            return tb;
        }

        /// <summary>
        /// Small numeric-width input (margins, indent).
        /// </summary>
        public static TextBox ShortNumberInput(double value)
        {
            // No placeholder here, because the box always shows a number, so Text is set directly
            // once the base is built.
            var tb = NewTextBox(null);
            // ToString uses the current culture, so 2.5 shows as "2,5" where the decimal separator
            // is a comma.
            tb.Text = value.ToString();
            tb.Width = 72;
            tb.Height = 28;
            tb.FontSize = 13;
            tb.Padding = new Thickness(6, 2, 6, 2);
            tb.BorderBrush = UiColors.FieldBorder;
            tb.BorderThickness = new Thickness(1);
            tb.VerticalContentAlignment = VerticalAlignment.Center;
            return tb;
        }

        /// <summary>
        /// Select dropdown (line spacing, alignment, fonts).
        /// </summary>
        public static ComboBox FieldSelect(double width = double.NaN)
        {
            var cb = NewComboBox();
            cb.FontSize = 13;
            cb.Padding = new Thickness(6, 4, 6, 4);
            cb.Height = 28;
            cb.BorderBrush = UiColors.FieldBorder;
            cb.BorderThickness = new Thickness(1);
            // NaN is the default that means no width was asked for, so Width stays unset and the
            // box sizes itself; FieldSelect(120) fixes the width at 120.
            if (!double.IsNaN(width)) cb.Width = width;
            return cb;
        }

        public static Button PrimaryButton(string text, bool isEnabled = true, bool block = false)
        {
            // Primary fill with Surface text; PrimaryHover fills the button while the mouse is
            // over it, if it is enabled.
            return MakeButton(text, UiColors.Primary, UiColors.Surface, UiColors.PrimaryHover, isEnabled, false, block);
        }

        public static Button DefaultButton(string text, bool isEnabled = true, bool block = false)
        {
            // Surface fill with Text foreground, hovering to HeaderBg.
            return MakeButton(text, UiColors.Surface, UiColors.Text, UiColors.HeaderBg, isEnabled, false, block);
        }

        public static Button DangerButton(string text, bool isEnabled = true)
        {
            // There is no block parameter, so a danger button always keeps to its content width.
            return MakeButton(text, UiColors.Danger, UiColors.Surface, UiColors.DangerHover, isEnabled, false);
        }

        public static Button SmallPrimaryButton(string text, bool isEnabled = true)
        {
            // small=true gives 12px text with 8/2 padding instead of 13px text with 12/6.
            return MakeButton(text, UiColors.Primary, UiColors.Surface, UiColors.PrimaryHover, isEnabled, true);
        }

        public static Button SmallDefaultButton(string text, bool isEnabled = true)
        {
            return MakeButton(text, UiColors.Surface, UiColors.Text, UiColors.HeaderBg, isEnabled, true);
        }

        private static Button MakeButton(string text, Brush bg, Brush fg, Brush hoverBg,
                                         bool isEnabled, bool small, bool block = false)
        {
            // When enabled, the border takes the fill brush so the outline blends into the
            // background; a null Cursor falls back to the default arrow on disabled buttons.
            var btn = new Button
            {
                Content = text,
                FontSize = small ? 12 : 13,
                Padding = small ? new Thickness(8, 2, 8, 2) : new Thickness(12, 6, 12, 6),
                Background = bg,
                Foreground = fg,
                BorderBrush = isEnabled ? bg : UiColors.FieldBorder,
                BorderThickness = new Thickness(1),
                Cursor = isEnabled ? Cursors.Hand : null,
                IsEnabled = isEnabled,
                Margin = new Thickness(0, 0, 6, 0),
                // A stretched button fills its container's width; otherwise it keeps to its content.
                HorizontalAlignment = block ? HorizontalAlignment.Stretch : HorizontalAlignment.Left,
                Template = Themes.ButtonTemplate,
            };

            // Disabled buttons switch to the disabled brushes after construction and get no hover
            // handlers, so their look never changes under the mouse.
            if (!isEnabled)
            {
                btn.Background = UiColors.DisabledBg;
                btn.Foreground = UiColors.DisabledText;
                btn.BorderBrush = UiColors.FieldBorder;
            }
            else
            {
                // The closures capture btn and both brushes, so MouseLeave always restores the
                // original fill bg rather than any Background set later.
                btn.MouseEnter += (s, e) => btn.Background = hoverBg;
                btn.MouseLeave += (s, e) => btn.Background = bg;
            }
            return btn;
        }

        /// <summary>
        /// Horizontal row of inline elements, left-aligned, no wrap.
        /// </summary>
        public static StackPanel BtnRow(params UIElement[] children)
        {
            // Children are added in argument order, so the first argument sits leftmost; called
            // with no arguments, the row is empty.
            var sp = new StackPanel { Orientation = Orientation.Horizontal };
            foreach (var c in children) sp.Children.Add(c);
            return sp;
        }

        /// <summary>
        /// Label above a vertically stacked input.
        /// </summary>
        public static StackPanel FieldRowVertical(string label, UIElement input)
        {
            // The label goes first and then the input, and the 8px bottom margin spaces
            // consecutive rows.
            return new StackPanel
            {
                Margin = new Thickness(0, 0, 0, 8),
                Children = { FieldLabel(label), input },
            };
        }

        /// <summary>
        /// Radio button in a named group.
        /// </summary>
        public static RadioButton MakeRadio(string group, string text, bool isChecked)
        {
            // Radio buttons sharing a GroupName are mutually exclusive even when they sit in
            // different parent panels; the 18px right margin spaces radios laid side by side.
            return new RadioButton
            {
                GroupName = group,
                Content = text,
                FontSize = 13,
                Foreground = UiColors.Text,
                IsChecked = isChecked,
                Cursor = Cursors.Hand,
                Margin = new Thickness(0, 0, 18, 0),
                VerticalContentAlignment = VerticalAlignment.Center,
            };
        }

        /// <summary>
        /// Checkbox with soft blue text.
        /// </summary>
        public static CheckBox MakeCheck(string text, bool isChecked)
        {
            // 12px text in the soft blue brush sets checkboxes apart from the 13px radios.
            return new CheckBox
            {
                Content = text,
                FontSize = 12,
                Foreground = UiColors.TextBlueSoft,
                IsChecked = isChecked,
                Cursor = Cursors.Hand,
                Margin = new Thickness(0, 0, 12, 0),
                VerticalContentAlignment = VerticalAlignment.Center,
            };
        }

        /// <summary>
        /// Status/message display (error or success text inside a soft panel).
        /// </summary>
        public static Border StatusMessage(string text, bool isError = false)
        {
            // isError picks red text here and the Danger border below; otherwise the text is
            // secondary and the border normal.
            var tb = new TextBlock
            {
                Text = text,
                FontSize = 12,
                TextWrapping = TextWrapping.Wrap,
                Foreground = isError ? UiColors.TextRed : UiColors.TextSecondary,
            };
            return new Border
            {
                Child = tb,
                Background = UiColors.Surface,
                BorderBrush = isError ? UiColors.Danger : UiColors.Border,
                BorderThickness = new Thickness(1),
                Padding = new Thickness(8, 6, 8, 6),
            };
        }

        /// <summary>
        /// Small gray status text without panel.
        /// </summary>
        public static TextBlock StatusText(string text, bool isError = false)
        {
            // The 8px top margin separates this text from the control above it, while
            // StatusMessage sets no margin.
            return new TextBlock
            {
                Text = text,
                FontSize = 12,
                Foreground = isError ? UiColors.TextRed : UiColors.TextSecondary,
                TextWrapping = TextWrapping.Wrap,
                Margin = new Thickness(0, 8, 0, 0),
            };
        }

        /// <summary>
        /// Monospace textarea for keyword lists / prompts.
        /// </summary>
        public static TextBox MonospaceInput(string placeholder = null, double minHeight = 100)
        {
            var tb = NewTextBox(placeholder);
            // WPF reads the comma-separated list as a fallback chain, using Consolas and then
            // Courier New if Consolas is not installed.
            tb.FontFamily = new FontFamily("Consolas, Courier New");
            tb.FontSize = 12;
            tb.Padding = new Thickness(8, 6, 8, 6);
            tb.BorderBrush = UiColors.FieldBorder;
            tb.BorderThickness = new Thickness(1);
            // AcceptsReturn lets Enter insert new lines so a list can hold one item per line; the
            // scrollbar stays visible even when the text fits, and MinHeight, 100 by default,
            // keeps the area at least that tall.
            tb.AcceptsReturn = true;
            tb.TextWrapping = TextWrapping.Wrap;
            tb.VerticalScrollBarVisibility = ScrollBarVisibility.Visible;
            tb.MinHeight = minHeight;
            tb.HorizontalAlignment = HorizontalAlignment.Stretch;
            return tb;
        }

        /// <summary>
        /// Wrapper: Surface bg, border, 10px padding (used around step cards).
        /// </summary>
        public static Border StepBlock(UIElement content)
        {
            // Uses the same values as PanelBase.MakeStepBlock, for code that does not derive from
            // PanelBase.
            return new Border
            {
                Background = UiColors.Surface,
                BorderBrush = UiColors.Border,
                BorderThickness = new Thickness(1),
                Padding = new Thickness(10),
                Margin = new Thickness(0, 0, 0, 10),
                Child = content,
            };
        }

        // Shared between FieldInput/ShortNumberInput etc.
        private static TextBox NewTextBox(string placeholder)
        {
            // Foreground starts as Text and AttachPlaceholder may replace it right after, so the
            // order of these steps decides the initial color.
            var tb = new TextBox
            {
                Template = Themes.TextBoxTemplate,
                Background = UiColors.Surface,
                VerticalContentAlignment = VerticalAlignment.Center,
                Foreground = UiColors.Text,
                CaretBrush = UiColors.Text,
            };
            // A null or empty placeholder attaches nothing and leaves Text empty.
            if (!string.IsNullOrEmpty(placeholder))
                AttachPlaceholder(tb, placeholder);
            return tb;
        }

        private static ComboBox NewComboBox()
        {
            // ItemContainerStyle styles each item in the dropdown list, while Template shapes the
            // box itself.
            return new ComboBox
            {
                Template = Themes.ComboBoxTemplate,
                ItemContainerStyle = Themes.ComboBoxItemStyle,
                Background = UiColors.Surface,
                Foreground = UiColors.Text,
                VerticalContentAlignment = VerticalAlignment.Center,
            };
        }

        private static void AttachPlaceholder(TextBox tb, string placeholder)
        {
            // The placeholder is stored as real Text, so reading Text before the user types
            // returns the placeholder string and not an empty one.
            tb.Text = placeholder;
            // Readers compare Text with Tag to tell the placeholder from typed input.
            tb.Tag = placeholder;
            tb.Foreground = UiColors.Placeholder;
            tb.GotFocus += (s, e) =>
            {
                // Both checks are needed, because a user who typed text equal to the placeholder
                // has the Text brush, so that input is not wiped on the next focus.
                if (tb.Text == placeholder && Object.ReferenceEquals(tb.Foreground, UiColors.Placeholder))
                {
                    tb.Text = string.Empty;
                    tb.Foreground = UiColors.Text;
                }
            };
            tb.LostFocus += (s, e) =>
            {
                // Only an empty box gets the placeholder back; any typed text, even whitespace,
                // stays in the normal color.
                if (string.IsNullOrEmpty(tb.Text))
                {
                    tb.Text = placeholder;
                    tb.Foreground = UiColors.Placeholder;
                }
            };
        }
    }
}
