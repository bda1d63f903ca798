/*
 * Holds one Model row with its fields, in a shape that both SqlHelper and XmlSerializer can use.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace EvreTix.Model
{
    /// <summary>
    /// Sets the root element name when SiteHelper.ToXml serializes a model.
    /// </summary>
    [XmlRoot("Model")]
    public class M_ModelInfo
    {
        public int ModelID { get; set; }
        public string ModelName { get; set; } = "";
        public string TableName { get; set; } = "";
        public string Description { get; set; } = "";
        public string ContentModule { get; set; } = "";
        public string ItemName { get; set; } = "";
        public string ItemUnit { get; set; } = "";
        public string ItemIcon { get; set; } = "";
        public int ModelType { get; set; }
        public int MultiFlag { get; set; }
        /// <summary>
        /// Generic, so SqlHelper never stores or loads it; B_Model.GetModelInfo fills it.
        /// </summary>
        public List<M_ModelField> ModelField { get; set; } = new List<M_ModelField>();
    }
}
