using System;
using System.Xml.Serialization;

public class map {
    [XmlAttributeAttribute("version")]
    public System.String version;

    [XmlAttributeAttribute("orientation")]
    public System.String orientation;

    [XmlAttributeAttribute("width")]
    public System.String width;

    [XmlAttributeAttribute("height")]
    public System.String height;

    [XmlAttributeAttribute("tilewidth")]
    public System.String tilewidth;

    [XmlAttributeAttribute("tileheight")]
    public System.String tileheight;

}
