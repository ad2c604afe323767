namespace GooglePlayGames
{
    using System;

    /// <summary>
    /// Delegate used by Incremental Achievements to report progress.
    /// </summary>
    /// <param name="id">Identifier for the achievement</param>
    /// <param name="progress">Progress towards the achievement, between 0 and 1</param>
    /// <param name="callback">Called to post back the results</param>
    internal delegate void ReportProgress(string id, double progress, Action<bool> callback);
}
