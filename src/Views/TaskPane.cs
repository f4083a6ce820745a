/*
 * Builds the side panel's root control, a tab control with five tabs, each of which wraps one
 * panel in a padded, vertically scrolling viewer. All five panels are created together in the
 * constructor rather than when a tab is first opened. The tabs appear in the order of the list.
 */
using System.Windows;
using System.Windows.Controls;
using ElvaLix.WordAddIn.Views.Panels;

namespace ElvaLix.WordAddIn.Views
{
    /// <summary>侧栏根控件：每个面板一个标签页，面板过高时可纵向滚动。</summary>
    public class TaskPane : UserControl
    {
        public TaskPane()
        {
            Content = new TabControl
            {
                Items =
                {
                    Tab("论文生成", new GeneratePanel()),
                    Tab("图表", new DiagramsPanel()),
                    Tab("流程图", new FlowchartPanel()),
                    Tab("样式", new StyleLibraryPanel()),
                    Tab("设置", new SettingsPanel()),
                },
            };
        }

        /// <summary>
        /// Horizontal scrolling keeps the ScrollViewer default, which is disabled, so each panel is
        /// measured to the pane's width and has to wrap its content rather than scroll sideways.
        /// </summary>
        private static TabItem Tab(string header, UIElement panel)
        {
            return new TabItem
            {
                Header = header,
                Content = new ScrollViewer
                {
                    VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
                    Padding = new Thickness(10),
                    Content = panel,
                },
            };
        }
    }
}
