/*
 * Form factor reported by INMDeviceInfoService: phone or tablet.
 */
namespace QuasaDex.Misc.Core
{
    public enum NMFormFactor
    {
        Phone,
        Tablet
    }
}
