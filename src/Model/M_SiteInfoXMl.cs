/*
 * Holds one received message row; FID and Type are the columns B_SiteInfoXMl groups by.
 */
using System;

namespace EvreTix.Model
{
    public class M_SiteInfoXMl
    {
        public int ID { get; set; }
        public int SID { get; set; }
        public int FID { get; set; }
        public int Type { get; set; }
        public string Xcontent { get; set; } = "";
        public int XISGO { get; set; }
        public DateTime addTime { get; set; }
    }
}
