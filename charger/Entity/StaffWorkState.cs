/*
 * Holds one staff member's work figures for a service kind as public fields: a total, turned,
 * assigned and unarranged counts, and a percentage. The parameterless constructor leaves the
 * strings null and the numbers zero, while the other constructor copies each argument into its
 * matching field.
 */
using System.Windows.Forms;
using System.Drawing.Printing;

namespace charger
{
    public class StaffWorkState
    {
        public string StaffId;//员工编号
        public string StaffName;//员工名字
        public string ServiceKindName;//服务项目
        public double Count;//总数
        public double turnCount;//转牌量
        public double assignCount;//带起数量
        public double noArrange;//不走牌数量
        public double Percentage;//百分比
        
        public StaffWorkState(){
        }
        public StaffWorkState(string _StaffId,string _StaffName,string _ServiceKindName,double _Count,
            double _turnCount,double _assignCount,double _noArrange,
            double _Percentage) {
            this.StaffId = _StaffId;
            this.StaffName=_StaffName;
            this.ServiceKindName=_ServiceKindName;
            this.Count=_Count;
            this.turnCount = _turnCount;
            this.assignCount = _assignCount;
            this.noArrange = _noArrange;
            this.Percentage=_Percentage;
        }
    }
   
    
}
