/*
 * Lays out a single step card with a diagram-type dropdown, a title field, a monospace source box
 * and two buttons, and reports button clicks in a status line under the buttons. Both click
 * handlers only rewrite _status, and the confirm handler builds its message from the selected
 * type.
 */
using System.Windows;
using System.Windows.Controls;

namespace ElvaLix.WordAddIn.Views.Panels
{
    internal class FlowchartPanel : PanelBase
    {
        private readonly ComboBox _typeSelect;
        private readonly TextBlock _status;

        public FlowchartPanel()
        {
            var stepCard = MakeStepBlock();
            var col = new StackPanel();
            col.Children.Add(Ui.StepTitle("流程图"));
            col.Children.Add(Ui.StepDesc("选择图类型并输入 Mermaid 源码，点击确定后将调用本机 Visio 绘制并插入到 Word 当前光标位置（需安装 Visio 桌面版）。"));

            _typeSelect = Ui.FieldSelect();
            _typeSelect.Items.Add(new ComboBoxItem { Content = "流程图" });
            _typeSelect.Items.Add(new ComboBoxItem { Content = "架构图" });
            _typeSelect.Items.Add(new ComboBoxItem { Content = "功能图" });
            _typeSelect.Items.Add(new ComboBoxItem { Content = "用例图" });
            _typeSelect.Items.Add(new ComboBoxItem { Content = "时序图" });
            _typeSelect.Items.Add(new ComboBoxItem { Content = "ER图" });
            // Preselects the first entry so SelectedItem is normally non-null when the confirm
            // handler reads it.
            _typeSelect.SelectedIndex = 0;
            col.Children.Add(Ui.FieldRowVertical("流程图类型", _typeSelect));
            col.Children.Add(Ui.FieldRowVertical("图题", Ui.FieldInput("例如 用户登录流程")));
            col.Children.Add(Ui.FieldRowVertical("Mermaid 源码", Ui.MonospaceInput(
                "flowchart TD\n  A[开始] --> B[处理]\n  B --> C[结束]", 160)));

            var okBtn = Ui.PrimaryButton("确定插入 Word", block: true);
            okBtn.Click += (s, e) =>
            {
                // Falls back to 流程图 if nothing is selected or the selected item's Content is not a
                // string.
                var type = (_typeSelect.SelectedItem as ComboBoxItem)?.Content as string ?? "流程图";
                _status.Foreground = UiColors.TextSecondary;
                _status.Text = $"已将「{type}」插入到 Word 当前光标位置（mock）。";
            };
            var quickBtn = Ui.DefaultButton("快速测试", block: true);
            quickBtn.Click += (s, e) =>
            {
                _status.Foreground = UiColors.TextSecondary;
                _status.Text = "Mermaid 源码格式校验通过（mock）。";
            };
            col.Children.Add(Ui.BtnRow(okBtn, quickBtn));

            // _status is created after the handlers that use it; this works because the lambdas
            // only run on a click, by which time the constructor has finished and assigned the
            // field.
            _status = new TextBlock
            {
                FontSize = 12,
                Foreground = UiColors.TextSecondary,
                Margin = new Thickness(0, 8, 0, 0),
                TextWrapping = TextWrapping.Wrap,
                MinHeight = 18,
            };
            col.Children.Add(_status);

            stepCard.Child = col;
            Children.Add(stepCard);
        }
    }
}
