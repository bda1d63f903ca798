namespace ASP {
    using System.Runtime;
    using System.Data.SqlClient;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.SessionState;
    
    
    /// <summary>
    ///AddSiteinfo 的类
    ///</summary>
    /// <remarks>
    ///此类为 Web 表单 /evretix/manage/SiteServer/AddSiteinfo.aspx 自动生成。
    ///</remarks>
    public partial class manage_SiteServer_AddSiteinfo : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState {
        
        /// <summary>
        ///Head1 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段定义。修改它们的类型时，
        ///必须从设计器中的文件添加/移除此文件。
        ///</remarks>
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        
        /// <summary>
        ///txtSiteNum 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段定义。修改它们的类型时，
        ///必须从设计器中的文件添加/移除此文件。
        ///</remarks>
        protected global::System.Web.UI.WebControls.TextBox txtSiteNum;
        
        /// <summary>
        ///RequiredFieldValidator3 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段定义。修改它们的类型时，
        ///必须从设计器中的文件添加/移除此文件。
        ///</remarks>
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
        
        /// <summary>
        ///PubIPOneOrMores 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段定义。修改它们的类型时，
        ///必须从设计器中的文件添加/移除此文件。
        ///</remarks>
        protected global::System.Web.UI.HtmlControls.HtmlTableRow PubIPOneOrMores;
        
        /// <summary>
        ///txtPwd1 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段定义。修改它们的类型时，
        ///必须从设计器中的文件添加/移除此文件。
        ///</remarks>
        protected global::System.Web.UI.WebControls.TextBox txtPwd1;
        
        /// <summary>
        ///RequiredFieldValidator4 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段定义。修改它们的类型时，
        ///必须从设计器中的文件添加/移除此文件。
        ///</remarks>
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator4;
        
        /// <summary>
        ///DivPuberrmsg 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段定义。修改它们的类型时，
        ///必须从设计器中的文件添加/移除此文件。
        ///</remarks>
        protected global::System.Web.UI.HtmlControls.HtmlTableRow DivPuberrmsg;
        
        /// <summary>
        ///txtPwd2 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段定义。修改它们的类型时，
        ///必须从设计器中的文件添加/移除此文件。
        ///</remarks>
        protected global::System.Web.UI.WebControls.TextBox txtPwd2;
        
        /// <summary>
        ///CompareValidator1 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段定义。修改它们的类型时，
        ///必须从设计器中的文件添加/移除此文件。
        ///</remarks>
        protected global::System.Web.UI.WebControls.CompareValidator CompareValidator1;
        
        /// <summary>
        ///txtSiteName 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段定义。修改它们的类型时，
        ///必须从设计器中的文件添加/移除此文件。
        ///</remarks>
        protected global::System.Web.UI.WebControls.TextBox txtSiteName;
        
        /// <summary>
        ///PubNames 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段定义。修改它们的类型时，
        ///必须从设计器中的文件添加/移除此文件。
        ///</remarks>
        protected global::System.Web.UI.HtmlControls.HtmlTableRow PubNames;
        
        /// <summary>
        ///txtIP 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段定义。修改它们的类型时，
        ///必须从设计器中的文件添加/移除此文件。
        ///</remarks>
        protected global::System.Web.UI.WebControls.TextBox txtIP;
        
        /// <summary>
        ///RequiredFieldValidator5 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段定义。修改它们的类型时，
        ///必须从设计器中的文件添加/移除此文件。
        ///</remarks>
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator5;
        
        /// <summary>
        ///txtName 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段定义。修改它们的类型时，
        ///必须从设计器中的文件添加/移除此文件。
        ///</remarks>
        protected global::System.Web.UI.WebControls.TextBox txtName;
        
        /// <summary>
        ///PubClasss 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段定义。修改它们的类型时，
        ///必须从设计器中的文件添加/移除此文件。
        ///</remarks>
        protected global::System.Web.UI.HtmlControls.HtmlTableRow PubClasss;
        
        /// <summary>
        ///txtTel 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段定义。修改它们的类型时，
        ///必须从设计器中的文件添加/移除此文件。
        ///</remarks>
        protected global::System.Web.UI.WebControls.TextBox txtTel;
        
        /// <summary>
        ///PubTypes 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段定义。修改它们的类型时，
        ///必须从设计器中的文件添加/移除此文件。
        ///</remarks>
        protected global::System.Web.UI.HtmlControls.HtmlTableRow PubTypes;
        
        /// <summary>
        ///txtAdd 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段定义。修改它们的类型时，
        ///必须从设计器中的文件添加/移除此文件。
        ///</remarks>
        protected global::System.Web.UI.WebControls.TextBox txtAdd;
        
        /// <summary>
        ///Encrypttype 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段定义。修改它们的类型时，
        ///必须从设计器中的文件添加/移除此文件。
        ///</remarks>
        protected global::System.Web.UI.WebControls.DropDownList Encrypttype;
        
        /// <summary>
        ///Label2 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段定义。修改它们的类型时，
        ///必须从设计器中的文件添加/移除此文件。
        ///</remarks>
        protected global::System.Web.UI.WebControls.Label Label2;
        
        /// <summary>
        ///CheckBoxList1 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段定义。修改它们的类型时，
        ///必须从设计器中的文件添加/移除此文件。
        ///</remarks>
        protected global::System.Web.UI.WebControls.CheckBoxList CheckBoxList1;
        
        /// <summary>
        ///EncryptKey 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段定义。修改它们的类型时，
        ///必须从设计器中的文件添加/移除此文件。
        ///</remarks>
        protected global::System.Web.UI.WebControls.TextBox EncryptKey;
        
        /// <summary>
        ///Encrypt 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段定义。修改它们的类型时，
        ///必须从设计器中的文件添加/移除此文件。
        ///</remarks>
        protected global::System.Web.UI.HtmlControls.HtmlTableRow Encrypt;
        
        /// <summary>
        ///txtEndTime 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段定义。修改它们的类型时，
        ///必须从设计器中的文件添加/移除此文件。
        ///</remarks>
        protected global::System.Web.UI.WebControls.TextBox txtEndTime;
        
        /// <summary>
        ///RequiredFieldValidator6 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段定义。修改它们的类型时，
        ///必须从设计器中的文件添加/移除此文件。
        ///</remarks>
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator6;
        
        /// <summary>
        ///RadioButtonList1 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段定义。修改它们的类型时，
        ///必须从设计器中的文件添加/移除此文件。
        ///</remarks>
        protected global::System.Web.UI.WebControls.RadioButtonList RadioButtonList1;
        
        /// <summary>
        ///Tr1 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段定义。修改它们的类型时，
        ///必须从设计器中的文件添加/移除此文件。
        ///</remarks>
        protected global::System.Web.UI.HtmlControls.HtmlTableRow Tr1;
        
        /// <summary>
        ///Button1 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段定义。修改它们的类型时，
        ///必须从设计器中的文件添加/移除此文件。
        ///</remarks>
        protected global::System.Web.UI.WebControls.Button Button1;
        
        /// <summary>
        ///ValidationSummary1 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段定义。修改它们的类型时，
        ///必须从设计器中的文件添加/移除此文件。
        ///</remarks>
        protected global::System.Web.UI.WebControls.ValidationSummary ValidationSummary1;
        
        /// <summary>
        ///HiddenID 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段定义。修改它们的类型时，
        ///必须从设计器中的文件添加/移除此文件。
        ///</remarks>
        protected global::System.Web.UI.WebControls.HiddenField HiddenID;
        
        /// <summary>
        ///form1 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段定义。修改它们的类型时，
        ///必须从设计器中的文件添加/移除此文件。
        ///</remarks>
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        
        /// <summary>
        ///Profile 属性。
        ///</summary>
        /// <remarks>
        ///自动生成的属性定义。
        ///</remarks>
        protected new global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        ///ApplicationInstance 属性。
        ///</summary>
        /// <remarks>
        ///自动生成的属性定义。
        ///</remarks>
        protected new global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
    }
}
namespace ASP {
    using System.Runtime;
    using System.Data.SqlClient;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.SessionState;
    
    
    /// <summary>
    ///GetFgo 的类
    ///</summary>
    /// <remarks>
    ///此类为 Web 表单 /evretix/manage/SiteServer/GetFgo.aspx 自动生成。
    ///</remarks>
    public partial class manage_SiteServer_GetFgo : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState {
        
