/*
 * Stores one top-up promotion rule as a DbObject record: the amount a top-up must reach, the bonus
 * money and extra valid days it grants, and the customer kind it applies to.
 */
using Lephone.Data.Definition;
namespace charger
{
    ///金额标识（一万存100块）
    [System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public class PresentMoney:DbObject
    {
        //这里的元素定义必须为公共的变量
        public double reachMoney;           //每充满此金额
        public double presentMoney;          //赠送此金额
        public double usefulDay;             //并赠送此有效天数
        public long customerKindId;          //适用的客户类型 Id

        public PresentMoney() { }       //真的不能去掉，原来的Lephone的Model要用这个

        /// <summary>
        /// Copies the arguments as given, with no range checks.
        /// </summary>
        public PresentMoney(double _reachMoney, double _presentMoney,double _usefulDay, long _customerKindId)
        {
            
            reachMoney = _reachMoney;
            presentMoney = _presentMoney;
            usefulDay = _usefulDay;
            customerKindId = _customerKindId;
        }



    }
}
