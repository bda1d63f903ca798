/*
 * Adds or edits a child site along with its password record. The SID query value is the id of the
 * B_SitePas record; that record's S_ID points to the B_SiteChild site. Saving writes nothing
 * unless both password boxes match. Edit updates both records; add inserts the site first and
 * stores the id it returns as S_ID on the new password record. The encryption type list controls
 * whether the key row is shown, and the check boxes build a key.
 */
using System;
using System.Security.Cryptography;
using System.Web.UI.WebControls;
using EvreTix.BLL;
using EvreTix.Common;
using EvreTix.Model;

namespace ASP {
public partial class manage_SiteServer_AddSiteinfo : System.Web.UI.Page
{
    B_SiteChild bsc = new B_SiteChild();
    M_SiteChild msc = new M_SiteChild();
    B_Admin babll = new B_Admin();
    M_SitePas msp = new M_SitePas();
    B_SitePas bsp = new B_SitePas();
    protected string stype = "添加";
    protected void Page_Load(object sender, EventArgs e)
    {
        function.AccessRulo();
        B_Admin badmin = new B_Admin();
        badmin.CheckIsLogin();
        // Fills the form only on the first load and only in edit mode; postbacks keep what the
        // user typed.
        if (!this.IsPostBack && Request.QueryString["SID"] != null)
        {
            stype = "修改";
            msp = bsp.GetSelect(DataConverter.CLng(Request.QueryString["SID"]));
            // The site record is found through the password record's S_ID, not through SID itself.
            msc = bsc.GetSelect(msp.S_ID);
            txtEndTime.Text = msp.endTime.ToString();
            txtIP.Text = msp.SiteIP;
            txtName.Text = msc.Pname;
            txtSiteName.Text = msc.SiteName;
            txtSiteNum.Text = msc.SiteNum;
            txtPwd1.Text = msp.SitePas;
            txtPwd2.Text = msp.SitePas;
            txtTel.Text = msc.tel;
            txtAdd.Text = msc.SiteAdd;
            Encrypttype.SelectedValue = msp.PasType.ToString();
            // Called directly so the key row and the description label match the loaded type.
            Encrypttype_SelectedIndexChanged(null, null);
            EncryptKey.Text = msp.Pas;
            RadioButtonList1.SelectedValue = msp.states.ToString();
        }
    }

    protected void Button1_Click(object sender, EventArgs e)
    {
        // When the passwords differ, this method writes nothing and shows no message.
        if (txtPwd1.Text == txtPwd2.Text)
        {
            if (Request.QueryString["SID"] != null)
            {
                msp = bsp.GetSelect(DataConverter.CLng(Request.QueryString["SID"]));
                msc = bsc.GetSelect(msp.S_ID);
                msc.Pname = txtName.Text;
                msc.SiteName = txtSiteName.Text;
                msc.SiteNum = txtSiteNum.Text;
                msc.tel = txtTel.Text;
                msc.SiteAdd = txtAdd.Text;
                msc.states = DataConverter.CLng(RadioButtonList1.SelectedValue);

                msp.endTime = DateTime.Now;
                // The account name is always copied from the site number box.
                msp.SiteAccount = txtSiteNum.Text;
                msp.SiteIP = txtIP.Text.Trim();
                msp.SitePas = txtPwd2.Text;
                msp.PasType = DataConverter.CLng(Encrypttype.SelectedValue);
                msp.Pas = EncryptKey.Text;
                // The stored endTime is the one parsed here, replacing the value set above;
                // DateTime.Parse throws on text it cannot parse.
                msp.endTime = DateTime.Parse(txtEndTime.Text);
                msp.states = DataConverter.CLng(RadioButtonList1.SelectedValue);
                bsc.GetUpdate(msc);
                // Both updates run one after the other, and their results are not checked before
                // the success alert.
                bsp.GetUpdate(msp);
                Response.Write("<script>alert('修改成功');location.href='SitesManage.aspx'</script>");
            }
            else
            {
                msc.Pname = txtName.Text;
                msc.SiteName = txtSiteName.Text;
                msc.SiteNum = txtSiteNum.Text;
                msc.tel = txtTel.Text;
                msc.SiteAdd = txtAdd.Text;
                msc.states = DataConverter.CLng(RadioButtonList1.SelectedValue);

                msp.endTime = DateTime.Now;
                msp.SiteAccount = txtSiteNum.Text;
                msp.SiteIP = txtIP.Text;
                msp.SitePas = txtPwd2.Text;
                msp.PasType = DataConverter.CLng(Encrypttype.SelectedValue);
                msp.Pas = EncryptKey.Text;
                msp.endTime = DateTime.Parse(txtEndTime.Text);
                msp.states = DataConverter.CLng(RadioButtonList1.SelectedValue);
                msp.addTime = DateTime.Now;
                // The site is inserted first so that its returned id can link the new password
                // record.
                msp.S_ID = bsc.GetInsert(msc);
                bsp.GetInsert(msp);
                Response.Write("<script>alert('添加成功');location.href='SitesManage.aspx'</script>");
            }
        }
    }

    protected void Encrypttype_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Values other than "0" and "1", such as "2" or "3", show the key row.
        if (Encrypttype.SelectedValue != "0" && Encrypttype.SelectedValue != "1")
        {
            Encrypt.Visible = true;
        }
        else
        {
            Encrypt.Visible = false;
        }
        EncrypttypeShow();
    }

    //显示加密类型
    private void EncrypttypeShow()
    {
        // Values with no case below leave Label2 unchanged.
        switch(Encrypttype.SelectedValue)
        {
            case "1":
                Label2.Text = "URL常用加密方式，其地址通常是加密的迅雷专用下载地址";
                break;
            case "2":
                Label2.Text = "出自 IBM 的研究工作组；通常,自动取款机（Automated Teller Machine，ATM）都使用 DES";
                break;
            case "3":
                Label2.Text = "第一个既能用于数据加密也能用于数字签名的算法";
                break;
            case "0":
                Label2.Text = "";
                break;
        }
    }
    protected void CheckBoxList1_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Builds the key by appending a piece for each checked box, in list order; with no box
        // checked the key is empty.
        string strrs="";
        for (int i = 0; i < CheckBoxList1.Items.Count; i++)
        {
            if (CheckBoxList1.Items[i].Selected)
            {
                switch (CheckBoxList1.Items[i].Value)
                {
                    case "1":
                        // Appends the date and time parts with no zero padding, so a one-digit
                        // month or hour adds a single character.
                        strrs = strrs + DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Day.ToString() + DateTime.Now.Hour.ToString() + DateTime.Now.Minute.ToString() + DateTime.Now.Second.ToString() + DateTime.Now.Millisecond.ToString();
                        break;
                    case "2":
                        byte[] bytes = new byte[4];
                        using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                        {
                            rng.GetBytes(bytes);
                        }
                        // A random 32-bit value taken modulo 100000 gives 0 to 99999, with no
                        // leading zeros.
                        strrs = strrs + (BitConverter.ToUInt32(bytes, 0) % 100000);
                        break;
                }
            }
        }
        EncryptKey.Text = strrs;
    }
}
}
