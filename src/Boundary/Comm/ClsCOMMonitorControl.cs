namespace Boundary.Comm
{
    /// <summary>
    /// 串口监控控制基类
    /// </summary>
    public class ClsCOMMonitorControl
    {
    }
}
