/*
 * Holds a device's lists of subscription and publish entries and reads or writes them as one XML
 * document, with the file name built from the driver code and device number. Load only appends to
 * the lists that SetToDefault creates, so both lists must exist before Load runs. Save writes the
 * publish group before the subscription group, and Load finds each group by element name.
 */
using Scada.Comm.Devices;
using System.Xml;

namespace Scada.Comm.Drivers.DrvSMQTTClient.Common;

public class MQTTDeviceConfig : DeviceConfigBase
{
    /// <summary>
    /// Gets or sets the sub topic describtion for mqtt.
    /// </summary>
    public List<SubConfig> SubConfigs { get; set; }

    /// <summary>
    /// Gets or sets the pub topic describtion for mqtt.
    /// </summary>
    public List<PubConfig> PubConfigs { get; set; }

    /// <summary>
    /// Gets the file name.
    /// </summary>
    public static string GetFileName(int deviceNum)
    {
        return DeviceConfigBase.GetFileName(DriverUtils.DriverCode, deviceNum);
    }


    /// <summary>
    /// Empty lists stand for a device with no entries. Load adds to these lists without clearing
    /// them, so loading twice without a reset would duplicate entries.
    /// </summary>
    protected override void SetToDefault()
    {
        SubConfigs = new List<SubConfig>();
        PubConfigs = new List<PubConfig>();
    }

    protected override void Load(TextReader reader)
    {
        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.Load(reader);
        var xmlElem = xmlDoc.DocumentElement;

        // A missing group element leaves its list empty instead of failing, and only direct
        // Subscription children of the group are read.
        var subConfNode = xmlElem.SelectSingleNode("SubscriptionConfigs");
        if (subConfNode != null)
        {
            var subElems = subConfNode.SelectNodes("Subscription");
            foreach (XmlElement subElem in subElems)
            {
                SubConfig config = new SubConfig();
                config.LoadFromXml(subElem);
                SubConfigs.Add(config);
            }
        }

        var pubConfNode = xmlElem.SelectSingleNode("PublishConfigs");
        if (pubConfNode != null)
        {
            var pubElems = pubConfNode.SelectNodes("Publish");
            foreach (XmlElement pubElem in pubElems)
            {
                PubConfig config = new PubConfig();
                config.LoadFromXml(pubElem);
                PubConfigs.Add(config);
            }
        }
    }

    protected override void Save(TextWriter writer)
    {
        // создание XML-документа
        XmlDocument xmlDoc = new XmlDocument();
        XmlDeclaration xmlDeclaration = xmlDoc.CreateXmlDeclaration("1.0", "utf-8", null);
        xmlDoc.AppendChild(xmlDeclaration);
        // Load reads only the two child groups and ignores the root element's name.
        XmlElement xmlRoot = xmlDoc.CreateElement("AcpDeviceConfig");
        xmlDoc.AppendChild(xmlRoot);

        // Writing publish entries first does not affect reading, because Load looks up each group
        // by name.
        XmlElement pubConfElem = ScadaUtils.AppendElem(xmlRoot, "PublishConfigs");
        foreach (PubConfig config in PubConfigs)
            config.SaveToXml(ScadaUtils.AppendElem(pubConfElem, "Publish"));

        XmlElement subConfElem = ScadaUtils.AppendElem(xmlRoot, "SubscriptionConfigs");
        foreach (SubConfig config in SubConfigs)
            config.SaveToXml(ScadaUtils.AppendElem(subConfElem, "Subscription"));
        // сохранение конфигурации

        xmlDoc.Save(writer);
    }
}