        /// <summary>
        ///Head1 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段定义。修改它们的类型时，
        ///必须从设计器中的文件添加/移除此文件。
        ///</remarks>
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        
        /// <summary>
        ///Checkall 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段定义。修改它们的类型时，
        ///必须从设计器中的文件添加/移除此文件。
        ///</remarks>
        protected global::System.Web.UI.WebControls.CheckBox Checkall;
        
        /// <summary>
        ///gvCard 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段定义。修改它们的类型时，
        ///必须从设计器中的文件添加/移除此文件。
        ///</remarks>
        protected global::System.Web.UI.WebControls.Repeater gvCard;
        
        /// <summary>
        ///Allnum 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段定义。修改它们的类型时，
        ///必须从设计器中的文件添加/移除此文件。
        ///</remarks>
        protected global::System.Web.UI.WebControls.Label Allnum;
        
        /// <summary>
        ///Toppage 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段定义。修改它们的类型时，
        ///必须从设计器中的文件添加/移除此文件。
        ///</remarks>
        protected global::System.Web.UI.WebControls.Label Toppage;
        
        /// <summary>
        ///Nextpage 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段定义。修改它们的类型时，
        ///必须从设计器中的文件添加/移除此文件。
        ///</remarks>
        protected global::System.Web.UI.WebControls.Label Nextpage;
        
