/*
 * Checks whether a URL can be opened and opens it, with a separate new-task variant named for
 * Android.
 */
namespace QuasaDex.Misc.Core.Url
{
    public interface INMUrlHelperService
    {
        bool CanOpenUrl(string url);
        void OpenUrl(string url);
        void OpenUrlInNewTaskForAndroid(string url);
    }
}
