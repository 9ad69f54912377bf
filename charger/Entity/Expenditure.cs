/*
 * Holds one billed line in memory; unlike the entity classes it derives from nothing, and its
 * fields are plain values with no checks tying price, number and money together.
 */
namespace charger
{
    /// <summary>
    /// 一条收费明细；Id 为服务项目 Id
    /// </summary>
    public class Expenditure
    {
        public long Id;
        public double price;
        public double number;
        public double money;
        public double Cost;
        public double realNum;
        public string staffId;
        public string staffName;
        public int mode;
        public int Appraisal;
        public bool isModify;

        public Expenditure() { }
    }
}