        /// <summary>
        ///Downpage 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段定义。修改它们的类型时，
        ///必须从设计器中的文件添加/移除此文件。
        ///</remarks>
        protected global::System.Web.UI.WebControls.Label Downpage;
        
        /// <summary>
        ///Endpage 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段定义。修改它们的类型时，
        ///必须从设计器中的文件添加/移除此文件。
        ///</remarks>
        protected global::System.Web.UI.WebControls.Label Endpage;
        
        /// <summary>
        ///Nowpage 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段定义。修改它们的类型时，
        ///必须从设计器中的文件添加/移除此文件。
        ///</remarks>
        protected global::System.Web.UI.WebControls.Label Nowpage;
        
        /// <summary>
        ///PageSize 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段定义。修改它们的类型时，
        ///必须从设计器中的文件添加/移除此文件。
        ///</remarks>
        protected global::System.Web.UI.WebControls.Label PageSize;
        
        /// <summary>
        ///pagess 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段定义。修改它们的类型时，
        ///必须从设计器中的文件添加/移除此文件。
        ///</remarks>
        protected global::System.Web.UI.WebControls.Label pagess;
        
        /// <summary>
        ///DropDownList1 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段定义。修改它们的类型时，
        ///必须从设计器中的文件添加/移除此文件。
        ///</remarks>
        protected global::System.Web.UI.WebControls.DropDownList DropDownList1;
        
        /// <summary>
        ///Button3 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段定义。修改它们的类型时，
        ///必须从设计器中的文件添加/移除此文件。
        ///</remarks>
        protected global::System.Web.UI.WebControls.Button Button3;
        
        /// <summary>
        ///form1 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段定义。修改它们的类型时，
        ///必须从设计器中的文件添加/移除此文件。
        ///</remarks>
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        
        /// <summary>
        ///Profile 属性。
        ///</summary>
        /// <remarks>
        ///自动生成的属性定义。
        ///</remarks>
        protected new global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        ///ApplicationInstance 属性。
        ///</summary>
        /// <remarks>
        ///自动生成的属性定义。
        ///</remarks>
        protected new global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
    }
}
namespace ASP {
    using System.Runtime;
    using System.Data.SqlClient;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.SessionState;
    
    
    /// <summary>
    ///LogSearch 的类
    ///</summary>
    /// <remarks>
    ///此类为 Web 表单 /evretix/manage/SiteServer/LogSearch.aspx 自动生成。
    ///</remarks>
    public partial class manage_SiteServer_LogSearch : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState {
        
