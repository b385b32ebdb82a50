namespace EasyShot
{
    /// <summary>
    /// Defines the <see cref="PublicSettings" />
    /// </summary>
    internal class PublicSettings
    {
        /// <summary>
        /// Defines the Version
        /// </summary>
        private static string Version = "1.2.2";

        /// <summary>
        /// Read-only view of the version string; the backing field has no other setter.
        /// </summary>
        public static string Versions
        {
            get
            {
                return Version;
            }
        }
    }
}
