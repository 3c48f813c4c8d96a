/*
 * Holds the broker address, credentials and port for a line, stored as child elements of one XML
 * node.
 */
using System.Xml;

namespace Scada.Comm.Drivers.DrvSMQTTClient.Common;

public class MQTTConnectionOptions
{
    public string IPAddress { get; set; }
    public string UserName { get; set; }
    public string Password { get; set; }
    public ushort Port { get; set; }

    /// <summary>
    /// These defaults apply only when nothing is loaded, and UserName and Password stay null until
    /// LoadFromXml runs.
    /// </summary>
    public MQTTConnectionOptions()
    {
        IPAddress = "127.0.0.1";
        Port = 1883;
    }

    public void LoadFromXml(XmlNode xmlNode)
    {
        IPAddress = ScadaUtils.GetChildAsString(xmlNode, "IPAddress", "");
        UserName = ScadaUtils.GetChildAsString(xmlNode, "UserName", "");
        Password = ScadaUtils.GetChildAsString(xmlNode, "Password", "");
        // A missing Port element gives 0 and a missing IPAddress gives an empty string, not the
        // constructor defaults. The ushort cast keeps only the low 16 bits, so 70000 becomes 4464.
        Port = (ushort)ScadaUtils.GetChildAsInt(xmlNode, "Port", 0);
    }

    /// <summary>
    /// Save the configuration to the XML element.
    /// </summary>
    public void SaveToXml(XmlElement xmlElem)
    {
        ScadaUtils.AppendElem(xmlElem, "IPAddress", IPAddress);
        ScadaUtils.AppendElem(xmlElem, "UserName", UserName);
        ScadaUtils.AppendElem(xmlElem, "Password", Password);
        ScadaUtils.AppendElem(xmlElem, "Port", Port);
    }
}
