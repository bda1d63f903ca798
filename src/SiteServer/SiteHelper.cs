/*
 * Carries messages between the main site and sub-sites. GetUrl picks the target API address, Send
 * posts XML there through Sendinfo, and the XML helpers build paged title lists and serialize
 * models such as M_Node and M_ModelInfo without a declaration or namespaces.
 */
using System;
using System.Data;
using System.IO;
using System.Net;
using System.Security;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using EvreTix.BLL;
using EvreTix.Components;

namespace EvreTix.SiteServer
{
    /// <summary>主站与子站之间的通讯</summary>
    public class SiteHelper
    {
        /// <summary>
        /// Rows per page in PageXml.
        /// </summary>
        public const int PageSize = 15;

        /// <summary>POST xml（UTF-8），返回应答内容；请求失败时为 "False"</summary>
        public string Sendinfo(string url, string xml)
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.Encoding = Encoding.UTF8;
                    client.Headers[HttpRequestHeader.ContentType] = "text/xml; charset=utf-8";
                    // UploadString sends a POST by default and returns the response body as UTF-8
                    // text.
                    return client.UploadString(url, xml ?? "");
                }
            }
            catch (WebException)
            {
                // Only WebException is caught; "False" tells the caller the request failed, and
                // other exceptions still propagate.
                return "False";
            }
        }

        /// <summary>站点接口地址：0 为主站（ServerApiUrl），其余为子站的 SiteIP</summary>
        public static string GetUrl(int sid)
        {
            if (sid == 0)
            {
                return SiteConfig.SiteOption.ServerApiUrl;
            }
            // Builds the sub-site's address from its SitePas SiteIP, using plain http and a fixed
            // handler path.
            return "http://" + new B_SitePas().GetSelect(sid).SiteIP + "/API/SiteServer.ashx";
        }

        /// <summary>向站点 sid 的接口发送请求</summary>
        public static string Send(int sid, string query, string xml)
        {
            // query goes in unencoded after "?", so callers pass ready-made query text.
            return new SiteHelper().Sendinfo(GetUrl(sid) + "?" + query, xml);
        }

        /// <summary>分页的标题列表：&lt;xml&gt;&lt;Title GID=""&gt;…&lt;rowcount/&gt;&lt;pagecount/&gt;&lt;pageszie/&gt;&lt;/xml&gt;</summary>
        public static string TitleList(DataTable dt, string idColumn, string titleColumn, int page)
        {
            // Titles are XML-escaped; the id value is written as it is.
            return PageXml(dt, page, dr => "<Title GID=\"" + dr[idColumn] + "\">" + SecurityElement.Escape(dr[titleColumn].ToString()) + "</Title>");
        }

        /// <summary>第 page 页（每页15条）各行的 item，其后为总条数、总页数与当前页</summary>
        public static string PageXml(DataTable dt, int page, Func<DataRow, string> item)
        {
            int rowcount = dt.Rows.Count;
            // Ceiling division: 31 rows give (31+14)/15 = 3 pages, and 0 rows give 0 pages.
            int pagecount = (rowcount + PageSize - 1) / PageSize;
            // Clamps to the last page, then up to 1: page 9 of 3 becomes 3; with 0 pages it
            // becomes 1, and the loop adds no items.
            page = Math.Max(1, Math.Min(page, pagecount));
            StringBuilder sb = new StringBuilder("<xml>");
            // Page 3 of 31 rows covers index 30 only, since the end is capped at rowcount.
            for (int i = (page - 1) * PageSize; i < Math.Min(rowcount, page * PageSize); i++)
            {
                sb.Append(item(dt.Rows[i]));
            }
            // pageszie carries the current page number after clamping, not the page size.
            sb.Append("<rowcount>" + rowcount + "</rowcount><pagecount>" + pagecount + "</pagecount><pageszie>" + page + "</pageszie></xml>");
            return sb.ToString();
        }

        /// <summary>XmlSerializer 输出，无声明、无命名空间</summary>
        public static string ToXml(object model)
        {
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            // An empty prefix and namespace stop XmlSerializer from adding the xsi and xsd
            // declarations.
            ns.Add("", "");
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.OmitXmlDeclaration = true;
            StringBuilder sb = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(sb, settings))
            {
                // XmlRoot on the model sets the root name, such as Node or Model; the writer is
                // disposed before sb is read, so all output is flushed.
                new XmlSerializer(model.GetType()).Serialize(writer, model, ns);
            }
            return sb.ToString();
        }

        public static T FromXml<T>(string xml)
        {
            // Throws when the text is not XML in T's shape; null xml throws as well.
            return (T)new XmlSerializer(typeof(T)).Deserialize(new StringReader(xml));
        }
    }
}
