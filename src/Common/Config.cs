/*
 * Holds the settings shared by publish and subscription entries (an active flag, topic, data type,
 * display name and struct template fields) and moves them to and from attributes of one XML
 * element. Derived classes extend both methods and call the base version first.
 */
using System.Xml;

namespace Scada.Comm.Drivers.DrvSMQTTClient.Common;

public class Config
{
    #region props
    public bool Active { get; set; }

    public string Topic { get; set; }

    public string DataType { get; set; }

    public string DisplayName { get; set; }

    public string StructTemplateName { get; set; }

    public string StructTemplate { get; set; }
    #endregion


    /// <summary>
    /// A missing attribute falls back to false for active and to an empty string for each text
    /// field.
    /// </summary>
    public virtual void LoadFromXml(XmlElement xmlElem)
    {
        Active = ScadaUtils.GetAttrAsBool(xmlElem, "active", false);
        Topic = ScadaUtils.GetAttrAsString(xmlElem, "topic", "");
        DataType = ScadaUtils.GetAttrAsString(xmlElem, "dataType", "");
        StructTemplate = ScadaUtils.GetAttrAsString(xmlElem, "structTemplate", "");
        DisplayName = ScadaUtils.GetAttrAsString(xmlElem, "displayName", "");
        StructTemplateName = ScadaUtils.GetAttrAsString(xmlElem, "structTemplateName", "");
    }

    /// <summary>
    /// Save the configuration to the XML element.
    /// </summary>
    public virtual void SaveToXml(XmlElement xmlElem)
    {
        // These attribute names match the ones LoadFromXml reads, so a saved element loads back to
        // the same values. Only active goes through ScadaUtils because it is a bool.
        ScadaUtils.SetAttribute(xmlElem, "active", Active);
        xmlElem.SetAttribute("dataType", DataType);
        xmlElem.SetAttribute("structTemplate", StructTemplate);
        xmlElem.SetAttribute("topic", Topic);
        xmlElem.SetAttribute("displayName", DisplayName);
        xmlElem.SetAttribute("structTemplateName", StructTemplateName);
    }
}
