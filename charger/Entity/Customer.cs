/*
 * A customer record for the data layer: each public field is a stored column, with string columns
 * declared at length 512. Card numbers are declared as a unique index. The dialog that tops up a
 * card finds records by card number and reads the balance and kind fields here.
 */
using System;
using System.Reflection;
using Lephone.Data.Definition;

namespace charger
{
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public class Customer : DbObject
    {
        /// <summary>
        /// The unique index means the store should refuse a second customer with the same card
        /// number, but card lookups elsewhere still return a list.
        /// </summary>
        [LengthAttribute(512)]
        [IndexAttribute(UNIQUE = true)]
        public string cardNo;
        [LengthAttribute(512)]
        public string customerName;
        public int sex;
        public double score;
        /// <summary>
        /// Current card balance; the top-up dialog shows it and adds both the payment and any bonus
        /// to it.
        /// </summary>
        public double money;
        public double payMoney;
        public Boolean usePassWord;
        [LengthAttribute(512)]
        public string passWord;
        public int state;
        [LengthAttribute(512)]
        public string address;
        [LengthAttribute(512)]
        public string phone;
        public DateTime birthday;
        [LengthAttribute(512)]
        public string identifier;
        [LengthAttribute(512)]
        public string company;
        [LengthAttribute(512)]
        public string other;
        /// <summary>
        /// Key used to look up the customer kind, which sets the top-up bonus, the discount
        /// percentage and the added validity days.
        /// </summary>
        public long customerKindId;
        public DateTime usefulLife;

        public Customer()
        {
            // Both dates start at the same fixed parsed value rather than DateTime.MinValue, so a
            // record built this way has defined dates before the caller fills it in.
            this.birthday = DateTime.Parse("1900-01-01");
            this.usefulLife = DateTime.Parse("1900-01-01");
        }

        /// <summary>
        /// Parameters are not in field order (name, sex and card come first), so callers must
        /// follow this signature and not the field list; _customerKind is stored in customerKindId.
        /// </summary>
        public Customer(string _customerName, int _sex, string _cardNo, double _money, double _payMoney,
            double _score, Boolean _usePassWord, string _passWord, int _state,
            string _phone, string _identifier, DateTime _birthday, string _company, string _address, string _other, long _customerKind, DateTime _usefulLife)
        {
            this.cardNo = _cardNo;
            this.customerName = _customerName;
            this.sex = _sex;
            this.score = _score;
            this.money = _money;
            this.payMoney = _payMoney;
            this.usePassWord = _usePassWord;
            this.passWord = _passWord;
            this.state = _state;
            this.address = _address;
            this.phone = _phone;
            this.birthday = _birthday;
            this.identifier = _identifier;
            this.company = _company;
            this.other = _other;
            this.customerKindId = _customerKind;
            this.usefulLife = _usefulLife;
        }
    }
}
