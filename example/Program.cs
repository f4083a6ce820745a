using System;
using System.Windows;
using ElvaLix.WordAddIn.Views;

namespace ElvaLix.WordAddIn.Example
{
    /// <summary>
    /// Stand-in for Word's task pane: shows the side panel in a plain window about as wide as the
    /// pane. Word itself, which loads the add-in, is not part of this project.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            new Application().Run(new Window
            {
                Title = "Word 侧栏（示例）",
                Width = 420,
                Height = 800,
                Content = new TaskPane(),
            });
        }
    }
}
