/*
 * Holds one logged operation as a stored DbObject: who performed it, its kind, what was done and
 * when. Each of the three text fields is declared with a length of 512.
 */
using System;
using Lephone.Data.Definition;

namespace charger
{
    [System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public class OperRecord : DbObject
    {
        [Length(512)]
        public string op;

        [Length(512)]
        public string opKind;

        [Length(512)]
        public string userName;

        public DateTime time;

        public OperRecord() { }

        public OperRecord(string _userName, string _opKind, string _op, DateTime _time)
        {
            this.op = _op;
            this.opKind = _opKind;
            this.userName = _userName;
            this.time = _time;
        }

        /// <summary>
        /// Unlike the other constructor, this one also sets the inherited Id, for a record whose id
        /// is already known.
        /// </summary>
        public OperRecord(int _recordId, string _userName, string _opKind, string _op, DateTime _time)
        {
            this.op = _op;
            this.opKind = _opKind;
            this.userName = _userName;
            this.time = _time;
            this.Id = _recordId;
        }
    }
}
