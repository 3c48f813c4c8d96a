/*
 * Round-trip xUnit tests for the line and device configurations. Each test saves a configuration
 * to a temporary file and loads it into a fresh instance, or loads hand-written XML, then compares
 * field values. The tests also check that missing elements fall back to defaults or empty lists,
 * and that unreadable or missing files make Load return false. DataTypeEquals is tested on its own
 * at the end.
 */
using Xunit;

namespace Scada.Comm.Drivers.DrvSMQTTClient.Common.Tests;

public class ConfigTests
{
    /// <summary>
    /// The file gets a random name in the temp folder and is created only when text is given.
    /// Without text, the path serves as a save target or as a missing file for Load.
    /// </summary>
    private static string NewFile(string text = null)
    {
        string fileName = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        if (text != null)
            File.WriteAllText(fileName, text);
        return fileName;
    }

    [Fact]
    public void LineConfig_SavesAndLoadsConnectionOptions()
    {
        // The expected name shows the device number padded to three digits, so 1 becomes 001.
        Assert.Equal("DrvMQTT_line001.xml", MQTTLineConfig.GetFileName(1));
        string fileName = NewFile();
        MQTTLineConfig config = new MQTTLineConfig();
        config.ConnectionOptions = new MQTTConnectionOptions
            { IPAddress = "broker.local", UserName = "scada", Password = "secret", Port = 8883 };
        Assert.True(config.Save(fileName, out string errMsg), errMsg);

        MQTTLineConfig loaded = new MQTTLineConfig();
        Assert.True(loaded.Load(fileName, out errMsg), errMsg);
        Assert.Equal("broker.local", loaded.ConnectionOptions.IPAddress);
        Assert.Equal("scada", loaded.ConnectionOptions.UserName);
        Assert.Equal("secret", loaded.ConnectionOptions.Password);
        Assert.Equal(8883, loaded.ConnectionOptions.Port);

        Assert.True(loaded.Load(NewFile("<OpcLineConfig />"), out errMsg), errMsg);
        Assert.Equal("127.0.0.1", loaded.ConnectionOptions.IPAddress);
        Assert.Equal(1883, loaded.ConnectionOptions.Port);
    }

    [Fact]
    public void DeviceConfig_SavesAndLoadsTopics()
    {
        Assert.Equal("DrvMQTT_001.xml", MQTTDeviceConfig.GetFileName(1));
        string fileName = NewFile();
        MQTTDeviceConfig config = new MQTTDeviceConfig();
        config.SubConfigs.Add(new SubConfig { Active = true, Topic = "plant/temp", DataType = "System.Double",
            DisplayName = "Temperature", StructTemplate = "{}", StructTemplateName = "T", TagCode = "Temp" });
        // The second entries leave most fields unset, and Save must still succeed with them; only
        // the first entries are compared field by field.
        config.SubConfigs.Add(new SubConfig { Topic = "plant/state", TagCode = "State" });
        config.PubConfigs.Add(new PubConfig { Active = true, Topic = "plant/pump", CmdNum = 5, CmdCode = "Pump" });
        config.PubConfigs.Add(new PubConfig { Topic = "plant/fan", CmdNum = 6 });
        Assert.True(config.Save(fileName, out string errMsg), errMsg);

        MQTTDeviceConfig loaded = new MQTTDeviceConfig();
        Assert.True(loaded.Load(fileName, out errMsg), errMsg);
        // Loading twice into the same instance still gives two entries each. This shows the lists
        // are reset on every load rather than appended to.
        Assert.True(loaded.Load(fileName, out errMsg), errMsg);
        Assert.Equal(2, loaded.SubConfigs.Count);
        Assert.Equal(2, loaded.PubConfigs.Count);

        SubConfig sub = loaded.SubConfigs[0];
        // Comparing tuples checks all seven subscription fields in a single assertion.
        Assert.Equal((true, "plant/temp", "System.Double", "Temperature", "{}", "T", "Temp"),
            (sub.Active, sub.Topic, sub.DataType, sub.DisplayName, sub.StructTemplate, sub.StructTemplateName, sub.TagCode));

        PubConfig pub = loaded.PubConfigs[0];
        Assert.Equal((true, "plant/pump", 5, "Pump"), (pub.Active, pub.Topic, pub.CmdNum, pub.CmdCode));
    }

    [Fact]
    public void DeviceConfig_MissingSectionGivesEmptyList()
    {
        MQTTDeviceConfig config = new MQTTDeviceConfig();
        // The XML has a subscription section but no PublishConfigs element, so PubConfigs must
        // come back empty rather than null.
        string fileName = NewFile("<AcpDeviceConfig><SubscriptionConfigs>" +
            "<Subscription topic=\"a\" /></SubscriptionConfigs></AcpDeviceConfig>");
        Assert.True(config.Load(fileName, out string errMsg), errMsg);
        Assert.Single(config.SubConfigs);
        Assert.Empty(config.PubConfigs);
    }

    [Fact]
    public void Load_FailsWithMessageNamingTheFile()
    {
        string missingFile = NewFile();
        // "abc" and "x" are not integers, so parsing throws inside Load. ConfigBase.Load catches
        // the exception and returns false with a message that embeds the file path.
        string badPortFile = NewFile("<OpcLineConfig><ConnectionOptions><Port>abc</Port></ConnectionOptions></OpcLineConfig>");
        string badCmdFile = NewFile("<AcpDeviceConfig><PublishConfigs><Publish cmdNum=\"x\" /></PublishConfigs></AcpDeviceConfig>");

        // Nothing was written to this path, so opening the file throws, and Load reports that
        // failure the same way.
        Assert.False(new MQTTLineConfig().Load(missingFile, out string errMsg));
        Assert.Contains(missingFile, errMsg);
        Assert.False(new MQTTLineConfig().Load(badPortFile, out errMsg));
        Assert.Contains(badPortFile, errMsg);
        Assert.False(new MQTTDeviceConfig().Load(badCmdFile, out errMsg));
        Assert.Contains(badCmdFile, errMsg);
    }

    [Fact]
    public void DataTypeEquals_MatchesFullNameInAnyCase()
    {
        // The lower-case full name matches the Int entry, so case is ignored. A null type returns
        // false instead of throwing.
        Assert.True(DriverUtils.DataTypeEquals("system.int32", KnownTypes.Types["Int"]));
        Assert.False(DriverUtils.DataTypeEquals("System.Int32", KnownTypes.Types["Double"]));
        Assert.False(DriverUtils.DataTypeEquals("System.Int32", null));
    }
}
