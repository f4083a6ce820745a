/*
 * Builds a side-panel list of diagram source listings, each shown as a card with a titled header,
 * a type tag and a read-only code box. The constructor stacks a description, an empty-state hint,
 * the card list and a button. The button toggles between an empty list with the hint showing and a
 * list filled from three hard-coded DiagramItem entries. _loaded is the only state the toggle
 * consults, and the hint's visibility is kept opposite to it.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace ElvaLix.WordAddIn.Views.Panels
{
    /// <summary>图表：将图表对应源代码展示在侧栏。</summary>
    internal class DiagramsPanel : PanelBase
    {
        /// <summary>
        /// Shown while the list is empty; its Visibility is flipped together with _loaded so the
        /// hint and the cards are not shown at the same time.
        /// </summary>
        private readonly Border _emptyHint;
        private readonly StackPanel _list;
        /// <summary>
        /// True after a load; decides whether the next button click fills the list or clears it.
        /// </summary>
        private bool _loaded;

        public DiagramsPanel()
        {
            Children.Add(Ui.StepDesc("生成正文后在此查看图表源码（用例图为 PlantUML，其他图为 Mermaid）。点击标题可定位 Word 中插图位置，可复制源码人工作图。"));

            _emptyHint = new Border
            {
                Child = new TextBlock
                {
                    Text = "暂无图代码，请先生成正文。",
                    Foreground = UiColors.TextSecondary,
                    HorizontalAlignment = HorizontalAlignment.Center,
                    VerticalAlignment = VerticalAlignment.Center,
                    FontSize = 13,
                },
                BorderBrush = UiColors.FieldBorder,
                BorderThickness = new Thickness(1),
                Padding = new Thickness(12),
                MinHeight = 40,
            };
            Children.Add(_emptyHint);

            _list = new StackPanel();
            Children.Add(_list);

            var demoBtn = Ui.DefaultButton("加载示例图代码", block: true);
            // Clicks alternate: the first loads the three items, the second clears them, the third
            // builds fresh copies again, and so on.
            demoBtn.Click += (s, e) => LoadMockDiagrams();
            Children.Add(new StackPanel { Margin = new Thickness(0, 8, 0, 0), Children = { demoBtn } });
        }

        private void LoadMockDiagrams()
        {
            // Clear path: removes every card and restores the hint, then returns without
            // rebuilding, which is what makes repeated clicks alternate between full and empty.
            if (_loaded)
            {
                _list.Children.Clear();
                _loaded = false;
                _emptyHint.Visibility = Visibility.Visible;
                return;
            }
            // _list is empty at this point because only this method adds to it and the branch
            // above clears it before returning.
            _loaded = true;
            _emptyHint.Visibility = Visibility.Collapsed;

            // Source strings use \n as line separators, which the read-only TextBox in BuildItem
            // shows as separate lines; Type is shown verbatim in the card's tag.
            var data = new List<DiagramItem>
            {
                new DiagramItem
                {
                    Title = "图 3-1 系统架构图",
                    Type = "Mermaid",
                    Source = "architecture-beta\n  service db(Database)\n  service server(Server)\n  service web(Web UI)\n  web:R --> L:server\n  server:T --> B:db",
                },
                new DiagramItem
                {
                    Title = "图 3-2 用户登录流程",
                    Type = "Mermaid",
                    Source = "flowchart TD\n  A[用户打开登录页] --> B[输入账号密码]\n  B --> C{校验通过?}\n  C -->|是| D[进入首页]\n  C -->|否| E[提示错误]\n  E --> B",
                },
                new DiagramItem
                {
                    Title = "图 4-1 用例图",
                    Type = "PlantUML",
                    Source = "@startuml\n  left to right direction\n  actor 用户\n  rectangle 系统 {\n    usecase \"登录\" as UC1\n    usecase \"下单\" as UC2\n    usecase \"查询订单\" as UC3\n  }\n  用户 --> UC1\n  用户 --> UC2\n  用户 --> UC3\n  @enduml",
                },
            };

            foreach (var d in data)
            {
                // Each item gets a freshly built card; nothing is cached between loads.
                _list.Children.Add(BuildItem(d));
            }
        }

        // 一个图：标题 + 类型标签 + 源码只读文本框
        private static Border BuildItem(DiagramItem data)
        {
            var inner = new StackPanel();

            var head = new StackPanel
            {
                Orientation = Orientation.Horizontal,
                Margin = new Thickness(0, 0, 0, 6),
            };
            var title = new TextBlock
            {
                Text = data.Title,
                FontSize = 13,
                FontWeight = FontWeights.SemiBold,
                Foreground = UiColors.Link,
                Cursor = Cursors.Hand,
                TextDecorations = TextDecorations.Underline,
            };
            title.MouseLeftButtonUp += (s, e) =>
            {
            };
            head.Children.Add(title);
            var tag = new Border
            {
                Child = new TextBlock { Text = data.Type, FontSize = 12, Foreground = UiColors.TextAccent },
                BorderBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#B8C7F5")),
                Background = UiColors.TintBlue,
                BorderThickness = new Thickness(1),
                Padding = new Thickness(6, 1, 6, 1),
                Margin = new Thickness(8, 0, 0, 0),
            };
            head.Children.Add(tag);
            inner.Children.Add(head);

            // Read-only rather than a TextBlock so the user can still select and copy the source;
            // wrapping, MinHeight 80 and automatic vertical scrolling keep long listings readable
            // inside the narrow panel.
            var source = new TextBox
            {
                Text = data.Source,
                IsReadOnly = true,
                Template = Themes.TextBoxTemplate,
                FontFamily = new FontFamily("Consolas, Courier New"),
                FontSize = 12,
                TextWrapping = TextWrapping.Wrap,
                BorderBrush = UiColors.Border,
                BorderThickness = new Thickness(1),
                Background = UiColors.Surface,
                MinHeight = 80,
                VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
            };
            inner.Children.Add(source);

            // Outer card: its bottom margin of 10 spaces consecutive cards apart in _list.
            return new Border
            {
                Child = inner,
                Background = UiColors.Surface,
                BorderBrush = UiColors.Border,
                BorderThickness = new Thickness(1),
                Padding = new Thickness(8),
                Margin = new Thickness(0, 0, 0, 10),
            };
        }

        /// <summary>
        /// Plain field bag for one card; its three strings are read only by BuildItem.
        /// </summary>
        private class DiagramItem
        {
            public string Title;
            public string Type;
            public string Source;
        }
    }
}
