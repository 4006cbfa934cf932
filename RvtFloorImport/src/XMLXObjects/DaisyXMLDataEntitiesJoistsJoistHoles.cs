/*
 * Wraps the Hole entries of one joist for XmlSerializer.
 */
using System;
using System.Xml.Serialization;

namespace RvtFloorImport.XMLXObjects
{
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true)]
    public class DaisyXMLDataEntitiesJoistsJoistHoles
    {

        private DaisyXMLDataEntitiesJoistsJoistHolesHole[] holeField;

        /// <summary>
        /// Items are written as sibling Hole elements inside Holes. A null array leaves the Holes
        /// element empty.
        /// </summary>
        [XmlElementAttribute("Hole")]
        public DaisyXMLDataEntitiesJoistsJoistHolesHole[] Hole
        {
            get
            {
                return this.holeField;
            }
            set
            {
                this.holeField = value;
            }
        }
    }
}
