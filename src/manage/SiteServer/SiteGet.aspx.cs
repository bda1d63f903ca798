/*
 * Lets an admin browse the node tree of the site given by SID, page through a node's content
 * titles, bring over nodes and content models, and save chosen content. A first request with SID
 * fetches the node XML and caches it with the SID in session. bindTree and treeNode turn it into
 * links that carry nodeid, IsMain, IsModel and IsNewModel. A nodeid request fetches one page of
 * titles, which dataT parses and Bind shows. Page_Load rebuilds the model buttons for Link_click
 * on every request, and its hidden fields gate Button1_Click. Session["SID"] must be set before
 * any nodeid request.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml;
using EvreTix.SiteServer;
using EvreTix.BLL;
using System.Text;
using EvreTix.Common;
using EvreTix.Model;

public partial class manage_SiteServer_SiteGet : System.Web.UI.Page
{
    protected TreeView tvNav;
    protected PlaceHolder cco;
    protected LinkButton LinkNode;
    protected DropDownList DropDownList2;
    protected HiddenField HiddenNodeOK;
    protected HiddenField HiddenModelOk;
    protected HiddenField HiddenIsMain;
    protected HiddenField HiddenNodeID;
    protected HiddenField HiddenNewModel;
    protected HiddenField HiddenM;
    protected HiddenField HiddenC;
    protected Repeater gvCard;
    protected Label Allnum;
    protected Label Toppage;
    protected Label Nextpage;
    protected Label Downpage;
    protected Label Endpage;
    protected Label Nowpage;
    protected Label PageSize;
    protected Label pagess;
    protected DropDownList DropDownList1;

    /// <summary>
    /// sn, sm and sco come from EvreTix.SiteServer, and most calls to them below pass the site id
    /// held in Session["SID"]. bll, bm and bui are BLL objects. All six are created anew with each
    /// page instance.
    /// </summary>
    SiteNode sn=new SiteNode();
    B_Node bll = new B_Node();
    EvreTix.BLL.B_UnionInfo bui = new EvreTix.BLL.B_UnionInfo();
    SiteModel sm = new SiteModel();
    B_Model bm = new B_Model();
    SiteContent sco = new SiteContent();
    protected void Page_Load(object sender, EventArgs e)
    {
        function.AccessRulo();
        B_Admin badmin = new B_Admin();
        badmin.CheckIsLogin();
        if (!IsPostBack)
        {
            // Both flags start as OK. HiddenNodeOK becomes NO only for a node whose IsMain is 0.
            // HiddenModelOk becomes NO when a model check below fails. Button1_Click reads both
            // flags on the postback.
            HiddenNodeOK.Value = "OK";
            HiddenModelOk.Value = "OK";  
            LinkNode.Visible = false;
            string xml = "";
            // The leading item with value 0 sends Button1_Click down a separate branch from any
            // real NodeID chosen in this list.
            DropDownList2.DataSource = bll.GetNodeListContain(0);
            DropDownList2.DataTextField = "NodeName";
            DropDownList2.DataValueField = "NodeID";
            DropDownList2.DataBind();
            DropDownList2.Items.Insert(0, new ListItem("本节点","0"));
            // A fresh fetch happens when SID is in the query or nothing is cached. Otherwise the
            // XML comes from Session["nodeXml"]. With neither an SID nor a cached copy, xml stays
            // empty and no tree is built.
            if (Session["nodeXml"] == null || !string.IsNullOrEmpty(Request.QueryString["SID"]))
            {
                if (!string.IsNullOrEmpty(Request.QueryString["SID"]))
                {
                    xml = this.sn.AccessNode(DataConverter.CLng(Request.QueryString["SID"]));
                }
                // Only a response containing "<xml>" is cached. The cut runs from the first
                // "<xml>" to the end of the last "</xml>", whose length is 6. For "ab<xml>x</xml>"
                // the start is 2, the last index is 8, and the length is 8+6-2=12.
                if (xml.IndexOf("<xml>") > -1)
                {
                    xml = xml.Substring(xml.IndexOf("<xml>"), xml.LastIndexOf("</xml>") + 6 - xml.IndexOf("<xml>"));
                    Session["nodeXml"] = xml;
                    Session["SID"] = Request.QueryString["SID"];
                }
            }
            else
            {
                xml = Session["nodeXml"].ToString();
            }

            // A nodeid of "0", or no nodeid at all, means no node is open, so the title list and
            // pager are not bound.
            string str = string.IsNullOrEmpty(Request.QueryString["nodeid"]) ? "0" : Request.QueryString["nodeid"];
            if (str != "0") 
            {
               // treeNode leaves IsMain at "0" only when GetChildID finds no type-1 record for the
               // node. A found node carries "-nodeid" instead, which is non-zero and hides
               // LinkNode.
               int IsMain= DataConverter.CLng(Request.QueryString["IsMain"]);
               HiddenIsMain.Value=IsMain.ToString();
               if (IsMain == 0)
               {
                   HiddenNodeOK.Value = "NO";
                   LinkNode.Text = "获取此节点";
                   LinkNode.Visible = true;
               }
               else { LinkNode.Visible = false; }
                HiddenNodeID.Value = str;
                string strxml ="" ;
                int currentpage = 1;
                // Convert.ToInt32 throws FormatException on a non-numeric page. Both calls below
                // pass the same page number, because query keys match regardless of case.
                // Session["SID"] must already hold the id from an earlier SID request.
                if (Request.QueryString["CurrentPage"] != null)
                {
                    currentpage = Convert.ToInt32(Request.QueryString["CurrentPage"]);
                }

                if (currentpage == 1)
                {
                    strxml = sn.MainPleaseNode(DataConverter.CLng(Session["SID"].ToString()), DataConverter.CLng(str), 1);
                }
                else
                {
                    strxml = sn.MainPleaseNode(DataConverter.CLng(Session["SID"].ToString()), DataConverter.CLng(str), DataConverter.CLng(Request.QueryString["Currentpage"]));
                }
                // dataT parses the returned XML and calls Bind with the row count, page count and
                // current page taken from that response.
                dataT(strxml);
            }
            if (!string.IsNullOrEmpty(xml) && xml.Length > 20)
            {
                bindTree(xml);
            }

        }
        #region 在此处只能执行一次，否则服务器动态控件会消失
        // This block runs outside the IsPostBack check so that the dynamic buttons exist again on
        // the postback their click causes. ASP.NET raises Click only for a button that is
        // recreated before events are processed.
        if (!string.IsNullOrEmpty(Request.QueryString["nodeid"]))
        {
            #region 是否存在模型并可以添加
            string IsModel=  Request.QueryString["IsModel"];
            string IsNewModel = Request.QueryString["IsNewModel"];
                // IsModel is a comma-separated list of model ids, and "0" means there are none.
                // Each id is checked by comparing the OutModel output with the ALLModelInfo output
                // for this SID.
                if ((!string.IsNullOrEmpty(IsModel)) && (IsModel != "0"))
                {
                    string[] modelid = IsModel.Split(new Char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    if (modelid.Length > 0)
                    {
                        for (int x = 0; x < modelid.Length; x++)
                        {
                            string str = sm.OutModel(DataConverter.CLng(modelid[x]));
                            string strC = sm.ALLModelInfo(DataConverter.CLng(Session["SID"].ToString()), DataConverter.CLng(modelid[x]));
                            // 8 is the length of "</Model>". The cut keeps everything from the
                            // first "<Model>" through the last "</Model>", so any text around the
                            // fragment is dropped before the comparison.
                            strC = strC.Substring(strC.IndexOf("<Model>"), strC.LastIndexOf("</Model>") + 8 - strC.IndexOf("<Model>"));
                            // A result of "0" from MainAndChild marks the model OK. Any other
                            // result sets NO, stores both strings in HiddenM and HiddenC, and adds
                            // an update button inside cco.
                            if (sm.MainAndChild(str, strC) == "0")
                            {
                                HiddenModelOk.Value = "OK";
                            }
                            else
                            {
                                HiddenModelOk.Value = "NO";
                                HiddenM.Value = str;
                                HiddenC.Value = strC;
                                Button btn = new Button();
                                btn.Text = "更新模型";
                                btn.OnClientClick = "return confirm('不可恢复性删除数据,你确定将该数据删除吗？');";
                                btn.Click += new EventHandler(Link_click);
                                // Both halves of the argument are the same id, so the "up" branch
                                // of Link_click uses that id for both ALLModelInfo and OutModel.
                                btn.CommandArgument = modelid[x] + "|" + modelid[x];
                                btn.CommandName = "up";
                                cco.Controls.Add(btn);
                            }
                        }
                    }
                }
                // IsNewModel ids are first mapped through type-3 union records. The raw list is
                // kept in HiddenNewModel, which Button1_Click splits again.
                if (!string.IsNullOrEmpty(IsNewModel))
                {
                    HiddenNewModel.Value = IsNewModel;
                    string[] NewModelid = IsNewModel.Split(new Char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    if (NewModelid.Length > 0)
                    {
                        for (int y = 0; y < NewModelid.Length; y++)
                        {
                            M_UnionInfo uu = bui.GetChildID(DataConverter.CLng(NewModelid[y]), 3, DataConverter.CLng(Session["SID"].ToString()));
                            // When a mapping exists, the comparison uses OutModel of the mapped
                            // MainID against ALLModelInfo of the listed id. When none exists, an
                            // add button is offered instead.
                            if (uu.U_ID > 0)
                            {
                                string newstr = sm.OutModel(uu.MainID);
                                string newstrC = sm.ALLModelInfo(DataConverter.CLng(Session["SID"].ToString()), DataConverter.CLng(NewModelid[y]));
                                newstrC = newstrC.Substring(newstrC.IndexOf("<Model>"), newstrC.LastIndexOf("</Model>") + 8 - newstrC.IndexOf("<Model>"));
                                if (sm.MainAndChild(newstr, newstrC) == "0")
                                {
                                    HiddenModelOk.Value = "OK";
                                }
                                else
                                {
                                    HiddenModelOk.Value = "NO";
                                    HiddenM.Value = newstr;
                                    HiddenC.Value = newstrC;
                                    Button btn = new Button();
                                    btn.Text = "更新模型";
                                    btn.Click += new EventHandler(Link_click);
                                    btn.CommandName = "up";
                                    // The argument pairs the listed id, which is read with
                                    // ALLModelInfo, with the mapped MainID, which is read with
                                    // OutModel.
                                    btn.CommandArgument = NewModelid[y] + "|" + uu.MainID;
                                    cco.Controls.Add(btn);
                                }
                            }
                            else
                            {
                                // The add button's argument is the bare listed id, which the "add"
                                // branch of Link_click passes to ALLModelInfo.
                                HiddenModelOk.Value = "NO";
                                Button btn = new Button();
                                btn.Text = "添加模型";
                                btn.Click += new EventHandler(Link_click);
                                btn.CommandName = "add";
                                btn.CommandArgument = NewModelid[y];
                                cco.Controls.Add(btn);
                            }
                        }
                    }
                }
        }

        #endregion

        #endregion

    }
    #region 添加模型
    public EvreTix.Model.M_ModelInfo backM_ModelInfo(EvreTix.Model.M_ModelInfo mm)
    {
        // While the table name is taken, a number from 101 to 9999 is appended and the model name
        // gets another "子站" prefix, and the check repeats. Because each retry changes the same
        // object, a name such as "News" that clashes twice becomes "News4821" and then
        // "News48217733".
        if (bm.isExistTableName(mm.TableName))
        {
            Random r = new Random();
            mm.TableName = mm.TableName + r.Next(101, 10000).ToString();
            mm.ModelName="子站" + mm.ModelName;
            backM_ModelInfo(mm);
            return mm;
        }
        else
        {
            return mm;
        }
    }
    protected void Link_click(object sender, EventArgs e)
    {
        // Only the buttons built in Page_Load are wired here, which is why sender is cast to
        // Button. CommandName picks the branch and CommandArgument holds the id or ids.
        Button Link = (Button)sender;
        string com = Link.CommandArgument;
        string commandname = Link.CommandName;
        if (commandname=="add")
        {
            string strRow = sm.ALLModelInfo(DataConverter.CLng(Session["SID"].ToString()), DataConverter.CLng(com));
            // A response of 30 characters or fewer is skipped with no message. Otherwise the Model
            // fragment is cut out, parsed by TrueoneMode, renamed if its table exists, and
            // inserted.
            if (strRow.Length > 30)
            {
                strRow = strRow.Substring(strRow.IndexOf("<Model>"), strRow.LastIndexOf("</Model>") + 8 - strRow.IndexOf("<Model>"));
                EvreTix.Model.M_ModelInfo mm = sm.TrueoneMode(strRow);
                mm = backM_ModelInfo(mm);
                Response.Write(HiddenIsMain.Value);
                // HiddenIsMain comes back in the post with the value Page_Load copied from the
                // IsMain query parameter.
                sm.InsertMode(mm, DataConverter.CLng(Session["SID"].ToString()), DataConverter.CLng(HiddenIsMain.Value));
                HiddenModelOk.Value = "OK";
                function.JsAlert("添加成功", Request.RawUrl);
            }
        }
        if(commandname=="up")
        {
            string[] ss = com.Split(new Char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            // The argument must split into exactly two parts: the id for ALLModelInfo first, then
            // the id for OutModel.
            if (ss.Length == 2)
            {
                string strC = sm.ALLModelInfo(DataConverter.CLng(Session["SID"].ToString()), DataConverter.CLng(ss[0]));
                // The success alert and the OK flag are set only when UpMode returns true. A false
                // result leaves the page unchanged.
                if (sm.UpMode(sm.OutModel(DataConverter.CLng(ss[1])), strC.Substring(strC.IndexOf("<Model>"), strC.LastIndexOf("</Model>") + 8 - strC.IndexOf("<Model>")), DataConverter.CLng(Session["SID"].ToString())))
                {
                    HiddenModelOk.Value = "OK";
                    function.JsAlert("修改成功", Request.RawUrl);
                }
            }
        }
    }
    #endregion
    /// <summary>
    /// 在页面完成数据绑定(除ID="gvCard"dataT方法的"Item"单选框x需修改记录ID全局变量)
    /// </summary>
    /// <param name="str">str接收打包过来的数据列表中最后一项为列表条数</param>
    public void dataT(string str)
    {
        // dataT turns one page of titles into a two-column table. MainID holds the GID attribute
        // and Name holds the element text.
        DataTable dt = new DataTable();
        dt.Columns.Add(new DataColumn("MainID", typeof(string)));
        dt.Columns.Add(new DataColumn("Name", typeof(string)));
        // This uses the same cut as Page_Load, keeping text from the first "<xml>" to the end of
        // the last "</xml>".
        str = str.Substring(str.IndexOf("<xml>"), str.LastIndexOf("</xml>") + 6 - str.IndexOf("<xml>"));
        XmlDocument xd = new XmlDocument();
        // A null resolver stops LoadXml from fetching external DTDs or entities referenced by the
        // response.
        xd.XmlResolver = null;
        xd.LoadXml(str);
        XmlNode xn = xd.SelectSingleNode("//xml");

        // If the xml element has no children, Bind is never called, so the repeater and pager keep
        // their markup values.
        if (xn.HasChildNodes)
        {
            int rowcount = 0;
            int pagecount = 0;
            int currentpage = 0;


            foreach (XmlNode xn2 in xn)
            {
                switch(xn2.Name)
                {
                      // Each Title element becomes a row. The rowcount and pagecount elements give
                      // the totals, and "pageszie" gives the page shown. Other elements are
                      // ignored.
                      case "Title":
                        //创建一行数据
                    DataRow dr = dt.NewRow();
                        //从XmlNode里面头开始一个元素一个元素取
                    XmlElement xe = (XmlElement)xn2;
                    dr["MainID"] = xe.GetAttribute("GID");
                    dr["Name"] = xn2.InnerText;
                    dt.Rows.Add(dr); break;
                 case "rowcount":
                    //总共记录数。
                    rowcount=DataConverter.CLng(xn2.InnerText); break;
                 case "pagecount":
                    //总共页数。
                    pagecount = DataConverter.CLng(xn2.InnerText); break;
                 case "pageszie":
                    //当前页数
                    currentpage = DataConverter.CLng(xn2.InnerText); break;
                 default: break;
            }
        }
    
            Bind(dt, rowcount, pagecount, currentpage);
        
        }
        
    }
    /// <param name="dd">所有数据</param>
    /// <param name="rowcount">记录总数</param>
    /// <param name="pagecount">总页数</param>
    /// <param name="currentpage">当前页数</param>
    private void Bind(DataTable dd, int rowcount, int pagecount, int currentpage)
    {
        // The server has already cut the data to one page, so the table is bound directly, and the
        // counts come from the response rather than from the rows.
        gvCard.DataSource = dd;
        gvCard.DataBind();
        Allnum.Text = rowcount.ToString();

        //分页导航
        int nextpst = currentpage - 1;//跳到下一页数，上一页
        int downpst = currentpage + 1;//跳下一页像下一页数
        // For example, with pagecount 4 and currentpage 4, the next link stays at 4 and is
        // disabled, and the previous link goes to 3.
        if (pagecount <= currentpage)
        {
            downpst = pagecount;
            Downpage.Enabled = false;
        }
        else
        {
            Downpage.Enabled = true;
        }
        // On page 1, or when "pageszie" was missing and currentpage is 0, the previous link points
        // at page 1 and is disabled.
        if (nextpst <= 0)
        {
            nextpst = 1;
            Nextpage.Enabled = false;
        }
        else
        { Nextpage.Enabled = true; }

        // Every pager link carries NodeParam. This keeps the node and model query values across
        // pages, so Page_Load rebuilds the same model buttons.
        string nodeParam = NodeParam();
        Toppage.Text = "<a href=?Currentpage=1&nodeid=" + nodeParam + ">首页</a>";
        Nextpage.Text = "<a href=?Currentpage=" + nextpst + "&nodeid=" + nodeParam + ">上一页</a>";
        Downpage.Text = "<a href=?Currentpage=" + downpst + "&nodeid=" + nodeParam + ">下一页</a>";
        Endpage.Text = "<a href=?Currentpage=" + pagecount + "&nodeid=" + nodeParam + ">尾页</a>";
        Nowpage.Text = currentpage.ToString();
        PageSize.Text = pagecount.ToString();
        // pagess shows the configured SiteHelper.PageSize, not the number of rows on this page.
        pagess.Text = SiteHelper.PageSize.ToString();

        // Page numbers are added to DropDownList1 only on the first request, so a postback does
        // not add them a second time.
        if (!this.Page.IsPostBack)
        {
            for (int i = 1; i <= pagecount; i++)
            {
                DropDownList1.Items.Add(i.ToString());
            }
        }
    }
    /// <summary>
    /// 分页链接所带的节点及其 IsMain、IsModel、IsNewModel
    /// </summary>
    private string NodeParam()
    {
        // The result is appended right after "nodeid=". It starts with the encoded node id and
        // then adds the IsMain, IsModel and IsNewModel query values, each URL-encoded.
        return HttpUtility.UrlEncode(HiddenNodeID.Value) + "&IsMain=" + HttpUtility.UrlEncode(Request.QueryString["IsMain"]) + "&IsModel=" + HttpUtility.UrlEncode(Request.QueryString["IsModel"]) + "&IsNewModel=" + HttpUtility.UrlEncode(Request.QueryString["IsNewModel"]);
    }
    /// <summary>
    /// 递归绑定树形结构
    /// </summary>
    /// <param name="str">XML</param>
    public void bindTree(string str)
    {
        // The root tree node takes its text from the first Node element in document order, which
        // is the outermost one. Its nested Node elements go to treeNode.
        XmlDocument xd = new XmlDocument();//新建对象
        xd.XmlResolver = null;
        xd.LoadXml(str);//加载XML
        TreeNode tn = new TreeNode();
        // The XML must contain a Node element. If it does not, xn is null and HasChildNodes
        // throws.
        XmlNode xn = xd.SelectSingleNode("//Node");
        if (xn.HasChildNodes)//如果有子节点
        {
            XmlNodeList xl = xn.ChildNodes;//存放子节点
            foreach (XmlNode xn2 in xl)//遍历子节点
            {
                switch (xn2.Name)
                {
                    case "NodeID":
                        break;
                    case "NodeName":
                        tn.Text = HttpUtility.HtmlEncode(xn2.InnerText);
                        break;
                    case "Node":
                        treeNode(tn.ChildNodes, xn2);
                        break;
                    default:
                        break;
                }//判断子节点名称
            }
        }
        // The root has no link, and clicking it only expands or collapses. ExpandDepth 1 opens the
        // root and its first level.
        tvNav.Nodes.Add(tn);//将节点添加到TreeView中
        tvNav.ExpandDepth = 1;//TreeView的默认 展开层数
        tn.SelectAction = TreeNodeSelectAction.Expand;//TreeView的第一节点展开
    }
    /// <summary>
    /// 递归绑定节点
    /// </summary>
    /// <param name="Nds">树形结构</param>
    /// <param name="xn">XML基类</param>
    public void treeNode(System.Web.UI.WebControls.TreeNodeCollection Nds, System.Xml.XmlNode xn)
    {
        // treeNode reads one Node element, recurses into any nested Node elements under this tree
        // node first, and then adds the tree node to Nds. A Node element without children adds
        // nothing.
        TreeNode tn = new TreeNode();
        if (xn.HasChildNodes)//如果有子节点
        {
            XmlNodeList xl = xn.ChildNodes;//存放子节点
            string isx = "";
            string nodeid = "";
            string nodename = "";
            string ismodel = "";
            string isnewmodel="";
            foreach (XmlNode xn2 in xl)//遍历子节点
            {
                switch (xn2.Name)
                {
                    case "NodeID":
                        nodeid = xn2.InnerText;
                        break;
                    case "NodeName":
                        nodename = xn2.InnerText;
                        break;
                    case "IsMain":
                        isx = xn2.InnerText;
                        break;
                    case "Node":
                        treeNode(tn.ChildNodes, xn2);
                        break;
                    case "IsModel":
                        ismodel = xn2.InnerText; 
                        break;
                    case "IsNewModel":
                        isnewmodel = xn2.InnerText;
                        break;
                    default:
                        break;
                }//判断子节点名称

            }
            // For IsMain "0" the node is looked up as a type-1 record. If found, the link carries
            // IsMain "-nodeid", for example "-12", so Page_Load hides LinkNode. If not, the name
            // shows in red and IsMain stays "0".
            if (isx == "0")
            {
                M_UnionInfo uu = bui.GetChildID(DataConverter.CLng(nodeid), 1, DataConverter.CLng(Session["SID"].ToString()));
                if (uu.U_ID > 0)
                {
                    tn.Text = HttpUtility.HtmlEncode(nodename);isx = "-" + nodeid.ToString();
                }
                else
                {
                    // The name is HTML-encoded, but the span wrapper is not, so TreeView renders
                    // the name in red.
                    tn.Text ="<span style=\"color:red\">"+ HttpUtility.HtmlEncode(nodename)+"</span>";
                }
             
            }
            else {
                tn.Text = HttpUtility.HtmlEncode(nodename);}
            // The link holds the raw XML values for the node and its model lists, which Page_Load
            // reads back on the next request.
            tn.NavigateUrl = "?nodeid=" + nodeid + "&IsMain=" + isx + "&IsModel=" + ismodel + "&IsNewModel=" + isnewmodel;
            Nds.Add(tn);//添加一个节点
        }
    }
    protected void tvNav_TreeNodeCheckChanged(object sender, TreeNodeEventArgs e)
    {

    }

    protected void tvNav_SelectedNodeChanged(object sender, EventArgs e)
    {
    }
    protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The redirect keeps the node and model parameters through NodeParam, so only the page
        // number changes.
        Response.Redirect("SiteGet.aspx?Currentpage="+DropDownList1.SelectedValue+"&nodeid="+NodeParam());
    }
    protected void gvCard_ItemCommand(object source, RepeaterCommandEventArgs e)
    {

    }
    /// <summary>
    /// 供手动添加主节点信息
    /// </summary>
    protected void LinkNode_Click(object sender, EventArgs e)
    {
        // LinkNode_Click acts only for a node whose IsMain is 0. It fetches that node's info for
        // this SID and inserts the fragment from the first "<Node>" through the last "</Node>",
        // whose length is 7.
        int isx=DataConverter.CLng(HiddenIsMain.Value);
        string str = "";
        if (isx == 0)
        {
            str = sn.ALLNodeInfo(DataConverter.CLng(Session["SID"].ToString()),DataConverter.CLng( HiddenNodeID.Value));
            if (sn.InsertNode(str.Substring(str.IndexOf("<Node>"), str.LastIndexOf("</Node>") + 7 - str.IndexOf("<Node>")),DataConverter.CLng( Session["SID"].ToString())))
            {
                // On success the node-id field is overwritten with "OK".
                HiddenNodeID.Value = "OK"; 
            }
            // The alert and reload happen whether or not InsertNode succeeded.
            function.JsAlert("获取成功", Request.RawUrl);
        }
    }
    protected void Linkmodel_Click(object sender, EventArgs e)
    {
         Response.Write("sssssssssss");

    }
    /// <summary>
    /// 保存所选择的内容
    /// </summary>
    protected void Button1_Click(object sender, EventArgs e)
    {
        // Every save first deletes all records with ISTYPE 99. The non-zero branch below then
        // inserts one new record of that type.
        bui.Delete_Where(" ISTYPE=99 ");
        // Checked inputs that share the name "Item" arrive as a single comma-joined value, which
        // is passed on whole to MainPleaseContent.
        string ss = Request.Form["Item"];
        if (DropDownList2.SelectedValue == "0")
        {

            // With "0" selected, saving needs both the node flag and the model flag to be OK. An
            // empty selection saves nothing and gives no alert.
            if (HiddenNodeOK.Value == "OK" && HiddenModelOk.Value == "OK")
            {
                if (!string.IsNullOrEmpty(ss))
                {
                    sco.MainPleaseContent(DataConverter.CLng(Session["SID"].ToString()), ss);
                }
            }
            else
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("<script language=\"javascript\" type=\"text/javascript\">");

                builder.Append("alert(\"没有获取节点或模型\");");

                builder.Append("</script>");
                this.Page.ClientScript.RegisterStartupScript(base.GetType(), "Showpas", builder.ToString());
            }
        }
        else 
        {
            if (HiddenModelOk.Value == "OK")
            {
                // With a real node selected, a type-99 record links that node as MainID to the
                // browsed node as ChildID.
                M_UnionInfo uu = new EvreTix.Model.M_UnionInfo();
                uu.addtime = DateTime.Now;
                uu.MainID = DataConverter.CLng(DropDownList2.SelectedValue);
                uu.ChildID = DataConverter.CLng(HiddenNodeID.Value);
                uu.ISTYPE = 99;
                uu.SID = DataConverter.CLng(Session["SID"].ToString());
                bui.GetInsert(uu);
                M_Node mm = bll.GetNodeXML(uu.MainID);
                // The selected node's ContentModel list is merged with the MainIDs mapped from
                // HiddenNewModel through type-3 records, so the node lists the imported models.
                string[] modelArr = mm.ContentModel.Split(new Char[] { ',' }, StringSplitOptions.RemoveEmptyEntries); 
                string str="";
                bool shifou=false;
                string strInt="";
                if (modelArr.Length > 0)
                {
                    string[] NewModelid = HiddenNewModel.Value.Split(new Char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    if (NewModelid.Length > 0)
                    {
                        for (int y = 0; y < NewModelid.Length; y++)
                        {
                            uu = bui.GetChildID(DataConverter.CLng(NewModelid[y]), 3, DataConverter.CLng(Session["SID"].ToString()));
                            if (uu.U_ID > 0)
                            {
                                // Only MainIDs not already in ContentModel are collected into str.
                                // shifou is reset after each match so that the next id is checked
                                // afresh.
                                for (int n = 0; n < modelArr.Length; n++)
                                {
                                    if (modelArr[n] == uu.MainID.ToString())
                                    {
                                        shifou = true;
                                        if (string.IsNullOrEmpty(strInt))
                                        {
                                            strInt = n.ToString() ;
                                        }
                                        else
                                        {
                                            strInt = strInt + "," + n.ToString() ;
                                        }
                                    }
                                }
                                if (!shifou)
                                {
                                    if (string.IsNullOrEmpty(str))
                                    {
                                        str = uu.MainID.ToString();
                                    }
                                    else
                                    {
                                        str = str + "," + uu.MainID;
                                    }
                                }
                                else
                                {
                                    shifou = false;
                                }
                            }
                        }
                    }
                    // For example, ContentModel "2,5" with new ids mapping to MainIDs 5 and 7
                    // gives str "7" and a final ContentModel of "2,5,7".
                    if (string.IsNullOrEmpty(mm.ContentModel))
                    {
                        mm.ContentModel = str;
                    }
                    else if (!string.IsNullOrEmpty(str))
                    {
                        mm.ContentModel = mm.ContentModel + "," + str;
                    }
                }
                else
                {
                   
                    // When ContentModel holds no ids, every mapped MainID is appended in order
                    // without any duplicate check.
                    string[] NewModelid = HiddenNewModel.Value.Split(new Char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    if (NewModelid.Length > 0)
                    {
                        for (int y = 0; y < NewModelid.Length; y++)
                        {
                            uu = bui.GetChildID(DataConverter.CLng(NewModelid[y]), 3, DataConverter.CLng(Session["SID"].ToString()));
                            if (uu.U_ID > 0)
                            {
                                if (string.IsNullOrEmpty(mm.ContentModel))
                                {
                                    mm.ContentModel = uu.MainID.ToString();
                                }
                                else
                                {
                                    mm.ContentModel = mm.ContentModel + "," + uu.MainID;
                                }
                            }

                        }
                    }
                }
                // The node is updated first, and only after that is the selected content saved
                // through MainPleaseContent.
                bll.UpdateNode(mm);
                if (!string.IsNullOrEmpty(ss))
                {
                    sco.MainPleaseContent(DataConverter.CLng(Session["SID"].ToString()), ss);
                }
            }
            else
            {
                // With a real node selected, only the model flag is checked. The alert is
                // registered as a startup script, so it shows after the page reloads.
                StringBuilder builder = new StringBuilder();
                builder.Append("<script language=\"javascript\" type=\"text/javascript\">");
                builder.Append("alert(\"没有获取模型\");");
                builder.Append("</script>");
                this.Page.ClientScript.RegisterStartupScript(base.GetType(), "Shower", builder.ToString());
            }
        }
    }
}
