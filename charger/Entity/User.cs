/*
 * Persists a cashier account whose userName carries a unique index, so two accounts cannot share a
 * name; the other fields hold the password, personal details, base pay and card number.
 */
using Lephone.Data.Definition;

namespace charger
{
    /// <summary>
    /// 收银员（系统用户）
    /// </summary>
    public class User : DbObject
    {
        [Length(512)]
        [Index(UNIQUE = true)]
        public string userName;
        [Length(512)]
        public string passWord;
        [Length(512)]
        public string other;
        /// <summary>
        /// A plain int with no range check in this class.
        /// </summary>
        public int sex;
        [Length(512)]
        public string realName;
        [Length(512)]
        public string identifier;
        [Length(512)]
        public string phone;
        public double basePay;
        [Length(512)]
        public string cardNo;

        public User() { }

        /// <summary>
        /// Assigns every field in parameter order; the parameterless constructor leaves strings
        /// null and numbers zero.
        /// </summary>
        public User(string _userName, string _passWord, string _other, int _sex, string _realName,
            string _identifier, string _phone, double _basePay, string _cardNo)
        {
            userName = _userName;
            passWord = _passWord;
            other = _other;
            sex = _sex;
            realName = _realName;
            identifier = _identifier;
            phone = _phone;
            basePay = _basePay;
            cardNo = _cardNo;
        }
    }
}
