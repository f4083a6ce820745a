/*
 * Builds, entirely in code, a paper-generation panel laid out as steps: a top row with a major
 * picker and a title field, a scan step, an outline table and a closing note. Clicking scan
 * briefly disables the button, then shows a fixed fact list and three template cards. Clicking a
 * card highlights it and reveals the apply button. Applying hides the cards, shows steps 3 and 4,
 * fills the outline with fixed rows, and writes the title to AppState before calling
 * ConfirmOutline. MajorPicker is a clickable bar that opens a two-column popup; picking a
 * right-column item copies its text onto the bar and closes the popup.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Threading;

namespace ElvaLix.WordAddIn.Views.Panels
{
    /// <summary>论文生成页：专业选择器 → 项目扫描 → 大纲确认 → 文献设置。</summary>
    class GeneratePanel : PanelBase
    {
        /// <summary>
        /// Placed in column 0 of the top grid; the title field sits beside it in column 1.
        /// </summary>
        private readonly MajorPicker _majorPicker;
        private readonly Button _scanButton;
        private readonly Border _profilePanel;
        private readonly Border _kbPanel;
        private readonly StackPanel _kbCandidates;
        private readonly Button _kbApplyButton;
        private readonly Border _step3Block;
        private readonly Border _step4Block;
        /// <summary>
        /// Created by BuildOutlineContainer during construction. Row 0 always holds the three
        /// header cells, and data rows start at row 1.
        /// </summary>
        private Grid _outlineGrid;
        /// <summary>
        /// Grid row index of the last data row added. FillOutline resets it to 0, and AddOutlineRow
        /// pre-increments it, so the first data row lands in row 1.
        /// </summary>
        private int _outlineRowCount;
        /// <summary>
        /// Index of the clicked template card, or -1 when none is chosen. Each call to
        /// RenderKbCandidates resets it to -1.
        /// </summary>
        private int _selectedKbIndex = -1;

        public GeneratePanel()
        {
            // 专业选择 + 题目
            var top = new Grid { Margin = new Thickness(0, 0, 0, 10) };
            // The picker gets a fixed 138-unit column and the title field takes all remaining
            // width.
            top.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(138) });
            top.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            _majorPicker = new MajorPicker { Margin = new Thickness(0, 0, 8, 0), VerticalAlignment = VerticalAlignment.Center };
            Grid.SetColumn(_majorPicker, 0);
            top.Children.Add(_majorPicker);

            var titleBox = Ui.FieldInput("请在此输入完整的论文题目");
            titleBox.VerticalAlignment = VerticalAlignment.Center;
            Grid.SetColumn(titleBox, 1);
            top.Children.Add(titleBox);
            // This grid must be the panel's first child, with the title field as its second child,
            // because GetPaperTitle finds the title by these positions.
            Children.Add(top);

            // 步骤 2
            var step2 = MakeStepBlock();
            var step2Inner = new StackPanel();
            step2Inner.Children.Add(Ui.StepTitle("步骤 2：关联源码"));
            step2Inner.Children.Add(Ui.StepDesc("上传毕设项目源码 zip 包，扫描后生成「项目事实清单」，正文将严格依据清单撰写。"));

            var fileButton = new Button
            {
                Content = "选择 zip 文件…",
                FontSize = 13,
                Padding = new Thickness(8, 6, 8, 6),
                Background = UiColors.Surface,
                Foreground = UiColors.Text,
                BorderBrush = UiColors.FieldBorder,
                BorderThickness = new Thickness(1),
                HorizontalAlignment = HorizontalAlignment.Left,
                Cursor = Cursors.Hand,
                Template = Themes.ButtonTemplate,
                Margin = new Thickness(0, 0, 0, 8),
            };
            step2Inner.Children.Add(fileButton);

            // The "block" variant of the primary button; its click runs ScanButton_Click.
            _scanButton = Ui.PrimaryButton("扫描项目源码", block: true);
            _scanButton.Click += ScanButton_Click;
            step2Inner.Children.Add(Ui.BtnRow(_scanButton));

            // 项目事实清单（默认隐藏）
            _profilePanel = new Border
            {
                Background = UiColors.PanelTint,
                BorderBrush = UiColors.Border,
                BorderThickness = new Thickness(1),
                Padding = new Thickness(8),
                Margin = new Thickness(0, 8, 0, 0),
                Visibility = Visibility.Collapsed,
            };
            // The fact list stays collapsed until a scan finishes; its text is fixed and is never
            // replaced by any code here.
            var profileInner = new StackPanel();
            profileInner.Children.Add(new TextBlock
            {
                Text = "项目事实清单（扫描结果）",
                FontSize = 13,
                FontWeight = FontWeights.SemiBold,
                Margin = new Thickness(0, 0, 0, 8),
            });
            // Read-only and capped at 160 units high, so longer text scrolls inside the box
            // instead of stretching the step.
            var profileText = new TextBox
            {
                IsReadOnly = true,
                Template = Themes.TextBoxTemplate,
                FontFamily = new FontFamily("Consolas, Courier New"),
                FontSize = 11,
                TextWrapping = TextWrapping.Wrap,
                BorderBrush = UiColors.FieldBorderLight,
                BorderThickness = new Thickness(1),
                Background = UiColors.Surface,
                MaxHeight = 160,
                VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
                Text = "语言: Java / Spring Boot\nWeb: Vue 3 + Element Plus\n数据库: MySQL 8\n构建: Maven\n模块: 用户/订单/商品/支付",
            };
            profileInner.Children.Add(profileText);
            _profilePanel.Child = profileInner;
            step2Inner.Children.Add(_profilePanel);

            // 知识库模板匹配（默认隐藏）
            _kbPanel = new Border
            {
                Background = UiColors.PanelTint,
                BorderBrush = UiColors.Border,
                BorderThickness = new Thickness(1),
                Padding = new Thickness(8),
                Margin = new Thickness(0, 8, 0, 0),
                Visibility = Visibility.Collapsed,
            };
            var kbInner = new StackPanel();
            kbInner.Children.Add(new TextBlock
            {
                Text = "匹配到以下大纲模板",
                FontSize = 13,
                FontWeight = FontWeights.SemiBold,
                Margin = new Thickness(0, 0, 0, 8),
            });
            // Emptied and refilled by RenderKbCandidates, which expects every child to be a card
            // Border whose position matches its index.
            _kbCandidates = new StackPanel();
            kbInner.Children.Add(_kbCandidates);
            _kbApplyButton = Ui.PrimaryButton("采用所选模板", block: true);
            // Hidden until a card is clicked, so the template cannot be applied before one is
            // chosen.
            _kbApplyButton.Visibility = Visibility.Collapsed;
            _kbApplyButton.Click += KbApplyButton_Click;
            kbInner.Children.Add(Ui.BtnRow(_kbApplyButton));
            _kbPanel.Child = kbInner;
            step2Inner.Children.Add(_kbPanel);

            step2.Child = step2Inner;
            Children.Add(step2);

            // 步骤 3：大纲确认（默认隐藏）
            _step3Block = MakeStepBlock();
            var step3Inner = new StackPanel();
            step3Inner.Children.Add(Ui.StepTitle("步骤 3：确认大纲"));
            // Calling this here assigns _outlineGrid, which FillOutline needs before the apply
            // button can be clicked.
            step3Inner.Children.Add(BuildOutlineContainer());
            step3Inner.Children.Add(Ui.BtnRow(
                Ui.DefaultButton("插入标题", block: true),
                Ui.DefaultButton("追加标题", block: true)));
            _step3Block.Child = step3Inner;
            // Step 3 and step 4 both stay collapsed until KbApplyButton_Click reveals them.
            _step3Block.Visibility = Visibility.Collapsed;
            Children.Add(_step3Block);

            // 步骤 4
            _step4Block = MakeStepBlock();
            var step4Inner = new StackPanel();
            step4Inner.Children.Add(Ui.StepTitle("步骤 4：参考文献引用"));
            step4Inner.Children.Add(Ui.StepDesc("请切换到「文献参考」标签页，设置中英文文献数量并从知识库匹配。确认文献后，在文献参考页生成正文。"));
            _step4Block.Child = step4Inner;
            _step4Block.Visibility = Visibility.Collapsed;
            Children.Add(_step4Block);
        }

        /// <summary>
        /// No scanning happens here. The button shows a busy label and is disabled, and the restore
        /// work is queued at Background priority, which is below render priority. The busy state
        /// can therefore be drawn before the callback re-enables the button and reveals the
        /// results.
        /// </summary>
        private void ScanButton_Click(object sender, RoutedEventArgs e)
        {
            _scanButton.Content = "正在扫描…";
            _scanButton.IsEnabled = false;

            Dispatcher.BeginInvoke(new Action(() =>
            {
                _scanButton.Content = "扫描项目源码";
                _scanButton.IsEnabled = true;
                _profilePanel.Visibility = Visibility.Visible;
                _kbPanel.Visibility = Visibility.Visible;
                // Runs on every scan, so a repeat scan rebuilds the cards and drops any earlier
                // selection.
                RenderKbCandidates();
            }), DispatcherPriority.Background);
        }

        /// <summary>
        /// Rebuilds the three template cards from two parallel arrays and wires each card's click
        /// to the selection logic.
        /// </summary>
        private void RenderKbCandidates()
        {
            // Clearing the cards and resetting the index keeps repeated scans from stacking
            // duplicate cards or leaving the apply button visible with no card highlighted.
            _kbCandidates.Children.Clear();
            _selectedKbIndex = -1;
            _kbApplyButton.Visibility = Visibility.Collapsed;

            // Index i reads both names and descs, so descs must have at least as many entries as
            // names.
            string[] names = { "管理系统通用模板", "Spring Boot 单体模板", "前后端分离模板" };
            string[] descs = {
                "适用于 CRUD 管理系统，含需求/设计/实现/测试章节",
                "侧重后端服务架构与接口设计",
                "前后端分离项目，含前端工程化内容",
            };

            for (int i = 0; i < names.Length; i++)
            {
                // The loop variable is copied because all closures in a C# for loop share one
                // variable. Without the copy, every card's handler would see i after the loop
                // ended, which is 3.
                int idx = i;
                var card = new Border
                {
                    Background = UiColors.Surface,
                    BorderBrush = UiColors.Border,
                    BorderThickness = new Thickness(1),
                    Padding = new Thickness(8, 6, 8, 6),
                    Margin = new Thickness(0, 0, 0, 4),
                    Cursor = Cursors.Hand,
                };
                var cardInner = new StackPanel();
                cardInner.Children.Add(new TextBlock { Text = names[i], FontSize = 13, FontWeight = FontWeights.SemiBold });
                cardInner.Children.Add(new TextBlock
                {
                    Text = descs[i],
                    FontSize = 12,
                    Foreground = UiColors.TextSecondary,
                    Margin = new Thickness(0, 2, 0, 0),
                    TextWrapping = TextWrapping.Wrap,
                });
                card.Child = cardInner;
                card.MouseLeftButtonUp += (s, ev) =>
                {
                    _selectedKbIndex = idx;
                    // Recolors every card so exactly one is highlighted. This relies on each
                    // card's position j matching its idx. For example, clicking the second card
                    // gives child 1 the RowSelected background and the Text border, while children
                    // 0 and 2 go back to Surface.
                    for (int j = 0; j < _kbCandidates.Children.Count; j++)
                    {
                        if (_kbCandidates.Children[j] is Border b)
                        {
                            b.BorderBrush = (j == idx) ? UiColors.Text : UiColors.Border;
                            b.Background = (j == idx) ? UiColors.RowSelected : UiColors.Surface;
                        }
                    }
                    _kbApplyButton.Visibility = Visibility.Visible;
                };
                _kbCandidates.Children.Add(card);
            }
        }

        /// <summary>
        /// Hides the template cards, shows steps 3 and 4, and fills the outline. The title is read
        /// only at this moment, so later edits to the field do not reach AppState.PaperTitle.
        /// </summary>
        private void KbApplyButton_Click(object sender, RoutedEventArgs e)
        {
            _kbPanel.Visibility = Visibility.Collapsed;
            _step3Block.Visibility = Visibility.Visible;
            _step4Block.Visibility = Visibility.Visible;
            // The outline is filled before ConfirmOutline is called, so its rows are in place when
            // the outline is confirmed.
            FillOutline();
            AppState.PaperTitle = GetPaperTitle();
            AppState.ConfirmOutline();
        }

        /// <summary>
        /// Finds the title field by position: the panel's first child must be a Grid with at least
        /// two children. The second child may be a TextBox itself or a Border whose Child is a
        /// TextBox. Any other shape falls through to the default.
        /// </summary>
        private string GetPaperTitle()
        {
            if (Children[0] is Grid top && top.Children.Count > 1)
            {
                var tb = top.Children[1] as TextBox ?? (top.Children[1] as Border)?.Child as TextBox;
                if (tb != null)
                {
                    var text = tb.Text;
                    var tag = tb.Tag as string;
                    // The placeholder may be kept in Tag and shown as Text, so text equal to Tag
                    // counts as empty; an empty, blank or placeholder title returns the fixed
                    // default below.
                    if (!string.IsNullOrWhiteSpace(text) && text != tag)
                    {
                        return text.Trim();
                    }
                }
            }
            // Fixed fallback title, used when the field is missing, blank or still shows its
            // placeholder.
            return "基于Spring Boot的电商管理系统";
        }

        /// <summary>
        /// Sets up a three-column table: a fixed 72-unit level column, a title column that takes
        /// the remaining width, and an operations column sized to its content. The three header
        /// cells go in row 0, and the grid is returned inside whatever BuildOutlineWrap produces.
        /// </summary>
        private UIElement BuildOutlineContainer()
        {
            _outlineGrid = new Grid();
            _outlineGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(72) });
            _outlineGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            _outlineGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            // AddOutlineHeader takes its column from the current child count, so these calls must
            // come first and in this order: 级别 lands in column 0, 标题 in 1 and 操作 in 2.
            AddOutlineHeader("级别");
            AddOutlineHeader("标题");
            AddOutlineHeader("操作");

            return BuildOutlineWrap(_outlineGrid);
        }

        /// <summary>
        /// Can safely run again: it strips every data row and cell but keeps the header, then adds
        /// the same eight fixed rows.
        /// </summary>
        private void FillOutline()
        {
            _outlineRowCount = 0;
            // 移除现有行（保留表头）
            while (_outlineGrid.RowDefinitions.Count > 1)
            {
                // Removing index 1 until one definition is left keeps only the header row
                // definition at index 0.
                _outlineGrid.RowDefinitions.RemoveAt(1);
            }
            // Walking backwards means each removal only shifts children that have already been
            // checked, so no cell is skipped.
            for (int i = _outlineGrid.Children.Count - 1; i >= 0; i--)
            {
                if (Grid.GetRow(_outlineGrid.Children[i]) > 0)
                {
                    _outlineGrid.Children.RemoveAt(i);
                }
            }

            // Indent 0 marks a chapter. The 1.1 row uses indent 1 and its title text also starts
            // with two spaces.
            AddOutlineRow("1", "绪论", 0);
            AddOutlineRow("1.1", "  研究背景与意义", 1);
            AddOutlineRow("2", "相关技术介绍", 0);
            AddOutlineRow("3", "系统需求分析", 0);
            AddOutlineRow("4", "系统设计", 0);
            AddOutlineRow("5", "系统实现", 0);
            AddOutlineRow("6", "系统测试", 0);
            AddOutlineRow("7", "总结与展望", 0);
        }

        /// <summary>
        /// Adds one header cell to row 0, creating that row only on the first call. The cell's
        /// column equals the number of children already in the grid, which is correct only while
        /// the grid holds nothing but header cells.
        /// </summary>
        private void AddOutlineHeader(string text)
        {
            if (_outlineGrid.RowDefinitions.Count == 0)
            {
                _outlineGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            }
            var cell = new Border
            {
                Background = UiColors.HeaderBg,
                BorderBrush = UiColors.Border,
                BorderThickness = new Thickness(0, 0, 1, 1),
                Padding = new Thickness(6, 4, 6, 4),
                Child = new TextBlock { Text = text, FontWeight = FontWeights.SemiBold, FontSize = 13 },
            };
            Grid.SetColumn(cell, _outlineGrid.Children.Count);
            Grid.SetRow(cell, 0);
            _outlineGrid.Children.Add(cell);
        }

        /// <summary>
        /// Appends a data row of three cells: level, indented title and a horizontal strip of four
        /// underlined text items.
        /// </summary>
        private void AddOutlineRow(string level, string title, int indent)
        {
            // Pre-incrementing makes the first row after a reset index 1, directly below the
            // header, and the next RowDefinition is added to match.
            int row = ++_outlineRowCount;
            _outlineGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            var cellLevel = new Border
            {
                BorderBrush = UiColors.Border,
                BorderThickness = new Thickness(0, 0, 1, 1),
                Padding = new Thickness(6, 4, 6, 4),
                Child = new TextBlock { Text = level, FontSize = 13 },
            };
            Grid.SetColumn(cellLevel, 0);
            Grid.SetRow(cellLevel, row);
            _outlineGrid.Children.Add(cellLevel);

            var cellTitle = new Border
            {
                BorderBrush = UiColors.Border,
                BorderThickness = new Thickness(0, 0, 1, 1),
                Padding = new Thickness(6 + indent * 20, 4, 6, 4),
                Child = new TextBlock { Text = title, FontSize = 13 },
            };
            Grid.SetColumn(cellTitle, 1);
            Grid.SetRow(cellTitle, row);
            _outlineGrid.Children.Add(cellTitle);

            var opsPanel = new StackPanel { Orientation = Orientation.Horizontal };
            // The four items are plain TextBlocks styled like links by MakeLink; no click handlers
            // are attached to them here.
            opsPanel.Children.Add(MakeLink("插入"));
            opsPanel.Children.Add(MakeLink("删除"));
            opsPanel.Children.Add(MakeLink("升"));
            opsPanel.Children.Add(MakeLink("降"));

            var cellOps = new Border
            {
                BorderBrush = UiColors.Border,
                BorderThickness = new Thickness(0, 0, 0, 1),
                Padding = new Thickness(6, 4, 6, 4),
                Child = opsPanel,
            };
            Grid.SetColumn(cellOps, 2);
            Grid.SetRow(cellOps, row);
            _outlineGrid.Children.Add(cellOps);
        }

        /// <summary>
        /// Returns a new underlined TextBlock in the link color with a hand cursor and a 6-unit
        /// right gap, so adjacent items stay apart.
        /// </summary>
        private static TextBlock MakeLink(string text) => new TextBlock
        {
            Text = text,
            FontSize = 12,
            Foreground = UiColors.Link,
            Margin = new Thickness(0, 0, 6, 0),
            Cursor = Cursors.Hand,
            TextDecorations = TextDecorations.Underline,
        };
    }

    /// <summary>专业选择 Picker：触发条 + 级联弹出面板。</summary>
    class MajorPicker : UserControl
    {
        /// <summary>
        /// Each inner array describes one group. RenderGroups uses only element [1] as the group's
        /// label.
        /// </summary>
        private static readonly string[][] Groups = new[]
        {
            new[]{ "1", "软件工程", "管理系统", "小程序" },
        };

        /// <summary>
        /// The right column always lists these entries, whichever group is active.
        /// </summary>
        private static readonly string[] Tags = { "管理系统", "小程序" };

        private readonly Border _trigger;
        private readonly Popup _popup;
        private readonly StackPanel _groupList;
        private readonly StackPanel _itemList;

        public MajorPicker()
        {
            var outer = new Grid();
            _trigger = new Border
            {
                Height = 28,
                BorderBrush = UiColors.FieldBorder,
                BorderThickness = new Thickness(1),
                CornerRadius = new CornerRadius(2),
                Background = UiColors.Surface,
                Cursor = Cursors.Hand,
                Padding = new Thickness(6, 2, 6, 2),
                VerticalAlignment = VerticalAlignment.Center,
                Child = BuildTriggerContent("请选择"),
            };
            // Clicking the bar opens the popup. Because StaysOpen is false, a click outside closes
            // it again, and hovering the bar tints its background.
            _trigger.MouseLeftButtonUp += (s, e) => { _popup.IsOpen = true; };
            _trigger.MouseEnter += (s, e) => { _trigger.Background = UiColors.HeaderBg; };
            _trigger.MouseLeave += (s, e) => { _trigger.Background = UiColors.Surface; };
            outer.Children.Add(_trigger);

            // Opens 6 units below the bar. AllowsTransparency is set so the fade animation and the
            // rounded corners of the panel can be shown.
            _popup = new Popup
            {
                Placement = PlacementMode.Bottom,
                PlacementTarget = _trigger,
                StaysOpen = false,
                AllowsTransparency = true,
                PopupAnimation = PopupAnimation.Fade,
                VerticalOffset = 6,
            };

            // Fixed 420 units wide and at least 200 high, whatever size the bar is.
            var panelBorder = new Border
            {
                Width = 420,
                MinHeight = 200,
                BorderBrush = UiColors.BorderSoft,
                BorderThickness = new Thickness(1),
                CornerRadius = new CornerRadius(10),
                Background = UiColors.Surface,
            };

            var panelCols = new Grid();
            // Star widths of 46 and 54 split the panel roughly 46% to 54% between the group column
            // and the item column.
            panelCols.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(46, GridUnitType.Star) });
            panelCols.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(54, GridUnitType.Star) });

            // 左栏：一级分类
            var leftScroll = new ScrollViewer { VerticalScrollBarVisibility = ScrollBarVisibility.Auto };
            _groupList = new StackPanel { Margin = new Thickness(0, 8, 0, 8) };
            leftScroll.Content = _groupList;
            var leftBorder = new Border
            {
                Child = leftScroll,
                BorderBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#EDF1FF")),
                BorderThickness = new Thickness(0, 0, 1, 0),
            };
            Grid.SetColumn(leftBorder, 0);
            panelCols.Children.Add(leftBorder);

            // 右栏：二级项目
            var rightScroll = new ScrollViewer { VerticalScrollBarVisibility = ScrollBarVisibility.Auto };
            _itemList = new StackPanel { Margin = new Thickness(0, 8, 0, 8) };
            rightScroll.Content = _itemList;
            Grid.SetColumn(rightScroll, 1);
            panelCols.Children.Add(rightScroll);

            panelBorder.Child = panelCols;
            _popup.Child = panelBorder;

            // Both columns are filled at construction, so items are listed before any group is
            // clicked; no group starts out active.
            RenderGroups();
            RenderItems(Tags, -1);

            // The popup is hosted in a wrapper grid inside the picker. Its content appears in a
            // separate popup window, not in the picker's own layout.
            var wrapper = new Grid();
            wrapper.Children.Add(_popup);
            outer.Children.Add(wrapper);

            Content = outer;
        }

        /// <summary>
        /// Builds the bar's content: a placeholder-colored label in a star column and a small
        /// chevron in an auto-sized column. SetTriggerLabel relies on the label being the grid's
        /// first child.
        /// </summary>
        private static Grid BuildTriggerContent(string label)
        {
            var grid = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                    new ColumnDefinition { Width = GridLength.Auto },
                }
            };
            var left = new TextBlock
            {
                Text = label,
                FontSize = 13,
                Foreground = UiColors.Placeholder,
                VerticalAlignment = VerticalAlignment.Center,
                HorizontalAlignment = HorizontalAlignment.Left,
            };
            Grid.SetColumn(left, 0);
            grid.Children.Add(left);

            var arrow = new Path
            {
                Data = Geometry.Parse("M0,0 L4,4 8,0"),
                Fill = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#9AA3C7")),
                HorizontalAlignment = HorizontalAlignment.Right,
                VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(0, 0, 2, 0),
            };
            Grid.SetColumn(arrow, 1);
            grid.Children.Add(arrow);
            return grid;
        }

        /// <summary>
        /// Replaces the bar's label text and switches its color to Text when a value is chosen, or
        /// to Placeholder otherwise. If the content is not shaped as BuildTriggerContent makes it,
        /// nothing changes.
        /// </summary>
        private void SetTriggerLabel(string label, bool hasValue)
        {
            if (_trigger.Child is Grid grid
                && grid.Children.Count > 0
                && grid.Children[0] is TextBlock tb)
            {
                tb.Text = label;
                tb.Foreground = hasValue ? UiColors.Text : UiColors.Placeholder;
            }
        }

        /// <summary>
        /// One MajorGroupItem per Groups entry. Clicking a group clears the active flag on every
        /// group, activates the clicked one, and re-renders the items.
        /// </summary>
        private void RenderGroups()
        {
            _groupList.Children.Clear();
            for (int i = 0; i < Groups.Length; i++)
            {
                var grp = Groups[i];
                var item = new MajorGroupItem(grp[1]);
                item.MouseLeftButtonUp += (s, ev) =>
                {
                    foreach (var child in _groupList.Children)
                    {
                        if (child is MajorGroupItem mgi) mgi.SetActive(false);
                    }
                    item.SetActive(true);
                    // Every group shows the same Tags list. Re-rendering builds fresh items, so an
                    // earlier item highlight disappears, while the bar keeps the label that was
                    // picked.
                    RenderItems(Tags, -1);
                };
                _groupList.Children.Add(item);
            }
        }

        /// <summary>
        /// Null or empty tags produce a single faint "no options" line. Otherwise there is one
        /// clickable MajorItem per tag. The selected argument is not read anywhere in this method.
        /// </summary>
        private void RenderItems(string[] tags, int selected)
        {
            _itemList.Children.Clear();
            if (tags == null || tags.Length == 0)
            {
                _itemList.Children.Add(new TextBlock
                {
                    Text = "暂无可选类型",
                    FontSize = 12,
                    Foreground = UiColors.TextFaint,
                    Margin = new Thickness(16, 10, 16, 10),
                });
                return;
            }
            for (int i = 0; i < tags.Length; i++)
            {
                // Copied for the same closure reason as in RenderKbCandidates, so each handler
                // reads its own tag.
                int idx = i;
                var item = new MajorItem(tags[i]);
                item.MouseLeftButtonUp += (s, ev) =>
                {
                    foreach (var child in _itemList.Children)
                    {
                        if (child is MajorItem mi) mi.SetSelected(false);
                    }
                    item.SetSelected(true);
                    // The picked tag becomes the bar's label in the normal text color, and the
                    // popup then closes.
                    SetTriggerLabel(tags[idx], true);
                    _popup.IsOpen = false;
                };
                _itemList.Children.Add(item);
            }
        }

        /// <summary>一级分类项。</summary>
        private class MajorGroupItem : Border
        {
            private readonly TextBlock _label;
            /// <summary>
            /// Read by the MouseLeave handler, so an active group keeps its hover color after the
            /// pointer leaves.
            /// </summary>
            public bool IsActive;

            public MajorGroupItem(string label)
            {
                Background = UiColors.Surface;
                Padding = new Thickness(16, 10, 24, 10);
                Cursor = Cursors.Hand;

                var row = new StackPanel { Orientation = Orientation.Horizontal };
                _label = new TextBlock
                {
                    Text = label,
                    FontSize = 13,
                    Foreground = UiColors.TextBlueMid,
                };
                row.Children.Add(_label);
                var arrow = new TextBlock
                {
                    Text = ">",
                    FontSize = 13,
                    Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#9AA8D9")),
                    Margin = new Thickness(8, 0, 0, 0),
                };
                row.Children.Add(arrow);
                Child = row;

                // Hover tints the group only when its background is exactly the Surface brush, a
                // reference comparison. An active group is already CardHover, so it is left
                // unchanged.
                MouseEnter += (s, e) => { if (Background == UiColors.Surface) Background = UiColors.CardHover; };
                MouseLeave += (s, e) => { if (!IsActive) Background = UiColors.Surface; };
            }

            /// <summary>
            /// Sets the flag first, so the MouseLeave handler sees the new state, then applies
            /// CardHover or Surface to match.
            /// </summary>
            public void SetActive(bool active)
            {
                IsActive = active;
                Background = active ? UiColors.CardHover : UiColors.Surface;
            }
        }

        /// <summary>二级项目项。</summary>
        private class MajorItem : Border
        {
            private readonly TextBlock _label;
            /// <summary>
            /// While true, the hover handlers leave the background alone, so the selected color
            /// survives mouse movement.
            /// </summary>
            public bool IsSelected;

            public MajorItem(string label)
            {
                Background = UiColors.Surface;
                Padding = new Thickness(16, 10, 16, 10);
                Cursor = Cursors.Hand;
                _label = new TextBlock
                {
                    Text = label,
                    FontSize = 13,
                    Foreground = UiColors.TextBlueMid,
                };
                Child = _label;

                MouseEnter += (s, e) => { if (!IsSelected) Background = UiColors.CardHover; };
                MouseLeave += (s, e) => { if (!IsSelected) Background = UiColors.Surface; };
            }

            /// <summary>
            /// Selecting switches the background to CardSelected and the label to semibold in the
            /// accent color. Deselecting restores Surface, normal weight and TextBlueMid.
            /// </summary>
            public void SetSelected(bool selected)
            {
                IsSelected = selected;
                Background = selected ? UiColors.CardSelected : UiColors.Surface;
                _label.FontWeight = selected ? FontWeights.SemiBold : FontWeights.Normal;
                _label.Foreground = selected ? UiColors.TextAccent : UiColors.TextBlueMid;
            }
        }
    }
}
