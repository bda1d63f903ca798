/*
 * Shows the details and a licence string for one site account picked by the ID query value. The
 * account record leads to the site child record through S_ID, and their values go into protected
 * strings that the page markup reads. Without an ID nothing is loaded and every string stays
 * empty.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using EvreTix.Common;
using EvreTix.BLL;
using EvreTix.Model;
using EvreTix.Components;

public partial class manage_SiteServer_GetSite : System.Web.UI.Page {
    protected HtmlTableRow Encrypt;
    protected HtmlTableRow Tr1;

    protected string SiteNum="";
    protected string SiteName= "";
    protected string SiteIP = "";
    protected string Name = "";
    protected string Tel = "";
    protected string add = "";
    protected string Encrypttype = "";
    protected string EncryptKey = "";
    protected string Licence = "";
    protected string endtime = "";
    protected string SiteState = "";
    B_SitePas bsp = new B_SitePas();
    B_SiteChild bsc = new B_SiteChild();
    M_SiteChild msc = new M_SiteChild();
    M_SitePas msp = new M_SitePas();

    protected void Page_Load(object sender, EventArgs e) {
        function.AccessRulo();//==验证权限==
        B_Admin badmin = new B_Admin();
        badmin.CheckIsLogin();

        if (Request.QueryString["ID"] != null) {
            msp=bsp.GetSelect(DataConverter.CLng(Request.QueryString["ID"]));
            msc = bsc.GetSelect(msp.S_ID);
            SiteName = msc.SiteName;
            SiteNum = msp.SiteAccount;
            SiteIP=msp.SiteIP;
            Name = msc.Pname;
            Tel = msc.tel;
            add = msc.SiteAdd;
            // GetLicence also sets the encryption label, the key and row visibility, so it has to
            // run before rendering.
            Licence = GetLicence(msp.Pas, msp.PasType, msp.SiteAccount, msp.SitePas, msp.S_ID);
            endtime = msp.endTime.ToString();
            SiteState = msp.states == 1?"<font color='green'>已开启</font>":"<font color='red'>已关闭</font>";
        }
    }
    /// <summary>
    /// Joins account and password as name|pws and encodes the result by type: 1 uses Base64, 2 uses
    /// Encode with pas as key, 3 uses RSAEncrypt with pas, and any other type leaves it plain. It
    /// then Base64-encodes sid|result, so for sid 5 and type 1 the output is Base64 of "5|"
    /// followed by Base64 of "name|pws".
    /// </summary>
    protected string GetLicence(string pas,int type,string name, string pws,int sid) {
        string re = name + "|" + pws;
        switch (type) {
            case 1:
                Encrypttype = "Base64加密";
                re = BaseClass.ToBase64String(re);
                Tr1.Visible = true;
                break;
            case 2:
                Encrypttype = "DES加密";
                EncryptKey = pas;
                Encrypt.Visible = true;
                Tr1.Visible = true;
                re = BaseClass.Encode(re,pas);
                break;
            case 3:
                Encrypttype = "RSA加密";
                EncryptKey = pas;
                Encrypt.Visible = true;
                Tr1.Visible = true;
                re = BaseClass.RSAEncrypt(re,pas);
                break;
            default:
                break;
        }
        return BaseClass.ToBase64String(sid+"|"+re);
    }
}
