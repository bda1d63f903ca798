/*
 * Reads the site XML record named by the xID query value, turns its content into a node list with
 * SiteNode.oneNode and shows that list twenty rows a page with hand-built paging links.
 * Button3_Click1 reads the same record again and merges each node into the local store. A node's
 * models and fields are matched, updated or added first, which rewrites the node's ContentModel ID
 * list, and only then is the node updated or added. New models and new nodes get a B_UnionInfo row
 * linking the incoming ID to the local one. The three change methods copy properties between
 * objects in an update mode or an add mode.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Collections.Generic;
using EvreTix.BLL;
using EvreTix.Common;
using EvreTix.Model;
using System.Web.UI.WebControls.WebParts;


using EvreTix.SiteServer;

public partial class manage_SiteServer_GetFNode : System.Web.UI.Page {
    /// <summary>
    /// Holds the xID so that Button3_Click1 and every paging link reuse the same record.
    /// </summary>
    protected HiddenField HiddenXID;
    protected Repeater gvCard;
    protected Label Allnum;
    protected Label Toppage;
    protected Label Nextpage;
    protected Label Downpage;
    protected Label Endpage;
    protected Label Nowpage;
    protected Label PageSize;
    protected Label pagess;
    /// <summary>
    /// Lists page numbers from 1 to PageCount; Bind gives its posted value priority over the query
    /// string.
    /// </summary>
    protected DropDownList DropDownList1;

    /// <summary>
    /// Business helpers shared by Page_Load, Bind and Button3_Click1; each page instance creates
    /// its own set, so nothing is kept between requests.
    /// </summary>
    SiteNode sn = new SiteNode();
    B_SiteInfoXMl bsx = new B_SiteInfoXMl();
    B_Node bn = new B_Node();
    B_Model bm = new B_Model();
    B_ModelField bf = new B_ModelField();
    B_UnionInfo bu = new B_UnionInfo();
    protected void Page_Load(object sender, EventArgs e) {
        function.AccessRulo();//==验证权限==
        B_Admin badmin = new B_Admin();
        badmin.CheckIsLogin();
        // A missing xID becomes 0 without calling the converter, and any value CLng maps to 0 is
        // treated the same way.
        int xid = string.IsNullOrEmpty(Request.QueryString["xID"]) ? 0 : DataConverter.CLng(Request.QueryString["xID"]);
        if (xid == 0) {
            // Reports a missing or zero xID through WriteErrMsg before any record lookup is
            // attempted.
            function.WriteErrMsg("非法操作");
        }
        HiddenXID.Value = xid.ToString();
        M_SiteInfoXMl msx = bsx.GetSelect(xid);
        // Runs on every load, postbacks included, so Bind always pages the current content;
        // Button3_Click1 parses the content again on its own.
        List<M_Node> dd = sn.oneNode(msx.Xcontent);
        Bind(dd);
    }
    /// <summary>
    /// Joins model names with a one-based counter, each entry followed by a space, so models A and
    /// B give "1.A 2.B ". An empty list returns the fixed not-bound text. The argument must be a
    /// List of M_ModelInfo, or the cast throws.
    /// </summary>
    public string GetModelInfo(object modelInfo) {
        List<M_ModelInfo> models = (List<M_ModelInfo>)modelInfo;
        string names = "";
        if (models.Count>0)
        {
            for (int i = 0; i < models.Count; i++)
            {
                names = names + (i + 1) + "." + models[i].ModelName + " ";
            }
            return names;
        }
        return "未绑定模型";
    }
    /// <summary>
    /// A local node whose NodeID is above 0 returns its name in a red span; otherwise the method
    /// returns a red add-new-node label. Button3_Click1 applies the same test to choose between
    /// updating and adding.
    /// </summary>
    public string GetNode(object nodeid) {
        int ids = DataConverter.CLng(nodeid);
        M_Node mn = bn.GetNodeXML(ids);
        if (mn.NodeID > 0) {
            return "<span style=\"color:red\">" + mn.NodeName + "</span>";
        }
        return "<span style=\"color:red\">添加新节点</span>";
    }
    /// <summary>
    /// Shows one page of the node list and builds the first, previous, next and last links, each
    /// carrying xID, so a link click reloads the same record at another page.
    /// </summary>
    private void Bind(List<M_Node> mn) {
        int CurrentPage = 0;
        // After a postback the drop-down's selected number wins over the query value.
        if (this.Request.Form["DropDownList1"] != null)
        {
            CurrentPage = System.Convert.ToInt32(Request.Form["DropDownList1"]);
        }
        else
        {
            // Convert.ToInt32 turns a missing query value into 0, and the clamp below moves it to
            // page 1; a non-numeric value throws.
            CurrentPage = System.Convert.ToInt32(Request.QueryString["CurrentPage"]);
        }
        // Page 0 from the first-page link and any negative number both land on page 1.
        if (CurrentPage <= 0) { CurrentPage = 1; }
        PagedDataSource pds = new PagedDataSource();
        pds.DataSource = mn;
        pds.AllowPaging = true;
        // Twenty rows a page: 45 nodes give PageCount 3, and page 2 shows nodes 21 to 40.
        pds.PageSize = 20;
        // PagedDataSource counts pages from 0, so page 1 is index 0.
        pds.CurrentPageIndex = CurrentPage - 1;
        gvCard.DataSource = pds;//绑定数据源
        gvCard.DataBind();//绑定Repeater

        // Counts the whole list, not only the rows shown on this page.
        this.Allnum.Text = mn.Count.ToString();

        int PageCount = pds.PageCount;
        int NextPage;
        int PageDownGo;

        NextPage = CurrentPage + 1;
        // On or past the last page, the next link is held at the last page and Downpage is
        // disabled; with 3 pages on page 3, NextPage stays 3 instead of becoming 4.
        if (PageCount <= CurrentPage)
        {
            NextPage = PageCount;
            Downpage.Enabled = false;
        }
        else
        {
            Downpage.Enabled = true;
        }

        // On page 1, PageDownGo is 0, which Bind maps back to page 1, and Nextpage is disabled.
        PageDownGo = CurrentPage - 1;
        if (PageDownGo <= 0)
        {
            PageDownGo = 0;
            Nextpage.Enabled = false;
        }
        else
        {
            Nextpage.Enabled = true;
        }

        // Nextpage carries the previous-page link and Downpage the next-page link. The Currentpage
        // key still matches the CurrentPage lookup because ASP.NET query-string keys are
        // case-insensitive.
        Toppage.Text = "<a href=?Currentpage=0&xID=" + HiddenXID.Value + ">首页</a>";
        Nextpage.Text = "<a href=?Currentpage=" + PageDownGo.ToString() + "&xID=" + HiddenXID.Value + ">上一页</a>";
        Downpage.Text = "<a href=?Currentpage=" + NextPage.ToString() + "&xID=" + HiddenXID.Value + ">下一页</a>";
        Endpage.Text = "<a href=?Currentpage=" + PageCount.ToString() + "&xID=" + HiddenXID.Value + ">尾页</a>";

        Nowpage.Text = CurrentPage.ToString();//当前页码
        PageSize.Text = PageCount.ToString();//总页面数
        pagess.Text = pds.PageSize.ToString();//显示条数
        // Fills the drop-down only on the first load; on postbacks the control keeps its earlier
        // items, so adding them again would list each page twice.
        if (!Page.IsPostBack)
        {
            for (int i = 1; i <= PageCount; i++)
            {
                DropDownList1.Items.Add(i.ToString());
            }
        }
    }
    /// <summary>
    /// Merges every node parsed from the xID record into the local store. result stays OK unless a
    /// new-model insert throws, and later successes do not reset it. Only that insert path is
    /// guarded, so an exception anywhere else leaves the handler.
    /// </summary>
    protected void Button3_Click1(object sender, EventArgs e) {
        string result = "OK";
        M_SiteInfoXMl msx = bsx.GetSelect(DataConverter.CLng(HiddenXID.Value));
        List<M_Node> dd = sn.oneNode(msx.Xcontent);
        for (int i = 0; i < dd.Count; i++) {
            // A local node with the same NodeID decides the branch: a NodeID above 0 means update,
            // anything else means add.
            M_Node mnn = bn.GetNodeXML(dd[i].NodeID);
            //先操作模型
            if (mnn.NodeID > 0)
            {
                if (dd[i].ModelInfo.Count > 0)
                {
                    for (int a = 0; a < dd[i].ModelInfo.Count; a++)
                    {
                        // Models are matched by table name, because the incoming ModelID may
                        // differ from the local one, as the next check shows.
                        M_ModelInfo mmm = bm.GetModelInfoTableName(dd[i].ModelInfo[a].TableName);
                        if (mmm.ModelID > 0)
                        {
                            // When the IDs differ, each occurrence of the incoming ID in the
                            // comma-separated ContentModel list is replaced by the local ID. For
                            // ContentModel "3,7,9", incoming ID 7 and local ID 12, the list
                            // becomes "3,12,9". Empty entries, as in "3,,7", are dropped when the
                            // list is rejoined.
                            if (mmm.ModelID != dd[i].ModelInfo[a].ModelID)
                            {
                                string[] modelIDarr = dd[i].ContentModel.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                                string modelIDarrs = "";
                                for (int ss1 = 0; ss1 < modelIDarr.Length; ss1++)
                                {
                                    if (modelIDarr[ss1] == dd[i].ModelInfo[a].ModelID.ToString())
                                    {
                                        modelIDarr[ss1] = mmm.ModelID.ToString();
                                    }
                                    if (string.IsNullOrEmpty(modelIDarrs))
                                    {
                                        modelIDarrs = modelIDarr[ss1];
                                    }
                                    else
                                    {
                                        modelIDarrs = modelIDarrs + "," + modelIDarr[ss1];
                                    }
                                }
                                dd[i].ContentModel = modelIDarrs;
                            }
                            // Type 1 copies the incoming settings but keeps the local ModelID and
                            // Description.
                            mmm = changeM_ModelInfo(mmm, dd[i].ModelInfo[a], 1);
                            bm.UpdateModel(mmm);
                            if (dd[i].ModelInfo[a].ModelField.Count > 0)
                            {
                                for (int s = 0; s < dd[i].ModelInfo[a].ModelField.Count; s++)
                                {
                                    // Looks the field up by the incoming field's own ModelID and
                                    // FieldID, before that ModelID is moved to the local model.
                                    M_ModelField field = bf.GetModelByID(dd[i].ModelInfo[a].ModelField[s].ModelID.ToString(), dd[i].ModelInfo[a].ModelField[s].FieldID);
                                    if (field.FieldID > 0)
                                    {
                                        // A matching field is pointed at the local model and
                                        // updated with type 1, which keeps its stored FieldID,
                                        // Description and FieldTips.
                                        dd[i].ModelInfo[a].ModelField[s].ModelID = mmm.ModelID;
                                        field = changeM_ModelField(field, dd[i].ModelInfo[a].ModelField[s], 1);
                                        bf.Update(field);
                                    }
                                    else
                                    {
                                        // With no ID match, type 0 copies everything, including
                                        // the incoming FieldID and a default Description. The
                                        // field is then updated or added depending on whether the
                                        // local model already has a field of that name.
                                        dd[i].ModelInfo[a].ModelField[s].ModelID = mmm.ModelID;
                                        field = changeM_ModelField(field, dd[i].ModelInfo[a].ModelField[s], 0);
                                        //==先判断数据库有没有相应的的字段名,没有添加，相应的更新
                                        if (bf.IsExists(dd[i].ModelInfo[a].ModelField[s].ModelID, dd[i].ModelInfo[a].ModelField[s].FieldName))
                                        {
                                            bf.Update(field);
                                        }
                                        else
                                        {
                                            bf.Add(field);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Any exception from the copy, the insert, the ID rewrite, the link
                            // row or the fields sets result to Model, and the loop continues with
                            // the next model.
                            try
                            {
                                mmm = changeM_ModelInfo(mmm, dd[i].ModelInfo[a], 0);
                                // Type 0 copied the incoming ModelID; it is cleared before
                                // AddModel, and the new ID is read back through GetMaxModelID
                                // instead of from this object.
                                mmm.ModelID = 0;
                                if (bm.AddModel(mmm))
                                {
                                    // Relies on the model just added holding the highest ModelID.
                                    int maxmodelid = bm.GetMaxModelID();
                                    // Same ContentModel rewrite as for an existing model, but the
                                    // incoming ID is replaced by the newly added model's ID.
                                    string[] modelIDarr = dd[i].ContentModel.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                                    string modelIDarrs = "";
                                    for (int ss1 = 0; ss1 < modelIDarr.Length; ss1++)
                                    {
                                        if (modelIDarr[ss1] == dd[i].ModelInfo[a].ModelID.ToString())
                                        {
                                            modelIDarr[ss1] = maxmodelid.ToString();
                                        }
                                        if (string.IsNullOrEmpty(modelIDarrs))
                                        {
                                            modelIDarrs = modelIDarr[ss1];
                                        }
                                        else
                                        {
                                            modelIDarrs = modelIDarrs + "," + modelIDarr[ss1];
                                        }
                                    }
                                    dd[i].ContentModel = modelIDarrs;
                                    // Links the incoming model ID to the new local ID with ISTYPE
                                    // 3 and the record's SID; the row is inserted only when
                                    // isExistMainID returns true.
                                    if (bu.isExistMainID(dd[i].ModelInfo[a].ModelID, maxmodelid, 3, msx.SID))
                                    {
                                        M_UnionInfo mui = new M_UnionInfo();
                                        mui.MainID = dd[i].ModelInfo[a].ModelID;
                                        mui.ChildID = maxmodelid;
                                        mui.addtime = DateTime.Now;
                                        mui.ISTYPE = 3;
                                        mui.SID = msx.SID;
                                        bu.GetInsert(mui);
                                    }
                                    if (dd[i].ModelInfo[a].ModelField.Count > 0)
                                    {
                                        for (int s = 0; s < dd[i].ModelInfo[a].ModelField.Count; s++)
                                        {
                                            // Incoming fields are saved as they arrive, without a
                                            // change copy, once they point at the new model. A
                                            // field whose name already exists under that model is
                                            // updated; otherwise it is added.
                                            dd[i].ModelInfo[a].ModelField[s].ModelID = maxmodelid;
                                            M_ModelField field = dd[i].ModelInfo[a].ModelField[s];
                                            if (bf.IsExists(dd[i].ModelInfo[a].ModelField[s].ModelID, dd[i].ModelInfo[a].ModelField[s].FieldName))
                                            {
                                                bf.Update(field);
                                            }
                                            else
                                            {
                                                bf.Add(field);
                                            }
                                        }
                                    }
                                }
                            }
                            catch
                            {
                                result = "Model";
                            }
                        }
                    }
                }

                // Runs after the models so that the node is saved with the ContentModel list just
                // rewritten. Type 1 keeps the local node's ID, and it keeps the stored NodeUrl
                // when the incoming one is empty.
                mnn = changeM_Node(mnn, dd[i], 1);
                bn.UpdateNode(mnn);
            } else {
                //===添加模型===//
                if (dd[i].ModelInfo.Count > 0)
                {
                    // The same model and field merge as in the update branch, done before the node
                    // is added so that its ContentModel already holds local model IDs.
                    for (int a = 0; a < dd[i].ModelInfo.Count; a++)
                    {
                        M_ModelInfo mmm = bm.GetModelInfoTableName(dd[i].ModelInfo[a].TableName);
                        if (mmm.ModelID > 0)
                        {
                            if (mmm.ModelID != dd[i].ModelInfo[a].ModelID)
                            {
                                string[] modelIDarr = dd[i].ContentModel.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                                string modelIDarrs = "";
                                for (int ss1 = 0; ss1 < modelIDarr.Length; ss1++)
                                {
                                    if (modelIDarr[ss1] == dd[i].ModelInfo[a].ModelID.ToString())
                                    {
                                        modelIDarr[ss1] = mmm.ModelID.ToString();
                                    }
                                    if (string.IsNullOrEmpty(modelIDarrs))
                                    {
                                        modelIDarrs = modelIDarr[ss1];
                                    }
                                    else
                                    {
                                        modelIDarrs = modelIDarrs + "," + modelIDarr[ss1];
                                    }
                                }
                                dd[i].ContentModel = modelIDarrs;
                            }
                            mmm = changeM_ModelInfo(mmm, dd[i].ModelInfo[a], 1);
                            bm.UpdateModel(mmm);

                            if (dd[i].ModelInfo[a].ModelField.Count > 0)
                            {
                                for (int s = 0; s < dd[i].ModelInfo[a].ModelField.Count; s++)
                                {
                                    M_ModelField field = bf.GetModelByID(dd[i].ModelInfo[a].ModelField[s].ModelID.ToString(), dd[i].ModelInfo[a].ModelField[s].FieldID);
                                    if (field.FieldID > 0)
                                    {
                                        dd[i].ModelInfo[a].ModelField[s].ModelID = mmm.ModelID;
                                        field = changeM_ModelField(field, dd[i].ModelInfo[a].ModelField[s], 1);
                                        bf.Update(field);
                                    }
                                    else
                                    {
                                        dd[i].ModelInfo[a].ModelField[s].ModelID = mmm.ModelID;
                                        field = changeM_ModelField(field, dd[i].ModelInfo[a].ModelField[s], 0);
                                        //==先判断数据库有没有相应的的字段名,没有添加，相应的更新
                                        if (bf.IsExists(dd[i].ModelInfo[a].ModelField[s].ModelID, dd[i].ModelInfo[a].ModelField[s].FieldName))
                                        {
                                            bf.Update(field);
                                        }
                                        else
                                        {
                                            bf.Add(field);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            try
                            {
                                mmm = changeM_ModelInfo(mmm, dd[i].ModelInfo[a], 0);
                                mmm.ModelID = 0;
                                if (bm.AddModel(mmm))
                                {
                                    int maxmodelid = bm.GetMaxModelID();
                                    string[] modelIDarr = dd[i].ContentModel.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                                    string modelIDarrs = "";
                                    for (int ss1 = 0; ss1 < modelIDarr.Length; ss1++)
                                    {
                                        if (modelIDarr[ss1] == dd[i].ModelInfo[a].ModelID.ToString())
                                        {
                                            modelIDarr[ss1] = maxmodelid.ToString();
                                        }
                                        if (string.IsNullOrEmpty(modelIDarrs))
                                        {
                                            modelIDarrs = modelIDarr[ss1];
                                        }
                                        else
                                        {
                                            modelIDarrs = modelIDarrs + "," + modelIDarr[ss1];
                                        }

                                    }
                                    dd[i].ContentModel = modelIDarrs;
                                    if(bu.isExistMainID(dd[i].ModelInfo[a].ModelID, maxmodelid, 3, msx.SID))
                                    { 
                                        M_UnionInfo mui = new M_UnionInfo();
                                        mui.MainID = dd[i].ModelInfo[a].ModelID;
                                        mui.ChildID = maxmodelid;
                                        mui.addtime = DateTime.Now;
                                        mui.ISTYPE = 3;
                                        mui.SID = msx.SID;
                                        bu.GetInsert(mui);
                                    }
                                    if (dd[i].ModelInfo[a].ModelField.Count > 0)
                                    {
                                        for (int s = 0; s < dd[i].ModelInfo[a].ModelField.Count; s++)
                                        {
                                            dd[i].ModelInfo[a].ModelField[s].ModelID = maxmodelid;
                                            M_ModelField field = dd[i].ModelInfo[a].ModelField[s];
                                            if (bf.IsExists(dd[i].ModelInfo[a].ModelField[s].ModelID, dd[i].ModelInfo[a].ModelField[s].FieldName))
                                            {
                                                bf.Update(field);
                                            }
                                            else
                                            {
                                                bf.Add(field);
                                            }
                                        }
                                    }
                                }
                            }
                            catch
                            {
                                result = "Model";
                            }
                        }
                    }
                }
                // The new node starts from an empty M_Node and is filled with type 0, which stores
                // a placeholder text in place of each empty optional text.
                M_Node mn = new M_Node();
                
                //==添加节点==//
                mn = changeM_Node(mn, dd[i], 0);
                // The value AddNode returns is taken as the new local node ID.
                int nodeid = bn.AddNode(mn);
                // Links the incoming NodeID to the new local ID with ISTYPE 1, again only when
                // isExistMainID returns true.
                if (bu.isExistMainID(dd[i].NodeID,nodeid,1, msx.SID))
                {
                    M_UnionInfo mui = new M_UnionInfo();
                    mui.MainID = dd[i].NodeID;
                    mui.ChildID = nodeid;
                    mui.addtime = DateTime.Now;
                    mui.ISTYPE = 1;
                    mui.SID = msx.SID;
                    bu.GetInsert(mui);
                }
            }
        }
        // result can only be OK or Model here; both outcomes show an alert and send the browser to
        // GetF.aspx.
        switch (result) {
            case "OK":
                function.JsAlert("同步成功", "GetF.aspx");
                break;
            case "Model":
                function.JsAlert("同步模型处理出错", "GetF.aspx");
                break;
        }
    }
    /// <summary>
    /// Copies field settings from mn onto mm and returns mm. Type 1 leaves mm's FieldID,
    /// Description and FieldTips untouched, so a stored field keeps its identity. Any other type
    /// also copies those three, storing an empty Description as "0".
    /// </summary>
    public M_ModelField changeM_ModelField(M_ModelField mm, M_ModelField mn, int type) {
        if (type == 1) {
            mm.Content = mn.Content;
            mm.DownServerID = mn.DownServerID;
            mm.FieldAlias = mn.FieldAlias;
            mm.FieldName = mn.FieldName;
            mm.FieldType = mn.FieldType;
            mm.IsDownField = mn.IsDownField;
            mm.IsNotNull = mn.IsNotNull;
            mm.IsSearchForm = mn.IsSearchForm;
            mm.IsShow = mn.IsShow;
            mm.IsView = mn.IsView;
            mm.ModelID = mn.ModelID;
            mm.OrderID = mn.OrderID;
            mm.ShowList = mn.ShowList;
            mm.ShowWidth = mn.ShowWidth;
            return mm;
        } else {
            mm.Content = mn.Content;
            mm.Description = string.IsNullOrEmpty(mn.Description) ? "0" : mn.Description;
            mm.DownServerID = mn.DownServerID;
            mm.FieldAlias = mn.FieldAlias;
            mm.FieldID = mn.FieldID;
            mm.FieldName = mn.FieldName;
            mm.FieldTips = mn.FieldTips;
            mm.FieldType = mn.FieldType;
            mm.IsDownField = mn.IsDownField;
            mm.IsNotNull = mn.IsNotNull;
            mm.IsSearchForm = mn.IsSearchForm;
            mm.IsShow = mn.IsShow;
            mm.IsView = mn.IsView;
            mm.ModelID = mn.ModelID;
            mm.OrderID = mn.OrderID;
            mm.ShowList = mn.ShowList;
            mm.ShowWidth = mn.ShowWidth;
            return mm;
        }
    }
    /// <summary>
    /// Type 1 keeps mm's ModelID and Description for updates; any other type also copies ModelID
    /// and replaces an empty Description with a placeholder. ModelField is assigned by reference,
    /// so both objects share one field list.
    /// </summary>
    public M_ModelInfo changeM_ModelInfo(M_ModelInfo mm, M_ModelInfo mn, int type) {
        if (type == 1) {
            mm.ContentModule = mn.ContentModule;
            mm.ItemIcon = mn.ItemIcon;
            mm.ItemName = mn.ItemName;
            mm.ItemUnit = mn.ItemUnit;
            mm.ModelField = mn.ModelField;
            mm.ModelName = mn.ModelName;
            mm.ModelType = mn.ModelType;
            mm.MultiFlag = mn.MultiFlag;
            mm.TableName = mn.TableName;
            return mm;
        } else {
            mm.ContentModule = mn.ContentModule;
            mm.Description = string.IsNullOrEmpty(mn.Description) ? "无" : mn.Description;
            mm.ItemIcon = mn.ItemIcon;
            mm.ItemName = mn.ItemName;
            mm.ItemUnit = mn.ItemUnit;
            mm.ModelField = mn.ModelField;
            mm.ModelName = mn.ModelName;
            mm.ModelType = mn.ModelType;
            mm.MultiFlag = mn.MultiFlag;
            mm.TableName = mn.TableName;
            mm.ModelID = mn.ModelID;
            return mm;
        }
    }
    /// <summary>
    /// Type 1 updates an existing node and leaves Custom, the descriptions, meta texts, picture,
    /// tips, list URL and ModelInfo untouched. Any other type also copies those values and stores a
    /// placeholder text for each of them, and for NodeUrl, when empty. Neither type copies NodeID.
    /// </summary>
    public M_Node changeM_Node(M_Node nn, M_Node mn, int type) {
        if (type == 1) {
            nn.NodeName = mn.NodeName;
            nn.Child = mn.Child;
            nn.CommentType=mn.CommentType;
            nn.ConsumeCount = mn.ConsumeCount;
            nn.ConsumePoint = mn.ConsumePoint;
            nn.ConsumeTime = mn.ConsumeTime;
            nn.ConsumeType = mn.ConsumeType;
            nn.ContentFileEx = mn.ContentFileEx;
            nn.ContentModel = mn.ContentModel;
            nn.ContentPageHtmlRule = mn.ContentPageHtmlRule;
            nn.Depth = mn.Depth;
            nn.HitsOfHot = mn.HitsOfHot;
            nn.HtmlPosition = mn.HtmlPosition;
            nn.IndexTemplate = mn.IndexTemplate;
            nn.ItemOpenType = mn.ItemOpenType;
            nn.ListPageHtmlEx = mn.ListPageHtmlEx;
            nn.ListTemplateFile = mn.ListTemplateFile;
            nn.NodeDir = mn.NodeDir;
            nn.NodeListType = mn.NodeListType;
            nn.NodeType = mn.NodeType;
            // An empty incoming NodeUrl keeps the URL already stored on the node.
            nn.NodeUrl =string.IsNullOrEmpty(mn.NodeUrl)?nn.NodeUrl: mn.NodeUrl;
            nn.OpenNew = mn.OpenNew;
            nn.OrderID = mn.OrderID;
            nn.ParentID = mn.ParentID;
            nn.PurviewType = mn.PurviewType;
            nn.Shares = mn.Shares;
            return nn;
        } else {
            nn.NodeName = mn.NodeName;
            nn.Child = mn.Child;
            nn.CommentType = mn.CommentType;
            nn.ConsumeCount = mn.ConsumeCount;
            nn.ConsumePoint = mn.ConsumePoint;

            nn.ConsumeTime = mn.ConsumeTime;
            nn.ConsumeType = mn.ConsumeType;
            nn.ContentFileEx = mn.ContentFileEx;
            nn.ContentModel = mn.ContentModel;
            nn.ContentPageHtmlRule = mn.ContentPageHtmlRule;
            // From here on, the optional texts get the placeholder instead of an empty value, so
            // an added node has no empty value for any of them.
            nn.Custom = string.IsNullOrEmpty(mn.Custom) ? "暂无" : mn.Custom;
            nn.Depth = mn.Depth;
            nn.Description = string.IsNullOrEmpty(mn.Description) ? "暂无" : mn.Description;
            nn.HitsOfHot = mn.HitsOfHot;
            nn.HtmlPosition = mn.HtmlPosition;
            nn.IndexTemplate = mn.IndexTemplate;
            nn.ItemOpenType = mn.ItemOpenType;
            nn.ListPageHtmlEx = mn.ListPageHtmlEx;
            nn.ListTemplateFile = mn.ListTemplateFile;
            nn.Meta_Description = string.IsNullOrEmpty(mn.Meta_Description) ? "暂无" : mn.Meta_Description;
            nn.Meta_Keywords = string.IsNullOrEmpty(mn.Meta_Keywords) ? "暂无" : mn.Meta_Keywords;
            nn.ModelInfo = mn.ModelInfo;
            nn.NodeDir = mn.NodeDir;
            nn.NodeListType = mn.NodeListType;
            nn.NodePic = string.IsNullOrEmpty(mn.NodePic) ? "暂无" : mn.NodePic;
            nn.NodeType = mn.NodeType;
            nn.NodeUrl = string.IsNullOrEmpty(mn.NodeUrl) ? "暂无" : mn.NodeUrl;
            nn.NodeListUrl = string.IsNullOrEmpty(mn.NodeListUrl) ? "暂无" : mn.NodeListUrl;
            nn.OpenNew = mn.OpenNew;
            nn.OrderID = mn.OrderID;
            nn.ParentID = mn.ParentID;
            nn.PurviewType = mn.PurviewType;
            nn.Shares = mn.Shares;
            nn.Tips = string.IsNullOrEmpty(mn.Tips) ? "暂无" : mn.Tips;
            return nn;
        }
    }
}
