/*
 * Builds flat templates for buttons, text boxes and combo boxes by parsing XAML strings once in
 * static initializers, and adds an item style built from the shared brushes. Each template draws a
 * single Border whose colours, thickness and padding come through TemplateBinding, so every
 * control that uses a template sets its look through its own properties. The fields are static
 * readonly, so malformed XAML shows up as a type initialization failure the first time Themes is
 * used.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace ElvaLix.WordAddIn.Views
{
    /// <summary>Flat control templates shared by the panels, each built once.</summary>
    internal static class Themes
    {
        /// <summary>
        /// Every root element gets these declarations because XamlReader.Parse needs the
        /// presentation namespace to resolve element names and the x namespace to read x:Name.
        /// </summary>
        private const string Ns =
            "xmlns='http://schemas.microsoft.com/winfx/2006/xaml/presentation' xmlns:x='http://schemas.microsoft.com/winfx/2006/xaml'";

        /// <summary>
        /// The template has no triggers, so hover, pressed and disabled states look no different
        /// unless the button's own properties are changed.
        /// </summary>
        public static readonly ControlTemplate ButtonTemplate = Parse(
            "<ControlTemplate " + Ns + " TargetType='Button'>" +
            "<Border Background='{TemplateBinding Background}' BorderBrush='{TemplateBinding BorderBrush}'" +
            " BorderThickness='{TemplateBinding BorderThickness}' Padding='{TemplateBinding Padding}'>" +
            "<ContentPresenter HorizontalAlignment='Center' VerticalAlignment='Center'/>" +
            "</Border></ControlTemplate>");

        /// <summary>
        /// The ScrollViewer has to be named PART_ContentHost because TextBox looks up that part to
        /// host its editable text, and without it nothing would be shown or typed.
        /// </summary>
        public static readonly ControlTemplate TextBoxTemplate = Parse(
            "<ControlTemplate " + Ns + " TargetType='TextBox'>" +
            "<Border Background='{TemplateBinding Background}' BorderBrush='{TemplateBinding BorderBrush}'" +
            " BorderThickness='{TemplateBinding BorderThickness}' Padding='{TemplateBinding Padding}'>" +
            "<ScrollViewer x:Name='PART_ContentHost' Focusable='False'/>" +
            "</Border></ControlTemplate>");

        // The transparent toggle covers the whole box and opens the drop-down; the popup holds the items.
        public static readonly ControlTemplate ComboBoxTemplate = Parse(
            "<ControlTemplate " + Ns + " TargetType='ComboBox'><Grid>" +
            "<Border Background='{TemplateBinding Background}' BorderBrush='{TemplateBinding BorderBrush}'" +
            " BorderThickness='{TemplateBinding BorderThickness}' Padding='{TemplateBinding Padding}'><DockPanel>" +
            "<Path DockPanel.Dock='Right' Data='M0,0 L4,4 8,0' Fill='#9AA3C7' VerticalAlignment='Center' Margin='4,0,0,0'/>" +
            "<ContentPresenter Content='{TemplateBinding SelectionBoxItem}' ContentTemplate='{TemplateBinding SelectionBoxItemTemplate}'" +
            " VerticalAlignment='{TemplateBinding VerticalContentAlignment}' IsHitTestVisible='False'/>" +
            "</DockPanel></Border>" +
            "<ToggleButton Focusable='False' ClickMode='Press'" +
            " IsChecked='{Binding IsDropDownOpen, Mode=TwoWay, RelativeSource={RelativeSource TemplatedParent}}'>" +
            "<ToggleButton.Template><ControlTemplate TargetType='ToggleButton'><Border Background='Transparent'/></ControlTemplate></ToggleButton.Template>" +
            "</ToggleButton>" +
            "<Popup x:Name='PART_Popup' Placement='Bottom' Focusable='False' AllowsTransparency='True'" +
            " IsOpen='{Binding IsDropDownOpen, RelativeSource={RelativeSource TemplatedParent}}'>" +
            "<Border Background='White' BorderBrush='#C8C6C4' BorderThickness='1'" +
            " MinWidth='{TemplateBinding ActualWidth}' MaxHeight='{TemplateBinding MaxDropDownHeight}'>" +
            "<ScrollViewer><ItemsPresenter KeyboardNavigation.DirectionalNavigation='Contained'/></ScrollViewer>" +
            "</Border></Popup>" +
            "</Grid></ControlTemplate>");

        /// <summary>
        /// Thickness(6, 4, 6, 4) is left, top, right, bottom, so each item gets 6 units of padding
        /// at the sides and 4 above and below.
        /// </summary>
        public static readonly Style ComboBoxItemStyle = new Style(typeof(ComboBoxItem))
        {
            Setters =
            {
                new Setter(Control.PaddingProperty, new Thickness(6, 4, 6, 4)),
                new Setter(Control.BackgroundProperty, UiColors.Surface),
                new Setter(Control.ForegroundProperty, UiColors.Text),
            },
        };

        /// <summary>
        /// Malformed XAML throws during parsing, and a root element that is not a ControlTemplate
        /// fails this cast, in either case while the static fields are being initialized.
        /// </summary>
        private static ControlTemplate Parse(string xaml)
        {
            return (ControlTemplate)XamlReader.Parse(xaml);
        }
    }
}
