/*
 * Lets a config type load its values from one XML node.
 */
using System.Xml;

public interface IXmlCofig
{
    void Load(XmlNode node);
}
