/*
 * Report window for operation log entries; setListViewByOp adds one row per OperRecord in column
 * order: id, user, kind, time, content.
 */
namespace charger
{
    /// <summary>
    /// 操作记录
    /// </summary>
    public class OperationRecord : ReportShow
    {
        public OperationRecord()
        {
            Text = "操作记录";
            SetColumns("编号", "操作员", "操作类型", "时间", "操作内容");
            listViewRecord.Columns[3].Width = 130;
            listViewRecord.Columns[4].Width = 400;
        }

        public void setListViewByOp(OperRecord op)
        {
            AddRow(op.Id.ToString(), op.userName, op.opKind, op.time.ToString(), op.op);
        }
    }
}
