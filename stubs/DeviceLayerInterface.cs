// Stand-in for the host program's DeviceLayerInterface assembly: only what the plug-in uses.
namespace DeviceLayerInterface
{
    public interface IDeviceProperties
    {
    }

    /// <summary>
    /// Names of the power box's device parameters.
    /// </summary>
    public static class PowerBoxDevicePar
    {
        public const string SERIAL_NUMBER = "SERIAL_NUMBER";
        public const string TENNC_NUMBER = "TENNC_NUMBER";
        public const string LLC_NUMBER = "LLC_NUMBER";
        public const string SW_VERSION = "SW_VERSION";
    }
}
