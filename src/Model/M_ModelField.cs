/*
 * Holds one ModelField row; SqlHelper maps each property to the column of the same name.
 */
using System;

namespace EvreTix.Model
{
    public class M_ModelField
    {
        public int FieldID { get; set; }
        public int ModelID { get; set; }
        /// <summary>
        /// String properties start at "", so a row with NULL in that column still leaves a non-null
        /// value, because ToModel skips NULLs.
        /// </summary>
        public string FieldName { get; set; } = "";
        public string FieldAlias { get; set; } = "";
        public string FieldType { get; set; } = "";
        public string FieldTips { get; set; } = "";
        public string Description { get; set; } = "";
        public string Content { get; set; } = "";
        public int DownServerID { get; set; }
        public bool IsDownField { get; set; }
        public bool IsNotNull { get; set; }
        public bool IsSearchForm { get; set; }
        public bool IsShow { get; set; }
        public bool IsView { get; set; }
        public int OrderID { get; set; }
        public bool ShowList { get; set; }
        public int ShowWidth { get; set; }
    }
}
