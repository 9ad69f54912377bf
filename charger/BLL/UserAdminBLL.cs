/*
 * Manages cashier accounts and their rights. A right is a userRight row that links a user's Id to
 * a right id. Login looks the user up by name, compares the password and returns the list of right
 * ids, and the card overload also checks the card number. Creating a user, deleting a user and
 * replacing a user's rights each run in one transaction. Replacing rights first deletes every
 * existing userRight row for the user and then inserts the new ones.
 */
using System;
using System.Collections.Generic;
using Lephone.Data;

namespace charger.BLL
{
    /// <summary>
    /// 用户（收银员）与权限管理
    /// </summary>
    class UserAdminBLL
    {
        /// <summary>
        /// 登录，返回该用户的权限编号；帐号或密码错误时抛出异常
        /// </summary>
        public List<int> UserLogin(string userName, string passWord)
        {
            User user = findUserByUserName(userName);
            // An unknown name and a wrong password raise the same message, so a caller cannot tell
            // which check failed.
            if (user == null || user.passWord != passWord)
            {
                throw new Exception("帐号或密码错误");
            }
            // The user's Id is cast to int because userRight rows store the user id as an int.
            return GetRightByUserId((int)user.Id);
        }

        public List<int> UserLogin(string userName, string passWord, string cardNo)
        {
            List<int> rights = UserLogin(userName, passWord);
            // The password check runs first. If the password is wrong, the account error is thrown
            // even when the card number is also wrong.
            if (findUserByUserName(userName).cardNo != cardNo)
            {
                throw new Exception("卡号不正确");
            }
            return rights;
        }

        public bool CheckuserPassWord(string userName, string passWord)
        {
            User user = findUserByUserName(userName);
            return user != null && user.passWord == passWord;
        }

        public void AddNewUser(User user, List<int> rights)
        {
            DbEntry.UsingTransaction(delegate
            {
                // The duplicate-name check runs inside the same transaction as the inserts. A name
                // that already exists throws before anything is saved.
                if (findUserByUserName(user.userName) != null)
                {
                    throw new Exception("用户名 " + user.userName + " 已存在");
                }
                // The user is saved before any rights so that its Id is available for the
                // userRight rows. An empty rights list creates a user with no rights.
                DbEntry.Save(user);
                foreach (int right in rights)
                {
                    DbEntry.Save(new userRight((int)user.Id, right));
                }
            });
        }

        public List<User> GetAllUser()
        {
            return DbEntry.From<User>().Where(WhereCondition.EmptyCondition).Select();
        }

        public User findUserByUserName(string userName)
        {
            return DbEntry.GetObject<User>(CK.K["userName"] == userName);
        }

        public void ModifyPassWord(string userName, string newPassWord)
        {
            User user = findUserByUserName(userName);
            user.passWord = newPassWord;
            DbEntry.Save(user);
        }

        public void ModifyUserInfo(User user)
        {
            DbEntry.Save(user);
        }

        public List<int> GetRightByUserName(string userName)
        {
            // For an unknown name, findUserByUserName returns null and GetUserIdByUserName then
            // throws a NullReferenceException.
            return GetRightByUserId(GetUserIdByUserName(userName));
        }

        List<int> GetRightByUserId(int userId)
        {
            return DbEntry.From<userRight>().Where(CK.K["userId"] == userId).Select().ConvertAll(r => r.rightId);
        }

        public int GetUserIdByUserName(string userName)
        {
            return (int)findUserByUserName(userName).Id;
        }

        public void DeleteUser(int userId)
        {
            DbEntry.UsingTransaction(delegate
            {
                DbEntry.Delete(DbEntry.GetObject<User>(CK.K["Id"] == userId));
                DeleteRights(userId);
            });
        }

        public void ModifyUserRight(int userId, List<int> rights)
        {
            DbEntry.UsingTransaction(delegate
            {
                // Every old right is removed before the new ones are added. A duplicate id in the
                // list, for example [3, 3], produces two rows, and GetRightByUserId then returns 3
                // twice.
                DeleteRights(userId);
                foreach (int right in rights)
                {
                    DbEntry.Save(new userRight(userId, right));
                }
            });
        }

        static void DeleteRights(int userId)
        {
            foreach (userRight right in DbEntry.From<userRight>().Where(CK.K["userId"] == userId).Select())
            {
                DbEntry.Delete(right);
            }
        }
    }

    class RightBLL
    {
        public void AddRight(Right right)
        {
            DbEntry.Save(right);
        }
    }
}
