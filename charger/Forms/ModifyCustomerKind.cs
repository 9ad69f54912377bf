/*
 * Reuses the add-kind dialog to edit an existing member kind. SetCustomer stores the kind and
 * fills the name and discount boxes; GetCustomer copies the edited name and agio back onto that
 * same object, keeping its Id.
 */
namespace charger
{
    /// <summary>
    /// 修改会员类型（保留原编号）
    /// </summary>
    public class ModifyCustomerKind : AddCustomerKindForm
    {
        private CustomerKind kind;

        public ModifyCustomerKind()
        {
            this.Text = "修改会员类型";
        }

        public void SetCustomer(CustomerKind customerKind)
        {
            kind = customerKind;
            textBoxKindName.Text = kind.KindName;
            textBoxAgio.Text = kind.agio.ToString();
        }

        public CustomerKind GetCustomer()
        {
            CustomerKind result = getCustomer();
            kind.KindName = result.KindName;
            kind.agio = result.agio;
            return kind;
        }
    }
}
