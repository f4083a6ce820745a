/*
 * Builds two cards of credential inputs plus a model dropdown and keeps the shared AppState in
 * step with them. On construction it copies existing AppState values into the boxes, then hooks
 * TextChanged so every edit rewrites all three text settings at once through SyncToState, which
 * reads each box through CleanText. The model dropdown writes AppState.DeepSeekModel only from its
 * own SelectionChanged handler.
 */
using System.Windows;
using System.Windows.Controls;

namespace ElvaLix.WordAddIn.Views.Panels
{
    /// <summary>设置：API Key 与模型配置，保存到 AppState。DeepSeek 用于大纲/正文；百炼用于参考文献检索。</summary>
    internal class SettingsPanel : PanelBase
    {
        private TextBox _dsKeyBox;
        private ComboBox _dsModelBox;
        private TextBox _blKeyBox;
        private TextBox _blAppIdBox;

        public SettingsPanel()
        {
            Children.Add(Ui.StepDesc("API Key 与应用 ID 保存在本机浏览器中。DeepSeek 用于大纲与正文；百炼用于文献检索与正文引用。"));

            var dsCard = MakeStepBlock();
            var dsCol = new StackPanel();
            dsCol.Children.Add(Ui.StepTitle("DeepSeek"));
            _dsKeyBox = Ui.FieldInput("sk-...");
            dsCol.Children.Add(Ui.FieldRowVertical("DeepSeek API Key", _dsKeyBox));
            // BuildModelSelect also assigns _dsModelBox as a side effect, so it must run before
            // anything reads that field.
            dsCol.Children.Add(Ui.FieldRowVertical("模型", BuildModelSelect()));
            dsCard.Child = dsCol;
            Children.Add(dsCard);

            var blCard = MakeStepBlock();
            var blCol = new StackPanel();
            blCol.Children.Add(Ui.StepTitle("百炼（参考文献）"));
            _blKeyBox = Ui.FieldInput("sk-...");
            blCol.Children.Add(Ui.FieldRowVertical("百炼 API Key", _blKeyBox));
            _blAppIdBox = Ui.FieldInput("YOUR_BAILIAN_APP_ID");
            blCol.Children.Add(Ui.FieldRowVertical("百炼应用 ID", _blAppIdBox));
            blCard.Child = blCol;
            Children.Add(blCard);

            // Values already in AppState are shown first, so the sync below keeps them.
            LoadFromState(_dsKeyBox, AppState.DeepSeekApiKey);
            LoadFromState(_blKeyBox, AppState.BailianApiKey);
            LoadFromState(_blAppIdBox, AppState.BailianAppId);
            // 输入变更即写入 AppState（「变更自动保存」）
            _dsKeyBox.TextChanged += (s, e) => SyncToState();
            _blKeyBox.TextChanged += (s, e) => SyncToState();
            _blAppIdBox.TextChanged += (s, e) => SyncToState();
            // Runs once before any edit so AppState holds the cleaned form of what is shown; e.g.
            // a stored key " abc " is displayed as-is but written back as "abc".
            SyncToState();
        }

        private void SyncToState()
        {
            // All three settings are rewritten on every change to any box, not just the one that
            // was edited.
            AppState.DeepSeekApiKey = CleanText(_dsKeyBox);
            AppState.BailianApiKey = CleanText(_blKeyBox);
            AppState.BailianAppId = CleanText(_blAppIdBox);
        }

        private static void LoadFromState(TextBox box, string value)
        {
            // An empty value keeps the placeholder.
            if (string.IsNullOrEmpty(value)) return;
            // Foreground is switched to the normal text colour because a real value now replaces
            // what the input showed initially.
            box.Text = value;
            box.Foreground = UiColors.Text;
        }

        private static string CleanText(TextBox box)
        {
            // Text equal to the box's Tag string counts as no value: with Tag "sk-..." and Text
            // "sk-..." the result is "", while " key " gives "key" and null text gives "".
            var text = box.Text;
            var tag = box.Tag as string;
            // 跳过占位提示文字
            if (!string.IsNullOrEmpty(text) && text == tag) return "";
            return text?.Trim() ?? "";
        }

        private UIElement BuildModelSelect()
        {
            _dsModelBox = Ui.FieldSelect();
            _dsModelBox.Items.Add(new ComboBoxItem { Content = "deepseek-chat" });
            _dsModelBox.Items.Add(new ComboBoxItem { Content = "deepseek-reasoner" });
            // Set from AppState before the handler is attached, so building the panel does not
            // write AppState.DeepSeekModel. Only a later user selection does.
            StyleCard.SelectByContent(_dsModelBox, AppState.DeepSeekModel);
            // If the stored model matches neither item, SelectByContent shows deepseek-chat while
            // AppState keeps its old value until the user picks; the ?? fallback covers a null
            // selection or non-string Content.
            _dsModelBox.SelectionChanged += (s, e) =>
                AppState.DeepSeekModel = (_dsModelBox.SelectedItem as ComboBoxItem)?.Content as string ?? "deepseek-chat";
            return _dsModelBox;
        }
    }
}
