/*
 * Holds one SitePas row; S_ID is inserted as given, and SiteIP forms the address that
 * SiteHelper.GetUrl sends to.
 */
using System;

namespace EvreTix.Model
{
    public class M_SitePas
    {
        public int S_ID { get; set; }
        public string SiteAccount { get; set; } = "";
        public string SitePas { get; set; } = "";
        public string SiteIP { get; set; } = "";
        public int PasType { get; set; }
        public string Pas { get; set; } = "";
        public DateTime endTime { get; set; }
        public DateTime addTime { get; set; }
        public int states { get; set; }
    }
}
