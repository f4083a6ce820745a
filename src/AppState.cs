/*
 * Static properties shared by every side panel page: the API keys, model, app id and paper title
 * can be set freely, while outline confirmation can only be switched on.
 */
namespace ElvaLix.WordAddIn
{
    /// <summary>侧栏各页共享的状态，只保存在内存中。</summary>
    internal static class AppState
    {
        public static string DeepSeekApiKey { get; set; } = "";
        public static string DeepSeekModel { get; set; } = "deepseek-chat";
        public static string BailianApiKey { get; set; } = "";
        public static string BailianAppId { get; set; } = "";
        public static string PaperTitle { get; set; } = "";

        /// <summary>Set once the outline of the chosen template has been confirmed.</summary>
        public static bool OutlineConfirmed { get; private set; }

        /// <summary>
        /// Nothing here clears the flag, so once this runs it stays true until the process ends.
        /// </summary>
        public static void ConfirmOutline()
        {
            OutlineConfirmed = true;
        }
    }
}
