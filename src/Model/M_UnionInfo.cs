/*
 * Holds one UnionInfo row linking a MainID to a ChildID for one kind and one site.
 */
using System;

namespace EvreTix.Model
{
    public class M_UnionInfo
    {
        public int U_ID { get; set; }
        public int MainID { get; set; }
        public int ChildID { get; set; }
        public int ISTYPE { get; set; }
        public int SID { get; set; }
        public DateTime addtime { get; set; }
    }
}
