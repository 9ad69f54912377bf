using Lephone.Data.Definition;
namespace charger
{
    ///金额标识（一万存100块）
    [System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public class PresentMoney:DbObject
    {
        //这里的元素定义必须为公共的变量
        public double reachMoney;           //存入比例大小（如比例为0.01，则存入一万返回100）
        public double presentMoney;          //返回比例大小（如比例为0.1，则存入1000返回100）
        public double usefulDay;             //有效存钱时间（若超过这个存钱的时间则返回0）
        public long customerKindId;          //员工卡种类(3代表员工卡）

        public PresentMoney() { }       //真的不能去掉，原来的Lephone的Model要用这个

        public PresentMoney(double _reachMoney, double _presentMoney,double _usefulDay, long _customerKindId)
        {
            
            reachMoney = _reachMoney;
            presentMoney = _presentMoney;
            usefulDay = _usefulDay;
            customerKindId = _customerKindId;
        }



    }
}
