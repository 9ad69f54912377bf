/*
 * Entity pairing a user id with a right id, persisted as a DbObject; the two-argument constructor
 * fills both fields.
 */
using System.Reflection;
using Lephone.Data.Definition;
using Lephone.Data;

namespace charger
{
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public class userRight : DbObject
    {
        public int userId;
        public int rightId;

        public userRight()
        {
        }

        public userRight(int _userId, int _rightId)
        {
            userId = _userId;
            rightId = _rightId;
        }
    }
}
