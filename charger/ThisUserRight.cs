/*
 * Holds the logged-in user's name and one permission flag per feature as static fields, so every
 * form in the process reads the same values. Until assigned, the flags are false and the name is
 * null. Switching users only replaces values that are written again, so a login must reset every
 * flag or the previous user's rights carry over.
 */
using System;

namespace charger
{
    public class ThisUserRight
    {
        /// <summary>
        /// Copied into each top-up's print data by FrmAddMoney.getData, so it should be set before
        /// any top-up is confirmed.
        /// </summary>
        public static String UserName;
        public static Boolean canCharge;
        public static Boolean canAddMoney;
        public static Boolean canNewCustomer;
        public static Boolean canRegisterLoss;
        public static Boolean canSetPresent;
        public static Boolean canModifyCustomerAllInfo;
        public static Boolean canDeleteCustomer;
        public static Boolean canLookCustomerRecord;
        public static Boolean canFindCustomer;
        public static Boolean canAdminUser;
        public static Boolean canLookBusinessState;
        public static Boolean canServiceKindSet;
        public static Boolean canRemind;
        public static Boolean canProvisionalChargeRecord;
        public static Boolean canStaffKindSet;
        public static Boolean canExpenseRecord;
        public static Boolean canAdminStaff;
        public static Boolean canAddMoneyPresentSet;
        public static Boolean canScoreSet;
        public static Boolean canStaffWorkCount;
        public static Boolean canStaffPercentSet;
        public static Boolean canChangeCard;
        public static Boolean canModifyPartInfo;
        public static Boolean canExportCustomerInfo;
        public static Boolean canSetTime;
        public static Boolean canSetAutoBackup;
        public static Boolean canDeleteCustomerAndRecord;
        public static Boolean canEnterCardNo;
        public static Boolean canSetStaffAssgin;
        public static Boolean canSetCustomerKind;
        public static Boolean canSetCaption;
        public static Boolean CanModifyCostRecord;
        public static Boolean CanClearDate;
        public static Boolean canLookLastBusiness;
        public static Boolean canAdvanceSetting;
    }
}
