/*
 * Serves the cross-site HTTP API by dispatching on the InfoClass and Method query values to
 * SiteNode, SiteContent, SiteModel and SiteProgram, which build the reply text. Each result is
 * written as UTF-8 text/xml, and an unknown pair gives False.
 */
using System;
using System.IO;
using System.Web;
using EvreTix.BLL;
using EvreTix.Common;
using EvreTix.Model;

namespace EvreTix.SiteServer
{
    /// <summary>
    /// /API/SiteServer.ashx：主站与子站互相调用的接口
    /// InfoClass 1节点 2内容 3模型 4方案 9方案信息
    /// </summary>
    public class SiteServerHandler : IHttpHandler
    {
        public bool IsReusable
        {
            // Returning false means ASP.NET uses a new handler instance for each request.
            get { return false; }
        }

        public void ProcessRequest(HttpContext context)
        {
            HttpRequest req = context.Request;
            // page is read once and shared by every paging route.
            int page = DataConverter.CLng(req.QueryString["page"]);
            string answer = "False";
            // The key joins both values with a dot, so InfoClass 1 with Method Tree selects
            // 1.Tree.
            switch (req.QueryString["InfoClass"] + "." + req.QueryString["Method"])
            {
                case "1.Tree":
                    answer = new SiteNode().Tree();
                    break;
                case "1.Contents":
                    answer = new SiteNode().NodeContents(DataConverter.CLng(req.QueryString["NodeID"]), page);
                    break;
                case "1.Info":
                    answer = new SiteNode().NodeXml(DataConverter.CLng(req.QueryString["NodeID"]));
                    break;
                case "1.Program":
                    answer = new SiteNode().ProgramNodes(DataConverter.CLng(req.QueryString["FID"]), page);
                    break;
                case "2.Program":
                    answer = new SiteContent().ProgramContents(DataConverter.CLng(req.QueryString["FID"]), page);
                    break;
                case "2.Content":
                    // The content items are wrapped in an xml root here, whereas Getinfo wraps
                    // them itself together with a Title.
                    answer = "<xml>" + new SiteContent().ContentItems(req.QueryString["GIDs"]) + "</xml>";
                    break;
                case "3.Info":
                    answer = new SiteModel().OutModel(DataConverter.CLng(req.QueryString["ModelID"]));
                    break;
                case "4.List":
                    answer = new SiteProgram().ProgramList(DataConverter.CLng(req.QueryString["SID"]), page);
                    break;
                case "4.IDS":
                    // Missing IDS or FIDS become empty strings; with empty FIDS nothing is queued,
                    // but Getinfo still sends whatever is already waiting.
                    answer = new SiteProgram().ProgramIDS(req.QueryString["IDS"] ?? "", req.QueryString["FIDS"] ?? "", DataConverter.CLng(req.QueryString["Type"]), DataConverter.CLng(req.QueryString["SID"])) ? "True" : "False";
                    break;
                case "9.Getinfo":
                    answer = new SiteProgram().Getinfo(DataConverter.CLng(req.QueryString["SID"])) ? "True" : "False";
                    break;
                case "9.Setinfo":
                    M_SiteInfoXMl info = new M_SiteInfoXMl();
                    // Received program data is stored with SID 0, and the raw UTF-8 request body
                    // becomes Xcontent as sent.
                    info.SID = 0;
                    info.FID = DataConverter.CLng(req.QueryString["FID"]);
                    info.Type = DataConverter.CLng(req.QueryString["Type"]);
                    info.XISGO = DataConverter.CLng(req.QueryString["XISGO"]);
                    info.Xcontent = new StreamReader(req.InputStream, System.Text.Encoding.UTF8).ReadToEnd();
                    info.addTime = DateTime.Now;
                    answer = new B_SiteInfoXMl().GetInsert(info) > 0 ? "True" : "False";
                    break;
            }
            context.Response.ContentType = "text/xml";
            context.Response.Charset = "utf-8";
            context.Response.Write(answer);
        }
    }
}
