// Stand-in for DeviceConfigBase of Rapid SCADA's common library, which no package registry serves:
// only the members that src/Common calls.
using Scada.Config;

namespace Scada.Comm.Devices;

/// <summary>
/// The base class of a device configuration.
/// </summary>
public abstract class DeviceConfigBase : ConfigBase
{
    /// <summary>
    /// Gets the file name of the device configuration.
    /// </summary>
    public static string GetFileName(string driverCode, int deviceNum)
    {
        return $"{driverCode}_{deviceNum:D3}.xml";
    }
}
