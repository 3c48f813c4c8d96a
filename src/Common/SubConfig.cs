/*
 * Extends the shared entry settings with a tag code, read and written as a tagCode attribute after
 * the base attributes.
 */
using System.Xml;

namespace Scada.Comm.Drivers.DrvSMQTTClient.Common;

public class SubConfig:Config
{
    public string TagCode { get; set; }
    public override void LoadFromXml(XmlElement xmlElem)
    {
        base.LoadFromXml(xmlElem);
        // A missing tagCode attribute yields an empty string.
        TagCode = ScadaUtils.GetAttrAsString(xmlElem, "tagCode", "");
    }

    /// <summary>
    /// Save the configuration to the XML element.
    /// </summary>
    public override void SaveToXml(XmlElement xmlElem)
    {
        base.SaveToXml(xmlElem);
        xmlElem.SetAttribute("tagCode", TagCode);
    }
}
