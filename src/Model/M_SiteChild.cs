/*
 * Holds one SiteChild row; S_ID comes from the database on insert and is shared with the site's
 * SitePas row.
 */
using System;

namespace EvreTix.Model
{
    public class M_SiteChild
    {
        public int S_ID { get; set; }
        public string SiteName { get; set; } = "";
        public string SiteNum { get; set; } = "";
        public string Pname { get; set; } = "";
        public string tel { get; set; } = "";
        public string SiteAdd { get; set; } = "";
        public int states { get; set; }
    }
}
