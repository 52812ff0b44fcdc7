/*
 * Platform reported by INMDeviceInfoService: either iOS or Droid.
 */
namespace QuasaDex.Misc.Core
{
    public enum NMPlatform
    {
        iOS,
        Droid
    }
}
