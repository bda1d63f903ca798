namespace EvreTix.BLL
{
    /// <summary>敏感词（其余在 CMS 主程序中）</summary>
    public class B_Sensitivity
    {
    }
}
