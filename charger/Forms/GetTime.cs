/*
 * Reuses the GetCondition dialog for a time range only, hiding its card number label and box and
 * retitling the window.
 */
namespace charger
{
    /// <summary>
    /// 输入时间段
    /// </summary>
    public class GetTime : GetCondition
    {
        public GetTime()
        {
            labelCardNo.Visible = false;
            CardNoTextBox.Visible = false;
            Text = "选择时间";
        }
    }
}
