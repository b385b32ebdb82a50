namespace HotKeysExample
{
    /// <summary>
    /// Defines the <see cref="ApplicationStrings" />, the purposes under which shortcuts are registered
    /// </summary>
    public static class ApplicationStrings
    {
        /// <summary>
        /// Defines the purpose of the capture shortcut
        /// </summary>
        public const string ActivateMainForm = "Activate Main Form";
    }
}
