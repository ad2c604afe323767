namespace GooglePlayGames
{
    using System;

    /// <summary>
    /// Client of Tokens. Used by the native code.
    /// </summary>
    internal interface TokenClient
    {
        /// <summary>
        /// Gets the email for this device.
        /// </summary>
        /// <returns>The email.</returns>
        string GetEmail();

        /// <summary>
        /// Gets the access token. Requires that email is also called.
        /// </summary>
        /// <returns>The access token.</returns>
        string GetAccessToken();

        /// <summary>
        /// Returns the Id Token for this player.
        /// </summary>
        /// <param name="serverClientId">ServerClient Id.</param>
        /// <param name="idTokenCallback">Token callback.</param>
        void GetIdToken(string serverClientId, Action<string> idTokenCallback);

        /// <summary>
        /// Sets the rationale for needing a particular scope.
        ///
        /// Only used in iOS
        /// </summary>
        /// <param name="rationale">Rationale.</param>
        void SetRationale(string rationale);
    }
}
