/*
 * Queues a program's items for its sites by passing the lists straight to B_SendList with send
 * type 0.
 */
using System;
using EvreTix.BLL;

namespace EvreTix.SiteServer
{
    /// <summary>把方案的各项排入各站点的待发送列表</summary>
    public class SendList
    {
        B_SendList bsl = new B_SendList();

        /// <summary>内容方案</summary>
        public void SetList(string gids, int type, int orderid, string sids, int fid)
        {
            bsl.GetNInsert(gids, type, orderid, sids, fid, 0);
        }

        /// <summary>节点方案</summary>
        public void SetNList(string gids, int type, int orderid, string sids, int fid)
        {
            // Node programs are queued exactly like content programs, with the same send type.
            SetList(gids, type, orderid, sids, fid);
        }
    }
}
