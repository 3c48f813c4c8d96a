// Stand-in for ScadaUtils of Rapid SCADA's common library, which no package registry serves:
// only the members that src/Common calls.
using System.Globalization;
using System.Xml;

namespace Scada;

/// <summary>
/// The XML helpers that the configuration classes use.
/// </summary>
public static class ScadaUtils
{
    /// <summary>
    /// Gets the attribute value, or null if the attribute is absent.
    /// </summary>
    private static string GetAttr(XmlElement xmlElem, string attrName)
    {
        return xmlElem.HasAttribute(attrName) ? xmlElem.GetAttribute(attrName) : null;
    }

    /// <summary>
    /// Gets the attribute value as a string, or the default value if the attribute is absent.
    /// </summary>
    public static string GetAttrAsString(XmlElement xmlElem, string attrName, string defaultValue)
    {
        return GetAttr(xmlElem, attrName) ?? defaultValue;
    }

    /// <summary>
    /// Gets the attribute value as a boolean, or the default value if the attribute is absent.
    /// </summary>
    public static bool GetAttrAsBool(XmlElement xmlElem, string attrName, bool defaultValue)
    {
        string value = GetAttr(xmlElem, attrName);
        return value == null ? defaultValue : bool.Parse(value);
    }

    /// <summary>
    /// Gets the attribute value as an integer, or the default value if the attribute is absent.
    /// </summary>
    public static int GetAttrAsInt(XmlElement xmlElem, string attrName, int defaultValue)
    {
        string value = GetAttr(xmlElem, attrName);
        return value == null ? defaultValue : int.Parse(value, CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Sets the attribute value, written culture-invariant.
    /// </summary>
    public static void SetAttribute(XmlElement xmlElem, string attrName, object value)
    {
        xmlElem.SetAttribute(attrName, Convert.ToString(value, CultureInfo.InvariantCulture));
    }

    /// <summary>
    /// Gets the text of the child element, or the default value if the child is absent.
    /// </summary>
    public static string GetChildAsString(XmlNode parentXmlNode, string childNodeName, string defaultValue)
    {
        return parentXmlNode.SelectSingleNode(childNodeName)?.InnerText ?? defaultValue;
    }

    /// <summary>
    /// Gets the text of the child element as an integer, or the default value if the child is absent.
    /// </summary>
    public static int GetChildAsInt(XmlNode parentXmlNode, string childNodeName, int defaultValue)
    {
        string value = GetChildAsString(parentXmlNode, childNodeName, null);
        return value == null ? defaultValue : int.Parse(value, CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Appends a child element that holds the value as text, and returns it.
    /// </summary>
    public static XmlElement AppendElem(XmlElement parentXmlElem, string elemName, object value = null)
    {
        XmlElement xmlElem = parentXmlElem.OwnerDocument.CreateElement(elemName);
        if (value != null)
            xmlElem.InnerText = Convert.ToString(value, CultureInfo.InvariantCulture);

        return (XmlElement)parentXmlElem.AppendChild(xmlElem);
    }
}
