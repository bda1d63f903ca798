namespace ASP
{
    /// <summary>应用程序类（PageControls.designer.cs 中各页的 ApplicationInstance）</summary>
    public class global_asax : System.Web.HttpApplication
    {
    }
}
