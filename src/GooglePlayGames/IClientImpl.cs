namespace GooglePlayGames
{
    using GooglePlayGames.Native.PInvoke;

    /// <summary>
    /// Client implementation - may be a native implementation or a stub or unsupported version.
    /// </summary>
    internal interface IClientImpl
    {
        /// <summary>
        /// Creates a platform configuration for the current platform.
        /// </summary>
        /// <returns>The platform configuration.</returns>
        PlatformConfiguration CreatePlatformConfiguration();

        /// <summary>
        /// Creates a TokenClient.
        /// </summary>
        /// <returns>The token client.</returns>
        /// <param name="reset">If <c>true</c>, forces resetting the underlying data.</param>
        TokenClient CreateTokenClient(bool reset);
    }
}
