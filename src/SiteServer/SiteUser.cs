/*
 * Extracts the site ID from a Base64 licence: decoded 12|abc gives 12, while null, invalid Base64,
 * no '|' or a leading '|' give an empty string.
 */
using System;
using System.Text;

namespace EvreTix.SiteServer
{
    /// <summary>子站授权码</summary>
    public class SiteUser
    {
        /// <summary>授权码（Base64 的 "站点ID|…"）中的站点ID</summary>
        public string GetID(string licence)
        {
            try
            {
                string str = Encoding.UTF8.GetString(Convert.FromBase64String(licence ?? ""));
                return str.IndexOf('|') > 0 ? str.Substring(0, str.IndexOf('|')) : "";
            }
            catch (FormatException)
            {
                return "";
            }
        }
    }
}
