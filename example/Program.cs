// Loads the line and device configuration from a folder, prints them and saves them back;
// a file that exists but fails to load is left as it is.
using Scada.Comm.Drivers.DrvSMQTTClient.Common;

// Without an argument, both files are read from and written to the current directory.
string folder = args.Length > 0 ? args[0] : ".";
string lineFileName = Path.Combine(folder, MQTTLineConfig.GetFileName(1));
string deviceFileName = Path.Combine(folder, MQTTDeviceConfig.GetFileName(1));

MQTTLineConfig lineConfig = new MQTTLineConfig();
// On any exception, Load returns false with a message naming the file. By then the object may hold
// defaults or partly read values.
bool lineLoaded = lineConfig.Load(lineFileName, out string errMsg);
if (!lineLoaded)
    Console.WriteLine(errMsg);

MQTTDeviceConfig deviceConfig = new MQTTDeviceConfig();
bool deviceLoaded = deviceConfig.Load(deviceFileName, out errMsg);
if (!deviceLoaded)
    Console.WriteLine(errMsg);

MQTTConnectionOptions options = lineConfig.ConnectionOptions;
Console.WriteLine($"Broker {options.IPAddress}:{options.Port}, user '{options.UserName}'");

foreach (SubConfig config in deviceConfig.SubConfigs)
{
    // This is a reverse lookup from the stored type name to its KnownTypes key. When nothing
    // matches, FirstOrDefault yields a default pair whose Key is null, so the fallback text is
    // printed.
    string typeName = KnownTypes.Types
        .FirstOrDefault(pair => DriverUtils.DataTypeEquals(config.DataType, pair.Value)).Key ?? "unknown type";
    Console.WriteLine($"Subscription {config.Topic} -> tag {config.TagCode}, {typeName}, active {config.Active}");
}

foreach (PubConfig config in deviceConfig.PubConfigs)
    Console.WriteLine($"Publication {config.Topic} <- command {config.CmdNum} {config.CmdCode}, active {config.Active}");

// A file that does not exist yet is created with default values.
if ((lineLoaded || !File.Exists(lineFileName)) && !lineConfig.Save(lineFileName, out errMsg))
    Console.WriteLine(errMsg);

if ((deviceLoaded || !File.Exists(deviceFileName)) && !deviceConfig.Save(deviceFileName, out errMsg))
    Console.WriteLine(errMsg);