        /// <summary>
        ///Head1 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段定义。修改它们的类型时，
        ///必须从设计器中的文件添加/移除此文件。
        ///</remarks>
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        
        /// <summary>
        ///TextBox1 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段定义。修改它们的类型时，
        ///必须从设计器中的文件添加/移除此文件。
        ///</remarks>
        protected global::System.Web.UI.WebControls.TextBox TextBox1;
        
        /// <summary>
        ///TextBox2 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段定义。修改它们的类型时，
        ///必须从设计器中的文件添加/移除此文件。
        ///</remarks>
        protected global::System.Web.UI.WebControls.TextBox TextBox2;
        
        /// <summary>
        ///TextBox3 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段定义。修改它们的类型时，
        ///必须从设计器中的文件添加/移除此文件。
        ///</remarks>
        protected global::System.Web.UI.WebControls.TextBox TextBox3;
        
        /// <summary>
        ///search 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段定义。修改它们的类型时，
        ///必须从设计器中的文件添加/移除此文件。
        ///</remarks>
        protected global::System.Web.UI.WebControls.Button search;
        
        /// <summary>
        ///form1 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段定义。修改它们的类型时，
        ///必须从设计器中的文件添加/移除此文件。
        ///</remarks>
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        
        /// <summary>
        ///Profile 属性。
        ///</summary>
        /// <remarks>
        ///自动生成的属性定义。
        ///</remarks>
        protected new global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        ///ApplicationInstance 属性。
        ///</summary>
        /// <remarks>
        ///自动生成的属性定义。
        ///</remarks>
        protected new global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
    }
}
namespace ASP {
    using System.Runtime;
    using System.Data.SqlClient;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.SessionState;
    
    
    /// <summary>
    ///AddF 的类
    ///</summary>
    /// <remarks>
    ///此类为 Web 表单 /evretix/manage/SiteServer/AddF.aspx 自动生成。
    ///</remarks>
    public partial class manage_SiteServer_AddF : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState {
        
        /// <summary>
        ///Head1 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段定义。修改它们的类型时，
        ///必须从设计器中的文件添加/移除此文件。
        ///</remarks>
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        
        /// <summary>
        ///hfNode 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段定义。修改它们的类型时，
        ///必须从设计器中的文件添加/移除此文件。
        ///</remarks>
        protected global::System.Web.UI.WebControls.HiddenField hfNode;
        
        /// <summary>
        ///tx_typename 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段定义。修改它们的类型时，
        ///必须从设计器中的文件添加/移除此文件。
        ///</remarks>
        protected global::System.Web.UI.WebControls.TextBox tx_typename;
        
        /// <summary>
        ///RadioButtonList2 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段定义。修改它们的类型时，
        ///必须从设计器中的文件添加/移除此文件。
        ///</remarks>
        protected global::System.Web.UI.WebControls.RadioButtonList RadioButtonList2;
        
        /// <summary>
        ///sendType 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段定义。修改它们的类型时，
        ///必须从设计器中的文件添加/移除此文件。
        ///</remarks>
        protected global::System.Web.UI.HtmlControls.HtmlTableRow sendType;
        
        /// <summary>
        ///ListBox1 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段定义。修改它们的类型时，
        ///必须从设计器中的文件添加/移除此文件。
        ///</remarks>
        protected global::System.Web.UI.WebControls.ListBox ListBox1;
        
        /// <summary>
        ///Button2 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段定义。修改它们的类型时，
        ///必须从设计器中的文件添加/移除此文件。
        ///</remarks>
        protected global::System.Web.UI.WebControls.Button Button2;
        
        /// <summary>
        ///Button3 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段定义。修改它们的类型时，
        ///必须从设计器中的文件添加/移除此文件。
        ///</remarks>
        protected global::System.Web.UI.WebControls.Button Button3;
        
        /// <summary>
        ///ListBox2 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段定义。修改它们的类型时，
        ///必须从设计器中的文件添加/移除此文件。
        ///</remarks>
        protected global::System.Web.UI.WebControls.ListBox ListBox2;
        
        /// <summary>
        ///site1 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段定义。修改它们的类型时，
        ///必须从设计器中的文件添加/移除此文件。
        ///</remarks>
        protected global::System.Web.UI.HtmlControls.HtmlTableRow site1;
        
