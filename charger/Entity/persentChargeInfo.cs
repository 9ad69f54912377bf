/*
 * Holds a commission value kept as text, together with the score and clock count that go with it;
 * it has no behaviour.
 */
using System;
using System.Windows.Forms;
using charger.BLL;
using charger.DAL;
using Lephone.Data;
using Lephone.Data.SqlEntry;

namespace charger
{
    /// <summary>
    ///  储存提成信息
    /// </summary>
    public class persentChargeInfo
    {
          public String persent { get; set; } // 提成
          public double score { get; set; } // 积分
          public double number { get; set; } // 钟数
    }
}
