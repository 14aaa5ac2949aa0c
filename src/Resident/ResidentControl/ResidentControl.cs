using System.Windows.Forms;

namespace Medical.Resident.ResidentControl
{
    /// <summary>
    /// 住院医生工作站用户控件的基类
    /// </summary>
    public class ResidentControl : UserControl
    {
    }
}
