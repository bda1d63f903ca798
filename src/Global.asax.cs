namespace ASP
{
    /// <summary>应用程序类（App_Web_rxau5fck.cs 中各页的 ApplicationInstance）</summary>
    public class global_asax : System.Web.HttpApplication
    {
    }
}
