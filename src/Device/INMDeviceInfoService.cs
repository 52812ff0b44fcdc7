/*
 * Describes the device: platform, phone-or-tablet form factor, model, manufacturer, operating
 * system details and name.
 */
namespace QuasaDex.Misc.Core.Device
{
    public interface INMDeviceInfoService
    {
        NMPlatform Platform { get; }

        NMFormFactor FormFactor { get; }
        string Model { get; }
        string ModelManufacturerName { get; }
        string OS { get; }
        string OSName { get; }
        string OSVersion { get; }
        string Name { get; }
    }
}
