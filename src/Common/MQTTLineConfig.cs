using Scada.Config;
using System.Xml;

namespace Scada.Comm.Drivers.DrvSMQTTClient.Common;

/// <summary>
/// The driver line configuration.
/// </summary>
public class MQTTLineConfig : ConfigBase
{
    /// <summary>
    /// Gets or sets the MQTT options.
    /// </summary>
    public MQTTConnectionOptions ConnectionOptions { get; set; }

    protected override void SetToDefault()
    {
        ConnectionOptions = new MQTTConnectionOptions();
    }


    protected override void Load(TextReader reader)
    {
        // загрузка конфигурации из XML-файла
        var xmlDoc = new XmlDocument();
        xmlDoc.Load(reader);

        var node = xmlDoc.DocumentElement.SelectSingleNode("ConnectionOptions");
        if (node != null)
        {
            ConnectionOptions.LoadFromXml(node);
        }
    }

    protected override void Save(TextWriter writer)
    {
        // создание XML-документа
        XmlDocument xmlDoc = new XmlDocument();
        XmlDeclaration xmlDeclaration = xmlDoc.CreateXmlDeclaration("1.0", "utf-8", null);
        xmlDoc.AppendChild(xmlDeclaration);
        // Load does not check this root name, only the ConnectionOptions child.
        XmlElement xmlRoot = xmlDoc.CreateElement("OpcLineConfig");
        xmlDoc.AppendChild(xmlRoot);

        // заполнение конфигурации
        ConnectionOptions.SaveToXml(ScadaUtils.AppendElem(xmlRoot, "ConnectionOptions"));

        // сохранение конфигурации
        xmlDoc.Save(writer);
    }

    /// <summary>
    /// Gets the file name.
    /// </summary>
    public static string GetFileName(int lineNum)
    {
        return $"{DriverUtils.DriverCode}_line{lineNum:D3}.xml";
    }
}
