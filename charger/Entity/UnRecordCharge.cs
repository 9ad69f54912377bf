/*
 * Stores a card charge as a DbObject row: the card number, the money amount, when it happened and
 * the user name. cardNo and userName are limited to 512 characters. Two constructors fill all four
 * fields, and one of them also sets Id to point at an existing row.
 */
using System;
using System.Reflection;
using Lephone.Data.Definition;
namespace charger
{
    [Obfuscation(Feature=@"renaming",ApplyToMembers=true)]
    public class UnRecordCharge:DbObject
    {
        
        [Length(512)]
        public String cardNo;
        public double money;
        public DateTime time;
        [Length(512)]
        public String userName;
        public UnRecordCharge()
        {
            
        }
        public UnRecordCharge(String _cardNo,double _money,DateTime _time,String _userName)
        {
            this.cardNo=_cardNo;
            this.money=_money;
            this.time=_time;
            this.userName=_userName;
        }

        public UnRecordCharge(int _recordId, String _cardNo, double _money, DateTime _time, String _userName)
        {
            this.Id = _recordId;
            this.cardNo = _cardNo;
            this.money = _money;
            this.time = _time;
            this.userName = _userName;
        }
    }
}
