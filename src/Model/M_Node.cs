/*
 * Holds one Node row with its content models; properties map to columns by name, and XML output
 * uses Node as its root.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace EvreTix.Model
{
    [XmlRoot("Node")]
    public class M_Node
    {
        public int NodeID { get; set; }
        public string NodeName { get; set; } = "";
        /// <summary>
        /// Holds the parent's NodeID; B_Node.GetNodeListContain follows these links downward.
        /// </summary>
        public int ParentID { get; set; }
        /// <summary>
        /// Together with OrderID and NodeID, sets the order of GetNodeListContain results.
        /// </summary>
        public int Depth { get; set; }
        public int OrderID { get; set; }
        public int Child { get; set; }
        public int NodeType { get; set; }
        public string NodeDir { get; set; } = "";
        public string NodeUrl { get; set; } = "";
        public string NodeListUrl { get; set; } = "";
        public string NodePic { get; set; } = "";
        public string Tips { get; set; } = "";
        public string Description { get; set; } = "";
        public string Meta_Keywords { get; set; } = "";
        public string Meta_Description { get; set; } = "";
        /// <summary>
        /// Returned by B_Node.GetNodeListByID together with the node's ID, name and parent.
        /// </summary>
        public string ContentModel { get; set; } = "";
        public string IndexTemplate { get; set; } = "";
        public string ListTemplateFile { get; set; } = "";
        public int ListPageHtmlEx { get; set; }
        public int ContentFileEx { get; set; }
        public string ContentPageHtmlRule { get; set; } = "";
        public int HtmlPosition { get; set; }
        public int NodeListType { get; set; }
        public int ItemOpenType { get; set; }
        public int OpenNew { get; set; }
        public int PurviewType { get; set; }
        public int CommentType { get; set; }
        public int HitsOfHot { get; set; }
        public int ConsumePoint { get; set; }
        public int ConsumeType { get; set; }
        public int ConsumeTime { get; set; }
        public int ConsumeCount { get; set; }
        public int Shares { get; set; }
        public string Custom { get; set; } = "";
        /// <summary>
        /// A generic list, so SqlHelper skips it on read and write; after a read it stays empty
        /// until the caller adds models, and it travels only in XML.
        /// </summary>
        public List<M_ModelInfo> ModelInfo { get; set; } = new List<M_ModelInfo>();
    }
}
