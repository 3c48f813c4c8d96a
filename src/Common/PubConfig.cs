/*
 * Extends the shared entry settings with a command number and a command code, stored as extra
 * attributes on the same Publish element.
 */
using System.Xml;

namespace Scada.Comm.Drivers.DrvSMQTTClient.Common;

public class PubConfig : Config
{
    public int CmdNum { get; set; }
    public string CmdCode { get; set; }

    public override void LoadFromXml(XmlElement xmlElem)
    {
        base.LoadFromXml(xmlElem);
        // Missing attributes give command number 0 and an empty code.
        CmdNum = ScadaUtils.GetAttrAsInt(xmlElem, "cmdNum", 0);
        CmdCode = ScadaUtils.GetAttrAsString(xmlElem, "cmdCode", "");
    }

    public override void SaveToXml(XmlElement xmlElem)
    {
        base.SaveToXml(xmlElem);
        ScadaUtils.SetAttribute(xmlElem, "cmdNum", CmdNum);
        xmlElem.SetAttribute("cmdCode", CmdCode);
    }
}
