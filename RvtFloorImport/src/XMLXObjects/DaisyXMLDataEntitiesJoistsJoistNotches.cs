/*
 * No members, so a Notches element's content is discarded on read and the element is written
 * empty.
 */
using System;
using System.Xml.Serialization;

namespace RvtFloorImport.XMLXObjects
{
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true)]
    public class DaisyXMLDataEntitiesJoistsJoistNotches
    {
    }
}
