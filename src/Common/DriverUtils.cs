namespace Scada.Comm.Drivers.DrvSMQTTClient.Common;

public static class DriverUtils
{
    /// <summary>
    /// The driver code.
    /// </summary>
    public const string DriverCode = "DrvMQTT";

    /// <summary>
    /// Checks whether the argument type corersponds to the specified data type name.
    /// </summary>
    public static bool DataTypeEquals(string dataTypeName, Type type)
    {
        // The name must equal the full type name, e.g. "System.Int32", ignoring case. A null type
        // never matches.
        return type != null && string.Equals(dataTypeName, type.FullName, StringComparison.OrdinalIgnoreCase);
    }
}
