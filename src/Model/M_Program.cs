/*
 * Holds one Program row, keyed by F_ID; properties map to columns of the same name.
 */
using System;

namespace EvreTix.Model
{
    public class M_Program
    {
        public int F_ID { get; set; }
        public string Fname { get; set; } = "";
        public int Type { get; set; }
        public int sendType { get; set; }
        public string SID { get; set; } = "";
        public string SiteNode { get; set; } = "";
        public int IsOpen { get; set; }
        public int isGO { get; set; }
        public int orderid { get; set; }
        /// <summary>
        /// DateTime columns pass through Convert.ChangeType in SqlHelper.ToModel, so stored text
        /// must parse as a date.
        /// </summary>
        public DateTime endTime { get; set; }
        public string ArticleS { get; set; } = "";
        public DateTime addTime { get; set; }
    }
}
