/*
 * Builds a Word add-in panel with two modes, preset styles and template styles, selected by a pair
 * of radio buttons whose Checked handlers call SwitchMode to show one content panel and collapse
 * the other. The preset side shows a border-type row, three line-width fields, a wrapping grid of
 * StyleCard controls built from StylePresetData.Defaults, and an apply button. The template side
 * shows clickable school cards, a divider, a file-path input row and a five-column Grid table. The
 * table is created once with a header row and refilled by FillTemplateTable on each analyze click.
 * The shared _status line reports the results of both the apply and the analyze buttons.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace ElvaLix.WordAddIn.Views.Panels
{
    /// <summary>
    /// 样式面板：预设样式 + 模板样式切换。
    /// </summary>
    internal class StyleLibraryPanel : PanelBase
    {
        /// <summary>
        /// Single status line shared by both modes; the apply button and the analyze button both
        /// write to it.
        /// </summary>
        private TextBlock _status;
        /// <summary>
        /// Container for every preset-mode control; SwitchMode toggles its visibility against
        /// _templatePanel.
        /// </summary>
        private StackPanel _presetPanel;
        private StackPanel _templatePanel;
        /// <summary>
        /// Kept as fields so the constructor can attach Checked handlers after both radios are
        /// created.
        /// </summary>
        private RadioButton _presetRadio;
        private RadioButton _templateRadio;

        public StyleLibraryPanel()
        {
            // Step header
            Border stepBlock = MakeStepBlock();
            // Everything below is stacked inside this panel, which becomes the step block's single
            // Child.
            StackPanel stepInner = new StackPanel();

            // Mode radios
            StackPanel radioRow = new StackPanel { Orientation = Orientation.Horizontal, Margin = new Thickness(0, 8, 6, 6) };
            // Both mode radios are built with the same first argument "style-mode", and only the
            // preset radio is created with the true flag.
            _presetRadio = Ui.MakeRadio("style-mode", "应用预设样式", true);
            _templateRadio = Ui.MakeRadio("style-mode", "应用模板样式", false);
            // Handlers are attached after the radios are built, so setting the initial checked
            // state cannot call SwitchMode while _presetPanel and _templatePanel are still null.
            _presetRadio.Checked += (s, e) => SwitchMode(true);
            _templateRadio.Checked += (s, e) => SwitchMode(false);
            radioRow.Children.Add(_presetRadio);
            radioRow.Children.Add(_templateRadio);
            stepInner.Children.Add(radioRow);

            // Status line
            _status = new TextBlock
            {
                FontSize = 12,
                Foreground = UiColors.TextSecondary,
                Margin = new Thickness(0, 0, 0, 8),
                MinHeight = 18,
            };
            stepInner.Children.Add(_status);

            // Preset panel
            _presetPanel = new StackPanel();
            // Order of children sets the visual order: line type, line widths, cards, then the
            // apply button at the bottom.
            _presetPanel.Children.Add(BuildBorderTypeRow());
            _presetPanel.Children.Add(BuildThreeLineWidths());
            _presetPanel.Children.Add(BuildStyleCardsGrid());
            _presetPanel.Children.Add(BuildPresetActions());
            stepInner.Children.Add(_presetPanel);

            // Template panel (hidden by default)
            _templatePanel = new StackPanel { Visibility = Visibility.Collapsed };
            _templatePanel.Children.Add(BuildSchoolSection());
            _templatePanel.Children.Add(BuildDivider());
            _templatePanel.Children.Add(BuildTemplateInputRow());
            _templatePanel.Children.Add(BuildTemplateTable());
            stepInner.Children.Add(_templatePanel);

            stepBlock.Child = stepInner;
            Children.Add(stepBlock);
            // Sets the initial visibility explicitly once both panels exist, matching the preset
            // radio's true flag.
            SwitchMode(true);
        }

        /// <summary>
        /// Shows exactly one of the two panels: preset true gives preset Visible and template
        /// Collapsed, false gives the reverse. Collapsed rather than Hidden means the hidden panel
        /// takes no layout space.
        /// </summary>
        private void SwitchMode(bool preset)
        {
            _presetPanel.Visibility = preset ? Visibility.Visible : Visibility.Collapsed;
            _templatePanel.Visibility = preset ? Visibility.Collapsed : Visibility.Visible;
        }

        // ── Border type row ──
        private UIElement BuildBorderTypeRow()
        {
            // Horizontal row: bold label followed by two radios that share the "table-border-type"
            // argument; the three-line option is built with the true flag.
            StackPanel sp = new StackPanel { Orientation = Orientation.Horizontal };
            sp.Children.Add(new TextBlock
            {
                Text = "表格线型",
                FontSize = 13,
                FontWeight = FontWeights.SemiBold,
                Foreground = UiColors.TextAccent,
                VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(0, 0, 14, 0),
            });
            sp.Children.Add(Ui.MakeRadio("table-border-type", "三线表", true));
            sp.Children.Add(Ui.MakeRadio("table-border-type", "所有框线", false));

            return new Border
            {
                Child = sp,
                Background = UiColors.TintBlue,
                BorderBrush = UiColors.BorderSoft,
                BorderThickness = new Thickness(1),
                CornerRadius = new CornerRadius(6),
                Padding = new Thickness(12, 10, 12, 10),
                Margin = new Thickness(0, 8, 0, 0),
            };
        }

        // ── Three-line widths ──
        private UIElement BuildThreeLineWidths()
        {
            // Horizontal row of a heading and three label, text box and unit groups for the top,
            // header and bottom line widths.
            StackPanel sp = new StackPanel { Orientation = Orientation.Horizontal };
            sp.Children.Add(new TextBlock
            {
                Text = "三线表线宽",
                FontSize = 13,
                FontWeight = FontWeights.SemiBold,
                Foreground = UiColors.TextAccent,
                VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(0, 0, 16, 0),
            });
            // Default widths are given as text, 1.5, 0.75 and 1.5, and each box shows its default
            // when the panel is built.
            sp.Children.Add(WidthItem("顶线", "1.5"));
            sp.Children.Add(WidthItem("表头线", "0.75"));
            sp.Children.Add(WidthItem("底线", "1.5"));

            return new Border
            {
                Child = sp,
                Background = UiColors.TintBlueSoft,
                BorderBrush = UiColors.BorderSoft,
                BorderThickness = new Thickness(1),
                CornerRadius = new CornerRadius(6),
                Padding = new Thickness(12, 8, 12, 10),
                Margin = new Thickness(0, 6, 0, 0),
            };
        }

        /// <summary>
        /// Builds one label, input and unit group; the TextBox starts with the given value and is
        /// 64 wide so values such as 0.75 fit.
        /// </summary>
        private UIElement WidthItem(string label, string value)
        {
            StackPanel sp = new StackPanel { Orientation = Orientation.Horizontal, Margin = new Thickness(0, 0, 16, 0) };
            sp.Children.Add(new TextBlock
            {
                Text = label,
                FontSize = 13,
                Foreground = UiColors.TextDark,
                VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(0, 0, 6, 0),
            });
            TextBox tb = new TextBox
            {
                Text = value,
                Width = 64,
                FontSize = 13,
                Padding = new Thickness(6, 4, 6, 4),
                BorderBrush = UiColors.FieldBorder,
                BorderThickness = new Thickness(1),
                Template = Themes.TextBoxTemplate,
                VerticalContentAlignment = VerticalAlignment.Center,
            };
            sp.Children.Add(tb);
            // Unit label placed after the box, with a left margin separating it from the input.
            sp.Children.Add(new TextBlock
            {
                Text = "磅",
                FontSize = 13,
                Foreground = UiColors.TextDark,
                VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(6, 0, 0, 0),
            });
            return sp;
        }

        // ── Style cards grid ──
        private UIElement BuildStyleCardsGrid()
        {
            // WrapPanel reflows the fixed-width cards into as many columns as the panel width
            // allows.
            WrapPanel grid = new WrapPanel
            {
                Margin = new Thickness(0, 8, 0, 0),
            };

            // One StyleCard per entry in StylePresetData.Defaults, in list order, so the eight
            // defaults give eight cards.
            foreach (StylePresetData p in StylePresetData.Defaults)
            {
                StyleCard card = new StyleCard(p);
                card.Margin = new Thickness(0, 0, 10, 10);
                // With width 200 plus the 10 right margin, each card occupies 210 horizontally; a
                // panel about 640 wide fits three per row.
                card.Width = 200;
                grid.Children.Add(card);
            }
            return grid;
        }

        // ── Preset actions ──
        private UIElement BuildPresetActions()
        {
            // The click handler only writes a confirmation to the shared _status line.
            Button applyBtn = Ui.PrimaryButton("应用到 Word");
            applyBtn.Click += (s, e) => { _status.Text = "预设样式已应用到 Word 文档。"; };
            // Right-aligned row holding the single apply button, added through a collection
            // initializer.
            return new StackPanel
            {
                Orientation = Orientation.Horizontal,
                HorizontalAlignment = HorizontalAlignment.Right,
                Margin = new Thickness(0, 10, 0, 0),
                Children = { applyBtn },
            };
        }

        // ── School section ──
        private WrapPanel _schoolGrid;
        /// <summary>
        /// Separate status line for school selection, so picking a school does not overwrite the
        /// shared _status.
        /// </summary>
        private TextBlock _schoolStatus;

        private UIElement BuildSchoolSection()
        {
            // Vertical section: header row, the grid of school cards, then _schoolStatus beneath
            // them.
            StackPanel sp = new StackPanel { Margin = new Thickness(0, 0, 0, 12) };

            // Header
            StackPanel hdr = new StackPanel { Orientation = Orientation.Horizontal, Margin = new Thickness(0, 0, 0, 8) };
            hdr.Children.Add(new TextBlock
            {
                Text = "学校样式模板",
                FontSize = 13,
                FontWeight = FontWeights.SemiBold,
                Foreground = UiColors.TextAccent,
            });
            hdr.Children.Add(new TextBlock
            {
                Text = "点击学校卡片，将样式应用到「应用预设样式」区域",
                FontSize = 12,
                Foreground = UiColors.TextGray,
                Margin = new Thickness(8, 0, 0, 0),
                VerticalAlignment = VerticalAlignment.Center,
            });
            sp.Children.Add(hdr);

            // Kept in a field because each card's click handler walks its children to clear the
            // previous selection.
            _schoolGrid = new WrapPanel();
            // Each inner array is a name and description pair; index 0 becomes the card title and
            // index 1 its subtitle.
            string[][] schools = new string[][]
            {
                new[] { "清华大学", "清华学位论文规范模板" },
                new[] { "北京大学", "北大学位论文规范模板" },
                new[] { "浙江大学", "浙大学位论文规范模板" },
                new[] { "复旦大学", "复旦学位论文规范模板" },
                new[] { "上海交大", "上交学位论文规范模板" },
                new[] { "武汉大学", "武大学位论文规范模板" },
            };
            foreach (string[] s in schools)
            {
                // MakeSchoolCard closes over its own name and card, so each card's handlers act on
                // that card only.
                _schoolGrid.Children.Add(MakeSchoolCard(s[0], s[1]));
            }
            sp.Children.Add(_schoolGrid);

            _schoolStatus = new TextBlock { FontSize = 12, Foreground = UiColors.TextGray, Margin = new Thickness(0, 8, 0, 0) };
            sp.Children.Add(_schoolStatus);

            return sp;
        }

        /// <summary>
        /// Returns a 150-wide clickable card that handles its own hover highlight and single
        /// selection within _schoolGrid.
        /// </summary>
        private Border MakeSchoolCard(string name, string desc)
        {
            StackPanel inner = new StackPanel();
            inner.Children.Add(new TextBlock
            {
                Text = name,
                FontSize = 13,
                FontWeight = FontWeights.SemiBold,
                Foreground = UiColors.TextAccentDeep,
                Margin = new Thickness(0, 0, 0, 4),
            });
            inner.Children.Add(new TextBlock
            {
                Text = desc,
                FontSize = 12,
                Foreground = UiColors.TextGray,
                TextWrapping = TextWrapping.Wrap,
            });

            Border card = new Border
            {
                Child = inner,
                Background = UiColors.Surface,
                BorderBrush = UiColors.BorderSoft,
                BorderThickness = new Thickness(1),
                CornerRadius = new CornerRadius(6),
                Padding = new Thickness(10),
                Width = 150,
                Margin = new Thickness(0, 0, 10, 10),
                Cursor = Cursors.Hand,
            };

            // Hover tint is skipped for the selected card, recognised by its Background being the
            // same UiColors.SchoolSelected brush assigned on click, so the accent border survives
            // mouse movement.
            card.MouseEnter += (s, e) =>
            {
                if (card.Background != UiColors.SchoolSelected)
                    card.BorderBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#8EA2EF"));
            };
            // Restores the normal border on leave, again leaving the selected card's accent border
            // untouched.
            card.MouseLeave += (s, e) =>
            {
                if (card.Background != UiColors.SchoolSelected)
                    card.BorderBrush = UiColors.BorderSoft;
            };
            // Selection is single: every Border in _schoolGrid is first reset to surface
            // background and soft border, then this card is marked. Clicking card A then card B
            // leaves only B highlighted.
            card.MouseLeftButtonUp += (s, e) =>
            {
                foreach (UIElement c in _schoolGrid.Children)
                {
                    Border b = c as Border;
                    // Children that are not Border give null from the as cast and are skipped.
                    if (b != null) { b.Background = UiColors.Surface; b.BorderBrush = UiColors.BorderSoft; }
                }
                card.Background = UiColors.SchoolSelected;
                card.BorderBrush = UiColors.TextAccent;
                // The status message uses the captured name, so it names the card that was
                // clicked.
                _schoolStatus.Text = "已应用「" + name + "」样式模板。";
            };

            return card;
        }

        // ── Divider ──
        private UIElement BuildDivider()
        {
            // Three columns of star, Auto and star: the two equal star columns split the remaining
            // width, so the label stays centred between two lines.
            Grid div = new Grid();
            div.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            div.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            div.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            // A one-pixel-high Border centred vertically draws the left rule next to the label's
            // text.
            Border line1 = new Border { Height = 1, Background = UiColors.Divider, VerticalAlignment = VerticalAlignment.Center };
            Grid.SetColumn(line1, 0);
            div.Children.Add(line1);

            // Horizontal margin keeps a 12-wide gap between the text and each rule.
            TextBlock tb = new TextBlock
            {
                Text = "或分析本地模板文件",
                FontSize = 12,
                Foreground = UiColors.TextGray,
                Margin = new Thickness(12, 0, 12, 0),
            };
            Grid.SetColumn(tb, 1);
            div.Children.Add(tb);

            Border line2 = new Border { Height = 1, Background = UiColors.Divider, VerticalAlignment = VerticalAlignment.Center };
            Grid.SetColumn(line2, 2);
            div.Children.Add(line2);

            return new StackPanel
            {
                Margin = new Thickness(0, 12, 0, 10),
                Children = { div },
            };
        }

        // ── Template input ──
        private UIElement BuildTemplateInputRow()
        {
            // Grid row of select button, path input and analyze button; the input's star column
            // absorbs all width the two Auto button columns leave.
            Button selectBtn = Ui.DefaultButton("选择文件");
            TextBox input = Ui.FieldInput("模板文件本地路径，例如 D:\\templates\\demo.docx");
            // MinWidth keeps the input usable when the panel is narrow.
            input.MinWidth = 100;
            Button analyzeBtn = Ui.PrimaryButton("分析模板");
            // Analyze rebuilds the table first and then writes the shared status line, so the
            // message appears together with the refreshed rows.
            analyzeBtn.Click += (s, e) => { FillTemplateTable(); _status.Text = "模板分析完成，已识别以下样式。"; };

            Grid row = new Grid { Margin = new Thickness(0, 6, 0, 0) };
            row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            Grid.SetColumn(selectBtn, 0);
            Grid.SetColumn(input, 1);
            Grid.SetColumn(analyzeBtn, 2);
            // Right margins on the first two controls space the three items, leaving the last one
            // flush right.
            selectBtn.Margin = new Thickness(0, 0, 8, 0);
            input.Margin = new Thickness(0, 0, 8, 0);
            row.Children.Add(selectBtn);
            row.Children.Add(input);
            row.Children.Add(analyzeBtn);
            return row;
        }

        // ── Template analysis table ──
        private Grid _templateTable;

        /// <summary>
        /// Creates the table grid once with its five column definitions and header row; data rows
        /// are added later only by FillTemplateTable.
        /// </summary>
        private UIElement BuildTemplateTable()
        {
            _templateTable = new Grid();

            // Header
            _templateTable.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star), MinWidth = 80 });
            _templateTable.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto, MinWidth = 80 });
            _templateTable.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(48) });
            _templateTable.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(48) });
            _templateTable.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(72) });

            // Headers must be added while RowDefinitions is empty or has only row 0;
            // AddTemplateHeader creates row 0 on its first call.
            AddTemplateHeader(0, "样式名");
            AddTemplateHeader(1, "中文字体");
            AddTemplateHeader(2, "字体大小");
            AddTemplateHeader(3, "加粗");
            AddTemplateHeader(4, "操作");

            // The outer Border draws the table's outline around cells that each draw only their
            // own right and bottom edges.
            return new Border
            {
                Child = _templateTable,
                Background = UiColors.Surface,
                BorderBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#DDDDDD")),
                BorderThickness = new Thickness(1),
                Margin = new Thickness(0, 10, 0, 0),
            };
        }

        /// <summary>
        /// Replaces the data rows and keeps the header, so repeated analyze clicks show one set of
        /// rows rather than appending duplicates.
        /// </summary>
        private void FillTemplateTable()
        {
            // Remove data rows but keep header
            for (int i = _templateTable.Children.Count - 1; i >= 0; i--)
            {
                if (Grid.GetRow(_templateTable.Children[i]) > 0)
                    _templateTable.Children.RemoveAt(i);
            }
            // Trims row definitions back to the header's single row, so AddTemplateRow starts
            // again at index 1.
            while (_templateTable.RowDefinitions.Count > 1)
                _templateTable.RowDefinitions.RemoveAt(_templateTable.RowDefinitions.Count - 1);

            // Each inner array gives name, Chinese font, size and bold flag, in the order
            // AddTemplateRow takes them.
            string[][] rows = new string[][]
            {
                new[] { "一级标题", "黑体", "22", "是" },
                new[] { "二级标题", "黑体", "16", "是" },
                new[] { "三级标题", "黑体", "14", "是" },
                new[] { "四级标题", "黑体", "12", "是" },
                new[] { "正文", "宋体", "12", "否" },
                new[] { "参考文献", "宋体", "10.5", "否" },
            };

            // Six rows are appended; with only the header left, they land in grid rows 1 through
            // 6.
            foreach (string[] r in rows) AddTemplateRow(r[0], r[1], r[2], r[3]);
        }

        /// <summary>
        /// Adds one header cell in row 0; only the first call, when RowDefinitions is empty,
        /// creates that row, so all five headers share it.
        /// </summary>
        private void AddTemplateHeader(int col, string text)
        {
            if (_templateTable.RowDefinitions.Count == 0)
                _templateTable.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            // Header cells draw right and bottom edges only, so neighbouring cells never draw a
            // doubled line.
            Border bd = new Border
            {
                Background = UiColors.HeaderBg,
                BorderBrush = UiColors.Border,
                BorderThickness = new Thickness(0, 0, 1, 1),
                Padding = new Thickness(6, 6, 6, 6),
                Child = new TextBlock { Text = text, FontSize = 12, FontWeight = FontWeights.SemiBold },
            };
            Grid.SetColumn(bd, col);
            Grid.SetRow(bd, 0);
            _templateTable.Children.Add(bd);
        }

        /// <summary>
        /// The new row's index equals the current RowDefinitions count, taken before adding, so
        /// with header only the first data row is 1, the next 2, and so on.
        /// </summary>
        private void AddTemplateRow(string name, string font, string size, string bold)
        {
            int rowIdx = _templateTable.RowDefinitions.Count;
            _templateTable.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            AddTemplateCell(0, rowIdx, name);
            AddTemplateCell(1, rowIdx, font);
            AddTemplateCell(2, rowIdx, size);
            AddTemplateCell(3, rowIdx, bold);

            // The action column holds an underlined link-style TextBlock instead of plain text.
            TextBlock act = new TextBlock
            {
                Text = "修改",
                FontSize = 12,
                Foreground = UiColors.Link,
                Cursor = Cursors.Hand,
                TextDecorations = TextDecorations.Underline,
                HorizontalAlignment = HorizontalAlignment.Center,
            };
            // Passes null text with explicit content; AddTemplateCell uses the content and ignores
            // the text.
            AddTemplateCell(4, rowIdx, null, act);
        }

        /// <summary>
        /// Uses content when given; otherwise it wraps text in a TextBlock, and a null text shows
        /// as an empty cell.
        /// </summary>
        private void AddTemplateCell(int col, int row, string text, UIElement content = null)
        {
            Border bd = new Border
            {
                BorderBrush = UiColors.Border,
                BorderThickness = new Thickness(0, 0, 1, 1),
                Padding = new Thickness(6, 6, 6, 6),
                Child = content ?? new TextBlock { Text = text ?? "", FontSize = 12 },
            };
            Grid.SetColumn(bd, col);
            Grid.SetRow(bd, row);
            _templateTable.Children.Add(bd);
        }
    }

    /// <summary>样式预设数据。</summary>
    internal class StylePresetData
    {
        /// <summary>
        /// Field values are display strings; SizeLabel holds a size name rather than a number.
        /// </summary>
        public string Name, FontEastAsia, FontAscii, SizeLabel;
        public string SpacingBefore, SpacingAfter, LineSpacing;
        public string Alignment, IndentSpecial;
        /// <summary>
        /// Bold is true for the four heading entries and false for the other four.
        /// </summary>
        public bool Bold;

        /// <summary>
        /// One shared static list; BuildStyleCardsGrid reads it in order, so changing it changes
        /// every panel's cards and their order.
        /// </summary>
        public static readonly List<StylePresetData> Defaults = new List<StylePresetData>
        {
            new StylePresetData { Name = "一级标题", FontEastAsia = "黑体", FontAscii = "Times New Roman", SizeLabel = "二号", SpacingBefore = "0", SpacingAfter = "0", LineSpacing = "单倍行距", Alignment = "左对齐", IndentSpecial = "（无）", Bold = true },
            new StylePresetData { Name = "二级标题", FontEastAsia = "黑体", FontAscii = "Times New Roman", SizeLabel = "三号", SpacingBefore = "0", SpacingAfter = "0", LineSpacing = "单倍行距", Alignment = "左对齐", IndentSpecial = "（无）", Bold = true },
            new StylePresetData { Name = "三级标题", FontEastAsia = "黑体", FontAscii = "Times New Roman", SizeLabel = "四号", SpacingBefore = "0", SpacingAfter = "0", LineSpacing = "单倍行距", Alignment = "左对齐", IndentSpecial = "（无）", Bold = true },
            new StylePresetData { Name = "四级标题", FontEastAsia = "黑体", FontAscii = "Times New Roman", SizeLabel = "小四", SpacingBefore = "0", SpacingAfter = "0", LineSpacing = "单倍行距", Alignment = "左对齐", IndentSpecial = "（无）", Bold = true },
            new StylePresetData { Name = "正文", FontEastAsia = "宋体", FontAscii = "Times New Roman", SizeLabel = "小四", SpacingBefore = "0", SpacingAfter = "0", LineSpacing = "单倍行距", Alignment = "两端对齐", IndentSpecial = "首行缩进", Bold = false },
            new StylePresetData { Name = "图片标题", FontEastAsia = "宋体", FontAscii = "Times New Roman", SizeLabel = "五号", SpacingBefore = "0", SpacingAfter = "0", LineSpacing = "单倍行距", Alignment = "居中", IndentSpecial = "（无）", Bold = false },
            new StylePresetData { Name = "表格标题", FontEastAsia = "宋体", FontAscii = "Times New Roman", SizeLabel = "五号", SpacingBefore = "0", SpacingAfter = "0", LineSpacing = "单倍行距", Alignment = "居中", IndentSpecial = "（无）", Bold = false },
            new StylePresetData { Name = "表格文本", FontEastAsia = "宋体", FontAscii = "Times New Roman", SizeLabel = "五号", SpacingBefore = "0", SpacingAfter = "0", LineSpacing = "单倍行距", Alignment = "居中", IndentSpecial = "（无）", Bold = false },
        };
    }
}
