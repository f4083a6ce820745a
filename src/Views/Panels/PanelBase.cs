using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace ElvaLix.WordAddIn.Views.Panels
{
    /// <summary>
    /// Base helper for building WPF panels: a Surface-bg bordered block with
    /// consistent 10px padding, and a tinted block.
    /// Also provides the "outline wrap" which is a bordered Border around a table.
    /// </summary>
    internal abstract class PanelBase : StackPanel
    {
        protected PanelBase()
        {
            // Bottom margin of 10 separates consecutive panels stacked in the side panel.
            Margin = new Thickness(0, 0, 0, 10);
        }

        protected Border MakeStepBlock(UIElement content = null)
        {
            // Builds the same border as Ui.StepBlock. Styling changes need to be made in both
            // places to keep cards consistent.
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

        protected Border TintedPanel(Brush bg, Brush border, UIElement content)
        {
            return new Border
            {
                Background = bg,
                BorderBrush = border,
                BorderThickness = new Thickness(1),
                Padding = new Thickness(8),
                Margin = new Thickness(0, 8, 0, 0),
                Child = content,
            };
        }

        protected Border BuildOutlineWrap(UIElement tableContent)
        {
            // MaxHeight of 280 clips taller tables, since a Border does not scroll. Scrolling must
            // come from the content passed in.
            return new Border
            {
                Child = tableContent,
                BorderBrush = UiColors.Border,
                BorderThickness = new Thickness(1),
                Margin = new Thickness(0, 0, 0, 8),
                MaxHeight = 280,
            };
        }
    }
}
