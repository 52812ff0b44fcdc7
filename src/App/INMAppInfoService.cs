/*
 * Reports the app's id and version values and compares a version string against the current one.
 */
namespace QuasaDex.Misc.Core.App
{
    public interface INMAppInfoService
    {
        string AppId { get; }

        string CurrentVersionName { get; }

        string CurrentVersionCode { get; }

        string CurrentVersionString { get; }

        bool IsVersionNewerComparedToCurrentVersion(string versionToCompare);
    }
}