        /// <summary>
        ///ddlSiteList 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段定义。修改它们的类型时，
        ///必须从设计器中的文件添加/移除此文件。
        ///</remarks>
        protected global::System.Web.UI.WebControls.DropDownList ddlSiteList;
        
        /// <summary>
        ///site2 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段定义。修改它们的类型时，
        ///必须从设计器中的文件添加/移除此文件。
        ///</remarks>
        protected global::System.Web.UI.HtmlControls.HtmlTableRow site2;
        
        /// <summary>
        ///RadioButtonList1 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段定义。修改它们的类型时，
        ///必须从设计器中的文件添加/移除此文件。
        ///</remarks>
        protected global::System.Web.UI.WebControls.RadioButtonList RadioButtonList1;
        
        /// <summary>
        ///RadioButtonList4 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段定义。修改它们的类型时，
        ///必须从设计器中的文件添加/移除此文件。
        ///</remarks>
        protected global::System.Web.UI.WebControls.RadioButtonList RadioButtonList4;
        
        /// <summary>
        ///RadioButtonList3 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段定义。修改它们的类型时，
        ///必须从设计器中的文件添加/移除此文件。
        ///</remarks>
        protected global::System.Web.UI.WebControls.RadioButtonList RadioButtonList3;
        
        /// <summary>
        ///RadioButtonList5 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段定义。修改它们的类型时，
        ///必须从设计器中的文件添加/移除此文件。
        ///</remarks>
        protected global::System.Web.UI.WebControls.RadioButtonList RadioButtonList5;
        
        /// <summary>
        ///txtTime 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段定义。修改它们的类型时，
        ///必须从设计器中的文件添加/移除此文件。
        ///</remarks>
        protected global::System.Web.UI.WebControls.TextBox txtTime;
        
        /// <summary>
        ///trsubs 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段定义。修改它们的类型时，
        ///必须从设计器中的文件添加/移除此文件。
        ///</remarks>
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trsubs;
        
        /// <summary>
        ///Button1 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段定义。修改它们的类型时，
        ///必须从设计器中的文件添加/移除此文件。
        ///</remarks>
        protected global::System.Web.UI.WebControls.Button Button1;
        
        /// <summary>
        ///FID 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段定义。修改它们的类型时，
        ///必须从设计器中的文件添加/移除此文件。
        ///</remarks>
        protected global::System.Web.UI.WebControls.HiddenField FID;
        
        /// <summary>
        ///form1 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段定义。修改它们的类型时，
        ///必须从设计器中的文件添加/移除此文件。
        ///</remarks>
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        
        /// <summary>
        ///Profile 属性。
        ///</summary>
        /// <remarks>
        ///自动生成的属性定义。
        ///</remarks>
        protected new global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        ///ApplicationInstance 属性。
        ///</summary>
        /// <remarks>
        ///自动生成的属性定义。
        ///</remarks>
        protected new global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
    }
}
namespace ASP {
    using System.Runtime;
    using System.Data.SqlClient;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.SessionState;
    
    
    /// <summary>
    ///FGuide 的类
    ///</summary>
    /// <remarks>
    ///此类为 Web 表单 /evretix/manage/SiteServer/FGuide.aspx 自动生成。
    ///</remarks>
    public partial class manage_SiteServer_FGuide : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState {
        
        /// <summary>
        ///Head1 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段定义。修改它们的类型时，
        ///必须从设计器中的文件添加/移除此文件。
        ///</remarks>
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        
        /// <summary>
        ///formGuide 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段定义。修改它们的类型时，
        ///必须从设计器中的文件添加/移除此文件。
        ///</remarks>
        protected global::System.Web.UI.HtmlControls.HtmlForm formGuide;
        
        /// <summary>
        ///Profile 属性。
        ///</summary>
        /// <remarks>
        ///自动生成的属性定义。
        ///</remarks>
        protected new global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        ///ApplicationInstance 属性。
        ///</summary>
        /// <remarks>
        ///自动生成的属性定义。
        ///</remarks>
        protected new global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
    }
}
