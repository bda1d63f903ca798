/*
 * Reads site settings from Config/SiteConfig.config under the application root. Each property
 * access loads and parses the file again, so edits take effect without a restart, but every read
 * costs a parse. The wrapper classes hold one loaded document, and each setting reads one element
 * path through Read.
 */
using System;
using System.IO;
using System.Web;
using System.Xml;

namespace EvreTix.Components
{
    /// <summary>
    /// 站点设置：本实例的 Config/SiteConfig.config，每次使用时读取
    /// </summary>
    public class SiteConfig
    {
        public static SiteInfoConfig SiteInfo
        {
            // A fresh document on each call; keep the returned object to read several settings
            // from one load.
            get { return new SiteInfoConfig(Load()); }
        }

        public static SiteOptionConfig SiteOption
        {
            get { return new SiteOptionConfig(Load()); }
        }

        private static XmlDocument Load()
        {
            XmlDocument doc = new XmlDocument();
            // A missing or malformed file throws here, when a setting is first used.
            doc.Load(Path.Combine(HttpRuntime.AppDomainAppPath, "Config", "SiteConfig.config"));
            return doc;
        }

        internal static string Read(XmlDocument doc, string path)
        {
            XmlNode node = doc.SelectSingleNode("/SiteConfig/" + path);
            // A missing element gives "" rather than null, so callers can compare against ""
            // without a null check; whitespace around the value is trimmed.
            return node == null ? "" : node.InnerText.Trim();
        }

        public class SiteInfoConfig
        {
            private readonly XmlDocument doc;
            internal SiteInfoConfig(XmlDocument doc) { this.doc = doc; }
            /// <summary>站点名称</summary>
            public string SiteName { get { return Read(doc, "SiteInfo/SiteName"); } }
        }

        public class SiteOptionConfig
        {
            private readonly XmlDocument doc;
            internal SiteOptionConfig(XmlDocument doc) { this.doc = doc; }
            /// <summary>Server 主站，Child 子站</summary>
            public string ServerType { get { return Read(doc, "SiteOption/ServerType"); } }
            /// <summary>子站：主站接口地址</summary>
            public string ServerApiUrl { get { return Read(doc, "SiteOption/ServerApiUrl"); } }
            /// <summary>子站：主站为本站生成的授权码</summary>
            public string SiteLicense { get { return Read(doc, "SiteOption/SiteLicense"); } }
        }
    }
}
