/*
 * Renders one formatting preset as a compact form: a heading with the preset name, then labelled
 * rows for fonts, size, spacing, line spacing, alignment and indent, and a bold check box. AddRow
 * places each label and input in a two-column grid with a fixed 52-pixel label column. The Make*
 * helpers build inputs from a shared 28-pixel text box and dropdown style so rows line up. Every
 * dropdown picks its initial entry through SelectByContent, which falls back to the first item
 * when the preset value has no match. Preset values are read once, and nothing here writes edits
 * back to the preset.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace ElvaLix.WordAddIn.Views.Panels
{
    /// <summary>样式卡片：紧凑表单格式（无分隔线/无按钮）。</summary>
    internal class StyleCard : Border
    {
        /// <summary>
        /// The preset is only read here; a preset whose strings match no dropdown entry still
        /// builds, with those dropdowns left at their first item.
        /// </summary>
        public StyleCard(StylePresetData preset)
        {
            Background = UiColors.Surface;
            BorderBrush = UiColors.BorderSoft;
            BorderThickness = new Thickness(1);
            CornerRadius = new CornerRadius(6);
            Padding = new Thickness(10);

            var card = new StackPanel();
            card.Children.Add(new TextBlock
            {
                Text = preset.Name,
                FontSize = 13,
                FontWeight = FontWeights.SemiBold,
                Foreground = UiColors.TextAccent,
                Margin = new Thickness(0, 0, 0, 8),
            });

            // 中文/英文字体
            AddRow(card, "中文字体", MakeFontSelect(preset.FontEastAsia));
            // The English font is free text, while the Chinese font is limited to the dropdown's
            // fixed entries.
            AddRow(card, "英文字体", MakeCardInput(preset.FontAscii));
            AddRow(card, "字号", MakeSizeSelect(preset.SizeLabel));
            // Both spacing rows pass 磅 as the unit, so their unit dropdowns start on the second
            // item.
            AddRow(card, "段前", MakeSpacingRow(preset.SpacingBefore, "磅"));
            AddRow(card, "段后", MakeSpacingRow(preset.SpacingAfter, "磅"));
            AddRow(card, "行距", MakeLineSpacingRow(preset.LineSpacing));
            AddRow(card, "对齐", MakeAlignmentSelect(preset.Alignment));
            AddRow(card, "特殊", MakeIndentRow(preset.IndentSpecial));

            // 加粗
            var styleRow = new StackPanel { Orientation = Orientation.Horizontal, Margin = new Thickness(0, 2, 0, 0) };
            styleRow.Children.Add(Ui.MakeCheck("加粗", preset.Bold));
            card.Children.Add(styleRow);

            Child = card;
        }

        private static void AddRow(StackPanel parent, string label, UIElement input)
        {
            // Column 0 is a fixed 52 pixels for the right-aligned label; column 1 takes all
            // remaining width, so inputs stretch with the card.
            var row = new Grid { Margin = new Thickness(0, 0, 0, 5) };
            row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(52) });
            row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            var lab = new TextBlock
            {
                Text = label,
                FontSize = 10,
                Foreground = UiColors.TextBlueSoft,
                TextAlignment = TextAlignment.Right,
                Padding = new Thickness(0, 0, 2, 0),
                VerticalAlignment = VerticalAlignment.Center,
            };
            Grid.SetColumn(lab, 0);
            row.Children.Add(lab);

            // input must not already have a parent, since WPF rejects adding an element that
            // already belongs to another panel.
            Grid.SetColumn(input, 1);
            row.Children.Add(input);
            parent.Children.Add(row);
        }

        // 中文字体：仅「宋体 / 黑体」
        private static ComboBox MakeFontSelect(string current)
        {
            var cb = MakeCardSelect();
            // 请选择 sits at index 0, so an unmatched or null font lands on it rather than on a real
            // font.
            cb.Items.Add(new ComboBoxItem { Content = "请选择" });
            cb.Items.Add(new ComboBoxItem { Content = "宋体" });
            cb.Items.Add(new ComboBoxItem { Content = "黑体" });
            SelectByContent(cb, current);
            return cb;
        }

        // 字号：中文字号档
        private static ComboBox MakeSizeSelect(string current)
        {
            var cb = MakeCardSelect();
            cb.Items.Add(new ComboBoxItem { Content = "请选择" });
            // With the placeholder at index 0, these eight sizes occupy indexes 1 to 8; e.g. 小四
            // selects index 6.
            foreach (var s in new[] { "二号", "小二", "三号", "小三", "四号", "小四", "五号", "小五" })
            {
                cb.Items.Add(new ComboBoxItem { Content = s });
            }
            SelectByContent(cb, current);
            return cb;
        }

        private static ComboBox MakeAlignmentSelect(string current)
        {
            var cb = MakeCardSelect();
            // No placeholder entry here, so an unmatched alignment shows 左对齐.
            foreach (var s in new[] { "左对齐", "居中", "右对齐", "两端对齐" })
            {
                cb.Items.Add(new ComboBoxItem { Content = s });
            }
            SelectByContent(cb, current);
            return cb;
        }

        private static UIElement MakeSpacingRow(string value, string unit)
        {
            // Value box fills column 0; the 52-pixel column 1 holds the 行/磅 unit dropdown, offset
            // 6 pixels from the box.
            var g = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(52) },
                },
            };
            var input = MakeCardInput(value);
            Grid.SetColumn(input, 0);
            g.Children.Add(input);
            var unitCombo = MakeCardSelect();
            unitCombo.Items.Add(new ComboBoxItem { Content = "行" });
            unitCombo.Items.Add(new ComboBoxItem { Content = "磅" });
            SelectByContent(unitCombo, unit);
            unitCombo.Margin = new Thickness(6, 0, 0, 0);
            Grid.SetColumn(unitCombo, 1);
            g.Children.Add(unitCombo);
            return g;
        }

        private static UIElement MakeLineSpacingRow(string rule)
        {
            var g = new Grid();
            g.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            g.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(64) });
            var sel = MakeCardSelect();
            // An unmatched rule falls back to 单倍行距 at index 0.
            foreach (var r in new[] { "单倍行距", "1.5 倍行距", "2 倍行距", "最小值", "固定值", "多倍行距" })
            {
                sel.Items.Add(new ComboBoxItem { Content = r });
            }
            SelectByContent(sel, rule);
            Grid.SetColumn(sel, 0);
            g.Children.Add(sel);
            // This value box starts empty and disabled whatever rule is chosen; the preset's
            // LineSpacing feeds only the dropdown.
            var value = MakeCardInput("");
            value.IsEnabled = false;
            value.Margin = new Thickness(6, 0, 0, 0);
            Grid.SetColumn(value, 1);
            g.Children.Add(value);
            return g;
        }

        private static UIElement MakeIndentRow(string special)
        {
            var g = new Grid();
            g.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            g.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(72) });
            var sel = MakeCardSelect();
            // Index 0 is （无）, which the enabled check below treats as no indent; e.g. 首行缩进 gives
            // index 1 and an enabled box, while an unmatched value gives index 0 and a disabled
            // one.
            foreach (var r in new[] { "（无）", "首行缩进", "悬挂缩进" })
            {
                sel.Items.Add(new ComboBoxItem { Content = r });
            }
            SelectByContent(sel, special);
            Grid.SetColumn(sel, 0);
            g.Children.Add(sel);
            var val = MakeCardInput("");
            // Set once from the shown selection; nothing here updates it when the selection changes.
            val.IsEnabled = sel.SelectedIndex != 0;
            val.Margin = new Thickness(6, 0, 0, 0);
            Grid.SetColumn(val, 1);
            g.Children.Add(val);
            return g;
        }

        private static TextBox MakeCardInput(string text)
        {
            // Shared text box look, matched to MakeCardSelect in height, font size, colours and
            // border so the two sit level within a row.
            return new TextBox
            {
                Text = text,
                Height = 28,
                FontSize = 12,
                Padding = new Thickness(6, 2, 6, 2),
                Foreground = UiColors.TextAccentDeep,
                BorderBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#CFD8FB")),
                BorderThickness = new Thickness(1),
                VerticalContentAlignment = VerticalAlignment.Center,
                Template = Themes.TextBoxTemplate,
            };
        }

        private static ComboBox MakeCardSelect()
        {
            return new ComboBox
            {
                Height = 28,
                FontSize = 12,
                Padding = new Thickness(6, 4, 6, 4),
                Foreground = UiColors.TextAccentDeep,
                BorderBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#CFD8FB")),
                BorderThickness = new Thickness(1),
                VerticalContentAlignment = VerticalAlignment.Center,
                Template = Themes.ComboBoxTemplate,
                ItemContainerStyle = Themes.ComboBoxItemStyle,
            };
        }

        internal static void SelectByContent(ComboBox cb, string content)
        {
            for (int i = 0; i < cb.Items.Count; i++)
            {
                // Compares Content as a string by exact equality and stops at the first match;
                // every item built in this file has string Content, so a null content matches none
                // of them.
                if (cb.Items[i] is ComboBoxItem item && item.Content as string == content)
                {
                    cb.SelectedIndex = i;
                    return;
                }
            }
            // No match selects index 0, so a null or unknown preset value shows the first entry
            // instead of a blank box; e.g. size "一号" gives 请选择.
            cb.SelectedIndex = 0;
        }
    }
}
